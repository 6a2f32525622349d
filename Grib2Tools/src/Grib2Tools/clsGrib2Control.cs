/*
 * Reads a GRIB2 file section by section through one static FileStream, passing it to per-section
 * readers that move its position, and builds a text log in a static StringBuilder.
 * GRIB2_Initialize must run first: it opens the stream, resets the log and the section 4 counter,
 * and checks the data type; GRIB2_CloseFile releases the stream. GRIB2_ReadData walks the
 * messages, repeating sections 3–7 or 4–7 inside a message until an end marker. GRIB2_DEMO_CHECK
 * reads only the first record's date, and CSV_DEMO_CHECK reads the first field of a CSV's first
 * line; both report whether that date falls on January 1st. A failed section read closes the file
 * and throws ApplicationException with that section's error code.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Text;
using System.IO;
using System.IO.Compression;

using System.ComponentModel;

using System.Reflection;

namespace Grib2Tools
{
  [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
  public class clsGrib2Control
  {
    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static FileStream raf;

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static StringBuilder GRIB2LOG_DATA;
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool GRIB2LOG_FLAG;
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool GRIB2CATEGORY_TABLE_FLAG;

    /// <summary>
    /// Reset by GRIB2_Initialize and GRIB2_ReadData and raised by one for each section 4 read.
    /// After ReadData it holds the number of product records read, including the record that ended
    /// the loop.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static int SECTION4_COUNTS;


    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool GRIB2_Initialize(String aFilename)
    {
      bool bRet = false;
      clsGRIBCore.gGrib_MASTER_FILE_STR = aFilename;
      GRIB2LOG_DATA = null;
      GRIB2LOG_DATA = new StringBuilder();
      SECTION4_COUNTS = 0;

      // Nothing here is caught: if the file cannot be opened, the constructor throws before the
      // data type is checked, and raf is reassigned only on success.
      raf = new FileStream(aFilename, FileMode.Open, FileAccess.Read);

      bRet = clsGribDataType.Select_Grib_DataType(aFilename);

      return bRet;
    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static void GRIB2_CloseFile()
    {
      // raf is not set to null after disposal, so this check only skips calls made before any file
      // was opened.
      if (raf == null)
      {
        return;
      }
      raf.Close();
      raf.Dispose();
    }


    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool GRIB2_DEMO_CHECK(string aFilename)
    {
      bool bRet = false;
      GRIB2LOG_DATA = new StringBuilder();
      bRet = GRIB2_Initialize(aFilename);
      var iDataTypeError = clsGribDataType.GRIB_DATATYPE_ERROR;
      if (!bRet)
      {
        GRIB2_CloseFile();
        throw new System.ApplicationException("Grib2 data type to find end of types");
      }

      if (raf == null)
      {
        throw new System.ApplicationException("Grib2 called without file");
      }

      // If the stream is past byte 4 after initialization, it steps back four bytes and requires
      // Read_Section8 to succeed there before any record is scanned.
      if (raf.Position > 4)
      {
        raf.Seek(raf.Position - 4, SeekOrigin.Begin);

        bool bowRet = Grib2Section8.Read_Section8(raf);
        if (!bowRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find end of record");
        }
      }

      bool bw_process_section0 = true;
      // The body runs at most once, because it either breaks after sections 0 and 1 or throws. If
      // the stream is already at its end, no record is read before the date check.
      while (raf.Position < raf.Length)
      {
        if (bw_process_section0)
        {
          bRet = Grib2Section0.Read_Section0(raf);
          if (!bRet)
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
          }

          bRet = Grib2Section1.Read_Section1(raf);
          if (bRet)
          {
            break;
          }
          else
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
          }
        }
      }

      GRIB2_CloseFile();

      bRet = false;
      // Only month and day are compared, so January 1st of any year, at any hour, gives true.
      String sDate = String.Format("{0:MM/dd}", Grib2Section1.DATA_BASE_TIME);
      if (sDate.Trim() == "01/01")
      {
        bRet = true;
      }

      return bRet;

    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool CSV_DEMO_CHECK(string aFilename)
    {
      bool bRet = false;
      string strLoadedCSV;
      string[] strItems = null;

      string sDate = "08/29";

      try
      {
        // Only the first line is read, with code page 932, and the text before its first comma is
        // parsed as a date. A missing file, an empty file (ReadLine returns null) or an unparsable
        // field lands in the catch and returns false.
        using (StreamReader sr = new StreamReader(aFilename, System.Text.Encoding.GetEncoding(932)))
        {
          strLoadedCSV = sr.ReadLine();
          strItems = strLoadedCSV.Split(',');
          sDate = String.Format("{0:MM/dd}", DateTime.Parse(strItems[0].Trim())).Trim();
        }
      }
      catch (Exception ex)
      {
        string strMsgE = ex.Message;
        return bRet;
      }

      strLoadedCSV = null;
      strItems = null;

      bRet = false;
      if (sDate.Trim() == "01/01")
      {
        bRet = true;
      }
      return bRet;
    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static bool GRIB2_ReadData(string aInFile, int aSkipCnt, int aInfoFlag, int aOutType)
    {
      bool bRet = false;
      aOutType = 0;

      GRIB2LOG_DATA = new StringBuilder();
      bRet = GRIB2_Initialize(aInFile);
      if (!bRet)
      {
        GRIB2_CloseFile();
        throw new System.ApplicationException("Grib2 data type to find end of types");
      }

      if (raf == null)
      {
        GRIB2_CloseFile();
        throw new System.ApplicationException("Grib2 called without file");
      }

      if (raf.Position > 4)
      {
        raf.Seek(raf.Position - 4, SeekOrigin.Begin);

        bool bowRet = Grib2Section8.Read_Section8(raf);
        if (!bowRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find end of record");
        }
      }

      // iRCNT counts records from zero, and the loop breaks once it equals aSkipCnt. For example,
      // aSkipCnt = 2 reads three records; a negative value, or one past the file's record count,
      // reads to the end.
      Int32 iRCNT = 0;
      bool bw_process_section0 = true;
      // These two flags choose where each pass starts. At a new message both are true, so sections
      // 0 to 7 are read. When the lookahead finds section 3 next, only section_23 is set, so
      // sections 2 to 7 are read. When it finds section 4 next, both are false and only sections 4
      // to 7 are read.
      bool bw_process_section_23 = true;

      SECTION4_COUNTS = 0;

      while (raf.Position < raf.Length)
      {
        if (bw_process_section0)
        {
          bRet = Grib2Section0.Read_Section0(raf);
          if (!bRet)
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 0 of record. error code : " + Grib2Section0.ERROR_CODE.ToString());
          }

          bRet = Grib2Section1.Read_Section1(raf);
          if (!bRet)
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 1 of record. error code : " + Grib2Section1.ERROR_CODE.ToString());
          }
        }

        // Cleared at once so later passes in the same message skip sections 0 and 1 unless the
        // lookahead sets the flag again.
        bw_process_section0 = false;

        //------------------------------------
        if (bw_process_section_23)
        {
          bRet = Grib2Section2.Read_Section2(raf);
          if (!bRet)
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 2 of record. error code : " + Grib2Section2.ERROR_CODE.ToString());
          }

          bRet = Grib2Section3.Read_Section3(raf);
          if (!bRet)
          {
            GRIB2_CloseFile();
            throw new System.ApplicationException("Grib2 failed to find section 3 of record. error code : " + Grib2Section3.ERROR_CODE.ToString());
          }
        }
        //------------------------------------


        bRet = Grib2Section4.Read_Section4(raf);
        if (!bRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find section 4 of record. error code : " + Grib2Section4.ERROR_CODE.ToString());
        }

        SECTION4_COUNTS++;

        bRet = Grib2Section5.Read_Section5(raf);
        if (!bRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find section 5 of record. error code : " + Grib2Section5.ERROR_CODE.ToString());
        }

        bRet = Grib2Section6.Read_Section6(raf);
        if (!bRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find section 6 of record. error code : " + Grib2Section6.ERROR_CODE.ToString());
        }

        if (aSkipCnt == 9999)
        {
          bRet = Grib2Section7.Read_Section7(raf, true);
        }
        else
        {
          if (aOutType == 1)
          {
            bRet = Grib2Section7.Read_Section7(raf, true);
          }
          else
          {
            bRet = Grib2Section7.Read_Section7(raf, true);
          }
        }
        if (!bRet)
        {
          GRIB2_CloseFile();
          throw new System.ApplicationException("Grib2 failed to find section 7 of record. error code : " + Grib2Section7.ERROR_CODE.ToString());
        }

        // Written after section 7, so the 1-based number labels the record just completed.
        GRIB2LOG_DATA.AppendFormat("------------ Record count: {0} ------------", iRCNT + 1);
        GRIB2LOG_DATA.Append(System.Environment.NewLine);
        if (iRCNT == aSkipCnt)
        {
          // 演算終了
          break;
        }

        iRCNT++;

        // This is reachable only if a reader moved past the end. The stream rewinds to 0 and the
        // loop ends, and the method still returns true.
        if (raf.Position > raf.Length)
        {
          GRIB2LOG_DATA.Append("------------ ending 7777 missing ----------");
          GRIB2LOG_DATA.Append(System.Environment.NewLine);
          raf.Seek(0, SeekOrigin.Begin);
          break;
        }

        // The four bytes are compared with the end marker that the log writes as 7777. On a match
        // the stream stays after the marker, and the next pass starts a new message at section 0.
        Int32 ret = GribNumbers.int4(raf);
        if (ret == 926365495)
        {
          //7777が出たら、bw_process_section0はtrue
          GRIB2LOG_DATA.Append("[ SECTION 8 ]");
          GRIB2LOG_DATA.Append(System.Environment.NewLine);
          GRIB2LOG_DATA.AppendFormat("   1 --   4: {0}", 7777);
          GRIB2LOG_DATA.Append(System.Environment.NewLine);
          bw_process_section0 = true;
          bw_process_section_23 = true;
          continue;

        }
        else
        {
          //7*でなければ、セクションの情報を読んで、直前に戻る
          Int32 ret_plus = GribNumbers.int1(raf);
          // The bytes are read as a section's four-byte length and its one-byte number. Stepping
          // back five bytes returns to the section start, so the next reader sees the whole
          // header.
          raf.Seek(raf.Position - 5, SeekOrigin.Begin);
          if (ret_plus == 3) //次がセクション3なら
          {
            bw_process_section0 = false;
            bw_process_section_23 = true;
            continue;
          }
          else if (ret_plus == 4) //次がセクション4なら
          {
            bw_process_section0 = false;
            bw_process_section_23 = false;
            continue;
          }
          else
          {
            // For any other section number, Read_Section8 decides at the section start: success
            // begins a new message, and failure logs the error and throws.
            bool bowRet = Grib2Section8.Read_Section8(raf);
            if (bowRet)
            {
              bw_process_section0 = true;
              bw_process_section_23 = true;
              continue;
            }
            else
            {
              GRIB2LOG_DATA.Append("------------ Read_Section8 error ----------");
              GRIB2LOG_DATA.Append(System.Environment.NewLine);
              GRIB2_CloseFile();
              throw new System.ApplicationException("Grib2 failed to find end of record");
            }
          }
        }
      }

      // This is reached after the stream runs out, the aSkipCnt break, or the overrun case; each
      // of these returns true.
      GRIB2_CloseFile();
      bRet = true;

      return bRet;
    }

    //----------------------------------------------------------
    //四捨五入（ゼロから遠い方向へ丸める）
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static double To_Half_Adjust(double dValue, int iDigits)
    {
      // NaN returns 0, while infinities pass through the arithmetic unchanged.
      if (double.IsNaN(dValue) == true)
      {
        return 0;
      }
      // Scaling by 10^iDigits moves the rounding digit before the point. For example, 1.25 with 1
      // digit gives floor(12.5 + 0.5) / 10 = 1.3, and -1.25 gives ceiling(-12.5 - 0.5) / 10 =
      // -1.3. A negative iDigits rounds to tens, hundreds and so on.
      double iTarget = Math.Pow(10, iDigits);
      double dRes;
      if (dValue > 0)
      {
        dRes = Math.Floor((dValue * iTarget) + 0.5) / iTarget;
      }
      else
      {
        // 0の場合も含む
        dRes = Math.Ceiling((dValue * iTarget) - 0.5) / iTarget;
      }
      return dRes;
    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    private static string Get_AppPath_Master()
    {
      // Uses the folder holding the executing assembly's file, not the current working directory.
      return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
    }
  }
}
