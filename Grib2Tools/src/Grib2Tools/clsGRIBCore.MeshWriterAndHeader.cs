/*
 * Turns decoded GRIB2 header values into latitude/longitude coordinate grids, date fields and
 * level tables, and writes the grid values to CSV files grouped by mesh code.
 * FileRead_GRIB2_HeaderDataCore must run first, because it fills gIdo_XYData, gKeido_XYData and
 * the gGrib_Date* fields that Write_GRIB2_DataMESH reads. Write_GRIB2_DataMESH crops the grid to a
 * window, cuts it into tiles and writes one CSV per first-level mesh code. The Core_* wrappers put
 * their arguments into static fields and run a parameterless core through RunParallelGRIBCore,
 * which switches the process working directory while the core runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Grib2Tools
{
	public static partial class clsGRIBCore
	{
		/// <summary>
		/// Write_GRIB2_DataMESH
		/// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
		public static int Write_GRIB2_DataMESH(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType, int aMeshType)
		{
			// Returns 0 on success or when nothing is written, and -1 on failure; ERROR_CODE is
			// set only for the window search and list-file failures. aOutType 0 stops after the
			// window indexes and gWRITE_DATETIME_MESH are computed. An aMeshType other than 1, 2
			// or 3 writes no CSV.
			int LEE = 0;
			int wIdoCnt = 0;
			int wKeidoCnt = 0;

			try
			{
				// The array's contents are never read; it only makes each foreach run at most
				// gIdo_Cnt times, so LEE never indexes past the end of gIdo_XYData.
				int[] wIdoTemp = new int[gIdo_Cnt];
				// gIdo_XYData runs from north to south. The start index becomes the last index
				// whose latitude is still at least aIdo_Start. Example: [36.0, 35.9, 35.8, 35.7]
				// with aIdo_Start 35.9 gives 1.
				GRIB2_IdoS_IndexNo = 0; LEE = 0;
			    foreach (int temp_loopVariable_Idotemp in wIdoTemp)
				{
			        if (!(gIdo_XYData[LEE] >= aIdo_Start))
			        {
			            break;
			        }

			        GRIB2_IdoS_IndexNo = LEE;
			        LEE = LEE + 1;
			    }
				// The end index is the last latitude at least aIdo_End, minus a small tolerance so
				// a bound equal to a grid value is kept. If index 0 already fails the test, the
				// default gIdo_Cnt - 1 stays. A northern aIdo_Start and southern aIdo_End give a
				// start index at or below the end index.
				GRIB2_IdoE_IndexNo = gIdo_Cnt - 1; LEE = 0;
				foreach (int temp_loopVariable_Idotemp in wIdoTemp)
				{
			        if (!(gIdo_XYData[LEE] >= aIdo_End - 0.000000001d))
			        {
			            break;
			        }

			        GRIB2_IdoE_IndexNo = LEE;
			        LEE = LEE + 1;
			    }


				int[] wkeidotemp = new int[gKeido_Cnt];
				// gKeido_XYData runs from west to east, so the longitude searches keep the last
				// index whose value is at most the bound. The end bound gets the tolerance added.
				GRIB2_KeidoS_IndexNo = 0; LEE = 0;
				foreach (int temp_loopVariable_keidotemp in wkeidotemp)
				{
			        if (!(gKeido_XYData[LEE] <= aKeido_Start))
			        {
			            break;
			        }

			        GRIB2_KeidoS_IndexNo = LEE;
			        LEE = LEE + 1;
			    }
				GRIB2_KeidoE_IndexNo = gKeido_Cnt - 1; LEE = 0;
				foreach (int temp_loopVariable_keidotemp in wkeidotemp)
				{
			        if (!(gKeido_XYData[LEE] <= aKeido_End + 0.000000001d))
			        {
			            break;
			        }

			        GRIB2_KeidoE_IndexNo = LEE;
			        LEE = LEE + 1;
			    }


				// Counts are inclusive. Start 1 and end 3 give 3 rows.
				wIdoCnt = GRIB2_IdoE_IndexNo - GRIB2_IdoS_IndexNo + 1;
				wKeidoCnt = GRIB2_KeidoE_IndexNo - GRIB2_KeidoS_IndexNo + 1;
			}
			catch (Exception)
			{
				// Any failure in the window search, such as a grid array not yet filled, reports
				// 9120.
				ERROR_CODE = 9120;

				
				return -1;
			}
			if (aOutFile.Trim() == "")
			{
				return -1;
			}


			// The header string is computed even when aOutType is 0, so that mode still refreshes
			// gWRITE_DATETIME_MESH.
			gWRITE_DATETIME_MESH = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, true);


			if (aOutType == 0)
			{
				return 0;
			}


			// Only the first call after START_GRIB_FLAG is raised overwrites the list file, unless
			// FILE_WTITE_APPEND_FLAG is 1. Clearing the flag makes every later call append.
			bool blnFileWrtieOrAppend = true;
			if (START_GRIB_FLAG == true)
			{
				blnFileWrtieOrAppend = false; //Write
				if (FILE_WTITE_APPEND_FLAG == 1)
				{
					blnFileWrtieOrAppend = true; //Append
				}
				START_GRIB_FLAG = false;
			}

			try
			{
				// A list file is kept only when there is more than one section 4. It goes in
				// <output dir>\<year>_LIST\<month>\<day>, and each call adds one line of date/time
				// plus header string.
				if (gSECTION4_MAXCnt > 1)
				{
					string wDirStr = Get_Directory_Name(aOutFile);
					string wJPNDateShotName = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());

					string wPathStr = "";
					wDirStr = wDirStr.Trim() + @"\" + gGrib_DateYYYY.Trim() + "_LIST";
					wDirStr = wDirStr.Trim() + @"\" + gGrib_DateMMMM.Trim();
					wDirStr = wDirStr.Trim() + @"\" + gGrib_DateDDDD.Trim();
					if (!Directory.Exists(wDirStr))
					{
                        Directory.CreateDirectory(wDirStr);
					}
					wPathStr = wDirStr.Trim() + @"\" + wJPNDateShotName.Trim() + "_Lists.txt";
					// The second StreamWriter argument is the append flag, so false truncates the
					// file.
					using (StreamWriter swW = new StreamWriter(wPathStr, blnFileWrtieOrAppend, System.Text.Encoding.Default))
					{
						swW.WriteLine(gGrib_DateTime.Trim() + gWRITE_DATETIME_MESH.Trim());
						swW.Close();
						swW.Dispose();
					}
				}
			}
			catch (Exception)
			{
				ERROR_CODE = 9100;

				return -1;
			}


			int Val1 = 0;
			int Val2 = 0;


			StreamWriter sw = null;


			// blnHeader is passed as the append flag. When it is false, each tile CSV is recreated
			// and gets three heading rows. When it is true, only a data row is appended.
			// START_GRIBTIME_FLAG makes only the first call write headings, unless
			// FILE_WTITE_APPEND_FLAG is 1.
			bool blnHeader = true;

			if (START_GRIBTIME_FLAG == true)
			{
				blnHeader = false; //Write
				if (FILE_WTITE_APPEND_FLAG == 1)
				{
					blnHeader = true; //Append
				}
				START_GRIBTIME_FLAG = false;
			}


			// Type 1 writes every cell of each tile under the tile's first-level code, without a
			// per-cell mesh filter.
			if (aMeshType == 1)
			{
				gDKeidoCntMESH = 80;
				gDIdoCntMESH = 80;
				string wTimeStr = gGrib_DateTime.Replace(" ", ",").Trim();
				string wPathStr1 = "";
				string wDirStr80 = "";


				// The tile count divides by gDKeidoCntMESH (80) but adds one when wKeidoCnt leaves
				// a remainder modulo gDKeidoCnt. With gDKeidoCnt also 80, 200 columns give 2 + 1 =
				// 3 tiles.
				int wKeidoCntMax = (int)(((float) wKeidoCnt / (float) gDKeidoCntMESH));
				if (wKeidoCnt % gDKeidoCnt > 0)
				{
					wKeidoCntMax = wKeidoCntMax + 1;
				}

				int WIdoCntMax = (int)(((float) wIdoCnt / (float) gDIdoCntMESH));
				if (wIdoCnt % gDIdoCnt > 0)
				{
					WIdoCntMax = WIdoCntMax + 1;
				}


				int _wIdoIndexS1 = GRIB2_IdoS_IndexNo;
				int _wIdoIndexE1 = GRIB2_IdoE_IndexNo;

				int _wKeidoIndexS1 = GRIB2_KeidoS_IndexNo;
				int _wKeidoIndexE1 = GRIB2_KeidoE_IndexNo;

				int windIdoS1 = _wIdoIndexS1;
				int windIdoE1 = _wIdoIndexE1;
				int windKeidoS1 = _wKeidoIndexS1;
				int windKeidoE1 = _wKeidoIndexE1;



				//80Kmメッシュ単位で出力
				_wIdoIndexS1 = windIdoS1;
				// Each tile spans gDIdoCnt rows, and the last tile is clamped to the window. With
				// gDIdoCnt 80 and window rows 10..209, the tiles are 10..89, 90..169 and 170..209.
				for (int loop_idoCnt = 0; loop_idoCnt <= WIdoCntMax - 1; loop_idoCnt++)
				{
					wIdoCnt = gDIdoCnt;
					_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					if (_wIdoIndexE1 > windIdoE1)
					{
						wIdoCnt = (windIdoE1 - _wIdoIndexS1) + 1;
						_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					}


					_wKeidoIndexS1 = windKeidoS1;
					for (int loop_KeidoCnt = 0; loop_KeidoCnt <= wKeidoCntMax - 1; loop_KeidoCnt++)
					{
						wKeidoCnt = gDKeidoCnt;
						_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;

						if (_wKeidoIndexE1 > windKeidoE1)
						{
							wKeidoCnt = (windKeidoE1 - _wKeidoIndexS1) + 1;
							_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;
						}


						//***************************************************
						//■OutputFileDir
						//***************************************************
						wDirStr80 = "C:\\";

						// If the directory cannot be read or created, the error is ignored and
						// writing is still tried. wDirStr80 stays at the drive root only when
						// Get_Directory_Name itself throws.
						try
						{
							wDirStr80 = Get_Directory_Name(aOutFile);
							if (!Directory.Exists(wDirStr80))
							{
								Directory.CreateDirectory(wDirStr80);
								Application.DoEvents();
							}
						}
						catch (Exception)
						{
						}

						try
						{
							//***************************************************
							//■Output 80KmMeshFile
							//***************************************************
							string wMeshCodeTemp1 = Convert_Mesh1(_wIdoIndexS1, _wKeidoIndexS1);
							// The tile's file is named after the mesh code from Convert_Mesh1 for
							// the tile's north-west corner indexes, so tiles that map to the same
							// code share one file.
							wPathStr1 = wDirStr80 + @"\" + wMeshCodeTemp1.Trim() + ".CSV";
							// Tiles whose code Select_Mesh1 rejects against gLoad_MeshData1
							// produce no file and no output.
							if (Select_Mesh1(wMeshCodeTemp1, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData1))
							{
								// Tile edge coordinates are stored in shared fields before any
								// Find_Mesh_DataIndex lookup for the tile. Longitude is shifted
								// east and latitude by minus half a _MESH grid step.
								gKeidoDataSt_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexS1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataSt_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexS1] - (gIdo_Dt_MESH * (0.5d));

								gKeidoDataEd_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexE1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataEd_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexE1] - (gIdo_Dt_MESH * (0.5d));

								if (blnHeader == true)
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
								}
								else
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
									// The heading rows begin with one extra comma, and each cell
									// adds its own leading comma. When gGrib_DateTime has one
									// space, this leaves two blank cells above the date and time
									// columns of the data rows.
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string strMes5 = wMeshCodeTemp1.Trim();
											sw.Write("," + strMes5.Trim());
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									// The second heading row gives each cell's latitude, rounded
									// to seven decimals, in the same row-major order as the data
									// row.
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											sw.Write("," + string.Format("{0:###0.######0}", gIdo_XYData_MESH[LEE]).Trim());
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									// The third heading row gives each cell's longitude. The inner
									// loop index picks the longitude, so values repeat for every
									// latitude row.
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											sw.Write("," + string.Format("{0:###0.######0}", gKeido_XYData_MESH[LEE1]).Trim());
										}
									}
									sw.WriteLine("");
								}
								// The space in the date/time becomes a comma, so the time stamp
								// fills two CSV columns before the cell values.
								sw.Write(wTimeStr);
								for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
								{
									for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
									{
										gIdoDataCenter_MESH1 = gIdo_XYData_MESH[LEE];
										gKeidoDataCenter_MESH1 = gKeido_XYData_MESH[LEE1];
										// Find_Mesh_DataIndex turns the cell's centre coordinates
										// into gGrib_Data indexes through Val1 and Val2. These are
										// declared once for the whole method.
										Find_Mesh_DataIndex(gIdoDataCenter_MESH1, gKeidoDataCenter_MESH1, ref Val1, ref Val2);
										sw.Write("," + gGrib_Data[Val1, Val2].ToString().Trim());
									}
								}
								sw.WriteLine("");
								Application.DoEvents();
								sw.Close();
								sw.Dispose();
							}
						}
						catch (Exception)
						{
							// A failure in any tile closes the current writer and ends the whole
							// export with -1. Files written for earlier tiles remain.
							if (sw != null) sw.Close();
							return -1;
						}
						// The tile stride is gDKeidoCnt, the same value used for the tile width.
						_wKeidoIndexS1 = _wKeidoIndexS1 + gDKeidoCnt;
					}
					_wIdoIndexS1 = _wIdoIndexS1 + gDIdoCnt;
				}
			}
			else if (aMeshType == 2)
			{
				// Type 2 uses the same tiling, but writes a cell only if its first- plus
				// second-level code passes Select_Mesh2.
				gDKeidoCntMESH = 80;
				gDIdoCntMESH = 80;
				string wTimeStr = gGrib_DateTime.Replace(" ", ",").Trim();
				string wPathStr1 = "";
				string wDirStr80 = "";


				int wKeidoCntMax = (int)(((float) wKeidoCnt / (float) gDKeidoCntMESH));
				if (wKeidoCnt % gDKeidoCnt > 0)
				{
					wKeidoCntMax = wKeidoCntMax + 1;
				}

				int WIdoCntMax = (int)(((float) wIdoCnt / (float) gDIdoCntMESH));
				if (wIdoCnt % gDIdoCnt > 0)
				{
					WIdoCntMax = WIdoCntMax + 1;
				}


				int _wIdoIndexS1 = GRIB2_IdoS_IndexNo;
				int _wIdoIndexE1 = GRIB2_IdoE_IndexNo;

				int _wKeidoIndexS1 = GRIB2_KeidoS_IndexNo;
				int _wKeidoIndexE1 = GRIB2_KeidoE_IndexNo;

				int windIdoS1 = _wIdoIndexS1;
				int windIdoE1 = _wIdoIndexE1;
				int windKeidoS1 = _wKeidoIndexS1;
				int windKeidoE1 = _wKeidoIndexE1;


				_wIdoIndexS1 = windIdoS1;
				for (int loop_idoCnt = 0; loop_idoCnt <= WIdoCntMax - 1; loop_idoCnt++)
				{
					wIdoCnt = gDIdoCnt;
					_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					if (_wIdoIndexE1 > windIdoE1)
					{
						wIdoCnt = (windIdoE1 - _wIdoIndexS1) + 1;
						_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					}


					_wKeidoIndexS1 = windKeidoS1;
					for (int loop_KeidoCnt = 0; loop_KeidoCnt <= wKeidoCntMax - 1; loop_KeidoCnt++)
					{
						wKeidoCnt = gDKeidoCnt;
						_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;

						if (_wKeidoIndexE1 > windKeidoE1)
						{
							wKeidoCnt = (windKeidoE1 - _wKeidoIndexS1) + 1;
							_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;
						}


						wDirStr80 = "C:\\";

						try
						{
							wDirStr80 = Get_Directory_Name(aOutFile);
							if (!Directory.Exists(wDirStr80))
							{
								Directory.CreateDirectory(wDirStr80);
								Application.DoEvents();
							}
						}
						catch (Exception)
						{
						}

						try
						{
							string wMeshCodeTemp1 = Convert_Mesh1(_wIdoIndexS1, _wKeidoIndexS1);
							wPathStr1 = wDirStr80 + @"\" + wMeshCodeTemp1.Trim() + ".CSV";
							// gLoad_MeshData2 is used both for the tile-level check and for the
							// per-cell check.
							if (Select_Mesh1(wMeshCodeTemp1, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData2))
							{
								gKeidoDataSt_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexS1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataSt_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexS1] - (gIdo_Dt_MESH * (0.5d));

								gKeidoDataEd_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexE1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataEd_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexE1] - (gIdo_Dt_MESH * (0.5d));

								if (blnHeader == true)
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
								}
								else
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim();
											// Every heading row and the data row apply the same
											// Select_Mesh2 test in the same loop order. A cell
											// that is skipped is therefore skipped in all four
											// rows, and columns stay aligned.
											if (Select_Mesh2(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData2))
											{
												sw.Write("," + strMes5.Trim());
											}
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim();
											if (Select_Mesh2(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData2))
											{
												sw.Write("," + string.Format("{0:###0.######0}", gIdo_XYData_MESH[LEE]).Trim());
											}
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim();
											if (Select_Mesh2(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData2))
											{
												sw.Write("," + string.Format("{0:###0.######0}", gKeido_XYData_MESH[LEE1]).Trim());
											}
										}
									}
									sw.WriteLine("");
								}
								sw.Write(wTimeStr);
								for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
								{
									for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
									{
										string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
										string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim();
										if (Select_Mesh2(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData2))
										{
											gIdoDataCenter_MESH2 = gIdo_XYData_MESH[LEE];
											gKeidoDataCenter_MESH2 = gKeido_XYData_MESH[LEE1];
											Find_Mesh_DataIndex(gIdoDataCenter_MESH2, gKeidoDataCenter_MESH2, ref Val1, ref Val2);
											sw.Write("," + gGrib_Data[Val1, Val2].ToString().Trim());
										}
									}
								}
								sw.WriteLine("");
								Application.DoEvents();
								sw.Close();
								sw.Dispose();
							}
						}
						catch (Exception)
						{
							if (sw != null) sw.Close();
							return -1;
						}
						_wKeidoIndexS1 = _wKeidoIndexS1 + gDKeidoCnt;
					}
					_wIdoIndexS1 = _wIdoIndexS1 + gDIdoCnt;
				}
			}
			else if (aMeshType == 3)
			{
				// Type 3 adds the third-level code from Convert_Mesh3 and filters cells with
				// Select_Mesh3 against gLoad_MeshData3.
				gDKeidoCntMESH = 80;
				gDIdoCntMESH = 80;
				string wTimeStr = gGrib_DateTime.Replace(" ", ",").Trim();
				string wPathStr1 = "";
				string wDirStr80 = "";


				int wKeidoCntMax = (int)(((float) wKeidoCnt / (float) gDKeidoCntMESH));
				if (wKeidoCnt % gDKeidoCnt > 0)
				{
					wKeidoCntMax = wKeidoCntMax + 1;
				}

				int WIdoCntMax = (int)(((float) wIdoCnt / (float) gDIdoCntMESH));
				if (wIdoCnt % gDIdoCnt > 0)
				{
					WIdoCntMax = WIdoCntMax + 1;
				}


				int _wIdoIndexS1 = GRIB2_IdoS_IndexNo;
				int _wIdoIndexE1 = GRIB2_IdoE_IndexNo;

				int _wKeidoIndexS1 = GRIB2_KeidoS_IndexNo;
				int _wKeidoIndexE1 = GRIB2_KeidoE_IndexNo;

				int windIdoS1 = _wIdoIndexS1;
				int windIdoE1 = _wIdoIndexE1;
				int windKeidoS1 = _wKeidoIndexS1;
				int windKeidoE1 = _wKeidoIndexE1;


				_wIdoIndexS1 = windIdoS1;
				for (int loop_idoCnt = 0; loop_idoCnt <= WIdoCntMax - 1; loop_idoCnt++)
				{
					wIdoCnt = gDIdoCnt;
					_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					if (_wIdoIndexE1 > windIdoE1)
					{
						wIdoCnt = (windIdoE1 - _wIdoIndexS1) + 1;
						_wIdoIndexE1 = _wIdoIndexS1 + wIdoCnt - 1;
					}


					_wKeidoIndexS1 = windKeidoS1;
					for (int loop_KeidoCnt = 0; loop_KeidoCnt <= wKeidoCntMax - 1; loop_KeidoCnt++)
					{
						wKeidoCnt = gDKeidoCnt;
						_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;

						if (_wKeidoIndexE1 > windKeidoE1)
						{
							wKeidoCnt = (windKeidoE1 - _wKeidoIndexS1) + 1;
							_wKeidoIndexE1 = _wKeidoIndexS1 + wKeidoCnt - 1;
						}


						wDirStr80 = "C:\\";

						try
						{
							wDirStr80 = Get_Directory_Name(aOutFile);
							if (!Directory.Exists(wDirStr80))
							{
								Directory.CreateDirectory(wDirStr80);
								Application.DoEvents();
							}
						}
						catch (Exception)
						{
						}

						try
						{
							string wMeshCodeTemp1 = Convert_Mesh1(_wIdoIndexS1, _wKeidoIndexS1);
							wPathStr1 = wDirStr80 + @"\" + wMeshCodeTemp1.Trim() + ".CSV";
							if (Select_Mesh1(wMeshCodeTemp1, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData3))
							{
								gKeidoDataSt_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexS1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataSt_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexS1] - (gIdo_Dt_MESH * (0.5d));

								gKeidoDataEd_DEF_MESH1 = gKeido_XYData_MESH[_wKeidoIndexE1] + (gKeido_Dt_MESH * (0.5d));
								gIdoDataEd_DEF_MESH1 = gIdo_XYData_MESH[_wIdoIndexE1] - (gIdo_Dt_MESH * (0.5d));

								if (blnHeader == true)
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
								}
								else
								{
									sw = new StreamWriter(wPathStr1, blnHeader, System.Text.Encoding.Default);
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string wMeshCodeTemp3 = Convert_Mesh3(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim() + wMeshCodeTemp3.Trim();
											// As in type 2, all four rows repeat this test so each
											// column keeps the same cell.
											if (Select_Mesh3(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData3))
											{
												sw.Write("," + strMes5.Trim());
											}
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string wMeshCodeTemp3 = Convert_Mesh3(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim() + wMeshCodeTemp3.Trim();
											if (Select_Mesh3(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData3))
											{
												sw.Write("," + string.Format("{0:###0.######0}", gIdo_XYData_MESH[LEE]).Trim());
											}
										}
									}
									sw.WriteLine("");
									sw.Write(",");
									for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
									{
										for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
										{
											string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string wMeshCodeTemp3 = Convert_Mesh3(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
											string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim() + wMeshCodeTemp3.Trim();
											if (Select_Mesh3(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData3))
											{
												sw.Write("," + string.Format("{0:###0.######0}", gKeido_XYData_MESH[LEE1]).Trim());
											}
										}
									}
									sw.WriteLine("");
								}
								sw.Write(wTimeStr);
								for (LEE = _wIdoIndexS1; LEE <= _wIdoIndexE1; LEE++)
								{
									for (int LEE1 = _wKeidoIndexS1; LEE1 <= _wKeidoIndexE1; LEE1++)
									{
										string wMeshCodeTemp2 = Convert_Mesh2(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
										string wMeshCodeTemp3 = Convert_Mesh3(_wIdoIndexS1, _wIdoIndexE1, _wKeidoIndexS1, _wKeidoIndexE1, LEE, LEE1);
										string strMes5 = wMeshCodeTemp1.Trim() + wMeshCodeTemp2.Trim() + wMeshCodeTemp3.Trim();
										if (Select_Mesh3(strMes5, AMEDASGRIB2LIB.clsCommon.gLoad_MeshData3))
										{
											gIdoDataCenter_MESH3 = gIdo_XYData_MESH[LEE];
											gKeidoDataCenter_MESH3 = gKeido_XYData_MESH[LEE1];
											Find_Mesh_DataIndex(gIdoDataCenter_MESH3, gKeidoDataCenter_MESH3, ref Val1, ref Val2);
											sw.Write("," + gGrib_Data[Val1, Val2].ToString().Trim());
										}
									}
								}
								sw.WriteLine("");
								Application.DoEvents();
								sw.Close();
								sw.Dispose();
							}
						}
						catch (Exception)
						{
							if (sw != null) sw.Close();
							return -1;
						}
						// Here the stride is the clamped tile width. For full tiles this equals
						// gDKeidoCnt, matching the other branches.
						_wKeidoIndexS1 = _wKeidoIndexS1 + wKeidoCnt;
					}
					_wIdoIndexS1 = _wIdoIndexS1 + wIdoCnt;
				}
			}
			// A type with no matching branch also ends here with 0, after the list file has been
			// written.
			return 0;
		}


        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static void Core_Write_GPV_Data2()
		{
			// Unlike the other Core_* wrappers, this one calls its core directly, without the
			// working-directory switch or exception logging.
			Write_GRIB2_Convert_DataCore2();
		}

		/// <summary>
		/// Core_Count_GRIB_HeaderData
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static int Core_Count_GRIB_HeaderData()
        {
			// RunParallelGRIBCore discards the core's int result, so the count comes back through
			// the shared field Core_Count_GRIB_HeaderData_GribSectionCnt. If the core throws, the
			// field keeps whatever value it held before.
			RunParallelGRIBCore(Count_GRIB_HeaderDataCore, "Core_Count_GRIB_HeaderData");

			return Core_Count_GRIB_HeaderData_GribSectionCnt;
		}

		/// <summary>
		/// Core_FileRead_GRIB2_HeaderData
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static void Core_FileRead_GRIB2_HeaderData(int aSkipCnt)
        {
			// The argument goes into a static field because RunParallelGRIBCore accepts only a
			// parameterless Func<int>.
			Core_FileRead_GRIB2_HeaderData_SkipCnt = aSkipCnt;
			RunParallelGRIBCore(FileRead_GRIB2_HeaderDataCore, "Core_FileRead_GRIB2_HeaderData");
		}

		/// <summary>
		/// Core_FileWrite_GRIB_Data
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static void Core_FileWrite_GRIB_Data(string aOutFileName, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt)
        {
			// All arguments are passed to FileWrite_GRIB_DataCore through static fields, so they
			// must be assigned before RunParallelGRIBCore runs it.
			FileWrite_GRIB_Data_OutFileName = aOutFileName;
			FileWrite_GRIB_Data_Ido_Start = aIdo_Start;
			FileWrite_GRIB_Data_Keido_Start = aKeido_Start;
			FileWrite_GRIB_Data_Ido_End = aIdo_End;
			FileWrite_GRIB_Data_Keido_End = aKeido_End;
			FileWrite_GRIB_Data_SkipCnt = aSkipCnt;
			RunParallelGRIBCore(FileWrite_GRIB_DataCore, "Core_FileWrite_GRIB_Data");
		}


		/// <summary>
		/// RunParallelGRIBCore
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static void RunParallelGRIBCore(Func<int> action, string label)
        {
			// Exceptions are written to the console and not rethrown, and the action's return
			// value is ignored. Callers learn of a failure only through shared fields such as
			// ERROR_CODE.
			GC.Collect();
			string CurrentDirectoryStr = Environment.CurrentDirectory;
			string GetCurrentDirectoryStr = Directory.GetCurrentDirectory();
			// The working directory is process-wide, so other threads see the application path
			// while the action runs. Both original values are saved first so they can be restored.
			Environment.CurrentDirectory = Get_AppPath_Master();
			Directory.SetCurrentDirectory(Get_AppPath_Master());
			try
			{
                action();
            }
            catch (AggregateException ae)
            {
                // Handle with a handler that returns true marks every inner exception as handled,
                // so nothing is rethrown. Each inner exception is logged and restores the
                // directory.
                ae.Handle((e) =>
                {
                    Console.WriteLine("  {0}: Failed with {1}", label, e.GetType().ToString());
                    Environment.CurrentDirectory = CurrentDirectoryStr;
                    Directory.SetCurrentDirectory(GetCurrentDirectoryStr);
                    return true;
                });
            }
            catch (ParallelForExampleException pfee)
            {
                // Catch clauses are tried in order, so this one is reached only for a
                // non-aggregated ParallelForExampleException. Every other type falls to the
                // general catch.
                Console.WriteLine("  {0}: Failed with unaggregated {1}  ", label, pfee.GetType().ToString());
            }
            catch (Exception e) //その他の例外
            {
                Console.WriteLine("  {0}: Failed with unaggregated {1}  ", label, e.GetType().ToString());
            }

            // Every exception is caught above, so the working directory is always restored here.
            Environment.CurrentDirectory = CurrentDirectoryStr;
			Directory.SetCurrentDirectory(GetCurrentDirectoryStr);
        }

		/// <summary>
		/// Make_Time_Data
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static int Make_Time_Data(ref string[] aTimeTable)
        {
			try
			{
				int LEET = 0;
				string wYMDStr = "";
				DateTime wDateTime = DateTime.Now;
				// Counts below 24 are replaced by 48, and the shared gHourIndex_MaxCnt is changed
				// for later callers too.
				if (gHourIndex_MaxCnt < 24)
				{
					gHourIndex_MaxCnt = 48;
				}
				aTimeTable = null;
				// The caller's array is discarded and a new one of exactly gHourIndex_MaxCnt
				// labels is created.
				Array.Resize<string>(ref aTimeTable, gHourIndex_MaxCnt);

				int wStart_MM = 60;

                wYMDStr = $"{wDateTime:yyyy/MM/dd}";
                wDateTime = DateTime.Parse($"{wYMDStr} 01:00:00");
                // 24, 48, 144 and 288 slots map to 60-, 30-, 10- and 5-minute steps, each starting
                // one step after midnight. Any other count of 24 or more keeps hourly steps from
                // 01:00.
                if (gHourIndex_MaxCnt == 24)
				{
					wStart_MM = 60;
                    wDateTime = DateTime.Parse($"{wYMDStr} 01:00:00");
                }
                else if (gHourIndex_MaxCnt == 48)
				{
					wStart_MM = 30;
                    wDateTime = DateTime.Parse($"{wYMDStr} 00:30:00");
                }
                else if (gHourIndex_MaxCnt == 144)
				{
					wStart_MM = 10;
                    wDateTime = DateTime.Parse($"{wYMDStr} 00:10:00");
                }
                else if (gHourIndex_MaxCnt == 288)
				{
					wStart_MM = 5;
                    wDateTime = DateTime.Parse($"{wYMDStr} 00:05:00");
                }
                // Labels hold only HH:mm of today's date. With 48 slots they run 00:30, 01:00 …
                // 23:30, and the last rolls over to 00:00.
                aTimeTable[0] = $"{wDateTime:HH:mm}";
				for (LEET = 1; LEET <= gHourIndex_MaxCnt - 1; LEET++)
				{
					wDateTime = wDateTime.AddMinutes(wStart_MM);
					aTimeTable[LEET] = $"{wDateTime:HH:mm}";
				}
				wYMDStr = "";
			}
			catch (Exception)
			{
				// Any failure while building the table reports 9170.
				ERROR_CODE = 9170;
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// FileRead_GRIB2_HeaderDataCore
		/// </summary>
        public static int FileRead_GRIB2_HeaderDataCore()
        {
			try
			{

				// Section 3 supplies point counts and corner coordinates. The coordinates are
				// scaled by DATA_RATIO and passed through To_Half_Adjust with 6.
				gKeido_Cnt = Grib2Section3.DATA_31_34;
				gIdo_Cnt = Grib2Section3.DATA_35_38;
				gIdo_Start = clsGrib2Control.To_Half_Adjust(Grib2Section3.DATA_47_50 * Grib2Section3.DATA_RATIO, 6);
				gKeido_Start = clsGrib2Control.To_Half_Adjust(Grib2Section3.DATA_51_54 * Grib2Section3.DATA_RATIO, 6);
				gIdo_End = clsGrib2Control.To_Half_Adjust(Grib2Section3.DATA_56_59 * Grib2Section3.DATA_RATIO, 6);
				gKeido_End = clsGrib2Control.To_Half_Adjust(Grib2Section3.DATA_60_63 * Grib2Section3.DATA_RATIO, 6);
				gKeido_XYData = null;
				gIdo_XYData = null;
				Array.Resize<double>(ref gKeido_XYData, gKeido_Cnt);
				Array.Resize<double>(ref gIdo_XYData, gIdo_Cnt);

				int LEE = 0;
				// Each step is the absolute span divided by points minus one. With a count of 1
				// this is a double division by zero, so the later gIdo_XYData[1] read throws and
				// the method reports 9180.
				gIdo_Delta = Math.Abs(gIdo_End - gIdo_Start) / (gIdo_Cnt - 1);
				gKeido_Delta = Math.Abs(gKeido_End - gKeido_Start) / (gKeido_Cnt - 1);
				for (LEE = 0; LEE <= gIdo_Cnt - 1; LEE++)
				{
					// Latitudes are filled backward from gIdo_End, so index 0 is always the
					// northernmost. Example: End 20, Start 48, count 3 gives [48, 34, 20]. The
					// search loops in Write_GRIB2_DataMESH depend on this descending order.
					gIdo_XYData[gIdo_Cnt - 1 - LEE] = gIdo_End + (LEE * gIdo_Delta);
				}
				for (LEE = 0; LEE <= gKeido_Cnt - 1; LEE++)
				{
					// Longitudes always ascend from gKeido_Start, so index 0 is the westernmost.
					gKeido_XYData[LEE] = gKeido_Start + (LEE * gKeido_Delta);
				}
				// Because of the fill directions, gIdo_Dt is always minus gIdo_Delta and gKeido_Dt
				// is plus gKeido_Delta.
				gIdo_Dt = (gIdo_XYData[1] - gIdo_XYData[0]);
				gKeido_Dt = (gKeido_XYData[1] - gKeido_XYData[0]);

				gGrib_DateTime = Grib2Section1.DATA_JAPAN_TIMESTR.Trim();
				// Fixed offsets read year, month, day, hour and minute. A time string shorter than
				// 16 characters throws, and the method reports 9180.
				gGrib_DateYYYY = gGrib_DateTime.Substring(0, 4);
				gGrib_DateMMMM = gGrib_DateTime.Substring(5, 2);
				gGrib_DateDDDD = gGrib_DateTime.Substring(8, 2);
				gGrib_DateHHHH = gGrib_DateTime.Substring(11, 2);
				gGrib_Datemmmm = gGrib_DateTime.Substring(14, 2);
				// This name has the form yyyyMMdd_HHmmss.CSV. Write_GRIB2_DataMESH derives the
				// list-file name from it.
				gGrib_JAPAN_FILE_DATETIME_STR = string.Format("{0:yyyyMMdd_HHmmss}", Grib2Section1.DATA_JAPAN_TIME).Trim() + ".CSV";
				LevelData_Cnt = Grib2Section5.DATA_15_16;
				LevelData_Fact = Math.Pow(10, Grib2Section5.DATA_17);
				LevelData = null;
				// Slot 0 holds LEVEL_NGDATA, and slots 1..LevelData_Cnt hold each section 5 level
				// divided by 10 to the power DATA_17. A factor exponent of 2 turns 1234 into
				// 12.34.
				Array.Resize<double>(ref LevelData, LevelData_Cnt + 1);
				LevelData[0] = Grib2Section5.LEVEL_NGDATA;
				for (int LEET = 1; LEET <= LevelData_Cnt; LEET++)
				{
					LevelData[LEET] = Grib2Section5.DATA_LEVEL[LEET - 1] / LevelData_Fact;
				}
			}
			catch (Exception)
			{
				// Any failure while reading the header values, including a bad index or date
				// string, returns -1 with this code.
				ERROR_CODE = 9180; //GRIB2 HeaderDataの取得に失敗しました。
				return -1;
			}
			return 0;
		}

	}
}
