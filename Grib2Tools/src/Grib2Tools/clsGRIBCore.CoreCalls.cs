/*
 * Takes the arguments of several GRIB2 and CSV reading calls, stores them in public static fields,
 * and then starts a matching worker that reads those fields back instead of taking parameters.
 * Core_Read_GRIB2_DataFileA and Core_Read_GRIB2_DataFileS call their workers directly on the
 * calling thread, while the TM, TMIDO, TMKEIDO, MESH and CSV entry points hand their worker to
 * RunParallelGRIBCore together with the entry point's own name. The fields must be filled before
 * the worker starts, and every call overwrites the values from the previous one.
 * Read_GRIB2_DataFileACore reads the data, loads the header, builds the time table and writes
 * output, returning a distinct negative code for each failing stage.
 */
using System;
using System.ComponentModel;
using Grib2Tools;

namespace Grib2Tools
{
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static partial class clsGRIBCore
        {

            #region 変数
            /// <summary>
            /// Parameters of the latest Core_Read_GRIB2_DataFileA call, which
            /// Read_GRIB2_DataFileACore copies into locals as its first step. A SkipCnt of 9999
            /// makes that worker stop after building the time table, with no output written.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileA_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileA_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileA_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileA_InfoFlagCore;

            /// <summary>
            /// Parameters for Read_GRIB2_DataFileSCore, set by Core_Read_GRIB2_DataFileS just
            /// before it calls the worker. The four double fields keep the bounds in the order the
            /// caller passes them: Ido_Start, Keido_Start, Ido_End, Keido_End.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileS_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileS_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileS_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileS_InfoFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileS_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileS_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileS_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileS_Keido_End;

            /// <summary>
            /// Same field set as the S group, filled by Core_Read_GRIB2_DataFileTM. Its worker runs
            /// through RunParallelGRIBCore rather than being called directly.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTM_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTM_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTM_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTM_InfoFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTM_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTM_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTM_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTM_Keido_End;

            /// <summary>
            /// Field set filled by Core_Read_GRIB2_DataFileTMIDO for Read_GRIB2_DataFileTMIDOCore,
            /// with the same layout as the TM group.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTMIDO_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTMIDO_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTMIDO_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTMIDO_InfoFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMIDO_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMIDO_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMIDO_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMIDO_Keido_End;

            /// <summary>
            /// Field set filled by Core_Read_GRIB2_DataFileTMKEIDO for
            /// Read_GRIB2_DataFileTMKEIDOCore, with the same layout as the TM group.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTMKEIDO_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileTMKEIDO_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTMKEIDO_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileTMKEIDO_InfoFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMKEIDO_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMKEIDO_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMKEIDO_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileTMKEIDO_Keido_End;

            /// <summary>
            /// Parameters for Read_CSV_DataFileSCore. Unlike the GRIB2 groups it carries an
            /// AppNumber and a ReadFlag instead of SkipCnt and InfoFlag. OutType is not among the
            /// values that Core_Read_CSV_DataFileS copies in.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_CSV_DataFileS_AppNumberCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_CSV_DataFileS_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_CSV_DataFileS_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_CSV_DataFileS_ReadFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_CSV_DataFileS_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_CSV_DataFileS_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_CSV_DataFileS_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_CSV_DataFileS_Keido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_CSV_DataFileS_OutType;

            /// <summary>
            /// Field set for Read_GRIB2_DataFileMESHCore. It matches the TM layout plus MeshType,
            /// which Core_Read_GRIB2_DataFileMESH stores last.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileMESH_InFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_Read_GRIB2_DataFileMESH_OutFileCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileMESH_SkipCntCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileMESH_InfoFlagCore;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileMESH_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileMESH_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileMESH_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double Core_Read_GRIB2_DataFileMESH_Keido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Read_GRIB2_DataFileMESH_MeshType;

            /// <summary>
            /// Skip count handed to FileRead_GRIB2_HeaderDataCore. Read_GRIB2_DataFileACore assigns
            /// it just before that call, so the header read sees the same skip count as the data
            /// read.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_FileRead_GRIB2_HeaderData_SkipCnt;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_Count_GRIB_HeaderData_GribSectionCnt;

            /// <summary>
            /// Parameters of Core_FileRead_CSV_Data, which FileRead_CSV_DataCore reads when
            /// RunParallelGRIBCore starts it.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_FileRead_CSV_Data_AppNumber;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string Core_FileRead_CSV_Data_FileName;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int Core_FileRead_CSV_Data_ReadFlag;

            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string FileWrite_GRIB_Data_OutFileName;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double FileWrite_GRIB_Data_Ido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double FileWrite_GRIB_Data_Keido_Start;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double FileWrite_GRIB_Data_Ido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static double FileWrite_GRIB_Data_Keido_End;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static int FileWrite_GRIB_Data_SkipCnt;

            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string gCSV_DATA_FILE;
            [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
            public static string gCSV_MOVE_FILE;
            #endregion

        /// <summary>
        /// Entry point for the A read. It stores its four arguments, then runs
        /// Read_GRIB2_DataFileACore synchronously on the calling thread.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileA(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag)
        {
            Core_Read_GRIB2_DataFileA_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileA_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileA_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileA_InfoFlagCore = aInfoFlag;

            // The worker's int status (0, -1, -2, -3, -9500 or -9999) is not passed on, because
            // this method returns void.
            Read_GRIB2_DataFileACore();
            return;
        }

        /// <summary>
        /// Entry point for the S read. It stores all eight arguments, then calls
        /// Read_GRIB2_DataFileSCore directly, the same way the A entry point does.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileS(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            Core_Read_GRIB2_DataFileS_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileS_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileS_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileS_InfoFlagCore = aInfoFlag;
            Core_Read_GRIB2_DataFileS_Ido_Start = aIdo_Start;
            Core_Read_GRIB2_DataFileS_Keido_Start = aKeido_Start;
            Core_Read_GRIB2_DataFileS_Ido_End = aIdo_End;
            Core_Read_GRIB2_DataFileS_Keido_End = aKeido_End;

            Read_GRIB2_DataFileSCore();
            return;
        }

        /// <summary>
        /// Entry point for the CSV S read. All eight fields must be assigned before the worker is
        /// handed off, because the worker takes no arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_CSV_DataFileS(int aAppNumber, string aInFile, string aOutFile, int aReadFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            Core_Read_CSV_DataFileS_AppNumberCore = aAppNumber;
            Core_Read_CSV_DataFileS_InFileCore = aInFile;
            Core_Read_CSV_DataFileS_OutFileCore = aOutFile;
            Core_Read_CSV_DataFileS_ReadFlagCore = aReadFlag;
            Core_Read_CSV_DataFileS_Ido_Start = aIdo_Start;
            Core_Read_CSV_DataFileS_Keido_Start = aKeido_Start;
            Core_Read_CSV_DataFileS_Ido_End = aIdo_End;
            Core_Read_CSV_DataFileS_Keido_End = aKeido_End;

                // The worker is passed as a method group, and the entry point's own name is passed
                // as the label string.
                RunParallelGRIBCore(Read_CSV_DataFileSCore, "Core_Read_CSV_DataFileS");
            return;
        }

        /// <summary>
        /// Entry point for the TM read. It stores the arguments, then hands
        /// Read_GRIB2_DataFileTMCore to RunParallelGRIBCore.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileTM(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            Core_Read_GRIB2_DataFileTM_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileTM_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileTM_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileTM_InfoFlagCore = aInfoFlag;
            Core_Read_GRIB2_DataFileTM_Ido_Start = aIdo_Start;
            Core_Read_GRIB2_DataFileTM_Keido_Start = aKeido_Start;
            Core_Read_GRIB2_DataFileTM_Ido_End = aIdo_End;
            Core_Read_GRIB2_DataFileTM_Keido_End = aKeido_End;

                RunParallelGRIBCore(Read_GRIB2_DataFileTMCore, "Core_Read_GRIB2_DataFileTM");
            return;
        }

        /// <summary>
        /// Entry point for the TMIDO read. It follows the same store-then-hand-off order as the TM
        /// entry point, using the TMIDO field set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileTMIDO(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            Core_Read_GRIB2_DataFileTMIDO_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileTMIDO_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileTMIDO_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileTMIDO_InfoFlagCore = aInfoFlag;
            Core_Read_GRIB2_DataFileTMIDO_Ido_Start = aIdo_Start;
            Core_Read_GRIB2_DataFileTMIDO_Keido_Start = aKeido_Start;
            Core_Read_GRIB2_DataFileTMIDO_Ido_End = aIdo_End;
            Core_Read_GRIB2_DataFileTMIDO_Keido_End = aKeido_End;

                RunParallelGRIBCore(Read_GRIB2_DataFileTMIDOCore, "Core_Read_GRIB2_DataFileTMIDO");
            return;
        }

        /// <summary>
        /// Entry point for the TMKEIDO read. It follows the same store-then-hand-off order, using
        /// the TMKEIDO field set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileTMKEIDO(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End)
        {
            Core_Read_GRIB2_DataFileTMKEIDO_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileTMKEIDO_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileTMKEIDO_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileTMKEIDO_InfoFlagCore = aInfoFlag;
            Core_Read_GRIB2_DataFileTMKEIDO_Ido_Start = aIdo_Start;
            Core_Read_GRIB2_DataFileTMKEIDO_Keido_Start = aKeido_Start;
            Core_Read_GRIB2_DataFileTMKEIDO_Ido_End = aIdo_End;
            Core_Read_GRIB2_DataFileTMKEIDO_Keido_End = aKeido_End;

                RunParallelGRIBCore(Read_GRIB2_DataFileTMKEIDOCore, "Core_Read_GRIB2_DataFileTMKEIDO");
            return;
        }

        /// <summary>
        /// Entry point for the MESH read. It stores the extra aMeshType argument along with the
        /// usual bounds before handing off the worker.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_Read_GRIB2_DataFileMESH(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aMeshType)
        {
            Core_Read_GRIB2_DataFileMESH_InFileCore = aInFile;
            Core_Read_GRIB2_DataFileMESH_OutFileCore = aOutFile;
            Core_Read_GRIB2_DataFileMESH_SkipCntCore = aSkipCnt;
            Core_Read_GRIB2_DataFileMESH_InfoFlagCore = aInfoFlag;
            Core_Read_GRIB2_DataFileMESH_Ido_Start = aIdo_Start;
            Core_Read_GRIB2_DataFileMESH_Keido_Start = aKeido_Start;
            Core_Read_GRIB2_DataFileMESH_Ido_End = aIdo_End;
            Core_Read_GRIB2_DataFileMESH_Keido_End = aKeido_End;
            Core_Read_GRIB2_DataFileMESH_MeshType = aMeshType;

                RunParallelGRIBCore(Read_GRIB2_DataFileMESHCore, "Core_Read_GRIB2_DataFileMESH");
            return;
        }

        /// <summary>
        /// Entry point for the CSV data read. It stores three values and runs FileRead_CSV_DataCore
        /// through RunParallelGRIBCore.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Core_FileRead_CSV_Data(int aAppNumber, string aInFile, int aReadFlag)
        {
            Core_FileRead_CSV_Data_AppNumber = aAppNumber;
            Core_FileRead_CSV_Data_FileName = aInFile;
            Core_FileRead_CSV_Data_ReadFlag = aReadFlag;

                RunParallelGRIBCore(FileRead_CSV_DataCore, "Core_FileRead_CSV_Data");
            return;
        }

        /// <summary>
        /// Runs the A read in stages and returns 0 on success. On failure it returns -9500 if the
        /// data read fails, -2 if the header read fails, -1 if the time table fails, -3 if the
        /// write fails, and -9999 if an exception is thrown. Example: with aSkipCnt 9999 it sets
        /// the category table flag, reads, loads the header, builds the time table and returns 0
        /// without writing; with aSkipCnt 0 it also converts and writes to aOutFile.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int Read_GRIB2_DataFileACore()
        {
            string aInFile = Core_Read_GRIB2_DataFileA_InFileCore;
            string aOutFile = Core_Read_GRIB2_DataFileA_OutFileCore;
            int aSkipCnt = Core_Read_GRIB2_DataFileA_SkipCntCore;
            int aInfoFlag = Core_Read_GRIB2_DataFileA_InfoFlagCore;

            try
            {
                // The flag is cleared on every call, so a previous 9999 run cannot leave it set
                // for a normal run.
                clsGrib2Control.GRIB2CATEGORY_TABLE_FLAG = false;
                // 9999 is a sentinel. It turns on the category table flag here and also suppresses
                // the write stage below.
                if (aSkipCnt == 9999)
                {
                    clsGrib2Control.GRIB2CATEGORY_TABLE_FLAG = true;
                }
                // The last argument is the literal 1. A false result ends the run with -9500
                // before any header work starts.
                bool result_flag = clsGrib2Control.GRIB2_ReadData(aInFile, aSkipCnt, aInfoFlag, 1);
                if (!result_flag)
                {
                    return -9500;
                }

                // This must be set before FileRead_GRIB2_HeaderDataCore runs, because that method
                // takes its skip count from this static field rather than from a parameter.
                Core_FileRead_GRIB2_HeaderData_SkipCnt = aSkipCnt;
                if (FileRead_GRIB2_HeaderDataCore() != 0)
                {
                    return -2;
                }
                // The time table is built into gGRIB_TimeTable only after the header has loaded
                // successfully. A nonzero result returns -1.
                if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
                {
                    return -1;
                }

            // When the sentinel is used, the run ends here after reading, with no conversion and
            // no output file.
            if (aSkipCnt != 9999)
            {
                // The conversion runs before the write, and its return value is not checked.
                Write_GRIB2_Convert_DataCore2();

                // Write_GRIB2_DataA is called through a GRIB2_ALL_ProcessDelegate with the output
                // path, info flag and skip count. Any nonzero result becomes -3.
                GRIB2_ALL_ProcessDelegate dlg = new GRIB2_ALL_ProcessDelegate(Write_GRIB2_DataA);
                if (dlg(aOutFile, aInfoFlag, aSkipCnt) != 0)
                {
                    return -3;
                }
            }

                // A full garbage collection is forced only when every stage has finished. Early
                // returns and exceptions skip it.
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                // The exception message goes to GRIB2LOG_DATA and ERROR_CODE is set to 9010. The
                // early-return failures above leave ERROR_CODE unchanged.
                string Msg = ex.Message;
                clsGrib2Control.GRIB2LOG_DATA.Append(Msg);
                ERROR_CODE = 9010;
                return -9999;
            }

            // This is reached only after every stage has succeeded, including runs where the 9999
            // sentinel skipped the write stage.
            return 0;
        }
        }

}
