/*
 * Reads the grid definition section of a GRIB2 message from the stream's current position into
 * static fields, so each call replaces the previous grid and callers read the results from the
 * class afterwards. It checks the section number first, then seeks to fixed offsets from the
 * section start for the point counts and the first and last point coordinates. On success it
 * leaves the stream at the start of the next section. A header line always goes to GRIB2LOG_DATA,
 * and the length is added only when GRIB2LOG_FLAG is set.
 */
namespace Grib2Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 3. 格子系定義節（テンプレート 3.0 緯度・経度格子）
	/// </summary>
	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class Grib2Section3
	{
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DEF_SESSION = 3;

		//角度の単位（10^-6 度）
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static double DATA_RATIO = 1e-6;

		/// <summary>
		/// Section length in octets (octets 1-4); the final seek uses it to skip the whole section.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_1_4;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_5;

		//31 - 34 緯線に沿った格子点数 Ni
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_31_34;

		//35 - 38 経線に沿った格子点数 Nj
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_35_38;

		//47 - 50 最初の格子点の緯度 La1
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_47_50;

		//51 - 54 最初の格子点の経度 Lo1
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_51_54;

		//56 - 59 最後の格子点の緯度 La2
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_56_59;

		//60 - 63 最後の格子点の経度 Lo2
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int DATA_60_63;

		/// <summary>
		/// Set to -9900 when the section number is not 3; it is never reset here, so an earlier
		/// error stays after a later successful read.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int ERROR_CODE = 0;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Read_Section3(FileStream raf)
		{
			bool result = false;
			clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 3 ]");
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			// Offsets below are counted from this start: octet n of the section is at start + n -
			// 1, e.g. octet 31 at start + 30.
			long start = raf.Position;
			Grib2Section3.DATA_1_4 = GribNumbers.int4(raf);
			Grib2Section3.DATA_5 = GribNumbers.int1(raf);
			if (Grib2Section3.DATA_5 != Grib2Section3.DEF_SESSION)
			{
				// On a wrong number the stream stays just after octet 5 rather than moving to the
				// next section.
				Grib2Section3.ERROR_CODE = -9900;
				clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 3 ] SECTION NUMBER ERROR :" + Grib2Section3.DATA_5.ToString());
				clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
				return result;
			}
			raf.Seek(start + 30, SeekOrigin.Begin);
			Grib2Section3.DATA_31_34 = GribNumbers.int4(raf);
			Grib2Section3.DATA_35_38 = GribNumbers.int4(raf);
			raf.Seek(start + 46, SeekOrigin.Begin);
			Grib2Section3.DATA_47_50 = GribNumbers.int4(raf);
			Grib2Section3.DATA_51_54 = GribNumbers.int4(raf);
			// Octet 55 is not read, so La2 begins at start + 55.
			raf.Seek(start + 55, SeekOrigin.Begin);
			Grib2Section3.DATA_56_59 = GribNumbers.int4(raf);
			Grib2Section3.DATA_60_63 = GribNumbers.int4(raf);
			// The seek follows the stated length, not what was read, so octets after 63 are
			// skipped; e.g. length 72 ends 72 octets after start.
			raf.Seek(start + Grib2Section3.DATA_1_4, SeekOrigin.Begin);
			if (clsGrib2Control.GRIB2LOG_FLAG)
			{
				clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", Grib2Section3.DATA_1_4);
				clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
			}
			result = true;
			return result;
		}
	}
}
