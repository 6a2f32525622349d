/*
 * Converts GRIB2 or CSV input into output files through writer routines. Each entry point takes
 * its arguments from static fields set beforehand and returns 0, a negative status, or -9999 with
 * ERROR_CODE set. The three GRIB2 readers share one loop over the stream held in
 * clsGrib2Control.raf. Sections 0 and 1 are read only when a message starts and Sections 2 and 3
 * only when the previous pass asked for them, while Sections 4 to 7 are read on every pass; a peek
 * at the following bytes then sets which groups the next pass reads. A pass whose SELECT_OUT entry
 * is 1 builds the time table and header data and calls a writer delegate, and the CSV reader skips
 * the loop and calls the S writer once. Shared state includes clsGrib2Control.SECTION4_COUNTS,
 * GRIB2LOG_DATA and the g-prefixed globals that fill in a zero IDO or KEIDO range.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Grib2Tools
{
    public static partial class clsGRIBCore
    {
        /// <summary>
        /// Parses the GRIB2 file named in Core_Read_GRIB2_DataFileS_InFileCore record by record and
        /// writes each record selected in SELECT_OUT through Write_GRIB2_DataS when an output file
        /// is named. Returns 0 on completion, -1 if Make_Time_Data fails and -2 if the header read
        /// fails. Any exception, including those thrown here after a section reader fails, gives
        /// -9999 with ERROR_CODE 9020.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int Read_GRIB2_DataFileSCore()
        {
            string INPUT_FILE = Core_Read_GRIB2_DataFileS_InFileCore;
            string OUTPUT_FILE = Core_Read_GRIB2_DataFileS_OutFileCore;
            // SELECT_REC_NO is compared with the zero-based rec_count at the end of each pass, so
            // 0 stops after the first record and 2 stops after the third. The value 9999 also
            // changes the flag passed to Read_Section7.
            int SELECT_REC_NO = Core_Read_GRIB2_DataFileS_SkipCntCore;
            int INFO_FLAG = Core_Read_GRIB2_DataFileS_InfoFlagCore;
            double IDO_START = Core_Read_GRIB2_DataFileS_Ido_Start;
            double KEIDO_START = Core_Read_GRIB2_DataFileS_Keido_Start;
            double IDO_END = Core_Read_GRIB2_DataFileS_Ido_End;
            double KEIDO_END = Core_Read_GRIB2_DataFileS_Keido_End;

            // This starting value is never read, because each pass resets PARM_TYPE to 0 before
            // any use.
            int PARM_TYPE = 1;

            bool INIT_FLAG = false;

            try
            {
                // A fresh log buffer is made for each run. The catch block appends to it, so it
                // must exist before anything inside the try can throw.
                clsGrib2Control.GRIB2LOG_DATA = new StringBuilder();
                INIT_FLAG = clsGrib2Control.GRIB2_Initialize(INPUT_FILE);
                if (!INIT_FLAG)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    // A failed initialization is raised as an exception so that it ends in the
                    // catch below with -9999.
                    throw new ApplicationException("Grib2 data type to find end of types");
                }

                // A true result from initialization is not enough on its own; the stream field
                // must also be set.
                if (clsGrib2Control.raf == null)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    throw new ApplicationException("Grib2 called without file");
                }

                bool res;

                // When initialization leaves the stream more than four bytes in, the code steps
                // back four bytes and requires the Section 8 reader to accept them. The loop then
                // starts from wherever that reader leaves the position. At position 4 or less
                // nothing is checked.
                if (clsGrib2Control.raf.Position > 4)
                {
                    clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 4, SeekOrigin.Begin);
                    res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find end of record");
                    }
                }

                int rec_count = 0;
                // These two flags choose which section groups the next pass reads. Both start true
                // so that the first pass begins with Section 0.
                bool readSection0Flag = true;

                bool readSection2Flag = true;

                // SECTION4_COUNTS counts Section 4 blocks across the whole file and is also the
                // index into SELECT_OUT. It lives in clsGrib2Control and outlasts a run, so it is
                // reset here.
                clsGrib2Control.SECTION4_COUNTS = 0;

                while (clsGrib2Control.raf.Position < clsGrib2Control.raf.Length)
                {

                    // Lets the Windows message queue run once per pass, so a long file does not
                    // freeze the UI thread.
                    Application.DoEvents();

                    // In log mode (GRIB2LOG_FLAG true) PARM_TYPE stays 0, so every record is
                    // parsed and logged but none is written. Otherwise the SELECT_OUT entry is
                    // read before SECTION4_COUNTS is incremented: entry 0 governs the first
                    // product, entry 1 the second, and so on.
                    PARM_TYPE = 0;

                    if (!clsGrib2Control.GRIB2LOG_FLAG)
                    {
                        PARM_TYPE = clsParameterCategorys.SELECT_OUT[clsGrib2Control.SECTION4_COUNTS];
                    }

                    if (readSection0Flag)
                    {
                        // Sections 0 and 1 are read as a pair. A failure in any section reader
                        // closes the file and throws with that reader's ERROR_CODE in the message.
                        res = Grib2Section0.Read_Section0(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
                        }


                        res = Grib2Section1.Read_Section1(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
                        }

                    }
                    // Cleared on every pass, so only the peek below can ask for Sections 0 and 1
                    // again.
                    readSection0Flag = false;

                    if (readSection2Flag)
                    {
                        res = Grib2Section2.Read_Section2(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
                        }

                        res = Grib2Section3.Read_Section3(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
                        }
                    }

                    res = Grib2Section4.Read_Section4(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
                    }

                    // Incremented right after Section 4, so the next pass looks up the next
                    // SELECT_OUT entry.
                    clsGrib2Control.SECTION4_COUNTS += 1;


                    res = Grib2Section5.Read_Section5(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
                    }

                    res = Grib2Section6.Read_Section6(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
                    }

                    // With SELECT_REC_NO 9999, Section 7 is always read with false. Otherwise true
                    // is passed only for selected records, that is, when PARM_TYPE is 1.
                    if (SELECT_REC_NO == 9999)
                    {
                        res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);

                    }
                    else
                    {
                        if (PARM_TYPE == 1)
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, true);
                        }
                        else
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
                        }
                    }
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
                    }



                    // The log counts from one: rec_count 0 appears as Record count 1.
                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", rec_count + 1);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                    // A position past the stream length means the Section 7 reader went beyond the
                    // data. The run logs this, rewinds and leaves the loop, so the record just
                    // parsed is not written and the method still returns 0 after closing the file.
                    if (clsGrib2Control.raf.Position > clsGrib2Control.raf.Length)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ ending 7777 missing ----------");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.raf.Seek(0, SeekOrigin.Begin);
                        break;
                    }

                    // Peeks at the next four bytes to decide what the following pass must read.
                    int tmpData = GribNumbers.int4(clsGrib2Control.raf);

                    // A match with this constant is logged as Section 8 and treated as the end of
                    // a message. Both flags return to true, so the next pass starts at Section 0.
                    // These four bytes are consumed, not rewound.
                    if (tmpData == 926365495)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                        readSection0Flag = true;
                        readSection2Flag = true;
                    }
                    else
                    {
                        // When there is no match, one more byte is read and the position moves
                        // back five bytes, to where the four-byte read began, so the next section
                        // reader sees its own header. For example, reads starting at 1000 leave
                        // the position at 1005, and the seek returns it to 1000.
                        int tmpInt4 = GribNumbers.int1(clsGrib2Control.raf);

                        clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 5, SeekOrigin.Begin);

                        // The fifth byte picks the restart point. A value of 3 makes the next pass
                        // skip Sections 0 and 1 but run the Section 2 and 3 readers. A value of 4
                        // makes it start straight at Section 4. Any other value must read as
                        // Section 8 at this position, or the run fails.
                        if (tmpInt4 == 3)
                        {
                            readSection0Flag = false;
                            readSection2Flag = true;
                        }
                        else if (tmpInt4 == 4)
                        {
                            readSection0Flag = false;
                            readSection2Flag = false;
                        }
                        else
                        {
                            // Read_Section8 starts at the rewound position, so it sees the same
                            // four bytes that failed the comparison above.
                            res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                            if (res)
                            {
                                readSection0Flag = true;
                                readSection2Flag = true;
                            }
                            else
                            {
                                clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Read_Section8 error ----------");
                                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                                clsGrib2Control.GRIB2_CloseFile();
                                throw new ApplicationException("Grib2 failed to find end of record");
                            }
                        }
                    }

                    // Only selected records reach the output steps. Make_Time_Data fills
                    // gGRIB_TimeTable before the header read. If either step fails, the method
                    // returns -1 or -2 at once rather than through the catch, so ERROR_CODE is not
                    // set by this method.
                    if (PARM_TYPE == 1)
                    {
                        if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -1;
                        }
                        // The header reader's skip count is rec_count - 1, so the first record
                        // (rec_count 0) passes -1 and the fourth record passes 2.
                        Core_FileRead_GRIB2_HeaderData_SkipCnt = rec_count - 1;
                        if (FileRead_GRIB2_HeaderDataCore() != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -2;
                        }

                        // A blank or whitespace-only output name skips writing, but the time table
                        // and header data are still built for the record.
                        if (OUTPUT_FILE.Trim() != "")
                        {

                            clsGRIBCore.Write_GRIB2_Convert_DataCore2();

                            // A range given as 0 to 0 means the globals are used instead. The
                            // locals keep the replaced values, so unless the globals are both zero
                            // too, the range taken for the first written record is reused for
                            // later ones. For example, IDO 0/0 with gIdo 20/50 becomes 20/50 and
                            // stays that way.
                            if (IDO_START == 0 && IDO_END == 0)
                            {
                                IDO_START = gIdo_Start;
                                IDO_END = gIdo_End;
                            }

                            if (KEIDO_START == 0 && KEIDO_END == 0)
                            {
                                KEIDO_START = gKeido_Start;
                                KEIDO_END = gKeido_End;
                            }

                            // The delegate is invoked synchronously and receives the zero-based
                            // record number and PARM_TYPE. A nonzero return is turned into an
                            // exception, which the catch converts to -9999 after calling
                            // GRIB2_CloseFile.
                            clsGRIBCore.GRIB2_SELECT_ProcessDelegate dlg = new clsGRIBCore.GRIB2_SELECT_ProcessDelegate(clsGRIBCore.Write_GRIB2_DataS);
                            int DLG_RTN = dlg(OUTPUT_FILE, IDO_START, KEIDO_START, IDO_END, KEIDO_END, rec_count, PARM_TYPE);
                            if (DLG_RTN != 0)
                            {
                                throw new NotSupportedException("Grib2 failed to find data of record");
                            }
                        }
                        // Runs after each selected record, whether or not an output file was
                        // named, and not on unselected passes.
                        GC.Collect();
                    }

                   
                    // Checked after any output, so the record numbered SELECT_REC_NO is processed
                    // before the loop stops. A value that no record reaches lets the loop run to
                    // the end of the stream.
                    if (rec_count == SELECT_REC_NO)
                    {
                        break;
                    }
                    rec_count++;
                }
                // Normal exit path, reached whether the loop ended on stream length, on the
                // selected record or on the past-the-end break.
                clsGrib2Control.GRIB2_CloseFile();
            }
            catch (Exception ex)
            {
                // Every exception calls GRIB2_CloseFile here, even when a section failure already
                // called it before throwing. Only the message text is appended to the log.
                string errMsg = ex.Message;
                clsGrib2Control.GRIB2_CloseFile();
                clsGrib2Control.GRIB2LOG_DATA.Append(errMsg);
                ERROR_CODE = 9020;

                return -9999;
            }

            return 0;
     }

        /// <summary>
        /// Reads the CSV file through Core_FileRead_CSV_Data and, when an output name is set,
        /// writes it once through Write_GRIB2_DataS, the writer the S reader also uses. Returns 0,
        /// or -9999 with ERROR_CODE 9020 if anything throws. No GRIB2 file is opened or closed
        /// here, and nothing is appended to GRIB2LOG_DATA.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Read_CSV_DataFileSCore()
        {
            int APP_NUMBER = Core_Read_CSV_DataFileS_AppNumberCore;
            string INPUT_FILE = Core_Read_CSV_DataFileS_InFileCore;
            string OUTPUT_FILE = Core_Read_CSV_DataFileS_OutFileCore;
            int READ_FLAG = Core_Read_CSV_DataFileS_ReadFlagCore;
            double IDO_START = Core_Read_CSV_DataFileS_Ido_Start;
            double KEIDO_START = Core_Read_CSV_DataFileS_Keido_Start;
            double IDO_END = Core_Read_CSV_DataFileS_Ido_End;
            double KEIDO_END = Core_Read_CSV_DataFileS_Keido_End;

            int OUTPUT_TYPE = Core_Read_CSV_DataFileS_OutType;

            try
            {


                // Only an exception from the CSV read stops the run before the output step.
                Core_FileRead_CSV_Data(
                                        APP_NUMBER,
                                        INPUT_FILE,
                                        READ_FLAG
                                      );

                if (OUTPUT_FILE.Trim() != "")
                {
                    // The same 0-to-0 rule as in the GRIB2 readers applies: both bounds are taken
                    // from the globals as they stand after the CSV read.
                    if (IDO_START == 0 && IDO_END == 0)
                    {
                        IDO_START = gIdo_Start;
                        IDO_END = gIdo_End;
                    }

                    if (KEIDO_START == 0 && KEIDO_END == 0)
                    {
                        KEIDO_START = gKeido_Start;
                        KEIDO_END = gKeido_End;
                    }

                    int INFO_FLAG = 0;


                    // The writer's record-number slot gets INFO_FLAG, fixed at 0, and its
                    // PARM_TYPE slot gets OUTPUT_TYPE from Core_Read_CSV_DataFileS_OutType. So the
                    // CSV data is written as record 0 with the caller's type instead of a
                    // SELECT_OUT value.
                    clsGRIBCore.GRIB2_SELECT_ProcessDelegate dlg = new clsGRIBCore.GRIB2_SELECT_ProcessDelegate(clsGRIBCore.Write_GRIB2_DataS);
                    int DLG_RTN = dlg(
                                            OUTPUT_FILE,
                                            IDO_START,
                                            KEIDO_START,
                                            IDO_END,
                                            KEIDO_END,
                                            INFO_FLAG,
                                            OUTPUT_TYPE
                                        );

                    // A nonzero writer result becomes an exception, so it ends in the same -9999
                    // return.
                    if (DLG_RTN != 0)
                    {
                        throw new NotSupportedException("Grib2 failed to find data of record");
                    }
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Uses the same ERROR_CODE 9020 as Read_GRIB2_DataFileSCore.
                string errMsg = ex.Message;
                ERROR_CODE = 9020;

                return -9999;
            }

            return 0;

        }

        /// <summary>
        /// Runs the same section loop as Read_GRIB2_DataFileSCore but hands each selected record to
        /// Write_GRIB2_DataTM. After the loop it makes one more call, to Write_GRIB2_DataTM_TIME,
        /// with the final record count. It has no check for an empty output name. Errors return
        /// -9999 with ERROR_CODE 9030, and the -1 and -2 returns from the time-table and header
        /// steps skip the final call.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int Read_GRIB2_DataFileTMCore()
        {
            string INPUT_FILE = Core_Read_GRIB2_DataFileTM_InFileCore;
            string OUTPUT_FILE = Core_Read_GRIB2_DataFileTM_OutFileCore;
            // The same stopping rule as the S reader: the pass whose zero-based rec_count equals
            // this value is the last one.
            int SELECT_REC_NO = Core_Read_GRIB2_DataFileTM_SkipCntCore;
            int INFO_FLAG = Core_Read_GRIB2_DataFileTM_InfoFlagCore;
            double IDO_START = Core_Read_GRIB2_DataFileTM_Ido_Start;
            double KEIDO_START = Core_Read_GRIB2_DataFileTM_Keido_Start;
            double IDO_END = Core_Read_GRIB2_DataFileTM_Ido_End;
            double KEIDO_END = Core_Read_GRIB2_DataFileTM_Keido_End;

            int PARM_TYPE = 1;

            try
            {
                clsGrib2Control.GRIB2LOG_DATA = new StringBuilder();
                bool INIT_FLAG = clsGrib2Control.GRIB2_Initialize(INPUT_FILE);
                if (!INIT_FLAG)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    throw new ApplicationException("Grib2 data type to find end of types");
                }

                if (clsGrib2Control.raf == null)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    throw new ApplicationException("Grib2 called without file");
                }

                bool res;

                // A stream that initialization leaves past byte 4 must show a valid Section 8 four
                // bytes back, or the run fails.
                if (clsGrib2Control.raf.Position > 4)
                {
                    clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 4, SeekOrigin.Begin);
                    res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find end of record");
                    }
                }

                int rec_count = 0;
                bool readSection0Flag = true;
                bool readSection2Flag = true;

                // Reset because the SELECT_OUT lookups index from it, starting at 0 for this file.
                clsGrib2Control.SECTION4_COUNTS = 0;

                while (clsGrib2Control.raf.Position < clsGrib2Control.raf.Length)
                {
                    Application.DoEvents();

                    PARM_TYPE = 0;

                    // In log mode PARM_TYPE stays 0, which also means no per-record TM output is
                    // produced.
                    if (!clsGrib2Control.GRIB2LOG_FLAG)
                    {
                        PARM_TYPE = clsParameterCategorys.SELECT_OUT[clsGrib2Control.SECTION4_COUNTS];
                    }

                    if (readSection0Flag)
                    {
                        res = Grib2Section0.Read_Section0(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
                        }


                        res = Grib2Section1.Read_Section1(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
                        }

                    }

                    // Sections 0 and 1 are read again only after the peek below finds the end of a
                    // message.
                    readSection0Flag = false;

                    if (readSection2Flag)
                    {
                        res = Grib2Section2.Read_Section2(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
                        }

                        res = Grib2Section3.Read_Section3(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
                        }
                    }

                    res = Grib2Section4.Read_Section4(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
                    }

                    clsGrib2Control.SECTION4_COUNTS += 1;

                    res = Grib2Section5.Read_Section5(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
                    }

                    res = Grib2Section6.Read_Section6(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
                    }

                    // The value 9999 makes every Section 7 read use false, whatever the selection.
                    if (SELECT_REC_NO == 9999)
                    {
                        res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);

                    }
                    else
                    {
                        if (PARM_TYPE == 1)
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, true);
                        }
                        else
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
                        }
                    }
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
                    }


                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", rec_count + 1);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                    // Leaving the loop here still reaches the Write_GRIB2_DataTM_TIME call below.
                    // Because the increment is skipped, rec_count equals this pass's index.
                    if (clsGrib2Control.raf.Position > clsGrib2Control.raf.Length)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ ending 7777 missing ----------");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.raf.Seek(0, SeekOrigin.Begin);
                        break;
                    }

                    // The same peek as the S reader: a match with the constant consumes the four
                    // bytes and restarts at Section 0.
                    int tmpData = GribNumbers.int4(clsGrib2Control.raf);

                    if (tmpData == 926365495)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                        readSection0Flag = true;
                        readSection2Flag = true;
                    }
                    else
                    {
                        int tmpInt4 = GribNumbers.int1(clsGrib2Control.raf);

                        // Rewinds the four-plus-one bytes of the peek, for example from 2005 back
                        // to 2000.
                        clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 5, SeekOrigin.Begin);

                        // A fifth byte of 3 reruns Sections 2 and 3, 4 goes straight to Section 4,
                        // and any other value must read as Section 8.
                        if (tmpInt4 == 3)
                        {
                            readSection0Flag = false;
                            readSection2Flag = true;
                        }
                        else if (tmpInt4 == 4)
                        {
                            readSection0Flag = false;
                            readSection2Flag = false;
                        }
                        else
                        {


                            res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                            if (res)
                            {
                                readSection0Flag = true;
                                readSection2Flag = true;
                            }
                            else
                            {
                                clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Read_Section8 error ----------");
                                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                                clsGrib2Control.GRIB2_CloseFile();
                                throw new ApplicationException("Grib2 failed to find end of record");
                            }
                        }
                    }

                    // Selected records build the time table and header data and are then converted
                    // and written. Unlike the S reader, there is no blank-name guard here.
                    if (PARM_TYPE == 1)
                    {
                        if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -1;
                        }
                        // Record 0 passes -1 as the skip count, and record 5 passes 4.
                        Core_FileRead_GRIB2_HeaderData_SkipCnt = rec_count - 1;
                        if (FileRead_GRIB2_HeaderDataCore() != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -2;
                        }

                        Write_GRIB2_Convert_DataCore2();

                        // Zero ranges are replaced from the globals, and the replacement carries
                        // into later records and into the final call after the loop. If no record
                        // is selected, the ranges reach that call unchanged, possibly still 0 to
                        // 0.
                        if (IDO_START == 0 && IDO_END == 0)
                        {
                            IDO_START = gIdo_Start;
                            IDO_END = gIdo_End;
                        }

                        if (KEIDO_START == 0 && KEIDO_END == 0)
                        {
                            KEIDO_START = gKeido_Start;
                            KEIDO_END = gKeido_End;
                        }

                        // Called synchronously with the same argument layout as the S writer,
                        // using rec_count as the record index.
                        clsGRIBCore.GRIB2_TM_ProcessDelegate dlg = new clsGRIBCore.GRIB2_TM_ProcessDelegate(clsGRIBCore.Write_GRIB2_DataTM);
                        int DLG_RTN = dlg(
                                                OUTPUT_FILE,
                                                IDO_START,
                                                KEIDO_START,
                                                IDO_END,
                                                KEIDO_END,
                                                rec_count,
                                                PARM_TYPE
                                             );

                        if (DLG_RTN != 0)
                        {
                            throw new NotSupportedException("Grib2 failed to find data of record");
                        }
                        GC.Collect();
                    }
                    // The break comes before the increment, so rec_count holds SELECT_REC_NO for
                    // the final call.
                    if (rec_count == SELECT_REC_NO)
                    {
                        break;
                    }

                    // When the loop ends on stream length, the last increment leaves rec_count
                    // equal to the number of passes; for example, three records give 3.
                    rec_count++;
                }
                // GRIB2_CloseFile is called before the final writer call, not after it.
                clsGrib2Control.GRIB2_CloseFile();

                // Called once per run, after all per-record writes. It receives the rec_count left
                // by the loop and a fixed 1 in the slot where the per-record calls pass PARM_TYPE.
                clsGRIBCore.GRIB2_TM_TIME_ProcessDelegate dlg2 =  new clsGRIBCore.GRIB2_TM_TIME_ProcessDelegate(clsGRIBCore.Write_GRIB2_DataTM_TIME);
                int DLG_RTN2 = dlg2(
                                    OUTPUT_FILE,
                                    IDO_START,
                                    KEIDO_START,
                                    IDO_END,
                                    KEIDO_END,
                                    rec_count,
                                    1
                                );

                // A nonzero result here is reported the same way as a per-record failure, through
                // the catch.
                if (DLG_RTN2 != 0)
                {
                    throw new NotSupportedException("Grib2 failed to find data of record");
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                // GRIB2_CloseFile is called here even when the failure came from the final writer
                // after the file was already closed. ERROR_CODE 9030 marks this reader.
                string errMsg = ex.Message;
                clsGrib2Control.GRIB2_CloseFile();
                clsGrib2Control.GRIB2LOG_DATA.Append(errMsg);
                ERROR_CODE = 9030;

                return -9999;
            }
            return 0;
        }

        /// <summary>
        /// Runs the same loop again, writing each selected record through Write_GRIB2_DataTMIDO. It
        /// has no blank-name guard and no closing writer call after the loop. Errors return -9999
        /// with ERROR_CODE 9040.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int Read_GRIB2_DataFileTMIDOCore()
        {
            string INPUT_FILE = Core_Read_GRIB2_DataFileTMIDO_InFileCore;
            string OUTPUT_FILE = Core_Read_GRIB2_DataFileTMIDO_OutFileCore;
            // An inclusive stop index; the value 9999 also forces the false flag on every Section
            // 7 read.
            int SELECT_REC_NO = Core_Read_GRIB2_DataFileTMIDO_SkipCntCore;
            int INFO_FLAG = Core_Read_GRIB2_DataFileTMIDO_InfoFlagCore;
            double IDO_START = Core_Read_GRIB2_DataFileTMIDO_Ido_Start;
            double KEIDO_START = Core_Read_GRIB2_DataFileTMIDO_Keido_Start;
            double IDO_END = Core_Read_GRIB2_DataFileTMIDO_Ido_End;
            double KEIDO_END = Core_Read_GRIB2_DataFileTMIDO_Keido_End;

            int PARM_TYPE = 1;
            try
            {
                clsGrib2Control.GRIB2LOG_DATA = new StringBuilder();
                bool INIT_FLAG = clsGrib2Control.GRIB2_Initialize(INPUT_FILE);
                if (!INIT_FLAG)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    throw new ApplicationException("Grib2 data type to find end of types");
                }

                if (clsGrib2Control.raf == null)
                {
                    clsGrib2Control.GRIB2_CloseFile();
                    throw new ApplicationException("Grib2 called without file");
                }

                bool res;

                // The same initialization-position check as the other GRIB2 readers: more than
                // four bytes in requires a Section 8 four bytes back.
                if (clsGrib2Control.raf.Position > 4)
                {
                    clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 4, SeekOrigin.Begin);
                    res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find end of record");
                    }
                }

                int rec_count = 0;
                bool readSection0Flag = true;

                bool readSection2Flag = true;

                // Reset so that SELECT_OUT is indexed from 0 for this file.
                clsGrib2Control.SECTION4_COUNTS = 0;

                while (clsGrib2Control.raf.Position < clsGrib2Control.raf.Length)
                {
                    Application.DoEvents();

                    PARM_TYPE = 0;

                    // The lookup happens before this pass's Section 4 is read, so the second
                    // product in the file uses entry 1.
                    if (!clsGrib2Control.GRIB2LOG_FLAG)
                    {
                        PARM_TYPE = clsParameterCategorys.SELECT_OUT[clsGrib2Control.SECTION4_COUNTS];
                    }

                    if (readSection0Flag)
                    {
                        res = Grib2Section0.Read_Section0(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
                        }


                        res = Grib2Section1.Read_Section1(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
                        }

                    }

                    readSection0Flag = false;

                    if (readSection2Flag)
                    {
                        res = Grib2Section2.Read_Section2(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
                        }

                        res = Grib2Section3.Read_Section3(clsGrib2Control.raf);
                        if (!res)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            throw new ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
                        }
                    }

                    res = Grib2Section4.Read_Section4(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
                    }

                    // Advances the SELECT_OUT index for the next pass.
                    clsGrib2Control.SECTION4_COUNTS += 1;

                    res = Grib2Section5.Read_Section5(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
                    }

                    res = Grib2Section6.Read_Section6(clsGrib2Control.raf);
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
                    }

                    if (SELECT_REC_NO == 9999)
                    {
                        res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);

                    }
                    else
                    {
                        // Selected records get Section 7 read with true.
                        if (PARM_TYPE == 1)
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, true);
                        }
                        else
                        {
                            res = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
                        }
                    }
                    if (!res)
                    {
                        clsGrib2Control.GRIB2_CloseFile();
                        throw new ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
                    }


                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", rec_count + 1);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                    // For a position past the end, the run logs it, rewinds to 0 and leaves the
                    // loop, and the method then returns 0 without writing this record.
                    if (clsGrib2Control.raf.Position > clsGrib2Control.raf.Length)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ ending 7777 missing ----------");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.raf.Seek(0, SeekOrigin.Begin);
                        break;
                    }

                    // Peeks at the next four bytes to choose the next pass's starting section.
                    int tmpData = GribNumbers.int4(clsGrib2Control.raf);

                    if (tmpData == 926365495)
                    {
                        clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                        clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
                        clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                        readSection0Flag = true;
                        readSection2Flag = true;
                    }
                    else
                    {
                        int tmpInt4 = GribNumbers.int1(clsGrib2Control.raf);

                        // Moves back to the start of the peek so the next reader sees the full
                        // section header.
                        clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 5, SeekOrigin.Begin);

                        // A value of 3 reruns Sections 2 and 3 next, and 4 starts the next pass at
                        // Section 4.
                        if (tmpInt4 == 3)
                        {
                            readSection0Flag = false;
                            readSection2Flag = true;
                        }
                        else if (tmpInt4 == 4)
                        {
                            readSection0Flag = false;
                            readSection2Flag = false;
                        }
                        else
                        {


                            // For any other fifth byte, these bytes must form Section 8, or the
                            // run ends with -9999.
                            res = Grib2Section8.Read_Section8(clsGrib2Control.raf);
                            if (res)
                            {
                                readSection0Flag = true;
                                readSection2Flag = true;
                            }
                            else
                            {
                                clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Read_Section8 error ----------");
                                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                                clsGrib2Control.GRIB2_CloseFile();
                                throw new ApplicationException("Grib2 failed to find end of record");
                            }
                        }
                    }

                    // The output block, reached only for selected records.
                    if (PARM_TYPE == 1)
                    {
                        if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -1;
                        }
                        // The skip count trails rec_count by one, so record 0 passes -1.
                        Core_FileRead_GRIB2_HeaderData_SkipCnt = rec_count - 1;
                        if (FileRead_GRIB2_HeaderDataCore() != 0)
                        {
                            clsGrib2Control.GRIB2_CloseFile();
                            return -2;
                        }

                        Write_GRIB2_Convert_DataCore2();

                        // Zero-range defaults come from the globals and are kept for later
                        // records.
                        if (IDO_START == 0 && IDO_END == 0)
                        {
                            IDO_START = gIdo_Start;
                            IDO_END = gIdo_End;
                        }

                        if (KEIDO_START == 0 && KEIDO_END == 0)
                        {
                            KEIDO_START = gKeido_Start;
                            KEIDO_END = gKeido_End;
                        }

                        // Invoked synchronously with the zero-based record number and PARM_TYPE,
                        // which is 1 on this path.
                        clsGRIBCore.GRIB2_TM_IDO_ProcessDelegate dlg = new clsGRIBCore.GRIB2_TM_IDO_ProcessDelegate(clsGRIBCore.Write_GRIB2_DataTMIDO);
                        int DLG_RTN = dlg(
                                                OUTPUT_FILE,
                                                IDO_START,
                                                KEIDO_START,
                                                IDO_END,
                                                KEIDO_END,
                                                rec_count,
                                                PARM_TYPE
                                            );

                        if (DLG_RTN != 0)
                        {
                            throw new NotSupportedException("Grib2 failed to find data of record");
                        }
                        GC.Collect();
                    }
                    // An inclusive stop: the selected record is written before the break.
                    if (rec_count == SELECT_REC_NO)
                    {
                        break;
                    }

                    rec_count++;
                }
                // Only the normal path reaches this call; the early -1 and -2 returns call
                // GRIB2_CloseFile themselves before returning.
                clsGrib2Control.GRIB2_CloseFile();

            }
            catch (Exception ex)
            {
                // ERROR_CODE 9040 marks this reader, and the exception message is added to the
                // log.
                string errMsg = ex.Message;
                clsGrib2Control.GRIB2_CloseFile();
                clsGrib2Control.GRIB2LOG_DATA.Append(errMsg);
                ERROR_CODE = 9040;


                return -9999;
            }
            return 0;
        }
    }
}
