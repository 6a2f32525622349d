/*
 * Reads the fifth section of a GRIB2 record from the current stream position into static fields,
 * and clsGribDataType.SECTION5_CASE chooses one of two fixed layouts. Read_Section5 sends control
 * to the A or B reader. Each reader reads a length and a section number, and stops with ERROR_CODE
 * set if that number is not DEF_SESSION. Otherwise it reads the rest of its layout in order and,
 * when clsGrib2Control.GRIB2LOG_FLAG is set, appends a field dump to
 * clsGrib2Control.GRIB2LOG_DATA. The values live in static fields shared by the whole process, so
 * each call overwrites the last. Grib2Section7 reads DATA_6_9, DATA_12, DATA_13_14 and DATA_20
 * from here, so this section must be read before section 7.
 */
namespace Grib2Tools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), ComVisible(false)]
    internal class Grib2Section5
    {
        /// <summary>
        /// Each DATA_ name gives the octet range the value occupies in the section, matching the
        /// labels the log dumps print. DATA_1_4 is the leading four-byte value, which sections 6
        /// and 7 treat as the whole section length.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_1_4;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_5;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_6_9;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_10_11;
        /// <summary>
        /// Set only by layout A; Grib2Section7.Read_Section7_A passes it to the native decoder as
        /// nbit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_12;
        /// <summary>
        /// Set only by layout A; both section 7 readers pass it to the native decoder as maxv.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_13_14;
        /// <summary>
        /// Layout A: the number of two-byte entries that follow octet 17 and are read into
        /// DATA_LEVEL.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_15_16;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_17;
        /// <summary>
        /// Layout A only: DATA_15_16 entries of two bytes each, the first starting at octet 18.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int[] DATA_LEVEL;
        /// <summary>
        /// Layout B: a four-byte IEEE float in octets 12 to 15, copied into PARAM_RR.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static float DATA_12_15;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_16_17;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_18_19;
        /// <summary>
        /// Layout B: passed by Grib2Section7.Read_Section7_B to the native decoder as nbit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DATA_20;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_21;
        /// <summary>
        /// Expected section number; any other value in octet 5 makes both readers fail.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static int DEF_SESSION = 5;
        /// <summary>
        /// Set to -9900 on a section-number mismatch and never reset in this class, so it keeps
        /// that value after later successful reads.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static int ERROR_CODE = 0;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static float LEVEL_NGDATA = -1f;
        /// <summary>
        /// The PARAM_ values are filled only by layout B, and are cleared to 0 at its start.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static double PARAM_RR;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static double PARAM_EE;
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static double PARAM_DD;
        /// <summary>
        /// Precomputed 2 raised to PARAM_EE; for example, EE = -3 gives 0.125.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static double PARAM_POW2E;
        /// <summary>
        /// Precomputed 10 raised to PARAM_DD; for example, DD = 2 gives 100.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static double PARAM_POW10D;

        /// <summary>
        /// An unknown case logs an error and returns false without reading the stream or setting
        /// ERROR_CODE.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section5(System.IO.FileStream raf)
        {
            bool retcode = false;
            switch (clsGribDataType.SECTION5_CASE)
            {
                case "A":
                    retcode = Read_Section5_A(raf);
                    break;

                case "B":
                    retcode = Read_Section5_B(raf);
                    break;

                default:
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 5 ] CASE ERROR :" + clsGribDataType.SECTION5_CASE);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                    break;
            }
            return retcode;
        }

        /// <summary>
        /// On success it consumes 17 + 2 × DATA_15_16 bytes; for example, 3 level entries take 23
        /// bytes. It returns true unless the section number check fails.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section5_A(System.IO.FileStream raf)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 5 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            // On a mismatch the stream is left just after octet 5, and every field after it keeps
            // its value from the previous call.
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 5 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            DATA_6_9 = GribNumbers.int4(raf);
            DATA_10_11 = GribNumbers.uint2(raf);
            DATA_12 = GribNumbers.int1(raf);
            DATA_13_14 = GribNumbers.int2(raf);
            DATA_15_16 = GribNumbers.int2(raf);
            DATA_17 = GribNumbers.int1(raf);
            // Sized from the count just read; a count of 0 gives an empty array and reads nothing
            // more.
            DATA_LEVEL = new int[DATA_15_16];
            for (int i = 0; i < DATA_15_16; i++)
            {
                DATA_LEVEL[i] = GribNumbers.int2(raf);
            }
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section5_A_LogFile();
            }
            retcode = true;
            return retcode;
        }

        /// <summary>
        /// Appends one labelled line per field, then one line per level entry, labelled from octet
        /// 18 in steps of 2.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static void Output_Section5_A_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("  6 --   9: {0}", DATA_6_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 10 --  11: {0}", DATA_10_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 13 --  14: {0}", DATA_13_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            // j is the first octet of the current level entry. The padding changes as j reaches
            // three digits so the columns stay aligned; for example, j = 98 prints " 98 --  99"
            // and j = 100 prints "100 -- 101".
            int j = 18;
            for (int i = 0; i < DATA_15_16; i++)
            {
                if (j < 99)
                {
                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" {0} --  {1}: {2}", j, j + 1, DATA_LEVEL[i]);
                }
                else if (j == 99)
                {
                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" {0} -- {1}: {2}", j, j + 1, DATA_LEVEL[i]);
                }
                else
                {
                    clsGrib2Control.GRIB2LOG_DATA.AppendFormat("{0} -- {1}: {2}", j, j + 1, DATA_LEVEL[i]);
                }
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                j += 2;
            }
        }

        /// <summary>
        /// Reads layout B, 21 bytes in all on success: a float in octets 12 to 15, two two-byte
        /// values in 16 to 19, and single bytes at 20 and 21. It derives the PARAM_ values as it
        /// goes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public static bool Read_Section5_B(System.IO.FileStream raf)
        {
            bool retcode = false;
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 5 ]");
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            // Clearing first means every PARAM_ value reads 0 if the section number check below
            // fails.
            PARAM_RR = 0.0;
            PARAM_EE = 0.0;
            PARAM_DD = 0.0;
            PARAM_POW2E = 0.0;
            PARAM_POW10D = 0.0;
            DATA_1_4 = GribNumbers.int4(raf);
            DATA_5 = GribNumbers.int1(raf);
            if (DATA_5 != DEF_SESSION)
            {
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 5 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
                return retcode;
            }
            DATA_6_9 = GribNumbers.int4(raf);
            DATA_10_11 = GribNumbers.uint2(raf);
            DATA_12_15 = GribNumbers.IEEEfloat4(raf);
            PARAM_RR = DATA_12_15;
            DATA_16_17 = GribNumbers.int2(raf);
            PARAM_EE = DATA_16_17;
            // For example, DATA_16_17 = 4 gives PARAM_POW2E = 16, and a negative value gives a
            // fraction.
            PARAM_POW2E = Math.Pow(2.0, PARAM_EE);
            DATA_18_19 = GribNumbers.int2(raf);
            PARAM_DD = DATA_18_19;
            // For example, DATA_18_19 = 1 gives PARAM_POW10D = 10.
            PARAM_POW10D = Math.Pow(10.0, PARAM_DD);
            DATA_20 = GribNumbers.int1(raf);
            DATA_21 = GribNumbers.int1(raf);
            if (clsGrib2Control.GRIB2LOG_FLAG)
            {
                Output_Section5_B_LogFile();
            }
            retcode = true;
            return retcode;
        }

        /// <summary>
        /// Dumps only the raw layout B fields; the derived PARAM_ values are not logged.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static void Output_Section5_B_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("  6 --   9: {0}", DATA_6_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 10 --  11: {0}", DATA_10_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 12 --  15: {0}", DATA_12_15);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 16 --  17: {0}", DATA_16_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 18 --  19: {0}", DATA_18_19);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     20    : {0}", DATA_20);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     21    : {0}", DATA_21);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
        }
    }
}
