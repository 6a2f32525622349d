/*
 * Locates the GRIB marker in a stream, decodes the fixed fields that follow it into public static
 * fields, and can log them. Read_Section0 dispatches on clsGribDataType.SECTION0_CASE to
 * Read_Section0_A. Read_Section0_A calls Seek_Header to leave the stream just past the four-letter
 * marker, then reads the length, product and version fields in sequence. The results live in
 * static fields, so each read overwrites the previous one. Other code, such as
 * clsParameterCategorys, reads DATA_7 afterwards, so this section must be read first.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Grib2Tools
{
	/// <summary>
	/// Grib2 クラス
	/// </summary>
	/// <remarks></remarks>
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]    
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Grib2Section0
	{

		/// <summary>
		/// GRIB2 登録セッション
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int DEF_SESSION = 0;

        /// <summary>
        /// データ位置。
        /// </summary>
        /// <remarks></remarks>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int DataPosition;

		/// <summary>
		/// 識別文字列。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static string DATA_1_4;

		/// <summary>
		/// 総ファイル長。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int DATA_5_6 = 0;

		/// <summary>
		/// プロダクト識別。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int DATA_7 = 0;

		/// <summary>
		/// GRIB版番号。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int DATA_8 = 0;

		/// <summary>
		/// GRIB報全長。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static long DATA_9_16 = 0;

		/// <summary>
		/// GRIB 凡例読込み
		/// </summary>
		/// <remarks></remarks>
		/// <param name="raf">ファイル</param>
		/// <returns>True:正常 False:異常</returns>
		[System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section0(FileStream raf)
        {
            // Only the "A" case can return true; any other case value is logged and yields false.
            // A missing header surfaces as an exception from Read_Section0_A rather than as false.
            bool functionReturnValue = false;

            switch (clsGribDataType.SECTION0_CASE)
            {
                case "A":
                    functionReturnValue = Read_Section0_A(raf);
                    break;
                default:
                    // The unknown case value is appended to the shared log text every time, not
                    // only when GRIB2LOG_FLAG is set.
                    clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 0 ] CASE ERROR :" + clsGribDataType.SECTION0_CASE);
                    clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

                    break;
            }

            return functionReturnValue;
        }

        #region "補助モジュール"

        /// <summary>
        /// ヘッダ見つける。
        /// </summary>
        /// <remarks></remarks>
        /// <param name="raf">ファイル</param>
        /// <param name="stop">終了位置</param>
        /// <returns>True:正常 False:異常</returns>
        private static bool Seek_Header(FileStream raf, long stop) {

			// Scans forward from the current position to stop, using t to count how many of the
			// letters G, R, I, B have matched in a row; returns true with the stream right after
			// the B, or false once stop is reached.
			bool functionReturnValue = false;

			DATA_1_4 = "";

			System.Text.StringBuilder Buff = new System.Text.StringBuilder();

			int t = 0;
			int ic = 0;
			while (raf.Position < stop) {
				// The sbyte cast turns bytes 128 to 255 negative, and end of stream stays -1; both
				// are replaced by 32 before being buffered.
				ic = (sbyte)(raf.ReadByte());
				if (ic < 0) {
					ic = 32;
				}

				// Every byte read is buffered, not just the marker, so DATA_1_4 receives all text
				// from the start position through the B, trimmed; for input "xxGRIB" it becomes
				// "xxGRIB" with the stream at offset 6.
				Buff.Append((char)(ic));

				// A G always restarts the match at 1, so "GGRIB" still matches; any letter out of
				// order resets t to 0.
				if (ic == 71) {

					//"G"
					t = 1;
				} else if (ic == 82) {

					//"R"
					if (t == 1) {
						t = 2;
					} else {
						t = 0;
					}

				} else if (ic == 73) {

					//"I"
					if (t == 2) {
						t = 3;
					} else {
						t = 0;
					}

				} else if (ic == 66) {

					//"B"
					if (t == 3) {
						DATA_1_4 = Buff.ToString().Trim();
						return true;
					} else {
						t = 0;
					}

				} else {
					t = 0;
				}

			}

			return functionReturnValue;
		}

		/// <summary>
		/// GRIB 凡例A読込み
		/// </summary>
		/// <remarks></remarks>
		/// <param name="raf">ファイル</param>
		/// <returns>True:正常 False:異常</returns>
		[System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static bool Read_Section0_A(FileStream raf) {

			bool functionReturnValue = false;

			//	0		Section 0	Indicator Section
			//	0-3		Length of the section in octets (16)
			//	4		Number of the section (0)
			//	5		Discipline-GRIB Master Table Number 
			clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 0 ]");
			clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

			// The search runs from wherever the stream currently is to the end of the file, and
			// failure throws instead of returning false.
			if (!Seek_Header(raf, raf.Length)) {
				throw new ApplicationException("Grib2 failed to find header[GRIB]");
			}

			// Read the length
			DATA_5_6 = GribNumbers.uint2(raf);
			// Each read advances the stream, so the order must match the byte layout: two octets,
			// then one, then one, then eight for the total length.
			DATA_7 = GribNumbers.int1(raf);
			DATA_8 = GribNumbers.int1(raf);
			DATA_9_16 = GribNumbers.uint8(raf);

			// The section heading above is logged regardless; the field values are added only when
			// GRIB2LOG_FLAG is set.
			if (clsGrib2Control.GRIB2LOG_FLAG) { 
			   //0		Section 0	Indicator Section
			   Output_Section0A_LogFile();
		    }

			functionReturnValue = true;

			return functionReturnValue;

		}

		/// <summary>
		/// GRIB 凡例A ログ出力
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static void Output_Section0A_LogFile()
		{
			//0		Section 0	Indicator Section
			//	0-3		Length of the section in octets (16)
			//	4		Number of the section (0)
			//	5		Discipline-GRIB Master Table Number 
            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", DATA_1_4);
            // Each value is written on its own labelled line, tagged with the octet numbers it was
            // read from, and reflects whatever the last Read_Section0_A stored.
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   5 --   6: {0}", DATA_5_6);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      7    : {0}", DATA_7);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("      8    : {0}", DATA_8);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

            clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   9 --  16: {0}", DATA_9_16);
            clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);

		}

		/// <summary>
		/// エラーコード。
		/// </summary>
		/// <remarks></remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int ERROR_CODE = 0;

		#endregion

	}

}
