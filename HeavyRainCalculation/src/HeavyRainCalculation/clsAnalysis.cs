/*
 * Computes rainfall indices for one grid cell at a time from the series in
 * clsXRAINLIB.gXRAIN_TIMECSV_DATA, then writes whole result grids as text files. Each value times
 * clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT is the amount for one step. The OUTPUT_* methods store one
 * cell's maximum into a static grid: continuous rainfall gated by lower-limit and reset-time
 * flags, the largest rolling sum over a set number of hours, or the peak storages of a three-tank
 * model stepped through Analize_SOIL_Data. The tank model reads the SOIL_* parameters that
 * Setup_Geology_ParameterData selects from the grid FileRead_Geology_Data loads, so those two must
 * run first. FileWrite_* methods dump a finished grid as CSV or as a header-prefixed text grid,
 * and every method reports failure as a negative integer code.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
    /// <summary>
    /// All state is static, so the flags, tank storages, maxima and SOIL_* parameters are shared by
    /// every call. That allows only one cell to be processed at a time, and each cell's run must go
    /// through its own setup before the tank or flag results are read.
    /// </summary>
    public class clsAnalysis
    {
        //================================

        public static double[,] gSERIAL_RAIN_DATA = null;
        public static double[,] gHOUR48_RAIN_DATA = null;
        public static double[,] gCUSTOM_RAIN_DATA = null;
        /// <summary>
        /// gSOIL_RAIN_DATA receives the peak summed storage of the three tanks, and gTANK1 to
        /// gTANK3 receive the peak of each tank separately, all from the same run of
        /// OUTPUT_SOIL_RAIN_DATA.
        /// </summary>
        public static double[,] gSOIL_RAIN_DATA = null;
        public static double[,] gTANK1_RAIN_DATA = null;
        public static double[,] gTANK2_RAIN_DATA = null;
        public static double[,] gTANK3_RAIN_DATA = null;

        /// <summary>
        /// Geology code per cell, 1 to 5 for a usable code and 0 for blank or invalid input. It is
        /// allocated and filled by FileRead_Geology_Data and read by Setup_Geology_ParameterData,
        /// which maps 0 to a default parameter set.
        /// </summary>
        public static int[,] gSOIL_GEOLOGY_DATA = null;

        public static double[,,] gTEMP_RAIN_DATA = null;
        public static int gTEMP_RAIN_MAX = 577;

        /// <summary>
        /// Per-step 0/1 flags. gSERIAL_RAIN_FLAG is resized to the series length at the start of
        /// OUTPUT_SERIAL_RAIN_DATA and holds the final continuous-rain flags. The other two are
        /// intermediate flags built by Check_LowereLimit_Data and Check_ResetTime_Data, and both
        /// take their size from gSERIAL_RAIN_FLAG.Length, so that resize must happen before either
        /// check.
        /// </summary>
        public static int[] gSERIAL_RAIN_FLAG = new int[1];
        public static int[] GSERIAL_LOWERELIMIT_FLAG = new int[1];
        public static int[] GSERIAL_RESETTIME_FLAG = new int[1];

        //==============================
        public static double SOIL_L1 = 0;
        /// <summary>
        /// Tank parameters for the current cell, copied from one Common.SECTIONn set by
        /// Setup_Geology_ParameterData. In Analize_SOIL_Data, L1 and L2 are the outlet heights of
        /// tank 1 with coefficients A1 and A2, L3 with A3 belongs to tank 2, L4 with A4 to tank 3,
        /// and B1 to B3 are the downward coefficients of tanks 1 to 3. Every coefficient is divided
        /// by 60 and multiplied by the step length.
        /// </summary>
        public static double SOIL_L2 = 0;
        public static double SOIL_L3 = 0;
        public static double SOIL_L4 = 0;
        public static double SOIL_A1 = 0;
        public static double SOIL_A2 = 0;
        public static double SOIL_A3 = 0;
        public static double SOIL_A4 = 0;
        public static double SOIL_B1 = 0;
        public static double SOIL_B2 = 0;
        public static double SOIL_B3 = 0;
        /// <summary>
        /// Current storages of tanks 1, 2 and 3, carried from one Analize_SOIL_Data call to the
        /// next. OUTPUT_SOIL_RAIN_DATA seeds them before a cell's first step, so leftover values
        /// from the previous cell are not reused.
        /// </summary>
        public static double s11;
        public static double s21;
        public static double s31;
        /// <summary>
        /// Running maxima within one cell's run: s1max to s3max for tanks 1 to 3 and s4max for
        /// their sum. They start at 0 on each OUTPUT_SOIL_RAIN_DATA call, so a run that never rises
        /// above 0 reports 0.
        /// </summary>
        public static double s1max;
        public static double s2max;
        public static double s3max;
        public static double s4max;

        //==================================
        public static int OUTPUT_SERIAL_RAIN_DATA(int aIdoIdx, int aKeidoIdx, double aLowereLimit, double aResetTime)
        {
            //@@@@ 連続雨量
            int RTN = 0;
            // Finds the largest continuous rainfall for one cell. Steps flagged 1 in
            // gSERIAL_RAIN_FLAG add value times step length to a running total, and any step
            // flagged 0 ends the event and sets the total back to 0. The cell keeps the highest
            // total reached. Returns 0, or -6999 with Common.gEXEC_STOP_FLAG set when anything
            // throws, such as an unallocated grid.
            try
            {
                int kpa;
                double kpb;
                double kpc;
                double kpd;

                string kpDIRPATH;
                // Only makes sure the output folder exists; the file itself is written later by
                // the FileWrite_* methods with aTypeNo 1.
                kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SERIAL_RAIN";
                if (System.IO.Directory.Exists(kpDIRPATH) == false)
                {
                    System.IO.Directory.CreateDirectory(kpDIRPATH);
                }

                // The flag array must match the series length before the two checks run, since
                // both size their own arrays from gSERIAL_RAIN_FLAG.Length. Clearing it also
                // removes any flags left from the previous cell.
                Array.Resize(ref gSERIAL_RAIN_FLAG, clsXRAINLIB.gXRAIN_TIMECSV_DATA.Length);
                Array.Clear(gSERIAL_RAIN_FLAG, 0, clsXRAINLIB.gXRAIN_TIMECSV_DATA.Length);

                // Order matters: the lower-limit flags must exist before the reset-time pass reads
                // them, and that pass writes the final flags back into gSERIAL_RAIN_FLAG, which
                // the loop below uses.
                Check_LowereLimit_Data(aLowereLimit);
                Check_ResetTime_Data(aResetTime);

                // kpc is the step length, so value times kpc is the amount that fell during one
                // step.
                kpc = clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT;

                kpa = 0;
                kpd = 0;
                // The cell starts at 0, so a series with no flagged steps, or only zero values,
                // stores 0.
                gSERIAL_RAIN_DATA[aIdoIdx, aKeidoIdx] = 0;
                foreach (double kpf in clsXRAINLIB.gXRAIN_TIMECSV_DATA)
                {
                    kpb = kpf;
                    // Worked example: step length 10, values 1, 2 and 0.5 with flags 1, 1 and 0.
                    // The total grows to 10 and then 30, so the cell stores 30. The third step
                    // resets the total to 0 without adding its value.
                    if (gSERIAL_RAIN_FLAG[kpa] == 1)
                    {
                        kpd = kpd + kpb * kpc;
                        if (gSERIAL_RAIN_DATA[aIdoIdx, aKeidoIdx] < kpd)
                        {
                            gSERIAL_RAIN_DATA[aIdoIdx, aKeidoIdx] = kpd;
                        }
                    }
                    else
                    {
                        kpd = 0;
                    }
                    kpa = kpa + 1;

                    // Lets the window process pending messages during the per-step loop so the
                    // form stays responsive.
                    Application.DoEvents();
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA;
                kpDATA = ex.Message;

                // Any exception ends the run with -6999 and raises the shared stop flag. The
                // message is captured but not shown.
                RTN = -6999;
                Common.gEXEC_STOP_FLAG = true;
            }
            return RTN;
        }

        //@@@@ [H] 48時間積算　version 2.0.3
        public static int OUTPUT_HOUR48_RAIN_DATA(int aIdoIdx, int aKeidoIdx, int aConvHours)
        {
            // Finds the largest sum over a window of aConvHours for one cell. The window length in
            // steps is counted from the time stamps. Every window of that many consecutive steps
            // is then summed as value times step length, counting only positive values, and the
            // maximum is kept in gHOUR48_RAIN_DATA. Returns 0, -6000 when the series is too short,
            // or -6999 on an exception.
            int RTN = 0;
            try
            {
                int kpa;
                int kpb;
                int kpc;
                int kpd;
                int kpe;
                DateTime kpwkDT1;
                DateTime kpwkDT2;
                TimeSpan kpwkTS;
                double kpf;
                double kpg;
                string kpDIRPATH;

                // Only creates the folder that FileWrite_* uses for aTypeNo 2; nothing is written
                // here.
                kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
                if (System.IO.Directory.Exists(kpDIRPATH) == false)
                {
                    System.IO.Directory.CreateDirectory(kpDIRPATH);
                }

                // kpd counts the stamps whose offset from the first stamp is below aConvHours,
                // which gives the window length in steps. Example: stamps every 10 minutes with
                // aConvHours 48 give offsets from 0 to 47 h 50 min, so kpd = 288. DateTime.Parse
                // follows the current culture, and an empty series throws at index 0 and returns
                // -6999.
                kpd = 0;
                kpwkDT1 = DateTime.Parse(clsXRAINLIB.gXRAIN_TIMECSV_DATETIME[0]);
                foreach (String kph in clsXRAINLIB.gXRAIN_TIMECSV_DATETIME)
                {
                    kpwkDT2 = DateTime.Parse(kph);
                    kpwkTS = kpwkDT2 - kpwkDT1;
                    if (kpwkTS.TotalHours >= aConvHours)
                    {
                        break;
                    }
                    kpd = kpd + 1;
                }
                // When the whole series spans less than aConvHours, no full window exists. The
                // method then returns -6000 and raises the stop flag without writing the cell.
                if (kpd >= clsXRAINLIB.gXRAIN_TIMECSV_DATETIME.Length)
                {
                    Common.gEXEC_STOP_FLAG = true;
                    RTN = -6000;
                    return RTN;
                }

                // kpe is the number of stamps; the sliding loop below assumes the value array has
                // at least this many entries.
                kpe = clsXRAINLIB.gXRAIN_TIMECSV_DATETIME.Length;
                kpf = clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT;
                kpg = 0;

                //--------
                for (kpb = 0; kpb < kpd; kpb++)
                {
                    // Sum of the first window, steps 0 to kpd-1. Values of 0 or below add nothing
                    // to any window.
                    if (clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb] > 0)
                    {
                        kpg = kpg + clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb] * kpf;
                    }
                }
                // Seeds the cell with the first window so the comparisons below can only raise it.
                gHOUR48_RAIN_DATA[aIdoIdx, aKeidoIdx] = kpg;

                // The window for kpb covers steps kpb-kpd to kpb-1, so kpb = kpe takes the last
                // kpd steps of the series. Example: 300 steps with kpd 288 check the windows
                // starting at steps 0 through 12.
                for (kpb = kpd; kpb <= kpe; kpb++)
                {
                    kpg = 0;

                    for (kpc = 0; kpc < kpd; kpc++)
                    {
                        if (clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb - kpd + kpc] > 0)
                        {
                            kpg = kpg + clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb - kpd + kpc] * kpf;
                        }
                    }

                    // Only a larger window sum replaces the stored value, so the cell ends with
                    // the maximum over all windows.
                    if (gHOUR48_RAIN_DATA[aIdoIdx, aKeidoIdx] < kpg)
                    {
                        gHOUR48_RAIN_DATA[aIdoIdx, aKeidoIdx] = kpg;
                    }
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA;
                kpDATA = ex.Message;

                Common.gEXEC_STOP_FLAG = true;
                RTN = -6999;
            }
            return RTN;
        }

        //@@@@ [U] 連続雨量
        public static int OUTPUT_CUSTOM_RAIN_DATA(int aIdoIdx, int aKeidoIdx, int aConvHours)
        {
            // Same windowed maximum as OUTPUT_HOUR48_RAIN_DATA with a caller-chosen aConvHours,
            // stored in gCUSTOM_RAIN_DATA. Return codes -6000 and -6999 mean the same, and both
            // raise Common.gEXEC_STOP_FLAG.
            int RTN = 0;
            try
            {
                int kpa;
                int kpb;
                int kpc;
                int kpd;
                int kpe;
                DateTime kpwkDT1;
                DateTime kpwkDT2;
                TimeSpan kpwkTS;
                double kpf;
                double kpg;

                string kpDIRPATH;
                kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\CUSTOM_RAIN";
                if (System.IO.Directory.Exists(kpDIRPATH) == false)
                {
                    System.IO.Directory.CreateDirectory(kpDIRPATH);
                }

                // Window length in steps. Example: 10-minute stamps with aConvHours 24 give 144.
                kpd = 0;
                kpwkDT1 = DateTime.Parse(clsXRAINLIB.gXRAIN_TIMECSV_DATETIME[0]);
                foreach (String kph in clsXRAINLIB.gXRAIN_TIMECSV_DATETIME)
                {
                    kpwkDT2 = DateTime.Parse(kph);
                    kpwkTS = kpwkDT2 - kpwkDT1;
                    if (kpwkTS.TotalHours >= aConvHours)
                    {
                        break;
                    }
                    kpd = kpd + 1;
                }
                // A series shorter than aConvHours has no full window, so the method stops with
                // -6000 and leaves the cell untouched.
                if (kpd >= clsXRAINLIB.gXRAIN_TIMECSV_DATETIME.Length)
                {
                    Common.gEXEC_STOP_FLAG = true;
                    RTN = -6000;
                    return RTN;
                }

                kpe = clsXRAINLIB.gXRAIN_TIMECSV_DATETIME.Length;
                kpf = clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT;
                kpg = 0;

                //--------
                for (kpb = 0; kpb < kpd; kpb++)
                {
                    if (clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb] > 0)
                    {
                        kpg = kpg + clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb] * kpf;
                    }
                }
                // The first window seeds the cell; later windows only raise it.
                gCUSTOM_RAIN_DATA[aIdoIdx, aKeidoIdx] = kpg;

                // Slides a kpd-step window one step at a time up to the end of the series,
                // ignoring values of 0 or below.
                for (kpb = kpd; kpb <= kpe; kpb++)
                {
                    kpg = 0;

                    for (kpc = 0; kpc < kpd; kpc++)
                    {
                        if (clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb - kpd + kpc] > 0)
                        {
                            kpg = kpg + clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpb - kpd + kpc] * kpf;
                        }
                    }

                    if (gCUSTOM_RAIN_DATA[aIdoIdx, aKeidoIdx] < kpg)
                    {
                        gCUSTOM_RAIN_DATA[aIdoIdx, aKeidoIdx] = kpg;
                    }
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA;
                kpDATA = ex.Message;

                Common.gEXEC_STOP_FLAG = true;
                RTN = -6999;
            }
            return RTN;
        }


        //@@@@ [O] SOIL タンクモデル雨量の計算
        public static int OUTPUT_SOIL_RAIN_DATA(int aIdoIdx, int aKeidoIdx)
        {
            // Runs the tank model over the whole series for one cell. It stores the peak summed
            // storage in gSOIL_RAIN_DATA and each tank's peak in gTANK1 to gTANK3_RAIN_DATA.
            // Setup_Geology_ParameterData must have been called for the same cell first, because
            // Analize_SOIL_Data reads the SOIL_* statics that it sets.
            int RTN = 0;
            try
            {
                int kpa;
                int kpb;
                double kpc;
                double kpf;
                double kpg;
                double kph;
                double kpi;
                double kpj;
                double kpk;

                string kpDIRPATH;
                kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SOIL_RAIN";
                if (System.IO.Directory.Exists(kpDIRPATH) == false)
                {
                    System.IO.Directory.CreateDirectory(kpDIRPATH);
                }

                kpa = (int)Common.To_Half_Adjust(60 / clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT, 0);
                // kpb is the number of steps and kpc the step length handed to every tank update.
                kpb = clsXRAINLIB.gXRAIN_TIMECSV_DATETIME.Length;
                kpc = clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT;
                // All four result cells start at 0, so negative storages never become a peak.
                gSOIL_RAIN_DATA[aIdoIdx, aKeidoIdx] = 0;
                gTANK1_RAIN_DATA[aIdoIdx, aKeidoIdx] = 0;
                gTANK2_RAIN_DATA[aIdoIdx, aKeidoIdx] = 0;
                gTANK3_RAIN_DATA[aIdoIdx, aKeidoIdx] = 0;
                // Tank 1 starts holding the first step's amount while tanks 2 and 3 start empty.
                // The loop below begins at step 0.
                s11 = clsXRAINLIB.gXRAIN_TIMECSV_DATA[0] * kpc;
                s21 = 0;
                s31 = 0;
                // The maxima are statics shared with Analize_SOIL_Data, so they are reset here for
                // each new cell.
                s1max = 0;
                s2max = 0;
                s3max = 0;
                s4max = 0;

                double kpxx = 0;
                // Each step advances the three storages once. Afterward the statics already hold
                // running maxima, so copying them whenever they are larger leaves the cell with
                // the peaks for the whole run.
                for (kpa = 0; kpa < kpb; kpa++)
                {
                    kpf = clsXRAINLIB.gXRAIN_TIMECSV_DATA[kpa];
                    Analize_SOIL_Data(kpc, kpf);

                    if (gSOIL_RAIN_DATA[aIdoIdx, aKeidoIdx] < s4max)
                    {
                        gSOIL_RAIN_DATA[aIdoIdx, aKeidoIdx] = s4max;
                    }
                    if (gTANK1_RAIN_DATA[aIdoIdx, aKeidoIdx] < s1max)
                    {
                        gTANK1_RAIN_DATA[aIdoIdx, aKeidoIdx] = s1max;
                    }
                    if (gTANK2_RAIN_DATA[aIdoIdx, aKeidoIdx] < s2max)
                    {
                        gTANK2_RAIN_DATA[aIdoIdx, aKeidoIdx] = s2max;
                    }
                    if (gTANK3_RAIN_DATA[aIdoIdx, aKeidoIdx] < s3max)
                    {
                        gTANK3_RAIN_DATA[aIdoIdx, aKeidoIdx] = s3max;
                    }
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA;
                kpDATA = ex.Message;

                Common.gEXEC_STOP_FLAG = true;
                RTN = -6999;
            }


            return RTN;
        }


        //@@@@ 地質区分データの読み込み
        public static int FileRead_Geology_Data()
        {

            // Loads the geology grid from Common.DEF_INPUT_GEOLOGY_FILEPATH as Shift-JIS text.
            // Returns 0 on success. It returns -5900 when the line count or the first line's
            // column count differs from the grid size, without raising the stop flag, and -5999
            // with the stop flag when reading fails.
            int RTN = 0;
            int kpb;
            int kpc;
            int kpd;
            int kpe;

            //", "で分割
            string[] kpDATA;

            string kpinPATH;
            System.Text.Encoding kpENCODE;
            string[] kpwkDATA;

            try
            {
                kpDATA = null;

                kpinPATH = Common.DEF_INPUT_GEOLOGY_FILEPATH;
                kpENCODE = System.Text.Encoding.GetEncoding(932);       //Shitf-JIS

                // An empty file throws at kpwkDATA[0] below and ends in -5999.
                kpwkDATA = System.IO.File.ReadAllLines(kpinPATH, kpENCODE);

                Application.DoEvents();

                //読込データ配列数を再設定
                kpd = kpwkDATA.Length;
                // Only the first line's column count is compared with XRAIN_KEIDO_MAXCNT; the row
                // count is the number of lines.
                kpDATA = kpwkDATA[0].Split(',');
                kpe = kpDATA.Length;

                //整合性確認
                if (clsXRAINLIB.XRAIN_KEIDO_MAXCNT != kpe || clsXRAINLIB.XRAIN_IDO_MAXCNT != kpd)
                {
                    RTN = -5900;
                    //ファイル読込NG
                    return RTN;
                }

                // A fresh grid is allocated on each successful size check, so every cell not
                // written below stays 0.
                gSOIL_GEOLOGY_DATA = new int[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];


                if (Common.gINPUT_GEOLOGYCSV_TYPE == 0)
                {
                    //North-Up
                    kpc = 0;
                    foreach (String kpwkData in kpwkDATA)
                    {
                        kpDATA = kpwkData.Split(',');
                        for (kpb = 0; kpb < kpDATA.Length; kpb++)
                        {
                            try
                            {
                                // Cell rule: only one character that parses to 0 through 5 is
                                // kept. Blank cells, longer text such as 10 or -1, digits above 5
                                // and non-digits all become 0, which Setup_Geology_ParameterData
                                // treats as "use the default set".
                                if (kpDATA[kpb].Trim().Length == 0)
                                {
                                    gSOIL_GEOLOGY_DATA[kpc, kpb] = 0;
                                }
                                if (kpDATA[kpb].Trim().Length == 1)
                                {
                                    gSOIL_GEOLOGY_DATA[kpc, kpb] = int.Parse(kpDATA[kpb].Trim());
                                    if (gSOIL_GEOLOGY_DATA[kpc, kpb] > 5)
                                    {
                                        gSOIL_GEOLOGY_DATA[kpc, kpb] = 0;
                                    }
                                }
                                else
                                {
                                    gSOIL_GEOLOGY_DATA[kpc, kpb] = 0;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // A single non-digit character makes int.Parse throw, and the cell
                                // is set to 0 instead of stopping the read.
                                String kpDATA_2 = ex.Message;
                                gSOIL_GEOLOGY_DATA[kpc, kpb] = 0;
                            }
                        }
                        kpc = kpc + 1;
                        Application.DoEvents();
                    }
                }
                else if (Common.gINPUT_GEOLOGYCSV_TYPE == 1)
                {
                    //South-Up
                    kpc = 0;
                    // Same cell rule as type 0, with the target row mirrored.
                    foreach (String kpwkData2 in kpwkDATA)
                    {
                        kpDATA = kpwkData2.Split(',');
                        for (kpb = 0; kpb < kpDATA.Length; kpb++)
                        {
                            try
                            {
                                if (kpDATA[kpb].Trim().Length == 0)
                                {
                                    gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] = 0;
                                }
                                if (kpDATA[kpb].Trim().Length == 1)
                                {
                                    gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] = int.Parse(kpDATA[kpb].Trim());
                                    if (gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] > 5)
                                    {
                                        gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] = 0;
                                    }
                                }
                                else
                                {
                                    gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] = 0;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                String kpDATA_3 = ex.Message;
                                // Non-digit cells become 0 in the mirrored row as well.
                                gSOIL_GEOLOGY_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpc - 1, kpb] = 0;
                            }
                        }
                        kpc = kpc + 1;
                        Application.DoEvents();
                    }
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA_4 = ex.Message;
                // File access or encoding failures end here and raise the stop flag.
                RTN = -5999;

                Common.gEXEC_STOP_FLAG = true;
                return RTN;
                //ファイル読込NG
            }
            return 0;
        }



        //@@@@
        public static int Setup_Geology_ParameterData(int aIdoIdx, int aKeidoIdx)
        {

            // Copies one of five Common.SECTIONn parameter sets into the SOIL_* statics, chosen by
            // the cell's geology code. Codes outside 1 to 5, including the 0 used for blank or
            // invalid cells, are replaced by Common.INPUT_SOILParamType + 1. For example,
            // INPUT_SOILParamType 2 selects section 3. If that result still lies outside 1 to 5,
            // the default branch uses section 1.
            int RTN = 0;
            int kpa;

            try
            {
                // This throws, so the method returns -5999 after a warning box, when the geology
                // grid has not been loaded or the indexes fall outside it.
                kpa = gSOIL_GEOLOGY_DATA[aIdoIdx, aKeidoIdx];
                //--------------
                if (kpa < 1 || kpa > 5)
                {
                    kpa = Common.INPUT_SOILParamType + 1;
                    //1から始まる
                }

                // All eleven parameters are overwritten in every branch, so nothing from the
                // previous cell carries over.
                switch (kpa)
                {
                    case 1:
                        SOIL_L1 = Common.SECTION1_SOIL_L1;
                        SOIL_L2 = Common.SECTION1_SOIL_L2;
                        SOIL_L3 = Common.SECTION1_SOIL_L3;
                        SOIL_L4 = Common.SECTION1_SOIL_L4;
                        SOIL_A1 = Common.SECTION1_SOIL_A1;
                        SOIL_A2 = Common.SECTION1_SOIL_A2;
                        SOIL_A3 = Common.SECTION1_SOIL_A3;
                        SOIL_A4 = Common.SECTION1_SOIL_A4;
                        SOIL_B1 = Common.SECTION1_SOIL_B1;
                        SOIL_B2 = Common.SECTION1_SOIL_B2;
                        SOIL_B3 = Common.SECTION1_SOIL_B3;
                        break;
                    case 2:
                        SOIL_L1 = Common.SECTION2_SOIL_L1;
                        SOIL_L2 = Common.SECTION2_SOIL_L2;
                        SOIL_L3 = Common.SECTION2_SOIL_L3;
                        SOIL_L4 = Common.SECTION2_SOIL_L4;
                        SOIL_A1 = Common.SECTION2_SOIL_A1;
                        SOIL_A2 = Common.SECTION2_SOIL_A2;
                        SOIL_A3 = Common.SECTION2_SOIL_A3;
                        SOIL_A4 = Common.SECTION2_SOIL_A4;
                        SOIL_B1 = Common.SECTION2_SOIL_B1;
                        SOIL_B2 = Common.SECTION2_SOIL_B2;
                        SOIL_B3 = Common.SECTION2_SOIL_B3;
                        break;
                    case 3:
                        SOIL_L1 = Common.SECTION3_SOIL_L1;
                        SOIL_L2 = Common.SECTION3_SOIL_L2;
                        SOIL_L3 = Common.SECTION3_SOIL_L3;
                        SOIL_L4 = Common.SECTION3_SOIL_L4;
                        SOIL_A1 = Common.SECTION3_SOIL_A1;
                        SOIL_A2 = Common.SECTION3_SOIL_A2;
                        SOIL_A3 = Common.SECTION3_SOIL_A3;
                        SOIL_A4 = Common.SECTION3_SOIL_A4;
                        SOIL_B1 = Common.SECTION3_SOIL_B1;
                        SOIL_B2 = Common.SECTION3_SOIL_B2;
                        SOIL_B3 = Common.SECTION3_SOIL_B3;
                        break;
                    case 4:
                        SOIL_L1 = Common.SECTION4_SOIL_L1;
                        SOIL_L2 = Common.SECTION4_SOIL_L2;
                        SOIL_L3 = Common.SECTION4_SOIL_L3;
                        SOIL_L4 = Common.SECTION4_SOIL_L4;
                        SOIL_A1 = Common.SECTION4_SOIL_A1;
                        SOIL_A2 = Common.SECTION4_SOIL_A2;
                        SOIL_A3 = Common.SECTION4_SOIL_A3;
                        SOIL_A4 = Common.SECTION4_SOIL_A4;
                        SOIL_B1 = Common.SECTION4_SOIL_B1;
                        SOIL_B2 = Common.SECTION4_SOIL_B2;
                        SOIL_B3 = Common.SECTION4_SOIL_B3;
                        break;
                    case 5:
                        SOIL_L1 = Common.SECTION5_SOIL_L1;
                        SOIL_L2 = Common.SECTION5_SOIL_L2;
                        SOIL_L3 = Common.SECTION5_SOIL_L3;
                        SOIL_L4 = Common.SECTION5_SOIL_L4;
                        SOIL_A1 = Common.SECTION5_SOIL_A1;
                        SOIL_A2 = Common.SECTION5_SOIL_A2;
                        SOIL_A3 = Common.SECTION5_SOIL_A3;
                        SOIL_A4 = Common.SECTION5_SOIL_A4;
                        SOIL_B1 = Common.SECTION5_SOIL_B1;
                        SOIL_B2 = Common.SECTION5_SOIL_B2;
                        SOIL_B3 = Common.SECTION5_SOIL_B3;
                        break;
                    default:
                        // Reached only when Common.INPUT_SOILParamType + 1 lies outside 1 to 5;
                        // section 1 values are used.
                        SOIL_L1 = Common.SECTION1_SOIL_L1;
                        SOIL_L2 = Common.SECTION1_SOIL_L2;
                        SOIL_L3 = Common.SECTION1_SOIL_L3;
                        SOIL_L4 = Common.SECTION1_SOIL_L4;
                        SOIL_A1 = Common.SECTION1_SOIL_A1;
                        SOIL_A2 = Common.SECTION1_SOIL_A2;
                        SOIL_A3 = Common.SECTION1_SOIL_A3;
                        SOIL_A4 = Common.SECTION1_SOIL_A4;
                        SOIL_B1 = Common.SECTION1_SOIL_B1;
                        SOIL_B2 = Common.SECTION1_SOIL_B2;
                        SOIL_B3 = Common.SECTION1_SOIL_B3;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA;
                kpDATA = ex.Message;

                RTN = -5999;
                Common.gEXEC_STOP_FLAG = true;

                // Unlike the OUTPUT_* methods, this shows the exception text to the user before
                // returning.
                MessageBox.Show(kpDATA, "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return RTN;
        }








        //@@@@ CSV結果の保存
        //@@@@ aTypeNo = 1:連続雨量  2:48時間継続雨量   3:ユーザー雨量　 aConvHours:ユーザー積算時間

        //@@@@ [B]: File Writer
        public static int FileWrite_CSV_Data(int aTypeNo, int aConvHours)
        {
            // Writes one result grid chosen by aTypeNo as comma-separated rows, one text line per
            // grid row: 1 continuous, 2 the 48-hour sum, 3 custom hours, 4 summed storage, 5 to 7
            // tanks 1 to 3. Returns 0, or -6999 after a warning box. Unlike the other two writers,
            // it leaves Common.gEXEC_STOP_FLAG unchanged.
            int RTN = 0;
            int kpa;
            int kpb;

            string kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR_RAIN";
            string kpOutPATH;
            int kpwkMIN;
            int kpwkRF;

            string kpDATA;
            System.Text.Encoding kpENCODE;
            System.Text.StringBuilder kpwkSTR;

            switch (aTypeNo)
            {
                case 1:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SERIAL_RAIN";
                    // The file name embeds the reset time and lower limit truncated to whole
                    // numbers. Example: 6.0 and 2.5 give OUTPUT_SERIAL_6_2_MAX.CSV.
                    kpwkMIN = (int)(Common.INPUT_ResetTime);
                    kpwkRF = (int)(Common.INPUT_LowereLimit);
                    kpOutPATH = kpDIRPATH.Trim() + "\\" + "OUTPUT_SERIAL_" + kpwkMIN.ToString() + "_" + kpwkRF.ToString() + "_" + "MAX.CSV";
                    break;
                case 2:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_HOUR_" + "48_" + "MAX.CSV";
                    break;
                case 3:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\CUSTOM_RAIN";
                    // The window length appears in the name, so runs with different aConvHours
                    // write separate files.
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_CUSTOM_" + aConvHours.ToString().Trim() + "_" + "MAX.CSV";
                    break;
                case 4:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SOIL_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_SOIL_" + "MAX.CSV";
                    break;
                case 5:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK1_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK1_" + "MAX.CSV";
                    break;
                case 6:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK2_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK2_" + "MAX.CSV";
                    break;
                case 7:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK3_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK3_" + "MAX.CSV";
                    break;
                default:
                    // Unknown type numbers write a grid filled with 0.0 into the base folder.
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_WORK_" + "MAX.CSV";
                    break;
            }


            //出力先のフォルダがなければ作る
            if (System.IO.Directory.Exists(kpDIRPATH) == false)
            {
                // This runs outside the try, so a folder that cannot be created throws to the
                // caller instead of returning -6999.
                System.IO.Directory.CreateDirectory(kpDIRPATH);
            }


            try
            {
                //出力用データを作成
                kpENCODE = System.Text.Encoding.GetEncoding(932);       //Shitf-JIS
                kpwkSTR = new System.Text.StringBuilder();

                // Type 0 writes rows in stored order. Type 1 writes them bottom-up, so row
                // XRAIN_IDO_MAXCNT-1 comes first. Any other value leaves the builder empty and
                // writes an empty file.
                if (Common.gOUTPUT_ASCIICSV_TYPE == 0)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {
                            // The separator goes before every value except a row's first, so rows
                            // carry no trailing comma.
                            kpDATA = ",";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }

                            switch (aTypeNo)
                            {
                                case 1:
                                    // double.ToString follows the current culture, so the decimal
                                    // mark in the file depends on the machine's settings.
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;

                            }
                        }
                        // Every row, including the last, ends with a line break.
                        kpwkSTR.Append(Environment.NewLine);
                    }
                }
                else if (Common.gOUTPUT_ASCIICSV_TYPE == 1)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {

                            kpDATA = ",";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }

                            switch (aTypeNo)
                            {
                                case 1:
                                    // Same separator rule as above with the row index mirrored.
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;
                            }
                        }
                        kpwkSTR.Append(Environment.NewLine);
                    }

                }

                //ファイルを作成して保存
                System.IO.File.WriteAllText(kpOutPATH, kpwkSTR.ToString(), kpENCODE);
            }
            catch (System.Exception ex)
            {
                String kpDATA_2 = ex.Message;
                //ファイル出力NG
                RTN = -6999;

                // The write failure is shown to the user; the method then returns -6999.
                MessageBox.Show(kpDATA_2, "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return RTN;
        }

        //@@@@ [A]: File Writer
        public static int FileWrite_EsriASCII_Data(int aTypeNo, int aConvHours)
        {
            // Writes the same grids space-separated, after a six-line header of NCOLS, NROWS,
            // XLLCENTER, YLLCENTER, CELLSIZE and NODATA_VALUE. Return codes match
            // FileWrite_CSV_Data, but here a failure also sets Common.gEXEC_STOP_FLAG.
            int RTN = 0;
            int kpa;
            int kpb;

            string kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
            string kpOutPATH;
            int kpwkMIN;
            int kpwkRF;

            string kpDATA;

            System.Text.Encoding kpENCODE;
            System.Text.StringBuilder kpwkSTR;

            switch (aTypeNo)
            {
                case 1:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SERIAL_RAIN";
                    kpwkMIN = (int)(Common.INPUT_ResetTime);
                    kpwkRF = (int)(Common.INPUT_LowereLimit);
                    // Same naming as the CSV writer, with the reset time and lower limit truncated
                    // to whole numbers.
                    kpOutPATH = kpDIRPATH.Trim() + "\\" + "OUTPUT_SERIAL_" + kpwkMIN.ToString() + "_" + kpwkRF.ToString() + "_" + "MAX.ASC";
                    break;
                case 2:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_HOUR_" + "48_" + "MAX.ASC";
                    break;
                case 3:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\CUSTOM_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_CUSTOM_" + aConvHours.ToString().Trim() + "_" + "MAX.ASC";
                    break;
                case 4:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SOIL_RAIN";
                    // From type 4 on, the name also carries aConvHours, so these soil and tank
                    // file names differ from the CSV and DSAA ones.
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_SOIL_" + aConvHours.ToString().Trim() + "_" + "MAX.ASC";
                    break;
                case 5:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK1_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK1_" + aConvHours.ToString().Trim() + "_" + "MAX.ASC";
                    break;
                case 6:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK2_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK2_" + aConvHours.ToString().Trim() + "_" + "MAX.ASC";
                    break;
                case 7:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK3_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK3_" + aConvHours.ToString().Trim() + "_" + "MAX.ASC";
                    break;
                default:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_WORK_" + "MAX.ASC";
                    break;
            }

            //出力先のフォルダがなければ作る
            if (System.IO.Directory.Exists(kpDIRPATH) == false)
            {
                System.IO.Directory.CreateDirectory(kpDIRPATH);
            }


            try
            {
                //出力用データを作成
                kpENCODE = System.Text.Encoding.GetEncoding(932);       //Shitf-JIS
                kpwkSTR = new System.Text.StringBuilder();

                // Column count comes from XRAIN_KEIDO_MAXCNT and row count from XRAIN_IDO_MAXCNT;
                // the body below writes exactly that many values.
                kpwkSTR.Append("NCOLS " + clsXRAINLIB.XRAIN_KEIDO_MAXCNT.ToString().Trim());
                kpwkSTR.Append(Environment.NewLine);
                kpwkSTR.Append("NROWS " + clsXRAINLIB.XRAIN_IDO_MAXCNT.ToString().Trim());
                kpwkSTR.Append(Environment.NewLine);
                // The reference point is written as Common.INPUT_XRAIN_KEIDO_S and
                // INPUT_XRAIN_IDO_E as given, with no half-cell shift.
                kpwkSTR.Append("XLLCENTER " + Common.INPUT_XRAIN_KEIDO_S.ToString());
                kpwkSTR.Append(Environment.NewLine);
                kpwkSTR.Append("YLLCENTER " + Common.INPUT_XRAIN_IDO_E.ToString());
                kpwkSTR.Append(Environment.NewLine);
                // Cell size is the span between the first and last column coordinates divided by
                // the number of gaps. Example: 135.0 to 136.0 with 201 columns gives 1.0 / 200 =
                // 0.005. This one value is declared for rows too.
                kpwkSTR.Append("CELLSIZE " + ((Common.INPUT_XRAIN_KEIDO_E - Common.INPUT_XRAIN_KEIDO_S) / (clsXRAINLIB.XRAIN_KEIDO_MAXCNT - 1)).ToString().Trim());
                kpwkSTR.Append(Environment.NewLine);
                // -9999 is declared as the no-data marker; the values themselves are written as
                // computed.
                kpwkSTR.Append("NODATA_VALUE -9999");
                kpwkSTR.Append(Environment.NewLine);

                // Type 0 writes rows in stored order and type 1 writes them bottom-up. Any other
                // value leaves only the header in the file.
                if (Common.gOUTPUT_ASCIICSV_TYPE == 0)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {
                            // One space separates values; a row's first value has no leading
                            // space.
                            kpDATA = " ";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }
                            switch (aTypeNo)
                            {
                                case 1:
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;

                            }
                        }
                        // Both branches append one newline, so every row, including the last, ends
                        // with a single line break.
                        if (kpa == clsXRAINLIB.XRAIN_IDO_MAXCNT - 1)
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                        else
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                    }
                }
                else if (Common.gOUTPUT_ASCIICSV_TYPE == 1)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {
                            // Same separator rule for the mirrored row order.
                            kpDATA = " ";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }

                            switch (aTypeNo)
                            {
                                case 1:
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;
                            }
                        }
                        if (kpa == clsXRAINLIB.XRAIN_IDO_MAXCNT - 1)
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                        else
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                    }
                }

                //ファイルを作成して保存
                System.IO.File.WriteAllText(kpOutPATH, kpwkSTR.ToString(), kpENCODE);
            }
            catch (System.Exception ex)
            {
                String kpDATA_2 = ex.Message;
                //ファイル出力NG
                RTN = -6999;

                // A failed write also stops the run here, unlike the CSV writer.
                Common.gEXEC_STOP_FLAG = true;

                MessageBox.Show(kpDATA_2, "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return RTN;
        }


        //@@@@ [S]: File Writer
        public static int FileWrite_SurferASCII_Data(int aTypeNo, int aConvHours)
        {
            // Writes a grid in the DSAA text layout. The header holds a marker line, the column
            // and row counts, the column-coordinate range, the row-coordinate range and the value
            // range, followed by the rows. The value range needs a first pass over the whole grid
            // before any text is built. Returns 0, or -6999 with the stop flag and a warning box.
            int RTN = 0;
            int kpa;
            int kpb;
            string kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
            string kpOutPATH;
            int kpwkMIN;
            int kpwkRF;
            double kpwkMIN0;
            double kpwkMAX0;

            string kpDATA;

            System.Text.Encoding kpENCODE;
            System.Text.StringBuilder kpwkSTR;

            switch (aTypeNo)
            {
                case 1:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SERIAL_RAIN";
                    kpwkMIN = (int)(Common.INPUT_ResetTime);
                    kpwkRF = (int)(Common.INPUT_LowereLimit);
                    kpOutPATH = kpDIRPATH.Trim() + "\\" + "OUTPUT_SERIAL_" + kpwkMIN.ToString() + "_" + kpwkRF.ToString() + "_" + "MAX.grd";
                    break;
                case 2:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\HOUR48_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_HOUR_" + "48_" + "MAX.grd";
                    break;
                case 3:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\CUSTOM_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_CUSTOM_" + aConvHours.ToString().Trim() + "_" + "MAX.grd";
                    break;
                case 4:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\SOIL_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_SOIL_" + "MAX.grd";
                    break;
                case 5:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK1_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK1_" + "MAX.grd";
                    break;
                case 6:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK2_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK2_" + "MAX.grd";
                    break;
                case 7:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\TANK3_RAIN";
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_TANK3_" + "MAX.grd";
                    break;
                default:
                    kpDIRPATH = Common.DEF_ESRI_DIR.Trim() + "\\";
                    // Unknown type numbers write zeros to an .ASC-named file in the base folder.
                    kpOutPATH = kpDIRPATH.ToString().Trim() + "\\" + "OUTPUT_WORK_" + "MAX.ASC";
                    break;
            }

            //出力先のフォルダがなければ作る
            if (System.IO.Directory.Exists(kpDIRPATH) == false)
            {
                System.IO.Directory.CreateDirectory(kpDIRPATH);
            }

            try
            {
                // Any cell below 99999.9 lowers the minimum and any cell above -99999.9 raises the
                // maximum, so ordinary grids replace both start values. For unknown types the
                // range is forced to 0 0.
                kpwkMIN0 = 99999.9;
                kpwkMAX0 = -99999.9;
                for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                {
                    for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                    {
                        // The switch sits inside the cell loop, so the chosen grid is scanned over
                        // all XRAIN_IDO_MAXCNT by XRAIN_KEIDO_MAXCNT cells.
                        switch (aTypeNo)
                        {
                            case 1:
                                if (gSERIAL_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gSERIAL_RAIN_DATA[kpa, kpb];
                                }
                                if (gSERIAL_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gSERIAL_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 2:
                                if (gHOUR48_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gHOUR48_RAIN_DATA[kpa, kpb];
                                }
                                if (gHOUR48_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gHOUR48_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 3:
                                if (gCUSTOM_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gCUSTOM_RAIN_DATA[kpa, kpb];
                                }
                                if (gCUSTOM_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gCUSTOM_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 4:
                                if (gSOIL_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gSOIL_RAIN_DATA[kpa, kpb];
                                }
                                if (gSOIL_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gSOIL_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 5:
                                if (gTANK1_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gTANK1_RAIN_DATA[kpa, kpb];
                                }
                                if (gTANK1_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gTANK1_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 6:
                                if (gTANK2_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gTANK2_RAIN_DATA[kpa, kpb];
                                }
                                if (gTANK2_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gTANK2_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            case 7:
                                if (gTANK3_RAIN_DATA[kpa, kpb] < kpwkMIN0)
                                {
                                    kpwkMIN0 = gTANK3_RAIN_DATA[kpa, kpb];
                                }
                                if (gTANK3_RAIN_DATA[kpa, kpb] > kpwkMAX0)
                                {
                                    kpwkMAX0 = gTANK3_RAIN_DATA[kpa, kpb];
                                }
                                break;
                            default:
                                kpwkMIN0 = 0;
                                kpwkMAX0 = 0;
                                break;
                        }

                    }
                }

                //出力用データを作成
                kpENCODE = System.Text.Encoding.GetEncoding(932);       //Shitf-JIS
                kpwkSTR = new System.Text.StringBuilder();

                // Marker line that starts the DSAA layout; it must be the first line of the file.
                kpwkSTR.Append("DSAA");
                kpwkSTR.Append(Environment.NewLine);
                // Column count first, then row count, matching the loops that write the body.
                kpwkSTR.Append(clsXRAINLIB.XRAIN_KEIDO_MAXCNT.ToString().Trim() + " " + clsXRAINLIB.XRAIN_IDO_MAXCNT.ToString().Trim());
                kpwkSTR.Append(Environment.NewLine);
                // The column range runs from KEIDO_S to KEIDO_E. The row-range line gives
                // INPUT_XRAIN_IDO_E first and INPUT_XRAIN_IDO_S second.
                kpwkSTR.Append(Common.INPUT_XRAIN_KEIDO_S.ToString() + " " + Common.INPUT_XRAIN_KEIDO_E.ToString());
                kpwkSTR.Append(Environment.NewLine);
                kpwkSTR.Append(Common.INPUT_XRAIN_IDO_E.ToString() + " " + Common.INPUT_XRAIN_IDO_S.ToString());
                kpwkSTR.Append(Environment.NewLine);
                // Value range found by the scan above, in the order minimum then maximum.
                kpwkSTR.Append(kpwkMIN0.ToString() + " " + kpwkMAX0.ToString());
                kpwkSTR.Append(Environment.NewLine);

                // Row order follows gOUTPUT_ASCIICSV_TYPE as in the other writers, while the
                // header above stays the same.
                if (Common.gOUTPUT_ASCIICSV_TYPE == 0)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {
                            kpDATA = " ";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }
                            switch (aTypeNo)
                            {
                                case 1:
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[kpa, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;
                            }
                        }
                        // Rows are separated by a blank line, and the last row ends with a single
                        // newline.
                        if (kpa == clsXRAINLIB.XRAIN_IDO_MAXCNT - 1)
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                        else
                        {
                            kpwkSTR.Append(Environment.NewLine + Environment.NewLine);
                        }
                    }
                }
                else if (Common.gOUTPUT_ASCIICSV_TYPE == 1)
                {
                    for (kpa = 0; kpa < clsXRAINLIB.XRAIN_IDO_MAXCNT; kpa++)
                    {
                        for (kpb = 0; kpb < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; kpb++)
                        {
                            kpDATA = " ";
                            if (kpb == 0)
                            {
                                kpDATA = "";
                            }

                            switch (aTypeNo)
                            {
                                case 1:
                                    kpwkSTR.Append(kpDATA + gSERIAL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 2:
                                    kpwkSTR.Append(kpDATA + gHOUR48_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 3:
                                    kpwkSTR.Append(kpDATA + gCUSTOM_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 4:
                                    kpwkSTR.Append(kpDATA + gSOIL_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 5:
                                    kpwkSTR.Append(kpDATA + gTANK1_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 6:
                                    kpwkSTR.Append(kpDATA + gTANK2_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                case 7:
                                    kpwkSTR.Append(kpDATA + gTANK3_RAIN_DATA[clsXRAINLIB.XRAIN_IDO_MAXCNT - kpa - 1, kpb].ToString().Trim());
                                    break;
                                default:
                                    kpwkSTR.Append(kpDATA + "0.0");
                                    break;
                            }
                        }
                        if (kpa == clsXRAINLIB.XRAIN_IDO_MAXCNT - 1)
                        {
                            kpwkSTR.Append(Environment.NewLine);
                        }
                        else
                        {
                            // The mirrored order uses the same blank-line separation between rows.
                            kpwkSTR.Append(Environment.NewLine + Environment.NewLine);
                        }
                    }
                }

                //ファイルを作成して保存
                System.IO.File.WriteAllText(kpOutPATH, kpwkSTR.ToString(), kpENCODE);
            }
            catch (System.Exception ex)
            {
                String kpDATA_2;
                kpDATA_2 = ex.Message;

                RTN = -6999;

                Common.gEXEC_STOP_FLAG = true;

                MessageBox.Show(kpDATA_2, "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return RTN;
        }



        //@@@@ LOWER_LIMIT
        public static int Check_LowereLimit_Data(double aLowereLimit)
        {
            // Marks each step 1 when its value times 60 exceeds aLowereLimit, otherwise 0; an
            // exact match stays 0. Example: value 0.05 gives 3.0, which is flagged for a limit of
            // 2 but not for a limit of 3. Returns 0 or -6998 and does not touch the stop flag.
            int RTN = 0;
            //--------------------
            try
            {
                // Sized from gSERIAL_RAIN_FLAG, which OUTPUT_SERIAL_RAIN_DATA has already resized
                // to the series length. The foreach walks the series itself, so a shorter flag
                // array throws and ends in -6998.
                Array.Resize(ref GSERIAL_LOWERELIMIT_FLAG, gSERIAL_RAIN_FLAG.Length);
                Array.Clear(GSERIAL_LOWERELIMIT_FLAG, 0, gSERIAL_RAIN_FLAG.Length);

                int kpa = 0;
                double kpwkDATAA;
                foreach (double kpwkDATA in clsXRAINLIB.gXRAIN_TIMECSV_DATA)
                {
                    kpwkDATAA = kpwkDATA;
                    GSERIAL_LOWERELIMIT_FLAG[kpa] = 0;
                    if ((kpwkDATAA * 60) > aLowereLimit)
                    {
                        GSERIAL_LOWERELIMIT_FLAG[kpa] = 1;
                    }
                    kpa = kpa + 1;
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA = ex.Message;
                RTN = -6998;
            }
            return RTN;
        }

        //@@@@ RESET
        public static int Check_ResetTime_Data(double aResetTime)
        {
            // Turns the lower-limit flags into the final continuous-rain flags. Step k is flagged
            // 1 when any lower-limit flag in the last kpReset steps, up to and including k, is
            // set. An event therefore stays open until aResetTime passes without a qualifying
            // step. The result is copied into gSERIAL_RAIN_FLAG. Returns 0 or -6999 without
            // raising the stop flag.
            int RTN = 0;
            //=======
            try
            {
                int kpa;
                int kpb;
                int kpd;
                int kpe;
                int kpf = 0;
                Array.Resize(ref GSERIAL_RESETTIME_FLAG, gSERIAL_RAIN_FLAG.Length);
                Array.Clear(GSERIAL_RESETTIME_FLAG, 0, gSERIAL_RAIN_FLAG.Length);

                int kpReset;
                // Window length in steps, truncated toward zero. Example: aResetTime 60 with step
                // length 10 gives 6, and 65 also gives 6. A reset time shorter than one step gives
                // 0, which leaves the window empty so every flag becomes 0.
                kpReset = (int)(aResetTime / clsXRAINLIB.gXRAIN_TIMECSV_DATETIMEDT);

                kpa = 0;
                foreach (int kpwkDATA in GSERIAL_LOWERELIMIT_FLAG)
                {
                    GSERIAL_RESETTIME_FLAG[kpa] = 0;
                    // The window starts kpReset-1 steps back, clamped at 0 near the start of the
                    // series. Example: kpReset 6 at step 10 checks steps 5 to 10, and at step 2
                    // checks steps 0 to 2.
                    kpd = kpa - kpReset + 1;
                    if (kpd < 0)
                    {
                        kpd = 0;
                    }
                    kpe = kpa;
                    kpf = 0;
                    for (kpb = kpd; kpb <= kpe; kpb++)
                    {
                        // One qualifying step anywhere in the window is enough, so the scan stops
                        // at the first hit.
                        if (GSERIAL_LOWERELIMIT_FLAG[kpb] == 1)
                        {
                            kpf = 1;
                            break;
                        }
                    }
                    if (kpf == 1)
                    {
                        GSERIAL_RESETTIME_FLAG[kpa] = 1;
                    }
                    else
                    {
                        GSERIAL_RESETTIME_FLAG[kpa] = 0;
                    }
                    kpa = kpa + 1;
                }

                kpa = 0;
                // Copying the finished flags into gSERIAL_RAIN_FLAG is what
                // OUTPUT_SERIAL_RAIN_DATA reads; both arrays have the same length after the
                // resizes above.
                foreach (int kpwkDATA in GSERIAL_RESETTIME_FLAG)
                {
                    gSERIAL_RAIN_FLAG[kpa] = kpwkDATA;
                    kpa = kpa + 1;
                }
            }
            catch (System.Exception ex)
            {
                String kpDATA = ex.Message;
                RTN = -6999;
            }
            return RTN;
        }

        //@@@@
        public static int Analize_SOIL_Data(double aTimeDt, double aRainData)
        {
            // Advances the three-tank model by one step of length aTimeDt with rain value
            // aRainData, using the SOIL_* parameters and the storages s11, s21 and s31. Tank 1
            // gains rain times aTimeDt and loses outflow above L1 and L2 plus a B1 share to tank
            // 2. Tank 2 loses outflow above L3 plus a B2 share to tank 3. Tank 3 loses outflow
            // above L4 and its B3 share.
            int RTN = 0;

            try
            {

                double h1;
                double h2;
                double h3;
                double t0;
                double t1;

                double kpa;
                double kpb;
                double kpc;
                double kpd;
                double kpH;
                

                double ra1;
                double ra2;
                double ra3;
                double ra4;
                double rL1;
                double rL2;
                double rL3;
                double rL4;
                double rb1;
                double rb2;
                double rb3;


                ra1 = SOIL_A1;
                ra2 = SOIL_A2;
                ra3 = SOIL_A3;
                ra4 = SOIL_A4;
                rL1 = SOIL_L1;
                rL2 = SOIL_L2;
                rL3 = SOIL_L3;
                rL4 = SOIL_L4;
                rb1 = SOIL_B1;
                rb2 = SOIL_B2;
                rb3 = SOIL_B3;

                // t0 is the per-unit rain value; it becomes a step amount when multiplied by
                // aTimeDt below.
                t0 = aRainData;


                // Heads above each outlet. Tank 1 has two outlets, and both heads are measured
                // from s11.
                kpa = s11 - rL1;
                kpb = s11 - rL2;
                kpc = s21 - rL3;

                kpd = s31 - rL4;
                //---------------
                if (kpa < 0)
                {
                    // Storage below an outlet produces no outflow rather than an inflow, so each
                    // negative head is cut to 0.
                    kpa = 0;
                }
                if (kpb < 0)
                {
                    kpb = 0;
                }
                if (kpc < 0)
                {
                    kpc = 0;
                }
                if (kpd < 0)
                {
                    kpd = 0;
                }

                // Combined outflow from both tank 1 outlets, still per 60 time units.
                kpH = ra1 * kpa + ra2 * kpb;

                // Worked example: aTimeDt 10, s11 80, L1 15, L2 60, A1 0.1, A2 0.15, B1 0.12 and
                // rain 0.5. The heads are 65 and 20, kpH is 9.5, and h1 = 0.98 times 80, minus
                // 9.5/6, plus 5, about 81.82.
                h1 = (1 - rb1 / 60 * aTimeDt) * s11 - kpH / 60 * aTimeDt + t0 * aTimeDt;
                h2 = (1 - rb2 / 60 * aTimeDt) * s21;
                // Tank 2 gains B1 times the old s11 scaled by aTimeDt/60, exactly the share tank 1
                // lost through its B1 term, so water moves down without being created.
                h2 = h2 - (ra3 * kpc) / 60 * aTimeDt + rb1 * s11 / 60 * aTimeDt;
                h3 = (1 - rb3 / 60 * aTimeDt) * s31;
                // Tank 3 likewise gains the B2 share tank 2 gave up, while its own B3 share leaves
                // the model.
                h3 = h3 - (ra4 * kpd) / 60 * aTimeDt + rb2 * s21 / 60 * aTimeDt;


                // Total storage of the three tanks, the value tracked as s4max and stored in
                // gSOIL_RAIN_DATA.
                t1 = h1 + h2 + h3;

                //--------------

                if (s1max < h1)
                {
                    // The maxima persist across calls until OUTPUT_SOIL_RAIN_DATA resets them for
                    // the next cell.
                    s1max = h1;
                }
                if (s2max < h2)
                {
                    s2max = h2;
                }
                if (s3max < h3)
                {
                    s3max = h3;
                }
                if (s4max < t1)
                {
                    s4max = t1;
                }

                // Storages are replaced only after all three new values are computed, so each
                // tank's update uses the previous step's storages rather than a mix of old and
                // new.
                s11 = h1;
                s21 = h2;
                s31 = h3;

            }
            catch (System.Exception ex)
            {
                String kpDATA = ex.Message;
                // A failure returns -6999 without raising the stop flag.
                RTN = -6999;
            }

            return RTN;
        }




    }
}
