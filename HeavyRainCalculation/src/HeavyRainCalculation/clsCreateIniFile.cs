/*
 * Keeps the program's calculation settings as text in an INI file named HeavyRainCalculation.ini,
 * placed in the directory returned by Common.Get_AppPath. It uses the Win32 profile-string API
 * through P/Invoke. Each ReadIniData_ method fills its out strings from keys of the Data section
 * and uses a hard-coded default for any key that is missing. Each WriteIniData_ method with the
 * same suffix stores those same keys, so Class1, Class2, Class3 and Type1 to Type5 form read/write
 * pairs. No state is kept between calls: every call rebuilds the file path and passes it to the
 * API once per key, so the methods can be called in any order. Each returns 0, or -1 after
 * catching an exception and showing a numbered error message.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
    /// <summary>
    /// Holds no instance state: every member is static or const, so the paired methods share only
    /// the file name, buffer size, section and key constants declared below. Values go in and out
    /// as strings in both directions, and this class does no parsing or range checking of them. A
    /// caller that needs numbers gets the raw trimmed text, or the default literal, and must
    /// convert it itself.
    /// </summary>
    public class clsCreateIniFile
    {

        /// <summary>
        /// Every method joins this name to the Common.Get_AppPath result with one backslash to
        /// build the full path handed to the profile API. Renaming it moves reads and writes
        /// together. A file saved under the old name would no longer be found, and every read would
        /// then fall back to its default literal.
        /// </summary>
        private const string INIFILE_NAME = "HeavyRainCalculation.ini";
        /// <summary>
        /// Capacity of each read buffer, passed to GetPrivateProfileString as nSize. The API copies
        /// at most nSize - 1 characters plus a terminating NUL, so a stored value of 300 characters
        /// comes back as its first 255. Long directory paths written by WriteIniData_Class1Key are
        /// the values most likely to reach this limit.
        /// </summary>
        private const int BUFF_LEN = 256;

        private const string DESEC_SDF = "System";
        /// <summary>
        /// Section name for every read and write in the class. All keys, including the five soil
        /// pattern groups, therefore share one [Data] section, and each needs a distinct key name.
        /// The profile API matches section and key names without regard to case, so two constants
        /// differing only in case would address the same entry.
        /// </summary>
        private const string DESEC_DAT = "Data";

        /// <summary>項目：入力情報取得先ディレクトリ（XRAIN観測情報）</summary>
        private const string DESEC_KEY_INPUT_XRAIN_DIR = "XRAIN_DIR";
        /// <summary>項目：入力情報取得先ディレクトリ（AMEDAS観測データ）</summary>
        private const string DESEC_KEY_INPUT_AMEDAS_DIR = "AMEDAS_DIR";
        /// <summary>項目：出力情報格納先ディレクトリ（ESRIグリッド１）</summary>
        private const string DESEC_KEY_OUTPUT_ESRI_DIR = "ESRI_DIR";

        /// <summary>項目：計算時間単位（指定１）</summary>
        private const string DESEC_KEY_INPUT_TIMETYPE = "TIMETYPE";
        /// <summary>項目：計算範囲指定（開始北緯度）</summary>
        private const string DESEC_KEY_INPUT_XRAIN_IDO_S = "XRAIN_IDO_S";
        /// <summary>項目：計算範囲指定（終了北緯度）</summary>
        private const string DESEC_KEY_INPUT_XRAIN_IDO_E = "XRAIN_IDO_E";
        /// <summary>項目：計算範囲指定（開始東経度）</summary>
        private const string DESEC_KEY_INPUT_XRAIN_KEIDO_S = "XRAIN_KEIDO_S";
        /// <summary>項目：計算範囲指定（終了東経度）</summary>
        private const string DESEC_KEY_INPUT_XRAIN_KEIDO_E = "XRAIN_KEIDO_E";
        /// <summary>項目：計算範囲欠測判定方法（指定２）</summary>
        private const string DESEC_KEY_INPUT_MISSINGTYPE = "MISSINGTYPE";
        /// <summary>項目：初損を考慮するか否か（指定３）</summary>
        private const string DESEC_KEY_INPUT_RESETTIME = "RESETTIME";
        /// <summary>項目：解析対象とする降水量下限値</summary>
        private const string DESEC_KEY_INPUT_LOWERELIMIT = "LOWERELIMIT";
        /// <summary>項目：降水量時間間隔</summary>
        private const string DESEC_KEY_INPUT_RAINFALLTIME1 = "RAINFALLTIME1";
        /// <summary>項目：土壌浸食対象指定</summary>
        private const string DESEC_KEY_INPUT_SOILPARAMTYPE = "SOILPARAMTYPE";
        /// <summary>項目：土壌地質ファイルの種類指定</summary>
        private const string DESEC_KEY_INPUT_SOILGEOLOGY = "SOILGeology";

        /// <summary>項目：地質パターン１に区分するＬｏｇの値</summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_L1 = "SECTION1SOIL_L1";
        /// <summary>
        /// The remaining L keys of pattern 1. The pattern number sits after SECTION in every key
        /// name, so the suffixes L1 to L4, A1 to A4 and B1 to B3 can repeat for patterns 1 to 5
        /// inside the single Data section without colliding. Each pattern thus has eleven keys,
        /// matching the eleven parameters of each TypeN read and write method.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_L2 = "SECTION1SOIL_L2";
        private const string DESEC_KEY_INPUT_SECTION1SOIL_L3 = "SECTION1SOIL_L3";
        private const string DESEC_KEY_INPUT_SECTION1SOIL_L4 = "SECTION1SOIL_L4";
        /// <summary>項目：地質パターン１の区分に適合した場合に乗ずる係数α</summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_A1 = "SECTION1SOIL_A1";
        /// <summary>
        /// A2 to A4 follow A1 and have no separate summary. Their defaults are supplied only at the
        /// read call sites in ReadIniData_Type1Key, not here.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_A2 = "SECTION1SOIL_A2";
        private const string DESEC_KEY_INPUT_SECTION1SOIL_A3 = "SECTION1SOIL_A3";
        private const string DESEC_KEY_INPUT_SECTION1SOIL_A4 = "SECTION1SOIL_A4";
        /// <summary>項目：地質パターン１の区分に適合した場合に乗ずる係数β</summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_B1 = "SECTION1SOIL_B1";
        /// <summary>
        /// B2 and B3 complete the three β keys of pattern 1. There is no B4, so the β group is one
        /// entry shorter than the L and α groups.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION1SOIL_B2 = "SECTION1SOIL_B2";
        private const string DESEC_KEY_INPUT_SECTION1SOIL_B3 = "SECTION1SOIL_B3";

        /// <summary>
        /// Pattern 2 uses the same four L, four A and three B layout as pattern 1. Only
        /// ReadIniData_Type2Key and WriteIniData_Type2Key refer to these constants.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION2SOIL_L1 = "SECTION2SOIL_L1";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_L2 = "SECTION2SOIL_L2";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_L3 = "SECTION2SOIL_L3";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_L4 = "SECTION2SOIL_L4";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_A1 = "SECTION2SOIL_A1";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_A2 = "SECTION2SOIL_A2";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_A3 = "SECTION2SOIL_A3";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_A4 = "SECTION2SOIL_A4";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_B1 = "SECTION2SOIL_B1";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_B2 = "SECTION2SOIL_B2";
        private const string DESEC_KEY_INPUT_SECTION2SOIL_B3 = "SECTION2SOIL_B3";

        /// <summary>
        /// Pattern 3 keys follow the same layout and are used only by ReadIniData_Type3Key and
        /// WriteIniData_Type3Key.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION3SOIL_L1 = "SECTION3SOIL_L1";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_L2 = "SECTION3SOIL_L2";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_L3 = "SECTION3SOIL_L3";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_L4 = "SECTION3SOIL_L4";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_A1 = "SECTION3SOIL_A1";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_A2 = "SECTION3SOIL_A2";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_A3 = "SECTION3SOIL_A3";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_A4 = "SECTION3SOIL_A4";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_B1 = "SECTION3SOIL_B1";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_B2 = "SECTION3SOIL_B2";
        private const string DESEC_KEY_INPUT_SECTION3SOIL_B3 = "SECTION3SOIL_B3";

        /// <summary>
        /// Pattern 4 keys follow the same layout and are used only by ReadIniData_Type4Key and
        /// WriteIniData_Type4Key.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION4SOIL_L1 = "SECTION4SOIL_L1";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_L2 = "SECTION4SOIL_L2";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_L3 = "SECTION4SOIL_L3";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_L4 = "SECTION4SOIL_L4";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_A1 = "SECTION4SOIL_A1";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_A2 = "SECTION4SOIL_A2";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_A3 = "SECTION4SOIL_A3";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_A4 = "SECTION4SOIL_A4";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_B1 = "SECTION4SOIL_B1";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_B2 = "SECTION4SOIL_B2";
        private const string DESEC_KEY_INPUT_SECTION4SOIL_B3 = "SECTION4SOIL_B3";

        /// <summary>
        /// Pattern 5 keys follow the same layout and are used only by ReadIniData_Type5Key and
        /// WriteIniData_Type5Key.
        /// </summary>
        private const string DESEC_KEY_INPUT_SECTION5SOIL_L1 = "SECTION5SOIL_L1";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_L2 = "SECTION5SOIL_L2";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_L3 = "SECTION5SOIL_L3";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_L4 = "SECTION5SOIL_L4";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_A1 = "SECTION5SOIL_A1";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_A2 = "SECTION5SOIL_A2";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_A3 = "SECTION5SOIL_A3";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_A4 = "SECTION5SOIL_A4";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_B1 = "SECTION5SOIL_B1";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_B2 = "SECTION5SOIL_B2";
        private const string DESEC_KEY_INPUT_SECTION5SOIL_B3 = "SECTION5SOIL_B3";

        /// <summary>項目：逐次計算指定</summary>
        private const string DESEC_KEY_INPUT_CALC_SERIAL_FLAG = "CALC_SERIAL_FLAG";
        /// <summary>項目：４８時間累計計算指定</summary>
        private const string DESEC_KEY_INPUT_CALC_HOUR48_FLAG = "CALC_HOUR48_FLAG";
        /// <summary>項目：任意期間累計計算指定</summary>
        private const string DESEC_KEY_INPUT_CALC_CUSTOM_FLAG = "CALC_CUSTOM_FLAG";
        /// <summary>項目：土壌浸食面計算指定</summary>
        private const string DESEC_KEY_INPUT_CALC_SOIL_FLAG = "CALC_SOIL_FLAG";

        /// <summary>
        /// Binds the Win32 profile reader. No CharSet is given, so C# marshals the strings as ANSI
        /// and calls the ANSI entry point, and non-ASCII characters in values or paths pass through
        /// the system code page. If the key or the file is absent, the API copies lpDefault into
        /// the buffer. A key that exists with an empty value yields an empty string, not the
        /// default. Every call here ignores the returned character count.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            StringBuilder StringBuilder,
            uint nSize,
            string lpFileName);


        /// <summary>
        /// Binds the Win32 profile writer. It creates the file and the section if they do not yet
        /// exist and replaces the value of an existing key. Every caller discards its uint result,
        /// which is non-zero on success. A failure the API reports therefore leaves the method's
        /// result at 0; only managed exceptions lead to -1.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
            string lpApplicationName,
            string lpEntryName,
            string lpEntryString,
            string lpFileName);

        /// <summary>
        /// INIファイルから情報取得【「入出力履歴情報定義」に対応したセクション情報】
        /// </summary>
        /// <param name="aXRAINDIR">入力情報取得先ディレクトリ（XRAIN観測情報）</param>
        /// <param name="aAMEDASDIR">入力情報取得先ディレクトリ（AMEDAS観測情報）</param>
        /// <param name="aESRIDIR">出力情報格納先ディレクトリ（ESRIグリッド情報）</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int ReadIniData_Class1Key(out string aXRAINDIR, out string aAMEDASDIR, out string aESRIDIR)
        {
            // A new StringBuilder of BUFF_LEN capacity is created before each API call, so each
            // read starts from an empty buffer. Nothing left from an earlier, longer value can
            // remain in it.
            System.Text.StringBuilder sb = null;
            // Stays 0 unless the catch block runs. Callers receive 0 for success and -1 when an
            // exception was caught.
            int result = 0;
            string strIniFilePath = "";
            // Resolved before the try block. Anything Common.Get_AppPath throws is not caught here
            // and reaches the caller directly, with no -1 and no message box.
            strIniFilePath = Common.Get_AppPath();

            // C# requires out parameters to be assigned before any return. They are set to empty
            // strings first, so if an exception stops the reads partway, the keys not yet read
            // come back as empty strings while those already read keep their values.
            aXRAINDIR = "";
            aAMEDASDIR = "";
            aESRIDIR = "";

            string strTemp = "";

            // The three reads below are independent. A missing key affects only its own output,
            // and the others are still read from the file.
            try
            {
                //■入力情報取得先ディレクトリ（XRAIN観測情報）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Reads XRAIN_DIR from the Data section. When the key or the whole file is
                // missing, the default C:\ is copied into the buffer, so a first run with no INI
                // file yields C:\ for all three directories. The size passed is sb.Capacity, which
                // is 256 for a buffer created with BUFF_LEN.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_DIR, "C:\\", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                // ToString returns the text the marshaller copied back from the native buffer, up
                // to the terminating NUL.
                strTemp = sb.ToString();
                // Any NUL that remains is turned into a space, so the following Trim removes it
                // together with ordinary blanks at either end. For example, a stored value of "
                // D:\rain  " comes back as "D:\rain".
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                // The trimmed text is the final value. The same read, replace and trim sequence is
                // repeated for every key in every read method of this class.
                aXRAINDIR = strTemp.Trim();

                //■入力情報取得先ディレクトリ（AMEDAS観測情報）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Same sequence for AMEDAS_DIR, again defaulting to C:\ when absent.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_AMEDAS_DIR, "C:\\", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aAMEDASDIR = strTemp.Trim();

                //■出力情報格納先ディレクトリ（ESRIグリッド情報）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // ESRI_DIR also defaults to C:\. When a value equals C:\, the caller cannot tell
                // whether it was configured that way or defaulted.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_OUTPUT_ESRI_DIR, "C:\\", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aESRIDIR = strTemp.Trim();
            }
            catch(System.Exception ex)
            {
                
            
                // Reached only when code inside the try block throws. The profile API reports its
                // own failures through return values, which are not checked, so a missing or
                // unreadable file ends with result 0 and the default values.
                result = -1;
                // The message box is modal and blocks the calling thread until the user closes it.
                // Code -590 marks this method. The read methods show -590 through -597 in the
                // order they appear in this class.
                System.Windows.Forms.MessageBox.Show("File error '-590':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // 0 means every out value holds file text or a default. -1 means some of them may
            // still be empty strings.
            return result;
        }
        /// <summary>
        /// INIファイルから情報取得【「入出力履歴情報定義」に対応したセクション情報】
        /// </summary>
        /// <param name="aTIMETYPE">計算時間単位（指定１）</param>
        /// <param name="aXRAIN_IDO_S">計算範囲（開始緯度）</param>
        /// <param name="aXRAIN_IDO_E">計算範囲（終了緯度）</param>
        /// <param name="aXRAIN_KEIDO_S">計算範囲（開始経度）</param>
        /// <param name="aXRAIN_KEIDO_E">計算範囲（終了経度）</param>
        /// <param name="aMISSINGTYPE">計算範囲欠測判定方法（指定２）</param>
        /// <param name="aRESETTIME">初損を考慮するか否（指定３）</param>
        /// <param name="aLOWERELIMIT">>解析対象とする降水量下限値</param>
        /// <param name="aRAINFALLTIME1">降水量時間間隔</param>
        /// <param name="aSOILPARAMTYPE">土壌浸食対象指定</param>
        /// <param name="aSOILGEOLOGY">土壌地質ファイルの種類指定</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int ReadIniData_Class2Key(
            out string aTIMETYPE,
            out string aXRAIN_IDO_S,
            out string aXRAIN_IDO_E,
            out string aXRAIN_KEIDO_S,
            out string aXRAIN_KEIDO_E,
            out string aMISSINGTYPE,
            out string aRESETTIME,
            out string aLOWERELIMIT,
            out string aRAINFALLTIME1,
            out string aSOILPARAMTYPE,
            out string aSOILGEOLOGY)
        {
            // As in ReadIniData_Class1Key, a new buffer is created before each of the eleven reads
            // below.
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Resolved outside the try block, so an exception from Common.Get_AppPath reaches the
            // caller rather than producing -1.
            strIniFilePath = Common.Get_AppPath();


            // All eleven outputs start as empty strings. If an exception stops the reads, the
            // values after the failing key stay empty.
            aTIMETYPE = "";
            aXRAIN_IDO_S = "";
            aXRAIN_IDO_E = "";
            aXRAIN_KEIDO_S = "";
            aXRAIN_KEIDO_E = "";
            aMISSINGTYPE = "";
            aRESETTIME = "";
            aLOWERELIMIT = "";
            aRAINFALLTIME1 = "";
            aSOILPARAMTYPE = "";
            aSOILGEOLOGY = "";

            string strTemp = "";

            try
            {
                // ■計算時間単位（指定１）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // TIMETYPE defaults to the text 3 when absent. Turning it into a calculation time
                // unit is left to the callers.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_TIMETYPE, "3", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aTIMETYPE = strTemp.Trim();

                //■計算範囲（開始緯度）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // The calculation area defaults to latitudes 34.55 (start) and 34.0458 (end) and
                // longitudes 132.225 (start) and 133.000 (end). With these defaults the start
                // latitude is the larger value while the start longitude is the smaller one, so
                // callers cannot assume that start is below end on both axes.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_IDO_S, "34.55", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aXRAIN_IDO_S = strTemp.Trim();
                //■計算範囲（終了緯度）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // End latitude, default 34.0458. Any text stored under this key is returned as is,
                // without a numeric check.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_IDO_E, "34.0458", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aXRAIN_IDO_E = strTemp.Trim();
                //■計算範囲（開始経度）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Start longitude, default 132.225.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_KEIDO_S, "132.225", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aXRAIN_KEIDO_S = strTemp.Trim();
                //■計算範囲（終了経度）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // End longitude, default written as 133.000. Because values stay text, the
                // trailing zeros reach the caller unchanged.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_KEIDO_E, "133.000", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aXRAIN_KEIDO_E = strTemp.Trim();

                //■計算範囲欠測判定方法（指定２）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // MISSINGTYPE defaults to 0.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_MISSINGTYPE, "0", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aMISSINGTYPE = strTemp.Trim();

                //■初損を考慮するか否（指定３）
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // RESETTIME defaults to 60. Like the other numbers here it is returned as text, so
                // a stored 60.0 or an empty value reaches the caller unchanged, and the parsing
                // rules belong to the caller.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_RESETTIME, "60", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aRESETTIME = strTemp.Trim();

                //■解析対象とする降水量下限値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // LOWERELIMIT defaults to 5 when the key is missing. An existing key with an empty
                // value gives an empty string instead.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_LOWERELIMIT, "5", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aLOWERELIMIT = strTemp.Trim();

                //■降水量時間間隔
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // RAINFALLTIME1 defaults to 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_RAINFALLTIME1, "1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aRAINFALLTIME1 = strTemp.Trim();


                //■土壌浸食対象指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // SOILPARAMTYPE defaults to 0.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SOILPARAMTYPE, "0", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSOILPARAMTYPE = strTemp.Trim();


                //■土壌地質ファイルの種類指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // The key constant is SOILGeology in mixed case. The profile API compares key
                // names without regard to case, so a file edited by hand to say SOILGEOLOGY is
                // still found.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SOILGEOLOGY, "0", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSOILGEOLOGY = strTemp.Trim();

                
                
            }
            catch(System.Exception ex)
            {
            
                // Only an exception inside the try block sets -1. Reads that fell back to their
                // defaults still count as success.
                result = -1;
                // Error code -591 identifies this method in the message.
                System.Windows.Forms.MessageBox.Show("File error '-591':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The caller should treat -1 as a partial read: outputs after the failing key remain
            // empty strings.
            return result;
        }
        /// <summary>
        /// INIファイルから情報取得【「土壌浸食に適合したパターン情報定義」に対応したセクション情報】
        /// </summary>
        /// <param name="aSECTION1SOIL_L1">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L2">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L3">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L4">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_A1">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A2">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A3">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A4">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_B1">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION1SOIL_B2">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION1SOIL_B3">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int ReadIniData_Type1Key(
            out string aSECTION1SOIL_L1,
            out string aSECTION1SOIL_L2,
            out string aSECTION1SOIL_L3,
            out string aSECTION1SOIL_L4,
            out string aSECTION1SOIL_A1,
            out string aSECTION1SOIL_A2,
            out string aSECTION1SOIL_A3,
            out string aSECTION1SOIL_A4,
            out string aSECTION1SOIL_B1,
            out string aSECTION1SOIL_B2,
            out string aSECTION1SOIL_B3)
        {
            // Each of the eleven keys below gets its own buffer and the same replace and trim
            // treatment as in ReadIniData_Class1Key.
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block, so an exception from Common.Get_AppPath is not turned into
            // -1.
            strIniFilePath = Common.Get_AppPath();


            // The outputs start empty. After a failure partway through, only the keys already read
            // hold values.
            aSECTION1SOIL_L1 = "";
            aSECTION1SOIL_L2 = "";
            aSECTION1SOIL_L3 = "";
            aSECTION1SOIL_L4 = "";
            aSECTION1SOIL_A1 = "";
            aSECTION1SOIL_A2 = "";
            aSECTION1SOIL_A3 = "";
            aSECTION1SOIL_A4 = "";
            aSECTION1SOIL_B1 = "";
            aSECTION1SOIL_B2 = "";
            aSECTION1SOIL_B3 = "";

            string strTemp = "";

            try
            {
                // ■地質パターン１に区分するＬｏｇの値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 1 L defaults are 15, 60, 15 and 15 for L1 to L4. The other patterns use
                // different L defaults (for example, pattern 3 starts 40, 75), so a copied block
                // needs its literals changed as well as its key constants.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L1, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_L1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L2 defaults to 60, the only pattern 1 L default other than 15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L2, "60", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_L2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L3 defaults to 15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L3, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_L3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L4 defaults to 15. This L4 default is the same in all five patterns.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L4, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_L4 = strTemp.Trim();


                // ■地質パターン１の区分に適合した場合に乗ずる係数α
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // A1 to A4 default to 0.1, 0.15, 0.05 and 0.01. These four α defaults are
                // identical in all five pattern read methods.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A1, "0.1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_A1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // A2 default 0.15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A2, "0.15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_A2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // A3 default 0.05.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A3, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_A3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // A4 default 0.01.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A4, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_A4 = strTemp.Trim();

                // ■地質パターン１の区分に適合した場合に乗ずる係数β
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // B1 to B3 default to 0.12, 0.05 and 0.01 for pattern 1. B2 is the only β default
                // that changes between patterns: 0.05, 0.08, 0.08, 0.04 and 0.04 for patterns 1 to
                // 5.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B1, "0.12", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_B1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // B2 default 0.05, which is specific to pattern 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B2, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_B2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // B3 default 0.01, the same in every pattern.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B3, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION1SOIL_B3 = strTemp.Trim();
            }
            catch(System.Exception ex)
            {
             
                // Reached only when something inside the try block throws. Defaults applied for
                // missing keys do not count as errors.
                result = -1;
                // Error code -592 identifies this method.
                System.Windows.Forms.MessageBox.Show("File error '-592':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // 0 or -1, following the same convention as every read method here.
            return result;
        }

        /// <summary>
        /// Reads the eleven pattern 2 keys in the same order and with the same buffer handling as
        /// ReadIniData_Type1Key. It returns 0, or -1 after showing error code -593; outputs not yet
        /// read stay empty on failure.
        /// </summary>
        public static int ReadIniData_Type2Key(
            out string aSECTION2SOIL_L1,
            out string aSECTION2SOIL_L2,
            out string aSECTION2SOIL_L3,
            out string aSECTION2SOIL_L4,
            out string aSECTION2SOIL_A1,
            out string aSECTION2SOIL_A2,
            out string aSECTION2SOIL_A3,
            out string aSECTION2SOIL_A4,
            out string aSECTION2SOIL_B1,
            out string aSECTION2SOIL_B2,
            out string aSECTION2SOIL_B3)
        {
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block, so an exception from Common.Get_AppPath propagates to the
            // caller.
            strIniFilePath = Common.Get_AppPath();


            // The outputs start empty, as required for out parameters and as the fallback after a
            // failure partway through.
            aSECTION2SOIL_L1 = "";
            aSECTION2SOIL_L2 = "";
            aSECTION2SOIL_L3 = "";
            aSECTION2SOIL_L4 = "";
            aSECTION2SOIL_A1 = "";
            aSECTION2SOIL_A2 = "";
            aSECTION2SOIL_A3 = "";
            aSECTION2SOIL_A4 = "";
            aSECTION2SOIL_B1 = "";
            aSECTION2SOIL_B2 = "";
            aSECTION2SOIL_B3 = "";

            string strTemp = "";

            try
            {
                // ■地質パターン２に区分するＬｏｇの値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 2 L defaults are 30, 60, 15 and 15. Only L1 differs from pattern 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L1, "30", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_L1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L2 default 60, shared with pattern 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L2, "60", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_L2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L3, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_L3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L4, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_L4 = strTemp.Trim();

                // ■地質パターン２の区分に適合した場合に乗ずる係数α
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // The α defaults 0.1, 0.15, 0.05 and 0.01 repeat those of pattern 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A1, "0.1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_A1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A2, "0.15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_A2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A3, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_A3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A4, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_A4 = strTemp.Trim();

                // ■地質パターン２の区分に適合した場合に乗ずる係数β
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 2 β defaults are 0.12, 0.08 and 0.01. B2 is 0.08 here against 0.05 for
                // pattern 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B1, "0.12", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_B1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // B2 default 0.08, the same as pattern 3.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B2, "0.08", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_B2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B3, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION2SOIL_B3 = strTemp.Trim();

            }
            catch(System.Exception ex)
            {
               
            
                // Only exceptions thrown inside the try block set -1.
                result = -1;
                // Error code -593.
                System.Windows.Forms.MessageBox.Show("File error '-593':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1. On -1, some outputs may still be empty strings.
            return result;
        }

        /// <summary>
        /// Reads the eleven pattern 3 keys with the same per-key steps as the other TypeN readers.
        /// It returns 0, or -1 with error code -594.
        /// </summary>
        public static int ReadIniData_Type3Key(
            out string aSECTION3SOIL_L1,
            out string aSECTION3SOIL_L2,
            out string aSECTION3SOIL_L3,
            out string aSECTION3SOIL_L4,
            out string aSECTION3SOIL_A1,
            out string aSECTION3SOIL_A2,
            out string aSECTION3SOIL_A3,
            out string aSECTION3SOIL_A4,
            out string aSECTION3SOIL_B1,
            out string aSECTION3SOIL_B2,
            out string aSECTION3SOIL_B3)
        {
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Resolved before the try block, so it is not covered by the catch.
            strIniFilePath = Common.Get_AppPath();


            // The outputs start empty. Any key not reached before an exception stays empty.
            aSECTION3SOIL_L1 = "";
            aSECTION3SOIL_L2 = "";
            aSECTION3SOIL_L3 = "";
            aSECTION3SOIL_L4 = "";
            aSECTION3SOIL_A1 = "";
            aSECTION3SOIL_A2 = "";
            aSECTION3SOIL_A3 = "";
            aSECTION3SOIL_A4 = "";
            aSECTION3SOIL_B1 = "";
            aSECTION3SOIL_B2 = "";
            aSECTION3SOIL_B3 = "";

            string strTemp = "";

            try
            {
                // ■地質パターン３に区分するＬｏｇの値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 3 L defaults are 40, 75, 15 and 15, the highest L1 and L2 defaults of
                // the five patterns.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L1, "40", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_L1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L2 default 75, shared with pattern 4.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L2, "75", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_L2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L3, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_L3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L4, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_L4 = strTemp.Trim();

                // ■地質パターン３の区分に適合した場合に乗ずる係数α
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // α defaults again 0.1, 0.15, 0.05 and 0.01.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A1, "0.1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_A1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A2, "0.15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_A2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A3, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_A3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A4, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_A4 = strTemp.Trim();

                // ■地質パターン３の区分に適合した場合に乗ずる係数β
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 3 β defaults are 0.12, 0.08 and 0.01, identical to pattern 2.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B1, "0.12", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_B1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B2, "0.08", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_B2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B3, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION3SOIL_B3 = strTemp.Trim();

            }
            catch(System.Exception ex)
            {
             
            
                // -1 is set only by a caught exception.
                result = -1;
                // Error code -594.
                System.Windows.Forms.MessageBox.Show("File error '-594':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// Reads the eleven pattern 4 keys like the other TypeN readers. It returns 0, or -1 with
        /// error code -595.
        /// </summary>
        public static int ReadIniData_Type4Key(
                   out string aSECTION4SOIL_L1,
                   out string aSECTION4SOIL_L2,
                   out string aSECTION4SOIL_L3,
                   out string aSECTION4SOIL_L4,
                   out string aSECTION4SOIL_A1,
                   out string aSECTION4SOIL_A2,
                   out string aSECTION4SOIL_A3,
                   out string aSECTION4SOIL_A4,
                   out string aSECTION4SOIL_B1,
                   out string aSECTION4SOIL_B2,
                   out string aSECTION4SOIL_B3)
        {
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block, so an exception here is not turned into -1.
            strIniFilePath = Common.Get_AppPath();


            // Empty starting values, kept for any key not reached when an exception stops the
            // reads.
            aSECTION4SOIL_L1 = "";
            aSECTION4SOIL_L2 = "";
            aSECTION4SOIL_L3 = "";
            aSECTION4SOIL_L4 = "";
            aSECTION4SOIL_A1 = "";
            aSECTION4SOIL_A2 = "";
            aSECTION4SOIL_A3 = "";
            aSECTION4SOIL_A4 = "";
            aSECTION4SOIL_B1 = "";
            aSECTION4SOIL_B2 = "";
            aSECTION4SOIL_B3 = "";

            string strTemp = "";

            try
            {
                // ■地質パターン４に区分するＬｏｇの値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 4 L defaults are 30, 75, 5 and 15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L1, "30", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_L1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L2, "75", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_L2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L3 defaults to 5 here, as in pattern 5, while patterns 1 to 3 use 15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L3, "5", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_L3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L4, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_L4 = strTemp.Trim();

                // ■地質パターン４の区分に適合した場合に乗ずる係数α
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // α defaults 0.1, 0.15, 0.05 and 0.01, as in every pattern.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A1, "0.1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_A1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A2, "0.15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_A2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A3, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_A3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A4, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_A4 = strTemp.Trim();

                // ■地質パターン４の区分に適合した場合に乗ずる係数β
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 4 β defaults are 0.12, 0.04 and 0.01.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B1, "0.12", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_B1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // B2 default 0.04, shared with pattern 5.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B2, "0.04", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_B2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B3, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION4SOIL_B3 = strTemp.Trim();

            }
            catch(System.Exception ex)
            {
            
                // Set only when something inside the try block throws.
                result = -1;
                // Error code -595.
                System.Windows.Forms.MessageBox.Show("File error '-595':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// Reads the eleven pattern 5 keys like the other TypeN readers. It returns 0, or -1 with
        /// error code -596.
        /// </summary>
        public static int ReadIniData_Type5Key(
                   out string aSECTION5SOIL_L1,
                   out string aSECTION5SOIL_L2,
                   out string aSECTION5SOIL_L3,
                   out string aSECTION5SOIL_L4,
                   out string aSECTION5SOIL_A1,
                   out string aSECTION5SOIL_A2,
                   out string aSECTION5SOIL_A3,
                   out string aSECTION5SOIL_A4,
                   out string aSECTION5SOIL_B1,
                   out string aSECTION5SOIL_B2,
                   out string aSECTION5SOIL_B3)
        {
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Resolved before the try block, so it lies outside the catch.
            strIniFilePath = Common.Get_AppPath();


            // The outputs start empty and stay so for keys not read before an exception.
            aSECTION5SOIL_L1 = "";
            aSECTION5SOIL_L2 = "";
            aSECTION5SOIL_L3 = "";
            aSECTION5SOIL_L4 = "";
            aSECTION5SOIL_A1 = "";
            aSECTION5SOIL_A2 = "";
            aSECTION5SOIL_A3 = "";
            aSECTION5SOIL_A4 = "";
            aSECTION5SOIL_B1 = "";
            aSECTION5SOIL_B2 = "";
            aSECTION5SOIL_B3 = "";

            string strTemp = "";

            try
            {
                // ■地質パターン５に区分するＬｏｇの値
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 5 L defaults are 15, 40, 5 and 15.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L1, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_L1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // L2 default 40, the lowest L2 default of the five patterns.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L2, "40", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_L2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L3, "5", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_L3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L4, "15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_L4 = strTemp.Trim();

                // ■地質パターン５の区分に適合した場合に乗ずる係数α
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // α defaults 0.1, 0.15, 0.05 and 0.01.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A1, "0.1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_A1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A2, "0.15", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_A2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A3, "0.05", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_A3 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A4, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_A4 = strTemp.Trim();

                // ■地質パターン５の区分に適合した場合に乗ずる係数β
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // Pattern 5 β defaults are 0.12, 0.04 and 0.01, identical to pattern 4.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B1, "0.12", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath

                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_B1 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B2, "0.04", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_B2 = strTemp.Trim();
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B3, "0.01", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aSECTION5SOIL_B3 = strTemp.Trim();

            }
            catch(System.Exception ex)
            {
             
                // Only a caught exception changes the result.
                result = -1;
                // Error code -596.
                System.Windows.Forms.MessageBox.Show("File error '-596':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// INIファイルから情報取得【「計算指定に」に対応したセクション情報】
        /// </summary>
        /// <param name="aCALC_SERIAL_FLAG">逐次計算指定</param>
        /// <param name="aCALC_HOUR48_FLAG">４８時間累計計算指定</param>
        /// <param name="aCALC_CUSTOM_FLAG">任意期間累計計算指定</param>
        /// <param name="aCALC_SOIL_FLAG">土壌浸食面計算指定</param>
        /// <remarks></remarks>
        public static int ReadIniData_Class3Key(
            out string aCALC_SERIAL_FLAG,
            out string aCALC_HOUR48_FLAG,
            out string aCALC_CUSTOM_FLAG,
            out string aCALC_SOIL_FLAG)
        {
            // Four reads follow, each with its own new buffer.
            System.Text.StringBuilder sb = null;
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block, so an exception from Common.Get_AppPath reaches the caller.
            strIniFilePath = Common.Get_AppPath();


            // The four flags start empty. On a failure partway through, the unread flags stay
            // empty rather than taking their defaults.
            aCALC_SERIAL_FLAG = "";
            aCALC_HOUR48_FLAG = "";
            aCALC_CUSTOM_FLAG = "";
            aCALC_SOIL_FLAG = "";

            string strTemp = "";

            try
            {
                // ■逐次計算指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // All four flags default to the text 1 when the key or file is missing. No check
                // limits the stored text to particular values; the trimmed text is returned as is.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_SERIAL_FLAG, "1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aCALC_SERIAL_FLAG = strTemp.Trim();

                // ■４８時間累計計算指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // CALC_HOUR48_FLAG, default 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_HOUR48_FLAG, "1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aCALC_HOUR48_FLAG = strTemp.Trim();

                // ■任意期間累計計算指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // CALC_CUSTOM_FLAG, default 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_CUSTOM_FLAG, "1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aCALC_CUSTOM_FLAG = strTemp.Trim();

                // ■土壌浸食面計算指定
                strTemp = "";
                sb = new StringBuilder(BUFF_LEN);
                // CALC_SOIL_FLAG, default 1.
                GetPrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_SOIL_FLAG, "1", sb, System.Convert.ToUInt32(sb.Capacity), strIniFilePath
                     + "\\" + INIFILE_NAME);
                strTemp = sb.ToString();
                strTemp = strTemp.Replace(System.Convert.ToChar(0x0), ' ');
                aCALC_SOIL_FLAG = strTemp.Trim();
            }
            catch(System.Exception ex)
            {
            
                // Set only when code inside the try block throws.
                result = -1;
                // Error code -597, the last of the read codes.
                System.Windows.Forms.MessageBox.Show("File error '-597':" + System.Environment.NewLine + "It failed in reading .ini file.", "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1, although the summary above lists no returns entry.
            return result;
        }


       
        /// <summary>
        /// INIファイルに各種情報を書き込み【「入出力履歴情報定義」に対応したセクション】
        /// </summary>
        /// <param name="aXRAINDIR">入力情報取得先ディレクトリ（XRAIン観測情報）</param>
        /// <param name="aAMEDASDIR">入力情報取得先ディレクトリ（AMEDAS観測情報）</param>
        /// <param name="aESRIDIR">出力情報格納先ディレクトリ（ESRIグリッド情報）</param>
        /// <returns>処理結果</returns>
        /// <remarks>1：セクション名、2：項目名、3．値、4．INIファイルのパス</remarks>
        public static int WriteIniData_Class1Key(string aXRAINDIR, string aAMEDASDIR, string aESRIDIR)
        {
            // Stays 0 unless an exception is caught. API failures do not change it, because the
            // write results are discarded.
            int result =0;
            string strIniFilePath="";
            // Computed before the try block, so an exception here escapes to the caller.
            strIniFilePath= Common.Get_AppPath();
            try
            {
                // Each argument is trimmed before writing, so the stored value matches what
                // ReadIniData_Class1Key returns after its own Trim. A null argument throws
                // NullReferenceException at Trim, which the catch turns into -1. Keys written
                // before that point stay in the file, so a failed call can leave the section
                // partly updated.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_DIR, aXRAINDIR.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
               // Writing an empty or all-blank string stores the key with no value. The next read
               // then returns an empty string, not the C:\ default.
               WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_AMEDAS_DIR, aAMEDASDIR.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
               // ESRI_DIR is written last. If aESRIDIR is null, the first two directories have
               // already been saved when the exception occurs.
               WritePrivateProfileString(DESEC_DAT, DESEC_KEY_OUTPUT_ESRI_DIR, aESRIDIR.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
            }
            catch(System.Exception ex)
            {
            
                // Reached for a null argument or any other exception thrown inside the try block.
                result = -1;
                // Error code -690 marks this write method. The same code also appears in
                // WriteIniData_Class3Key.
                System.Windows.Forms.MessageBox.Show("File error '-690':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // 0 only shows that no exception occurred, not that the file was changed.
            return result;
        }

        
        /// <summary>
        /// INIファイルに各種情報を書き込み【「入出力履歴情報定義」に対応したセクション】
        /// </summary>
        /// <param name="aTIMETYPE">計算時間単位（指定１）</param>
        /// <param name="aXRAIN_IDO_S">計算範囲（開始緯度）</param>
        /// <param name="aXRAIN_IDO_E">計算範囲（終了緯度）</param>
        /// <param name="aXRAIN_KEIDO_S">計算範囲（開始経度）</param>
        /// <param name="aXRAIN_KEIDO_E">計算範囲（終了経度）</param>
        /// <param name="aMISSINGTYPE">計算範囲欠測判定方法（指定２）</param>
        /// <param name="aRESETTIME">初損を考慮するか否（指定３）</param>
        /// <param name="aLOWERELIMIT">>解析対象とする降水量下限値</param>
        /// <param name="aRAINFALLTIME1">降水量時間間隔</param>
        /// <param name="aSOILPARAMTYPE">土壌浸食対象指定</param>
        /// <param name="aSOILGEOLOGY">土壌地質ファイルの種類指定</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int WriteIniData_Class2Key(
            string aTIMETYPE,
            string aXRAIN_IDO_S,
            string aXRAIN_IDO_E,
            string aXRAIN_KEIDO_S,
            string aXRAIN_KEIDO_E,
            string aMISSINGTYPE,
            string aRESETTIME,
            string aLOWERELIMIT,
            string aRAINFALLTIME1,
            string aSOILPARAMTYPE,
            string aSOILGEOLOGY)
        {
            // Stays 0 unless the catch block runs.
            int result =0;
            string strIniFilePath="";
            // Outside the try block, so an exception from Common.Get_AppPath is not caught here.
            strIniFilePath= Common.Get_AppPath();
            try
            {
                // Eleven keys are written in the order their Read counterparts read them. Each
                // argument must be non-null: Trim on a null throws, the remaining keys are skipped
                // and -1 is returned.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_TIMETYPE, aTIMETYPE.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // The four range values are stored exactly as trimmed text. Nothing checks that
                // they are numbers or that start and end are ordered.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_IDO_S, aXRAIN_IDO_S.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
                // End latitude.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_IDO_E, aXRAIN_IDO_E.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
                // Start longitude.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_KEIDO_S, aXRAIN_KEIDO_S.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
                // End longitude.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_XRAIN_KEIDO_E, aXRAIN_KEIDO_E.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


                // MISSINGTYPE is written as given. An empty string stores an empty value, which
                // later reads as "" instead of the default 0.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_MISSINGTYPE, aMISSINGTYPE.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // RESETTIME.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_RESETTIME, aRESETTIME.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // LOWERELIMIT.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_LOWERELIMIT, aLOWERELIMIT.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // RAINFALLTIME1.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_RAINFALLTIME1, aRAINFALLTIME1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // SOILPARAMTYPE.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SOILPARAMTYPE, aSOILPARAMTYPE.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
                // Uses the mixed-case SOILGeology constant, the same one the read method uses, so
                // the round trip matches.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SOILGEOLOGY, aSOILGEOLOGY.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch(System.Exception ex)
            {
           
                // Caught exceptions, such as a null argument, end here.
                result = -1;
                // Error code -691.
                System.Windows.Forms.MessageBox.Show("File error '-691':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }




        /// <summary>
        /// INIファイルに各種情報を書き込み【「土壌浸食に適合したパターン情報定義１」に対応したセクション】
        /// </summary>
        /// <param name="aSECTION1SOIL_L1">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L2">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L3">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_L4">地質パターン１に区分するＬｏｇの値</param>
        /// <param name="aSECTION1SOIL_A1">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A2">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A3">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_A4">地質パターン１の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION1SOIL_B1">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION1SOIL_B2">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION1SOIL_B3">地質パターン１の区分に適合した場合に乗ずる係数β</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int WriteIniData_Type1Key(string aSECTION1SOIL_L1,
            string aSECTION1SOIL_L2,
            string aSECTION1SOIL_L3,
            string aSECTION1SOIL_L4,
            string aSECTION1SOIL_A1,
            string aSECTION1SOIL_A2,
            string aSECTION1SOIL_A3,
            string aSECTION1SOIL_A4,
            string aSECTION1SOIL_B1,
            string aSECTION1SOIL_B2,
            string aSECTION1SOIL_B3)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Computed before the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // Pattern 1 keys are written in L, A, B order. A null argument stops the sequence
                // at that key, so earlier keys keep their new values and later ones keep whatever
                // the file already held.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L1, aSECTION1SOIL_L1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // L2.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L2, aSECTION1SOIL_L2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // L3.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L3, aSECTION1SOIL_L3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // L4.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_L4, aSECTION1SOIL_L4.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


                // The α group.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A1, aSECTION1SOIL_A1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A2, aSECTION1SOIL_A2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A3, aSECTION1SOIL_A3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_A4, aSECTION1SOIL_A4.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


                // The β group, three keys, matching the three B outputs of ReadIniData_Type1Key.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B1, aSECTION1SOIL_B1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B2, aSECTION1SOIL_B2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // B3 is the last key written for pattern 1.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION1SOIL_B3, aSECTION1SOIL_B3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch(System.Exception ex)
            {
             
                // Reached for a null argument or any other exception inside the try block.
                result = -1;
                // Error code -692. The pattern 2 to 5 writers show the same code, so the message
                // alone does not say which pattern was being saved.
                System.Windows.Forms.MessageBox.Show("File error '-692':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }


        /// <summary>
        /// INIファイルに各種情報を書き込み【「土壌浸食に適合したパターン情報定義２」に対応したセクション】
        /// </summary>
        /// <param name="aSECTION2SOIL_L1">地質パターン２に区分するＬｏｇの値</param>
        /// <param name="aSECTION2SOIL_L2">地質パターン２に区分するＬｏｇの値</param>
        /// <param name="aSECTION2SOIL_L3">地質パターン２に区分するＬｏｇの値</param>
        /// <param name="aSECTION2SOIL_L4">地質パターン２に区分するＬｏｇの値</param>
        /// <param name="aSECTION2SOIL_A1">地質パターン２の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION2SOIL_A2">地質パターン２の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION2SOIL_A3">地質パターン２の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION2SOIL_A4">地質パターン２の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION2SOIL_B1">地質パターン２の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION2SOIL_B2">地質パターン２の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION2SOIL_B3">地質パターン２の区分に適合した場合に乗ずる係数β</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int WriteIniData_Type2Key(string aSECTION2SOIL_L1,
            string aSECTION2SOIL_L2,
            string aSECTION2SOIL_L3,
            string aSECTION2SOIL_L4,
            string aSECTION2SOIL_A1,
            string aSECTION2SOIL_A2,
            string aSECTION2SOIL_A3,
            string aSECTION2SOIL_A4,
            string aSECTION2SOIL_B1,
            string aSECTION2SOIL_B2,
            string aSECTION2SOIL_B3)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // Pattern 2 keys are written in the same L, A, B order as pattern 1. The values
                // are trimmed, and a null argument aborts the remaining writes.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L1, aSECTION2SOIL_L1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L2, aSECTION2SOIL_L2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L3, aSECTION2SOIL_L3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_L4, aSECTION2SOIL_L4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The α group of pattern 2.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A1, aSECTION2SOIL_A1.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A2, aSECTION2SOIL_A2.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A3, aSECTION2SOIL_A3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_A4, aSECTION2SOIL_A4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The β group of pattern 2.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B1, aSECTION2SOIL_B1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B2, aSECTION2SOIL_B2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION2SOIL_B3, aSECTION2SOIL_B3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch(System.Exception ex)
            {
            
                // Set by a caught exception only.
                result = -1;
                // Shows -692, the same code as the pattern 1 writer.
                System.Windows.Forms.MessageBox.Show("File error '-692':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// INIファイルに各種情報を書き込み【「土壌浸食に適合したパターン情報定義３」に対応したセクション】
        /// </summary>
        /// <param name="aSECTION3SOIL_L1">地質パターン３に区分するＬｏｇの値</param>
        /// <param name="aSECTION3SOIL_L2">地質パターン３に区分するＬｏｇの値</param>
        /// <param name="aSECTION3SOIL_L3">地質パターン３に区分するＬｏｇの値</param>
        /// <param name="aSECTION3SOIL_L4">地質パターン３に区分するＬｏｇの値</param>
        /// <param name="aSECTION3SOIL_A1">地質パターン３の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION3SOIL_A2">地質パターン３の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION3SOIL_A3">地質パターン３の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION3SOIL_A4">地質パターン３の区分に適合した場合に乗ずる係数α</param>
        /// <param name="aSECTION3SOIL_B1">地質パターン３の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION3SOIL_B2">地質パターン３の区分に適合した場合に乗ずる係数β</param>
        /// <param name="aSECTION3SOIL_B3">地質パターン３の区分に適合した場合に乗ずる係数β</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int WriteIniData_Type3Key(string aSECTION3SOIL_L1,
            string aSECTION3SOIL_L2,
            string aSECTION3SOIL_L3,
            string aSECTION3SOIL_L4,
            string aSECTION3SOIL_A1,
            string aSECTION3SOIL_A2,
            string aSECTION3SOIL_A3,
            string aSECTION3SOIL_A4,
            string aSECTION3SOIL_B1,
            string aSECTION3SOIL_B2,
            string aSECTION3SOIL_B3)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // Pattern 3 keys, written as trimmed text in L, A, B order. A null argument stops
                // the writes at that key.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L1, aSECTION3SOIL_L1.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L2, aSECTION3SOIL_L2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L3, aSECTION3SOIL_L3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_L4, aSECTION3SOIL_L4.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


                // The α group of pattern 3.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A1, aSECTION3SOIL_A1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A2, aSECTION3SOIL_A2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A3, aSECTION3SOIL_A3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_A4, aSECTION3SOIL_A4.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


                // The β group of pattern 3.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B1, aSECTION3SOIL_B1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B2, aSECTION3SOIL_B2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION3SOIL_B3, aSECTION3SOIL_B3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch(System.Exception ex)
            {
           
                // Set by a caught exception only.
                result = -1;
                // Error code -692.
                System.Windows.Forms.MessageBox.Show("File error '-692':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// Writes the eleven pattern 4 keys the same way WriteIniData_Type1Key writes pattern 1. It
        /// returns 0, or -1 after an exception such as a null argument, with error code -692.
        /// </summary>
        public static int WriteIniData_Type4Key(string aSECTION4SOIL_L1,
                  string aSECTION4SOIL_L2,
                  string aSECTION4SOIL_L3,
                  string aSECTION4SOIL_L4,
                  string aSECTION4SOIL_A1,
                  string aSECTION4SOIL_A2,
                  string aSECTION4SOIL_A3,
                  string aSECTION4SOIL_A4,
                  string aSECTION4SOIL_B1,
                  string aSECTION4SOIL_B2,
                  string aSECTION4SOIL_B3)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // L1 to L4 of pattern 4, trimmed before writing.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L1, aSECTION4SOIL_L1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L2, aSECTION4SOIL_L2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L3, aSECTION4SOIL_L3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_L4, aSECTION4SOIL_L4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The α group of pattern 4.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A1, aSECTION4SOIL_A1.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A2, aSECTION4SOIL_A2.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A3, aSECTION4SOIL_A3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_A4, aSECTION4SOIL_A4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The β group of pattern 4.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B1, aSECTION4SOIL_B1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B2, aSECTION4SOIL_B2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION4SOIL_B3, aSECTION4SOIL_B3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch (System.Exception ex)
            {

                // Set by a caught exception only.
                result = -1;
                // Error code -692.
                System.Windows.Forms.MessageBox.Show("File error '-692':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// Writes the eleven pattern 5 keys like the other TypeN writers. It returns 0, or -1 with
        /// error code -692 after an exception.
        /// </summary>
        public static int WriteIniData_Type5Key(string aSECTION5SOIL_L1,
                  string aSECTION5SOIL_L2,
                  string aSECTION5SOIL_L3,
                  string aSECTION5SOIL_L4,
                  string aSECTION5SOIL_A1,
                  string aSECTION5SOIL_A2,
                  string aSECTION5SOIL_A3,
                  string aSECTION5SOIL_A4,
                  string aSECTION5SOIL_B1,
                  string aSECTION5SOIL_B2,
                  string aSECTION5SOIL_B3)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // L1 to L4 of pattern 5, trimmed before writing.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L1, aSECTION5SOIL_L1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L2, aSECTION5SOIL_L2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L3, aSECTION5SOIL_L3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_L4, aSECTION5SOIL_L4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The α group of pattern 5.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A1, aSECTION5SOIL_A1.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A2, aSECTION5SOIL_A2.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A3, aSECTION5SOIL_A3.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_A4, aSECTION5SOIL_A4.Trim(), strIniFilePath

                     + "\\" + INIFILE_NAME);


                // The β group of pattern 5.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B1, aSECTION5SOIL_B1.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B2, aSECTION5SOIL_B2.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_SECTION5SOIL_B3, aSECTION5SOIL_B3.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);


            }
            catch (System.Exception ex)
            {

                // Set by a caught exception only.
                result = -1;
                // Error code -692.
                System.Windows.Forms.MessageBox.Show("File error '-692':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

        /// <summary>
        /// INIファイルに各種情報を書き込み【「計算指定」に対応したセクション】
        /// </summary>
        /// <param name="aCALC_SERIAL_FLAG">逐次計算指定</param>
        /// <param name="aCALC_HOUR48_FLAG">４８時間累計計算指定</param>
        /// <param name="aCALC_CUSTOM_FLAG">任意期間累計計算指定</param>
        /// <param name="aCALC_SOIL_FLAG">土壌浸食面計算指定</param>
        /// <returns>処理結果</returns>
        /// <remarks></remarks>
        public static int WriteIniData_Class3Key(
            string aCALC_SERIAL_FLAG,
            string aCALC_HOUR48_FLAG,
            string aCALC_CUSTOM_FLAG,
            string aCALC_SOIL_FLAG)
        {
            // Stays 0 unless an exception is caught.
            int result = 0;
            string strIniFilePath = "";
            // Outside the try block.
            strIniFilePath = Common.Get_AppPath();
            try
            {
                // The four flags are written as trimmed text. Storing an empty string makes the
                // next read return "" instead of the default 1.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_SERIAL_FLAG, aCALC_SERIAL_FLAG.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // CALC_HOUR48_FLAG.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_HOUR48_FLAG, aCALC_HOUR48_FLAG.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

                // CALC_CUSTOM_FLAG.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_CUSTOM_FLAG, aCALC_CUSTOM_FLAG.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);
            
                // CALC_SOIL_FLAG is written last. A null in an earlier argument prevents it from
                // being written.
                WritePrivateProfileString(DESEC_DAT, DESEC_KEY_INPUT_CALC_SOIL_FLAG, aCALC_SOIL_FLAG.Trim(), strIniFilePath
                     + "\\" + INIFILE_NAME);

            }
            catch(System.Exception ex)
            {
           
                // Set by a caught exception only.
                result = -1;
                // Shows -690, the same code as WriteIniData_Class1Key.
                System.Windows.Forms.MessageBox.Show("File error '-690':" + System.Environment.NewLine + "It failed in writing .ini file.", "File write error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Returns 0 or -1.
            return result;
        }

       
    }
}
