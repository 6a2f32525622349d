/*
 * Moves gridded values between the static state of clsGRIBCore and CSV text. FileRead_CSV_DataCore
 * parses a CSV into the gIdo/gKeido axis arrays and gGrib_Data: a first line with a timestamp and
 * app-specific Section 4 fields, six axis header lines, one column-axis line, then one line per
 * row. Write_GRIB2_Convert_DataCore2 instead fills gGrib_Data from the packed Grib2Section7
 * values, through LevelData or a linear scaling from Grib2Section5. FileWrite_GRIB_DataCore cuts a
 * window out of that grid and writes it in the layout the reader parses, and also adds a line to a
 * per-timestamp list file when Count_GRIB_HeaderDataCore has counted more than one Section 4
 * entry. Inputs and outputs pass through static fields rather than parameters, so the matching
 * Core_* or FileWrite_GRIB_Data_* fields and the axis arrays must be set before each call;
 * failures show as a negative return plus ERROR_CODE.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace Grib2Tools
{
    public static partial class clsGRIBCore
    {
        /// <summary>
        /// RAWTXTファイル書き込みコア部分
        /// </summary>
        /// <returns>処理結果-1：エラー</returns>
        ///パワー処理用に変更
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Write_GRIB2_Convert_DataCore2()
        {
            // These two lines are outside the try, so an allocation failure such as a negative
            // count reaches the caller instead of setting ERROR_CODE. The grid is sized from
            // gIdo_Cnt and gKeido_Cnt, but the loops walk gIdo_XYData and gKeido_XYData, so counts
            // and array lengths must agree.
            gGrib_Data = null;
            gGrib_Data = new double[gIdo_Cnt, gKeido_Cnt];
            int ii = 0;
            int jj = 0;
            // wCnt is the running row-major position in DATA_nn: cell [ii, jj] reads element ii
            // times the column count plus jj, e.g. with 3 columns cell [2,1] reads element 7.
            Int64 wCnt = 0;
            try
            {
                // The data type number chooses how a packed value becomes a cell value: types 7 to
                // 11 scale it arithmetically, while types 1 to 6, 12, 13 and any other number look
                // it up in LevelData.
                switch(clsGribDataType.GRIB_DATATYPE_NUMBER)
                {
                    case 1:
                        wCnt = 0;
                        ii = 0;
                        // Only the number of axis values matters here; wIdo and wKeido themselves
                        // are never read.
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    // The packed value is used as an index into LevelData, so a
                                    // packed 3 stores LevelData[3].
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    // A packed value outside LevelData, or a missing DATA_nn
                                    // element, leaves 0 in the cell; wCnt still advances so later
                                    // cells stay paired with their own packed values.
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 2:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 3:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 4:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 5:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 6:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 7:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    // Linear unpacking: with PARAM_RR = 100, PARAM_POW2E = 0.5, a
                                    // packed 40 and PARAM_POW10D = 10, the cell gets (100 + 0.5 ×
                                    // 40) / 10 = 12.
                                    gGrib_Data[ii, jj] = (Grib2Section5.PARAM_RR + Grib2Section5.PARAM_POW2E * Grib2Section7.DATA_nn[wCnt]) / Grib2Section5.PARAM_POW10D;
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception er)
                                {    
                                    // A missing packed value gives 0 here as well, with wCnt
                                    // advanced to keep the row-major pairing.
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 8:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = (Grib2Section5.PARAM_RR + Grib2Section5.PARAM_POW2E * Grib2Section7.DATA_nn[wCnt]) / Grib2Section5.PARAM_POW10D;
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ts)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;      
                    case 9:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = (Grib2Section5.PARAM_RR + Grib2Section5.PARAM_POW2E * Grib2Section7.DATA_nn[wCnt]) / Grib2Section5.PARAM_POW10D;
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception xs)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 10:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = (Grib2Section5.PARAM_RR + Grib2Section5.PARAM_POW2E * Grib2Section7.DATA_nn[wCnt]) / Grib2Section5.PARAM_POW10D;
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception gr)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 11:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = (Grib2Section5.PARAM_RR + Grib2Section5.PARAM_POW2E * Grib2Section7.DATA_nn[wCnt]) / Grib2Section5.PARAM_POW10D;
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 12:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;    
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    case 13:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {    
                                    gGrib_Data[ii, jj] = 0;    
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                    default:
                        wCnt = 0;
                        ii = 0;
                        foreach (double wIdo in gIdo_XYData)
                        {
                            jj = 0;
                            foreach (double wKeido in gKeido_XYData)
                            {
                                try
                                {
                                    gGrib_Data[ii, jj] = LevelData[Grib2Section7.DATA_nn[wCnt]];
                                    wCnt = wCnt + 1;
                                }
                                catch (Exception ex)
                                {
                                    gGrib_Data[ii, jj] = 0;
                                    wCnt = wCnt + 1;
                                }
                                jj++;
                            }
                            ii = ii + 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception escaping the per-cell handlers ends the conversion with ERROR_CODE
                // 9190 and -1; cells filled so far remain in gGrib_Data.
                ERROR_CODE = 9190;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// カウント取得コア部分
        /// </summary>
        /// <returns>処理結果-1：エラー</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Count_GRIB_HeaderDataCore() {
            // Copies the Section 4 count from clsGrib2Control into gSECTION4_MAXCnt, which
            // FileWrite_GRIB_DataCore checks before writing a list file, and into
            // Core_Count_GRIB_HeaderData_GribSectionCnt; the return value is that count.
            gSECTION4_MAXCnt = clsGrib2Control.SECTION4_COUNTS;
            Core_Count_GRIB_HeaderData_GribSectionCnt = gSECTION4_MAXCnt;
            return gSECTION4_MAXCnt;
        }
        /// <summary>
        /// データ等取得コア部分
        /// </summary>
        /// <returns>処理結果-1：エラー</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int FileRead_CSV_DataCore()
        {
            String wStr = "";
            String[] wAry = null;

            // wAppNumber picks which first-line fields are parsed, and a wReadFlag of 0 stops
            // after the axis headers so only sizes and origins are loaded.
            var wAppNumber = Core_FileRead_CSV_Data_AppNumber;
            var wFileName = Core_FileRead_CSV_Data_FileName;
            var wReadFlag = Core_FileRead_CSV_Data_ReadFlag;

            try
            {
                // The file is read with code page 932. Everything inside is under the outer catch,
                // so a missing file, a short line or an unparsable number ends with ERROR_CODE
                // 9200 and -1.
                using (StreamReader wDataFile = new StreamReader(wFileName, System.Text.Encoding.GetEncoding(932)))
                {
                // The first line holds the timestamp in field 0 and, depending on the app number,
                // further integers from field 1 or 2 onward.
                CSV_FILE_HEADERSStr = wDataFile.ReadLine();
                wAry = CSV_FILE_HEADERSStr.Split(',');
                // Normalises the timestamp to yyyy/MM/dd HH:mm:ss so the fixed substrings below
                // pick year (0,4), month (5,2), day (8,2), hour (11,2) and minute (14,2).
                gGrib_DateTime = String.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Parse(wAry[0].Trim())).Trim();
                gGrib_DateYYYY = gGrib_DateTime.Substring(0, 4);    //v0.1.3修正：スペース解除を実施し下記成立させない
                gGrib_DateMMMM = gGrib_DateTime.Substring(5, 2);
                gGrib_DateDDDD = gGrib_DateTime.Substring(8, 2);
                gGrib_DateHHHH = gGrib_DateTime.Substring(11, 2);
                gGrib_Datemmmm = gGrib_DateTime.Substring(14, 2);
                // Builds a yyyyMMdd_HHmmss.CSV name; FileWrite_GRIB_DataCore uses its stem to name
                // the list file.
                gGrib_JAPAN_FILE_DATETIME_STR = String.Format("{0:yyyyMMdd_HHmmss}", DateTime.Parse(gGrib_DateTime)).Trim() + ".CSV";
                
                    // Each app number expects its own set of comma fields; cases without a length
                    // check throw on a shorter line, which the outer catch reports as 9200.
                    switch (wAppNumber)
                    {
                        case 1:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            break;
                        case 2:
                            // Field 2 is optional for app numbers 2, 11 and 12; when it is absent,
                            // SECTION4_ADDHOUR keeps the value it already had.
                            if (wAry.Length > 2)
                            {
                                Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            }
                            break;
                        case 3:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            // DATA_19_22 mirrors the value just parsed into SECTION4_ADDHOUR.
                            Grib2Section4.DATA_19_22 = Grib2Section4.SECTION4_ADDHOUR;
                            //出力時間隔
                            Grib2Section4.DATA_11 = int.Parse(wAry[3].Trim());
                            //初期時間隔
                            Grib2Section4.DATA_12 = int.Parse(wAry[4].Trim());
                            //データ番号（16進）
                            Grib2Section4.DATA_23 = int.Parse(wAry[5].Trim());
                            // Field 6 is optional here; a six-field line leaves DATA_25_28
                            // unchanged.
                            if (wAry.Length > 6)
                            {
                                //データ番号（10進）
                                Grib2Section4.DATA_25_28 = int.Parse(wAry[6].Trim());
                            }
                            break;
                        case 4:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            Grib2Section4.DATA_19_22 = Grib2Section4.SECTION4_ADDHOUR;
                            //出力時間隔
                            Grib2Section4.DATA_11 = int.Parse(wAry[3].Trim());
                            //データ番号
                            Grib2Section4.DATA_35 = int.Parse(wAry[4].Trim());
                            Grib2Section4.DATA_39 = int.Parse(wAry[5].Trim());
                            break;
                        //--------------------------------------------------------
                        //提供データ                                                    
                        //--------------------------------------------------------            
                        case 5:
                            //時刻を取得する
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[1].Trim());
                            break;
                        // App numbers 6, 7, 8 and 10 read the same six integers from fields 2 to
                        // 7, so their first line needs at least eight fields.
                        case 6:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            //作成センターを取得する
                            Grib2Section4.DATA_10 = int.Parse(wAry[3].Trim());
                            //サブ作成センターを取得する
                            Grib2Section4.DATA_11 = int.Parse(wAry[4].Trim());
                            //表番号物理価値を取得する
                            Grib2Section4.DATA_23 = int.Parse(wAry[5].Trim());
                            //要素を取得する
                            Grib2Section4.DATA_24 = int.Parse(wAry[6].Trim());
                            //格子間隔を取得する
                            Grib2Section4.DATA_25_28 = int.Parse(wAry[7].Trim());
                            break;
                        case 7:
                            //初期時間(元号・２桁年・年・月・日・時)時刻を取得する
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            //作成センターを取得する
                            Grib2Section4.DATA_10 = int.Parse(wAry[3].Trim());
                            //サブ作成センターを取得する
                            Grib2Section4.DATA_11 = int.Parse(wAry[4].Trim());
                            //表番号物理価値を取得する
                            Grib2Section4.DATA_23 = int.Parse(wAry[5].Trim());
                            //要素を取得する
                            Grib2Section4.DATA_24 = int.Parse(wAry[6].Trim());
                            //格子間隔を取得する
                            Grib2Section4.DATA_25_28 = int.Parse(wAry[7].Trim());
                            break;
                        case 8:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            //作成センターを取得する
                            Grib2Section4.DATA_10 = int.Parse(wAry[3].Trim());
                            //サブ作成センターを取得する
                            Grib2Section4.DATA_11 = int.Parse(wAry[4].Trim());
                            //表番号物理価値を取得する
                            Grib2Section4.DATA_23 = int.Parse(wAry[5].Trim());
                            //要素を取得する
                            Grib2Section4.DATA_24 = int.Parse(wAry[6].Trim());
                            //格子間隔を取得する
                            Grib2Section4.DATA_25_28 = int.Parse(wAry[7].Trim());
                            break;
                        case 9:
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            break;
                        case 10:
                            //遡時を取得する
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                            //作成センターを取得する
                            Grib2Section4.DATA_10 = int.Parse(wAry[3].Trim());
                            //サブ作成センターを取得する
                            Grib2Section4.DATA_11 = int.Parse(wAry[4].Trim());
                            //表番号物理価値を取得する
                            Grib2Section4.DATA_23 = int.Parse(wAry[5].Trim());
                            //要素を取得する
                            Grib2Section4.DATA_24 = int.Parse(wAry[6].Trim());
                            //格子間隔を取得する
                            Grib2Section4.DATA_25_28 = int.Parse(wAry[7].Trim());
                            break;
                    case 11:
                        if (wAry.Length > 2)
                        {
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                        }
                        break;
                    case 12:
                        if (wAry.Length > 2)
                        {
                            Grib2Section4.SECTION4_ADDHOUR = int.Parse(wAry[2].Trim());
                        }
                        break;
                        //--------------------------------------------------------
                        //該当なし
                        //--------------------------------------------------------
                        default:
                            // Unknown app numbers parse nothing beyond the timestamp and set these
                            // Section 4 fields to -9999.
                            Grib2Section4.SECTION4_ADDHOUR = -9999;
                            Grib2Section4.DATA_10 = -9999;
                            Grib2Section4.DATA_11 = -9999;
                            Grib2Section4.DATA_23 = -9999;
                            Grib2Section4.DATA_24 = -9999;
                            Grib2Section4.DATA_25_28 = -9999;
                            break;
                    }
                
                // Six axis header lines follow, each with its value in field 1, in the order row
                // origin, row spacing, row count, column origin, column spacing, column count.
                // This is the layout FileWrite_GRIB_DataCore writes. If the file ends early,
                // ReadLine returns null and Split throws, ending in 9200.
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gIdo_Start = Single.Parse(wAry[1].Trim());
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gIdo_Dt = Single.Parse(wAry[1].Trim());
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gIdo_Cnt = int.Parse(wAry[1].Trim());
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gKeido_Start = Single.Parse(wAry[1].Trim());
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gKeido_Dt = Single.Parse(wAry[1].Trim());
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //ヘッダー情報取得
                gKeido_Cnt = int.Parse(wAry[1].Trim());
                // The grid and both axis arrays are reallocated from the counts just read, so
                // earlier data is dropped even in header-only mode. gGrib_Data is indexed [row,
                // column] with gIdo_Cnt rows, the same order the converter and writer use.
                gGrib_Data = null;
                gKeido_XYData = null;
                gIdo_XYData = null;
                gGrib_Data = new double[gIdo_Cnt, gKeido_Cnt];
                Array.Resize(ref gKeido_XYData, gKeido_Cnt);
                Array.Resize(ref gIdo_XYData, gIdo_Cnt);
                //ヘッダー読込み専用は終了
                if (wReadFlag == 0)
                {
                    // Header-only mode returns here with the arrays sized but still holding zeros.
                    wStr = null;
                    wAry = null;
                    return 0;
                }
                // The next line holds the column axis values from field 1 onward; field 0 is the
                // corner cell and is skipped.
                wStr = wDataFile.ReadLine();
                wAry = wStr.Split(',');
                //*************************************************************
                //並列化
                //*************************************************************
                System.Threading.Tasks.Parallel.For(1, wAry.Length, ii =>
                {
                    // Each iteration writes a different element, so the parallel loop never writes
                    // the same slot twice; a line with more than gKeido_Cnt values makes an
                    // iteration throw, and the resulting AggregateException reaches the outer
                    // catch.
                    gKeido_XYData[ii - 1] = float.Parse(wAry[ii].Trim());
                });
                // jj counts data rows from 0; each remaining line supplies the row axis value in
                // field 0 and that row's cells from field 1.
                int jj = 0;
                while (wDataFile.Peek() > -1)
                {
                    wStr = wDataFile.ReadLine();
                    wAry = wStr.Split(',');
                    //１列目１行
                    gIdo_XYData[jj] = float.Parse(wAry[0].Trim());
                    for (var ii = 1; ii < wAry.Length; ii++)
                    {
                        try
                        {
                            // Empty cells become -1 and unparsable text becomes 0, so the two
                            // cases stay distinguishable: a line "35.5,1.2,,x" gives row value
                            // 35.5 and cells 1.2, -1 and 0.
                            if (wAry[ii].Trim() == "")
                            {
                                gGrib_Data[jj, ii - 1] = -1;
                            }
                            else
                            {
                                gGrib_Data[jj, ii - 1] = float.Parse(wAry[ii].Trim());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A column beyond gKeido_Cnt makes this assignment throw as well,
                            // which leaves the loop through the outer catch.
                            gGrib_Data[jj, ii - 1] = 0;
                        }
                    }

                    // More data lines than gIdo_Cnt make gIdo_XYData[jj] throw on the extra row,
                    // also ending in 9200; fewer lines leave the remaining rows at 0.
                    jj = jj + 1;
                }
                wStr = null;
                wAry = null;
                }
            }
            catch (Exception ex)
            {
                ERROR_CODE = 9200;
                return -1;
            }
            wStr = null;
            wAry = null;
            return 0;
        }


        /// <summary>
        /// データファイル書き込みコア部分
        /// </summary>
        /// <returns>処理結果-1：エラー</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int FileWrite_GRIB_DataCore()
        {
            // The requested window comes from the FileWrite_GRIB_Data_* fields and is turned into
            // index ranges on the current axis arrays before anything is written.
            var wOutFile = FileWrite_GRIB_Data_OutFileName;
            var wStart_Ido = FileWrite_GRIB_Data_Ido_Start;
            var wStart_Keido = FileWrite_GRIB_Data_Keido_Start;
            var wEnd_Ido = FileWrite_GRIB_Data_Ido_End;
            var wEnd_Keido = FileWrite_GRIB_Data_Keido_End;
            var wSkipCnt = FileWrite_GRIB_Data_SkipCnt;
            //格子個数計算処理を実施
            int wIdoStartIdx = 0;
            int wIdoEndIdx = 0;
            int wKeidoStartIdx = 0;
            int wKeidoEndIdx = 0;
            try
            {

                //開始緯度の位置を探す
                wIdoStartIdx = 0;
                // The scan treats row axis values as falling: the start index is the last position
                // in the leading run of values at or above wStart_Ido. With rows 40, 39, 38, 37
                // and a start of 38.5, positions 0 and 1 pass and 38 stops the scan, giving index
                // 1.
                for (var ii = 0; ii < gIdo_Cnt; ii++)
                {
                    if (!(gIdo_XYData[ii] >= wStart_Ido))
                    {
                        break;
                    }
                    wIdoStartIdx = ii;
                }
                //終了緯度の位置を探す
                wIdoEndIdx = gIdo_Cnt - 1;
                // The end scan compares against wEnd_Ido minus 1e-9 so a value equal to the bound
                // still passes despite float rounding; with the same rows and an end of 37.5 it
                // stops at 37, giving index 2. If even the first value fails, the index keeps its
                // initial gIdo_Cnt - 1.
                for (var ii = 0; ii < gIdo_Cnt; ii++)
                {
                    if (!(gIdo_XYData[ii] >= wEnd_Ido - 1e-9))
                    {
                        break;
                    }
                    wIdoEndIdx = ii;
                }
                //開始経度の位置を探す
                wKeidoStartIdx = 0;
                // Column axis values are scanned as rising: the start index is the last of the
                // leading values at or below wStart_Keido, so columns 130, 131, 132, 133 with a
                // start of 130.5 give index 0.
                for (var ii = 0; ii < gKeido_Cnt; ii++)
                {
                    if (!(gKeido_XYData[ii] <= wStart_Keido))
                    {
                        break;
                    }
                    wKeidoStartIdx = ii;
                }
                //終了経度の位置を探す
                wKeidoEndIdx = gKeido_Cnt - 1;
                // The end bound gets 1e-9 added; with the same columns and an end of 132.2, values
                // up to 132 pass and the index is 2.
                for (var ii = 0; ii < gKeido_Cnt; ii++)
                {
                    if (!(gKeido_XYData[ii] <= wEnd_Keido + 1e-9))
                    {
                        break;
                    }
                    wKeidoEndIdx = ii;
                }
            }
            catch (Exception ex)
            {
                // This is reached when an axis array is unset or shorter than its count.
                ERROR_CODE = 9210;
                return -1;
            }
            // An empty output name returns -1 without setting ERROR_CODE, after the index search
            // but before any file is touched.
            if (wOutFile.Trim() == "")
            {
                return -1;
            }

            //2014/10/28 トレイトファイル出力内容変更
            string strHeads = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, true);

            // START_GRIB_FLAG makes the first call after it is set overwrite the list file and
            // every later call append; the flag is cleared before writing, so later calls append
            // even if this write fails.
            bool AppendFlag = true;
            if (START_GRIB_FLAG == true) {
                AppendFlag = false;
                START_GRIB_FLAG = false;
            }

            try
            {
                // A list file is kept only when more than one Section 4 entry was counted.
                if (gSECTION4_MAXCnt > 1)
                {
                    //リストファイルパスを作る
                    //親フォルダーを取得する
                    string wParentFolder = Get_Directory_Name(wOutFile);
                    string wKey;    //ファイル名だけ
                    wKey = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
                    string _ListFilePath = "";
                    // The list goes under the output's parent folder in YYYY_LIST\MM\DD, built
                    // from gGrib_DateYYYY, gGrib_DateMMMM and gGrib_DateDDDD, and is named after
                    // the timestamp stem plus _Lists.txt.
                    wParentFolder = wParentFolder.Trim() + @"\" + gGrib_DateYYYY.Trim() + @"_LIST\" + gGrib_DateMMMM.Trim() + @"\" + gGrib_DateDDDD.Trim();
                    if (!System.IO.Directory.Exists(wParentFolder))
                    {
                        System.IO.Directory.CreateDirectory(wParentFolder);
                    }
                    _ListFilePath = wParentFolder.Trim() + @"\" + wKey.Trim() + "_Lists.txt";
                    using (StreamWriter jList = new StreamWriter(_ListFilePath, AppendFlag, System.Text.Encoding.Default))
                    {
                        // Each call adds one line: the output file name, the timestamp, then the
                        // header text from GET_Headers_StringData.
                        jList.WriteLine(Get_File_Name(wOutFile) + "," + gGrib_DateTime.Trim() + strHeads.Trim());
                        jList.Close();
                        jList.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure creating the folder or writing the list gives ERROR_CODE 9220 and -1
                // before the data file is written.
                ERROR_CODE = 9220;
                return -1;
            }

            try
            {
                //文字列配列を作成する
                var wStrBuld = new System.Text.StringBuilder();
                //項目を設定する
                wStrBuld.Append(gGrib_DateTime.Trim() + strHeads);
                wStrBuld.Append(Environment.NewLine);
                // The six header lines mirror what FileRead_CSV_DataCore parses, value in field 1.
                // Origins are the first axis values inside the window, spacings are copied
                // unchanged, and counts are end minus start plus one, e.g. indices 1 to 2 give 2.
                wStrBuld.Append("初期緯度," + String.Format("{0:###0.######0}", gIdo_XYData[wIdoStartIdx]).Trim());
                wStrBuld.Append(Environment.NewLine);
                wStrBuld.Append("格子間隔," + String.Format("{0:###0.######0}", gIdo_Dt).Trim());
                wStrBuld.Append(Environment.NewLine);
                wStrBuld.Append("格子数  ," + (wIdoEndIdx - wIdoStartIdx + 1).ToString().Trim());
                wStrBuld.Append(Environment.NewLine);
                wStrBuld.Append("初期経度," + String.Format("{0:###0.######0}", gKeido_XYData[wKeidoStartIdx]).Trim());
                wStrBuld.Append(Environment.NewLine);
                wStrBuld.Append("格子間隔," + String.Format("{0:###0.######0}", gKeido_Dt).Trim());
                wStrBuld.Append(Environment.NewLine);
                wStrBuld.Append("格子数  ," + (wKeidoEndIdx - wKeidoStartIdx + 1).ToString().Trim());
                wStrBuld.Append(Environment.NewLine);

                int ii;
                int jj;
                // The column axis line starts with an empty corner field so its values line up
                // with the data columns below.
                for (ii = wKeidoStartIdx; ii <= wKeidoEndIdx; ii++)
                {
                    wStrBuld.Append("," + String.Format("{0:###0.######0}", gKeido_XYData[ii]).Trim());
                }
                wStrBuld.Append(Environment.NewLine);
                // Each row line is its row axis value followed by that row's cells in the chosen
                // column range; cells use the default double ToString, not the fixed format of the
                // axes.
                for (ii = wIdoStartIdx; ii <= wIdoEndIdx; ii++)
                {
                    wStrBuld.Append(String.Format("{0:###0.######0}", gIdo_XYData[ii]).Trim());
                    for (jj = wKeidoStartIdx; jj <= wKeidoEndIdx; jj++)
                    {
                        wStrBuld.Append("," + gGrib_Data[ii, jj].ToString().Trim());
                    }
                    wStrBuld.Append(Environment.NewLine);
                }

                //ファイル出力する
                using (StreamWriter jWriter = new StreamWriter(wOutFile, false,System.Text.Encoding.Default))
                {
                    // The whole text is built in memory first, and the data file is overwritten
                    // rather than appended.
                    jWriter.Write(wStrBuld.ToString());
                    jWriter.Close();
                    jWriter.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failure writing the data file returns -5 rather than -1, with ERROR_CODE 9230.
                ERROR_CODE = 9230;
                return -5;
            }
            return 0;
        }
    }
}
