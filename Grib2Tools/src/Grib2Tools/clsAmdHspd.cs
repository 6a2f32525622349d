using System;
using System.Linq;
using System.Windows.Forms;

using System.Text;
using System.IO;
using System.IO.Compression;

using System.ComponentModel;


namespace Grib2Tools
{
  [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
  public static class clsAmdHspd
  {
    //----------------------------------------------------------
    // CSV(時刻別の時刻)
    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static  int MAKE_CSVTIMES_FILEs(string aTargetFile, string aTIMPath, string aPFlags, bool aAppendFlag)
    {
      int iRCode = 0;
      try
      {
        int iRCnt = 0;
        int iMCnt = 0;

        string sOutFile = "";
        string sForecastHour = "";

        string[] sFRow = null;
        string[] sIndxRow = null;
        string[] sRow = null;

        Encoding enc = Encoding.GetEncoding("shift_jis");

        // Any other value returns -1 before anything is read, and the input file is kept.
        if (aPFlags.Trim() != "19601208")
        {
          return -1;
        }

        //配列に読み込む
        string[] dat = File.ReadAllLines(aTargetFile, enc);
        // A file with fewer than two lines returns -1 and is kept.
        if (dat.Length < 2)
        {
          //行数が無い場合は、無し(-1)
          return -1;
        }

        sForecastHour = Get_File_Name_Without(aTargetFile);
        sForecastHour.Substring(0, 4).ToString().Trim();

        // Row 0 gives the first part of each output name and row 1 the second. A header longer
        // than row 1 throws at the lookup and ends with -1000.
        sFRow = dat[0].Split(',');
        sIndxRow = dat[1].Split(',');

        string sIndxyy = null;

        string sOutPath = aTIMPath.Trim();

        if (!Directory.Exists(sOutPath))
        {
          Directory.CreateDirectory(sOutPath);
        }

        StringBuilder StrBldOut = new StringBuilder();

        iMCnt = 0;
        // iMCnt advances for blank header entries too, so it always equals the column index taken
        // from each row.
        foreach (string C in sFRow)
        {
          sIndxyy = sIndxRow[iMCnt];
          if (C.Trim() != "")
          {
            // Dots become underscores: header "1.5" with index "2.5" gives "1_5x2_5.CSV".
            sOutFile = sOutPath + "\\" + C.Replace(".", "_").Trim() + "x" + sIndxyy.Replace(".", "_").Trim() + ".CSV";

            // A backslash in the header text puts the file in a subfolder, which is created here.
            if (!Directory.Exists(Get_Directory_Name(sOutFile)))
            {
              Directory.CreateDirectory(Get_Directory_Name(sOutFile));
            }

            StrBldOut = new StringBuilder();
            iRCnt = 1;

            //読み込んだCSVデータを、一行ずつ処理する
            foreach (string sDatRow in dat)
            {
              // The first blank line ends the input; later lines are ignored.
              if (sDatRow.Trim() == "")
              {
                break;
              }

              sRow = sDatRow.Split(',');
              // Rows with a blank first column are skipped but still counted.
              if (sRow[0].Trim() != "")
              {
                // iRCnt reaches dat.Length only on the last line, which gets no newline here;
                // WriteLine still adds one at the end.
                if (iRCnt < dat.Length)
                {
                  // Each output row is column 0, column 1 and column iMCnt. A row with fewer
                  // columns throws and ends with -1000, leaving the files written so far.
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt] + System.Environment.NewLine);
                }
                else
                {
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt]);
                }
              }
              iRCnt++;
            }
            // With aAppendFlag true, output is appended to an existing file. It is written in
            // Encoding.Default, not the shift_jis used for reading.
            using (var writer = new StreamWriter(sOutFile.Trim(), aAppendFlag, Encoding.Default))
            {
              writer.WriteLine(StrBldOut.ToString());
              writer.Close();
              writer.Dispose();
            }
          }
          iMCnt++;
        }
      }
      catch (Exception ex)
      {
        // Files already written stay in place, and the input is still deleted below.
        iRCode = -1000;
        string strMsgE = ex.Message;
      }

      try
      {
        if (aTargetFile.Length > 0)
        {
          //入力ファイルの削除（使用したファイル）
          if (File.Exists(aTargetFile))
          {
            // Runs after a -1000 failure too; only the early -1 returns keep the input.
            File.Delete(aTargetFile);
            Application.DoEvents();
          }
        }
      }
      catch (Exception ex)
      {
        // Overwrites -1000 if both steps fail.
        iRCode = -2000;
        string strMsgE = ex.Message;
      }

      return iRCode;
    }

    //----------------------------------------------------------
    // CSV(時刻別の時刻)
    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static int MAKE_CSVTIMES_FILEs_IDO(string aTargetFile, string aTIMPath, string aPFlags, bool aAppendFlag)
    {
      int iRCode = 0;
      try
      {
        int iRCnt = 0;
        int iMCnt = 0;

        string sOutFile = "";
        string sForecastHour = "";

        string[] sFRow = null;
        string[] sIndxRow = null;
        string[] sRow = null;

        Encoding enc = Encoding.GetEncoding("shift_jis");

        if (aPFlags.Trim() != "19601208")
        {
          return -1;
        }

        //配列に読み込む
        string[] dat = File.ReadAllLines(aTargetFile, enc);
        if (dat.Length < 2)
        {
          //行数が無い場合は、無し(-1)
          return -1;
        }

        sForecastHour = Get_File_Name_Without(aTargetFile);
        sForecastHour.Substring(0, 4).ToString().Trim();

        sFRow = dat[0].Split(',');
        sIndxRow = dat[1].Split(',');

        string sIndxyy = null;

        string sOutPath = aTIMPath.Trim();

        if (!Directory.Exists(sOutPath))
        {
          Directory.CreateDirectory(sOutPath);
        }

        StringBuilder StrBldOut = new StringBuilder();

        iMCnt = 0;
        foreach (string C in sFRow)
        {
          sIndxyy = sIndxRow[iMCnt];
          if (C.Trim() != "")
          {
            sOutFile = sOutPath + "\\" + C.Replace(".", "_").Trim() + "x" + sIndxyy.Replace(".", "_").Trim() + ".CSV";

            if (!Directory.Exists(Get_Directory_Name(sOutFile)))
            {
              Directory.CreateDirectory(Get_Directory_Name(sOutFile));
            }

            StrBldOut = new StringBuilder();
            iRCnt = 1;

            //読み込んだCSVデータを、一行ずつ処理する
            foreach (string sDatRow in dat)
            {
              if (sDatRow.Trim() == "")
              {
                break;
              }

              sRow = sDatRow.Split(',');
              if (sRow[0].Trim() != "")
              {
                if (iRCnt < dat.Length)
                {
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt] + System.Environment.NewLine);
                }
                else
                {
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt]);
                }
              }
              iRCnt++;
            }


            using (var writer = new StreamWriter(sOutFile.Trim(), aAppendFlag, Encoding.Default))
            {
              writer.WriteLine(StrBldOut.ToString());
              writer.Close();
              writer.Dispose();
            }
          }
          iMCnt++;
        }
      }
      catch (Exception ex)
      {
        iRCode = -1000;
        string strMsgE = ex.Message;
      }

      try
      {
        if (aTargetFile.Length > 0)
        {
          //入力ファイルの削除（使用したファイル）
          if (File.Exists(aTargetFile))
          {
            File.Delete(aTargetFile);
            Application.DoEvents();
          }
        }
      }
      catch (Exception ex)
      {
        iRCode = -2000;
        string strMsgE = ex.Message;
      }

      return iRCode;
    }

    //----------------------------------------------------------
    // CSV(時刻別の時刻)
    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static int MAKE_CSVTIMES_FILEs_KEIDO(string aTargetFile, string aTIMPath, string aPFlags, bool aAppendFlag)
    {
      int iRCode = 0;
      try
      {
        int iRCnt = 0;
        int iMCnt = 0;

        string sOutFile = "";
        string sForecastHour = "";

        string[] sFRow = null;
        string[] sIndxRow = null;
        string[] sRow = null;

        Encoding enc = Encoding.GetEncoding("shift_jis");

        if (aPFlags.Trim() != "19601208")
        {
          return -1;
        }

        //配列に読み込む
        string[] dat = File.ReadAllLines(aTargetFile, enc);
        if (dat.Length < 2)
        {
          //行数が無い場合は、無し(-1)
          return -1;
        }

        sForecastHour = Get_File_Name_Without(aTargetFile);
        sForecastHour.Substring(0, 4).ToString().Trim();

        sFRow = dat[0].Split(',');
        sIndxRow = dat[1].Split(',');

        string sIndxyy = null;

        string sOutPath = aTIMPath.Trim();

        if (!Directory.Exists(sOutPath))
        {
          Directory.CreateDirectory(sOutPath);
        }

        StringBuilder StrBldOut = new StringBuilder();

        iMCnt = 0;
        foreach (string C in sFRow)
        {
          sIndxyy = sIndxRow[iMCnt];
          if (C.Trim() != "")
          {
            sOutFile = sOutPath + "\\" + C.Replace(".", "_").Trim() + "x" + sIndxyy.Replace(".", "_").Trim() + ".CSV";

            if (!Directory.Exists(Get_Directory_Name(sOutFile)))
            {
              Directory.CreateDirectory(Get_Directory_Name(sOutFile));
            }

            StrBldOut = new StringBuilder();
            iRCnt = 1;

            //読み込んだCSVデータを、一行ずつ処理する
            foreach (string sDatRow in dat)
            {
              if (sDatRow.Trim() == "")
              {
                break;
              }

              sRow = sDatRow.Split(',');
              if (sRow[0].Trim() != "")
              {
                if (iRCnt < dat.Length)
                {
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt] + System.Environment.NewLine);
                }
                else
                {
                  StrBldOut.Append(sRow[0].Trim() + "," + sRow[1] + "," + sRow[iMCnt]);
                }
              }
              iRCnt++;
            }

            using (var writer = new StreamWriter(sOutFile.Trim(), aAppendFlag, Encoding.Default))
            {
              writer.WriteLine(StrBldOut.ToString());
              writer.Close();
              writer.Dispose();
            }
          }
          iMCnt++;
        }
      }
      catch (Exception ex)
      {
        iRCode = -1000;
        string strMsgE = ex.Message;
      }

      try
      {
        if (aTargetFile.Length > 0)
        {
          //入力ファイルの削除（使用したファイル）
          if (File.Exists(aTargetFile))
          {
            File.Delete(aTargetFile);
            Application.DoEvents();
          }
        }
      }
      catch (Exception ex)
      {
        iRCode = -2000;
        string strMsgE = ex.Message;
      }

      return iRCode;
    }

    //-------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static string Get_File_Name_Without(string aPath)
    {
      return Path.GetFileNameWithoutExtension(aPath);
    }

    //-------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static string Get_Directory_Name(string aPath)
    {
      return Path.GetDirectoryName(aPath);
    }

  }
}
