/*
 * Maps decoded GRIB product fields to Japanese display labels and persists a list of selection
 * flags between runs. GET_Category_Name fills five parallel static arrays at index
 * clsGrib2Control.SECTION4_COUNTS, sizing them from SELECT_OUT when that count is below 1.
 * SELECT_OUT should therefore be loaded by READ_Category_Data, or it defaults to one entry, before
 * the first record. READ_Category_Data and WRITE_Category_Data load and save SELECT_OUT as one
 * integer per line, in a file under the user's application data folder that Get_AppPath creates on
 * demand. Failures come back as negative return codes rather than exceptions.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Grib2Tools
{   
    /// <summary>
    /// Grib2Files。
    /// </summary>
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]    
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class clsParameterCategorys
    {      

		/// <summary>
		/// GET_CategorysNames。
		/// </summary>
		/// <remarks></remarks>
		/// <param name="aGRIB_DATATYPE_NUMBER">GRIB同期</param>
		/// <param name="aSECTION4_ADDHOUR">基準日時に対する時刻</param>
		/// <param name="aDATA_10">分野</param>
		/// <param name="aDATA_11">物理量</param>
		/// <param name="aDATA_23">鉛直座標系の特定面高度(コード表4.5) </param>
		/// <param name="aDATA_24">鉛直座標系の特定面高度のオクターブ数 </param>
		/// <param name="aDATA_25_28">鉛直座標系の特定面高度のスケールされた数値</param>
		/// <returns>0以上；成功、0未満：失敗</returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]        
        public static int GET_Category_Name(int aGRIB_DATATYPE_NUMBER, int aSECTION4_ADDHOUR, int aDATA_10, int aDATA_11, int aDATA_23, int aDATA_24, int aDATA_25_28)
		{
			// Returns 0 on success, including when nothing is stored. Returns -2000 if anything
			// throws, for example when SECTION4_COUNTS is at or beyond the array length taken from
			// SELECT_OUT.
			int functionReturnValue = 0;
			try
			{

				// The labels start empty on every call, so a code combination not matched below
				// stores an empty string rather than a previous record's text.
				string CNAME = "";
				string STYPE = "";
				string STYPE_LAY = "";
				string SVAL = "";

				//初期設定未完了の場合はひとまず終了
				if (clsGrib2Control.SECTION4_COUNTS < 1) {

				  //デフォルトを取得
				  if (SELECT_OUT == null) {
					 // Array.Resize on a null reference creates a one-element array, which is then
					 // set to 1, so a first record with no loaded selection still gets a slot.
					 Array.Resize(ref SELECT_OUT, 1);
                     SELECT_OUT[0] = 1;
				  }

				  //取得順番の格納配列を初期化
				  SELECT_ADDHOUR = new int[(SELECT_OUT.Length)];
				  SELECT_CNAME = new string[(SELECT_OUT.Length)];          //要素名
				  SELECT_TYPE = new string[(SELECT_OUT.Length)];           //高度
				  GSELECT_SCALE = new string[(SELECT_OUT.Length)];         //スケール
				  GSELECT_VALUE = new string[(SELECT_OUT.Length)];         //トランケートあり
				}


				//全取得の場合
				if (clsGrib2Control.GRIB2CATEGORY_TABLE_FLAG == false)
				{

				} 
                //制限の場合
				else { 

					// Labels are built only when GRIB2CATEGORY_TABLE_FLAG is true. Data types 1 to
					// 6, 12 and 13, and any unlisted type, store nothing, which leaves that index
					// unchanged, or null after the arrays are recreated.
					switch (aGRIB_DATATYPE_NUMBER) {
					   case 1:
					   case 2:
					   case 3:
					   case 4:
					   case 5:
					   case 6:
					   case 12:
					   case 13: {
							break;
						}
					   // Type 7 takes the element name from aDATA_10 and aDATA_11, the surface
					   // kind from aDATA_23, and the level text from aDATA_23, aDATA_24 and
					   // aDATA_25_28. Types 10 and 11 repeat the same rules, and type 8 adds one
					   // level rule.
					   case 7: {

							//要素名
						    switch (aDATA_10){
								//気温
						        case 0:{
									CNAME = "温度(K)";
									break;
								}
								//湿度
						        case 1:{
									if (aDATA_11 == 1) {
										CNAME = "相対湿度(%)";
									} else if (aDATA_11 == 8) {
									  CNAME = "総降水量(Kg／m-2)";
									}
									break;
								}
								//高層風
							    case 2:{
									if (aDATA_11 == 2) {
										CNAME = "風のu成分(m/s)";
									} else if (aDATA_11 == 3) {
										CNAME = "風のv成分(m/s)";
									} else if (aDATA_11 == 8) {
									   CNAME = "上鉛直速度[気圧](Pa/s)";
                                    }
									break;
								}
								//気圧
							    case 3:{
									if (aDATA_11 == 0) {
									  CNAME = "気圧(Pa)";
									} else if (aDATA_11 == 1) {
									  CNAME = "海面更正気圧(Pa)";
									} else if (aDATA_11 == 5) {
									  CNAME = "ジオポテンシャル高度(gpm)";
									}
									break;
								}
							    case 6:{
									if (aDATA_11 == 1) {
									   CNAME = "全雲量(％)";
									} else if (aDATA_11 == 3) {
									   CNAME = "下層雲量(％)";
									} else if (aDATA_11 == 4) {
									   CNAME = "中層雲量(％)";
									} else if (aDATA_11 == 5) {
									   CNAME = "上層雲量(％)";
									}
									break;
								}
						    }

							//高度データから特定面高度フラグを求める
						    switch (aDATA_23) {
						        case 1:{
							        STYPE = "地面又は水面";
							        break;
								}
						        case 100:{
									STYPE = "等圧面 Pa";
									break;
								}
						        case 101:{
									STYPE = "平均海面";
									break;
								}
						        case 103:{
									// For a type 103 surface the label depends only on the scaled
									// value, not on aDATA_24: 10 and 2 get fixed labels and
									// anything else gets a generic one.
									if (aDATA_25_28 == 10) {
										STYPE = "地上10m(風)";
									} else if (aDATA_25_28 == 2) {
										STYPE = "地上2m(気温,RH)";
									} else {
										STYPE = "地上からの特定高度面";
									}
									break;
								}
						        // Type 102 and unlisted surface codes leave STYPE empty.
						        case 102:{
									break;
								}
                                default:{
									break;
								}
						    }

							// STYPE_LAY is never changed afterwards, so GSELECT_SCALE always
							// receives an empty string. All five arrays are then written at the
							// same SECTION4_COUNTS index, which this method never advances.
							STYPE_LAY = "";
							SVAL = "";

							// SVAL is built for only two pairs: aDATA_23 103 with aDATA_24 0 gives
							// "地上" plus the value plus "m", and 100 with -2 gives the value plus "
							// hPa", so 100, -2, 850 yields "850 hPa"; every other combination
							// stays empty.
							if (aDATA_23 == 1) {
							  SVAL = "";
							} else if (aDATA_23 == 101) {
								SVAL = "";
							} else if (aDATA_23 == 103 & aDATA_24 == 0) {
							  SVAL = "地上" + aDATA_25_28.ToString().Trim() + "m";
							} else if (aDATA_23 == 100 & aDATA_24 == -2) {
							  SVAL = aDATA_25_28.ToString().Trim() + " hPa";
							}

						    //取得順番を格納
						    SELECT_ADDHOUR[clsGrib2Control.SECTION4_COUNTS] = aSECTION4_ADDHOUR;

						    //要素名の配列
						    SELECT_CNAME[clsGrib2Control.SECTION4_COUNTS] = CNAME;
						    //高度の配列
						    SELECT_TYPE[clsGrib2Control.SECTION4_COUNTS] = STYPE;
						    //スケールの配列
						    GSELECT_SCALE[clsGrib2Control.SECTION4_COUNTS] = STYPE_LAY;
						    //数値の配列
						    GSELECT_VALUE[clsGrib2Control.SECTION4_COUNTS] = SVAL;
							
							break;
						 }
					   case 8: {

							//要素名
						    switch (aDATA_10){
						        //0:気温
						        case 0:{
									CNAME = "温度(K)";
									break;
								}
						        //1:湿度
						        case 1:{
									if (aDATA_11 == 1) {
										CNAME = "相対湿度(%)";
									} else if (aDATA_11 == 8) {
									  CNAME = "総降水量(Kg／m-2)";
									}
									break;
								}
						        //2:高層風
						        case 2:{
									if (aDATA_11 == 2) {
										CNAME = "風のu成分(m/s)";
									} else if (aDATA_11 == 3) {
										CNAME = "風のv成分(m/s)";
									} else if (aDATA_11 == 8) {
									   CNAME = "上鉛直速度[気圧](Pa/s)";
                                    }
									break;
								}
						        //3:気圧
						        case 3:{
									if (aDATA_11 == 0) {
									  CNAME = "気圧(Pa)";
									} else if (aDATA_11 == 1) {
									  CNAME = "海面更正気圧(Pa)";
									} else if (aDATA_11 == 5) {
									  CNAME = "ジオポテンシャル高度(gpm)";
									}
									break;
								}
						        //6:雲量
						        case 6:{
									if (aDATA_11 == 1) {
									   CNAME = "全雲量(％)";
									} else if (aDATA_11 == 3) {
									   CNAME = "下層雲量(％)";
									} else if (aDATA_11 == 4) {
									   CNAME = "中層雲量(％)";
									} else if (aDATA_11 == 5) {
									   CNAME = "上層雲量(％)";
									}
									break;
								}
						    }

						    //高度データから特定面高度フラグを求める
						    switch (aDATA_23) {
						        case 1:{
							        STYPE = "地面又は水面";
							        break;
								}
						        case 100:{
									STYPE = "等圧面 Pa";
									break;
								}
						        case 101:{
									STYPE = "平均海面";
									break;
								}
						        case 103:{
									if (aDATA_25_28 == 10) {
										STYPE = "地上10m(風)";
									} else if (aDATA_25_28 == 2) {
										STYPE = "地上2m(気温,RH)";
									} else {
										STYPE = "地上からの特定高度面";
									}
									break;
								}
						        case 102:{
									break;
								}
                                default:{
									break;
								}
						    }

						    STYPE_LAY = "";
						    SVAL = "";

						    if (aDATA_23 == 1) {
						      SVAL = "";
						    } else if (aDATA_23 == 101) {
						      SVAL = "";
						    } else if (aDATA_23 == 103 & aDATA_24 == 1) {
						      // Only type 8 also accepts aDATA_24 of 1, formatting the value the
						      // same way except that 15 is rewritten as "地上1.5m"; unmatched pairs
						      // fall to the final else and stay empty.
						      SVAL = "地上" + aDATA_25_28.ToString().Trim() + "m";
						      if (aDATA_25_28 == 15) {
						        SVAL = "地上1.5m";
						      }
						    } else if (aDATA_23 == 103 & aDATA_24 == 0) {
						      SVAL = "地上" + aDATA_25_28.ToString().Trim() + "m";
						    } else if (aDATA_23 == 100 & aDATA_24 == -2) {
						      SVAL = aDATA_25_28.ToString().Trim() + " hPa";
						    } else {
						      SVAL = "";
						    }

						    //取得順番を格納
						    SELECT_ADDHOUR[clsGrib2Control.SECTION4_COUNTS] = aSECTION4_ADDHOUR;
						    //要素名の配列
						    SELECT_CNAME[clsGrib2Control.SECTION4_COUNTS] = CNAME;
						    //高度の配列
						    SELECT_TYPE[clsGrib2Control.SECTION4_COUNTS] = STYPE;
						    //スケールの配列
						    GSELECT_SCALE[clsGrib2Control.SECTION4_COUNTS] = STYPE_LAY;
						    //数値の配列
						    GSELECT_VALUE[clsGrib2Control.SECTION4_COUNTS] = SVAL;
							
							break;
						 }
						case 9: {

							// Type 9 keys on Grib2Section0.DATA_7 from the indicator section, so
							// that section must already have been read. CNAME then holds the
							// discipline, STYPE the category and SVAL the parameter name, rather
							// than a level.
							STYPE_LAY = "";
							SVAL = "";

							//プロダクト識別
							switch (Grib2Section0.DATA_7) {         
								case 0: {//気象分野
									CNAME = "気象分野";
									switch (aDATA_10) {
										case 2: {
											STYPE = "運動量";
											if (aDATA_11 == 2) {
												SVAL = "風のｕ成分(m/s)";
											} else if (aDATA_11 == 3) {
												SVAL = "風のｖ成分(m/s)";
											}
											break;
										}
                                        // Categories other than the listed one blank STYPE and
                                        // leave SVAL empty; a listed category with an unlisted
                                        // parameter keeps its category label but gets no parameter
                                        // name.
                                        default:{
											STYPE = "";
											break;
										}
									}
									break;
								}

								case 10: {//海洋分野
									CNAME = "海洋分野";
									switch (aDATA_10) {
										case 0: {
											STYPE = "波　浪";
											if (aDATA_11 == 3) {
												SVAL = "風浪及びうねりの合成有義波高(m)";
											} else if (aDATA_11 == 10) {
												SVAL = "第一波の来る方向(度)";
											} else if (aDATA_11 == 11) {
												SVAL = "第一波の平均周期(s)";
                                            }
											break;
										}
                                        default:{
											STYPE = "";
											break;
										}
									}
									break;
								}

							    // Any other product identification clears all three labels.
							    default:{
									CNAME = "";
									STYPE = "";
									SVAL = "";
									break;
								}
								   

							}

							//取得順番を格納
							SELECT_ADDHOUR[clsGrib2Control.SECTION4_COUNTS] = aSECTION4_ADDHOUR;

							//要素名の配列
							SELECT_CNAME[clsGrib2Control.SECTION4_COUNTS] = CNAME;

							//高度の配列
							SELECT_TYPE[clsGrib2Control.SECTION4_COUNTS] = STYPE;

							//スケールの配列
							GSELECT_SCALE[clsGrib2Control.SECTION4_COUNTS] = STYPE_LAY;

							//数値の配列
							GSELECT_VALUE[clsGrib2Control.SECTION4_COUNTS] = SVAL;

							break;
						}
						// Uses the same element, surface and level rules as type 7.
						case 10: {

							//要素名
							switch (aDATA_10) {
								//0:気温
								case 0: {
									CNAME = "温度(K)";
									break;
								}
								//1:湿度
								case 1: {
									if (aDATA_11 == 1) {
										CNAME = "相対湿度(%)";
									} else if (aDATA_11 == 8) {
										CNAME = "総降水量(Kg／m-2)";
									}
									break;
								}
								//2:高層風
								case 2: {
									if (aDATA_11 == 2) {
										CNAME = "風のu成分(m/s)";
									} else if (aDATA_11 == 3) {
										CNAME = "風のv成分(m/s)";
									} else if (aDATA_11 == 8) {
									    CNAME = "上鉛直速度[気圧](Pa/s)";
                                    }
									break;
								}
								//3:気圧
								case 3: {
									if (aDATA_11 == 0) {
										CNAME = "気圧(Pa)";
									} else if (aDATA_11 == 1) {
										CNAME = "海面更正気圧(Pa)";
									} else if (aDATA_11 == 5) {
										CNAME = "ジオポテンシャル高度(gpm)";
									}
									break;
								}
								//6:雲量
								case 6: {
									if (aDATA_11 == 1) {
										CNAME = "全雲量(％)";
									} else if (aDATA_11 == 3) {
										CNAME = "下層雲量(％)";
									} else if (aDATA_11 == 4) {
										CNAME = "中層雲量(％)";
									} else if (aDATA_11 == 5) {
										CNAME = "上層雲量(％)";
									}
									break;
								}
							}

							//高度データから特定面高度フラグを求める
							switch (aDATA_23) {
								case 1: {
									STYPE = "地面又は水面";
									break;
								}
								case 100: {
									STYPE = "等圧面 Pa";
									break;
								}
								case 101: {
									STYPE = "平均海面";
									break;
								}
								case 103: {
									if (aDATA_25_28 == 10) {
										STYPE = "地上10m(風)";
									} else if (aDATA_25_28 == 2) {
										STYPE = "地上2m(気温,RH)";
									} else {
										STYPE = "地上からの特定高度面";
									}
									break;
								}
								case 102: {
									break;
								}
                                default:{
									break;
								}
							}

							STYPE_LAY = "";
							SVAL = "";

							if (aDATA_23 == 1) {
								SVAL = "";
							} else if (aDATA_23 == 101) {
								SVAL = "";
							} else if (aDATA_23 == 103 & aDATA_24 == 0) {
								SVAL = "地上" + aDATA_25_28.ToString().Trim() + "m";
							} else if (aDATA_23 == 100 & aDATA_24 == -2) {
								SVAL = aDATA_25_28.ToString().Trim() + " hPa";
							}

							//取得順番を格納
							SELECT_ADDHOUR[clsGrib2Control.SECTION4_COUNTS] = aSECTION4_ADDHOUR;
							//要素名の配列
							SELECT_CNAME[clsGrib2Control.SECTION4_COUNTS] = CNAME;
							//高度の配列
							SELECT_TYPE[clsGrib2Control.SECTION4_COUNTS] = STYPE;
							//スケールの配列
							GSELECT_SCALE[clsGrib2Control.SECTION4_COUNTS] = STYPE_LAY;
							//数値の配列
							GSELECT_VALUE[clsGrib2Control.SECTION4_COUNTS] = SVAL;
						
							break;
						}
					   case 11: {

							//要素名
						    switch (aDATA_10) {
						        //0:気温
						        case 0: {
									CNAME = "温度(K)";
									break;
								}
						        //1:湿度
						        case 1: {
									if (aDATA_11 == 1) {
										CNAME = "相対湿度(%)";
									} else if (aDATA_11 == 8) {
									  CNAME = "総降水量(Kg／m-2)";
									}
									break;
								}
						        //2:高層風
						        case 2: {
									if (aDATA_11 == 2) {
										CNAME = "風のu成分(m/s)";
									} else if (aDATA_11 == 3) {
										CNAME = "風のv成分(m/s)";
									} else if (aDATA_11 == 8) {
									   CNAME = "上鉛直速度[気圧](Pa/s)";
                                    }
									break;
								}
						        //3:気圧
						        case 3: {
									if (aDATA_11 == 0) {
									  CNAME = "気圧(Pa)";
									} else if (aDATA_11 == 1) {
									  CNAME = "海面更正気圧(Pa)";
									} else if (aDATA_11 == 5) {
									  CNAME = "ジオポテンシャル高度(gpm)";
									}
									break;
								}
						        //6:雲量
						        case 6: {
									if (aDATA_11 == 1) {
									   CNAME = "全雲量(％)";
									} else if (aDATA_11 == 3) {
									   CNAME = "下層雲量(％)";
									} else if (aDATA_11 == 4) {
									   CNAME = "中層雲量(％)";
									} else if (aDATA_11 == 5) {
									   CNAME = "上層雲量(％)";
									}
									break;
								}
						    }

						    //高度データから特定面高度フラグを求める
						    switch (aDATA_23) {
						        case 1:{
							        STYPE = "地面又は水面";
							        break;
								}
						        case 100:{
									STYPE = "等圧面 Pa";
									break;
								}
						        case 101:{
									STYPE = "平均海面";
									break;
								}
						        case 103:{
									if (aDATA_25_28 == 10) {
										STYPE = "地上10m(風)";
									} else if (aDATA_25_28 == 2) {
										STYPE = "地上2m(気温,RH)";
									} else {
										STYPE = "地上からの特定高度面";
									}
									break;
								}
						        case 102:{
									break;
								}
                                default:{
									break;
								}
						    }

						    STYPE_LAY = "";
						    SVAL = "";

						    if (aDATA_23 == 1) {
						      SVAL = "";
						    } else if (aDATA_23 == 101) {
						      SVAL = "";
						    } else if (aDATA_23 == 103 & aDATA_24 == 0) {
						      SVAL = "地上" + aDATA_25_28.ToString().Trim() + "m";
						    } else if (aDATA_23 == 100 & aDATA_24 == -2) {
						      SVAL = aDATA_25_28.ToString().Trim() + " hPa";
						    }

						    //取得順番を格納
						    SELECT_ADDHOUR[clsGrib2Control.SECTION4_COUNTS] = aSECTION4_ADDHOUR;
						    //要素名の配列
						    SELECT_CNAME[clsGrib2Control.SECTION4_COUNTS] = CNAME;
						    //高度の配列
						    SELECT_TYPE[clsGrib2Control.SECTION4_COUNTS] = STYPE;
						    //スケールの配列
						    GSELECT_SCALE[clsGrib2Control.SECTION4_COUNTS] = STYPE_LAY;
						    //数値の配列
						    GSELECT_VALUE[clsGrib2Control.SECTION4_COUNTS] = SVAL;
							
							break;
						 }
					}
				}

			}
			catch (Exception)
			{
				// The exception itself is discarded, so only the code signals failure, and labels
				// written before the throw remain in the arrays.
				functionReturnValue = -2000;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// READ_Category_Data。
		/// </summary>
		/// <remarks></remarks>
		/// <param name="aMaxCnt">MAX件数</param>
		/// <returns>0以上；成功、0未満：失敗</returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int READ_Category_Data(int aMaxCnt)
		{

			// Returns 0 on success or -1000 if any step throws, including folder creation, file
			// reading and array sizing; a negative aMaxCnt makes Array.Resize throw.
			int functionReturnValue = 0;
			try
			{

				//出力ファイル名
                string sFileName = Get_AppPath() + @"\" + DEF_CATEGORY_FILE_NAME;

				//  ファイルの存在確認
				if (File.Exists(sFileName)) {

				  //保存ファイルが存在する場合

				  //現在の保存ファイルを読み込む
				  Encoding oEncode = Encoding.GetEncoding(932);
				  // Lines are decoded with code page 932, and only their integer value is used.
				  string[] aTextArray = (string[])(File.ReadAllLines(sFileName, oEncode));

				  //配列確保
				  Array.Resize(ref SELECT_OUT, aMaxCnt);
                  // Clearing after the resize zeros every slot. When the file has fewer lines than
                  // aMaxCnt the remaining entries stay 0, and a larger earlier array leaves no old
                  // values behind.
                  Array.Clear(SELECT_OUT, 0, SELECT_OUT.Length);

				  int aCount = 0;

				  foreach (string  aTextRow in aTextArray) {

					//数値でない場合は0
					if ((int.TryParse(aTextRow, out SELECT_OUT[aCount]) == false)) { 
						// TryParse already outputs 0 on failure, so a blank or non-numeric line
						// counts as 0 and still takes its position in the order.
						SELECT_OUT[aCount] = 0;
					}

					// The index advances before the limit check, so with aMaxCnt 3 and a five-line
					// file only the first three lines are read. With aMaxCnt 0 and a non-empty
					// file, the first write is out of range and the method returns -1000.
					aCount += 1;

					//MAX件数に達した場合は終了
  					if ((aCount >= aMaxCnt)) {
  						break;
  					}

				  }

				} else {

				  //保存ファイルが存在しない場合

				  Array.Resize(ref SELECT_OUT, aMaxCnt);
                  // Without a saved file every entry defaults to 1, so aMaxCnt 3 yields {1, 1, 1}.
                  Array.Clear(SELECT_OUT, 0, SELECT_OUT.Length);

				  int aCount = 0;

				  foreach (int aTextRow in SELECT_OUT) {
					// Assigning elements of an array while iterating it with foreach is allowed
					// for arrays, so the loop fills every slot by index.
					SELECT_OUT[aCount] = 1;
					aCount += 1;
				  }
				}
				
			}
			catch (Exception)
			{
				functionReturnValue = -1000;
			}

			return functionReturnValue;
		}


		/// <summary>
		/// WRITE_Category_Data。
		/// </summary>
		/// <remarks></remarks>
		/// <param name="aSELECT_OUT">出力対象の配列</param>
		/// <returns>0以上；成功、0未満：失敗</returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int WRITE_Category_Data(int[] aSELECT_OUT)
		{
			// Returns 0 on success or -1000 on any exception, such as a null aSELECT_OUT or a
			// folder that cannot be written.
			int functionReturnValue = 0;
			try
			{

				//出力ファイル名
                string sFileName = Get_AppPath() + @"\" + DEF_CATEGORY_FILE_NAME;

				//StreamWriterクラスのインスタンスを作成する
				using (StreamWriter aWriter = new StreamWriter(sFileName, false, System.Text.Encoding.Default))
				{

				    //引数をループし書き出す
					foreach (int aNUM in aSELECT_OUT) {
						// The file is overwritten with one integer per line in the order given,
						// which is the format READ_Category_Data parses; writing {1, 0, 1} and
						// reading back with aMaxCnt 5 gives {1, 0, 1, 0, 0}.
						aWriter.WriteLine(aNUM.ToString().Trim());
				    }

					//ファイルを閉じる
					aWriter.Close();
					aWriter.Dispose();
				}

			}
			catch (Exception)
			{
				functionReturnValue = -1000;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// パス取得。
		/// </summary>
		/// <remarks></remarks>
		/// <returns>パス</returns>
		private static string Get_AppPath()
		{
			// Builds the folder from the per-user application data folder, a fixed subfolder and
			// clsGribDataType.PROGRAM_NAME, creating it if absent so both read and write have a
			// directory. Creation errors propagate to the caller's catch.
			string functionReturnValue = "";

            string dPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\MISSION\" + clsGribDataType.PROGRAM_NAME;

			//フォルダが無ければ作成
			if (!System.IO.Directory.Exists(dPath))
			{
				System.IO.Directory.CreateDirectory(dPath);
			}

			//パスを返す
			functionReturnValue = dPath;

			return functionReturnValue;
		}

        //設定ファイル名
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static string DEF_CATEGORY_FILE_NAME = "SelectCategorys.dat";

		//保存データ配列
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int[] SELECT_OUT = null;
		/// <summary>
		/// Holds aSECTION4_ADDHOUR for each labelled record, at the same index as the other label
		/// arrays.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int[] SELECT_ADDHOUR = null;

		/// <summary>
		/// Holds element names such as temperature or wind components, or the discipline label for
		/// data type 9.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static string[] SELECT_CNAME = null;
		/// <summary>
		/// Holds the surface kind text, or the category label for data type 9.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static string[] SELECT_TYPE = null;
		/// <summary>
		/// GET_Category_Name fills this only with empty strings.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static string[] GSELECT_SCALE = null;
		/// <summary>
		/// Holds level text such as a height or pressure, or the parameter name for data type 9.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static string[] GSELECT_VALUE = null;


    }

}
