using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Grib2Tools;

namespace Grib2Tools
{
    /// <summary>
    /// Every member is static, so nothing here depends on an instance and the class works as one
    /// shared record of the most recent section 4 read. ComVisible(false) hides it from COM, and
    /// the Browsable and EditorBrowsable attributes keep it out of designer property lists and
    /// IntelliSense.
    /// </summary>
    [ComVisible(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class Grib2Section4 {

        /// <summary>
        /// セクションの番号
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DEF_SESSION = 4;

        /// <summary>
        /// エラーコードを出力
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int ERROR_CODE = 0;

        /// <summary>
        /// 4 - 節の長さ(バイト数)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_1_4 = 0;

        /// <summary>
        /// 5 - 節番号(=4)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_5 = 0;

        /// <summary>
        /// 6 - 7 - テンプレート
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_6_7 = 0;

        /// <summary>
        /// ADDHOUR section
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int SECTION4_ADDHOUR = 0;

        /// <summary>
        /// 8 - 9 - パラメータのカテゴリー数
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_8_9 = 0;

        /// <summary>
        /// 10 - パラメータのカテゴリー
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_10 = 0;

        /// <summary>
        /// 11 - パラメータ番号
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_11 = 0;

        /// <summary>
        /// 12 - 作成処理の種類
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_12 = 0;

        /// <summary>
        /// 13 - バックグラウンド処理の種類
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_13 = 0;

        /// <summary>
        /// 14 - 解析又は予報処理識別符号
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_14 = 0;

        /// <summary>
        /// 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_15_16 = 0;

        /// <summary>
        /// 17 - 観測後の最初の予報のカットオフの分単位の期間
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_17 = 0;

        /// <summary>
        /// 18 - 予報時刻単位
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_18 = 0;

        /// <summary>
        /// 19 - 22 - 予報時間
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_19_22 = 0;

        /// <summary>
        /// 23 - 第1固定面の種別
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_23 = 0;

        /// <summary>
        /// 24 - 第1固定面のスケール・ファクター 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_24 = 0;

        /// <summary>
        /// 25 - 28 - 第1固定面の尺度付きの値 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_25_28 = 0;

        /// <summary>
        /// 29 - 第2固定面の種別 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_29 = 0;

        /// <summary>
        /// 30 - 第2固定面のスケール・ファクター 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_30 = 0;

        /// <summary>
        /// 31 - 34 - 第2固定面の尺度付きの値 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_31_34 = 0;

        /// <summary>
        /// 35 --  36 : 資料の参照時刻（西暦年）
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_35_36 = 0;

        /// <summary>
        /// 37     : 資料の参照時刻（月）
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_37 = 0;

        /// <summary>
        /// 38     : 資料の参照時刻（日）
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_38 = 0;

        /// <summary>
        /// 39     : 資料の参照時刻（時）
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_39 = 0;

        /// <summary>
        /// 40     : 資料の参照時刻（分）
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_40 = 0;

        /// <summary>
        /// 41     : 資料の参照時刻（秒）
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_41 = 0;

        /// <summary>
        /// 42     : 資料の作成状況
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_42 = 0;

        /// <summary>
        /// 43 --  46 : データカットオフからの経過時間
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_43_46 = 0;

        /// <summary>
        /// 47     : データカットオフからの経過時間の期間の単位の指示符
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_47 = 0;

        /// <summary>
        /// 48     : 予報対象現象の統計による期間の単位の指示符
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_48 = 0;

        /// <summary>
        /// 49     : バックグラウンド生成処理識別符号
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_49 = 0;

        /// <summary>
        /// 50 - 53 : バックグラウンド生成処理の解析手順の番号
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_50_53 = 0;

        /// <summary>
        /// 54     : 資料の作成状況
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_54 = 0;

        /// <summary>
        /// 55 - 58 : 解析データの類型に対応する解析処理における解析手順の番号
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_55_58 = 0;

        /// <summary>
        /// 59 - 66 : 資料の作成状況
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_59_66 = 0;

        /// <summary>
        /// 67 - 74 : 資料の作成状況
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_67_74 = 0;

        /// <summary>
        /// 75 - 82 : 資料の作成状況
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_75_82 = 0;

        /// <summary>
        /// 83 - 84 : 相対位置方式で表現される格子の数
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_83_84 = 0;

        /// <summary>
        /// 85     : 相対位置情報の伝送方式を指定したテーブル
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_85 = 0;

        /// <summary>
        /// 86 - 87 : 相対位置方式
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int[] DATA_86_87 = null;

        /// <summary>
        /// ADDHOUR SELECT
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string[] SELECT_ADDHOUR = null;

        /// <summary>
        /// CATEGORY NAME
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static string[] SELECT_CNAME = null;

        /// <summary>
        /// 35     : 資料の参照時刻
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_35 = 0;

        /// <summary>
        /// 36 --  37 : 資料の参照時刻
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static int DATA_36_37 = 0;

        /// <summary>
        /// 40 --  41 : 資料の参照時刻
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static int DATA_40_41 = 0;

        /// <summary>
        /// Starts as the local clock time taken when the type is initialised, with
        /// DateTimeKind.Local. Read_Section4_A, B, D and F replace it with a UTC value built from
        /// bytes 35 to 41. Read_Section4_C and Read_Section4_E never assign it, so after those
        /// reads it keeps whatever an earlier read or the initialiser left.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static DateTime DATA_BASE_TIME = DateTime.Now;

        /// <summary>
        /// Assigned right after DATA_BASE_TIME in each reader that builds the reference time, as
        /// that value plus nine hours. AddHours keeps the Kind, so this value still reports
        /// DateTimeKind.Utc even though its clock fields are shifted. Any code that converts it to
        /// local time would therefore shift it a second time.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static DateTime DATA_JAPAN_TIME = DateTime.Now;

        /// <summary>
        /// Text form of DATA_BASE_TIME in the yyyy/MM/dd HH:mm:ss pattern. It keeps this initial
        /// literal until a reader that builds the reference time runs, and layouts C and E never
        /// change it.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string DATA_BASE_TIMESTR = "2017/12/31 00:00:00";

        /// <summary>
        /// Text form of DATA_JAPAN_TIME, written with the same pattern in the same readers as
        /// DATA_BASE_TIMESTR. Until one of those readers runs, it holds its initial literal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string DATA_JAPAN_TIMESTR = "2017/12/31 00:00:00";

        /// <summary>
        /// Private copy of byte 10, assigned together with DATA_10 by every reader once the section
        /// number check has passed.
        /// </summary>
        private static int parameterCategory;
        
        /// <summary>
        /// Private copy of byte 11, assigned together with DATA_11 in each reader.
        /// </summary>
        private static int parameterNumber;
        
        /// <summary>
        /// Private copy of byte 12, assigned together with DATA_12.
        /// </summary>
        private static int typeGenProcess;
        
        /// <summary>
        /// Private copy of byte 13, assigned together with DATA_13.
        /// </summary>
        private static int backGenProcess;

        /// <summary>
        /// Private copy of byte 14, assigned together with DATA_14.
        /// </summary>
        private static int analysisGenProcess;

        /// <summary>
        /// Decoded first fixed-surface value: the scaled value from bytes 25 to 28 times ten to the
        /// power of minus the scale factor in byte 24. It is stored as float, which holds about
        /// seven significant digits, so a scaled value of 123456789 with scale 0 is kept as
        /// 123456792.
        /// </summary>
        private static float FirstFixedSurfaceValue;

        /// <summary>
        /// Decoded second fixed-surface value, built from bytes 29 to 34 by the same rule as the
        /// first and also narrowed to float.
        /// </summary>
        private static float SecondFixedSurfaceValue;
        
        /// <summary>	
        /// 4. 資料の内容
        /// 
        /// 4 - 節の長さ（バイト数）
        /// 5 - 節番号（＝ 4 ）
        /// 6 - 7 - テンプレート( 4 ― xxx)
        /// 
        /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>     
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Read_Section4(FileStream raf)
        {
            // Stays false when no reader matches the case letter, so an unknown layout is reported
            // as a failed read rather than an exception.
            bool rReadFlag = false;

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // Rewinds over the four length bytes just read, so the chosen reader starts at the
            // section's first byte and reads the length again itself. Without this step every
            // reader would start four bytes late and misread every field.
            raf.Seek(raf.Position - 4, SeekOrigin.Begin);

            // The case letter is reselected only for data type numbers 7 and 8. For any other
            // number, SECTION4_CASE keeps the value it already holds, and that value alone decides
            // the reader below.
            if (clsGribDataType.GRIB_DATATYPE_NUMBER == 7)
            {
                // Type 7 takes element 4 of the TYPE_CASE08 table here, the same table and element
                // as type 8.
                clsGribDataType.SECTION4_CASE = clsGribDataType.TYPE_CASE08[4];

                // A section length of exactly 34 switches to the alternate table and file type
                // name. 34 is also the exact number of bytes Read_Section4_C consumes, from the
                // length field through bytes 31 to 34.
                if (DATA_1_4 == 34)
                {
                    // FILE_TYPE_NAME is changed only in this 34-byte case; for any other length
                    // this method leaves it as it was.
                    clsGribDataType.FILE_TYPE_NAME = clsGribDataType.TYPE_NAME07A;
                    // Overrides the letter set just above the length test, so the order of the two
                    // assignments matters.
                    clsGribDataType.SECTION4_CASE = clsGribDataType.TYPE_CASE08A[4];
                }
            }
            else if (clsGribDataType.GRIB_DATATYPE_NUMBER == 8)
            {
                // Type 8 follows the same steps as the type 7 branch.
                clsGribDataType.SECTION4_CASE = clsGribDataType.TYPE_CASE08[4];
                if (DATA_1_4 == 34)
                {
                    // Only the file type name differs from the type 7 branch; the alternate case
                    // letter comes from the same TYPE_CASE08A element.
                    clsGribDataType.FILE_TYPE_NAME = clsGribDataType.TYPE_NAME08A;
                    clsGribDataType.SECTION4_CASE = clsGribDataType.TYPE_CASE08A[4];
                }
            }

            // テンプレート( 4 ― xxx)
            switch (clsGribDataType.SECTION4_CASE)
            {
                // Each case hands the stream, now at the section start, to one fixed layout
                // reader. That reader's result becomes this method's result unless the category
                // check below overrides it. No reader moves the stream DATA_1_4 bytes past the
                // start, so the stream ends wherever that layout's last field ends.
                case "A":
                    // Layout A reads 82 bytes: layout D's fields followed by three eight-byte
                    // sums.
                    rReadFlag = Read_Section4_A(raf);
                    break;

                case "B":
                    // Layout B reads 85 bytes plus two bytes for each entry counted at bytes 83 to
                    // 84.
                    rReadFlag = Read_Section4_B(raf);
                    break;

                case "C":
                    // Layout C reads 34 bytes and stops after the second fixed surface.
                    rReadFlag = Read_Section4_C(raf);
                    break;

                case "D":
                    // Layout D reads 58 bytes, ending with the field at bytes 55 to 58.
                    rReadFlag = Read_Section4_D(raf);
                    break;

                case "E":
                    // Layout E reads 42 bytes with its own split of bytes 35 to 41 and builds no
                    // DateTime.
                    rReadFlag = Read_Section4_E(raf);
                    break;

                case "F":
                    // Layout F reads 66 bytes: layout D's fields plus one eight-byte sum.
                    rReadFlag = Read_Section4_F(raf);
                    break;

                default:
                    // This message is appended even when GRIB2LOG_FLAG is off, because the append
                    // is not gated on the flag. The stream stays at the section start, since the
                    // length was rewound and no reader ran.
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] CASE ERROR :" + clsGribDataType.SECTION4_CASE);
                    clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
                    break;
            }

            // The parameter lookup runs only when logging is on, so with logging off its result
            // can never turn a successful read into a failure.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                // Passes the data type number, the derived forecast hours, and the category,
                // parameter number and first fixed-surface fields. These come from the static
                // fields, so after a section number mismatch or an unmatched case letter they hold
                // values from an earlier section.
                int rErrorChkValue = clsParameterCategorys.GET_Category_Name(
                    clsGribDataType.GRIB_DATATYPE_NUMBER,
                    SECTION4_ADDHOUR,
                    DATA_10,    //10    : プロダクトディスクリプション
                    DATA_11,    //11    : パラメータ
                    DATA_23,    //23    : 第一固定面情報
                    DATA_24,    //24    : 第一固定面情報
                    DATA_25_28);//25- 28: 第一固定面情報

                // Any negative result marks the read as failed; zero and positive results leave
                // the reader's result unchanged.
                if (rErrorChkValue < 0)
                {
                    rReadFlag = false;
                }
            }

            // True only when a reader got through all its fields and, with logging on, the lookup
            // returned a non-negative value.
            return rReadFlag;
        }

        /// <summary>
        /// 
        /// テンプレート4.0、4.1、4.2、4.5、4.8、4.9、4.11、4.12、4.15の節の構成
        /// 
        /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>		
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section4_A(FileStream raf)
        {
            // Becomes true only after the last field has been read. The single early return
            // happens on a wrong section number.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // The section header goes into the log buffer whether or not GRIB2LOG_FLAG is set,
            // unlike the field dump at the end of the method.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Section number mismatch: -9900 is stored in the shared ERROR_CODE, which nothing
                // in this class sets back to 0. The method returns false with the stream five
                // bytes past where it started, after the length and number bytes.
                ERROR_CODE = -9900;
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
                // Nothing more is read, so DATA_6_7 onward and the derived values keep whatever
                // the previous section left in them.
                return rReadFlag;
            }
            
            // 6 - 7 - テンプレート
            DATA_6_7 = GribNumbers.int2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.int2(raf);
            // A negative value from int2 is stored as 0; zero and positive values pass through
            // unchanged.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // Every reader assigns the private copies for bytes 10 to 14 right after the matching
            // public fields, so each pair always holds the same value.
            parameterCategory = DATA_10;


            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            // Byte 14 is the last of the five single bytes that also get a private copy.
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
            DATA_15_16 = GribNumbers.int2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // SECTION4_ADDHOUR first takes the product of the time at bytes 19 to 22 and the unit
            // byte 18. When byte 18 is 0 that product would be 0, so the raw time is used instead.
            // For example, unit 1 with time 6 gives 6, unit 2 with time 6 gives 12, and unit 0
            // with time 30 gives 30.
            if (DATA_18 == 0)
            {
                // Replaces the zero product computed just above.
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // A scale factor or scaled value of 0 keeps the scaled value as it is; otherwise the
            // value is multiplied by 10 to the minus scale in double and narrowed to float. So
            // scale 2 with 85000 gives 850 and scale -1 with 5 gives 50. The shortcut yields the
            // same number the formula would, only without calling Math.Pow.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // The second surface uses the same rule as the first: scale 3 with 1500 gives 1.5, and
            // a scaled value of 0 gives 0 whatever the scale.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // 35 - 36 - 資料の参照時刻（西暦年）
            DATA_35_36 = GribNumbers.int2(raf);

            // 37 - 資料の参照時刻（月）
            DATA_37 = GribNumbers.int1(raf);
            // 38 - 資料の参照時刻（日）
            DATA_38 = GribNumbers.int1(raf);
            // 39 - 資料の参照時刻（時）
            DATA_39 = GribNumbers.int1(raf);
            // 40 - 資料の参照時刻（分）
            DATA_40 = GribNumbers.int1(raf);
            // 41 - 資料の参照時刻（秒）
            DATA_41 = GribNumbers.int1(raf);

            // グリニッヂ時刻となる。
            DATA_BASE_TIME = new DateTime(DATA_35_36, DATA_37, DATA_38, DATA_39, DATA_40, DATA_41, DateTimeKind.Utc);
            // The DateTime constructor just above throws ArgumentOutOfRangeException for an
            // impossible value such as month 0 or 13, hour 24 or second 60. Bad bytes therefore
            // surface as an exception, not a false return, and both strings keep their old text.
            // In this format, / and : are replaced by the current culture's date and time
            // separators.
            DATA_BASE_TIMESTR = DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // Adds nine hours to the UTC reference time, rolling the day, month or year as needed,
            // so 15:00:00 becomes 00:00:00 of the following day. The Kind stays Utc.
            DATA_JAPAN_TIME = DATA_BASE_TIME.AddHours(9);
            // Uses the same pattern and the same culture-dependent separators as
            // DATA_BASE_TIMESTR.
            DATA_JAPAN_TIMESTR = DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // 42 - 資料の作成状況
            DATA_42 = GribNumbers.int1(raf);

            // 43 - 46 - データカットオフからの経過時間
            DATA_43_46 = GribNumbers.int4(raf);

            // 47 - データカットオフからの経過時間の期間の単位の指示符
            DATA_47 = GribNumbers.int1(raf);

            // 48 - 予報対象現象の統計による期間の単位の指示符
            DATA_48 = GribNumbers.int1(raf);

            // 49 - バックグラウンド生成処理識別符号
            DATA_49 = GribNumbers.int1(raf);

            // 50 - 53 - バックグラウンド生成処理の解析手順の番号
            DATA_50_53 = GribNumbers.int4(raf);

            // 54 - 資料の作成状況
            DATA_54 = GribNumbers.int1(raf);

            // 55 - 58 - 解析データの類型に対応する解析処理における解析手順の番号
            DATA_55_58 = GribNumbers.int4(raf);

            // 59 - 66 - 資料の作成状況
            DATA_59_66 = 0;
            // The eight bytes are added together, not combined by position, so 0,0,0,0,0,0,0,1 and
            // 1,0,0,0,0,0,0,0 both give 1. The field is reset to 0 just before the loop because +=
            // would otherwise add onto the previous section's total.
            for (int i = 0; i < 8; i++)
            {
                // Each pass consumes one byte, so the stream advances exactly eight bytes whatever
                // the sum comes to.
                DATA_59_66 += GribNumbers.int1(raf);
            }

            // 67 - 74 - 資料の作成状況
            DATA_67_74 = 0;
            // Bytes 67 to 74 follow the same reset-then-sum pattern; only their total is kept.
            for (int i = 0; i < 8; i++)
            {
                DATA_67_74 += GribNumbers.int1(raf);
            }

            // 75 - 82 - 資料の作成状況
            DATA_75_82 = 0;
            // Bytes 75 to 82 are the last this layout reads, leaving the stream 82 bytes past the
            // section start whatever DATA_1_4 says.
            for (int i = 0; i < 8; i++)
            {
                DATA_75_82 += GribNumbers.int1(raf);
            }

            // The full field dump is written only when logging is on, unlike the header written at
            // the start of the method.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_A_LogFile();
            }

            // Reached only when every field from byte 1 to byte 82 was read without an exception
            // and the section number matched.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// Writes the layout A dump by reusing the layout D dump for bytes 1 to 58 and then
        /// appending the three eight-byte sums, so any change to the D dump also changes this one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void Output_Section4_A_LogFile()
        {
            // Prints bytes 1 to 58 in the same order layout D reads them; the lines below continue
            // from byte 59.
            Output_Section4_D_LogFile();
            // Each sum is printed as a single number, so the individual bytes that made it up
            // cannot be recovered from the log.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 59 --  66: {0}", DATA_59_66);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 67 --  74: {0}", DATA_67_74);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // The last line of this dump covers bytes 75 to 82, the final field layout A reads.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 75 --  82: {0}", DATA_75_82);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
        }

        /// <summary>
        /// 
        /// テンプレート4.0、4.1、4.2、4.5、4.8、4.9、4.11、4.12、4.15の節の構成
        ///
        ///1 - 4 RL 4 4 節の長さ（バイト数）
        ///5        1 4 節番号（＝ 4 ）
        ///6 - 7    2 6 テンプレート
        ///8 - 9    3 8 パラメータのカテゴリー数
        ///10       4 10 - xxx パラメータのカテゴリー
        ///11       5 11 - xxx パラメータ番号
        ///12       6 12 - xxx 作成処理の種類
        ///13       7 13 - xxx バックグラウンド処理の種類
        ///14       8 14 - xxx 解析又は予報処理識別符号
        ///15 - 16    9 15 解析又は予報のカットオフからのデータのカットオフ時刻
        ///17      10 17 観測後の最初の予報のカットオフの分単位の期間
        ///18      11 18 予報時刻単位
        ///19 - 22  12 19 予報時間
        ///23      13 23 第 1 固定面の種類
        ///24      14 24 第 1 固定面の尺度因子
        ///25 - 28 15 25 第 1 固定面の尺度付きの値 
        ///
        ///29      16 29 第 2 固定面の種類
        ///30      17 30 第 2 固定面の尺度因子
        ///31 - 34 18 31 第 2 固定面の尺度付きの値
        ///
        /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>        
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section4_B(FileStream raf)
        {
            // Becomes true only at the end. This reader reads every field layout A reads and then
            // the list that starts at byte 83.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // As in layout A, the header is logged whether or not GRIB2LOG_FLAG is set.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Same -9900 path as the other readers. DATA_83_84 and DATA_86_87 keep the values
                // from any earlier B read.
                ERROR_CODE = -9900;

                // ログ
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

                // The stream is left five bytes past where this reader started.
                return rReadFlag;
            }

            // 6 - 7 - テンプレート
            DATA_6_7 = GribNumbers.int2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.int2(raf);
            // Only the count at bytes 8 to 9 is clamped here; the list length at bytes 83 to 84 is
            // not checked this way.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // The copies for bytes 10 to 14 are assigned exactly as in layout A.
            parameterCategory = DATA_10;

            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
            DATA_15_16 = GribNumbers.int2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // Same forecast-hour rule as layout A: a zero unit byte keeps the raw time from bytes
            // 19 to 22.
            if (DATA_18 == 0)
            {
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // First fixed surface is decoded as in layout A, so scale 1 with 250 gives 25.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // Second fixed surface is decoded by the same rule from bytes 29 to 34.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // 35 - 36 - 資料の参照時刻（西暦年）
            DATA_35_36 = GribNumbers.int2(raf);

            // 37 - 資料の参照時刻（月）
            DATA_37 = GribNumbers.int1(raf);
            // 38 - 資料の参照時刻（日）
            DATA_38 = GribNumbers.int1(raf);
            // 39 - 資料の参照時刻（時）
            DATA_39 = GribNumbers.int1(raf);
            // 40 - 資料の参照時刻（分）
            DATA_40 = GribNumbers.int1(raf);
            // 41 - 資料の参照時刻（秒）
            DATA_41 = GribNumbers.int1(raf);

            // グリニッヂ時刻となる。
            DATA_BASE_TIME = new DateTime(DATA_35_36, DATA_37, DATA_38, DATA_39, DATA_40, DATA_41, DateTimeKind.Utc);
            // The constructor just above validates the reference time fields and throws on an
            // impossible value before either string is updated.
            DATA_BASE_TIMESTR = DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // Nine hours are added to the UTC value, so 23:00:00 becomes 08:00:00 of the next day;
            // the Kind stays Utc.
            DATA_JAPAN_TIME = DATA_BASE_TIME.AddHours(9);
            DATA_JAPAN_TIMESTR = DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // 42 - 資料の作成状況
            DATA_42 = GribNumbers.int1(raf);

            // 43 - 46 - データカットオフからの経過時間
            DATA_43_46 = GribNumbers.int4(raf);

            // 47 - データカットオフからの経過時間の期間の単位の指示符
            DATA_47 = GribNumbers.int1(raf);

            // 48 - 予報対象現象の統計による期間の単位の指示符
            DATA_48 = GribNumbers.int1(raf);

            // 49 - バックグラウンド生成処理識別符号
            DATA_49 = GribNumbers.int1(raf);

            // 50 - 53 - バックグラウンド生成処理の解析手順の番号
            DATA_50_53 = GribNumbers.int4(raf);

            // 54 - 資料の作成状況
            DATA_54 = GribNumbers.int1(raf);

            // 55 - 58 - 解析データの類型に対応する解析処理における解析手順の番号
            DATA_55_58 = GribNumbers.int4(raf);

            // 59 - 66 - 資料の作成状況
            DATA_59_66 = 0;
            // The sum was reset just above; without that reset each call would add onto the last
            // message's total.
            for (int i = 0; i < 8; i++)
            {
                DATA_59_66 += GribNumbers.int1(raf);
            }

            // 67 - 74 - 資料の作成状況
            DATA_67_74 = 0;
            // Bytes 67 to 74 are summed the same way.
            for (int i = 0; i < 8; i++)
            {
                DATA_67_74 += GribNumbers.int1(raf);
            }

            // 75 - 82 - 資料の作成状況
            DATA_75_82 = 0;
            // After bytes 75 to 82 the stream is 82 bytes in, where the list header begins.
            for (int i = 0; i < 8; i++)
            {
                DATA_75_82 += GribNumbers.int1(raf);
            }

            // 83 - 84 - 相対位置方式で表現される格子の数
            DATA_83_84 = GribNumbers.int2(raf);

            // 85 - 相対位置情報の伝送方式を指定したテーブル
            DATA_85 = GribNumbers.int1(raf);

            // 86 - 87
            DATA_86_87 = new int[DATA_83_84];
            // DATA_86_87 has just been replaced by a fresh zero-filled array sized by the count at
            // bytes 83 to 84. Each entry then takes two bytes, so a count of 3 reads 6 bytes, 91
            // bytes in all. A count of 0 gives an empty array and no further reads.
            for (int i=0; i< DATA_83_84; i++)
            {
                // += adds onto a freshly zeroed element, so it stores the value just as plain
                // assignment would.
                DATA_86_87[i] += GribNumbers.int2(raf);
            }

            // The B dump adds the count, the byte 85 value and one line per list entry to the
            // layout A fields.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_B_LogFile();
            }

            // Reached only after the whole variable-length list has been read.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// 
        /// テンプレート 4.3 が規定する節の構成
        /// 
        ///1 - 4  RL 4 4 節の長さ（バイト数）
        ///5       1 4 節番号（= 4）
        ///6 - 7   2 6 テンプレート
        ///8 - 9   3 8 パラメータのカテゴリー数
        ///10      4 10 - 255 パラメータのカテゴリー
        ///11      5 11 - 255 パラメータ番号
        ///12      6 12 - 255 作成処理の種類
        ///13      7 13 - 255 バックグラウンド作成処理
        ///14      8 14 - 255 解析又は予報処理識別符号
        ///15 - 16 9 15 解析又は予報のカットオフからのデータのカットオフ時刻
        ///17      10 17 観測後の最初の予報のカットオフの分単位の期間
        ///18      11 18 予報時刻単位
        ///19 - 22 12 19 以下の合計として与えられる予報時間
        ///  -  作成された解析、予報、仮定及び初期再解析値(第1期間)
        ///      23      13 23 第1固定面の種別
        ///      24      14 24 第1固定面のスケールファクタ
        ///      25 - 28 15 25 第1固定面の尺度付きの値
        ///  -   作成された解析、予報、または初期再解析値(第2期間)
        ///      29      16 29 第2固定面の種別
        ///      30      17 30 第2固定面のスケールファクタ
        ///      31 - 34 18 31 第2固定面の尺度付きの値
        /// 
        /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>		
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Read_Section4_C(FileStream raf)
        {
            // Layout C stops after the second fixed surface. Bytes 35 onward, the reference time
            // and its strings all keep values from an earlier read.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // The header is logged even with logging off, as in the other readers.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Mismatch path identical to the other readers: ERROR_CODE becomes -9900 and the
                // stream stays five bytes in.
                ERROR_CODE = -9900;

                // ログ
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

                return rReadFlag;
            }

            // 6 - 7 - テンプレート
            DATA_6_7 = GribNumbers.int2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.int2(raf);
            // Negative category counts are stored as 0, the same as in the other layouts.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // Bytes 10 to 14 and their private copies are assigned exactly as in layout A.
            parameterCategory = DATA_10;

            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
            DATA_15_16 = GribNumbers.int2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // Forecast hours are derived as in the other layouts: the product of time and unit, or
            // the raw time when the unit is 0.
            if (DATA_18 == 0)
            {
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // First surface decoding matches layout A: 0 in either field keeps the scaled value
            // unchanged.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // Second surface, same rule: scale -2 with value 3 gives 300.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // The C dump prints only bytes 1 to 34, matching what this layout read.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_C_LogFile();
            }

            // The stream now sits 34 bytes past the section start, the same length that makes
            // Read_Section4 pick the alternate case.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// 
        /// テンプレート 4.4、4.8の節の構成
        /// 
        ///1 - 4  RL 4  4 節の長さ（バイト数）
        ///5       1  4 節番号（= 4）
        ///6 - 7   2  6 テンプレート
        ///8 - 9   3  8 パラメータのカテゴリー数
        ///10      4 10 - 255 パラメータのカテゴリー
        ///11      5 11 - 255 パラメータ番号
        ///12      6 12 - 255 作成処理の種類
        ///13      7 13 - 255 バックグラウンド作成処理
        ///14      8 14 - 255 解析又は予報処理識別符号
        ///15 - 16 9 15 解析又は予報のカットオフからのデータのカットオフ時刻
        ///17      10 17 観測後の最初の予報のカットオフの分単位の期間
        ///18      11 18 予報時刻単位
        ///19 - 22 12 19 以下の合計として与えられる予報時間
        ///  -  作成された解析、予報、仮定及び初期再解析値(第1期間)
        ///      23      13 23 第1固定面の種別
        ///      24      14 24 第1固定面のスケールファクタ
        ///      25 - 28 15 25 第1固定面の尺度付きの値
        ///  -   作成された解析、予報、または初期再解析値(第2期間)
        ///      29      16 29 第2固定面の種別
        ///      30      17 30 第2固定面のスケールファクタ
        ///      31 - 34 18 31 第2固定面の尺度付きの値
        ///      35 - 36 19 35 統計処理終了時刻(年)
        ///      37      20 37 統計処理終了時刻(月)
        ///      38      21 38 統計処理終了時刻(日)
        ///      39      22 39 統計処理終了時刻(時)
        ///      40      23 40 統計処理終了時刻(分)
        ///      41      24 41 統計処理終了時刻(秒)
        ///      42      25 42 試料の状態
        ///      43 - 46 26 43 データのカットオフからの経過時間
        ///      47      27 47 データのカットオフからの経過時間の期間
        ///      48      28 48 経過時間の期間(その間に現象が統計処理される)の単位の指示符
        ///      49      29 49 バックグラウンド生成処理識別符号
        ///      50 - 53 30 50 バックグラウンド生成処理の解析及び予報の手順の番号
        ///      54      31 54 試料の状態
        ///      55 - 58 32 55 解析データの類型に対応する解析処理の手順の番号
        ///   
	    /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>		
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static bool Read_Section4_D(FileStream raf)
        {
            // Layout D is layout A without the three eight-byte sums; it ends after bytes 55 to
            // 58, 58 bytes in all.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // Header line written unconditionally, before the section number is checked.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Mismatch sets ERROR_CODE to -9900 and returns false after five bytes, as in
                // every reader.
                ERROR_CODE = -9900;

                // ログ
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

                return rReadFlag;
            }

            // 6 - 7 - テンプレート
            DATA_6_7 = GribNumbers.int2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.int2(raf);
            // Negative counts from bytes 8 to 9 become 0.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // Bytes 10 to 14 and their private copies are set as in the other layouts.
            parameterCategory = DATA_10;

            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
            DATA_15_16 = GribNumbers.int2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // A zero unit byte keeps the raw forecast time; otherwise the product is stored.
            if (DATA_18 == 0)
            {
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // First surface: scale 2 with 101325 gives 1013.25 before narrowing to float.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // Second surface is decoded by the same rule from bytes 29 to 34.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // 35 - 36 - 資料の参照時刻（西暦年）
            DATA_35_36 = GribNumbers.int2(raf);

            // 37 - 資料の参照時刻（月）
            DATA_37 = GribNumbers.int1(raf);
            // 38 - 資料の参照時刻（日）
            DATA_38 = GribNumbers.int1(raf);
            // 39 - 資料の参照時刻（時）
            DATA_39 = GribNumbers.int1(raf);
            // 40 - 資料の参照時刻（分）
            DATA_40 = GribNumbers.int1(raf);
            // 41 - 資料の参照時刻（秒）
            DATA_41 = GribNumbers.int1(raf);

            // グリニッヂ時刻となる。
            DATA_BASE_TIME = new DateTime(DATA_35_36, DATA_37, DATA_38, DATA_39, DATA_40, DATA_41, DateTimeKind.Utc);
            // Formatted only after the constructor succeeds; an impossible date throws and leaves
            // both strings as they were.
            DATA_BASE_TIMESTR = DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // Adds nine hours, so 20:30:00 becomes 05:30:00 of the next day, still marked Utc.
            DATA_JAPAN_TIME = DATA_BASE_TIME.AddHours(9);
            DATA_JAPAN_TIMESTR = DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // 42 - 資料の作成状況
            DATA_42 = GribNumbers.int1(raf);

            // 43 - 46 - データカットオフからの経過時間
            DATA_43_46 = GribNumbers.int4(raf);

            // 47 - データカットオフからの経過時間の期間の単位の指示符
            DATA_47 = GribNumbers.int1(raf);

            // 48 - 予報対象現象の統計による期間の単位の指示符
            DATA_48 = GribNumbers.int1(raf);

            // 49 - バックグラウンド生成処理識別符号
            DATA_49 = GribNumbers.int1(raf);

            // 50 - 53 - バックグラウンド生成処理の解析手順の番号
            DATA_50_53 = GribNumbers.int4(raf);

            // 54 - 資料の作成状況
            DATA_54 = GribNumbers.int1(raf);

            // 55 - 58 - 解析データの類型に対応する解析処理における解析手順の番号
            DATA_55_58 = GribNumbers.int4(raf);

            // Output_Section4_D_LogFile is also the first half of the layout A dump.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_D_LogFile();
            }

            // Reached only after all 58 bytes have been read.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// 
        /// テンプレート 4.6、4.8の節の構成
        /// 
        /// 1 - 4   RL    4 4 節の長さ（バイト数）   
        ///      5        1 4 節番号（= 4）       
        ///      6 - 7    2 6 テンプレート         
        ///      8 - 9    3 8 パラメータのカテゴリー数     
        ///      10       4 パラメータのカテゴリー         
        ///      11       5 パラメータ番号                 
        ///      12       6 作成処理の種類                 
        ///      13       7 バックグラウンド作成処理       
        ///      14       8 解析又は予報処理識別符号       
        ///      15 - 16  9 解析又は予報のカットオフからのデータのカットオフ時刻 
        ///      17      10 観測後の最初の予報のカットオフの分単位の期間          
        ///      18      11 予報時刻単位                 
        ///      19 - 22  12 以下の合計として与えられる予報時間        
        ///    -            作成された解析、予報、仮定及び初期再解析値(第1期間)   
        ///    -            作成された解析、予報、または初期再解析値(第2期間)     
        ///      23      13 第1固定面の種別                                      
        ///      24      14 第1固定面のスケールファクタ                          
        ///      25 - 28  15 第1固定面の尺度付きの値                              
        ///      29      16 第2固定面の種別                                      
        ///      30      17 第2固定面のスケールファクタ                          
        ///      31 - 34  18 第2固定面の尺度付きの値                              
        ///      35      19 資料の参照時刻
        ///      36 - 37  20 資料の参照時刻
        ///      38      21 資料の参照時刻
        ///      39      22 資料の参照時刻
        ///      40 - 41  23 資料の参照時刻
        ///      42      24 資料の作成状況
	    /// </summary>
        /// <param name="raf"></param>
        /// <returns></returns>		
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section4_E(FileStream raf)
        {
            // Layout E reads bytes 35 to 42 in a split of its own and builds no DateTime.
            // DATA_BASE_TIME, DATA_JAPAN_TIME and their strings therefore keep earlier values.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // The header is logged unconditionally here too.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Same -9900 path and five-byte stop as the other readers.
                ERROR_CODE = -9900;

                // ログ
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

                return rReadFlag;
            }

            // 6 - 7 - テンプレート (符号なし)
            DATA_6_7 = GribNumbers.uint2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.uint2(raf);
            // This layout reads the template, this count and bytes 15 to 16 with uint2, where the
            // other layouts use int2.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // Bytes 10 to 14 are still read with int1 and copied to the private fields as in the
            // other layouts.
            parameterCategory = DATA_10;
            
            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位) (符号なし)
            DATA_15_16 = GribNumbers.uint2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // The forecast-hour rule is unchanged: unit 0 keeps the raw time, any other unit
            // multiplies it.
            if (DATA_18 == 0)
            {
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // First surface is decoded with the same shortcut and formula as layout A.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // Second surface is decoded the same way; after it this layout reads 1, 2, 1, 1, 2 and
            // 1 bytes.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // 35 - 資料の参照時刻
            DATA_35 = GribNumbers.int1(raf);

            // 36 - 37 - 資料の参照時刻
            DATA_36_37 = GribNumbers.int2(raf);

            // 38 - 資料の参照時刻
            DATA_38 = GribNumbers.int1(raf);
            
            // 39 - 資料の参照時刻
            DATA_39 = GribNumbers.int1(raf);

            // 40 - 41 - 資料の参照時刻
            DATA_40_41 = GribNumbers.int2(raf);

            // 42 - 資料の作成状況
            DATA_42 = GribNumbers.int1(raf);

            // DATA_38, DATA_39 and DATA_42 are the same fields the other layouts fill, so after an
            // E read they hold E's bytes 38, 39 and 42. DATA_35, DATA_36_37 and DATA_40_41 are
            // written only here.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_E_LogFile();
            }

            // The stream is now 42 bytes past the section start.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// Dumps exactly the fields layout E reads, in read order, including its own split of bytes
        /// 35 to 41. Each value gets a byte-range label followed by a line break.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Output_Section4_E_LogFile() { 
            // The values come from the static fields as they stand, so calling this without an E
            // read prints whatever earlier reads left.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", DATA_6_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", DATA_8_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", DATA_10);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", DATA_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     13    : {0}", DATA_13);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     14    : {0}", DATA_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // Bytes 15 to 16 hold the value read with uint2 in layout E.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", DATA_18);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 19 --  22: {0}", DATA_19_22);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     23    : {0}", DATA_23);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     24    : {0}", DATA_24);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 25 --  28: {0}", DATA_25_28);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     29    : {0}", DATA_29);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     30    : {0}", DATA_30);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 31 --  34: {0}", DATA_31_34);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // From here the dump prints the E-only split: DATA_35, DATA_36_37, DATA_38, DATA_39
            // and DATA_40_41.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     35    : {0}", DATA_35);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 36 --  37: {0}", DATA_36_37);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     38    : {0}", DATA_38);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     39    : {0}", DATA_39);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 40 --  41: {0}", DATA_40_41);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // Byte 42 is the last field layout E reads, so the dump ends here.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     42    : {0}", DATA_42);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
        }

        /// <summary>
        /// Reads layout D's 58 bytes and then one eight-byte sum at bytes 59 to 66, 66 bytes in
        /// all. It is layout A without the sums at bytes 67 to 82. It returns false with ERROR_CODE
        /// -9900 on a wrong section number and true once every field has been read.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section4_F(FileStream raf)
        {
            // Becomes true only after the eight-byte sum has been read.
            bool rReadFlag = false;

            // ログ
            clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ]");
            // The header is logged unconditionally, as in the other readers.
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // 4 - 節の長さ（バイト数）
            DATA_1_4 = GribNumbers.int4(raf);

            // 5 - 節番号（＝ 4 ）
            DATA_5 = GribNumbers.int1(raf);

            // 節チェック
            if (DATA_5 != DEF_SESSION)
            {
                // Mismatch path identical to the other readers.
                ERROR_CODE = -9900;

                // ログ
                clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 4 ] SECTION NUMBER ERROR :" + DATA_5.ToString());
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

                return rReadFlag;
            }

            // 6 - 7 - テンプレート
            DATA_6_7 = GribNumbers.int2(raf);

            // 8 - 9 - パラメータのカテゴリー数
            DATA_8_9 = GribNumbers.int2(raf);
            // Negative counts from bytes 8 to 9 are stored as 0.
            if (DATA_8_9 < 0)
            {
                DATA_8_9 = 0;
            }

            // 10 - パラメータのカテゴリー
            DATA_10 = GribNumbers.int1(raf);
            // Bytes 10 to 14 and their private copies are set as in layout A.
            parameterCategory = DATA_10;

            // 11 - パラメータ番号
            DATA_11 = GribNumbers.int1(raf);
            parameterNumber = DATA_11;

            // 12 - 作成処理の種類
            DATA_12 = GribNumbers.int1(raf);
            typeGenProcess = DATA_12;

            // 13 - バックグラウンド処理の種類
            DATA_13 = GribNumbers.int1(raf);
            backGenProcess = DATA_13;

            // DATA_14 - 解析又は予報処理識別符号
            DATA_14 = GribNumbers.int1(raf);
            analysisGenProcess = DATA_14;

            // 15 - 16 - 解析又は予報のカットオフからのデータのカットオフ時刻 (時間単位)
            DATA_15_16 = GribNumbers.int2(raf);

            // 17 - 観測後の最初の予報のカットオフの分単位の期間
            DATA_17 = GribNumbers.int1(raf);

            // 18 - 予報時刻単位       
            DATA_18 = GribNumbers.int1(raf);

            // 19 - 22 - 予報時間      
            DATA_19_22 = GribNumbers.int4(raf);

            // 予報時間
            SECTION4_ADDHOUR = DATA_19_22 * DATA_18;
            // Forecast hours: unit 3 with time 4 gives 12, and unit 0 keeps 4.
            if (DATA_18 == 0)
            {
                SECTION4_ADDHOUR = DATA_19_22;
            }

            // 23 - 第1固定面の種別
            DATA_23 = GribNumbers.int1(raf);

            // 24 - 第1固定面のスケール・ファクター
            DATA_24 = GribNumbers.int1Signed(raf);

            // 25 - 28 - 第1固定面の尺度付きの値
            DATA_25_28 = GribNumbers.int4(raf);

            // First surface decoded with the shared shortcut and formula.
            FirstFixedSurfaceValue = (float)((DATA_24 == 0 || DATA_25_28 == 0) ? DATA_25_28 : DATA_25_28 * Math.Pow(10, -DATA_24));

            // 29 - 第2固定面の種別 
            DATA_29 = GribNumbers.int1(raf);

            // 30 - 第2固定面のスケール・ファクター 
            DATA_30 = GribNumbers.int1Signed(raf);

            // 31 - 34 - 第2固定面の尺度付きの値 
            DATA_31_34 = GribNumbers.int4(raf);

            // Second surface decoded by the same rule from bytes 29 to 34.
            SecondFixedSurfaceValue = (float)((DATA_30 == 0 || DATA_31_34 == 0) ? DATA_31_34 : DATA_31_34 * Math.Pow(10, -DATA_30));

            // 35 --  36 : 資料の参照時刻（西暦年）
            DATA_35_36 = GribNumbers.int2(raf);

            // 37     : 資料の参照時刻（月）
            DATA_37 = GribNumbers.int1(raf);

            // 38     : 資料の参照時刻（日）
            DATA_38 = GribNumbers.int1(raf);
         
            // 39     : 資料の参照時刻（時）
            DATA_39 = GribNumbers.int1(raf);
            
            // 40     : 資料の参照時刻（分）
            DATA_40 = GribNumbers.int1(raf);

            // 41     : 資料の参照時刻（秒）
            DATA_41 = GribNumbers.int1(raf);

            // グリニッヂ時刻となる。
            DATA_BASE_TIME = new DateTime(DATA_35_36, DATA_37, DATA_38, DATA_39, DATA_40, DATA_41, DateTimeKind.Utc);
            // The constructor just above throws on impossible date or time bytes, so this line
            // runs only for a valid UTC time.
            DATA_BASE_TIMESTR = DATA_BASE_TIME.ToString("yyyy/MM/dd HH:mm:ss");
            
            // Nine hours are added to the UTC value; the Kind stays Utc.
            DATA_JAPAN_TIME = DATA_BASE_TIME.AddHours(9);
            DATA_JAPAN_TIMESTR = DATA_JAPAN_TIME.ToString("yyyy/MM/dd HH:mm:ss");

            // 42     : 資料の作成状況
            DATA_42 = GribNumbers.int1(raf);

            // 43 - 46 - データカットオフからの経過時間
            DATA_43_46 = GribNumbers.int4(raf);

            // 47     : データカットオフからの経過時間の期間の単位の指示符
            DATA_47 = GribNumbers.int1(raf);

            // 48     : 予報対象現象の統計による期間の単位の指示符
            DATA_48 = GribNumbers.int1(raf);

            // 49     : バックグラウンド生成処理識別符号
            DATA_49 = GribNumbers.int1(raf);

            // 50 - 53 - バックグラウンド生成処理の解析手順の番号
            DATA_50_53 = GribNumbers.int4(raf);

            // 54     : 資料の作成状況
            DATA_54 = GribNumbers.int1(raf);

            // 55 - 58 - 解析データの類型に対応する解析処理における解析手順の番号
            DATA_55_58 = GribNumbers.int4(raf);

            // 59 - 66 - 資料の作成状況
            DATA_59_66 = 0;
            // Reset just before summing; the eight bytes at 59 to 66 collapse into one total, so
            // 2,0,0,0,0,0,0,3 gives 5.
            for (int i = 0; i < 8; i++)
            {
                DATA_59_66 += GribNumbers.int1(raf);
            }

            // The F dump prints bytes 1 to 66, matching what this layout read.
            if (clsGrib2Control.GRIB2LOG_FLAG == true)
            {
                Output_Section4_F_LogFile();
            }

            // Reached only after all 66 bytes have been read.
            rReadFlag = true;

            return rReadFlag;
        }

        /// <summary>
        /// Prints layout F's fields, bytes 1 to 66. It repeats the D dump line by line instead of
        /// calling Output_Section4_D_LogFile as the A dump does, so edits to one are not picked up
        /// by the other.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Output_Section4_F_LogFile()
        {
            // The opening lines for bytes 1 to 34 are the same ones the C dump writes.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", DATA_6_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", DATA_8_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", DATA_10);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", DATA_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     13    : {0}", DATA_13);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     14    : {0}", DATA_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", DATA_18);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 19 --  22: {0}", DATA_19_22);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     23    : {0}", DATA_23);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     24    : {0}", DATA_24);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 25 --  28: {0}", DATA_25_28);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     29    : {0}", DATA_29);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     30    : {0}", DATA_30);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 31 --  34: {0}", DATA_31_34);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // Bytes 35 to 41 are printed as separate year, month, day, hour, minute and second
            // fields, not as DATA_BASE_TIMESTR.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 35 --  36: {0}", DATA_35_36);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     37    : {0}", DATA_37);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     38    : {0}", DATA_38);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     39    : {0}", DATA_39);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     40    : {0}", DATA_40);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     41    : {0}", DATA_41);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     42    : {0}", DATA_42);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 43 --  46: {0}", DATA_43_46);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     47    : {0}", DATA_47);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     48    : {0}", DATA_48);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     49    : {0}", DATA_49);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 50 --  53: {0}", DATA_50_53);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     54    : {0}", DATA_54);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 55 --  58: {0}", DATA_55_58);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // The final line is the single sum for bytes 59 to 66.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 59 --  66: {0}", DATA_59_66);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);        
        }

        /// <summary>
        /// Prints bytes 1 to 34 only, matching layout C. The same lines also open the B, D, E and F
        /// dumps.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void Output_Section4_C_LogFile()
        {
            // Every value is read from the static fields at the moment of the call.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", DATA_6_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", DATA_8_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", DATA_10);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", DATA_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     13    : {0}", DATA_13);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     14    : {0}", DATA_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", DATA_18);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 19 --  22: {0}", DATA_19_22);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     23    : {0}", DATA_23);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     24    : {0}", DATA_24);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 25 --  28: {0}", DATA_25_28);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     29    : {0}", DATA_29);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     30    : {0}", DATA_30);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // The dump ends with bytes 31 to 34 because layout C reads nothing after them.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 31 --  34: {0}", DATA_31_34);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
        }

        /// <summary>
        /// Prints bytes 1 to 58. Output_Section4_A_LogFile calls it first and then adds the three
        /// sums.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void Output_Section4_D_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", DATA_6_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", DATA_8_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", DATA_10);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", DATA_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     13    : {0}", DATA_13);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     14    : {0}", DATA_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", DATA_18);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 19 --  22: {0}", DATA_19_22);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     23    : {0}", DATA_23);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     24    : {0}", DATA_24);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 25 --  28: {0}", DATA_25_28);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     29    : {0}", DATA_29);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     30    : {0}", DATA_30);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 31 --  34: {0}", DATA_31_34);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // Bytes 35 to 41 are printed as the separate fields read into DATA_35_36 through
            // DATA_41, not as the formatted time strings.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 35 --  36: {0}", DATA_35_36);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     37    : {0}", DATA_37);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     38    : {0}", DATA_38);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     39    : {0}", DATA_39);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     40    : {0}", DATA_40);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     41    : {0}", DATA_41);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     42    : {0}", DATA_42);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 43 --  46: {0}", DATA_43_46);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     47    : {0}", DATA_47);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     48    : {0}", DATA_48);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     49    : {0}", DATA_49);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 50 --  53: {0}", DATA_50_53);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     54    : {0}", DATA_54);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // Bytes 55 to 58 are the last field both layout D and this dump cover.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 55 --  58: {0}", DATA_55_58);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
        }

        /// <summary>
        /// Prints every layout A field, then the count from bytes 83 to 84, the byte 85 value and
        /// one line for each list entry in DATA_86_87.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public static void Output_Section4_B_LogFile()
        {
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      5    : {0}", DATA_5);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   6 --   7: {0}", DATA_6_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   8 --   9: {0}", DATA_8_9);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     10    : {0}", DATA_10);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     11    : {0}", DATA_11);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     12    : {0}", DATA_12);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     13    : {0}", DATA_13);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     14    : {0}", DATA_14);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 15 --  16: {0}", DATA_15_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     17    : {0}", DATA_17);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     18    : {0}", DATA_18);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 19 --  22: {0}", DATA_19_22);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     23    : {0}", DATA_23);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     24    : {0}", DATA_24);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 25 --  28: {0}", DATA_25_28);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     29    : {0}", DATA_29);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     30    : {0}", DATA_30);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 31 --  34: {0}", DATA_31_34);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 35 --  36: {0}", DATA_35_36);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     37    : {0}", DATA_37);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     38    : {0}", DATA_38);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     39    : {0}", DATA_39);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     40    : {0}", DATA_40);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     41    : {0}", DATA_41);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     42    : {0}", DATA_42);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 43 --  46: {0}", DATA_43_46);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     47    : {0}", DATA_47);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     48    : {0}", DATA_48);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     49    : {0}", DATA_49);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 50 --  53: {0}", DATA_50_53);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     54    : {0}", DATA_54);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 55 --  58: {0}", DATA_55_58);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // The three sums are written here directly rather than through
            // Output_Section4_A_LogFile.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 59 --  66: {0}", DATA_59_66);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 67 --  74: {0}", DATA_67_74);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 75 --  82: {0}", DATA_75_82);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            // The count read from bytes 83 to 84 is printed here; the same value bounds the entry
            // loop below.
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" 86 --  84: {0}", DATA_83_84);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("     85    : {0}", DATA_85);
            clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);

            // If the array is missing or shorter than the count, it is replaced by a zero-filled
            // array of that size, so the loop cannot index past its end. When no B read has run,
            // the count is still its initial 0, so an empty array is created and no entry lines
            // follow.
            if (DATA_86_87 == null || DATA_86_87.Length < DATA_83_84)
            {
                // This replaces the shared field itself, not just a local copy used for logging.
                DATA_86_87 = new int[DATA_83_84];
            }
            // One line per entry: entry i is labelled 86+i -- 87+i, so with two entries the labels
            // are 86 -- 87 and 87 -- 88.
            for (int i=0; i< DATA_83_84; i++)
            {
                // Each entry's value is printed as stored, after the two bytes read for it in
                // Read_Section4_B.
                clsGrib2Control.GRIB2LOG_DATA.AppendFormat(" {0} --  {1}: {2}", 86 + i, 87 + i, DATA_86_87[i]);
                clsGrib2Control.GRIB2LOG_DATA.Append(System.Environment.NewLine);
            }
        }
    }
}
