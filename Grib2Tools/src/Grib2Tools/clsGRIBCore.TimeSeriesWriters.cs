/*
 * Writes the loaded GRIB2 grid out as time-series CSV files, one file per latitude row (or per
 * longitude column in the KEIDO variant), and each call adds one date/time row to every file. Each
 * writer first turns the requested latitude/longitude box into inclusive index ranges. It treats
 * gIdo_XYData as running from high to low and gKeido_XYData as running from low to high. It then
 * builds a header string, may log it to a per-day list file, and writes gGrib_Data values.
 * Write_GRIB2_DataTM stores its ranges in the shared GRIB2_*_IndexNo fields, and
 * Write_GRIB2_DataTM_TIME reads those fields and the same CSV paths, so it must run after
 * Write_GRIB2_DataTM. START_GRIB_FLAG and START_GRIBTIME_FLAG are one-shot switches: the first
 * writer that sees one set chooses overwrite or append and clears it.
 */
using System.Runtime.InteropServices;                      //DLLIMPORT 属性が属するアセンブリ
using System;                                              //コンソール出力を司る名前空間
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.ComponentModel;

namespace Grib2Tools
{
    /// <summary>
    /// GRIB2ファイル読み込みクラス
    /// </summary>
    public static partial class clsGRIBCore
    {
        /// <summary>
        /// 入力フィル（GRIB2)よりデータを読み込み
        /// 覧グリッド作成
        /// ”５”で始まる経度をる範囲までスキップした経度の
        ///  グリットグーターを作る
        /// </summary>
        /// <param name="aOutFile">出力ファイル名</param>
        /// <param name="aIdo_Start">開始範囲の緯度</param>
        /// <param name="aKeido_Start">開始範囲の経度</param>
        /// <param name="aIdo_End">終了範囲の緯度</param>
        /// <param name="aKeido_End">終了範囲の経度</param>
        /// <param name="aSkipCnt">スキップ位置</param>
        /// <param name="aOutType">出力タイプ 0 :処理のみ 1 : + ファイル作成</param>
        /// <returns>正常 0</returns>
        public static int Write_GRIB2_DataTM(String aOutFile,
                       double aIdo_Start,
                       double aKeido_Start,
                       double aIdo_End,
                       double aKeido_End,
                       int aSkipCnt,
                       int aOutType)
        {
            int idoCnt, keidoCnt;
            try
            {
                // getIdoX only drives the loop count; its elements are never read, so each foreach
                // below runs at most gIdo_Cnt times while idoCnt indexes gIdo_XYData.
                int[] getIdoX = new int[gIdo_Cnt];

                GRIB2_IdoS_IndexNo = 0;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {

                    // Breaks at the first latitude below aIdo_Start, so the start index is the
                    // last leading entry at or above it. Example: latitudes 45, 44, 43, 42 and
                    // aIdo_Start 43.5 give entries 0 and 1 passing, a break at 43, and start index
                    // 1. If entry 0 already fails, the default 0 stays.
                    if (gIdo_XYData[idoCnt] < aIdo_Start)
                    {
                        break;
                    }
                    GRIB2_IdoS_IndexNo = idoCnt;
                    idoCnt++;
                }

                // The end index defaults to the last row, and that default stays both when every
                // latitude passes and when the very first one fails.
                GRIB2_IdoE_IndexNo = gIdo_Cnt - 1;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {
                    // The 1e-9 margin keeps a latitude equal to aIdo_End inside despite rounding.
                    // Continuing the example with aIdo_End 42.5: entries 0 to 2 pass and 42
                    // breaks, so the end index is 2 and rows 1..2 are written.
                    if (gIdo_XYData[idoCnt] < (aIdo_End - 0.000000001))
                    {
                        break;
                    }
                    GRIB2_IdoE_IndexNo = idoCnt;
                    idoCnt++;
                }


                int[] getKeidoX = new int[gKeido_Cnt];
                GRIB2_KeidoS_IndexNo = 0;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {

                    // Breaks at the first longitude east of aKeido_Start, so the start is the last
                    // leading entry not above it. With 139.0, 139.25, 139.5 and aKeido_Start 139.3
                    // the start index is 1, the grid point at or before the requested start.
                    if (gKeido_XYData[keidoCnt] > aKeido_Start)
                    {
                        break;
                    }
                    GRIB2_KeidoS_IndexNo = keidoCnt;
                    keidoCnt++;
                }

                GRIB2_KeidoE_IndexNo = gKeido_Cnt - 1;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {
                    // Adding 1e-9 keeps a longitude equal to aKeido_End. With aKeido_End 139.5 the
                    // example ends at index 2, while 139.6 would also end at 2 because the array
                    // runs out.
                    if (gKeido_XYData[keidoCnt] > (aKeido_End + 0.000000001))
                    {
                        break;
                    }
                    GRIB2_KeidoE_IndexNo = keidoCnt;
                    keidoCnt++;
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Any exception while scanning, such as a coordinate array shorter than its count,
                // is reported as 9120; the shared index fields may already hold values from this
                // call.
                ERROR_CODE = 9120;
                return -1;
            }

            // A blank output name returns -1 without setting ERROR_CODE, but only after the shared
            // index fields have been updated.
            if (aOutFile.Trim() == "")
            {
                return -1;
            }

            // The header is stored even when aOutType is 0; its second comma-separated field
            // becomes the leading date/time cells of every data row below.
            gWRITE_DATETIME_TM = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, true);


            // aOutType 0 stops after the range and header work, which still leaves
            // GRIB2_IdoS_IndexNo and GRIB2_IdoE_IndexNo ready for Write_GRIB2_DataTM_TIME.
            if (aOutType == 0)
            {
                return 0;
            }

            // flg is the StreamWriter append argument: true appends, false truncates.
            bool flg = true;

            // Only the first call after START_GRIB_FLAG is set can truncate, and it appends anyway
            // when FILE_WTITE_APPEND_FLAG is 1. Clearing the flag makes later calls append,
            // including the IDO and KEIDO writers, which test the same flag.
            if (START_GRIB_FLAG == true)
            {
                flg = false;
                if (FILE_WTITE_APPEND_FLAG == 1)
                {
                    flg = true;
                }
                START_GRIB_FLAG = false;
            }

            try
            {
                // When gSECTION4_MAXCnt exceeds 1, one line is written to <aOutFile
                // folder>\<gGrib_DateYYYY>_LIST\<gGrib_DateMMMM>\<gGrib_DateDDDD>\<base>_Lists.txt.
                // The line is gGrib_DateTime followed by the header, and the base name comes from
                // gGrib_JAPAN_FILE_DATETIME_STR.
                if (gSECTION4_MAXCnt > 1)
                {
                    String mDirN = Get_Directory_Name(aOutFile);
                    String mBaseN = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
                    String mListF = "";
                    mDirN = mDirN.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_LIST\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
                    if (!Directory.Exists(mDirN))
                    {
                        Directory.CreateDirectory(mDirN);
                    }
                    mListF = mDirN.Trim() + "\\" + mBaseN.Trim() + "_Lists.txt";

                    using (StreamWriter sw1 = new StreamWriter(mListF, flg, Encoding.Default))
                    {
                        sw1.WriteLine(gGrib_DateTime.Trim() + gWRITE_DATETIME_TM.Trim());
                        sw1.Close();
                    }

                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Failures creating or writing the list file are reported as 9100.
                ERROR_CODE = 9100;
                return -1;
            }


            StringBuilder tmpS = new StringBuilder();
            StringBuilder tmpKeido = new StringBuilder();
            StringBuilder tmpIdo = new StringBuilder();

            // The CSVs go under Get_UserPath()\<gGrib_DateYYYY>, where Write_GRIB2_DataTM_TIME
            // looks for them. This creation and the header split below sit outside any try block,
            // so their exceptions reach the caller.
            string mDir = Get_UserPath() + "\\" + gGrib_DateYYYY.Trim();
            if (!Directory.Exists(mDir))
            {
                Directory.CreateDirectory(mDir);
            }

            string[] mGribTM = gWRITE_DATETIME_TM.Split(',');
            string mGribFilename = "";
            // Spaces in the second header field become commas, so a value like "A B" fills two CSV
            // cells "A,B". A header with no comma makes the [1] index throw.
            string mGribDateTm = mGribTM[1].Replace(" ", ",").Trim();

            try
            {

                for (idoCnt = GRIB2_IdoS_IndexNo; idoCnt <= GRIB2_IdoE_IndexNo; idoCnt++)
                {
                    // Both branches yield <dir>\<gGrib_DateYYYY>_<latitude>.CSV. The format always
                    // prints seven decimals and the dot becomes an underscore, so 35.25 gives
                    // "35_2500000".
                    if (gSECTION4_MAXCnt > 1)
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }
                    else
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }

                    //既存のファイルに追加
                    if (File.Exists(mGribFilename) == true && flg == true)
                    {
                        // For an existing file in append mode, only one data row is added: the
                        // date/time cells, then gGrib_Data[row, column] for each longitude in
                        // range, west to east.
                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);
                        for (keidoCnt = GRIB2_KeidoS_IndexNo; keidoCnt <= GRIB2_KeidoE_IndexNo; keidoCnt++)
                        {
                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        using (StreamWriter sw = new StreamWriter(mGribFilename, flg, Encoding.Default))
                        {
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }
                    else
                    {
                        // For a new file or in overwrite mode, two header rows precede the data
                        // row. The first repeats this file's latitude once per column, the second
                        // lists each longitude. Each starts with "," plus every value's own ",",
                        // giving two empty leading cells that line up with two date/time cells.
                        tmpIdo = new StringBuilder();
                        tmpIdo.Append(",");
                        for (keidoCnt = GRIB2_KeidoS_IndexNo; keidoCnt <= GRIB2_KeidoE_IndexNo; keidoCnt++)
                        {
                            tmpIdo.Append("," + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Trim());
                        }
                        tmpKeido = new StringBuilder();
                        tmpKeido.Append(",");

                        for (keidoCnt = GRIB2_KeidoS_IndexNo; keidoCnt <= GRIB2_KeidoE_IndexNo; keidoCnt++)
                        {
                            tmpKeido.Append("," + String.Format("{0:###0.######0}", gKeido_XYData[keidoCnt]).Trim());
                        }

                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);

                        for (keidoCnt = GRIB2_KeidoS_IndexNo; keidoCnt <= GRIB2_KeidoE_IndexNo; keidoCnt++)
                        {
                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        // With flg false this truncates, so a fresh run restarts each latitude
                        // file with its headers; with flg true and no file yet, StreamWriter
                        // creates it.
                        using (StreamWriter sw = new StreamWriter(mGribFilename, flg, Encoding.Default))
                        {
                            sw.WriteLine(tmpIdo.ToString());
                            sw.WriteLine(tmpKeido.ToString());
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }

                    // The stop request is checked only after the current file is complete, and the
                    // method still returns 0.
                    if (gEXEC_Stop_Flag == true) { 
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Failures while writing any latitude CSV are reported as 9160; files already
                // written in this call keep their new row.
                ERROR_CODE = 9160;
                return -1;
            }

            mGribFilename = null;
            mGribDateTm = null;
            return 0;
        }

        /// <summary>
        /// 入力フィル（GRIB2)よりデータを読み込み
        /// 覧グリッド作成 GRB E139.25
        ///  </summary>
        /// <param name="aOutFile">出力ファイル名</param>
        /// <param name="aIdo_Start">開始範囲の緯度</param>
        /// <param name="aKeido_Start">開始範囲の経度</param>
        /// <param name="aIdo_End">終了範囲の緯度</param>
        /// <param name="aKeido_End">終了範囲の経度</param>
        /// <param name="aSkipCnt">スキップ位置</param>
        /// <param name="aOutType">出力タイプ 0 :処理のみ 1 : + ファイル作成</param>
        /// <returns>正常 0</returns>
        public static int Write_GRIB2_DataTM_TIME(String aOutFile,
               double aIdo_Start,
               double aKeido_Start,
               double aIdo_End,
               double aKeido_End,
               int aSkipCnt,
               int aOutType)
        {
            // ret holds the last MAKE_CSVTIMES_FILEs result and is what the method returns.
            int ret = 0;
            int i;

            // A blank output name returns -1 before any folder is touched.
            if (aOutFile.Trim() == "")
            {
                return -1;
            }

            // aOutType 0 returns 0 with no work done, and START_GRIBTIME_FLAG is left as it is.
            if (aOutType == 0)
            {
                return 0;
            }
            
            // The converted output goes to <aOutFile folder>\<gGrib_DateYYYY>, created if missing.
            // This call is outside the try block.
            String mDirF = Get_Directory_Name(aOutFile.Trim()) + "\\" + gGrib_DateYYYY.Trim();
            if (!Directory.Exists(mDirF))
            {
                Directory.CreateDirectory(mDirF);
            }

            // The source CSVs are read from the same Get_UserPath() folder that Write_GRIB2_DataTM
            // writes to.
            string mDir = Get_UserPath() + "\\" + gGrib_DateYYYY.Trim();
            string mGribFilename = "";

            try
            {
                bool qFstFile = true;

                // This uses the same one-shot rule as flg, but on START_GRIBTIME_FLAG, which
                // Write_GRIB2_DataTMIDO and Write_GRIB2_DataTMKEIDO also test and clear.
                if (START_GRIBTIME_FLAG == true)
                {
                    qFstFile = false;
                    if (FILE_WTITE_APPEND_FLAG == 1)
                    {
                        qFstFile = true;
                    }
                    START_GRIBTIME_FLAG = false;
                }

                // The rows come from GRIB2_IdoS_IndexNo..GRIB2_IdoE_IndexNo as last set by
                // Write_GRIB2_DataTM, not from the coordinates passed here, so that method must
                // have run first for the same grid.
                for (i = GRIB2_IdoS_IndexNo; i <= GRIB2_IdoE_IndexNo; i++)
                {
                    // The path is built exactly as in Write_GRIB2_DataTM, so each name matches the
                    // CSV that method wrote for the same latitude.
                    if (gSECTION4_MAXCnt > 1)
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                           + String.Format("{0:###0.######0}", gIdo_XYData[i]).Replace(".", "_").Trim()
                           + ".CSV";
                    }
                    else
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                           + String.Format("{0:###0.######0}", gIdo_XYData[i]).Replace(".", "_").Trim()
                           + ".CSV";
                    }

                    // Each latitude CSV is passed with the output folder, a fixed text argument
                    // and the first-file flag; qFstFile is the same for every row of this call.
                    ret = clsAmdHspd.MAKE_CSVTIMES_FILEs(
                        mGribFilename
                        , mDirF
                        , "19601208"
                        , qFstFile);
                    // A non-zero result stops the loop and is returned unchanged, so later
                    // latitudes are not processed.
                    if (ret != 0)
                    {
                        break;
                    }

                    // A stop request ends the loop after the current file and returns the last
                    // result.
                    if (gEXEC_Stop_Flag == true)
                    {
                        break;
                    }

                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                ERROR_CODE = 9140;
                // Exceptions give -2 with ERROR_CODE 9140, distinct from the -1 used for a blank
                // file name.
                return -2;
            }

            return ret;
        }

        /// <summary>
        /// 入力フィル（GRIB2)よりデータを読み込み
        /// 覧グリッド作成 GRB E139.25
        ///  </summary>
        /// <param name="aOutFile">出力ファイル名</param>
        /// <param name="aIdo_Start">開始範囲の緯度</param>
        /// <param name="aKeido_Start">開始範囲の経度</param>
        /// <param name="aIdo_End">終了範囲の緯度</param>
        /// <param name="aKeido_End">終了範囲の経度</param>
        /// <param name="aSkipCnt">スキップ位置</param>
        /// <param name="aOutType">出力タイプ 0 :処理のみ 1 : + ファイル作成</param>
        /// <returns>正常 0</returns>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int Write_GRIB2_DataTMIDO(String aOutFile,
              double aIdo_Start,
              double aKeido_Start,
              double aIdo_End,
              double aKeido_End,
              int aSkipCnt,
              int aOutType)
        {
            int idoCnt, keidoCnt;
            // The ranges are kept in locals, so unlike Write_GRIB2_DataTM this method leaves the
            // GRIB2_*_IndexNo fields that Write_GRIB2_DataTM_TIME reads unchanged.
            int idoS, idoE, keidoS, keidoE;
            // gap widens only the end bounds: latitudes down to aIdo_End - gap and longitudes up
            // to aKeido_End + gap count as inside.
            const double gap = 0.000000001;
            try
            {
                // The range scans follow the same rules and worked example as in
                // Write_GRIB2_DataTM.
                int[] getIdoX = new int[gIdo_Cnt];

                idoS = 0;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {

                    if (gIdo_XYData[idoCnt] < aIdo_Start)
                    {
                        break;
                    }
                    idoS = idoCnt;
                    idoCnt++;
                }

                idoE = gIdo_Cnt - 1;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {
                    if (gIdo_XYData[idoCnt] < (aIdo_End - gap))
                    {
                        break;
                    }
                    idoE = idoCnt;
                    idoCnt++;
                }
               

                int[] getKeidoX = new int[gKeido_Cnt];
                keidoS = 0;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {

                    if (gKeido_XYData[keidoCnt] > aKeido_Start)
                    {
                        break;
                    }
                    keidoS = keidoCnt;
                    keidoCnt++;
                }

                keidoE = gKeido_Cnt - 1;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {
                    if (gKeido_XYData[keidoCnt] > (aKeido_End + gap))
                    {
                        break;
                    }
                    keidoE = keidoCnt;
                    keidoCnt++;
                }


            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Range-scan failures are reported as 9150 here.
                ERROR_CODE = 9150;
                return -1;
            }

            if (aOutFile.Trim() == "")
            {
                return -1;
            }

            // The header goes into its own gWRITE_DATETIME_TMIDO, so it does not overwrite the one
            // Write_GRIB2_DataTM keeps.
            gWRITE_DATETIME_TMIDO = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, true);


            if (aOutType == 0)
            {
                return 0;
            }

            bool flg = true;
           // Here flg governs only the list file; the CSV writes below use qFstFile instead.
           if (START_GRIB_FLAG == true)
            {
                flg = false;
                if (FILE_WTITE_APPEND_FLAG == 1)
                {
                    flg = true;
                }
                START_GRIB_FLAG = false;
            }

            try
            {
                if (gSECTION4_MAXCnt > 1)
                {
                    String mDirN = Get_Directory_Name(aOutFile);
                    String mBaseN = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
                    String mListF = "";
                    mDirN = mDirN.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_LIST\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
                    if (!Directory.Exists(mDirN))
                    {
                        Directory.CreateDirectory(mDirN);
                    }
                    mListF = mDirN.Trim() + "\\" + mBaseN.Trim() + "_Lists.txt";

                    using (StreamWriter sw1 = new StreamWriter(mListF, flg, Encoding.Default))
                    {
                        sw1.WriteLine(gGrib_DateTime.Trim() + gWRITE_DATETIME_TMIDO.Trim());
                        sw1.Close();
                    }

                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                ERROR_CODE = 9100;
                return -1;
            }


            StringBuilder tmpS = new StringBuilder();
            StringBuilder tmpKeido = new StringBuilder();
            StringBuilder tmpIdo = new StringBuilder();

            // The CSVs go beside aOutFile in <folder>\<gGrib_DateYYYY>, not under Get_UserPath().
            String mDir = Get_Directory_Name(aOutFile) + "\\" + gGrib_DateYYYY.Trim();
            if (!Directory.Exists(mDir))
            {
                Directory.CreateDirectory(mDir);
            }

            string[] mGribTM = gWRITE_DATETIME_TMIDO.Split(',');
            string mGribFilename = "";
            string mGribDateTm = mGribTM[1].Replace(" ", ",").Trim();

            try
            {
                bool qFstFile = true;

                // The CSV append mode comes from START_GRIBTIME_FLAG, so running this first
                // consumes the switch Write_GRIB2_DataTM_TIME would otherwise use.
                if (START_GRIBTIME_FLAG == true)
                {
                    qFstFile = false;
                    if (FILE_WTITE_APPEND_FLAG == 1)
                    {
                        qFstFile = true;
                    }
                    START_GRIBTIME_FLAG = false;

                }

                for (idoCnt = idoS; idoCnt <= idoE; idoCnt++)
                {
                    if (gSECTION4_MAXCnt > 1)
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }
                    else
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }

                    //既存のファイルに追加
                    if (File.Exists(mGribFilename) == true && qFstFile == true)
                    {
                        // This is the same one-row append as in Write_GRIB2_DataTM, limited to
                        // keidoS..keidoE.
                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);
                        for (keidoCnt = keidoS; keidoCnt <= keidoE; keidoCnt++)
                        {
                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        using (StreamWriter sw = new StreamWriter(mGribFilename, qFstFile, Encoding.Default))
                        {
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }
                    else
                    {

                        // The header rows have the same layout as in Write_GRIB2_DataTM: the
                        // latitude repeated per column, then each longitude.
                        tmpIdo = new StringBuilder();
                        tmpIdo.Append(",");
                        for (keidoCnt = keidoS; keidoCnt <= keidoE; keidoCnt++)
                        {
                            tmpIdo.Append("," + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Trim());
                        }
                        tmpKeido = new StringBuilder();
                        tmpKeido.Append(",");

                        for (keidoCnt = keidoS; keidoCnt <= keidoE; keidoCnt++)
                        {
                            tmpKeido.Append("," + String.Format("{0:###0.######0}", gKeido_XYData[keidoCnt]).Trim());
                        }

                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);

                        for (keidoCnt = keidoS; keidoCnt <= keidoE; keidoCnt++)
                        {
                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        // With qFstFile false the file is truncated and restarted with its
                        // headers.
                        using (StreamWriter sw = new StreamWriter(mGribFilename, qFstFile, Encoding.Default))
                        {
                            sw.WriteLine(tmpIdo.ToString());
                            sw.WriteLine(tmpKeido.ToString());
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }    
                    if (gEXEC_Stop_Flag == true)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Failures while writing the CSVs are reported as 9160, the same code
                // Write_GRIB2_DataTM uses.
                ERROR_CODE = 9160;
                return -1;
            }

            mGribFilename = null;
            mGribDateTm = null;
            return 0;
        }

        /// <summary>
        /// 入力フィル（GRIB2)よりデータを読み込み
        /// 覧グリッド作成
        /// ”５”で始まる経度をる範囲までスキップした経度の
        ///  グリットグーターを作る
        /// </summary>
        /// <param name="aOutFile">出力ファイル名</param>
        /// <param name="aIdo_Start">開始範囲の緯度</param>
        /// <param name="aKeido_Start">開始範囲の経度</param>
        /// <param name="aIdo_End">終了範囲の緯度</param>
        /// <param name="aKeido_End">終了範囲の経度</param>
        /// <param name="aSkipCnt">スキップ位置</param>
        /// <param name="aOutType">出力タイプ 0 :処理のみ 1 : + ファイル作成</param>
        /// <returns>正常 0</returns>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int Write_GRIB2_DataTMKEIDO(String aOutFile,
               double aIdo_Start,
               double aKeido_Start,
               double aIdo_End,
               double aKeido_End,
               int aSkipCnt,
               int aOutType)
        {
            int idoCnt, keidoCnt;
            // As in Write_GRIB2_DataTMIDO, the ranges stay local, and the GRIB2_*_IndexNo fields
            // are not touched.
            int idoS, idoE, keidoS, keidoE;
            const double gap = 0.000000001;
            try
            {
                int[] getIdoX = new int[gIdo_Cnt];

                idoS = 0;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {
                    if (gIdo_XYData[idoCnt] < aIdo_Start)
                    {
                        break;
                    }
                    idoS = idoCnt;
                    idoCnt++;
                }

                idoE = gIdo_Cnt - 1;
                idoCnt = 0;
                foreach (int v in getIdoX)
                {
                    if (gIdo_XYData[idoCnt] < (aIdo_End - gap))
                    {
                        break;
                    }
                    idoE = idoCnt;
                    idoCnt++;
                }


                int[] getKeidoX = new int[gKeido_Cnt];
                keidoS = 0;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {

                    if (gKeido_XYData[keidoCnt] > aKeido_Start)
                    {
                        break;
                    }
                    keidoS = keidoCnt;
                    keidoCnt++;
                }

                keidoE = gKeido_Cnt - 1;
                keidoCnt = 0;
                foreach (int v in getKeidoX)
                {
                    if (gKeido_XYData[keidoCnt] > (aKeido_End + gap))
                    {
                        break;
                    }
                    keidoE = keidoCnt;
                    keidoCnt++;
                }


            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Range-scan failures return -1 without setting ERROR_CODE, so any earlier code
                // stays in place.
                return -1;
            }

            if (aOutFile.Trim() == "")
            {
                return -1;
            }

            // The header is kept in gWRITE_DATETIME_TMKEIDO, apart from the other writers'
            // headers.
            gWRITE_DATETIME_TMKEIDO = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, true);


            if (aOutType == 0)
            {
                return 0;
            }

            bool flg = true;
            if (START_GRIB_FLAG == true)
            {
                flg = false;
                if (FILE_WTITE_APPEND_FLAG == 1)
                {
                    flg = true;
                }
                START_GRIB_FLAG = false;
            }

            try
            {
                if (gSECTION4_MAXCnt > 1)
                {
                    String mDirN = Get_Directory_Name(aOutFile);
                    String mBaseN = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
                    String mListF = "";
                    mDirN = mDirN.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_LIST\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
                    if (!Directory.Exists(mDirN))
                    {
                        Directory.CreateDirectory(mDirN);
                    }
                    mListF = mDirN.Trim() + "\\" + mBaseN.Trim() + "_Lists.txt";

                    using (StreamWriter sw1 = new StreamWriter(mListF, flg, Encoding.Default))
                    {
                        sw1.WriteLine(gGrib_DateTime.Trim() + gWRITE_DATETIME_TMKEIDO.Trim());
                        sw1.Close();
                    }

                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                ERROR_CODE = 9100;
                return -1;
            }


            StringBuilder tmpS = new StringBuilder();
            StringBuilder tmpKeido = new StringBuilder();
            StringBuilder tmpIdo = new StringBuilder();

            // The CSVs go beside aOutFile in <folder>\<gGrib_DateYYYY>, the same folder pattern as
            // Write_GRIB2_DataTMIDO.
            String mDir = Get_Directory_Name(aOutFile) + "\\" + gGrib_DateYYYY.Trim();
            if (!Directory.Exists(mDir))
            {
                Directory.CreateDirectory(mDir);
            }

            string[] mGribTM = gWRITE_DATETIME_TMKEIDO.Split(',');
            string mGribFilename = "";
            string mGribDateTm = mGribTM[1].Replace(" ", ",").Trim();

            try
            {
                bool qFstFile = true;
                // START_GRIBTIME_FLAG decides truncation here too and is cleared, sharing the
                // switch with the other time writers.
                if (START_GRIBTIME_FLAG == true)
                {
                    qFstFile = false;
                    if (FILE_WTITE_APPEND_FLAG == 1)
                    {
                        qFstFile = true;
                    }
                    START_GRIBTIME_FLAG = false;

                }

                // This writes one CSV per longitude; 139.25 gives
                // <gGrib_DateYYYY>_139_2500000.CSV.
                for (keidoCnt = keidoS; keidoCnt <= keidoE; keidoCnt++)
                {
                    if (gSECTION4_MAXCnt > 1)
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gKeido_XYData[keidoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }
                    else
                    {
                        mGribFilename = mDir.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_"
                            + String.Format("{0:###0.######0}", gKeido_XYData[keidoCnt]).Replace(".", "_").Trim()
                            + ".CSV";
                    }

                    //既存のファイルに追加
                    if (File.Exists(mGribFilename) == true && qFstFile == true)
                    {
                        // In append mode the row is one grid column: the date/time cells, then
                        // gGrib_Data[row, keidoCnt] for each latitude from idoS to idoE, north to
                        // south.
                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);
                        for (idoCnt = idoS; idoCnt <= idoE; idoCnt++)
                        {
                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        using (StreamWriter sw = new StreamWriter(mGribFilename, qFstFile, Encoding.Default))
                        {
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }
                    else
                    {

                        // The headers are transposed from the latitude writers: the first row
                        // lists each latitude, the second repeats this file's longitude once per
                        // latitude.
                        tmpIdo = new StringBuilder();
                        tmpIdo.Append(",");
                        for (idoCnt = idoS; idoCnt <= idoE; idoCnt++)
                        {
                            tmpIdo.Append("," + String.Format("{0:###0.######0}", gIdo_XYData[idoCnt]).Trim());
                        }
                        tmpKeido = new StringBuilder();
                        tmpKeido.Append(",");

                        for (idoCnt = idoS; idoCnt <= idoE; idoCnt++)
                        {
                            tmpKeido.Append("," + String.Format("{0:###0.######0}", gKeido_XYData[keidoCnt]).Trim());
                        }

                        tmpS = new StringBuilder();
                        tmpS.Append(mGribDateTm);

                        for (idoCnt = idoS; idoCnt <= idoE; idoCnt++)
                        {

                            tmpS.Append("," + gGrib_Data[idoCnt, keidoCnt].ToString().Trim());
                        }

                        // With qFstFile false the file is truncated and restarted; with it true
                        // and no file, StreamWriter creates it.
                        using (StreamWriter sw = new StreamWriter(mGribFilename, qFstFile, Encoding.Default))
                        {
                            sw.WriteLine(tmpIdo.ToString());
                            sw.WriteLine(tmpKeido.ToString());
                            sw.WriteLine(tmpS.ToString());
                            sw.Close();
                        }
                    }
                    // A stop request ends the loop after the current longitude file, and the
                    // method returns 0.
                    if (gEXEC_Stop_Flag == true)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
                // Write failures also return -1 without setting ERROR_CODE.
                return -1;
            }

            mGribFilename = null;
            mGribDateTm = null;
            return 0;
        }
    }
}
