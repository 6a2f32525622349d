/*
 * Finds the end marker of a GRIB2 record by scanning forward from the current stream position for
 * four consecutive '7' bytes. Read_Section8 accepts only case "A" from
 * clsGribDataType.SECTION8_CASE and logs an error for any other case. On a match it records 7777
 * in DATA_1_4, logs it, and returns true with the stream just past the marker. Reaching the end of
 * the stream first returns false.
 */
namespace Grib2Tools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [ComVisible(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public class Grib2Section8
    {
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_1_4;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DEF_SESSION = 8;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int ERROR_CODE = 0;
        /// <summary>
        /// Counts every byte scanned and is never reset in this class, so it grows across calls.
        /// </summary>
        private static int length = 0;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section8(System.IO.FileStream raf)
        {
            bool retcode = false;
            if (clsGribDataType.SECTION8_CASE == "A")
            {
                retcode = Read_Section8_A(raf);
            }
            else
            {
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ] CASE ERROR :" + clsGribDataType.SECTION8_CASE);
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            }
            return retcode;
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section8_A(System.IO.FileStream raf)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            int sevenCount = 0;
            // Bounding the loop by Position means ReadByte never reaches end of stream here.
            while (raf.Position < raf.Length)
            {
                sbyte octet = (sbyte) raf.ReadByte();
                length++;
                // '7' is 55, which fits in an sbyte, so the cast byte compares equal to it. Any
                // other byte resets the run; for example, the bytes 7 7 x 7 7 7 7 end the scan on
                // the last 7.
                if (octet == '7')
                {
                    sevenCount++;
                }
                else
                {
                    sevenCount = 0;
                }
                if (sevenCount == 4)
                {
                    DATA_1_4 = 7777;
                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    retcode = true;
                    break;
                }
            }
            return retcode;
        }
    }
}
