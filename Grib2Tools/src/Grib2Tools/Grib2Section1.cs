/*
 * Parses section 1 of a GRIB2 message from a FileStream into static fields shared by the whole
 * process, and can write them into the shared log buffer. Read_Section1 is the entry point and
 * only reads anything when clsGribDataType.SECTION1_CASE is "A". Read_Section1_A reads the fields
 * in stream order and checks the section number against DEF_SESSION. It then builds the reference
 * time from six fields and, when clsGrib2Control.GRIB2LOG_FLAG is set, calls
 * Output_Section1A_LogFile. Because every value is static, each read overwrites the previous
 * message's values.
 */
namespace Grib2Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;

	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class Grib2Section1
	{
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DEF_SESSION = 1;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_1_4;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_5;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_6_7;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_8_9;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_10;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_11;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_12;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_13_14;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_15;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_16;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_17;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_18;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_19;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_20;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_21;

		/// <summary>
		/// Before the first successful read, these two hold the local time from when the class was
		/// initialized, while the string fields hold a fixed literal, so each time and its string
		/// disagree until then.
		/// </summary>
		public static DateTime DATA_BASE_TIME = DateTime.Now;

		public static DateTime DATA_JAPAN_TIME = DateTime.Now;

		public static string DATA_BASE_TIMESTR = "2017/12/31 00:00:00";

		public static string DATA_JAPAN_TIMESTR = "2017/12/31 00:00:00";

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int ERROR_CODE = 0;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Read_Section1(FileStream raf)
		{
			bool result = false;
			// Any case other than "A" returns false after only a log line; no bytes are consumed.
			if (clsGribDataType.SECTION1_CASE == "A")
			{
				result = Grib2Section1.Read_Section1_A(raf);
			}
			else
			{
				clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 1 ] CASE ERROR :" + clsGribDataType.SECTION1_CASE);
				clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			}
			return result;
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool Read_Section1_A(FileStream raf)
		{
			bool result = false;
			clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 1 ]");
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			// Each call advances the stream, so these reads must stay in this order; DATA_1_4 is
			// stored and logged but not used to check or skip the section's size.
			Grib2Section1.DATA_1_4 = GribNumbers.int4(raf);
			Grib2Section1.DATA_5 = GribNumbers.int1(raf);
			// On a mismatch false is returned with the five bytes already consumed; the stream is
			// not moved back.
			if (Grib2Section1.DATA_5 != Grib2Section1.DEF_SESSION)
			{
				Grib2Section1.ERROR_CODE = -9900;
				clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 1 ] SECTION NUMBER ERROR :" + Grib2Section1.DATA_5.ToString());
				clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			}
			else
			{
				Grib2Section1.DATA_6_7 = GribNumbers.int2(raf);
				Grib2Section1.DATA_8_9 = GribNumbers.int2(raf);
				Grib2Section1.DATA_10 = GribNumbers.int1(raf);
				Grib2Section1.DATA_11 = GribNumbers.int1(raf);
				Grib2Section1.DATA_12 = GribNumbers.int1(raf);
				Grib2Section1.DATA_13_14 = GribNumbers.int2(raf);
				Grib2Section1.DATA_15 = GribNumbers.int1(raf);
				Grib2Section1.DATA_16 = GribNumbers.int1(raf);
				Grib2Section1.DATA_17 = GribNumbers.int1(raf);
				Grib2Section1.DATA_18 = GribNumbers.int1(raf);
				Grib2Section1.DATA_19 = GribNumbers.int1(raf);
				// Fields 13-14 give the year, then month, day, hour, minute and second, e.g. 2017,
				// 12, 31, 15, 0, 0 gives 2017-12-31 15:00:00 UTC. A value such as month 0 or hour
				// 24 makes the constructor throw ArgumentOutOfRangeException, which leaves this
				// method.
				Grib2Section1.DATA_BASE_TIME = new DateTime(Grib2Section1.DATA_13_14, Grib2Section1.DATA_15, Grib2Section1.DATA_16, Grib2Section1.DATA_17, Grib2Section1.DATA_18, Grib2Section1.DATA_19, DateTimeKind.Utc);
				// In a .NET custom format the "/" is replaced by the current culture's date
				// separator, so the text can differ between machines.
				Grib2Section1.DATA_BASE_TIMESTR = Grib2Section1.DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");
				// Nine hours are added to the UTC value, which can roll the date: 2017/12/31
				// 15:00:00 becomes 2018/01/01 00:00:00.
				Grib2Section1.DATA_JAPAN_TIME = Grib2Section1.DATA_BASE_TIME.AddHours(9);
				Grib2Section1.DATA_JAPAN_TIMESTR = Grib2Section1.DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");
				// These two reads come after the time is built, so an invalid time stops parsing
				// before them and leaves the stream inside the section.
				Grib2Section1.DATA_20 = GribNumbers.int1(raf);
				Grib2Section1.DATA_21 = GribNumbers.int1(raf);
				// The log is written only when the flag is set; true is returned either way.
				if (clsGrib2Control.GRIB2LOG_FLAG)
				{
					Grib2Section1.Output_Section1A_LogFile();
				}
				result = true;
			}
			return result;
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static void Output_Section1A_LogFile()
		{
			// Labels are padded so the columns line up; values come from the static fields, so
			// this only makes sense after Read_Section1_A has filled them.
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", Grib2Section1.DATA_1_4);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", Grib2Section1.DATA_5);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", Grib2Section1.DATA_6_7);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", Grib2Section1.DATA_8_9);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", Grib2Section1.DATA_10);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", Grib2Section1.DATA_11);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", Grib2Section1.DATA_12);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("  13 --  14: {0}", Grib2Section1.DATA_13_14);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     15    : {0}", Grib2Section1.DATA_15);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     16    : {0}", Grib2Section1.DATA_16);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", Grib2Section1.DATA_17);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", Grib2Section1.DATA_18);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     19    : {0}", Grib2Section1.DATA_19);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			// Rebuilds the four time fields from the stored values exactly as the reader does; the
			// time strings themselves are not written to the log.
			Grib2Section1.DATA_BASE_TIME = new DateTime(Grib2Section1.DATA_13_14, Grib2Section1.DATA_15, Grib2Section1.DATA_16, Grib2Section1.DATA_17, Grib2Section1.DATA_18, Grib2Section1.DATA_19, DateTimeKind.Utc);
			Grib2Section1.DATA_BASE_TIMESTR = Grib2Section1.DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");
			Grib2Section1.DATA_JAPAN_TIME = Grib2Section1.DATA_BASE_TIME.AddHours(9);
			Grib2Section1.DATA_JAPAN_TIMESTR = Grib2Section1.DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     20    : {0}", Grib2Section1.DATA_20);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     21    : {0}", Grib2Section1.DATA_21);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
		}
	}
}
