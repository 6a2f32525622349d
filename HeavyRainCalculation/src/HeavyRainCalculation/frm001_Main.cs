/*
 * Drives a tool that turns a folder of XRAIN rainfall CSV grids into grids of the largest
 * continuous rainfall, 48-hour rainfall, rainfall over a chosen number of hours and soil water
 * index with three tank storages, written through clsAnalysis.FileWrite_SurferASCII_Data. The
 * folder buttons store paths in static Common fields, and btnExec_Click checks them, copies the
 * selected outputs and soil parameters into Common and clsAnalysis, asks for confirmation and
 * calls Conv_XRAINCSV_Main. That method may first rewrite each input file into per-time CSVs under
 * DEF_OUTPUT_XRAINTIMECSV_DIR, then rescans that folder and, for each selected quantity, feeds
 * every file and slice index into a fresh grid before writing it. State is shared only through
 * static fields, and Common.gEXEC_STOP_FLAG, set by the stop checkbox while DoEvents runs, ends
 * the loops early.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
	/// <summary>
	/// XRAIN解析雨量 -> 連続雨量の最大,４８時間雨量の最大,任意時間雨量の最大,土壌雨量指数の最大 算出ツール
	/// </summary>
	public partial class frm001_Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// アプリケーションの二重起動を排除する為のMutex
		/// </summary>
		static System.Threading.Mutex mutex = new
					System.Threading.Mutex(false, "HeavyRainCalculation");

        /// <summary>
        /// XRAIN解析雨量データ・ファイルフォルダ
        /// </summary>
        private void btnXRAINDir_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.FolderBrowserDialog FB = new System.Windows.Forms.FolderBrowserDialog();
                // Starts the dialog at the last chosen XRAIN folder, so repeated selections begin
                // where the user left off.
                FB.SelectedPath = Common.DEF_INPUT_XRAINCSV_DIR;

                FB.Description = "XRAINデータのフォルダを指定してください。";

                FB.RootFolder = System.Environment.SpecialFolder.Desktop;
                FB.ShowNewFolderButton = true;
  
                DialogResult RET = FB.ShowDialog(this);
                if (RET == System.Windows.Forms.DialogResult.OK)
				{
					// The path is stored before the file scan, so if GetFiles throws, the folder
					// and text box already show the new path while the file list keeps its old
					// value.
					Common.DEF_INPUT_XRAINCSV_DIR = FB.SelectedPath.ToString();

					this.txtXRAINDir.Text = Common.DEF_INPUT_XRAINCSV_DIR;

					// Only *.CSV files directly in the folder are taken; subfolders are ignored,
					// and a folder with no CSV gives an empty array that btnExec_Click rejects.
					clsXRAINLIB.gXRAIN_DirFiles = Directory.GetFiles(Common.DEF_INPUT_XRAINCSV_DIR, "*.CSV", SearchOption.TopDirectoryOnly);
					// Sorting by name puts the files in time order when names begin with the date,
					// which Conv_XRAINCSV_Main relies on because the loop position becomes the
					// time index.
					Array.Sort(clsXRAINLIB.gXRAIN_DirFiles);
				}
			}
			catch (System.Exception ex)
			{
				string ErrMessage = ex.Message;
				// Any failure of the dialog or the directory scan is reported in a warning box and
				// the handler ends.
				System.Windows.Forms.MessageBox.Show(ErrMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

        /// <summary>
        /// Chooses the AMEDAS folder; its existence is checked only when a run starts with
        /// Common.INPUT_MissingType equal to 1.
        /// </summary>
        private void btnAMEDASDir_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog FB = new System.Windows.Forms.FolderBrowserDialog();

                FB.Description = "AMEDAS解析雨量データのフォルダを指定してください。";
                FB.RootFolder = System.Environment.SpecialFolder.Desktop;
                FB.SelectedPath = Common.DEF_INPUT_AMEDAS_DIR;
                FB.ShowNewFolderButton = true;

                DialogResult RET = FB.ShowDialog(this);
                if (RET == System.Windows.Forms.DialogResult.OK)
                {
                    // Unlike the XRAIN button, no file list is built here; only the path and the
                    // text box change.
                    Common.DEF_INPUT_AMEDAS_DIR = FB.SelectedPath.ToString();

                    this.txtAMEDASDir.Text = Common.DEF_INPUT_AMEDAS_DIR;
                }
            }
            catch (System.Exception ex)
            {
                string ErrMessage = ex.Message;
            }
        }

        /// <summary>
        /// 出力データ(Esri ASCII ラスター形式)フォルダ
        /// </summary>
        private void btnESRIDir_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.FolderBrowserDialog FB = new System.Windows.Forms.FolderBrowserDialog();
				FB.Description = "出力データ(Esri ASCII ラスター形式)のフォルダを指定してください。";
				FB.RootFolder = System.Environment.SpecialFolder.Desktop;
                FB.SelectedPath = Common.DEF_ESRI_DIR;
                FB.ShowNewFolderButton = true;

				DialogResult RET = FB.ShowDialog(this);
				if (RET == System.Windows.Forms.DialogResult.OK)
				{
					// Stores the output folder in Common.DEF_ESRI_DIR; the shown run code writes
					// its per-time files to DEF_OUTPUT_XRAINTIMECSV_DIR, not to this path.
					Common.DEF_ESRI_DIR = FB.SelectedPath.ToString();

                    this.txtESRIDir.Text = Common.DEF_ESRI_DIR;
				}
			}
			catch (System.Exception ex)
			{
				string MSG = ex.Message;
            }
		}

		/// <summary>
		/// XRAIN解析雨量 -> 連続雨量の最大,４８時間雨量の最大,任意時間雨量の最大,土壌雨量指数の最大 算出
		/// </summary>
		private void btnExec_Click(object sender, System.EventArgs e)
		{
			// Only folders, flags and parameters are checked and set up here; all reading,
			// calculation and writing happens in Conv_XRAINCSV_Main, called last.
			try
			{
				// 抽出変換開始フラグがFalseだったら
				if (Common.gEXEC_START_FLAG == false)
				{
					// 入力解析雨量データディレクトリ
					Common.DEF_INPUT_XRAINCSV_DIR = this.txtXRAINDir.Text.Trim();
					// When gEXEC_START_FLAG is false the folder is taken again from the text box
					// and rescanned, so paths typed by hand take effect; when true, the list from
					// the browse button is reused as it stands.
					if (Directory.Exists(Common.DEF_INPUT_XRAINCSV_DIR) == false)
					{
						System.Windows.Forms.MessageBox.Show("入力解析雨量データ・ファイル(XRAIN)フォルダが見つかりません。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						return;
					}

					// 入力解析雨量データ・ファイル数をファイル数を取得する
					clsXRAINLIB.gXRAIN_DirFiles = Directory.GetFiles(Common.DEF_INPUT_XRAINCSV_DIR, "*.CSV", SearchOption.TopDirectoryOnly);
					Array.Sort(clsXRAINLIB.gXRAIN_DirFiles);
				}

				// Guards both branches above: a folder without any CSV file, or a list cleared to
				// null after an earlier run, stops here with a prompt.
				if (clsXRAINLIB.gXRAIN_DirFiles == null || clsXRAINLIB.gXRAIN_DirFiles.Length < 1)
				{
					System.Windows.Forms.MessageBox.Show("入力雨量データ・ファイル(XRAIN)フォルダを指定してください。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}

                // The AMEDAS folder is required only for missing-value type 1; for any other type
                // its text is not checked.
                if (Common.INPUT_MissingType == 1)
                {
                    if (Directory.Exists(Common.DEF_INPUT_AMEDAS_DIR) == false)
                    {
                        System.Windows.Forms.MessageBox.Show("入力解析雨量データ・ファイル(AMEDAS)フォルダを指定してください。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }

                }

                // 変換中止フラグ
                Common.gEXEC_STOP_FLAG = false;
                // The stop state is read from the checkbox colour, which chkSTOP_CheckedChanged
                // sets to red while checked, so a run cannot start while the stop box is still
                // ticked.
                if (this.chkSTOP.BackColor == Color.Red)
                {
                    Common.gEXEC_STOP_FLAG = true;
                }

                // 変換中止されていれば
                if (Common.gEXEC_STOP_FLAG == true)
                {
                    System.Windows.Forms.MessageBox.Show("[変換中止]ボタンが押されています。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // 実行
                this.toolStripProgressBar1.Visible = true;
				this.toolStripStatusLabel1.Visible = true;

				// 入力内容を保存
				Save_Parammeter_Data();

				// Progress is reset before any work so a previous run's value is not shown during
				// the confirmation.
				this.toolStripProgressBar1.Value = 0;
				this.toolStripStatusLabel1.Text = "変換開始.....";

				// Clearing the flag makes every later click rescan the folder in the text box.
				Common.gEXEC_START_FLAG = false;

                // 土壌雨量指数モデルパラメータ
                Common.INPUT_SOILParamType = this.tabControl1.SelectedIndex;

                // Eleven soil model values (four L, four A, three B) are copied into clsAnalysis
                // static fields before the run so the calculation reads them from there.
                clsAnalysis.SOIL_L1 = Common.SECTION1_SOIL_L1;
                clsAnalysis.SOIL_L2 = Common.SECTION1_SOIL_L2;
                clsAnalysis.SOIL_L3 = Common.SECTION1_SOIL_L3;
                clsAnalysis.SOIL_L4 = Common.SECTION1_SOIL_L4;

                clsAnalysis.SOIL_A1 = Common.SECTION1_SOIL_A1;
                clsAnalysis.SOIL_A2 = Common.SECTION1_SOIL_A2;
                clsAnalysis.SOIL_A3 = Common.SECTION1_SOIL_A3;
                clsAnalysis.SOIL_A4 = Common.SECTION1_SOIL_A4;

                clsAnalysis.SOIL_B1 = Common.SECTION1_SOIL_B1;
                clsAnalysis.SOIL_B2 = Common.SECTION1_SOIL_B2;
                clsAnalysis.SOIL_B3 = Common.SECTION1_SOIL_B3;

                // 変換確認
                string strDialog = "";

                // Each output flag is reset to 0 and set to 1 only if its box is ticked, and each
                // chosen output adds one line to the prompt; with boxes 1 and 4 ticked the prompt
                // lists two lines. With no box ticked the run still goes ahead, but only the
                // per-time CSV step can do any work.
                Common.gCALC_SERIAL_FLAG = 0;
				if (this.chkOutput1.Checked == true)
				{
					Common.gCALC_SERIAL_FLAG = 1;
                    strDialog = strDialog + "連続雨量の最大" + Environment.NewLine ;
                }

                Common.gCALC_HOUR48_FLAG = 0;
                if (this.chkOutput2.Checked == true)
                {
                    Common.gCALC_HOUR48_FLAG = 1;
                    strDialog = strDialog + "４８時間雨量の最大" + Environment.NewLine;
                }

                Common.gCALC_CUSTOM_FLAG = 0;
                if (this.chkOutput3.Checked == true)
				{
					Common.gCALC_CUSTOM_FLAG = 1;
                    strDialog = strDialog + "時間雨量の最大" + Environment.NewLine;
                }

                Common.gCALC_SOIL_FLAG = 0;
				if (this.chkOutput4.Checked == true)
				{
					Common.gCALC_SOIL_FLAG = 1;
                    strDialog = strDialog + "土壌雨量指数の最大" + Environment.NewLine;
                }
                
                // 変換中止フラグ
                Common.gEXEC_STOP_FLAG = false;

                // A blank line separates the list of chosen outputs from the question.
                strDialog = strDialog + Environment.NewLine;

                // Button2 makes No the default, so pressing Enter cancels the run.
                DialogResult res = System.Windows.Forms.MessageBox.Show(strDialog + "変換を開始してもよろしいですか？", "変換確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
				if (res == DialogResult.No)
				{
					return;
				}

				// メイン処理
				Conv_XRAINCSV_Main();
			}
			catch (System.Exception ex)
			{
				string MSG = ex.Message;
				// Catches anything thrown during setup or by Conv_XRAINCSV_Main that it did not
				// catch itself.
				System.Windows.Forms.MessageBox.Show(MSG, "抽出変換確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Reached after a normal run or a caught exception; the early returns above skip it.
            this.toolStripProgressBar1.Visible = false;
		}

		/// <summary>
		/// XRAIN解析雨量 -> ESRI ASCII 変換 メイン処理
		/// </summary>
		private int Conv_XRAINCSV_Main()
		{
            // Result code: 0 on success, a negative code from a library call, or -5999 when an
            // exception is caught here.
            int ret = 0;
			bool bRET;
			double fProgressBarTimes = 0;

			// 作業用
			clsXRAINLIB.START_XRAINTIME_FLAG = true;

			// Start the bar at 1; the per-file step below then moves it up to about 11.
			this.toolStripProgressBar1.Value = 1;
			this.toolStripStatusLabel1.Text = "変換開始.....";

			// 実行
			bRET = clsXRAINLIB.Check_XRAINCSV_Conv();
			if (bRET == true && Common.gEXEC_STOP_FLAG ==false)
			{
				try
				{
					// 入力解析雨量データ・ファイルチェック
                    ret = clsXRAINLIB.TEST_Read_XRAINCSV_Data();
					// A negative result or a stop request ends the run here, before anything is
					// written.
					if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
					{
						System.Windows.Forms.MessageBox.Show("入力雨量データ・ファイル(XRAIN)を確認してください。", "XRAINファイル確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						return ret;
                    }

                    // XRAINデータロスト格子位置対策
                    ret = clsXRAINLIB.Init_XRAINCSV_NoDataList();

                    // プログレスバー加算値
                    fProgressBarTimes = (10 / (double)clsXRAINLIB.gXRAIN_DirFiles.Length);

					// 取得したファイル数分繰り返し
					int n = 0;
					foreach (string strXRAIN_FileName in clsXRAINLIB.gXRAIN_DirFiles)
					{
                        // Status counter such as (3/5) shown beside the file name.
                        string SetStatus = "(" + (n + 1) + "/" + clsXRAINLIB.gXRAIN_DirFiles.Length + ")";

                        this.toolStripProgressBar1.Value = (int)(1 + fProgressBarTimes * (n + 1));
                        this.toolStripStatusLabel1.Text = clsXRAINLIB.Get_File_Name(strXRAIN_FileName) + " 変換中....." + SetStatus;
                        // Lets the UI handle queued input, including a click on the stop checkbox
                        // that sets gEXEC_STOP_FLAG for the check after the write.
                        System.Windows.Forms.Application.DoEvents();

                        // 読み込んだXRAINファイル(yyyymmddhh24mi)を、日付型、時間型に変換し、
                        // JMAラスター用、YYYY/MM/DD,hh24:mi:00 に変換して、Idou,Keidoで抽出した値を
                        // 保存しておくための変数にセットする。
                        clsXRAINLIB.gXRAIN_DateTime = clsXRAINLIB.Get_File_Name_Without(strXRAIN_FileName);
                        // Substring slicing assumes the name without extension is at least 13
                        // characters with a separator at index 8; for example 20200701_1230 gives
                        // 2020/07/01,12:30:00. A shorter name throws, which the catch below turns
                        // into -5999.
                        clsXRAINLIB.gXRAIN_DateYYYY = clsXRAINLIB.gXRAIN_DateTime.Substring(0, 4);
                        clsXRAINLIB.gXRAIN_DateMMMM = clsXRAINLIB.gXRAIN_DateTime.Substring(4, 2);
                        clsXRAINLIB.gXRAIN_DateDDDD = clsXRAINLIB.gXRAIN_DateTime.Substring(6, 2);
                        clsXRAINLIB.gXRAIN_DateHHHH = clsXRAINLIB.gXRAIN_DateTime.Substring(9, 2);
                        clsXRAINLIB.gXRAIN_Datemmmm = clsXRAINLIB.gXRAIN_DateTime.Substring(11, 2);
                        clsXRAINLIB.gWRITE_DATETIME_TMIDO = clsXRAINLIB.gXRAIN_DateYYYY.Trim() + "/" + clsXRAINLIB.gXRAIN_DateMMMM.Trim() + "/" + clsXRAINLIB.gXRAIN_DateDDDD.Trim() + "," + clsXRAINLIB.gXRAIN_DateHHHH + ":" + clsXRAINLIB.gXRAIN_Datemmmm.Trim() + ":00";

                        // 入力解析雨量データ・ファイル(XRAIN)を配列に読み込む
                        ret = clsXRAINLIB.Read_XRAINCSV_Data(strXRAIN_FileName);
                        // A read failure leaves the loop with a nonzero ret, and no further files
                        // are converted.
                        if (ret != 0) break;

                        // TMIDO 時刻毎に配列中の値を出力
                        string strESRI_Dir = Common.DEF_OUTPUT_XRAINTIMECSV_DIR;
						// Writes the grid, limited to the gIdo_Start/gKeido_Start to
						// gIdo_End/gKeido_End range, for this time into
						// DEF_OUTPUT_XRAINTIMECSV_DIR; those files are the input of every
						// calculation below.
						ret = clsXRAINLIB.Write_XRAIN_DataTMIDO(strESRI_Dir, clsXRAINLIB.gIdo_Start, clsXRAINLIB.gKeido_Start, clsXRAINLIB.gIdo_End, clsXRAINLIB.gKeido_End);
                        if (ret != 0 || Common.gEXEC_STOP_FLAG == true) break;

                        n = n + 1;

                        System.Windows.Forms.Application.DoEvents();
					}

                    // 中止でなければ、XRAIN解析雨量データ・ファイルリストを出力
                    if (Common.gEXEC_STOP_FLAG == false)
                    {
                        // When not stopped, ret is replaced by the result of saving the list, so a
                        // break from the loop above does not by itself stop the calculations.
                        ret = clsXRAINLIB.Save_XRAINCSV_ConvList();
                    }

                    //--------------------------------------------------------------------------------
                    // プログレスバー
                    this.toolStripProgressBar1.Value = 10;
                    this.toolStripStatusLabel1.Text = "変換終了.....";
                    System.Windows.Forms.Application.DoEvents();
                }
				catch (System.Exception e)
				{
					string ErrMessage = e.Message;
					// Exceptions in the per-time step return -5999 at once, so no calculation runs
					// and the arrays below stay as they were.
					ret = -5999;
					System.Windows.Forms.MessageBox.Show(ErrMessage,"抽出変換確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return ret;
				}
			}
			else
			{
                // XRAINファイルチェック
                ret = clsXRAINLIB.TEST_Read_XRAINCSV_Data();
                if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
                {
                    System.Windows.Forms.MessageBox.Show("入力雨量データ・ファイル(XRAIN)を確認してください。", "XRAINファイル確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return ret;
                }

            }

			//---------------------------------------------------
			// 連続雨量等、変換処理
			//---------------------------------------------------
			try
			{
				// 時刻毎に出力したXRAINファイルをセットする。
				clsXRAINLIB.gXRAIN_DirFiles = System.IO.Directory.GetFiles(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, "*.CSV", SearchOption.TopDirectoryOnly);
				Array.Sort(clsXRAINLIB.gXRAIN_DirFiles);

				// エンコードを"SHIFT-JIS"に設定
				System.Text.Encoding Enc = System.Text.Encoding.GetEncoding("shift_jis");

				// プログレスバー加算値
                fProgressBarTimes = 90 / (double)clsXRAINLIB.gXRAIN_DirFiles.Length / (double)8;

                this.toolStripProgressBar1.Value = 20;

				// 連続雨量の最大( gCALC_SERIAL_FLAG = 1 => 連続雨量の最大)
				if (Common.gCALC_SERIAL_FLAG == 1 && Common.gEXEC_STOP_FLAG == false)
				{
					// A new zeroed grid is made for every run, so maxima from a previous run
					// cannot carry over.
					clsAnalysis.gSERIAL_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];

					// 取得したファイル数分繰り返し
					int n = 0;
					// n counts files and is passed on as the time index, so the sorted name order
					// is the order in which time steps are accumulated.
					foreach (string strXRAIN_FileName in clsXRAINLIB.gXRAIN_DirFiles)
					{
                        string SetStatus = "[" + (n + 1) + "/" + clsXRAINLIB.gXRAIN_DirFiles.Length + "]";

						// Each file is read once per slice index j up to XRAIN_KEIDO_MAXCNT, and
						// each slice is processed before the next read replaces it; a grid of F
						// files and K slices takes F times K reads.
						for (int j = 0; j < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; j++)
						{
                            string SetStatus2 = "(" + (j + 1) + "/" + clsXRAINLIB.XRAIN_KEIDO_MAXCNT + ")";

                            // 読み込んだ xrain ファイル名をセット clsXRAINLIB.gXRAIN_FileName に格納される。
                            ret = clsXRAINLIB.Read_CSVTIMES_FILEs_IDO(strXRAIN_FileName, j);

							this.toolStripStatusLabel1.Text = SetStatus + "連続雨量の最大算出開始....." + SetStatus2;
							System.Windows.Forms.Application.DoEvents();

                            // 抽出範囲内の値を算出
                            ret = clsAnalysis.OUTPUT_SERIAL_RAIN_DATA(n, j, Common.INPUT_LowereLimit, Common.INPUT_ResetTime);
							// This break leaves only the slice loop; after a negative result
							// without a stop request, the next file is still processed, and only
							// the stop flag ends the file loop.
							if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
							{
								break;
							}							
						}
                        n = n + 1;

						if (Common.gEXEC_STOP_FLAG == true)
						{
							break;
						}
					}

					// 中止でなければ、SurferASCIIファイルとして出力する
					if (Common.gEXEC_STOP_FLAG == false)
					{
						// Output kind 1 is the continuous-rainfall grid; kinds 2 to 7 below are
						// written the same way for the other quantities.
						ret = clsAnalysis.FileWrite_SurferASCII_Data(1, 0);
					}

					this.toolStripStatusLabel1.Text = "連続雨量の最大算出終了.....";
					System.Windows.Forms.Application.DoEvents();				
				}

				// Each block moves the bar to a fixed value whether or not it ran: 20, 40, 60, 80,
				// then 100.
				this.toolStripProgressBar1.Value = 40;

                // ４８時間雨量の最大( 48 )
                if (Common.gCALC_HOUR48_FLAG == 1 && Common.gEXEC_STOP_FLAG == false)
                {
                    clsAnalysis.gHOUR48_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];

                    // 取得したファイル数分繰り返し
                    int n = 0;
                    foreach (string strXRAIN_FileName in clsXRAINLIB.gXRAIN_DirFiles)
                    {
                        string SetStatus = "[" + (n + 1) + "/" + clsXRAINLIB.gXRAIN_DirFiles.Length + "]";

                        for (int j = 0; j < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; j++)
                        {
                            string SetStatus2 = "(" + (j + 1) + "/" + clsXRAINLIB.XRAIN_KEIDO_MAXCNT + ")";

                            // 読み込んだ xrain ファイル名をセット clsXRAINLIB.gXRAIN_FileName に格納される。
                            ret = clsXRAINLIB.Read_CSVTIMES_FILEs_IDO(strXRAIN_FileName, j);

                            this.toolStripStatusLabel1.Text = SetStatus + "４８時間雨量の最大算出開始....." + SetStatus2;
                            System.Windows.Forms.Application.DoEvents();

                            // 抽出範囲内の値を算出
                            ret = clsAnalysis.OUTPUT_HOUR48_RAIN_DATA(n, j, 48);
                            if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
                            {
                                break;
                            }
                        }
                        n = n + 1;

                        if (Common.gEXEC_STOP_FLAG == true)
                        {
                            break;
                        }
                    }

                    // 中止でなければ、SurferASCIIファイルとして出力する
                    if (Common.gEXEC_STOP_FLAG == false)
                    {
                        ret = clsAnalysis.FileWrite_SurferASCII_Data(2, 48);
                    }

                    this.toolStripStatusLabel1.Text = "４８時間雨量の最大算出終了.....";
                    System.Windows.Forms.Application.DoEvents();
                }

			    this.toolStripProgressBar1.Value = 60;

                // 現カスタム最大雨量
                if (Common.gCALC_CUSTOM_FLAG == 1 && Common.gEXEC_STOP_FLAG == false)
                {
                    clsAnalysis.gCUSTOM_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];

                    // 取得したファイル数分繰り返し
                    int n = 0;
                    foreach (string strXRAIN_FileName in clsXRAINLIB.gXRAIN_DirFiles)
                    {
                        string SetStatus = "[" + (n + 1) + "/" + clsXRAINLIB.gXRAIN_DirFiles.Length + "] ";

                        for (int j = 0; j < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; j++)
                        {
                            string SetStatus2 = "(" + (j + 1) + "/" + clsXRAINLIB.XRAIN_KEIDO_MAXCNT + ")";

                            // 読み込んだ xrain ファイル名をセット clsXRAINLIB.gXRAIN_FileName に格納される。
                            ret = clsXRAINLIB.Read_CSVTIMES_FILEs_IDO(strXRAIN_FileName, j);

                            // The status shows the user's hour count from
                            // Common.INPUT_RainfallTime1, the same value passed as the window
                            // below.
                            this.toolStripStatusLabel1.Text = SetStatus + Common.INPUT_RainfallTime1.ToString() + "時間雨量の最大算出開始....." + SetStatus2;
                            System.Windows.Forms.Application.DoEvents();

                            // 抽出範囲内の値を算出
                            ret = clsAnalysis.OUTPUT_CUSTOM_RAIN_DATA(n, j, Common.INPUT_RainfallTime1);
                            if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
                            {
                                break;
                            }
                        }
						n = n + 1;

                        if (Common.gEXEC_STOP_FLAG == true)
                        {
                            break;
                        }
                    }

                    // 中止でなければ、SurferASCIIファイルとして出力する
                    if (Common.gEXEC_STOP_FLAG == false)
                    {
                        // Kind 3 receives the hour count, the same way kind 2 receives 48.
                        ret = clsAnalysis.FileWrite_SurferASCII_Data(3, Common.INPUT_RainfallTime1);
                    }

                    this.toolStripStatusLabel1.Text = Common.INPUT_RainfallTime1.ToString() + "時間雨量の最大算出終了.....";
                    System.Windows.Forms.Application.DoEvents();
                }

                this.toolStripProgressBar1.Value = 80;

                // 土壌雨量指数の最大
                if (Common.gCALC_SOIL_FLAG == 1 && Common.gEXEC_STOP_FLAG == false)
				{
					
					// The soil index and the three tank storages each get a new grid, and the
					// geology grid starts at all zeros.
					clsAnalysis.gSOIL_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];
                    clsAnalysis.gTANK1_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];
                    clsAnalysis.gTANK2_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];
                    clsAnalysis.gTANK3_RAIN_DATA = new double[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];

                    // The geology grid stays all zeros unless the geology option below loads a
                    // file into it.
                    clsAnalysis.gSOIL_GEOLOGY_DATA = new int[clsXRAINLIB.XRAIN_IDO_MAXCNT, clsXRAINLIB.XRAIN_KEIDO_MAXCNT];

                    // 地質区分指定する場合は、地質区分指定データ・ファイルを読み込む
                    if (Common.INPUT_SOILGeology == 1)
                    {
                        ret = clsAnalysis.FileRead_Geology_Data();
                        // A nonzero result returns at once, so neither the end message nor the
                        // array release at the end of this method runs.
                        if (ret != 0)
                        {
						    System.Windows.Forms.MessageBox.Show("地質区分指定データ・ファイルのサイズを確認してください。", "地質区分指定データ確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						    return ret;
                        }
                    }

					// 取得したファイル数分繰り返し
					int n = 0;
					foreach (string strXRAIN_FileName in clsXRAINLIB.gXRAIN_DirFiles)
					{
                        string SetStatus = "[" + (n + 1) + "/" + clsXRAINLIB.gXRAIN_DirFiles.Length + "]";

						for (int j = 0; j < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; j++)
						{
                            string SetStatus2 = "(" + (j + 1) + "/" + clsXRAINLIB.XRAIN_KEIDO_MAXCNT + ")";

                            // 読み込んだ xrain ファイル名をセット clsXRAINLIB.gXRAIN_FileName に格納される。
                            ret = clsXRAINLIB.Read_CSVTIMES_FILEs_IDO(strXRAIN_FileName, j);

					        {
						        // Runs for every slice whether or not the geology option is on, so
						        // with the option off it works from the all-zero geology grid.
						        ret = clsAnalysis.Setup_Geology_ParameterData(n, j);
                            }
                            
                            this.toolStripStatusLabel1.Text = SetStatus + "土壌雨量指数、第１タンク貯留高、第２タンク貯留高、第３タンク貯留高算出開始....." + SetStatus2;
							System.Windows.Forms.Application.DoEvents();
                            
                            // 抽出範囲内の値を算出
							ret = clsAnalysis.OUTPUT_SOIL_RAIN_DATA(n, j);
							// As in the other blocks, this break leaves only the slice loop.
							if (ret < 0 || Common.gEXEC_STOP_FLAG == true)
							{
								break;
							}							
						}
                        n = n + 1;

						if (Common.gEXEC_STOP_FLAG == true)
						{
							break;
						}
					}

					// 中止でなければ、SurferASCIIファイルとして出力する
					if (Common.gEXEC_STOP_FLAG == false)
					{
						// Kinds 4 to 7 write the soil index and the three tank grids in turn; only
						// the last result is kept in ret.
						ret = clsAnalysis.FileWrite_SurferASCII_Data(4, Common.INPUT_RainfallTime1);
                        ret = clsAnalysis.FileWrite_SurferASCII_Data(5, Common.INPUT_RainfallTime1);
                        ret = clsAnalysis.FileWrite_SurferASCII_Data(6, Common.INPUT_RainfallTime1);
                        ret = clsAnalysis.FileWrite_SurferASCII_Data(7, Common.INPUT_RainfallTime1);
                    }

					this.toolStripStatusLabel1.Text = "土壌雨量指数、第１タンク貯留高、第２タンク貯留高、第３タンク貯留高算出終了.....";
					System.Windows.Forms.Application.DoEvents();				
				}

				this.toolStripProgressBar1.Value = 100;
			}
			catch (System.Exception e)
			{
				string ErrMessage = e.Message;
				ret = -5999;
				// Any exception in the calculation phase is shown and then falls through to the
				// end message below, so a failed run still ends with a message box.
				System.Windows.Forms.MessageBox.Show(ErrMessage,"確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			// 中止されたら
			if (Common.gEXEC_STOP_FLAG)
			{
				this.toolStripStatusLabel1.Text = "抽出変換を中止しました。";
				System.Windows.Forms.MessageBox.Show("抽出変換を中止しました。", "中止確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			else
			{
				this.toolStripStatusLabel1.Text = "抽出変換が終了しました。";
				System.Windows.Forms.MessageBox.Show("抽出変換が終了しました。", "終了確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			
			// メモリ解放
			clsAnalysis.gSERIAL_RAIN_DATA = null;
            clsAnalysis.gHOUR48_RAIN_DATA = null;
            clsAnalysis.gCUSTOM_RAIN_DATA = null;
			clsAnalysis.gSOIL_RAIN_DATA = null;
            clsAnalysis.gTANK1_RAIN_DATA = null;
            clsAnalysis.gTANK2_RAIN_DATA = null;
            clsAnalysis.gTANK3_RAIN_DATA = null;

            // Clearing the list makes the next run's check fail unless btnExec_Click rescans,
            // which it does because gEXEC_START_FLAG is now false.
            clsXRAINLIB.gXRAIN_DirFiles = null;	
			return ret;
		}

        /// <summary>
        /// 連続雨量の最大
        /// </summary>
        private void chkOutput1_CheckedChanged(object sender, EventArgs e)
        {
            // The four checkbox handlers share this body, and each recomputes every dependent
            // control from the current checkboxes, so the result does not depend on which box
            // changed. Reset-time and lower-limit controls are visible only while box 1 is ticked.
            try
            {
                if (this.chkOutput1.Checked == true)
                {
                    lblResetTime.Visible = true;
                    numResetTime.Visible = true;
                    lblLowereLimit.Visible = true;
                    numLowereLimit.Visible = true;
                }
                else
                {
                    lblResetTime.Visible = false;
                    numResetTime.Visible = false;
                    lblLowereLimit.Visible = false;
                    numLowereLimit.Visible = false;
                }

                if (this.chkOutput2.Checked == true)
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }

                // The box 3 test sets the rainfall-time controls in both of its branches, so in
                // the end they are visible exactly when box 3 is ticked, whatever box 2 is.
                if (this.chkOutput3.Checked == true)
                {
                    lblRainfallTime1.Visible = true;
                    numRainfallTime1.Visible = true;
                }
                else
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                string MSG = ex.Message;
            }
        }

        /// <summary>
        /// ４８時間雨量の最大
        /// </summary>
        private void chkOutput2_CheckedChanged(object sender, EventArgs e)
        {
            // Same body as the box 1 handler; ticking box 2 alone leaves the rainfall-time
            // controls hidden because box 3 decides them.
            try
            {
                if (this.chkOutput1.Checked == true)
                {
                    lblResetTime.Visible = true;
                    numResetTime.Visible = true;
                    lblLowereLimit.Visible = true;
                    numLowereLimit.Visible = true;
                }
                else
                {
                    lblResetTime.Visible = false;
                    numResetTime.Visible = false;
                    lblLowereLimit.Visible = false;
                    numLowereLimit.Visible = false;
                }

                if (this.chkOutput2.Checked == true)
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }

                // Visibility of the hour-count input follows box 3 only.
                if (this.chkOutput3.Checked == true)
                {
                    lblRainfallTime1.Visible = true;
                    numRainfallTime1.Visible = true;
                }
                else
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                string MSG = ex.Message;
            }
        }

        /// <summary>
        /// 現カスタム最大雨量
        /// </summary>
        private void chkOutput3_CheckedChanged(object sender, EventArgs e)
        {
            // Same body again; ticking box 3 shows the hour-count controls used by the custom-hour
            // calculation.
            try
            {
                // Reset-time and lower-limit inputs apply only to the continuous-rainfall
                // calculation, so they follow box 1.
                if (this.chkOutput1.Checked == true)
                {
                    lblResetTime.Visible = true;
                    numResetTime.Visible = true;
                    lblLowereLimit.Visible = true;
                    numLowereLimit.Visible = true;
                }
                else
                {
                    lblResetTime.Visible = false;
                    numResetTime.Visible = false;
                    lblLowereLimit.Visible = false;
                    numLowereLimit.Visible = false;
                }

                if (this.chkOutput2.Checked == true)
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }

                if (this.chkOutput3.Checked == true)
                {
                    lblRainfallTime1.Visible = true;
                    numRainfallTime1.Visible = true;
                }
                else
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                string MSG = ex.Message;
            }
        }

        /// <summary>
        /// 土壌雨量指数の最大
        /// </summary>
        private void chkOutput4_CheckedChanged(object sender, EventArgs e)
        {
            // Same body again; the soil index box has no controls of its own, so this handler
            // depends only on boxes 1 and 3.
            try
            {
                if (this.chkOutput1.Checked == true)
                {
                    lblResetTime.Visible = true;
                    numResetTime.Visible = true;
                    lblLowereLimit.Visible = true;
                    numLowereLimit.Visible = true;
                }
                else
                {
                    lblResetTime.Visible = false;
                    numResetTime.Visible = false;
                    lblLowereLimit.Visible = false;
                    numLowereLimit.Visible = false;
                }

                if (this.chkOutput2.Checked == true)
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }

                // As in the other three handlers, box 3 alone decides the hour-count controls.
                if (this.chkOutput3.Checked == true)
                {
                    lblRainfallTime1.Visible = true;
                    numRainfallTime1.Visible = true;
                }
                else
                {
                    lblRainfallTime1.Visible = false;
                    numRainfallTime1.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                string MSG = ex.Message;
            }
        }

        /// <summary>
        /// 変換中止フラグ
        /// </summary>
        private void chkSTOP_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking sets the stop flag at once, which the running loops see after their DoEvents
            // calls; the red colour is also the stop state that btnExec_Click checks before
            // starting.
            if (this.chkSTOP.Checked == true)
            {
                this.chkSTOP.BackColor = Color.Red;
                this.lblStop.Text = "変換を中止します。";
                Common.gEXEC_STOP_FLAG = true;
            }
            else
            {
                // Unticking clears the flag and the colour, so a new run can start.
                this.chkSTOP.BackColor = Color.Transparent;
                this.lblStop.Text = " ";
                Common.gEXEC_STOP_FLAG = false;
            }
        }
    }
}
