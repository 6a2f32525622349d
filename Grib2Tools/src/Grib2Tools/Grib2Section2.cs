/*
 * Reads the optional section 2 of a GRIB2 message, or detects that it is absent, leaving the
 * stream where the next section reader expects it. Read_Section2 reads only when
 * clsGribDataType.SECTION2_CASE is "A". Read_Section2_A returns true at once when
 * clsGribDataType.SECTION2_DATA is empty. Otherwise it reads the length and section number and
 * backs out if the number is not DEF_SESSION. If the number matches, it loads the rest of the
 * section into a private buffer and logs the two header fields.
 */
namespace Grib2Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;

	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class Grib2Section2
	{
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DEF_SESSION = 2;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_1_4;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int DATA_5;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int ERROR_CODE = 0;

		/// <summary>
		/// Holds the section body after its five header bytes; replaced on each successful read and
		/// neither returned nor logged.
		/// </summary>
		private static byte[] bytes;

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool Read_Section2(FileStream raf)
		{
			bool result = false;
			if (clsGribDataType.SECTION2_CASE == "A")
			{
				result = Grib2Section2.Read_Section2_A(raf);
			}
			else
			{
				clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 2 ] CASE ERROR :" + clsGribDataType.SECTION2_CASE);
				clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			}
			return result;
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool Read_Section2_A(FileStream raf)
		{
			bool result = false;
			clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 2 ]");
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			// An empty SECTION2_DATA means this section is not parsed at all; the stream is left
			// untouched and success is reported.
			if (clsGribDataType.SECTION2_DATA.Length < 1)
			{
				result = true;
				return result;
			}
			Grib2Section2.DATA_1_4 = GribNumbers.int4(raf);
			Grib2Section2.DATA_5 = GribNumbers.int1(raf);
			if (Grib2Section2.DATA_5 != Grib2Section2.DEF_SESSION)
			{
				// A different number means the bytes belong to the next section, so Skip is given
				// -5, the count of bytes just read, and true is returned so parsing goes on.
				SupportClass.Skip(raf, -5);
				result = true;
			}
			else
			{
				// The body length is the section length minus the five header bytes, e.g. 21 gives
				// 16 bytes; a length under 5 gives a negative size and the array creation throws.
				Grib2Section2.bytes = new byte[Grib2Section2.DATA_1_4 - 5];
				int readCount = raf.Read(Grib2Section2.bytes, 0, Grib2Section2.DATA_1_4 - 5);
				// FileStream.Read may return fewer bytes than requested, for instance at end of
				// file; any short read is turned into an exception instead of a false result.
				if (readCount != Grib2Section2.DATA_1_4 - 5)
				{
					throw new NotSupportedException("Failed to read Local Use Section data");
				}
				if (clsGrib2Control.GRIB2LOG_FLAG)
				{
					Grib2Section2.Output_Section2_A_LogFile();
				}
				result = true;
			}
			return result;
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static void Output_Section2_A_LogFile()
		{
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", Grib2Section2.DATA_1_4);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", Grib2Section2.DATA_5);
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
		}
	}
}
