/*
 * Walks a GRIB2 file message by message and, for each record the selection marks for output, hands
 * the decoded grid to a writer that turns it into CSV-style grid text. The two readers are the
 * same loop and differ only in the writer they call through a delegate, plus a mesh setup step
 * before the loop. The readers take their inputs from static Core_* fields, so a caller must set
 * those fields before calling. The writers read the shared static grid state (latitude and
 * longitude axes, steps, counts and gGrib_Data), which the reader fills before each write.
 * Failures set the shared ERROR_CODE and return a negative value.
 */
#region clsGRIBCore
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Grib2Tools
{
	public static partial class clsGRIBCore
	{
		/// <summary>
		/// Reads the file named by the Core_Read_GRIB2_DataFileTMKEIDO_* fields and passes each
		/// selected record to Write_GRIB2_DataTMKEIDO. Returns 0 when done, -1 if the time table
		/// cannot be built, -2 if header data cannot be read, and -9999 with ERROR_CODE 9050 for
		/// any thrown error, including a nonzero writer result. The file is closed on every return
		/// path.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public static int Read_GRIB2_DataFileTMKEIDOCore()
		{
			// Inputs are copied into locals once, so changing the Core_* fields during the run has
			// no effect on this call.
			string wInFile = Core_Read_GRIB2_DataFileTMKEIDO_InFileCore;
			string wOutFile = Core_Read_GRIB2_DataFileTMKEIDO_OutFileCore;
			int wSkipCnt = Core_Read_GRIB2_DataFileTMKEIDO_SkipCntCore;
			int wInfoFlag = Core_Read_GRIB2_DataFileTMKEIDO_InfoFlagCore;
			double wIdo_Start = Core_Read_GRIB2_DataFileTMKEIDO_Ido_Start;
			double wKeido_Start = Core_Read_GRIB2_DataFileTMKEIDO_Keido_Start;
			double wIdo_End = Core_Read_GRIB2_DataFileTMKEIDO_Ido_End;
			double wKeido_End = Core_Read_GRIB2_DataFileTMKEIDO_Keido_End;
			int wOutData = 1;
			try
			{
				clsGrib2Control.GRIB2LOG_DATA = new StringBuilder();
				bool wFlag = clsGrib2Control.GRIB2_Initialize(wInFile);
				if (!wFlag)
				{
					clsGrib2Control.GRIB2_CloseFile();
					throw new ApplicationException("Grib2 data type to find end of types");
				}
				if (clsGrib2Control.raf == null)
				{
					clsGrib2Control.GRIB2_CloseFile();
					throw new ApplicationException("Grib2 called without file");
				}
				// If initialization left the stream more than four bytes in, step back four bytes
				// and read them as a section 8 end marker; a failure here aborts before any record
				// is read.
				if (clsGrib2Control.raf.Position > 4L)
				{
					clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 4L, SeekOrigin.Begin);
					wFlag = Grib2Section8.Read_Section8(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find end of record");
					}
				}
				// wSkipCount numbers records from 0; wStartFlag asks for sections 0 and 1 (a new
				// message), wHeaderFlag for sections 2 and 3 (a new grid). Both start true because
				// the first record opens a message.
				int wSkipCount = 0;
				bool wStartFlag = true;
				bool wHeaderFlag = true;
				clsGrib2Control.SECTION4_COUNTS = 0;
				while (clsGrib2Control.raf.Position < clsGrib2Control.raf.Length)
				{
                    Application.DoEvents();
					wOutData = 0;
					// With logging on, nothing is written. Otherwise SELECT_OUT is indexed by
					// SECTION4_COUNTS before it is incremented below, so entry n selects the
					// record whose section 4 is the (n+1)th read.
					if (!clsGrib2Control.GRIB2LOG_FLAG)
					{
						wOutData = clsParameterCategorys.SELECT_OUT[clsGrib2Control.SECTION4_COUNTS];
					}
					if (wStartFlag)
					{
						wFlag = Grib2Section0.Read_Section0(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
						}
						wFlag = Grib2Section1.Read_Section1(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
						}
					}
					wStartFlag = false;
					if (wHeaderFlag)
					{
						wFlag = Grib2Section2.Read_Section2(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
						}
						wFlag = Grib2Section3.Read_Section3(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
						}
					}
					// Sections 4 to 7 are read for every record, whatever the flags say, and
					// SECTION4_COUNTS rises by one each time.
					wFlag = Grib2Section4.Read_Section4(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
					}
					clsGrib2Control.SECTION4_COUNTS = checked(clsGrib2Control.SECTION4_COUNTS + 1);
					wFlag = Grib2Section5.Read_Section5(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
					}
					wFlag = Grib2Section6.Read_Section6(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
					}
					// A skip count of 9999 makes section 7 read with false even for a selected
					// record; otherwise the argument follows the selection flag.
					if (wSkipCnt == 9999)
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
					}
					else if (wOutData == 1)
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, true);
					}
					else
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
					}
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
					}
					clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", checked(wSkipCount + 1));
					clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
					checked
					{
						// A position past the end means the record ran over the file; the loop
						// logs that the end marker is missing, rewinds to the start and stops
						// without error.
						if (clsGrib2Control.raf.Position > clsGrib2Control.raf.Length)
						{
							clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ ending 7777 missing ----------");
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							clsGrib2Control.raf.Seek(0L, SeekOrigin.Begin);
							break;
						}
						// Peek four bytes: the value tested is the one the log records as 7777,
						// the section 8 end marker. When it matches, the next pass starts a fresh
						// message from section 0.
						int wEnd_Flag = GribNumbers.int4(clsGrib2Control.raf);
						if (wEnd_Flag == 926365495)
						{
							clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							wStartFlag = true;
							wHeaderFlag = true;
						}
						else
						{
							// Otherwise the fifth byte is read as a section number and the stream
							// is moved back five bytes, so the next read starts at the beginning
							// of that section. Section 3 means a new grid in the same message
							// (from section 2 on); section 4 means another field on the same grid
							// (from section 4 on).
							int wSection_FLAG = GribNumbers.int1(clsGrib2Control.raf);
							clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 5L, SeekOrigin.Begin);
							if (wSection_FLAG == 3)
							{
								wStartFlag = false;
								wHeaderFlag = true;
							}
							else if (wSection_FLAG == 4)
							{
								wStartFlag = false;
								wHeaderFlag = false;
							}
							else
							{
								// Any other section number is read as section 8; if that fails the
								// run aborts, since the record boundary is lost.
								wFlag = Grib2Section8.Read_Section8(clsGrib2Control.raf);
								if (wFlag)
								{
									wStartFlag = true;
									wHeaderFlag = true;
								}
								else
								{
									clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Read_Section8 error ----------");
									clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
									clsGrib2Control.GRIB2_CloseFile();
									throw new ApplicationException("Grib2 failed to find end of record");
								}
							}
						}
						// Output steps run in this order: time table, header data for this record,
						// conversion into the shared grid, then the writer. Each step uses state
						// left by the one before.
						if (wOutData == 1)
						{
							if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
							{
								clsGrib2Control.GRIB2_CloseFile();
								return -1;
							}
							// The header reader is given the record index minus one, so record 0
							// passes -1.
							Core_FileRead_GRIB2_HeaderData_SkipCnt = wSkipCount - 1;
							if (FileRead_GRIB2_HeaderDataCore() != 0)
							{
								clsGrib2Control.GRIB2_CloseFile();
								return -2;
							}
							Write_GRIB2_Convert_DataCore2();
							// A zero start and end pair means no limit was given, and the full
							// extent of the decoded grid is used instead. Latitude and longitude
							// are defaulted separately; once set, the bounds stay for later
							// records.
							if (wIdo_Start == 0.0 && wIdo_End == 0.0)
							{
								wIdo_Start = gIdo_Start;
								wIdo_End = gIdo_End;
							}
							if (wKeido_Start == 0.0 && wKeido_End == 0.0)
							{
								wKeido_Start = gKeido_Start;
								wKeido_End = gKeido_End;
							}
							clsGRIBCore.GRIB2_TM_KEIDO_ProcessDelegate grib2_TM_KEIDO_ProcessDelegate = new clsGRIBCore.GRIB2_TM_KEIDO_ProcessDelegate(Write_GRIB2_DataTMKEIDO);
							// A nonzero writer result is turned into an exception, so it ends the
							// run through the catch block with -9999.
							int wRet = grib2_TM_KEIDO_ProcessDelegate(wOutFile, wIdo_Start, wKeido_Start, wIdo_End, wKeido_End, wSkipCount, wOutData);
							if (wRet != 0)
							{
								throw new NotSupportedException("Grib2 failed to find data of record");
							}
							GC.Collect();
						}
						// The loop stops after the record whose index equals wSkipCnt, so wSkipCnt
						// = 2 processes records 0, 1 and 2. With 9999, a smaller file runs to its
						// end instead.
						if (wSkipCount == wSkipCnt)
						{
							break;
						}
						wSkipCount++;
					}
				}
				clsGrib2Control.GRIB2_CloseFile();
			}
			catch (Exception ex)
			{
				// Every failure inside the loop lands here: the file is closed, the message is
				// appended to the log and only ERROR_CODE tells the caller which reader failed.
				string text = ex.Message;
				clsGrib2Control.GRIB2_CloseFile();
				clsGrib2Control.GRIB2LOG_DATA.Append(text);
				ERROR_CODE = 9050;
				return -9999;
			}
			return 0;
		}

		/// <summary>
		/// Same loop as Read_GRIB2_DataFileTMKEIDOCore, using the Core_Read_GRIB2_DataFileMESH_*
		/// inputs, calling Write_GRIB2_DataMESH with the extra mesh type, and setting ERROR_CODE
		/// 9040 on failure. Return values are 0, -1, -2 and -9999 as there.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public static int Read_GRIB2_DataFileMESHCore()
		{
			string wInFile = Core_Read_GRIB2_DataFileMESH_InFileCore;
			string wOutFile = Core_Read_GRIB2_DataFileMESH_OutFileCore;
			int wSkipCnt = Core_Read_GRIB2_DataFileMESH_SkipCntCore;
			int wInfoFlag = Core_Read_GRIB2_DataFileMESH_InfoFlagCore;
			double wIdo_Start = Core_Read_GRIB2_DataFileMESH_Ido_Start;
			double wKeido_Start = Core_Read_GRIB2_DataFileMESH_Keido_Start;
			double wIdo_End = Core_Read_GRIB2_DataFileMESH_Ido_End;
			double wKeido_End = Core_Read_GRIB2_DataFileMESH_Keido_End;
			int nMeshType = Core_Read_GRIB2_DataFileMESH_MeshType;
			int wOutData = 1;
			try
			{
				clsGrib2Control.GRIB2LOG_DATA = new StringBuilder();
				bool wFlag = clsGrib2Control.GRIB2_Initialize(wInFile);
				if (!wFlag)
				{
					clsGrib2Control.GRIB2_CloseFile();
					throw new ApplicationException("Grib2 data type to find end of types");
				}
				if (clsGrib2Control.raf == null)
				{
					clsGrib2Control.GRIB2_CloseFile();
					throw new ApplicationException("Grib2 called without file");
				}
				if (clsGrib2Control.raf.Position > 4L)
				{
					clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 4L, SeekOrigin.Begin);
					wFlag = Grib2Section8.Read_Section8(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find end of record");
					}
				}
				int wSkipCount = 0;
				bool wStartFlag = true;
				bool wHeaderFlag = true;
				clsGrib2Control.SECTION4_COUNTS = 0;
				// The mesh setup runs once, before any record is read, so every record in the file
				// is written against the same mesh.
				Make_IdoKeido_Mesh();
				while (clsGrib2Control.raf.Position < clsGrib2Control.raf.Length)
				{
                    Application.DoEvents();
					wOutData = 0;
					if (!clsGrib2Control.GRIB2LOG_FLAG)
					{
						wOutData = clsParameterCategorys.SELECT_OUT[clsGrib2Control.SECTION4_COUNTS];
					}
					if (wStartFlag)
					{
						wFlag = Grib2Section0.Read_Section0(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
						}
						wFlag = Grib2Section1.Read_Section1(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
						}
					}
					wStartFlag = false;
					if (wHeaderFlag)
					{
						wFlag = Grib2Section2.Read_Section2(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
						}
						wFlag = Grib2Section3.Read_Section3(clsGrib2Control.raf);
						if (!wFlag)
						{
							clsGrib2Control.GRIB2_CloseFile();
							throw new ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
						}
					}
					wFlag = Grib2Section4.Read_Section4(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
					}
					clsGrib2Control.SECTION4_COUNTS = checked(clsGrib2Control.SECTION4_COUNTS + 1);
					wFlag = Grib2Section5.Read_Section5(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
					}
					wFlag = Grib2Section6.Read_Section6(clsGrib2Control.raf);
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
					}
					if (wSkipCnt == 9999)
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
					}
					else if (wOutData == 1)
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, true);
					}
					else
					{
						wFlag = Grib2Section7.Read_Section7(clsGrib2Control.raf, false);
					}
					if (!wFlag)
					{
						clsGrib2Control.GRIB2_CloseFile();
						throw new ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
					}
					clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", checked(wSkipCount + 1));
					clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
					checked
					{
						if (clsGrib2Control.raf.Position > clsGrib2Control.raf.Length)
						{
							clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ ending 7777 missing ----------");
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							clsGrib2Control.raf.Seek(0L, SeekOrigin.Begin);
							break;
						}
						int wEnd_Flag = GribNumbers.int4(clsGrib2Control.raf);
						if (wEnd_Flag == 926365495)
						{
							clsGrib2Control.GRIB2LOG_DATA.Append("[ SECTION 8 ]");
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							clsGrib2Control.GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
							clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
							wStartFlag = true;
							wHeaderFlag = true;
						}
						else
						{
							int wSection_FLAG = GribNumbers.int1(clsGrib2Control.raf);
							clsGrib2Control.raf.Seek(clsGrib2Control.raf.Position - 5L, SeekOrigin.Begin);
							if (wSection_FLAG == 3)
							{
								wStartFlag = false;
								wHeaderFlag = true;
							}
							else if (wSection_FLAG == 4)
							{
								wStartFlag = false;
								wHeaderFlag = false;
							}
							else
							{
								wFlag = Grib2Section8.Read_Section8(clsGrib2Control.raf);
								if (wFlag)
								{
									wStartFlag = true;
									wHeaderFlag = true;
								}
								else
								{
									clsGrib2Control.GRIB2LOG_DATA.AppendFormat("------------ Read_Section8 error ----------");
									clsGrib2Control.GRIB2LOG_DATA.Append(Environment.NewLine);
									clsGrib2Control.GRIB2_CloseFile();
									throw new ApplicationException("Grib2 failed to find end of record");
								}
							}
						}
						// Output steps, bound defaults and writer result handling match the other
						// reader; only the delegate and the mesh type argument differ.
						if (wOutData == 1)
						{
							if (Make_Time_Data(ref gGRIB_TimeTable) != 0)
							{
								clsGrib2Control.GRIB2_CloseFile();
								return -1;
							}
							Core_FileRead_GRIB2_HeaderData_SkipCnt = wSkipCount - 1;
							if (FileRead_GRIB2_HeaderDataCore() != 0)
							{
								clsGrib2Control.GRIB2_CloseFile();
								return -2;
							}
							Write_GRIB2_Convert_DataCore2();
							if (wIdo_Start == 0.0 && wIdo_End == 0.0)
							{
								wIdo_Start = gIdo_Start;
								wIdo_End = gIdo_End;
							}
							if (wKeido_Start == 0.0 && wKeido_End == 0.0)
							{
								wKeido_Start = gKeido_Start;
								wKeido_End = gKeido_End;
							}
							clsGRIBCore.GRIB2_MESH_ProcessDelegate grib2_MESH_ProcessDelegate = new clsGRIBCore.GRIB2_MESH_ProcessDelegate(Write_GRIB2_DataMESH);
							int wRet = grib2_MESH_ProcessDelegate(wOutFile, wIdo_Start, wKeido_Start, wIdo_End, wKeido_End, wSkipCount, wOutData, nMeshType);
							if (wRet != 0)
							{
								throw new NotSupportedException("Grib2 failed to find data of record");
							}
							GC.Collect();
						}
						// As in the other reader, wSkipCnt is the index of the last record
						// processed, not a count of records to skip.
						if (wSkipCount == wSkipCnt)
						{
							break;
						}
						wSkipCount++;
					}
				}
				clsGrib2Control.GRIB2_CloseFile();
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				clsGrib2Control.GRIB2_CloseFile();
				clsGrib2Control.GRIB2LOG_DATA.Append(text);
				ERROR_CODE = 9040;
				return -9999;
			}
			return 0;
		}

		/// <summary>
		/// Writes the whole decoded grid to aOutFile as text, and appends a line naming that file
		/// to a per-day list file when the file holds more than one field. Returns 0 when aOutFlag
		/// is 0 or on success, -1 with ERROR_CODE 9060 if the list file fails, and -4 with
		/// ERROR_CODE 9070 if the grid file fails.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public static int Write_GRIB2_DataA(string aOutFile, int aOutFlag, int aSkipCnt)
		{
			if (aOutFlag == 0)
			{
				return 0;
			}
			string aWriteOutFile = aOutFile;
			gWRITE_DATETIME_A = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, false);
			bool wBool = true;
			// START_GRIB_FLAG is shared with Write_GRIB2_DataS: the first write after it is set
			// opens the list file in overwrite mode and clears the flag, so later writes append.
			if (START_GRIB_FLAG)
			{
				wBool = false;
				START_GRIB_FLAG = false;
			}
			try
			{
				if (gSECTION4_MAXCnt > 1)
				{
					string wFilePath = Get_Directory_Name(aOutFile);
					string aTitle = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
					string aOutListFile = "";
					// The list goes under the output folder in YYYY_LIST\MM\DD, named after the
					// dated input file name plus _Lists.txt; each line is the output file name, a
					// comma and the record date and header text.
					wFilePath = wFilePath.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_LIST\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
					if (!Directory.Exists(wFilePath))
					{
						Directory.CreateDirectory(wFilePath);
					}
					aOutListFile = wFilePath.Trim() + "\\" + aTitle.Trim() + "_Lists.txt";
					StreamWriter sw = new StreamWriter(aOutListFile, wBool, Encoding.Default);
					try
					{
						sw.WriteLine(Get_File_Name(aOutFile) + "," + gGrib_DateTime.Trim() + gWRITE_DATETIME_A.Trim());
						sw.Close();
					}
					finally
					{
						if (sw != null)
						{
							((IDisposable)sw).Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				ERROR_CODE = 9060;
				return -1;
			}
			try
			{
				// The text is: a date line, then start, step and count for latitude and for
				// longitude, then a header row of longitudes led by a comma, then one row per
				// latitude with that latitude followed by its values.
				ThreadStart threadStart = delegate()
				{
					StringBuilder wWriteStr = new StringBuilder();
					wWriteStr.Append(gGrib_DateTime.Trim() + gWRITE_DATETIME_A);
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("初期緯度," + string.Format("{0:###0.######0}", gIdo_Start).Trim());
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("格子間隔," + string.Format("{0:###0.######0}", gIdo_Dt).Trim());
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("格子数  ," + gIdo_Cnt.ToString().Trim());
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("初期経度," + string.Format("{0:###0.######0}", gKeido_Start).Trim());
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("格子間隔," + string.Format("{0:###0.######0}", gKeido_Dt).Trim());
					wWriteStr.Append(Environment.NewLine);
					wWriteStr.Append("格子数  ," + gKeido_Cnt.ToString().Trim());
					wWriteStr.Append(Environment.NewLine);
					checked
					{
						int wIdoIdx = 0;
						// The foreach variables are not used; the loops only count, and the
						// separate index reads the arrays, so rows follow the axis arrays in
						// stored order.
						foreach (double wKeido_Data in gKeido_XYData)
						{
							wWriteStr.Append("," + string.Format("{0:###0.######0}", gKeido_XYData[wIdoIdx]).Trim());
							wIdoIdx++;
						}
						wWriteStr.Append(Environment.NewLine);
						wIdoIdx = 0;
						foreach (double wIdo_Data in gIdo_XYData)
						{
							wWriteStr.Append(string.Format("{0:###0.######0}", gIdo_XYData[wIdoIdx]).Trim());
							int wKeidoIdx = 0;
							foreach (double wKeido_Data2 in gKeido_XYData)
							{
								// gGrib_Data is indexed [latitude, longitude], so its bounds must
								// match gIdo_XYData and gKeido_XYData.
								wWriteStr.Append("," + gGrib_Data[wIdoIdx, wKeidoIdx].ToString().Trim());
								wKeidoIdx++;
							}
							wWriteStr.Append(Environment.NewLine);
							wIdoIdx++;
						}
						Encoding enc = Encoding.Default;
						File.WriteAllText(aWriteOutFile, wWriteStr.ToString(), enc);
					}
				};
				ThreadStart threadMethod = threadStart;
				Exception threadEx = null;
				// The text is built on a worker thread and joined at once, so the caller still
				// waits; an exception on the worker is caught there and rethrown here to reach the
				// catch below.
				Thread workThread = new Thread(delegate() { try { threadMethod(); } catch (Exception ex) { threadEx = ex; } });
				workThread.Start();
				workThread.Join();
				if (threadEx != null)
				{
					throw threadEx;
				}
			}
			catch (Exception ex)
			{
				string text2 = ex.Message;
				ERROR_CODE = 9070;
				return -4;
			}
			return 0;
		}

		/// <summary>
		/// Writes the part of the grid inside the given latitude and longitude bounds to a dated
		/// CSV file and records it in the list file. Returns 0 on success or when aOutType is 0,
		/// and -1 on a blank output name or any failure, setting ERROR_CODE 9080, 9090, 9100 or
		/// 9110 for index search, path, list and CSV failures.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public static int Write_GRIB2_DataS(string aOutFile, double aIdo_Start, double aKeido_Start, double aIdo_End, double aKeido_End, int aSkipCnt, int aOutType)
		{
			int wIdx = 0;
			int wIdoStartIdx = 0;
			int wIdoEndIdx = 0;
			int wKeidoStartIdx = 0;
			int wKeidoEndIdx = 0;
			string wOutCsvFile = "";
			if (aOutFile.Trim() == "")
			{
				return -1;
			}
			try
			{
				checked
				{
					// The int arrays are only used for their lengths, which bound each scan by the
					// axis counts.
					int[] wIdoList = new int[gIdo_Cnt];
					wIdoStartIdx = 0;
					// Latitudes are scanned from index 0 while they stay at or above aIdo_Start,
					// keeping the last match. For axis 50, 49, 48, 47 and start 49: 50 and 49
					// pass, 48 fails, so the start index is 1. If the first entry already fails,
					// the index stays 0.
					for (wIdx = 0; wIdx < wIdoList.Length; wIdx++)
					{
						if (!(gIdo_XYData[wIdx] >= aIdo_Start))
						{
							break;
						}
						wIdoStartIdx = wIdx;
					}
					wIdoEndIdx = gIdo_Cnt - 1;
					// Same scan for the end bound, with 1E-09 of slack so a bound equal to a grid
					// latitude still matches. With end 48, entries 50, 49 and 48 pass, so the end
					// index is 2 and rows 49 and 48 are written. If entry 0 fails, the end stays
					// at the last index.
					for (wIdx = 0; wIdx < wIdoList.Length; wIdx++)
					{
						if (!(gIdo_XYData[wIdx] >= aIdo_End - 1E-09))
						{
							break;
						}
						wIdoEndIdx = wIdx;
					}
					int[] wKeidoList = new int[gKeido_Cnt];
					wKeidoStartIdx = 0;
					// Longitudes are scanned the other way, while they stay at or below
					// aKeido_Start. For axis 130, 131, 132, 133 and start 131, the start index is
					// 1.
					for (wIdx = 0; wIdx < wKeidoList.Length; wIdx++)
					{
						if (!(gKeido_XYData[wIdx] <= aKeido_Start))
						{
							break;
						}
						wKeidoStartIdx = wIdx;
					}
					wKeidoEndIdx = gKeido_Cnt - 1;
					// With end 132 and the 1E-09 slack, 130, 131 and 132 pass, giving end index 2,
					// so columns 131 and 132 are written; if entry 0 fails, the end stays at the
					// last index.
					for (wIdx = 0; wIdx < wKeidoList.Length; wIdx++)
					{
						if (!(gKeido_XYData[wIdx] <= aKeido_End + 1E-09))
						{
							break;
						}
						wKeidoEndIdx = wIdx;
					}
				}
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				ERROR_CODE = 9080;
				return -1;
			}
			// The header text is refreshed even when aOutType is 0 and no file is written.
			gWRITE_DATETIME_S = GET_Headers_StringData(clsGribDataType.GRIB_DATATYPE_NUMBER, false);
			if (aOutType == 0)
			{
				return 0;
			}
			try
			{
				string wFilePath = Get_Directory_Name(aOutFile);
				string aTitle = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
				// CSV files go in a YYYY\MM\DD tree under the output folder, while the list goes
				// in the parallel YYYY_LIST tree.
				wFilePath = wFilePath.Trim() + "\\" + gGrib_DateYYYY.Trim() + "\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
				if (!Directory.Exists(wFilePath))
				{
					Directory.CreateDirectory(wFilePath);
				}
				wOutCsvFile = wFilePath.Trim() + "\\" + aTitle.Trim();
				if (gSECTION4_MAXCnt > 1)
				{
					// With several fields in the file, the record number is added as two digits:
					// aSkipCnt 0 gives _01.CSV and 11 gives _12.CSV. A single field gets a bare
					// .CSV name.
					wOutCsvFile = wOutCsvFile + "_" + string.Format("{0,2:0#}", checked(aSkipCnt + 1)).Trim() + ".CSV";
				}
				else
				{
					wOutCsvFile += ".CSV";
				}
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				ERROR_CODE = 9090;
				return -1;
			}
			// Same first-write rule as Write_GRIB2_DataA: the first call after START_GRIB_FLAG is
			// set overwrites the list file, and later calls append.
			bool wBool = true;
			if (START_GRIB_FLAG)
			{
				wBool = false;
				START_GRIB_FLAG = false;
			}
			try
			{
				if (gSECTION4_MAXCnt > 1)
				{
					string wListPath = Get_Directory_Name(aOutFile);
					string aListTitle = Get_File_Name_Without(gGrib_JAPAN_FILE_DATETIME_STR.Trim());
					string aOutListFile = "";
					wListPath = wListPath.Trim() + "\\" + gGrib_DateYYYY.Trim() + "_LIST\\" + gGrib_DateMMMM.Trim() + "\\" + gGrib_DateDDDD.Trim();
					if (!Directory.Exists(wListPath))
					{
						Directory.CreateDirectory(wListPath);
					}
					aOutListFile = wListPath.Trim() + "\\" + aListTitle.Trim() + "_Lists.txt";
					StreamWriter sw = new StreamWriter(aOutListFile, wBool, Encoding.Default);
					try
					{
						sw.WriteLine(Get_File_Name(wOutCsvFile) + "," + gGrib_DateTime.Trim() + gWRITE_DATETIME_S.Trim());
						sw.Close();
					}
					finally
					{
						if (sw != null)
						{
							((IDisposable)sw).Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				ERROR_CODE = 9100;
				return -1;
			}
			try
			{
				// The layout matches Write_GRIB2_DataA, but the start values and counts describe
				// the chosen sub-range: with indices 1 to 2 on both axes, both counts are 2.
				StringBuilder wWriteStr = new StringBuilder();
				wWriteStr.Append(gGrib_DateTime.Trim() + gWRITE_DATETIME_S);
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("初期緯度," + string.Format("{0:###0.######0}", gIdo_XYData[wIdoStartIdx]).Trim());
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("格子間隔," + string.Format("{0:###0.######0}", gIdo_Dt).Trim());
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("格子数  ," + (wIdoEndIdx - wIdoStartIdx + 1).ToString().Trim());
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("初期経度," + string.Format("{0:###0.######0}", gKeido_XYData[wKeidoStartIdx]).Trim());
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("格子間隔," + string.Format("{0:###0.######0}", gKeido_Dt).Trim());
				wWriteStr.Append(Environment.NewLine);
				wWriteStr.Append("格子数  ," + (wKeidoEndIdx - wKeidoStartIdx + 1).ToString().Trim());
				wWriteStr.Append(Environment.NewLine);
				// Both loops include their end index, so the header row and each data row cover
				// the same longitude columns.
				for (int wKeidoIdx = wKeidoStartIdx; wKeidoIdx <= wKeidoEndIdx; wKeidoIdx++)
				{
					wWriteStr.Append("," + string.Format("{0:###0.######0}", gKeido_XYData[wKeidoIdx]).Trim());
				}
				wWriteStr.Append(Environment.NewLine);
				for (int wIdoIdx = wIdoStartIdx; wIdoIdx <= wIdoEndIdx; wIdoIdx++)
				{
					wWriteStr.Append(string.Format("{0:###0.######0}", gIdo_XYData[wIdoIdx]).Trim());
					for (int wKeidoIdx = wKeidoStartIdx; wKeidoIdx <= wKeidoEndIdx; wKeidoIdx++)
					{
						wWriteStr.Append("," + gGrib_Data[wIdoIdx, wKeidoIdx].ToString().Trim());
					}
					wWriteStr.Append(Environment.NewLine);
				}
				Encoding enc = Encoding.Default;
				File.WriteAllText(wOutCsvFile, wWriteStr.ToString(), enc);
			}
			catch (Exception ex)
			{
				string text = ex.Message;
				ERROR_CODE = 9110;
				return -1;
			}
			return 0;
		}
	}
}
#endregion
