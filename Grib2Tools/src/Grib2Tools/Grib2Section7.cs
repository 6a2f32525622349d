/*
 * Reads the seventh section of a GRIB2 record and, when asked, unpacks its payload into integers
 * through a native library. Read_Section7 picks layout A or B from clsGribDataType.SECTION7_CASE.
 * Both layouts check the section number, then either skip the payload or read it into DATA_RAW and
 * hand it to decode_data (A) or decode2_data (B), which is given DATA_nn as its output buffer. The
 * decoder's output size, maxv and bit width come from static fields of Grib2Section5, so section 5
 * must have been read first in the same process. Results stay in static fields shared by all
 * callers.
 */
namespace Grib2Tools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), ComVisible(false)]
    public class Grib2Section7
    {
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_1_4;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_5;
        /// <summary>
        /// The payload bytes that follow the five header bytes, kept after decoding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static byte[] DATA_RAW;
        /// <summary>
        /// Output buffer handed to the decoder; its length is Grib2Section5.DATA_6_9.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int[] DATA_nn;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DEF_SESSION = 7;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int ERROR_CODE = 0;

        /// <summary>
        /// Callers pass lv as a pinned DATA_nn of nout ints and din as a pinned DATA_RAW of nin
        /// bytes. Neither reader checks the int these calls return.
        /// </summary>
        [DllImport("GribUnPack.dll", EntryPoint="decode_data"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static extern int decode_data(IntPtr lv, IntPtr din, int nin, int nout, int maxv, int nbit);
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DllImport("GribUnPack.dll", EntryPoint="decode2_data")]
        public static extern int decode2_data(IntPtr lv, IntPtr din, int nin, int nout, int maxv, int nbit);
        /// <summary>
        /// When aGetDataFlag is false the payload is skipped; when true it is read and decoded. An
        /// unknown case logs an error and returns false without reading.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section7(System.IO.FileStream raf, bool aGetDataFlag)
        {
            bool retcode = false;
            switch (clsGribDataType.SECTION7_CASE)
            {
                case "A":
                    retcode = Read_Section7_A(raf, aGetDataFlag);
                    break;

                case "B":
                    retcode = Read_Section7_B(raf, aGetDataFlag);
                    break;

                default:
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ] CASE ERROR :" + clsGribDataType.SECTION7_CASE);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    break;
            }
            return retcode;
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section7_A(System.IO.FileStream raf, bool aGetDataFlag)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            // On the skip path the length is used only if it is positive and smaller than the
            // whole file. Otherwise DATA_1_4 is set to 5 so it covers just the header, the payload
            // is not skipped, and the call still returns true.
            if (!aGetDataFlag)
            {
                if ((DATA_1_4 > 0) && (DATA_1_4 < raf.Length))
                {
                    SupportClass.Skip(raf, DATA_1_4 - 5);
                }
                else
                {
                    DATA_1_4 = 5;
                }
                retcode = true;
            }
            else
            {
                // The payload length excludes the five header bytes; for example, DATA_1_4 = 1005
                // reads 1000 bytes. This allocation is outside the try, so a length below 5 throws
                // to the caller.
                int length = DATA_1_4 - 5;
                DATA_RAW = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    DATA_RAW[i] = (byte) raf.ReadByte();
                }
                try
                {
                    int nin = DATA_1_4 - 5;
                    // nout, maxv and nbit come from Grib2Section5: DATA_6_9, DATA_13_14 and
                    // DATA_12.
                    int nout = Grib2Section5.DATA_6_9;
                    int maxv = Grib2Section5.DATA_13_14;
                    int nbit = Grib2Section5.DATA_12;
                    DATA_nn = new int[nout];
                    // Pinning keeps the garbage collector from moving the arrays while native code
                    // holds their addresses. The finally releases both handles even if the call
                    // throws.
                    GCHandle lv = GCHandle.Alloc(DATA_nn, GCHandleType.Pinned);
                    GCHandle din = GCHandle.Alloc(DATA_RAW, GCHandleType.Pinned);
                    try
                    {
                        decode_data(lv.AddrOfPinnedObject(), din.AddrOfPinnedObject(), nin, nout, maxv, nbit);
                    }
                    finally
                    {
                        lv.Free();
                        din.Free();
                    }

                    retcode = true;
                }
                catch (Exception exception)
                {
                    // Failures such as a missing DLL or entry point arrive here as exceptions.
                    // They are logged and turned into a false result, and DATA_nn is left in
                    // whatever state the failure left it.
                    string message = exception.Message;
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ] DECODE ERROR :" + message);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    retcode = false;
                }
            }
            // Logging runs on every path past the section check, including the skip path.
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section7_A_LogFile();
            }
            return retcode;
        }

        /// <summary>
        /// Logs only the length and the section number; decoded values are not written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Output_Section7_A_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
        }

        /// <summary>
        /// Matches layout A except that nbit comes from Grib2Section5.DATA_20, the native call is
        /// decode2_data, and a full garbage collection runs before logging.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section7_B(System.IO.FileStream raf, bool aGetDataFlag)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            if (!aGetDataFlag)
            {
                if ((DATA_1_4 > 0) && (DATA_1_4 < raf.Length))
                {
                    SupportClass.Skip(raf, DATA_1_4 - 5);
                }
                else
                {
                    DATA_1_4 = 5;
                }
                retcode = true;
            }
            else
            {
                int length = DATA_1_4 - 5;
                DATA_RAW = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    DATA_RAW[i] = (byte) raf.ReadByte();
                }
                try
                {
                    int nin = DATA_1_4 - 5;
                    int nout = Grib2Section5.DATA_6_9;
                    int maxv = Grib2Section5.DATA_13_14;
                    int nbit = Grib2Section5.DATA_20;
                    DATA_nn = new int[nout];
                    GCHandle lv = GCHandle.Alloc(DATA_nn, GCHandleType.Pinned);
                    GCHandle din = GCHandle.Alloc(DATA_RAW, GCHandleType.Pinned);
                    try
                    {
                        decode2_data(lv.AddrOfPinnedObject(), din.AddrOfPinnedObject(), nin, nout, maxv, nbit);
                    }
                    finally
                    {
                        lv.Free();
                        din.Free();
                    }

                    retcode = true;
                }
                catch (Exception exception)
                {
                    string message = exception.Message;
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 7 ] DECODE ERROR :" + message);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    retcode = false;
                }
            }
            // Runs on both the skip and decode paths, after the pinned handles have been freed.
            GC.Collect();
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section7_B_LogFile();
            }
            return retcode;
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static void Output_Section7_B_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
        }
    }
}
