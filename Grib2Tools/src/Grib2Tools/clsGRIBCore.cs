/*
 * Holds process-wide state for GRIB2 processing as public static fields of a partial class: flags,
 * date strings, per-axis start, step and count values, value arrays, mesh settings, and a set of
 * private delegate signatures. Because the fields are static, every part of clsGRIBCore and every
 * caller reads and writes the same values, and the values persist between runs in the same process
 * until something resets them. Counts are stored apart from the arrays they describe, so whoever
 * replaces an array must also set its count.
 */
using System;
using System.ComponentModel;

namespace Grib2Tools
{
	public static partial class clsGRIBCore
	{
		/// <summary>
		/// Each attribute pair applies only to the one field that follows it.
		/// EditorBrowsable(Never) hides the field from code completion and Browsable(false) hides
		/// it from designer property grids, but the field stays public and usable in code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int ERROR_CODE = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int FILETYPE_CSV_FLAG = 0;
		/// <summary>
		/// Starts at -1.0 rather than zero, and keeps that value unless some code assigns it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gGrib_NG_Data = -1.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gGrib_MASTER_FILE_STR = "Z__C_RJTD_20080101000000_SRF_GPV_Ggis1km_Prr60lv_ANAL_grib2.bin";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gGrib_JAPAN_FILE_DATETIME_STR = "GRIB2_Temp.CSV";
		/// <summary>
		/// These date fields carry no attributes, so unlike their neighbours they appear in code
		/// completion. All of them start empty and hold nothing until set.
		/// </summary>
		public static string gGrib_DateTime = "";
		public static string gGrib_DateYYYY = "";
		public static string gGrib_DateMMMM = "";
		public static string gGrib_DateDDDD = "";
		public static string gGrib_DateHHHH = "";
		public static string gGrib_Datemmmm = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_A = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_S = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_TM = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_TMIDO = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_TMKEIDO = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string gWRITE_DATETIME_MESH = "";
		/// <summary>
		/// gGRIB_TimeTable starts as a one-element array rather than null, so reading element 0
		/// works before any table is loaded. gHourIndex_MaxCnt is a separate field that starts at
		/// 0, so it does not follow the array's length.
		/// </summary>
		public static int gHourIndex_MaxCnt = 0;
		public static string[] gGRIB_TimeTable = { "" };
		/// <summary>
		/// Start, Dt, Cnt, End and Delta each describe one axis, once for Keido and once for Ido.
		/// End defaults to 150 for Keido and 20 for Ido, while every other axis field starts at
		/// zero.
		/// </summary>
		public static double gKeido_Start = 0.0;
		public static double gKeido_Dt = 0.0;
		public static int gKeido_Cnt = 0;
		public static double gKeido_End = 150;
		public static double gKeido_Delta = 0.0;
		public static double gIdo_Start = 0.0;
		public static double gIdo_Dt = 0.0;
		public static int gIdo_Cnt = 0;
		public static double gIdo_End = 20;
		public static double gIdo_Delta = 0.0;
		/// <summary>
		/// These arrays start with one element while gKeido_Cnt and gIdo_Cnt start at 0, so count
		/// and length already differ. Code that replaces an array must also set the matching count.
		/// </summary>
		public static double[] gKeido_XYData = { 0.0 };
		public static double[] gIdo_XYData = { 0.0 };
		/// <summary>
		/// Null until some code allocates it. It is two-dimensional, so its bounds come from
		/// GetLength(0) and GetLength(1), not from the Cnt fields.
		/// </summary>
		public static double[,] gGrib_Data = null;

		/// <summary>
		/// A private nested exception with only a parameterless constructor. It carries no message
		/// or inner exception, so code inside the class can tell it apart only by its type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		private class ParallelForExampleException : System.Exception
		{
			public ParallelForExampleException()
			{
			}
		}

		/// <summary>
		/// LevelData_Cnt is separate from LevelData.Length (0 versus 1 at start), so both must be
		/// updated whenever the level table changes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int LevelData_Cnt = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double LevelData_Fact = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double[] LevelData = { 0.0 };

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gOutPut_Type = 0;


		/// <summary>
		/// gDIdoCnt and gDKeidoCnt default to 80, as do their MESH counterparts further down. They
		/// are plain ints with no link to any array.
		/// </summary>
		public static int gDIdoCnt = 80;
		public static int gDKeidoCnt = 80;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gSECTION4_MAXCnt = 1;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gData_GeMaxDataCnt = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double[] gData_GeMaxData = { 0.0 };
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string CSV_FILE_HEADERSStr = "";
		/// <summary>
		/// Both start flags begin true. Because they are static, they keep whatever value was last
		/// written for later runs in the same process unless reset.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool START_GRIB_FLAG = true;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool START_GRIBTIME_FLAG = true;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int FILE_WTITE_APPEND_FLAG = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gDIdoCntMESH = 80;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gDKeidoCntMESH = 80;
		/// <summary>
		/// The MESH arrays start as null while gIdo_Cnt_MESH and gKeido_Cnt_MESH already hold 3360
		/// and 2560. A loop bounded by those counts therefore needs the arrays allocated first.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double[] gIdo_XYData_MESH = null;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double[] gKeido_XYData_MESH = null;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gIdo_Cnt_MESH = 3360;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gKeido_Cnt_MESH = 2560;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdo_Delta_MESH = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeido_Delta_MESH = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdo_Dt_MESH = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeido_Dt_MESH = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdoDataSt_DEF_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdoDataEd_DEF_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeidoDataSt_DEF_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeidoDataEd_DEF_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdoDataCenter_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeidoDataCenter_MESH1 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdoDataCenter_MESH2 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeidoDataCenter_MESH2 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gIdoDataCenter_MESH3 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static double gKeidoDataCenter_MESH3 = 0.0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int GRIB2_IdoS_IndexNo = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int GRIB2_IdoE_IndexNo = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int GRIB2_KeidoS_IndexNo = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int GRIB2_KeidoE_IndexNo = 0;
		/// <summary>
		/// gEXEC_Stop_Flag is a plain static bool that starts false, and every reader in the
		/// process sees the same field.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static bool gEXEC_Stop_Flag = false;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string glblDateStStr = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static string glblDateEdStr = "";
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gGeMaxRain_Flag = 0;
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static int gAveRain_Flag = 0;
		/// <summary>
		/// Private delegate types, usable only inside clsGRIBCore, including its other partial
		/// parts, and all of them return int. This one and the next four share the exact
		/// seven-parameter shape. As distinct types they cannot be assigned to one another
		/// directly, only through a method group or a new delegate instance.
		/// </summary>
		private delegate int GRIB2_SELECT_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
		private delegate int GRIB2_TM_IDO_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
		private delegate int GRIB2_TM_KEIDO_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
		private delegate int GRIB2_TM_TIME_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
		private delegate int GRIB2_TM_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
		/// <summary>
		/// Adds aMeshType after the seven shared parameters.
		/// </summary>
		private delegate int GRIB2_MESH_ProcessDelegate(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType, int aMeshType);
		/// <summary>
		/// Takes only an output file, an output flag and a skip count, with no coordinate bounds.
		/// </summary>
		private delegate int GRIB2_ALL_ProcessDelegate(string aOutFile, int aOutFlag, int aSkipCnt);
		/// <summary>
		/// Takes an input file and an output file plus two counts instead of coordinate bounds.
		/// </summary>
		private delegate int Out_Rain_DataProcessDelegate(string aInFile, string aOutFile, int aIdo_Cnt, int aKeido_Cnt);
		/// <summary>
		/// Puts aAppNumber before the seven shared parameters.
		/// </summary>
		private delegate int CSV_SELECT_ProcessDelegate(int aAppNumber, string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType);
	}
}
