/*
 * Holds process-wide settings as public static fields that any code can read or assign. These
 * include display strings, default folder paths, a latitude/longitude box, input options, five
 * groups of soil coefficients and run flags. It also has small helpers: one finds the per-user
 * data folder and creates it if needed, one finds the running assembly's folder, one takes a
 * path's parent directory, and one rounds to a given number of decimals with halves going away
 * from zero.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
    /// <summary>
    /// Every member is static, so the process holds one copy of each setting. A value assigned
    /// anywhere is seen everywhere until it is assigned again.
    /// </summary>
    public class Common
    {
        //データ格納フォルダ名
        public static string DATAFILE_PROGRAM_NAME = "DATA";

        //システム読み込み
        //アプリケーション名称
        public static string APP_NAME = "雨量データ整理プログラム";
        public static string APP_SUBNAME = "Heavy Rain Calculation";
        public static string PROGRAM_NAME = "Heavy Rain Calculation";

        //アプリケーションタイプ（実験用 or 製品版）
        public static string APP_TYPE = "";

        //アプリケーションバージョン
        public static string APP_VER = "Ver.1.01";

        //インプットファイルのタイトル
        public static string APP_ETCTITLE = "Copyright 2020 @ Northwind Co.,Ltd.";

        //初期設定のフォルダ名
        public static string DEF_FILE_INI_FILE = "\\DATA";
        public static string DEF_INPUT_DIR = @"C:\DATA";
        public static string DEF_SAVE_DIR = @"D:\AIDATA";

        //システム
        public static string DEF_INPUT_XRAINCSV_DIR = @"C:\DATA";
        public static string DEF_OUTPUT_XRAINTIMECSV_DIR = @"C:\DATA";
        public static string DEF_INPUT_AMEDAS_DIR = @"C:\DATA";
        public static string DEF_ESRI_DIR = @"D:\AIDATA";
        
        //地質記入ファイルパス
        public static string DEF_INPUT_GEOLOGY_FILEPATH = @"C:\DATA\geology.CSV";

        public static int INPUT_TimeType = 0;

        //地域設定変数
        public static double INPUT_XRAIN_IDO_S = 34.55;
        /// <summary>
        /// The start latitude (34.55) is larger than the end latitude (34.0458), while the start
        /// longitude (132.225) is smaller than the end (133.0). Code using these as a range cannot
        /// assume that S is the lower bound.
        /// </summary>
        public static double INPUT_XRAIN_IDO_E = 34.0458;
        public static double INPUT_XRAIN_KEIDO_S = 132.225;
        public static double INPUT_XRAIN_KEIDO_E = 133.0;

        public static int INPUT_MissingType = 0;
        public static double INPUT_ResetTime = 1;
        public static double INPUT_LowereLimit = 0.0;
        public static int INPUT_RainfallTime1 = 1;

        public static int INPUT_SOILParamType = 0;

        public static int INPUT_SOILGeology = 0;

        //ta値とc値となり値
        //L
        public static double SECTION1_SOIL_L1 = 0.0;
        /// <summary>
        /// Each SECTIONn group, from 1 to 5, has the same shape: L1–L4, A1–A4 and B1–B3. That is
        /// eleven doubles per group, all starting at 0.0 until assigned.
        /// </summary>
        public static double SECTION1_SOIL_L2 = 0.0;
        public static double SECTION1_SOIL_L3 = 0.0;
        public static double SECTION1_SOIL_L4 = 0.0;

        //A
        public static double SECTION1_SOIL_A1 = 0.0;
        public static double SECTION1_SOIL_A2 = 0.0;
        public static double SECTION1_SOIL_A3 = 0.0;
        public static double SECTION1_SOIL_A4 = 0.0;

        //B
        public static double SECTION1_SOIL_B1 = 0.0;
        public static double SECTION1_SOIL_B2 = 0.0;
        public static double SECTION1_SOIL_B3 = 0.0;


        //ta値とc値となり値
        //L
        public static double SECTION2_SOIL_L1 = 0.0;
        public static double SECTION2_SOIL_L2 = 0.0;
        public static double SECTION2_SOIL_L3 = 0.0;
        public static double SECTION2_SOIL_L4 = 0.0;

        //A
        public static double SECTION2_SOIL_A1 = 0.0;
        public static double SECTION2_SOIL_A2 = 0.0;
        public static double SECTION2_SOIL_A3 = 0.0;
        public static double SECTION2_SOIL_A4 = 0.0;

        //B
        public static double SECTION2_SOIL_B1 = 0.0;
        public static double SECTION2_SOIL_B2 = 0.0;
        public static double SECTION2_SOIL_B3 = 0.0;

        //ta値とc値となり値
        //L
        public static double SECTION3_SOIL_L1 = 0.0;
        public static double SECTION3_SOIL_L2 = 0.0;
        public static double SECTION3_SOIL_L3 = 0.0;
        public static double SECTION3_SOIL_L4 = 0.0;

        //A
        public static double SECTION3_SOIL_A1 = 0.0;
        public static double SECTION3_SOIL_A2 = 0.0;
        public static double SECTION3_SOIL_A3 = 0.0;
        public static double SECTION3_SOIL_A4 = 0.0;

        //B
        public static double SECTION3_SOIL_B1 = 0.0;
        public static double SECTION3_SOIL_B2 = 0.0;
        public static double SECTION3_SOIL_B3 = 0.0;

        //ta値とc値となり値
        //L
        public static double SECTION4_SOIL_L1 = 0.0;
        public static double SECTION4_SOIL_L2 = 0.0;
        public static double SECTION4_SOIL_L3 = 0.0;
        public static double SECTION4_SOIL_L4 = 0.0;

        //A
        public static double SECTION4_SOIL_A1 = 0.0;
        public static double SECTION4_SOIL_A2 = 0.0;
        public static double SECTION4_SOIL_A3 = 0.0;
        public static double SECTION4_SOIL_A4 = 0.0;

        //B
        public static double SECTION4_SOIL_B1 = 0.0;
        public static double SECTION4_SOIL_B2 = 0.0;
        public static double SECTION4_SOIL_B3 = 0.0;

        //ta値とc値となり値
        //L
        public static double SECTION5_SOIL_L1 = 0.0;
        public static double SECTION5_SOIL_L2 = 0.0;
        public static double SECTION5_SOIL_L3 = 0.0;
        public static double SECTION5_SOIL_L4 = 0.0;

        //A
        public static double SECTION5_SOIL_A1 = 0.0;
        public static double SECTION5_SOIL_A2 = 0.0;
        public static double SECTION5_SOIL_A3 = 0.0;
        public static double SECTION5_SOIL_A4 = 0.0;

        //B
        public static double SECTION5_SOIL_B1 = 0.0;
        public static double SECTION5_SOIL_B2 = 0.0;
        public static double SECTION5_SOIL_B3 = 0.0;

        //抽出フラグ
        public static int gCALC_SERIAL_FLAG = 0;
        public static int gCALC_HOUR48_FLAG = 0;
        public static int gCALC_CUSTOM_FLAG = 0;
        public static int gCALC_SOIL_FLAG = 0;

        /// <summary>
        /// These two flags start in opposite states (stop false, start true). They are plain shared
        /// fields, so whichever caller writes last decides their value.
        /// </summary>
        public static bool gEXEC_STOP_FLAG = false;
        public static bool gEXEC_START_FLAG = true;

        //指定した地域？
        public static int gOUTPUT_ASCIICSV_TYPE = 0;

        //地質記入ファイルが存在するか
        public static int gINPUT_GEOLOGYCSV_TYPE = 0;

        //ユーザーデータフォルダパス
        public static string Get_UserPath()
        {
            // The path is built from the roaming application-data folder, then a fixed subfolder,
            // then DATAFILE_PROGRAM_NAME. Changing that field moves where user data is looked for.
            // CreateDirectory also creates any missing parent folders.
            string stUserPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\PWRI\" + DATAFILE_PROGRAM_NAME;

            //本プログラム管理フォルダの存在確認
            if (!(System.IO.Directory.Exists(stUserPath)))
            {
                //存在しないとき
                System.IO.Directory.CreateDirectory(stUserPath);
            }

            // The returned path has no trailing separator, so callers must add one before
            // appending a file name.
            return stUserPath;

        }

        //アプリケーションデータフォルダパス
        public static string Get_AppPath()
        {
            // 現在実行中のプログラムが存在するフォルダを取得
            String stPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Location is the file of the assembly that contains this class, so the result is the
            // folder that assembly was loaded from.
            return stPath;
        }

        //パスのディレクトリ取得
        public static String Get_Directory_Name(String aPath)
        {
            // This returns null for a root path such as C:\. The file helpers then call Trim on
            // that result, which throws, so they report failure.
            return System.IO.Path.GetDirectoryName(aPath);
        }

        //四捨五入（小数桁数）
        public static double To_Half_Adjust(double dValue, int iDigits)
        {
            double dw1;

            //NaNは0で返す
            if (Double.IsNaN(dValue) == true)
            {
                // NaN becomes 0.0. Infinities are not caught here and pass through the arithmetic
                // unchanged.
                return 0.0;
            }

            //底を求める
            dw1 = Math.Pow(10, iDigits);

            //四捨五入
            if (dValue > 0)
            {
                // Example: 1.25 with 1 digit gives 12.5 + 0.5 = 13, so the result is 1.3. A
                // negative iDigits rounds to tens or beyond: 123 with -1 gives dw1 = 0.1, 12.3 +
                // 0.5 floors to 12, and 12 / 0.1 gives 120.
                return Math.Floor(dValue * dw1 + 0.5) / dw1;
            }
            else
            {
                // Negatives mirror the positive branch, so halves go away from zero. For example,
                // -1.25 with 1 digit gives ceiling(-13) = -13, so the result is -1.3.
                return Math.Ceiling(dValue * dw1 - 0.5) / dw1;
            }
        }
    }
}
