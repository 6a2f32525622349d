/*
 * Reads the sixth section of a GRIB2 record into static fields, and Read_Section6 chooses layout A
 * or B from clsGribDataType.SECTION6_CASE. Both layouts read a four-byte length and a section
 * number, fail with ERROR_CODE set when the number is not DEF_SESSION, and read one more byte into
 * DATA_6. Layout B then copies the remaining bytes of the section into DATA_BITMAPnn, so it leaves
 * the stream at the end of the section. Each call overwrites the shared fields and, when logging
 * is on, appends a header dump to clsGrib2Control.GRIB2LOG_DATA.
 */
namespace Grib2Tools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [EditorBrowsable(EditorBrowsableState.Never), ComVisible(false), Browsable(false)]
    internal class Grib2Section6
    {
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_1_4;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_5;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_6;
        /// <summary>
        /// Filled only by layout B, one byte per element, so each value lies in 0 to 255.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int[] DATA_BITMAPnn;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DEF_SESSION = 6;
        /// <summary>
        /// Set to -9900 on a section-number mismatch and never reset in this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int ERROR_CODE = 0;

        /// <summary>
        /// An unknown case logs an error and returns false without reading the stream.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section6(System.IO.FileStream raf)
        {
            bool retcode = false;
            switch (clsGribDataType.SECTION6_CASE)
            {
                case "A":
                    retcode = Read_Section6_A(raf);
                    break;

                case "B":
                    retcode = Read_Section6_B(raf);
                    break;

                default:
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 6 ] CASE ERROR :" + clsGribDataType.SECTION6_CASE);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    break;
            }
            return retcode;
        }

        /// <summary>
        /// Consumes exactly six bytes whatever DATA_1_4 says, so any further bytes the length
        /// covers stay unread in the stream.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section6_A(System.IO.FileStream raf)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 6 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 6 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            DATA_6 = GribNumbers.int1(raf);
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section6_A_LogFile();
            }
            retcode = true;
            return retcode;
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Output_Section6_A_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      6    : {0}", DATA_6);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
        }

        /// <summary>
        /// Consumes the whole section: the six header bytes plus DATA_1_4 - 6 bitmap bytes.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section6_B(System.IO.FileStream raf)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 6 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            // On a mismatch the stream stays just after octet 5, and DATA_6 and DATA_BITMAPnn keep
            // their earlier values.
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 6 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            DATA_6 = GribNumbers.int1(raf);
            // The length counts the six bytes already read; for example, DATA_1_4 = 100 leaves 94
            // bitmap bytes, and a length of exactly 6 gives an empty bitmap.
            int bitmapLength = DATA_1_4 - 6;
            DATA_BITMAPnn = new int[bitmapLength];
            for (int i = 0; i < bitmapLength; i++)
            {
                // Past the end of the stream ReadByte returns -1, which this cast stores as 255.
                DATA_BITMAPnn[i] = (byte) raf.ReadByte();
            }
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section6_B_LogFile();
            }
            retcode = true;
            return retcode;
        }

        /// <summary>
        /// Logs only the header fields; no bitmap bytes are written to the log.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Output_Section6_B_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      6    : {0}", DATA_6);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
        }
    }
}
