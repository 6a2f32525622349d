/*
 * Turns decoded GRIB2 state held in this partial class's shared fields into CSV text.
 * GET_Headers_StringData builds a comma-led header fragment from the message reference time, the
 * section 4 time offset and, for some data types, further section fields. Get_Aria_RainData2 maps
 * a latitude/longitude box onto index ranges of the grid and cuts it into blocks of gDIdoCnt by
 * gDKeidoCnt points. It then writes or appends one CSV row per block into a file beside the input
 * file. Both methods only read globals such as gGrib_DateTime, gIdo_XYData and gGrib_Data, so they
 * give meaningful output only after decoding has filled them.
 */
using System;
using System.IO;
using System.Text;

namespace Grib2Tools
{
    /// <summary>
    /// 気象庁が公開しているGRIB2形式の過去の最新のAmedasデータを取り込み、CSV形式で出力するライブラリ
    /// </summary>
    /// <remarks></remarks>
    public static partial class clsGRIBCore
    {
        /// <summary>
        /// 解析対象のデータ種別の取得
        /// </summary>
        /// <param name="aGRIB_DATATYPE_NUMBER">ライブラリ内の対応した番号</param>
        /// <param name="aTimeDataFlag">日付に付与した時間数の付与の有無</param>
        /// <returns>ヘッダータイトル</returns>
        /// <remarks></remarks>
        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static string GET_Headers_StringData( int aGRIB_DATATYPE_NUMBER, bool aTimeDataFlag)
        {
            // Builds a header fragment that always starts with a comma, so the caller can append
            // it to a line. Every numbered case computes a time as gGrib_DateTime plus
            // Grib2Section4.SECTION4_ADDHOUR and follows it with the offset itself. Some cases
            // then add more section values. An unknown type number or any exception yields
            // ",-9999".
            string functionReturnValue = "";
            string TempTimeStr = "";
            string RetStr = "";
            string SpStr = "";
            //
            try
            {
                //****************************************************************
                //append data time
                //****************************************************************                
                SpStr = ",";
                // SpStr is a comma whether or not aTimeDataFlag is set, so the flag does not
                // change the returned text.
                if (aTimeDataFlag == true)
                {
                    SpStr = ",";
                }
                //
                //
                RetStr = "";
                // The cases differ in two ways: how the offset is applied (AddMinutes or AddHours)
                // and which extra fields follow it. Within each case, both branches of the
                // gSECTION4_MAXCnt test build the same string.
                switch (aGRIB_DATATYPE_NUMBER)
                {
                    case 1:
                        //**********************
                        //1:地上、海面、週間降水量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            // The offset is added as minutes here. If gGrib_DateTime parses to
                            // 12:00:00 and SECTION4_ADDHOUR is 30, the result is ",<date>
                            // 12:30:00,30". If gGrib_DateTime cannot be parsed, DateTime.Parse
                            // throws and the catch returns ",-9999".
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        break;
                    case 2:
                        //**********************
                        //2:地上、海面、正味短波放射量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        break;
                    case 3:
                        //**********************
                        //3:地上、海面、内向き長波放射量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            // Types 3 and 4 append DATA_11, DATA_12, DATA_23 and DATA_25_28 after
                            // the offset, giving six comma-separated fields after the leading
                            // comma.
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_12.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_12.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        break;
                    case 4:
                        //**********************
                        //4:地上、海面、短波放射量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_12.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_12.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();

                        }
                        break;

                    case 5:
                        //**********************
                        //5:地上、海面、土壌の下向きエネルギー
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            // Type 5 appends a different field set: DATA_11, DATA_19_22, DATA_35
                            // and DATA_39.
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_19_22.ToString().Trim() + "," + Grib2Section4.DATA_35.ToString().Trim() + "," + Grib2Section4.DATA_39.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_19_22.ToString().Trim() + "," + Grib2Section4.DATA_35.ToString().Trim() + "," + Grib2Section4.DATA_39.ToString().Trim();
                        }
                        break;
                    case 6:
                        //**********************
                        //6:地上、水上（氷を含む）30分間降水量 ?
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        //**********************
                        //7:地上、水上（氷を含む）1時間降水量
                        //********************** 
                        break;
                    // The comment above this case, which refers to type 7, sits at the end of case
                    // 6.
                    case 7:
                        if (gSECTION4_MAXCnt > 1)
                        {
                            // From type 7 through type 11 the offset is added as hours, not
                            // minutes. With a 12:00:00 base and SECTION4_ADDHOUR of 3, the time
                            // becomes 15:00:00 and the field after it reads 3.
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            // Types 7, 8, 10 and 11 share this layout: time, offset, then DATA_10,
                            // DATA_11, DATA_23, DATA_24 and DATA_25_28.
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        break;
                    case 8:
                        //**********************
                        //8:地上、水上（氷を含む）3時間降水量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        break;
                    case 9:
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            // Type 9 mixes sections: it writes Grib2Section0.DATA_7 before Section
                            // 4's DATA_10 and DATA_11.
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section0.DATA_7.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section0.DATA_7.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim();
                        }
                        break;
                    case 10:
                        //**********************
                        //10:地上、水上（氷を含む）12時間降水量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        break;
                    case 11:
                        //**********************
                        //11:地上、水上（氷を含む）24時間降水量
                        //********************** 
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddHours(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim() + "," + Grib2Section4.DATA_10.ToString().Trim() + "," + Grib2Section4.DATA_11.ToString().Trim() + "," + Grib2Section4.DATA_23.ToString().Trim() + "," + Grib2Section4.DATA_24.ToString().Trim() + "," + Grib2Section4.DATA_25_28.ToString().Trim();
                        }
                        //**********************
                        //12:地上、水上（氷を含む）気温
                        //**********************                         
                        break;
                    // The comment above this case, which refers to type 12, sits at the end of
                    // case 11. Types 12 and 13 go back to adding the offset in minutes and emit
                    // only the time and the offset.
                    case 12:
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        break;

                    case 13:
                        //**********************
                        //13:地上、水上（氷を含む）高さ約2ｍ相対湿度
                        //**********************
                        if (gSECTION4_MAXCnt > 1)
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }
                        else
                        {
                            TempTimeStr = string.Format("{0:yyyy/MM/dd HH:mm:ss}", System.DateTime.Parse(gGrib_DateTime.Trim()).AddMinutes(Grib2Section4.SECTION4_ADDHOUR)).Trim();
                            RetStr = SpStr.Trim() + TempTimeStr.Trim() + "," + Grib2Section4.SECTION4_ADDHOUR.ToString().Trim();
                        }

                        break;
                    default:
                        // ",-9999" is the marker for an unknown type. It keeps the leading-comma
                        // shape, so the caller's column count still lines up.
                        RetStr = ",-9999";
                        break;
                }
                functionReturnValue = RetStr;
                //
            }
            catch (Exception ex)
            {
                string rMsg = ex.Message;

                // Any failure in the formatting above, such as a bad date string or a null field,
                // ends here. The exception message is captured but not passed on, and the same
                // ",-9999" marker is returned.
                RetStr = ",-9999";
                functionReturnValue = RetStr;
            }
            return functionReturnValue;
        }


        /// <summary>
        /// CSVファイルに地域ごとのデータを出力する
        /// </summary>
        /// <param name="aFileName">CSVファイル</param>
        /// <param name="aIdo_Start">検索対象の開始の緯度</param>
        /// <param name="aKeido_Start">検索対象の開始の経度</param>
        /// <param name="aIdo_End">検索対象の終了の緯度</param>
        /// <param name="aKeido_End">検索対象の終了の経度</param>
        /// <param name="aOutType">取得項目</param>
        /// <returns>0:正常終了、-1:異常終了</returns>
        /// <remarks></remarks>
        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static int Get_Aria_RainData2(string aFileName, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aOutType)
        {
            // Returns 0 when every block has been written or the run was stopped. Returns -1 on
            // failure, setting ERROR_CODE to 9240 when the index search fails or 9250 when block
            // processing fails. A write error inside a block, or an empty file name, returns -1
            // without setting ERROR_CODE.
            int functionReturnValue = 0;
            int t = 0;
            int i = 0;
            int j = 0;
            int wIdoStartIdx = 0;
            int wIdoEndIdx = 0;
            int wKeidoStartIdx = 0;
            int wKeidoEndIdx = 0;
            int wIdoCnt = 0;
            int wKeidoCnt = 0;
            //
            try
            {
                wIdoStartIdx = 0;
                wIdoEndIdx = 0;
                //
                for (i = 0; i <= gIdo_Cnt - 1; i++)
                {
                    // The scan stops at the first latitude below aIdo_Start. wIdoStartIdx
                    // therefore ends as the last leading index whose latitude is not below it, and
                    // the range only makes sense if latitudes run from north to south. If even
                    // index 0 is below the bound, the start index stays 0.
                    if (gIdo_XYData[i] < aIdo_Start)
                    {
                        break;
                    }
                    wIdoStartIdx = i;
                }
                //
                wIdoEndIdx = gIdo_Cnt - 1;
                // Here the end search goes the same way. For latitudes 36.0, 35.9, 35.8, 35.7 with
                // a start of 35.95 and an end of 35.8, the start is index 0. The end is index 2,
                // because 35.8 is not below 35.8 - 1e-9 while 35.7 is. If index 0 is already
                // below, the loop breaks at once and the end keeps its preset value gIdo_Cnt - 1.
                for (i = 0; i <= gIdo_Cnt - 1; i++)
                {
                    // The 1e-9 margin makes a grid latitude that equals aIdo_End, up to
                    // floating-point rounding, count as inside the range.
                    if (gIdo_XYData[i] < aIdo_End - 0.000000001)
                    {
                        break;
                    }
                    wIdoEndIdx = i;
                }
                //
                wKeidoStartIdx = 0;
                wKeidoEndIdx = 0;
                //
                for (i = 0; i <= gKeido_Cnt - 1; i++)
                {
                    // Longitudes are searched the other way round: the scan stops at the first
                    // value greater than the bound. The start index is thus the last leading index
                    // at or west of aKeido_Start, which assumes longitudes ascend along the array.
                    if (gKeido_XYData[i] > aKeido_Start)
                    {
                        break;
                    }
                    wKeidoStartIdx = i;
                }
                //
                wKeidoEndIdx = gKeido_Cnt - 1;
                for (i = 0; i <= gKeido_Cnt - 1; i++)
                {
                    // The end longitude gets the same 1e-9 tolerance, added here because the
                    // comparison is "greater than".
                    if (gKeido_XYData[i] > aKeido_End + 0.000000001)
                    {
                        break;
                    }
                    wKeidoEndIdx = i;
                }
                //
                wIdoCnt = wIdoEndIdx - wIdoStartIdx + 1;
                // Counts are inclusive. For indices 0 through 2 the count is 3. An end index below
                // the start index gives a count of zero or less, and then the block loops below do
                // not run.
                wKeidoCnt = wKeidoEndIdx - wKeidoStartIdx + 1;
            }
            catch (Exception ex)
            {

                string rMsg = ex.Message;
                ERROR_CODE = 9240;
                return -1;
            }
            //
            if (aFileName.Trim() == "")
            {
                // The file name is checked only after the index search. An empty or blank name
                // returns -1 without setting ERROR_CODE and without writing anything.
                return -1;
            }
            //*********************************
            //データの編集
            //*********************************
            System.IO.StreamWriter objSWriter;
            objSWriter = null;
            string outFileNM = "";
            string OutFile_Path = "";
            string wTimeStr = "";
            try
            {
                // Spaces in the reference time become commas, so a "date time" string fills two
                // CSV columns. This matches the two empty leading cells in each header row written
                // below.
                wTimeStr = gGrib_DateTime.Replace(" ", ",").Trim();
                //
                var wKeidoBlockCnt = wKeidoCnt / gDKeidoCnt;
                //
                if (wKeidoCnt % gDKeidoCnt > 0)
                    wKeidoBlockCnt = wKeidoBlockCnt + 1;
                // Block counts are ceiling divisions. For 25 longitude points and gDKeidoCnt of
                // 10, the result is 2 plus 1 for the remainder, so 3 blocks. A zero block size
                // throws DivideByZeroException, which the outer catch turns into ERROR_CODE 9250.
                var wIdoBlockCnt = wIdoCnt / gDIdoCnt;
                //

                if (wIdoCnt % gDIdoCnt > 0)
                    wIdoBlockCnt = wIdoBlockCnt + 1;
                // These copies keep the whole area's bounds. The loops below reuse wIdoStartIdx,
                // wIdoEndIdx, wKeidoStartIdx and wKeidoEndIdx for each block.
                int wAreaIdoStartIdx = wIdoStartIdx;
                int wAreaKeidoStartIdx = wKeidoStartIdx;
                int wAreaIdoEndIdx = wIdoEndIdx;
                int wAreaKeidoEndIdx = wKeidoEndIdx;

                wIdoStartIdx = wAreaIdoStartIdx;
                for (int u = 1; u <= wIdoBlockCnt; u++)
                {
                    wIdoCnt = gDIdoCnt;
                    wIdoEndIdx = wIdoStartIdx + wIdoCnt - 1;
                    // The last block in each direction is clipped to the area's end. With an area
                    // from index 100 to 124 and a block size of 10, the blocks cover 100–109,
                    // 110–119 and 120–124.
                    if (wIdoEndIdx > wAreaIdoEndIdx)
                    {
                        wIdoCnt = wAreaIdoEndIdx - wIdoStartIdx + 1;
                        wIdoEndIdx = wIdoStartIdx + wIdoCnt - 1;
                    }
                    //
                    //
                    wKeidoStartIdx = wAreaKeidoStartIdx;
                    // Longitude blocks are the inner loop, so each row of latitude blocks is
                    // written west to east before the loop moves to the next latitude block.
                    for (t = 1; t <= wKeidoBlockCnt; t++)
                    {
                        wKeidoCnt = gDKeidoCnt;
                        wKeidoEndIdx = wKeidoStartIdx + wKeidoCnt - 1;
                        if (wKeidoEndIdx > wAreaKeidoEndIdx)
                        {
                            wKeidoCnt = wAreaKeidoEndIdx - wKeidoStartIdx + 1;
                            wKeidoEndIdx = wKeidoStartIdx + wKeidoCnt - 1;
                        }
                        //
                        //***********************************
                        //出力するファイル名の生成
                        //GRIBファイルが置いてある場所に出力する
                        //***********************************
                        //
                        OutFile_Path = "C:\\";
                        // If the directory of aFileName cannot be determined, the exception is
                        // swallowed and output falls back to the C:\ root set just above.
                        try
                        {
                            OutFile_Path = Get_Directory_Name(aFileName);
                        }
                        catch (Exception ex)
                        {
                            string rMsg = ex.Message;
                        }
                        //
                        try
                        {
                            // Each block gets its own file, named after the latitude and longitude
                            // of its first grid point. The format forces seven decimals, so 35.8
                            // and 139.75 give "35.8000000_139.7500000.CSV". Repeated runs for
                            // other times therefore hit the same file per block.
                            outFileNM = OutFile_Path.Trim() + "\\" + string.Format("{0:###0.######0}", gIdo_XYData[wIdoStartIdx]).Trim() + "_" + string.Format("{0:###0.######0}", gKeido_XYData[wKeidoStartIdx]).Trim() + ".CSV";
                            // An existing file is opened for appending and gets only a new data
                            // row. A new file gets the two coordinate header rows first, so all
                            // rows for a block share one header.
                            if (System.IO.File.Exists(outFileNM) == true)
                                objSWriter = new System.IO.StreamWriter(outFileNM, true, System.Text.Encoding.Default);
                            else
                            {
                                objSWriter = new System.IO.StreamWriter(outFileNM, false, System.Text.Encoding.Default);
                                //
                                //グリッドセルの座標上部（緯度・経度の座標の表示）
                                //
                                objSWriter.Write(",");
                                // The header lists one column per grid point, latitude-major. Each
                                // latitude is repeated once for every longitude in the block,
                                // which matches the order of the data loop below.
                                for (j = wIdoStartIdx; j <= wIdoEndIdx; j++)
                                {
                                    for (i = wKeidoStartIdx; i <= wKeidoEndIdx; i++)
                                    {
                                        objSWriter.Write("," + string.Format("{0:###0.######0}", gIdo_XYData[j]).Trim());
                                    }
                                }
                                objSWriter.WriteLine("");
                                //
                                objSWriter.Write(",");
                                // The second header row walks the same points in the same order,
                                // but prints each point's longitude. Together the two rows name
                                // the coordinate of every data column.
                                for (j = wIdoStartIdx; j <= wIdoEndIdx; j++)
                                {
                                    for (i = wKeidoStartIdx; i <= wKeidoEndIdx; i++)
                                    {
                                        objSWriter.Write("," + string.Format("{0:###0.######0}", gKeido_XYData[i]).Trim());
                                    }
                                }
                                objSWriter.WriteLine("");
                            }
                            //                
                            objSWriter.Write(wTimeStr);
                            // Data is written by gGrib_Data[latitude index, longitude index] in
                            // the same order as the headers. One line per call is written after
                            // the date and time columns.
                            for (j = wIdoStartIdx; j <= wIdoEndIdx; j++)
                            {
                                for (i = wKeidoStartIdx; i <= wKeidoEndIdx; i++)
                                {
                                    // A negative grid value is written as an empty cell, not a
                                    // number, so those points show blank in the CSV.
                                    if (gGrib_Data[j, i] < 0d)
                                    {
                                        objSWriter.Write(",");
                                    }
                                    else
                                    {
                                        objSWriter.Write("," + gGrib_Data[j, i].ToString().Trim());
                                    }
                                }
                            }
                            objSWriter.WriteLine("");
                            //
                            objSWriter.Close();
                            objSWriter.Dispose();
                            objSWriter = null;
                            //
                        }
                        catch (Exception ex)
                        {
                            string rMsg = ex.Message;
                            // On a write failure the open writer is closed before -1 is returned.
                            // Blocks already written stay on disk, and ERROR_CODE is not changed
                            // here.
                            if (objSWriter != null) objSWriter.Close();

                            return -1;
                        }
                        //
                        wKeidoStartIdx = wKeidoStartIdx + gDKeidoCnt;
                        // gEXEC_Stop_Flag is checked only after a block's file is closed, so
                        // stopping never leaves a half-written row. The inner break is followed by
                        // the same check in the outer loop, which ends the whole run.
                        if (gEXEC_Stop_Flag)
                        {
                            break;
                        }
                    }
                    //                
                    wIdoStartIdx = wIdoStartIdx + gDIdoCnt;
                    // A stop requested through gEXEC_Stop_Flag still leads to the normal return of
                    // 0, not to an error code.
                    if (gEXEC_Stop_Flag)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

                string rMsg = ex.Message;

                // This catch covers the block setup and loops outside the per-file try. The
                // divide-by-zero case above is one example, and an index outside gIdo_XYData or
                // gKeido_XYData is another.
                ERROR_CODE = 9250;
                return -1;
            }
            objSWriter = null;
            functionReturnValue = 0;
            //
            return functionReturnValue;
        }
    }
}
