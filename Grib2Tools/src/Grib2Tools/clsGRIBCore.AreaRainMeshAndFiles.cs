/*
 * Turns a gridded rain field held in shared static arrays into per-threshold CSV files, and
 * supplies helpers around that export: a linear datum shift in both directions, a dated folder
 * move, a threshold list reader, a level table writer, path and folder listing wrappers, and
 * grid-to-mesh-code conversion and lookup. The methods communicate through static fields of
 * clsGRIBCore. FileRead_GEMAX_Data fills the threshold list that Get_Aria_RainData4 loops over,
 * and Get_Aria_RainData4 sets the grid spacing that Find_Mesh_DataIndex reads. Failures are
 * caught, recorded in ERROR_CODE and returned as negative codes, false or empty strings instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;

namespace Grib2Tools
{
    public static partial class clsGRIBCore
    {
        //***************************************************//
        //* 局所解析雨量データ格子点　CSV出力
        //***************************************************//
        /// <summary>
        /// 矩形で指定された範囲の降水強度をメッシュ単位にまとめ、閾値ごとのCSVファイルへ出力
        /// </summary>
        /// <param name="aFileName">出力ファイル名(フルパスで指定してください)</param>
        /// <param name="aIdo_Start">開始緯度</param>
        /// <param name="aKeido_Start">開始経度</param>
        /// <param name="aIdo_End">終了緯度</param>
        /// <param name="aKeido_End">終了経度</param>
        /// <param name="aOutType">出力タイプ</param>
        /// <returns>0:正常 負数:エラー</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Get_Aria_RainData4(string aFileName, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aOutType)
        {
            // x walks latitude blocks and the inner counter walks longitude blocks. k and j walk
            // grid rows and columns inside one block, and y walks the threshold list.
            int x, y;
            int k;
            int ipIdx;
            // ipIdx holds the first latitude row of the current block, and ipIdxKeido and
            // ipIdxNEXT hold its first and last longitude column.
            int ipIdxKeido, ipIdxNEXT;
            // ispIdx..iedIdx and jspIdx..jedIdx are the inclusive row and column ranges of the
            // grid that fall inside the requested rectangle.
            int ispIdx; int jspIdx; int iedIdx;
            int jedIdx;

            int ipOutCnt;
            int jpOutCnt;

            try

            {
                // The scan keeps the last row whose latitude is still at or above aIdo_Start and
                // stops at the first row below it, so it relies on gIdo_XYData falling with index
                // (north first). If row 0 is already below the bound, ispIdx stays 0.
                ispIdx = 0;
                for (int i = 0; i < gIdo_Cnt; i++)
                {
                    if (!(gIdo_XYData[i] >= aIdo_Start)) break;
                    ispIdx = i;
                }
                // Unlike the start, the end defaults to the last row, so if row 0 is already below
                // aIdo_End the range runs to the bottom of the grid.
                iedIdx = gIdo_Cnt - 1;

                for (int i = 0; i < gIdo_Cnt; i++)
                {
                    // The 1e-9 slack lets a row whose latitude equals aIdo_End, up to rounding
                    // error, count as inside.
                    if (!(gIdo_XYData[i] >= aIdo_End - 0.000000001)) break;
                    iedIdx = i;
                }
                // Longitude runs the other way. The scan keeps the last column at or west of
                // aKeido_Start, relying on gKeido_XYData rising with index.
                jspIdx = 0;
                for (int j = 0; j < gKeido_Cnt; j++)
                {
                    if (!(gKeido_XYData[j] <= aKeido_Start)) break;
                    jspIdx = j;
                }
                jedIdx = gKeido_Cnt - 1;

                // The end column gets the same 1e-9 slack, and the same default to the last column
                // when column 0 already exceeds the bound.
                for (int j = 0; j < gKeido_Cnt; j++)
                {
                    if (!(gKeido_XYData[j] <= aKeido_End + 0.000000001)) break;
                    jedIdx = j;
                }

                // Example: rows 10..34 give ipOutCnt = 25. These counts assume aIdo_Start lies
                // north of aIdo_End and aKeido_Start lies west of aKeido_End.
                ipOutCnt = iedIdx - ispIdx + 1;//緯度indexにおける出力要素数
                jpOutCnt = jedIdx - jspIdx + 1;//経度indexにおける出力要素数

            }
            catch (System.Exception ex)
            {
                // Any exception while scanning, for example when the coordinate arrays are not
                // loaded, is reduced to ERROR_CODE 9260 and -1 before any file is opened.
                string rMsg = ex.Message;
                ERROR_CODE = 9260;
                return -1;
            }

            // A blank name returns -1 without setting ERROR_CODE. Only the directory part of
            // aFileName is used below, because the file names are built from the dates and
            // thresholds.
            if (aFileName.Trim() == "") return -1;
            StreamWriter aFp = null;
            // Each data row starts with the GRIB date-time. Its spaces become commas, so date and
            // time land in separate CSV fields. When the value holds one space, these two fields
            // line up with the empty cell and label that lead every header row.
            string aBuf = gGrib_DateTime.Replace(" ", ",").Trim();
            int itSTIdx;
            int itEDIdx;
            int jtSTIdx;
            int iedTIdx;
            int jedTIdx;

            int ipCnt;
            int ipCntKeido;
            string aDIR;
            string aFName;
            string aStDateStr;
            string aEdDateStr;

            string aStr;

            // Ceiling division: 25 columns with gDKeidoCnt = 10 give 2 full blocks plus a partial
            // one, so 3. Both block sizes must be nonzero, because this division sits outside any
            // try.
            int jpBlockCnt = jpOutCnt / gDKeidoCnt; //経度方向のメッシュ出力数
            if (jpOutCnt % gDKeidoCnt > 0) jpBlockCnt++;
            // Rows are rounded up the same way, using gDIdoCnt.
            int ipBlockCnt = ipOutCnt / gDIdoCnt;   //緯度方向のメッシュ出力数
            if (ipOutCnt % gDIdoCnt > 0) ipBlockCnt++;

            int kCnt = 0;
            int kCntAll = 0;
            double aMaxRain = 0.0;
            double aJDI = 0.0;

            // The spacing is taken from the first two points, so the grid needs at least two rows
            // and two columns. Because latitudes fall with index, gIdo_Dt is negative, which is
            // why the header rows use Math.Abs(gIdo_Dt). Find_Mesh_DataIndex later reads both
            // values.
            gIdo_Dt = gIdo_XYData[1] - gIdo_XYData[0];
            gKeido_Dt = gKeido_XYData[1] - gKeido_XYData[0];

            // The C:\ default never reaches a file name, because the call below either replaces it
            // or returns.
            aDIR = "C:\\";
            StringBuilder apStr = new StringBuilder();
            try
            {
                // Path.GetDirectoryName gives the folder that every threshold file is written to.
                // A failure here sets ERROR_CODE 9270.
                aDIR = Get_Directory_Name(aFileName);    //出力ディレクトリー名
            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                ERROR_CODE = 9270;
                return -1;
            }

            try
            {
                //********************************************//
                //* 個別降水データによる複数ファイル出力
                //*******************************************//
                for (y = 0; y < gData_GeMaxDataCnt; y++)
                {
                    // There is one pass per threshold in gData_GeMaxData, and each threshold gets
                    // its own file and at most one data row per call. The working indices are
                    // reset from the range found above, so every pass starts at the north-west
                    // block. apStr is cleared so that cells from the previous threshold are not
                    // carried over.
                    itSTIdx = ispIdx;
                    itEDIdx = iedIdx;
                    jtSTIdx = jspIdx;
                    jedTIdx = jedIdx;
                    ipIdx = ispIdx;
                    iedTIdx = iedIdx;
                    ipIdxKeido = jspIdx;
                    ipIdxNEXT = jedIdx;
                    apStr.Clear();

                    try
                    {
                        // The start and end dates come from shared strings and must parse with
                        // DateTime.Parse under the current culture. A parse failure lands in the
                        // catch below with ERROR_CODE 9280.
                        aStr = clsGRIBCore.glblDateStStr.Trim();

                        DateTime aST_Date = DateTime.Parse(aStr);
                        aStDateStr = aST_Date.ToString("MMdd");

                        aStr = clsGRIBCore.glblDateEdStr.Trim();
                        DateTime aED_Date = DateTime.Parse(aStr);
                        aEdDateStr = aED_Date.ToString("MMdd");

                        // File name pattern: folder\year_startMMdd_endMMdd_threshold.CSV. The
                        // threshold is cast to int, so it truncates: 2.5 and 2.9 both write to
                        // ..._2.CSV, and 0.5 writes to ..._0.CSV.
                        aFName = aDIR.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_" + aStDateStr.Trim() + "_" + aEdDateStr.Trim() + "_" + ((int)gData_GeMaxData[y]).ToString().Trim() + ".CSV";
                        // An existing file is appended to without a new header, so repeated calls
                        // for successive time steps stack their rows under one header. Only a new
                        // file gets the six header rows below.
                        if (File.Exists(aFName))
                        {
                            //既にファイルが存在する場合
                            aFp = new StreamWriter(aFName, true, System.Text.Encoding.Default);
                        }
                        else
                        {
                            // Six header rows follow, each with one column per block, in the order
                            // the data loop uses: latitude blocks outer, longitude blocks inner.
                            // Keep this nesting identical in every header loop and in the data
                            // loop, or the header columns and data cells stop lining up.
                            aFp = new StreamWriter(aFName, false, System.Text.Encoding.Default);

                            aFp.Write(",開始緯度");

                            ipIdx = itSTIdx;
                            // Each header loop recomputes the clipped block bounds exactly as the
                            // data loop does. Example with rows 0..24 and gDIdoCnt = 10: the
                            // blocks are 0-9, 10-19 and 20-24, the last one shortened by the check
                            // below.
                            for (x = 0; x < ipBlockCnt; x++)
                            {
                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                // Only the last block in each direction can run past the range. It
                                // is trimmed so that iedTIdx equals itEDIdx.
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = (ipIdx + ipCnt - 1);
                                }
                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {
                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    // The column bound is compared against jedTIdx, which is set
                                    // to jedIdx at the start of each threshold pass, so the last
                                    // longitude block ends at the rectangle's east edge.
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }
                                    // This is the northern edge of the block: the centre of its
                                    // first row plus half a row spacing. It depends only on the
                                    // latitude block, so the same value repeats across all
                                    // longitude blocks of that row.
                                    aFp.Write("," + String.Format("{0:###0.######0}", (gIdo_XYData[ipIdx] + Math.Abs(gIdo_Dt) * 0.5)).Trim());
                                    ipIdxKeido += gDKeidoCnt;
                                }
                                ipIdx += gDIdoCnt;
                            }
                            aFp.WriteLine("");

                            aFp.Write(",終了緯度");

                            ipIdx = itSTIdx;
                            for (x = 0; x < ipBlockCnt; x++)
                            {
                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = ipIdx + ipCnt - 1;
                                }
                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {
                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }
                                    // This is the southern edge: the centre of the block's last
                                    // row minus half a spacing. Example: row centres 35.00 down to
                                    // 34.91 with spacing 0.01 give a start of 35.005 and an end of
                                    // 34.905.
                                    aFp.Write("," + String.Format("{0:###0.######0}", (gIdo_XYData[iedTIdx] - Math.Abs(gIdo_Dt) * 0.5)).Trim());
                                    ipIdxKeido += gDKeidoCnt;

                                }
                                ipIdx += gDIdoCnt;

                            }
                            aFp.WriteLine("");


                            aFp.Write(",開始経度");

                            ipIdx = itSTIdx;
                            for (x = 0; x < ipBlockCnt; x++)
                            {

                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = ipIdx + ipCnt - 1;
                                }


                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {
                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }

                                    // This is the western edge of the block: the first column
                                    // centre minus half the column spacing. gKeido_Dt is used
                                    // without Math.Abs because longitudes rise with index.
                                    aFp.Write("," + String.Format("{0:###0.######0}", (gKeido_XYData[ipIdxKeido] - gKeido_Dt * 0.5)).Trim());

                                    ipIdxKeido += gDKeidoCnt;
                                }
                                ipIdx += gDIdoCnt;

                            }
                            aFp.WriteLine("");

                            aFp.Write(",終了経度");
                            ipIdx = itSTIdx;
                            for (x = 0; x < ipBlockCnt; x++)
                            {
                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = ipIdx + ipCnt - 1;
                                }

                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {

                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }

                                    // This is the eastern edge: the last column centre plus half a
                                    // spacing. ipIdxNEXT has already been clipped for the final
                                    // block.
                                    aFp.Write("," + String.Format("{0:###0.######0}", (gKeido_XYData[ipIdxNEXT] + gKeido_Dt * 0.5)).Trim());


                                    ipIdxKeido += gDKeidoCnt;

                                }
                                ipIdx += gDIdoCnt;


                            }
                            aFp.WriteLine("");

                            aFp.Write(",中心緯度");

                            ipIdx = itSTIdx;
                            for (x = 0; x < ipBlockCnt; x++)
                            {
                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = ipIdx + ipCnt - 1;
                                }


                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {
                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }
                                    // The block centre latitude is the mean of the first and last
                                    // row centres, so a trimmed last block gets its centre from
                                    // its shortened span. Example: rows at 35.00 and 34.91 give
                                    // 34.955.
                                    aJDI = (gIdo_XYData[ipIdx] + gIdo_XYData[iedTIdx]) * 0.5;



                                    aFp.Write("," + String.Format("{0:###0.######0}", aJDI).Trim());
                                    ipIdxKeido += gDKeidoCnt;

                                }
                                ipIdx += gDIdoCnt;



                            }
                            aFp.WriteLine("");



                            aFp.Write(",中心経度");

                            ipIdx = itSTIdx;
                            for (x = 0; x < ipBlockCnt; x++)
                            {
                                ipCnt = gDIdoCnt;
                                iedTIdx = ipIdx + ipCnt - 1;
                                if (iedTIdx > itEDIdx)
                                {
                                    ipCnt = itEDIdx - ipIdx + 1;
                                    iedTIdx = ipIdx + ipCnt - 1;
                                }


                                ipIdxKeido = jtSTIdx;
                                for (int i = 0; i < jpBlockCnt; i++)
                                {
                                    ipCntKeido = gDKeidoCnt;
                                    ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    if (ipIdxNEXT > jedTIdx)
                                    {
                                        ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                        ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                                    }
                                    // The block centre longitude is the mean of the block's first
                                    // and last column centres.
                                    aJDI = (gKeido_XYData[ipIdxKeido] + gKeido_XYData[ipIdxNEXT]) * 0.5;

                                    aFp.Write("," + String.Format("{0:###0.######0}", aJDI).Trim());
                                    ipIdxKeido += gDKeidoCnt;

                                }

                                ipIdx += gDIdoCnt;


                            }
                            aFp.WriteLine("");

                        }

                    }
                    catch (System.Exception ex)
                    {
                        // A failure while opening the file or writing the header closes the writer
                        // and returns -2 with ERROR_CODE 9280. Files of earlier thresholds stay as
                        // written.
                        string rMsg = ex.Message;
                        if (aFp != null) aFp.Close();
                        ERROR_CODE = 9280;
                        return -2;
                    }

                    // The flag is reset for each threshold. It is set to 1 as soon as any block
                    // reaches the threshold, and only then is the row written.
                    gGeMaxRain_Flag = 0; //降水・非降水フラグ

                    // Data pass: the same block walk as the header rows, adding one cell per block
                    // to apStr.
                    ipIdx = itSTIdx;
                    for (x = 0; x < ipBlockCnt; x++)
                    {
                        ipCnt = gDIdoCnt;
                        iedTIdx = ipIdx + ipCnt - 1;
                        if (iedTIdx > itEDIdx)
                        {
                            ipCnt = itEDIdx - ipIdx + 1;
                            iedTIdx = ipIdx + ipCnt - 1;
                        }


                        ipIdxKeido = jtSTIdx;
                        for (int i = 0; i < jpBlockCnt; i++)
                        {
                            ipCntKeido = gDKeidoCnt;
                            ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                            if (ipIdxNEXT > jedTIdx)
                            {
                                ipCntKeido = jedTIdx - ipIdxKeido + 1;
                                ipIdxNEXT = ipIdxKeido + ipCntKeido - 1;
                            }


                            try
                            {
                                // The counters restart for each block, so values from one block
                                // never leak into the next.
                                kCnt = 0;
                                kCntAll = 0;
                                aMaxRain = 0;
                                for (k = ipIdx; k <= iedTIdx; k++)
                                {
                                    for (int j = ipIdxKeido; j <= ipIdxNEXT; j++)
                                    {
                                        // With gAveRain_Flag = 1 the cell is the mean of the
                                        // positive values only. Zero and negative cells count in
                                        // kCntAll but are left out of the mean. Example: 0, 2, 4,
                                        // 0 gives 6 / 2 = 3.
                                        if (gAveRain_Flag == 1)
                                        {
                                            if (gGrib_Data[k, j] > 0.0)
                                            {
                                                aMaxRain += gGrib_Data[k, j];
                                                kCnt++;
                                            }
                                            kCntAll++;
                                        }
                                        else
                                        {
                                            // Otherwise the cell is the block maximum. The running
                                            // value starts at 0, so a block with no positive value
                                            // yields 0.
                                            if (gGrib_Data[k, j] > aMaxRain) { aMaxRain = gGrib_Data[k, j]; }
                                            kCntAll++;
                                        }

                                    }
                                }

                                // kCntAll is zero only when the block spans no grid points. In
                                // that case nothing, not even an empty cell, is appended.
                                if (kCntAll > 0)
                                {
                                    if (gAveRain_Flag == 1)
                                    {
                                        // A block with no positive value gives 0.0 instead of a
                                        // division by zero.
                                        if (kCnt > 0)
                                        { aMaxRain = aMaxRain / kCnt; }
                                        else
                                        {
                                            aMaxRain = 0.0;
                                        }

                                        // A block at or above the threshold writes its value and
                                        // marks the row as holding rain. A block below it leaves
                                        // an empty cell, so the column positions stay fixed. With
                                        // a threshold of 0 every block qualifies, and a row is
                                        // written for every time step.
                                        if (aMaxRain >= gData_GeMaxData[y])
                                        {
                                            apStr.Append("," + String.Format("{0:###0.#0}", aMaxRain).Trim());
                                            gGeMaxRain_Flag = 1; //降水・非降水フラグ
                                        }
                                        else
                                        {
                                            apStr.Append(",");
                                        }

                                    }
                                    else
                                    {
                                        // The same threshold rule applies in maximum mode.
                                        if (aMaxRain >= gData_GeMaxData[y])
                                        {
                                            apStr.Append("," + String.Format("{0:###0.#0}", aMaxRain).Trim());
                                            gGeMaxRain_Flag = 1; //降水・非降水フラグ
                                        }
                                        else
                                        {
                                            apStr.Append(",");
                                        }

                                    }
                                }

                            }
                            catch (System.Exception ex)
                            {
                                // An error while aggregating a block closes the file and returns
                                // -2 with ERROR_CODE 9290.
                                string rMsg = ex.Message;
                                if (aFp != null) aFp.Close();
                                ERROR_CODE = 9290;
                                return -2;
                            }

                            // gEXEC_Stop_Flag is polled after every block. On a stop, the file is
                            // closed and 0 is returned. The partly built row for this threshold is
                            // dropped, and later thresholds are not processed.
                            if (gEXEC_Stop_Flag)
                            {
                                //中止処理
                                //IO接続を終了する---------------------------------          
                                aFp.Close();
                                aFp.Dispose();
                                aFp = null;

                                return 0;
                            }

                            ipIdxKeido += gDKeidoCnt;

                        }

                        ipIdx += gDIdoCnt;


                    }



                    try
                    {
                        try
                        {
                            // A threshold file gains a row only when at least one block reached
                            // the threshold. Otherwise a new file keeps just its header, and an
                            // existing file is left as it was.
                            if (gGeMaxRain_Flag == 1) //降水
                            {
                                // The date-time prefix and the accumulated cells, each cell
                                // already led by a comma, form one CSV line.
                                aFp.Write(aBuf);
                                aFp.WriteLine(apStr);

                            }

                        }
                        catch (System.Exception ex)
                        {
                            // This inner handler returns -2 without setting ERROR_CODE.
                            string rMsg = ex.Message;
                            if (aFp != null) aFp.Close();
                            return -2;
                        }

                    }
                    catch (System.Exception ex)
                    {
                        string rMsg = ex.Message;
                        if (aFp != null) aFp.Close();
                        ERROR_CODE = 9300;
                        return -2;
                    }

                    //IO接続を終了する---------------------------------

                    aFp.Close();
                    // The writer is closed and released at the end of each threshold pass, so only
                    // one file is open at a time.
                    aFp.Dispose();
                    aFp = null;

                }

            }
            catch (System.Exception ex)
            {
                // Any other failure in the threshold loop maps to ERROR_CODE 9310 and -1.
                string rMsg = ex.Message;
                ERROR_CODE = 9310;
                return -1;
            }

            // 0 means every threshold was handled.
            return 0;
        }

        //****************************************************//
        //* 日本測地系から世界測地系へ変換
        //***************************************************//
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Japan_To_World(double aIdo, double aKeido, ref double aOutIdo, ref double aOutKeido)
        {
            double aPhi;
            double aLam;

            // This is a first-order linear shift in degrees: each output is the input plus small
            // multiples of latitude and longitude and a constant offset. Example: 35, 135 gives
            // about 35.003216, 134.997218.
            aPhi = aIdo;
            aLam = aKeido;

            try
            {
                // Both outputs are computed from the original latitude and longitude, so the order
                // of the two assignments does not matter.
                aOutIdo = aPhi - aPhi * 0.00010694999946281314 + aLam * 0.000017464000848121941 + 0.004601700231432915;
                aOutKeido = aLam - aPhi * 0.00004603799970936962 - aLam * 0.00008304299990413710 + 0.010040000081062317;
            }

            catch (System.Exception ex)
            {
                // The catch sets ERROR_CODE 9320 and returns -1.
                string rMsg = ex.Message;
                ERROR_CODE = 9320;
                return -1;
            }


            return 0;
        }

        //****************************************************//
        //* 世界測地系から日本測地系へ変換
        //***************************************************//
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int World_To_Japan(double aIdo, double aKeido, ref double aOutIdo, ref double aOutKeido)
        {
            double aPhi;
            double aLam;

            // This is the reverse linear shift, with its own coefficients, so a round trip is
            // close but not exact. Example: 35.003216, 134.997218 comes back to about 35.0000,
            // 135.0000.
            aPhi = aIdo;
            aLam = aKeido;

            try
            {
                aOutIdo = aPhi + aPhi * 0.00010695999662857503 - aLam * 0.000017467000361648388 - 0.004602000117301941;
                aOutKeido = aLam + aPhi * 0.00004604700006893836 + aLam * 0.00008304900256916880 - 0.010041000321507454;
            }

            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                // Errors set ERROR_CODE 9330 and return -1.
                ERROR_CODE = 9330;
                return -1;
            }
            return 0;
        }

        //****************************************************//
        //* Grib2データ　年月日フォルダへファイル移動
        //***************************************************//
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Move_File_Data(string aFileName)
        {


            string aStr;
            try
            {
                string aMoveFolder;

                // The destination is the source file's own folder plus year\month\day subfolders
                // taken from the shared GRIB date strings, so the file moves down into a dated
                // tree beside its current location.
                aMoveFolder = Get_Directory_Name(aFileName);
                string aMoveFileName;
                aMoveFileName = Get_File_Name(aFileName);

                aMoveFolder = aMoveFolder.Trim() + "\\" + gGrib_DateYYYY.Trim() + "\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
                if (Directory.Exists(aMoveFolder) == false)
                {
                    // CreateDirectory builds every missing level of the year\month\day path in one
                    // call.
                    Directory.CreateDirectory(aMoveFolder);
                }

                aStr = aMoveFolder.Trim() + "\\" + aMoveFileName.Trim();
                // The destination path is stored in gCSV_MOVE_FILE before the move is tried, so it
                // is set even when the move below fails.
                gCSV_MOVE_FILE = aStr;


                aMoveFolder = null;
                aMoveFileName = null;
            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                // Errors while building the path or creating folders set ERROR_CODE 9340 and
                // return -1 without touching the file.
                ERROR_CODE = 9340;
                return -1;
            }

            try
            {
                if (System.IO.File.Exists(aStr))
                {
                    // File.Move with two arguments throws when the target exists, so an existing
                    // file of the same name is deleted first.
                    System.IO.File.Delete(aStr);
                }
                System.IO.File.Move(aFileName, aStr);

            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                // Errors during the delete or move return -2 without setting ERROR_CODE.
                return -2;
            }

            aStr = null;
            return 0;
        }

        //****************************************************//
        //* 係数ファイルデータの読込-改行毎に区切り値として読み取る
        //***************************************************//
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int FileRead_GEMAX_Data(string aFileName)
        {
            try
            {
                int kNo;

                // The file is read with code page 932 (Shift_JIS), and each line is expected to
                // hold one threshold number.
                Encoding aEnc = System.Text.Encoding.GetEncoding(932);
                string[] aLineData;
                aLineData = System.IO.File.ReadAllLines(aFileName, aEnc);


                // 1行ごとに数値で表される係数ファイルを読み込む

                gData_GeMaxDataCnt = aLineData.Length;
                // The threshold array is sized to the line count before parsing, so
                // gData_GeMaxDataCnt already includes blank or bad lines when a parse fails.
                Array.Resize(ref gData_GeMaxData, gData_GeMaxDataCnt);

                for (kNo = 0; kNo < gData_GeMaxDataCnt; kNo++)
                {
                    try
                    {
                        // float.Parse follows the current culture and rejects blank lines. The
                        // first bad line returns -1 with ERROR_CODE unchanged, leaving earlier
                        // entries parsed and later ones unparsed.
                        gData_GeMaxData[kNo] = float.Parse(aLineData[kNo].Trim());

                    }
                    catch (System.Exception ex)
                    {
                        string rMsg = ex.Message;
                        return -1;
                    }

                }
                aLineData = null;

            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;

                // When the file cannot be read at all, the list falls back to a single threshold
                // of 0.0, which makes the CSV export write every block. ERROR_CODE becomes 9350,
                // and -1 is still returned.
                gData_GeMaxDataCnt = 1;
                Array.Resize(ref gData_GeMaxData, gData_GeMaxDataCnt);
                gData_GeMaxData[0] = 0.0;
                ERROR_CODE = 9350;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 指定ファイルを削除する
        /// </summary>
        /// <param name="aInputFile">削除するファイル名</param>
        /// <returns>0:正常 -1:エラー</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int FILE_DELETE(string aInputFile)
        {
            // A file that does not exist counts as success (0). Only a failed delete returns -1,
            // and ERROR_CODE is left alone.
            try
            {
                //ファイルが存在しているか確認する
                if (!System.IO.File.Exists(aInputFile)) { return 0; }
                System.IO.File.Delete(aInputFile);
            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// レベルデータをCSVファイルへ出力する
        /// </summary>
        /// <returns>0:正常 負数:エラー</returns> 
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int FileWrite_Level_Data(string aOutFileName, string aDateSt, string aDateEd)
        {
            int k;
            int rtnV = 0;
            //**********************************************//
            //* 入力ファイルのデータレベルデータ 
            //*********************************************//

            if (aOutFileName.Trim() == "")
            {
                // A blank name returns -1 before anything is created.
                rtnV = -1;
                return rtnV;
            }

            StreamWriter pFp = null;



            try
            {
                // Slashes are stripped from both dates so they can be part of a file name.
                string aBuf = aDateSt.Replace("/", "");
                string aBuf2 = aDateEd.Replace("/", "");
                string aDIR = Get_Directory_Name(aOutFileName);

                // Missing folders are created so that the write below can open the file.
                if (Directory.Exists(aDIR) == false)
                {
                    Directory.CreateDirectory(aDIR);
                }
                // Only the folder of aOutFileName is kept. The name becomes
                // folder\start_end_LEVEL_TABLE.CSV.
                aOutFileName = aDIR.Trim() + "\\" + aBuf.Trim() + "_" + aBuf2.Trim()   + "_LEVEL_TABLE.CSV";
            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                ERROR_CODE = 9360;
                return -1;
            }


            try
            {
                // The table is always overwritten (append is false). Its first line gives
                // LevelData.Length, the second the column titles, and then one index,value row
                // follows per entry.
                pFp = new StreamWriter(aOutFileName, false, System.Text.Encoding.Default);

                pFp.WriteLine("Level Max Counts , " + LevelData.Length.ToString());
                pFp.WriteLine("Level No. , Index number");

                for (k = 0; k < LevelData.Length; k++)
                {
                    pFp.Write(String.Format("{0:###0}", k).Trim());
                    pFp.Write(",");
                    pFp.WriteLine(String.Format("{0:###0.##0}", LevelData[k]).Trim());
                }

                //IO接続を終了する---------------------------------
                pFp.Close();
                pFp = null;


            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                // Write errors close the stream and return -3 with ERROR_CODE 9370. Path errors
                // above return -1 with 9360.
                if (pFp != null) pFp.Close();
                ERROR_CODE = 9370;
                return -3;
            }


            // rtnV stays 0 on this path.
            return rtnV;




        }



        //******************************************//
        //* Assemblyの場所を求める
        //*****************************************//

        ///<summary>
        /// Assemblyの場所を求める
        /// </summary>
        /// <returns>Assemblyの場所</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_AppPath_Master()
        {
            // GetExecutingAssembly returns the assembly that holds this code, so the result is
            // this library's folder, which can differ from the host executable's folder.
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        }


        //******************************************//
        //* Application DataPathを求める
        //*****************************************//

        ///<summary>
        /// Application DataPath
        /// </summary>
        /// <returns>Application Data Path</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_UserPath()      //Userフォルダを返す;
        {
            // Builds the per-user roaming application data path plus a fixed subfolder and
            // PROGRAM_NAME. The folder is not created here.
            string aPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MISSION\\" + clsGribDataType.PROGRAM_NAME;
            return aPath;
        }


        //******************************************//
        //* ファイル名-ファイル名置き換え名称を求める
        //*****************************************//

        /// <summary>
        /// ファイル名-ファイル名置き換え名称を求める
        /// </summary>
        /// <param name="aPath">ファイルの絶対・相対パス</param>
        /// <param name="aName">新しい拡張子</param>
        /// <returns>変更拡張子ファイル名を返す</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Change_Name(string aPath, string aName) //拡張子を変更した文字列を返す
        {
            // Path.ChangeExtension accepts the new extension with or without its leading dot, and
            // removes the extension when given null.
            return System.IO.Path.ChangeExtension(aPath, aName);
        }


        //******************************************//
        //* ディレクトリ名だけ取得
        //*****************************************//

        /// <summary>
        /// ディレクトリ名だけ取得
        /// </summary>
        /// <param name="aPath">処理対処ファイルの絶対相対パス</param>
        /// <returns>処理対処ディレクトリ名を返す</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_Directory_Name(string aPath)   //ディレクトリ名だけ取得
        {
            // Returns an empty string for a bare file name and null for a root path. Callers in
            // this file join the result with backslash-separated parts.
            return System.IO.Path.GetDirectoryName(aPath);
        }


        //******************************************//
        //* ファイル名を相対パスから取得
        //*****************************************//

        /// <summary>
        /// ファイル名を相対パスから取得
        /// </summary>
        /// <param name="aPath">処理対処ファイルの絶対相対パス</param>
        /// <returns>処理対処ファイル名を返す</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_File_Name(string aPath)   //ファイル名を相対パスから取得
        {
            // Returns everything after the last directory separator, so a path ending in a
            // separator gives an empty string.
            return System.IO.Path.GetFileName(aPath);
        }

        //******************************************//
        //* 拡張子除くファイル名を取得
        //*****************************************//

        /// <summary>
        /// 拡張子除くファイル名を取得
        /// </summary>
        /// <param name="aPath">処理対処ファイルの絶対相対パス</param>
        /// <returns>拡張しを取り除く場処理対処ファイル名</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_File_Name_Without(string aPath)   //拡張子除くファイル名を取得
        {
            // Drops only the last extension, so a.b.csv gives a.b.
            return System.IO.Path.GetFileNameWithoutExtension(aPath);
        }


        //******************************************//
        //* ドライブ名を取得
        //*****************************************//

        ///<summary>
        /// パス文字列からドライブ名を取得
        /// </summary>
        /// <param name="aPath">ドライブ名が入ってるパス</param>
        /// <returns>ドライブ名</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Get_Path_Root(string aPath)
        {
            // For a path like D:\data\x.bin this gives D:\, and a relative path gives an empty
            // string.
            return System.IO.Path.GetPathRoot(aPath);
        }


        //******************************************//
        //* ディレクトリ配下の全ディレクトリ
        //*****************************************//

        /// <summary>
        /// 指定フォルダ配下の全ディレクトリを取得して名前順に並べる
        /// </summary>
        /// <param name="folderName">フォルダパス名</param>
        /// <param name="subFolders">フォルダパス名リスト</param>
        /// <param name="aCnt">フォルダ数</param>
        public static void GetSubfolders(string folderName, ref string[] subFolders, ref int aCnt)
        {
            //指定フォルダ配下の全フォルダ名を、配列に格納
            subFolders = System.IO.Directory.GetDirectories(folderName, "*", System.IO.SearchOption.AllDirectories);

            // AllDirectories walks the whole tree. The list then sorts the full paths with the
            // default string comparer, so a parent comes before its own children, and the sorted
            // order is copied back into the same array.
            List<string> aList = new List<string>();
            for (int i = 0; i < subFolders.Length; i++)
            {
                aList.Add(subFolders[i]);
            }
            aList.Sort();
            for (int i = 0; i < aList.Count; i++)
            {
                subFolders[i] = aList[i];
            }
            // aCnt is the total number of folders found. A folder with no subfolders gives an
            // empty array and 0.
            aCnt = subFolders.Length;
            aList.Clear();
            aList = null;

        }



        //******************************************//
        //* 指定ディレクトリ直下のファイルを探す
        //*****************************************//

        /// <summary>
        /// 指定フォルダ直下から拡張子に合うファイルを探してファイル名リストに追加する
        /// </summary>
        /// <param name="folder">ディレクトリ名</param>
        /// <param name="searchPattern">*.拡張子で指定可能</param>
        /// <param name="files">ファイル名リスト</param>
        /// <param name="aCnt">ファイル名リストの件数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void GetAllFiles(string folder, string searchPattern, ref string[] files, ref int aCnt)//"RAD_PR_*.bin"
        {
            // The extension to filter on is taken from searchPattern: the first of bin, rap, csv
            // or zip found in all-lower or all-upper case after position 0 wins, and .BIN is the
            // default. Example: RAD_PR_*.bin selects .BIN.
            string aExt = ".BIN";
            // 抽出指定ファイルの拡張子
            if (searchPattern.IndexOf("bin") > 0 || searchPattern.IndexOf("BIN") > 0) { aExt = ".BIN"; }
            else if (searchPattern.IndexOf("rap") > 0 || searchPattern.IndexOf("RAP") > 0) { aExt = ".RAP"; }
            else if (searchPattern.IndexOf("csv") > 0 || searchPattern.IndexOf("CSV") > 0) { aExt = ".CSV"; }
            else if (searchPattern.IndexOf("zip") > 0 || searchPattern.IndexOf("ZIP") > 0) { aExt = ".ZIP"; }

            // 指定したフォルダのファイルリストを取得
            string[] aFnames = System.IO.Directory.GetFiles(folder, searchPattern, System.IO.SearchOption.TopDirectoryOnly);
            // When no file matches the pattern, files and aCnt are left untouched.
            if (aFnames.Length < 1) { return; }

            int aFind = 0;
            int aFindCnt = 0;
            int aFnameCnt = 0;
            //拡張子の適合するファイルだけにしぼって処理する
            for (int i = 0; i < aFnames.Length; i++)
            {
                aFind = 0;
                // A name qualifies when the extension text appears in the full path, in upper or
                // all-lower case, at any position after 0, not only at the end. Mixed case such as
                // .Bin is not matched.
                aFindCnt = aFnames[i].IndexOf(aExt);
                if (aFindCnt > 0) { aFind = 1; }

                aFindCnt = aFnames[i].IndexOf(aExt.ToLower());
                if (aFindCnt > 0) { aFind = 1; }
                if (aFind == 1) { aFnameCnt++; }

            }
            //拡張子の適合するファイルリストの格納列を作りなおす
            string[] aFnames2 = new string[] { "" };

            // The new array holds the aCnt names already collected plus the new matches, so
            // repeated calls over several folders build one list. Example: 3 existing names and 2
            // matches give 5.
            Array.Resize(ref aFnames2, aCnt + aFnameCnt);

            try
            {
                // Existing names are copied by files.Length, so files must hold exactly aCnt
                // entries. Any copy error is swallowed.
                for (int i = 0; i < files.Length; i++)
                {
                    aFnames2[i] = files[i];
                }

            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
            }

            // New matches are written after the existing entries, in the order Directory.GetFiles
            // returned them.
            int aCnt_Idx = aCnt;


            for (int i = 0; i < aFnames.Length; i++) //カレントフォルダのファイル総数をループで回す
            {

                // This test must match the counting loop above exactly, because that count sized
                // aFnames2.
                aFind = 0;
                aFindCnt = aFnames[i].IndexOf(aExt);
                if (aFindCnt > 0) { aFind = 1; }

                aFindCnt = aFnames[i].IndexOf(aExt.ToLower());
                if (aFindCnt > 0) { aFind = 1; }


                if (aFind == 1)
                {

                    aFnames2[aCnt_Idx] = aFnames[i].Trim();
                    aCnt_Idx += 1;
                }
            }
            //新規に作りだしたFile名リストのリスト列を処理対象のファイル名列に代入する
            Array.Resize(ref files, aFnames2.Length);
            // files is resized to the merged length and refilled, and aCnt becomes that length.
            for (int i = 0; i < aFnames2.Length; i++)
            {
                files[i] = aFnames2[i];
            }
            aCnt = files.Length;
        }



        //******************************************//
        //* 格子点グリッドデータのmesh対応処理
        //*****************************************//

        /// <summary>
        /// MESH処理用の緯度経度格子データを作成する
        /// </summary>
        /// <returns>boolean</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Make_IdoKeido_Mesh()
        {
            // Returns true only after both mesh axes are built. On any failure it returns false,
            // and some arrays may already have been replaced.
            bool aSet_Flg = false;

            try
            {
                //*****************************************//
                //* 緯度上限
                //*****************************************//
                double aIdo_Max;
                // The mesh covers the fixed box 20 to 48 degrees latitude and 118 to 150 degrees
                // longitude, the same constants that Convert_Mesh1 uses.
                aIdo_Max = 48;

                //*****************************************//
                //* 緯度下限
                //*****************************************//
                double aIdo_Min;
                aIdo_Min = 20;
                //*****************************************//
                //* 経度下限
                //*****************************************//
                double aKeido_Min;
                aKeido_Min = 118;
                //*****************************************//
                //* 経度上限
                //*****************************************//
                double aKeido_Max;
                aKeido_Max = 150;

                // gKeido_Cnt_MESH and gIdo_Cnt_MESH must be set before this call, because they
                // size the arrays and divide the box.
                gKeido_XYData_MESH = new double[gKeido_Cnt_MESH];
                gIdo_XYData_MESH = new double[gIdo_Cnt_MESH];

                //*****************************************//
                //* Ido区画間隔(度/区画)
                //*****************************************//
                gIdo_Delta_MESH = (Math.Abs(aIdo_Min - aIdo_Max) / gIdo_Cnt_MESH);


                //*****************************************//
                //* Keido区画間隔(度/区画)
                //*****************************************//
                gKeido_Delta_MESH = (Math.Abs(aKeido_Max - aKeido_Min) / gKeido_Cnt_MESH);


                //*****************************************//
                //* Idoデータ値Deltaは格子区画更新
                //*****************************************//
                for (int i = 0; i < gIdo_Cnt_MESH; i++)
                {
                    // Cell centres are stored north first: index gIdo_Cnt_MESH - 1 - i receives
                    // the i-th centre counted from the south. Example: 28 rows give a spacing of
                    // 1, so index 0 is 47.5 and index 27 is 20.5.
                    gIdo_XYData_MESH[gIdo_Cnt_MESH - 1 - i] = aIdo_Min + (i + 1 - 0.5) * gIdo_Delta_MESH;
                }

                //*****************************************//
                //* Keidoデータ値Deltaは格子区画更新
                //*****************************************//
                for (int j = 0; j < gKeido_Cnt_MESH; j++)
                {
                    // Longitude centres run west to east. Example: 32 columns give 118.5 at index
                    // 0 and 149.5 at index 31.
                    gKeido_XYData_MESH[j] = aKeido_Min + (j + 1 - 0.5) * gKeido_Delta_MESH;

                }
                // Because latitudes are stored north first, gIdo_Dt_MESH comes out negative (minus
                // the spacing), while gKeido_Dt_MESH is positive. Each axis needs at least two
                // points, or reading index 1 throws and the method returns false.
                gIdo_Dt_MESH = gIdo_XYData_MESH[1] - gIdo_XYData_MESH[0];
                gKeido_Dt_MESH = gKeido_XYData_MESH[1] - gKeido_XYData_MESH[0];


                //******************************************//
                //* MESH対応格子データ完了
                //*****************************************//

                aSet_Flg = true;
            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
            }

            return aSet_Flg;
        }


        //******************************************//
        //* IdoKeido指定をMesh-1(4桁)で求める
        //*****************************************//

        /// <summary>
        /// IdoKeido指定をMesh-1(4桁)で求める
        /// </summary>
        /// <param name="aIdoData">Ido格子データ</param>
        /// <param name="aKeidoData">Keido格子データ</param>
        /// <returns>メッシュコード(4桁)</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Convert_Mesh1(int aIdoData, int aKeidoData)
        {
            string aStr = "";

            try
            {
                // Rebuilds the same 20-48 by 118-150 box as Make_IdoKeido_Mesh from the mesh
                // counts.
                int aIdoS = gIdo_Cnt_MESH;
                int aKeidoS = gKeido_Cnt_MESH;

                //*****************************************//
                //* 緯度上限
                //*****************************************//

                double aIdo_Max = 48;

                //*****************************************//
                //* 緯度下限
                //*****************************************//

                double aIdo_Min = 20;

                //*****************************************//
                //* 経度下限
                //*****************************************//
                double aKeido_Min = 118;
                //*****************************************//
                //* 経度上限
                //*****************************************//

                double aKeido_Max = 150;

                //*****************************************//
                //* Ido区画間隔(度/区画)
                //*****************************************//
                double aIdo_Delta = (aIdo_Min - aIdo_Max) / aIdoS;


                //*****************************************//
                //* Keido区画間隔(度/区画)
                //*****************************************//
                double aKeido_Delta = (aKeido_Max - aKeido_Min) / aKeidoS;


                // The latitude step is negative, so the index counts southward from 48 degrees,
                // with a further 80 steps added. Example: 2800 rows give a step of -0.01, and
                // index 100 gives 48 - 1.0 - 0.8 = 46.2.
                double aIdoD = aIdo_Max + aIdo_Delta * aIdoData + aIdo_Delta * 80;
                // Longitude counts east from 118 degrees. Example: 3200 columns give a step of
                // 0.01, and index 1550 gives 133.5.
                double aKeidoD = aKeido_Min + aKeido_Delta * aKeidoData;

                // The latitude part is 1.5 times the latitude, rounded half up by adding 0.5 and
                // truncating. Example: 46.2 × 1.5 = 69.3, plus 0.5 is 69.8, which gives 69.
                int aIdoI = (int)(aIdoD * 1.5 + 0.5);
                string aIdo = aIdoI.ToString().Trim();

                // Longitude is rounded half up to whole degrees, and only its last two digits are
                // kept, so 133.5 becomes 134 and then 34. The Substring needs at least two digits,
                // which the 118-150 range always has. The running example yields 6934.
                int aKeidoI = (int)(aKeidoD + 0.5);
                string aKeido = aKeidoI.ToString().Trim();
                aKeido = aKeido.Substring(aKeido.Length - 2, 2);

                aStr = aIdo.Trim() + aKeido.Trim();
            }
            catch (System.Exception ex)
            {
                // Any failure returns an empty string, which never equals the four-character
                // prefix compared in Select_Mesh1.
                string rMsg = ex.Message;
                aStr = "";
            }

            return aStr;
        }



        //******************************************//
        //* MESH-2検索
        //*****************************************//


        /// <summary>
        /// MESH-2桁の格子単位を求める
        /// </summary>
        /// <param name="aIdoS">緯度開始インデックス</param>
        /// <param name="aIdoE">緯度終了インデックス</param>
        /// <param name="aKeidoS">経度開始インデックス</param>
        /// <param name="aKeidoE">経度終了インデックス</param>
        /// <param name="aIdoIdx">緯度インデックス</param>
        /// <param name="aKeidoIdx">経度インデックス</param>
        /// <returns>MESH-2桁の格子単位</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Convert_Mesh2(int aIdoS, int aIdoE, int aKeidoS, int aKeidoE, int aIdoIdx, int aKeidoIdx)
        {
            string aStr = "";
            try
            {
                // Both digits come from the offset of the index from the block start, divided by
                // ten and truncated. The latitude digit counts down from 7, so a larger row index
                // gives a smaller digit. Example: a latitude offset of 23 gives 7 - 2 = 5, and a
                // longitude offset of 47 gives 4, so the result is 54.
                int ai = 7 - (int)((aIdoIdx - aIdoS) * 0.1f);
                int ak = (int)((aKeidoIdx - aKeidoS) * 0.1f);

                // The parts are joined without padding. Offsets from 0 to 79 keep each part to one
                // digit, while other offsets give negative or two-digit parts.
                aStr = ai.ToString().Trim() + ak.ToString().Trim();


            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                aStr = "";
            }

            return aStr;
        }


        //******************************************//
        //* MESH-3検索
        //*****************************************//

        /// <summary>
        /// MESH-3桁の格子単位を求める
        /// </summary>
        /// <param name="aIdoS">緯度開始インデックス</param>
        /// <param name="aIdoE">緯度終了インデックス</param>
        /// <param name="aKeidoS">経度開始インデックス</param>
        /// <param name="aKeidoE">経度終了インデックス</param>
        /// <param name="aIdoIdx">緯度インデックス</param>
        /// <param name="aKeidoIdx">経度インデックス</param>
        /// <returns>MESH-3桁の格子単位</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string Convert_Mesh3(int aIdoS, int aIdoE, int aKeidoS, int aKeidoE, int aIdoIdx, int aKeidoIdx)
        {
            string aStr = "";
            try
            {
                // abx and aby are the tens of each offset, so the digits below are the units: the
                // offset minus ten times its tens.
                int abx = (int)((aIdoIdx - aIdoS) * 0.1f);
                int aby = (int)((aKeidoIdx - aKeidoS) * 0.1f);
                // The latitude unit digit counts down from 9, and the longitude unit digit counts
                // up. Example: offsets 23 and 47 give 9 - 3 = 6 and 7, so the result is 67.
                int ai = 9 - (aIdoIdx - aIdoS - abx * 10);
                int ak = (aKeidoIdx - aKeidoS - aby * 10);

                aStr = ai.ToString().Trim() + ak.ToString().Trim();

            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                aStr = "";
            }

            return aStr;
        }


        //******************************************//
        //* MESH-1検索
        //*****************************************//


        /// <summary>
        /// MESH-1(4桁)が読込メッシュデータに含まれるか判定する
        /// </summary>
        /// <param name="aMesh_Num1">MESH-1の格子データ</param>
        /// <param name="aLoad_MeshData">読込メッシュデータ</param>
        /// <returns>一致判定</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Select_Mesh1(string aMesh_Num1, string[] aLoad_MeshData)
        {
            bool aMatch_Flg = false;
            try
            {

                // Linear scan that compares the code with the first four characters of each
                // non-blank entry. The first match returns true.
                for (int i = 0; i < aLoad_MeshData.Length; i++)
                {

                    if (aLoad_MeshData[i].Trim() != "")
                    {
                        // Hyphens are not removed here, unlike in Select_Mesh2 and Select_Mesh3. A
                        // non-blank entry shorter than four characters makes Substring throw, and
                        // the catch turns the whole search into false.
                        if (aMesh_Num1.Trim() == aLoad_MeshData[i].Trim().Substring(0, 4))
                        {
                            aMatch_Flg = true;
                            break;

                        }
                    }
                }


            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                aMatch_Flg = false;
            }

            return aMatch_Flg;




        }



        //******************************************//
        //* MESH-2検索
        //*****************************************//


        /// <summary>
        /// MESH-2(6桁)が読込メッシュデータに含まれるか判定する
        /// </summary>
        /// <param name="aMesh_Num2">MESH-2の格子データ</param>
        /// <param name="aLoad_MeshData">読込メッシュデータ</param>
        /// <returns>一致判定</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Select_Mesh2(string aMesh_Num2, string[] aLoad_MeshData)
        {
            bool aMatch_Flg = false;
            try
            {
                string aZ;
                for (int i = 0; i < aLoad_MeshData.Length; i++)
                {
                    aZ = aLoad_MeshData[i].Trim();
                    // Hyphens are removed first, so an entry written as 1234-56 compares as 123456
                    // against the six-digit code.
                    aZ = aZ.Replace("-", "");
                    if (aZ.Trim() != "")
                    {
                        // An entry shorter than six characters after hyphen removal throws, and
                        // the search ends with false.
                        if (aMesh_Num2.Trim() == aZ.Trim().Substring(0, 6))
                        {
                            aMatch_Flg = true;
                            break;

                        }
                    }
                }


            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                aMatch_Flg = false;
            }

            return aMatch_Flg;
        }

        //******************************************//
        //* MESH-3検索
        //*****************************************//


        /// <summary>
        /// MESH-3(8桁)が読込メッシュデータに含まれるか判定する
        /// </summary>
        /// <param name="aMesh_Num3">MESH-3の格子データ</param>
        /// <param name="aLoad_MeshData">読込メッシュデータ</param>
        /// <returns>一致判定</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Select_Mesh3(string aMesh_Num3, string[] aLoad_MeshData)
        {
            bool aMatch_Flg = false;
            try
            {
                string aZ;
                for (int i = 0; i < aLoad_MeshData.Length; i++)
                {
                    aZ = aLoad_MeshData[i].Trim();
                    // The same cleanup applies here, so an entry like 1234-56-78 compares as
                    // 12345678 against the eight-digit code.
                    aZ = aZ.Replace("-", "");
                    if (aZ.Trim() != "")
                    {
                        // An entry shorter than eight characters ends the search with false
                        // through the catch.
                        if (aMesh_Num3.Trim() == aZ.Trim().Substring(0, 8))
                        {
                            aMatch_Flg = true;
                            break;

                        }
                    }
                }


            }
            catch (System.Exception ex)
            {
                string rMsg = ex.Message;
                aMatch_Flg = false;
            }

            return aMatch_Flg;
        }
        //*********************************************//
        //*3次mesh格子検索で使う
        //*********************************************//


        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void Find_Mesh_DataIndex(double aIdoDataCenter_MESH3, double aKeidoDataCenter_MESH3, ref int aipIdx, ref int ajpIdx)
        {
            try
            {
                // Both indices start at 0 and stay 0 when no cell contains the point, so a point
                // outside the grid also yields 0.
                aipIdx = 0;
                double aCenterLat_Min;
                double aCenterLat_Max;
                double aCenterLng_Min;
                double aCenterLng_Max;

                for (int i = 0; i < gIdo_Cnt; i++)
                {
                    // gIdo_Dt and gKeido_Dt must already hold the grid spacing; in this file
                    // Get_Aria_RainData4 sets them.
                    aCenterLat_Min = gIdo_XYData[i] - gIdo_Dt * 0.5;
                    aCenterLat_Max = gIdo_XYData[i] + gIdo_Dt * 0.5;

                    // Because latitudes fall with index, gIdo_Dt is negative, so Min is the north
                    // edge and Max the south edge, and the test is a containment check. Example: a
                    // centre of 35.00 with spacing -0.01 gives 35.005 and 34.995, which contain
                    // 35.002. The edges are inclusive, so a point on a shared edge goes to the
                    // earlier row.
                    if (aCenterLat_Min >= aIdoDataCenter_MESH3 && aIdoDataCenter_MESH3 >= aCenterLat_Max)
                    {
                        aipIdx = i;
                        break;
                    }
                }
                ajpIdx = 0;
                for (int i = 0; i < gKeido_Cnt; i++)
                {
                    aCenterLng_Min = gKeido_XYData[i] - gKeido_Dt * 0.5;
                    aCenterLng_Max = gKeido_XYData[i] + gKeido_Dt * 0.5;

                    // Longitude uses the usual ordering with a positive spacing. The first column
                    // whose half-spacing span contains the point wins.
                    if (aCenterLng_Min <= aKeidoDataCenter_MESH3 && aKeidoDataCenter_MESH3 <= aCenterLng_Max)
                    {
                        ajpIdx = i;
                        break;
                    }
                }


            }
            catch (System.Exception ex)
            {
                // Errors are swallowed, and the ref indices keep whatever they held when the
                // failure occurred.
                string rMsg = ex.Message;


            }




        }
    }
}
