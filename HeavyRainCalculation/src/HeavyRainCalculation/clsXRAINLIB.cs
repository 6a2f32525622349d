/*
 * Converts XRAIN rainfall grid CSV files into per-latitude time-series CSV files, and reads those
 * series back with missing values filled in. Check_XRAINCSV_Conv decides whether earlier output
 * can be reused. TEST_Read_XRAINCSV_Data sizes the grid and builds the latitude and longitude
 * axes, which Read_XRAINCSV_Data and Write_XRAIN_DataTMIDO then index for each input grid.
 * Read_CSVTIMES_FILEs_IDO later loads one column of an output file and fills its negatives by
 * linear interpolation or from AMEDAS GRIB2 analysis files. All state lives in public static
 * fields handed from one method to the next, so the order of calls matters.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Grib2Tools;
using AMEDASGRIB2LIB;

namespace HeavyRainCalculation
{
    /// <summary>
    /// All members are static. The grid, axes, date parts and series buffers are globals written by
    /// one method and read by the next, so the class holds one conversion at a time.
    /// </summary>
    public class clsXRAINLIB
    {
        //***********************************
        // 定義 
        //***********************************
        public static int XRAIN_IDO_MAXCNT = 243;
        /// <summary>
        /// Column limit of the grid. Like XRAIN_IDO_MAXCNT, its initial value is overwritten by
        /// Check_XRAINCSV_Conv and TEST_Read_XRAINCSV_Data.
        /// </summary>
        public static int XRAIN_KEIDO_MAXCNT = 249;
        /// <summary>
        /// Marker stored in grid cells and series entries that could not be read. It is negative,
        /// so every later "&lt; 0" test treats it as missing too.
        /// </summary>
        public static double XRAIN_LOSS_DATA = -999.9;
        /// <summary>
        /// Number of negative entries in the last series loaded by Read_CSVTIMES_FILEs_IDO. A
        /// nonzero count triggers gap filling.
        /// </summary>
        public static int XRAIN_LOSS_DATACnt = 0;
        /// <summary>
        /// Set to 9150 when the index range can't be found and to 9160 when writing output fails in
        /// Write_XRAIN_DataTMIDO.
        /// </summary>
        public static int ERROR_CODE = 0;

        //***********************************
        // DirFiles
        //***********************************
        public static string[] gXRAIN_DirFiles = null;
        /// <summary>
        /// 始点緯度
        /// </summary>
        public static double gIdo_Start = Common.INPUT_XRAIN_IDO_S;
        public static double gIdo_Dt = 0.0;
        /// <summary>
        /// Number of latitude rows, taken from the line count of the first non-empty input file.
        /// </summary>
        public static int gIdo_Cnt = 0;
        /// <summary>
        /// 終点緯度
        /// </summary>
        public static double gIdo_End = Common.INPUT_XRAIN_IDO_E;
        /// <summary>
        /// Spacing between latitude rows, |gIdo_End - gIdo_Start| / (gIdo_Cnt - 1). For example,
        /// 35.0 to 36.0 over 11 rows gives 0.1.
        /// </summary>
        public static double gIdo_Delta = 0.0;
        /// <summary>
        /// 始点経度
        /// </summary>
        public static double gKeido_Start =  Common.INPUT_XRAIN_KEIDO_S;
        public static double gKeido_Dt = 0.0;
        /// <summary>
        /// Number of longitude columns, taken from the field count of that file's first line.
        /// </summary>
        public static int gKeido_Cnt = 0;
        /// <summary>
        /// 終点経度
        /// </summary>
        public static double gKeido_End = Common.INPUT_XRAIN_KEIDO_E;
        /// <summary>
        /// Spacing between longitude columns, computed like gIdo_Delta. The start and end fields
        /// above copy Common's values once when the class is first used, so later changes in Common
        /// do not reach them.
        /// </summary>
        public static double gKeido_Delta = 0.0;


        public static string gXRAIN_DateTime = "";
        /// <summary>
        /// Year text placed at the front of every output file name in Write_XRAIN_DataTMIDO.
        /// </summary>
        public static string gXRAIN_DateYYYY = "";
        public static string gXRAIN_DateMMMM = "";
        public static string gXRAIN_DateDDDD = "";
        public static string gXRAIN_DateHHHH = "";
        public static string gXRAIN_Datemmmm = "";
        /// <summary>
        /// Longitude of each grid column, rising from gKeido_Start by gKeido_Delta per column.
        /// </summary>
        public static double[] gKeido_XYData = null;
        /// <summary>
        /// Latitude of each grid row. Index 0 is the highest and values fall by gIdo_Delta,
        /// matching the top-to-bottom order of rows in the input CSV.
        /// </summary>
        public static double[] gIdo_XYData = null;
        /// <summary>
        /// Rain grid indexed [latitude row, longitude column]. Valid cells hold the CSV value
        /// divided by 60; negative cells keep the raw value.
        /// </summary>
        public static double[,] gXRAIN_Data = null;

        //****************************
        // CSVデータ書出し　定義
        //****************************
        public static string gWRITE_DATETIME_TMIDO = "";
        /// <summary>
        /// True until the first Write_XRAIN_DataTMIDO call, which uses it to decide whether that
        /// call may start output files with header lines.
        /// </summary>
        public static bool START_XRAINTIME_FLAG = true;
        /// <summary>
        /// When 1, the first write appends to existing output files instead of replacing them, and
        /// no header lines are written.
        /// </summary>
        public static int FILE_WTITE_APPEND_FLAG = 0;

        //****************************
        // 時系列CSV　読込みデータ定義
        //****************************
        public static string[] gXRAIN_TIMECSV_DATETIME = null;
        /// <summary>
        /// Minutes between the first two timestamps of the last series read.
        /// </summary>
        public static double gXRAIN_TIMECSV_DATETIMEDT = 0.0;
        /// <summary>
        /// Values of one grid column over time. The gap-filling methods overwrite negative entries
        /// in place.
        /// </summary>
        public static double[] gXRAIN_TIMECSV_DATA = null;
        public static double gXRAIN_TIMECSV_Ido = 0.0;
        public static double gXRAIN_TIMECSV_Keido = 0.0;
        /// <summary>
        /// Counts entries exactly equal to XRAIN_LOSS_DATA, whereas XRAIN_LOSS_DATACnt counts any
        /// negative value.
        /// </summary>
        public static int gXRAIN_TIMECSV_NG_DATACnt = 0;
        

        //****************************
        // Initialize Process
        //****************************
        /// <summary>
        /// 元データが更新済であるかをチェックする
        /// </summary>
        /// <returns></returns>
        public static bool Check_XRAINCSV_Conv()
        {
            // Returns true when the output directory must be rebuilt and false when earlier
            // results can be reused. aRet starts true, so a missing list file or any exception
            // while comparing leads to a rebuild.
            bool aRet = true;
            try
            {
                // The list written by Save_XRAINCSV_ConvList, holding one input file name per
                // line.
                string aConvFILE = Common.DEF_OUTPUT_XRAINTIMECSV_DIR.Trim() + @"\XRAIN_FILEs.LST";

                if (File.Exists(aConvFILE))
                {
                    System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                    string[] aReadData = File.ReadAllLines(aConvFILE, sjisEnc);
                    if (aReadData == null || 1 > aReadData.Length)
                    {
                        aRet = true;
                    }
                    else
                    {
                        int AbnormalOutWeathe = 0;
                        int aInx = 0;
                        // Compares each current input name with the list line at the same
                        // position; a different name or a vanished source file forces a rebuild. A
                        // list shorter than the inputs makes the index throw, and the catch also
                        // forces a rebuild; extra list lines are not checked.
                        foreach (string aFile in gXRAIN_DirFiles)
                        {
                            if (Get_File_Name(aFile).Trim() != aReadData[aInx].Trim())
                            {
                                AbnormalOutWeathe = 1;
                                aRet = true;
                                break;
                            }
                            if (!File.Exists(aFile))
                            {
                                AbnormalOutWeathe = 1;
                                aRet = true;
                                break;
                            }
                            aInx++;
                        }
                        if (AbnormalOutWeathe == 0)
                        {
                            aRet = false; //　例外的な発生なしの場合、起動データを利用可能
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                aRet = true;
            }

            if (aRet == true)
            {
                try
                {
                    // Rebuild path: deletes every CSV and LST in the top level of the output
                    // directory and zeroes the grid and sizes, so TEST_Read_XRAINCSV_Data must
                    // allocate afresh.
                    string[] AllFiles = Directory.GetFiles(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, "*.CSV", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string aFile in AllFiles)
                    {
                        FILE_DELETE(aFile);
                    }
                    AllFiles = Directory.GetFiles(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, "*.LST", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string aFile in AllFiles)
                    {
                        FILE_DELETE(aFile);
                    }

                    

                    gKeido_XYData = null;
                    gIdo_XYData = null;
                    gXRAIN_Data = null;
                    aRet = true;
                    XRAIN_KEIDO_MAXCNT = 0;
                    XRAIN_IDO_MAXCNT = 0;
                    
                }
                catch (Exception ex)
                {
                    string aDbgs = ex.Message;
                    aRet = true;
                }
            }
            else
            {
                try
                {
                    string[] AllFiles = Directory.GetFiles(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, "*.CSV", System.IO.SearchOption.TopDirectoryOnly);
                    System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                    string[] aReadData = null;
                    string[] aLineDatas = null;
                    if (0 < AllFiles.Length)
                    {
                        gKeido_XYData = null;
                        gIdo_XYData = null;
                        gXRAIN_Data = null;
                        aReadData = File.ReadAllLines(AllFiles[0], sjisEnc);
                        // Takes the number of existing CSV files, one per written latitude row, as
                        // XRAIN_KEIDO_MAXCNT.
                        XRAIN_KEIDO_MAXCNT = AllFiles.Length;
                        aLineDatas = (aReadData[0]).Split(',');
                        // The first line of an output file starts with two empty cells before the
                        // per-column values, so those two fields are subtracted.
                        XRAIN_IDO_MAXCNT = aLineDatas.Length - 2;

                    }
                    else
                    {
                        // With no CSV present there is nothing to reuse, so the sizes are reset
                        // and true is returned after all.
                        gKeido_XYData = null;
                        gIdo_XYData = null;
                        gXRAIN_Data = null;
                        aRet = true;
                        XRAIN_KEIDO_MAXCNT = 0;
                        XRAIN_IDO_MAXCNT = 0;
                    }
                }
                catch (Exception ex)
                {
                    string aDbgs = ex.Message;
                    aRet = true;
                    // A failure here halts the run through Common.gEXEC_STOP_FLAG as well as
                    // showing the message.
                    Common.gEXEC_STOP_FLAG = true;
                    MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return aRet;
        }
        /// <summary>
        /// Sizes the grid from the first non-empty input file, builds both axes and loads that
        /// file's values. It returns 0, or -5999 after stopping the run. Read_XRAINCSV_Data and
        /// Write_XRAIN_DataTMIDO index the arrays it allocates, so it must run before them.
        /// </summary>
        public static int TEST_Read_XRAINCSV_Data()
        {
            int aRet = 0;
            try
            {
                string aTargetFile = gXRAIN_DirFiles[0];
                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                string[] aReadData = null; 
                string[] aLineDatas = null;
                gXRAIN_Data = null;

                int TargetFileCnt = 0;
                aReadData = File.ReadAllLines(aTargetFile, sjisEnc);

                // Scans the inputs in order for the first one with any lines. If all are empty,
                // aReadData stays empty, the index below throws and the method returns -5999.
                foreach (string aLineStr in gXRAIN_DirFiles)
                {
                    aReadData = File.ReadAllLines(aLineStr, sjisEnc);
                    if (0 < aReadData.Length)
                    {
                        aTargetFile = gXRAIN_DirFiles[TargetFileCnt];
                        break;
                    }
                    TargetFileCnt++;
                }

                // Rows are latitudes and comma fields are longitudes; both size limits are
                // replaced by this file's dimensions.
                gIdo_Cnt = aReadData.Length;
                aLineDatas = (aReadData[0]).Split(',');
                gKeido_Cnt = aLineDatas.Length;
                XRAIN_KEIDO_MAXCNT = gKeido_Cnt;
                XRAIN_IDO_MAXCNT = gIdo_Cnt;

                // gXRAIN_Data was set to null above, so a new grid is always allocated here.
                if (null == gXRAIN_Data)
                {
                    gXRAIN_Data = new double[XRAIN_IDO_MAXCNT, XRAIN_KEIDO_MAXCNT];
                    Application.DoEvents();
                }

                // The axis arrays are only grown, never shrunk, so they can stay longer than the
                // counts after a larger earlier grid. Array.Resize also creates them when they are
                // null.
                if (null == gIdo_XYData || gIdo_XYData.Length < XRAIN_IDO_MAXCNT)
                {
                    Array.Resize(ref gIdo_XYData, XRAIN_IDO_MAXCNT);
                    Array.Clear(gIdo_XYData, 0, XRAIN_IDO_MAXCNT);
                }

                if (null == gKeido_XYData || gKeido_XYData.Length < XRAIN_KEIDO_MAXCNT)
                {
                    Array.Resize(ref gKeido_XYData, XRAIN_KEIDO_MAXCNT);
                    Array.Clear(gKeido_XYData, 0, XRAIN_KEIDO_MAXCNT);
                }

                gIdo_Delta = Math.Abs( gIdo_End - gIdo_Start) / ( gIdo_Cnt - 1);
                gKeido_Delta = Math.Abs(gKeido_End - gKeido_Start) / (gKeido_Cnt - 1);

                int ac = 0;
                // Fills latitudes from the last row upward. Row gIdo_Cnt-1 gets gIdo_End and each
                // earlier row adds one gIdo_Delta, so with gIdo_End 35.0, delta 0.1 and 3 rows the
                // axis is 35.2, 35.1, 35.0.
                for (ac = 0; ac < gIdo_Cnt; ac++)
                {
                    gIdo_XYData[gIdo_Cnt - 1 - ac] = gIdo_End + ac * gIdo_Delta;
                }

                // Longitudes rise from gKeido_Start column by column.
                for (ac = 0; ac < gKeido_Cnt; ac++)
                {
                    gKeido_XYData[ac] = gKeido_Start + ac * gKeido_Delta;
                }

                int aLineCnt = 0;

                foreach(double aIdoLoc in gIdo_XYData)
                {
                    aLineDatas = aReadData[aLineCnt].Split(',');
                    int aKLocCnt = 0;
                    foreach(double aKeidoLoc in gKeido_XYData)
                    {
                        try
                        {
                            // Values are divided by 60, so 120 becomes 2.0. A negative result
                            // marks a missing-value code, and the raw number is stored again
                            // unscaled, keeping -999.9 intact. Unparsable or absent fields become
                            // XRAIN_LOSS_DATA.
                            gXRAIN_Data[aLineCnt, aKLocCnt] = double.Parse(aLineDatas[aKLocCnt]) / 60.0;
                            if (0 > gXRAIN_Data[aLineCnt, aKLocCnt])
                            {
                                gXRAIN_Data[aLineCnt, aKLocCnt] = double.Parse(aLineDatas[aKLocCnt]);
                            }
                        }
                        catch (Exception ex)
                        {
                            string aDbgs = ex.Message;
                            gXRAIN_Data[aLineCnt, aKLocCnt] = XRAIN_LOSS_DATA;
                        }
                        aKLocCnt++;
                    }
                    aLineCnt++;
                }                
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                aRet = -5999;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return aRet;
        }
        /// <summary>
        /// Missing値ファイルの初期化処理
        /// </summary>
        /// <returns></returns>
        public static int Init_XRAINCSV_NoDataList()
        {
            // Creates or empties XRAIN_NODATA.LOG next to the executable. Read_XRAINCSV_Data only
            // appends to it, so this must run first to start a fresh log. Returns 0, or -9000
            // after stopping the run.
            int aRet = 0;
            try
            {
                string aFile = Get_AppPath_Master() + "\\XRAIN_NODATA.LOG";
                bool aAppend = false;
                using (StreamWriter sw = new StreamWriter(aFile, aAppend, System.Text.Encoding.Default))
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                aRet = -9000;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return aRet;
        }
        /// <summary>
        /// 元時系列CSVから、XYグリッドのCSVを作成するためのリスト
        /// 
        /// </summary>
        /// <returns></returns>
        public static int Save_XRAINCSV_ConvList()
        {
            // Writes the folder-less name of each input in gXRAIN_DirFiles, in order, to
            // XRAIN_FILEs.LST in the output directory, creating the directory if needed.
            // Check_XRAINCSV_Conv compares against this list on a later run. Returns 0 or -9000.
            int aRet = 0;
            try
            {
                string aFile = Common.DEF_OUTPUT_XRAINTIMECSV_DIR.Trim() + @"\XRAIN_FILEs.LST";
                if (!Directory.Exists(Common.DEF_OUTPUT_XRAINTIMECSV_DIR))
                {
                    Directory.CreateDirectory(Common.DEF_OUTPUT_XRAINTIMECSV_DIR);
                }
                using (StreamWriter sw = new StreamWriter(aFile, false, System.Text.Encoding.Default))
                {
                    foreach (string aLoc in gXRAIN_DirFiles)
                    {
                        sw.WriteLine(Get_File_Name(aLoc).Trim());
                    }
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                aRet = -9000;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return aRet;
        }
        /// <summary>
        /// 時系列CSVファイルの読込み処理
        /// </summary>
        /// <param name="aFromFile"></param>
        /// <returns></returns>
        public static int Read_XRAINCSV_Data(string aFromFile)
        {
            // Loads one input grid file into gXRAIN_Data, using the sizes and axes set by
            // TEST_Read_XRAINCSV_Data. Missing cells are logged to XRAIN_NODATA.LOG tagged with
            // gWRITE_DATETIME_TMIDO. Returns 0, or -5999 after stopping the run.
            int aRet = 0;
            int aIdoLoc = 0;
            int aKeidoLoc = 0;
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
            string[] aReadData = null;
            string[] aLineDatas = null;
            string aWRITE_DATETIME = "";
            bool aFilePrepend = false;
            string aNoDataFiles = Get_AppPath_Master() + @"\XRAIN_NODATA.LOG";
            try
            {
                aReadData = File.ReadAllLines(aFromFile, sjisEnc);

                aIdoLoc = 0;
                // Every cell is first set to XRAIN_LOSS_DATA, so a cell this file does not supply
                // never keeps the previous file's value.
                foreach (double aIdo in gIdo_XYData)
                {
                    aKeidoLoc = 0;
                    foreach (double aKeido in gKeido_XYData)
                    {
                        gXRAIN_Data[aIdoLoc, aKeidoLoc] = XRAIN_LOSS_DATA;
                        aKeidoLoc++;
                    }
                    aIdoLoc++;
                    Application.DoEvents();
                }

                // From here on the log is opened in append mode, adding to the file
                // Init_XRAINCSV_NoDataList created.
                aFilePrepend = true;
                

                // A file with fewer lines than the grid has rows is not parsed. The whole grid
                // stays at XRAIN_LOSS_DATA and one log line is written with "all" in place of the
                // coordinates.
                if (aReadData.Length >= XRAIN_IDO_MAXCNT)
                {
                    aIdoLoc = 0;
                    foreach (double aIdo in gIdo_XYData)
                    {
                        double aY = (double)aIdo;
                        aLineDatas = aReadData[aIdoLoc].Split(',');
                        aKeidoLoc = 0;
                        foreach (double aKeido in gKeido_XYData)
                        {
                            double aX = (double)aKeido;
                            
                            try
                            {
                                // Same scaling as TEST_Read_XRAINCSV_Data: divide by 60 and keep
                                // negatives raw. Each negative cell reopens the log and adds a
                                // "time,latitude,longitude,value" line. Parse failures become
                                // XRAIN_LOSS_DATA without being logged.
                                gXRAIN_Data[aIdoLoc, aKeidoLoc] = double.Parse(aLineDatas[aKeidoLoc]) / 60.0;
                                if (0 > gXRAIN_Data[aIdoLoc, aKeidoLoc])
                                {
                                    gXRAIN_Data[aIdoLoc, aKeidoLoc] = double.Parse(aLineDatas[aKeidoLoc]);
                                    aWRITE_DATETIME = gWRITE_DATETIME_TMIDO + "," + aY.ToString() + "," + aX.ToString() + "," + gXRAIN_Data[aIdoLoc, aKeidoLoc].ToString();
                                    using (StreamWriter sw = new StreamWriter(aNoDataFiles, aFilePrepend, System.Text.Encoding.Default))
                                    {
                                        sw.WriteLine(aWRITE_DATETIME);
                                        sw.Close();
                                        sw.Dispose();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                string aDbgs = ex.Message;
                                gXRAIN_Data[aIdoLoc, aKeidoLoc] = XRAIN_LOSS_DATA;
                            }
                            aKeidoLoc++;
                        }
                        aIdoLoc++;
                        Application.DoEvents();
                    }
                }
                else
                {
                    aWRITE_DATETIME = gWRITE_DATETIME_TMIDO + "," + "all" + "," + "all" + "," + XRAIN_LOSS_DATA.ToString();
                    using (StreamWriter sw = new StreamWriter(aNoDataFiles, aFilePrepend, System.Text.Encoding.Default))
                    {
                        sw.WriteLine(aWRITE_DATETIME);
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                aRet = -5999;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return aRet;
        }
        /// <summary>
        /// XYグリッドCSVファイルの書出し処理
        /// </summary>
        /// <param name="aOutFile"></param>
        /// <param name="aIdo_Start"></param>
        /// <param name="aKeido_Start"></param>
        /// <param name="aIdo_End"></param>
        /// <param name="aKeido_End"></param>
        /// <returns></returns>
        public static int Write_XRAIN_DataTMIDO(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            // Writes the grid rows inside the given latitude and longitude bounds, one CSV per
            // latitude row in directory aOutFile; each call adds one time step. Returns 0, or -1
            // with the stop flag set.
            int aIdoLoc = 0;
            int aIdoTART;
            int aIdoEND;
            int aKeidoLoc = 0;
            int aKeidoTART;
            int aKeidoEND;
            try
            {
                // aAryX only supplies gIdo_Cnt iterations. Because latitudes fall with the row
                // index, aIdoTART ends as the last row still at or above aIdo_Start, or 0 if row 0
                // is already below it.
                int[] aAryX = new int[gIdo_Cnt];
	            aIdoTART = 0;
	            aIdoLoc = 0;
	            foreach( int aAry in aAryX){
		            if (gIdo_XYData[aIdoLoc] < aIdo_Start) break;
		            aIdoTART = aIdoLoc;
		            aIdoLoc = aIdoLoc + 1;
	            }
	
	            // aIdoEND is the last row at or above aIdo_End, with a 1e-9 rounding tolerance;
	            // the default gIdo_Cnt - 1 is kept if row 0 is already below. For example, rows
	            // 36.0, 35.9, 35.8, 35.7 with bounds 35.9 and 35.75 give rows 1 to 2.
	            aIdoEND = gIdo_Cnt - 1;
	            aIdoLoc = 0;
	            foreach( int aAry in aAryX){
		            if (gIdo_XYData[aIdoLoc] < aIdo_End - 0.000000001) break;
		            aIdoEND = aIdoLoc;
		            aIdoLoc = aIdoLoc + 1;
	            }

	            // Longitudes rise with the index, so aKeidoTART becomes the last column not
	            // greater than aKeido_Start. aKeidoEND becomes the last column not greater than
	            // aKeido_End plus 1e-9.
	            int[] aYary = new int[gKeido_Cnt];
	            aKeidoTART = 0;
	            aKeidoLoc = 0;
	            foreach( int aAry in aYary){
		            if (gKeido_XYData[aKeidoLoc] > aKeido_Start) break;
		            aKeidoTART = aKeidoLoc;
		            aKeidoLoc = aKeidoLoc + 1;
	            }
	
	            aKeidoEND = gKeido_Cnt - 1;
	            aKeidoLoc = 0;
	            foreach( int aAry in aYary){
		            if (gKeido_XYData[aKeidoLoc] > aKeido_End + 0.000000001) break;
		            aKeidoEND = aKeidoLoc;
		            aKeidoLoc = aKeidoLoc + 1;
	            }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                ERROR_CODE = 9150;
                Common.gEXEC_STOP_FLAG = true;
                return -1;
            }


            StringBuilder sbTitle = new StringBuilder();
            StringBuilder sbKeido = new StringBuilder();
            StringBuilder sbIdo = new StringBuilder();

            // An empty path stops the run. Otherwise the path is used as a directory and created
            // if absent.
            if (aOutFile.Trim() == "")
            {
                Common.gEXEC_STOP_FLAG = true;
                return -1;
            }

            string aWrkPathName = aOutFile.Trim();
            
            if( ! Directory.Exists(aWrkPathName) )
                Directory.CreateDirectory(aWrkPathName);
            

            string aDataTIME = gWRITE_DATETIME_TMIDO.Trim();
            string aFileToName = "";
            try
            {
                // aFilePrepend serves both as the StreamWriter append argument and as the header
                // switch. Only the first call while START_XRAINTIME_FLAG is set can make it false,
                // which overwrites each row file and writes headers; later calls append a single
                // data line.
                bool aFilePrepend = true;
                if (START_XRAINTIME_FLAG == true)
                {
                    aFilePrepend = false;
                    if (FILE_WTITE_APPEND_FLAG == 1)
                    {
                        aFilePrepend = true;
                    }
                    START_XRAINTIME_FLAG = false;
                }

                for (aIdoLoc = aIdoTART; aIdoLoc <= aIdoEND; aIdoLoc++)
                {
                    // Each file is named by the year, an underscore and the row latitude with
                    // seven decimals and "." turned into "_", so 35.8 gives
                    // "<year>_35_8000000.CSV".
                    aFileToName = aWrkPathName.Trim() + @"\" + gXRAIN_DateYYYY.Trim() + "_" + string.Format("{0:###0.######0}", gIdo_XYData[aIdoLoc]).Replace(".", "_").Trim() + ".CSV";

                    // Append mode writes only the time text followed by one value per selected
                    // column.
                    if (aFilePrepend)
                    {
                        sbTitle = new StringBuilder();
                        sbTitle.Append(aDataTIME);
                        for (aKeidoLoc = aKeidoTART; aKeidoLoc <= aKeidoEND; aKeidoLoc++)
                        {
                            sbTitle.Append("," + gXRAIN_Data[aIdoLoc, aKeidoLoc].ToString().Trim());
                        }
                        using (StreamWriter sw = new StreamWriter(aFileToName, aFilePrepend, System.Text.Encoding.Default))
                        {
                            sw.WriteLine(sbTitle.ToString());
                            sw.Close();
                            sw.Dispose();
                        }
                    }
                    else
                    {
                        sbKeido = new StringBuilder();
                        sbKeido.Append(@",");
                        for (aKeidoLoc = aKeidoTART; aKeidoLoc <= aKeidoEND; aKeidoLoc++)
                        {
                            sbKeido.Append("," + string.Format("{0:###0.######0}", gIdo_XYData[aIdoLoc]).Trim());
                        }
                        sbIdo = new StringBuilder();
                        sbIdo.Append(@",");
                        for (aKeidoLoc = aKeidoTART; aKeidoLoc <= aKeidoEND; aKeidoLoc++)
                        {
                            sbIdo.Append("," + string.Format("{0:###0.######0}", gKeido_XYData[aKeidoLoc]).Trim());
                        }

                        sbTitle = new StringBuilder();
                        sbTitle.Append(aDataTIME);
                        for (aKeidoLoc = aKeidoTART; aKeidoLoc <= aKeidoEND; aKeidoLoc++)
                        {
                            sbTitle.Append("," + gXRAIN_Data[aIdoLoc, aKeidoLoc].ToString().Trim());
                        }
                        using (StreamWriter sw = new StreamWriter(aFileToName, aFilePrepend, System.Text.Encoding.Default))
                        {
                            sw.WriteLine(sbKeido.ToString());
                            sw.WriteLine(sbIdo.ToString());
                            sw.WriteLine(sbTitle.ToString());
                            sw.Close();
                            sw.Dispose();
                        }
                    }


   

                    // Stops between rows once any part of the run has set the stop flag.
                    if (Common.gEXEC_STOP_FLAG) break;
                }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                ERROR_CODE = 9160;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            aFileToName = null;
            aDataTIME = null;


            return 0;
        }
        //****************************
        // Main Process
        //****************************
        public static int Read_CSVTIMES_FILEs_IDO(string aTargetFile, int aDataIndex)
        {
            // Loads column aDataIndex of one output CSV into the series buffers, records its
            // coordinates and time step, then fills negatives by the method chosen in
            // Common.INPUT_MissingType. Returns 0, -1 for an empty file, -1000 on a read or fill
            // error, or -2000.
            int aRet = 0;
            int aTitle = 0;
            int aCnt = 0;
            int aLineCnt = 0;
            string aFileName = "";
            string[] aReadData = null;
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");

			try
            {
				//****************************
				// 時系列CSVファイル読込み
				//****************************
                aReadData = File.ReadAllLines(aTargetFile, sjisEnc);

                // An empty file returns -1 before any shared buffer is touched.
                if (1 > aReadData.Length) return -1;
				// The two header lines are not data, so both buffers get the line count minus 2
				// entries.
				aLineCnt = aReadData.Length - 2;
				Array.Resize(ref gXRAIN_TIMECSV_DATETIME, aLineCnt);
                Array.Resize(ref gXRAIN_TIMECSV_DATA, aLineCnt);
                
                Array.Clear(gXRAIN_TIMECSV_DATETIME,0, aLineCnt);
				Array.Clear(gXRAIN_TIMECSV_DATA, 0, aLineCnt);


				aFileName = Get_File_Name_Without(aTargetFile);
				
				// The file name must have at least four characters; otherwise Substring throws and
				// the method returns -1000.
				string aYearStr = aFileName.Substring(0,4).Trim();

				
				string[] aHeader = (aReadData[0]).Split(',');
				string[] aIdoArry = (aReadData[1]).Split(',');
				string[] aLine = null;

				string aIdoS = "";
				string aKeidoS = "";
				
                gXRAIN_TIMECSV_NG_DATACnt = 0;

                aTitle = 2 + aDataIndex;
				aIdoS = aHeader[aTitle];
				aKeidoS = aIdoArry[aTitle];

				// If the latitude cell is blank, the buffers stay cleared and the time-step line
				// below fails, so the method returns -1000.
				if( aIdoS.Trim() != ""){
					gXRAIN_TIMECSV_Ido = double.Parse(aIdoS);
					gXRAIN_TIMECSV_Keido = double.Parse(aKeidoS);

					aCnt = 1;
					aLineCnt = 0;
					// Reading stops at the first blank line. Lines whose first cell is empty, such
					// as the two headers, are skipped without using a slot.
					foreach (string aLines in aReadData){ 

						if( aLines.Trim() == "") break;
						aLine = (aLines).Split(',');

						if (aLine[0].Trim() != ""){
							if( aCnt < aReadData.Length ){
										gXRAIN_TIMECSV_DATETIME[aLineCnt] = aLine[0].Trim() + " " +  aLine[1];
										gXRAIN_TIMECSV_DATA[aLineCnt] = double.Parse(aLine[aTitle]);
                                        if (XRAIN_LOSS_DATA == gXRAIN_TIMECSV_DATA[aLineCnt]) gXRAIN_TIMECSV_NG_DATACnt++;
										aLineCnt = aLineCnt + 1;
							}else{
										gXRAIN_TIMECSV_DATETIME[aLineCnt] = aLine[0].Trim() + " " +  aLine[1];
										gXRAIN_TIMECSV_DATA[aLineCnt] = double.Parse(aLine[aTitle]);
                                        if (XRAIN_LOSS_DATA == gXRAIN_TIMECSV_DATA[aLineCnt]) gXRAIN_TIMECSV_NG_DATACnt++;
										aLineCnt = aLineCnt + 1;
							}
						}
						aCnt = aCnt + 1;
					}
				}

                // The time step in minutes comes from the first two rows only. With fewer than two
                // rows this throws and the method returns -1000.
                gXRAIN_TIMECSV_DATETIMEDT = (DateTime.Parse(gXRAIN_TIMECSV_DATETIME[1]) - DateTime.Parse(gXRAIN_TIMECSV_DATETIME[0])).TotalMinutes;
            }
            catch (Exception ex)
            {
                aRet = -1000;
                string aDbgs = ex.Message;
                Common.gEXEC_STOP_FLAG = true;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            try
            {
                // Runs even after a failed read, counting negatives in whatever the buffer holds.
                // Type 0 interpolates between neighbours, type 1 looks up AMEDAS values, and any
                // other type leaves the negatives as they are.
                XRAIN_LOSS_DATACnt = 0;
                foreach (double aDat in gXRAIN_TIMECSV_DATA )
                {
                    double aV = (double)aDat;
                    if (aV < 0.0)
                    {
                        XRAIN_LOSS_DATACnt++;
                    }
                }
                if (XRAIN_LOSS_DATACnt > 0)
                {
                    if (0 == Common.INPUT_MissingType)
                    {
                        Convert_XRAIN_INTER_Data();
                    }
                    else if (1 == Common.INPUT_MissingType)
                    {
                        Convert_XRAIN_AMEDAS_Data(gXRAIN_TIMECSV_Ido, gXRAIN_TIMECSV_Keido);
                    }
                }
            }
            catch (Exception ex)
            {
                aRet = -1000;
                Common.gEXEC_STOP_FLAG = true;
                string aDbgs = ex.Message;
            }

            try
            {
                // This step only yields to the UI message loop; its failure path is the source of
                // -2000.
                if( aTargetFile.Length > 0 && File.Exists(aTargetFile)){
				    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                aRet = -2000;
                Common.gEXEC_STOP_FLAG = true;
                string aDbgs = ex.Message;
            }
            return aRet;

        }
	
        /// <summary>
	    /// データ変換・取りまとめ処理(欠損値対応処理にてメモとって対応)
        /// </summary>        
        public static int Convert_XRAIN_INTER_Data() {
            // Replaces each run of negative entries by a straight line between the value before
            // the run and the value after it. Anything still negative is then set to 0, with one
            // warning per entry. Returns 0, or -1000 on an exception.
            int aRet = 0;
            try
            {
                int aCnt = 0;
                int aLoc = 0;
                int aEND = 0;
                int aOKcnt = 0;
	            aCnt = 0;
	            aLoc = 0;
	            aEND = gXRAIN_TIMECSV_DATA.Length - 1;
	
                // The foreach only counts positions in aCnt. Work happens when aCnt reaches aLoc,
                // the next index to search from, which then jumps past the run just handled.
                foreach (double aVal in gXRAIN_TIMECSV_DATA)
                {
		            if( aCnt == aLoc ){

			            aOKcnt = 0;
                        for (int ai = aLoc; ai < gXRAIN_TIMECSV_DATA.Length; ai++)
                        {
                            if (gXRAIN_TIMECSV_DATA[ai] < 0.0)
                            {
				                aLoc = ai;
				                aOKcnt = 1;
				                break;
                            }
                        }
			            if( aOKcnt != 1) break;

			            aEND = gXRAIN_TIMECSV_DATA.Length - 1;
                        
                        // aEND is the last index of the run, or the array end when the run reaches
                        // it.
                        for (int ai = aLoc; ai < gXRAIN_TIMECSV_DATA.Length; ai++)
                        {
                            if (0.0 <= gXRAIN_TIMECSV_DATA[ai])
                            {
				                aEND = ai -1;
				                break;
                            }
                        }
			
			            // A run starting at index 0 has no left neighbour and is skipped, as is a
			            // run starting on the last index; both are zeroed below. A run reaching
			            // the end takes 0 at index Length as its right value. Example: 2, -999.9,
			            // -999.9, 5 gives entries 3 and 4.
			            if( aLoc > 0 && aLoc < gXRAIN_TIMECSV_DATA.Length -1 && aEND < gXRAIN_TIMECSV_DATA.Length){
                            for (int ai = aLoc; ai <= aEND; ai++)
                            {
                                double aX0 = aLoc - 1;
                                double aX1 = aEND + 1;
                                double aY0 = gXRAIN_TIMECSV_DATA[aLoc - 1];
                                double aY1 = 0.0;
                                if (aEND < gXRAIN_TIMECSV_DATA.Length - 1) aY1 = gXRAIN_TIMECSV_DATA[aEND + 1];
                                double aXX = ai;
                                gXRAIN_TIMECSV_DATA[ai] = InterP(aX0, aY0, aX1, aY1, aXX);
                            }
				            aLoc = aEND + 1;
				            aEND = gXRAIN_TIMECSV_DATA.Length - 1;
				            if( aLoc > (gXRAIN_TIMECSV_DATA.Length - 1) ) break;
			
			            }
			            else aLoc = aEND + 1;
		            }
		            aCnt = aCnt + 1;
	            }

                aCnt = 0;
                // Entries that could not be interpolated are set to 0, and each one gets its own
                // message box.
                foreach (double aVal in gXRAIN_TIMECSV_DATA)
                {
		            if( gXRAIN_TIMECSV_DATA[aCnt] < 0.0){
			            gXRAIN_TIMECSV_DATA[aCnt] = 0.0; //' 補正不可の場合は、0で埋める
            			
			            MessageBox.Show("XRAIN 線形補間出来ないデータが有ります。 IDX :=" + aCnt.ToString(), "線形補間確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		            }
		            aCnt = aCnt + 1;
	             }
            }
            catch (Exception ex)
            {
                aRet = -1000;
                string aDbgs = ex.Message;
            }
            return aRet;
        }
	
	    /// <summary>
	    /// Linear interpolation through (aX0, aY0) and (aX1, aY1) at aXX; for (0, 2), (3, 5) and
	    /// aXX 1 it returns 3. Convert_XRAIN_INTER_Data passes aX1 - aX0 = aEND - aLoc + 2, which
	    /// is at least 2.
	    /// </summary>
	    public static double InterP(double aX0, double aY0, double aX1, double aY1, double aXX)
        {
		    double RetVal = aY0 + (aY1 - aY0) * (aXX - aX0) / (aX1 - aX0);
		    return RetVal;
        }


        /// <summary>
        /// データ変換・取りまとめ処理(AMEDAS値で補完)
        /// </summary>
        public static int Convert_XRAIN_AMEDAS_Data(double aXRAIN_TIMECSV_Ido,double aXRAIN_TIMECSV_Keido)
        {
            // Uses the same run search as Convert_XRAIN_INTER_Data, but fills each missing entry
            // with the AMEDAS value for that entry's timestamp at the given point. Runs at index 0
            // or starting on the last index are skipped. Remaining negatives, including -9000 from
            // AMEDAS, become 0 without a message.
            int aRet = 0;
            int aCnt = 0;
            int aLoc = 0;
            int aEND = 0;
            int aOKcnt = 0;
            try
            {
                aCnt = 0;
                aLoc = 0;
                aEND = gXRAIN_TIMECSV_DATA.Length - 1;

                foreach (double aVal in gXRAIN_TIMECSV_DATA)
                {
                    if (aCnt == aLoc)
                    {

                        aOKcnt = 0;
                        for (int ai = aLoc; ai < gXRAIN_TIMECSV_DATA.Length; ai++)
                        {
                            if (gXRAIN_TIMECSV_DATA[ai] < 0.0)
                            {
                                aLoc = ai;
                                aOKcnt = 1;
                                break;
                            }
                        }
                        if (aOKcnt != 1) break;

                        aEND = gXRAIN_TIMECSV_DATA.Length - 1;

                        for (int ai = aLoc; ai < gXRAIN_TIMECSV_DATA.Length; ai++)
                        {
                            if (0.0 <= gXRAIN_TIMECSV_DATA[ai])
                            {
                                aEND = ai - 1;
                                break;
                            }
                        }

                        if (aLoc > 0 && aLoc < gXRAIN_TIMECSV_DATA.Length - 1 && aEND < gXRAIN_TIMECSV_DATA.Length)
                        {
                            for (int ai = aLoc; ai <= aEND; ai++)
                            {
                                double aX0 = aLoc - 1;
                                double aX1 = aEND + 1;
                                double aY0 = gXRAIN_TIMECSV_DATA[aLoc - 1];
                                double aY1 = 0.0;
                                if (aEND < gXRAIN_TIMECSV_DATA.Length - 1) aY1 = gXRAIN_TIMECSV_DATA[aEND + 1];
                                double aXX = ai;
                                
                                // Each entry triggers a fresh directory scan and GRIB2 read inside
                                // AMEDAS.
                                gXRAIN_TIMECSV_DATA[ai] = AMEDAS(gXRAIN_TIMECSV_DATETIME[ai],aXRAIN_TIMECSV_Ido,aXRAIN_TIMECSV_Keido);
                            }
                            aLoc = aEND + 1;
                            aEND = gXRAIN_TIMECSV_DATA.Length - 1;
                            if (aLoc > (gXRAIN_TIMECSV_DATA.Length - 1)) break;

                        }
                        else aLoc = aEND + 1;
                    }
                    aCnt = aCnt + 1;
                }

                aCnt = 0;
                foreach (double aVal in gXRAIN_TIMECSV_DATA)
                {
                    if (gXRAIN_TIMECSV_DATA[aCnt] < 0.0)
                    {
                        gXRAIN_TIMECSV_DATA[aCnt] = 0.0; //' 補正不可の場合は、0で埋める
                    }
                    aCnt = aCnt + 1;
                }
            }
            catch (Exception ex)
            {
                aRet = -1000;
                string aDbgs = ex.Message;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return aRet;
        }

        /// <summary>
        /// AMEDAS補間データを取得
        /// </summary>
        /// <param name="aDateTtimeStr"></param>
        /// <param name="aXRAIN_TIMECSV_Ido"></param>
        /// <param name="aXRAIN_TIMECSV_Keido"></param>
        /// <returns></returns>
        public static double AMEDAS(string aDateTtimeStr, double aXRAIN_TIMECSV_Ido, double aXRAIN_TIMECSV_Keido)
        {
            // Returns the rain at the given point from the GRIB2 analysis file covering
            // aDateTtimeStr, divided by 60. It returns 0 when the cell is not positive, no file
            // covers the time or an error occurs, and -9000 when no file exists at all.
            double aRet = 0.0;
            try
            {
                // Files from all subfolders are sorted by full path, and neighbouring entries are
                // then treated as consecutive in time.
                string[] aInputlAmedasFiles = System.IO.Directory.GetFiles(Common.DEF_INPUT_AMEDAS_DIR, "*_ANAL_grib2.bin", System.IO.SearchOption.AllDirectories);
                Array.Sort(aInputlAmedasFiles);

                if (1 > aInputlAmedasFiles.Length)
                {
                    aRet = -9000;
                    return aRet;
                }

                DateTime aXRAIN_SDateTime2 = DateTime.Parse(aDateTtimeStr);

                string aGrib2FileAmedases = "";

                // Each neighbouring pair is tested. A time is read from fixed positions after
                // "RJTD_" in each path (four-digit year, then two digits each for month, day,
                // hour, minute and second) and shifted forward nine hours. If the target lies
                // within the pair inclusive, the later file is used; for example, stamps 00:00 and
                // 00:30 become 09:00 and 09:30, and 09:10 picks the second.
                for (int ai = 0; ai < aInputlAmedasFiles.Length - 1; ai++)
                {
                    //***** ファイル取得
                    string aDataFileName = aInputlAmedasFiles[ai];
                    int aStal = aDataFileName.IndexOf("RJTD_");
                    string aGribLocDateY = aDataFileName.Substring(aStal + 5, 4);
                    
                    string aGribLocDateM = aDataFileName.Substring(aStal + 9, 2);
                    string aGribLocDateD = aDataFileName.Substring(aStal + 11, 2);
                    string aGribLocDateh = aDataFileName.Substring(aStal + 13, 2);
                    string aGribLocDatem = aDataFileName.Substring(aStal + 15, 2);
                    string aGribLocDates = aDataFileName.Substring(aStal + 17, 2);
                    string wDateTime = aGribLocDateY.Trim() + "/" + aGribLocDateM.Trim() + "/" + aGribLocDateD.Trim() + " "
                                          + aGribLocDateh.Trim() + ":" + aGribLocDatem.Trim() + ":" + aGribLocDates.Trim();

                    DateTime aXRAIN_00DateTime = DateTime.Parse(wDateTime);
                    DateTime aXRAIN_00SDateTime = aXRAIN_00DateTime.AddHours(9);
                    //***** ファイル取得
                    
                    aDataFileName = aInputlAmedasFiles[ai + 1];
                    aStal = aDataFileName.IndexOf("RJTD_");
                    aGribLocDateY = aDataFileName.Substring(aStal + 5, 4);

                    aGribLocDateM = aDataFileName.Substring(aStal + 9, 2);
                    aGribLocDateD = aDataFileName.Substring(aStal + 11, 2);
                    aGribLocDateh = aDataFileName.Substring(aStal + 13, 2);
                    aGribLocDatem = aDataFileName.Substring(aStal + 15, 2);
                    aGribLocDates = aDataFileName.Substring(aStal + 17, 2);
                    wDateTime = aGribLocDateY.Trim() + "/" + aGribLocDateM.Trim() + "/" + aGribLocDateD.Trim() + " "
                                          + aGribLocDateh.Trim() + ":" + aGribLocDatem.Trim() + ":" + aGribLocDates.Trim();

                    DateTime aXRAIN_03DateTime = DateTime.Parse(wDateTime);
                    DateTime aXRAIN_03SDateTime = aXRAIN_03DateTime.AddHours(9);
                    //*****

                    if (aXRAIN_00SDateTime <= aXRAIN_SDateTime2 && aXRAIN_SDateTime2 <= aXRAIN_03SDateTime)
                    {
                        aGrib2FileAmedases = aDataFileName;
                        break;
                    }
                }

                if (aGrib2FileAmedases.Trim() != "")
                {
	                // The shared SELECT_OUT array is reset to 500 cleared entries before the GRIB2
	                // read. A nonzero status from the read is returned unchanged as this method's
	                // result.
	                Array.Resize(ref clsParameterCategorys.SELECT_OUT,500);   //SELECT_OUT
                    Array.Clear(clsParameterCategorys.SELECT_OUT, 0, 500);  //SELECT_OUT
                    string aSaveFiles = Get_AppPath_Master() + @"\AMEDAS.CSV";
	                aRet = AMEDASGRIB2.Get_AMEDAS_GRIB2_Data(aGrib2FileAmedases, aSaveFiles, 1,1);
                    if (aRet != 0) return aRet;

                    // The GRIB2 grid and axes are then read from clsGRIBCore.
                    double aIdo_Start = clsGRIBCore.gIdo_Start;
                    double aIdo_End = clsGRIBCore.gIdo_End;
                    double aKeido_Start = clsGRIBCore.gKeido_Start;
                    double aKeido_End = clsGRIBCore.gKeido_End;
                    int aIdo_Cnt = clsGRIBCore.gIdo_Cnt;
                    int aKeido_Cnt = clsGRIBCore.gKeido_Cnt;

                    // Half the spacing of the GRIB2 longitude and latitude axes; a point matches a
                    // cell when it lies within half a step of that cell.
                    double aXpoint = ((clsGRIBCore.gKeido_XYData[1] - clsGRIBCore.gKeido_XYData[0]) * 0.5);

                    double aYpoint = ((clsGRIBCore.gIdo_XYData[1] - clsGRIBCore.gIdo_XYData[0]) * 0.5);

                    int aYLoc = 0;
                    int aCnt = 0;
                    // The latitude test can only pass when the axis falls with the index, making
                    // aYpoint negative. Index 0 is used when no cell matches, and the later cell
                    // wins when two match at a shared edge; the longitude loop behaves the same
                    // way.
                    foreach (double aY in clsGRIBCore.gIdo_XYData)
                    {
                        double aYLoc1 = (double)aY;
                        if ((aYLoc1 + aYpoint) <= aXRAIN_TIMECSV_Ido && aXRAIN_TIMECSV_Ido <= (aYLoc1 - aYpoint))
                        {
                            aYLoc = aCnt;
                        }
                        aCnt++;
                    }

                    int aXLoc = 0;
                    aCnt = 0;
                    foreach (double aX in clsGRIBCore.gKeido_XYData)
                    {
                        double aXLoc1 = (double)aX;
                        if ((aXLoc1 - aXpoint) <= aXRAIN_TIMECSV_Keido && aXRAIN_TIMECSV_Keido <= (aXLoc1 + aXpoint))
                        {
                            aXLoc = aCnt;
                        }
                        aCnt++;
                    }

	                // Positive grid values are divided by 60; zero or negative cells give 0.
	                if( clsGRIBCore.gGrib_Data[aYLoc,aXLoc] > 0.0)
                    {
		                aRet = clsGRIBCore.gGrib_Data[aYLoc, aXLoc] / 60.0;
	                }
                    else
                    {
		                aRet = 0.0;
	                }
                }
            }
            catch (Exception ex)
            {
                aRet = 0.0;
                string aDbgs = ex.Message;
                MessageBox.Show(aDbgs, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return aRet;
        }
    


	    

        #region ComminLibrary
        //***************************************************
        // ファイル回り処理
        //***************************************************        
        public static int FILE_DELETE(
                string aInputFile)
        {
            // Returns 0 when the file was deleted or did not exist, and -1 when deletion threw.
            // After each deletion it pauses briefly and pumps UI messages.
            try
            {
                if (File.Exists(aInputFile))
                {
                    File.Delete(aInputFile);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                string aDbgs = ex.Message;
                return -1;
            }
            return 0;
        }




        /// <summary>
        /// AppPath
        /// </summary>
        /// <returns></returns>
        public static string Get_AppPath_Master()
        {
            // Folder of the executing assembly; the no-data log and the AMEDAS.CSV scratch file
            // are written here.
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
        /// <summary>
        /// UserPath
        /// </summary>
        /// <returns></returns>
        public static string Get_UserPath()
        {
            //**Roamingのパス取得
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\PWRI\XRAIN";
        }
        /// <summary>
        /// 拡張子の変更
        /// </summary>
        public static string Change_Name(string aPath, string aName)
        {
            // aName is passed as the new extension, not as a file name.
            return System.IO.Path.ChangeExtension(aPath, aName);
        }
        /// <summary>
        /// Get Directory
        /// </summary>
        /// <returns></returns>
        public static string Get_Directory_Name(string aPath)
        {
            return Path.GetDirectoryName(aPath);
        }
        /// <summary>
        /// Get File Name
        /// </summary>
        /// <returns></returns>
        public static string Get_File_Name(string aPath)
        {
            // Name with extension but no folder; this is the form stored in and compared against
            // XRAIN_FILEs.LST.
            return Path.GetFileName(aPath);
        }
        /// <summary>
        /// Get File Name Without Ext File
        /// </summary>
        /// <returns></returns>
        public static string Get_File_Name_Without(string aPath)
        {
            // Read_CSVTIMES_FILEs_IDO takes the year prefix from this extension-less name.
            return Path.GetFileNameWithoutExtension(aPath);
        }
        #endregion

    }
}
