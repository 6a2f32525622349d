/*
 * Classifies a GRIB2 file by its name and publishes, through static fields, a type number, a type
 * name and one read-case letter for each of sections 0-8 except 3. Select_Grib_DataType must run
 * before anything reads those fields. It resets the error and section-2 text, tries the name tests
 * in order, and copies the chosen case table through Set_DataType.
 */
namespace Grib2Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GRIB2 ファイル種別（ファイル名から各節の読込みケースを決める）
	/// </summary>
	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public class clsGribDataType
	{
		//ライブラリのフォルダ名（ApplicationData\MISSION\ 以下）
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static string PROGRAM_NAME = "Grib2Tools";

		//種別エラーコード
		public const int DEF_DATATYPE_ERROR = -9800;

		//節番号 0 - 8 ごとの読込みケース
		//1:解析雨量（テンプレート 4.50008 / 5.200 ランレングス）
		private static string[] TYPE_CASE01 = { "A", "A", "A", "", "A", "A", "A", "A", "A" };
		//7,8:ＭＳＭ（テンプレート 4.8 / 5.0 単純圧縮）
		public static string[] TYPE_CASE08 = { "A", "A", "A", "", "D", "B", "A", "B", "A" };
		//7,8:ＭＳＭ 第4節が 34 オクテット（テンプレート 4.0）
		public static string[] TYPE_CASE08A = { "A", "A", "A", "", "C", "B", "A", "B", "A" };

		/// <summary>
		/// Type 1 is recognised by its _ANAL_GRIB2.BIN ending; this name is only stored.
		/// </summary>
		private static string TYPE_NAME01 = "Ggis1km_Prr60lv_ANAL";
		private static string TYPE_NAME07 = "MSM_GPV_Rjp_Lsurf";
		/// <summary>
		/// Select_Grib_DataType never chooses the _4.0 names.
		/// </summary>
		public static string TYPE_NAME07A = "MSM_GPV_Rjp_Lsurf_4.0";
		private static string TYPE_NAME08 = "MSM_GPV_Rjp_L-pall";
		public static string TYPE_NAME08A = "MSM_GPV_Rjp_L-pall_4.0";

		/// <summary>
		/// 0 when the name matched no type, otherwise 1, 7 or 8.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int GRIB_DATATYPE_NUMBER = 0;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int GRIB_DATATYPE_ERROR = 0;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static string FILE_TYPE_NAME = "";
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static string SECTION2_DATA = "";

		public static string SECTION0_CASE = "";
		public static string SECTION1_CASE = "";
		public static string SECTION2_CASE = "";
		public static string SECTION4_CASE = "";
		public static string SECTION5_CASE = "";
		public static string SECTION6_CASE = "";
		public static string SECTION7_CASE = "";
		public static string SECTION8_CASE = "";

		/// <summary>
		/// ファイル名から種別を判定
		/// </summary>
		/// <param name="aFileName">GRIB2 ファイル名</param>
		/// <returns>True:判定 False:未対応の種別</returns>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Select_Grib_DataType(string aFileName)
		{
			// Only the file name part counts, compared upper-cased: e.g.
			// ..._Prr60lv_ANAL_grib2.bin ends with _ANAL_GRIB2.BIN and selects type 1.
			string sName = Path.GetFileName(aFileName).ToUpper();
			GRIB_DATATYPE_ERROR = 0;
			SECTION2_DATA = "";
			if (sName.EndsWith("_ANAL_GRIB2.BIN"))
			{
				Set_DataType(1, TYPE_NAME01, TYPE_CASE01);
			}
			else if (sName.Contains("_" + TYPE_NAME07.ToUpper() + "_"))
			{
				// Lsurf and L-pall share the MSM case table, so they differ only in number and
				// name.
				Set_DataType(7, TYPE_NAME07, TYPE_CASE08);
			}
			else if (sName.Contains("_" + TYPE_NAME08.ToUpper() + "_"))
			{
				Set_DataType(8, TYPE_NAME08, TYPE_CASE08);
			}
			else
			{
				// An unknown name gets a nine-entry array of nulls, so every section case becomes
				// null, not an empty string.
				Set_DataType(0, "", new string[9]);
				GRIB_DATATYPE_ERROR = DEF_DATATYPE_ERROR;
				return false;
			}
			return true;
		}

		/// <summary>
		/// aCase needs at least nine entries; index 3 is not copied because there is no
		/// SECTION3_CASE field.
		/// </summary>
		private static void Set_DataType(int aNumber, string aName, string[] aCase)
		{
			GRIB_DATATYPE_NUMBER = aNumber;
			FILE_TYPE_NAME = aName;
			SECTION0_CASE = aCase[0];
			SECTION1_CASE = aCase[1];
			SECTION2_CASE = aCase[2];
			SECTION4_CASE = aCase[4];
			SECTION5_CASE = aCase[5];
			SECTION6_CASE = aCase[6];
			SECTION7_CASE = aCase[7];
			SECTION8_CASE = aCase[8];
		}
	}
}
