/*
 * Loads the rainfall-calculation settings from the INI store into the shared Common fields and
 * this form's controls at startup, and writes them back from the controls when the user confirms
 * closing. Form1_Load first stops a second concurrent instance through the mutex and shows the
 * startup dialog modally. It then fills the interval and interpolation combo boxes, and only after
 * that calls Load_Parammeter_Data, whose SelectedIndex assignments need those items to be present.
 * Save_Parammeter_Data copies every control into Common and then passes the values, group by
 * group, to clsCreateIniFile in the same order and the same 11-slot layout that loading reads.
 * cmbMissingType_SelectedIndexChanged keeps the AMEDAS directory box in step with the chosen
 * interpolation method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace HeavyRainCalculation
{
    public partial class frm001_Main : Form
    {
        public frm001_Main()
        {
            InitializeComponent();

            // Every close of this form passes through Form_FormClosing, which uses CloseReason to
            // decide whether to prompt and save.
            this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
        }

        /// <summary>
        /// 終了ボタンが押された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-started close asks for confirmation and saves. A close caused by
            // Application.Exit, as in the second-instance path of Form1_Load, leaves e.Cancel
            // untouched, so the form closes without prompting or writing settings.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                System.Windows.Forms.DialogResult select_ret;
                // Button2 (Cancel) is the default button, so pressing Enter on the prompt keeps
                // the application open.
                select_ret = System.Windows.Forms.MessageBox.Show("終了してもよろしいですか？", "終了確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (select_ret == System.Windows.Forms.DialogResult.OK)
                {
                    // Settings are saved before the close is allowed. Save_Parammeter_Data shows
                    // its own errors in a message box and returns normally, so the form still
                    // closes after a failed save.
                    Save_Parammeter_Data();

                    e.Cancel = false;
                }
                else if (select_ret == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the form open and nothing is written.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Restores all settings by reading each INI group through clsCreateIniFile, parsing it
        /// into the matching Common fields, then pushing those fields into the controls. The whole
        /// body shares one try block. The first exception shows its message and skips every later
        /// group, leaving those controls at their earlier values. Such an exception can come from
        /// an empty or non-numeric value making Parse throw, or from an index or value outside a
        /// control's range. The method always returns 0.
        /// </summary>
        private int Load_Parammeter_Data()
        {
            int ret = 0;
            try
            {
                // One 11-slot buffer is reused for every group. The Class2 and the five Type
                // groups fill all eleven slots; Class3 fills only the first four.
                string[] value = new string[11];

                // Directory settings arrive straight in the Common fields through out parameters,
                // before any existence check.
                clsCreateIniFile.ReadIniData_Class1Key(
                    out Common.DEF_INPUT_XRAINCSV_DIR                   //-- 入力用雨量データ
                    , out Common.DEF_INPUT_AMEDAS_DIR                   //-- 入力用アメダスデータ
                    , out Common.DEF_ESRI_DIR                           //-- 出力用ワークデータ
                    ); 

                //-- ディレクトリ
                if (Directory.Exists(Common.DEF_INPUT_XRAINCSV_DIR) == false)
                {
                    // A stored directory that no longer exists is blanked in Common as well as on
                    // screen, so unless the user picks a new one, the next save writes an empty
                    // path for it.
                    Common.DEF_INPUT_XRAINCSV_DIR = "";
                }
                // Trim affects only the text shown. Common keeps the untrimmed value until
                // Save_Parammeter_Data reads the trimmed box back.
                this.txtXRAINDir.Text = Common.DEF_INPUT_XRAINCSV_DIR.Trim();

                if (Directory.Exists(Common.DEF_INPUT_AMEDAS_DIR) == false)
                {
                    Common.DEF_INPUT_AMEDAS_DIR = "";
                }
                // This AMEDAS text is provisional; Form1_Load overwrites it afterwards according
                // to INPUT_MissingType.
                this.txtAMEDASDir.Text = Common.DEF_INPUT_AMEDAS_DIR.Trim();

                if (Directory.Exists(Common.DEF_ESRI_DIR) == false)
                {
                    Common.DEF_ESRI_DIR = "";
                }
                this.txtESRIDir.Text = Common.DEF_ESRI_DIR.Trim();

                // The eleven Class2 slots are positional: Save_Parammeter_Data writes the same
                // fields into value[0]..value[10] in this order, so the two lists must change
                // together.
                clsCreateIniFile.ReadIniData_Class2Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);

                //-- 入力パラメータ()
                Common.INPUT_TimeType = Int32.Parse(value[0]);                      //-- データ間隔 0～6
                // Double.Parse here and ToString in Save_Parammeter_Data both use the current
                // culture. The range bounds therefore round-trip as long as the decimal separator
                // stays the same between runs.
                Common.INPUT_XRAIN_IDO_S = Double.Parse(value[1]);                  //-- 計算範囲 緯度 開始 ※[度]
                Common.INPUT_XRAIN_IDO_E = Double.Parse(value[2]);                  //-- 計算範囲 緯度 終了 ※[度]
                Common.INPUT_XRAIN_KEIDO_S = Double.Parse(value[3]);                //-- 計算範囲 経度 開始 ※[度]
                Common.INPUT_XRAIN_KEIDO_E = Double.Parse(value[4]);                //-- 計算範囲 経度 終了 ※[度]

                // clsXRAINLIB holds its own copies of the calculation range, set here from the
                // loaded values; Save_Parammeter_Data assigns only the Common fields.
                clsXRAINLIB.gIdo_Start = Common.INPUT_XRAIN_IDO_S;
                clsXRAINLIB.gIdo_End = Common.INPUT_XRAIN_IDO_E;
                clsXRAINLIB.gKeido_Start = Common.INPUT_XRAIN_KEIDO_S;
                clsXRAINLIB.gKeido_End = Common.INPUT_XRAIN_KEIDO_E;

                Common.INPUT_MissingType = Int32.Parse(value[5]);                   //-- 欠測補間方法 0: ＸＲＡＩＮ　１: アメダス
                Common.INPUT_ResetTime = Double.Parse(value[6]);                    //-- データリセット時間(分単位)
                Common.INPUT_LowereLimit = Double.Parse(value[7]);                  //-- 下限値処理 雨量データの下限値(mm/h)
                Common.INPUT_RainfallTime1 = Int32.Parse(value[8]);                 //-- 対象時間
                Common.INPUT_SOILParamType = Int32.Parse(value[9]);                 //-- 土壌雨量指数算出用パラメータ
                Common.INPUT_SOILGeology = Int32.Parse(value[10]);                  //-- 土壌雨量指数算出用パラメータ(地質指定)

                // Setting SelectedIndex needs the items added in Form1_Load; an index outside
                // 0..Items.Count-1 throws and ends the load here. With the two items, 0 selects
                // XRAIN interpolation and 1 selects AMEDAS.
                cmbMissingType.SelectedIndex = Common.INPUT_MissingType;
                // The Decimal casts feed NumericUpDown controls, which throw when a value lies
                // outside their Minimum/Maximum. An out-of-range INI value therefore stops the
                // load at that control.
                numIdoS.Value = (Decimal)Common.INPUT_XRAIN_IDO_S;
                numIdoE.Value = (Decimal)Common.INPUT_XRAIN_IDO_E;
                numKeidoS.Value = (Decimal)Common.INPUT_XRAIN_KEIDO_S;
                numKeidoE.Value = (Decimal)Common.INPUT_XRAIN_KEIDO_E;
                // The index maps onto the interval list built in Form1_Load, where 0..6 are 1, 3,
                // 5, 10, 15, 30 and 60 minutes. A stored 3, for example, selects the 10-minute
                // interval.
                cmbTimeType.SelectedIndex = Common.INPUT_TimeType;
                numResetTime.Value = (Decimal)Common.INPUT_ResetTime;
                numLowereLimit.Value = (Decimal)Common.INPUT_LowereLimit;
                numRainfallTime1.Value = Common.INPUT_RainfallTime1;
                // The soil-parameter choice is stored as a tab index, and Save_Parammeter_Data
                // reads it back from tabControl1.SelectedIndex the same way.
                tabControl1.SelectedIndex = Common.INPUT_SOILParamType;
                // Only a stored 1 checks the box. Since saving writes only 0 or 1, a stored 2
                // shows unchecked here and becomes 0 after the next save.
                chkGeology.Checked = (Common.INPUT_SOILGeology == 1);

                // The five Type groups share one layout: slots 0-3 are L1-L4, slots 4-7 are A1-A4
                // and slots 8-10 are B1-B3. Group n goes into the SECTIONn fields and the numPn
                // controls.
                clsCreateIniFile.ReadIniData_Type1Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);
                //-- 土壌雨量指数算出用パラメータ(Se)
                Common.SECTION1_SOIL_L1 = Double.Parse(value[0]);
                Common.SECTION1_SOIL_L2 = Double.Parse(value[1]);
                Common.SECTION1_SOIL_L3 = Double.Parse(value[2]);
                Common.SECTION1_SOIL_L4 = Double.Parse(value[3]);
                Common.SECTION1_SOIL_A1 = Double.Parse(value[4]);
                Common.SECTION1_SOIL_A2 = Double.Parse(value[5]);
                Common.SECTION1_SOIL_A3 = Double.Parse(value[6]);
                Common.SECTION1_SOIL_A4 = Double.Parse(value[7]);
                Common.SECTION1_SOIL_B1 = Double.Parse(value[8]);
                Common.SECTION1_SOIL_B2 = Double.Parse(value[9]);
                Common.SECTION1_SOIL_B3 = Double.Parse(value[10]);
                // Controls are filled only after all eleven values of the group have parsed, so a
                // bad value leaves this group's controls untouched, while earlier groups are
                // already shown.
                numP1L1.Value = (Decimal)Common.SECTION1_SOIL_L1;
                numP1L2.Value = (Decimal)Common.SECTION1_SOIL_L2;
                numP1L3.Value = (Decimal)Common.SECTION1_SOIL_L3;
                numP1L4.Value = (Decimal)Common.SECTION1_SOIL_L4;
                numP1A1.Value = (Decimal)Common.SECTION1_SOIL_A1;
                numP1A2.Value = (Decimal)Common.SECTION1_SOIL_A2;
                numP1A3.Value = (Decimal)Common.SECTION1_SOIL_A3;
                numP1A4.Value = (Decimal)Common.SECTION1_SOIL_A4;
                numP1B1.Value = (Decimal)Common.SECTION1_SOIL_B1;
                numP1B2.Value = (Decimal)Common.SECTION1_SOIL_B2;
                numP1B3.Value = (Decimal)Common.SECTION1_SOIL_B3;

                clsCreateIniFile.ReadIniData_Type2Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);
                //-- 土壌雨量指数算出用パラメータ(Sc)
                Common.SECTION2_SOIL_L1 = Double.Parse(value[0]);
                Common.SECTION2_SOIL_L2 = Double.Parse(value[1]);
                Common.SECTION2_SOIL_L3 = Double.Parse(value[2]);
                Common.SECTION2_SOIL_L4 = Double.Parse(value[3]);
                Common.SECTION2_SOIL_A1 = Double.Parse(value[4]);
                Common.SECTION2_SOIL_A2 = Double.Parse(value[5]);
                Common.SECTION2_SOIL_A3 = Double.Parse(value[6]);
                Common.SECTION2_SOIL_A4 = Double.Parse(value[7]);
                Common.SECTION2_SOIL_B1 = Double.Parse(value[8]);
                Common.SECTION2_SOIL_B2 = Double.Parse(value[9]);
                Common.SECTION2_SOIL_B3 = Double.Parse(value[10]);
                numP2L1.Value = (Decimal)Common.SECTION2_SOIL_L1;
                numP2L2.Value = (Decimal)Common.SECTION2_SOIL_L2;
                numP2L3.Value = (Decimal)Common.SECTION2_SOIL_L3;
                numP2L4.Value = (Decimal)Common.SECTION2_SOIL_L4;
                numP2A1.Value = (Decimal)Common.SECTION2_SOIL_A1;
                numP2A2.Value = (Decimal)Common.SECTION2_SOIL_A2;
                numP2A3.Value = (Decimal)Common.SECTION2_SOIL_A3;
                numP2A4.Value = (Decimal)Common.SECTION2_SOIL_A4;
                numP2B1.Value = (Decimal)Common.SECTION2_SOIL_B1;
                numP2B2.Value = (Decimal)Common.SECTION2_SOIL_B2;
                numP2B3.Value = (Decimal)Common.SECTION2_SOIL_B3;


                clsCreateIniFile.ReadIniData_Type3Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);
                //-- 土壌雨量指数算出用パラメータ(Sd)
                Common.SECTION3_SOIL_L1 = Double.Parse(value[0]);
                Common.SECTION3_SOIL_L2 = Double.Parse(value[1]);
                Common.SECTION3_SOIL_L3 = Double.Parse(value[2]);
                Common.SECTION3_SOIL_L4 = Double.Parse(value[3]);
                Common.SECTION3_SOIL_A1 = Double.Parse(value[4]);
                Common.SECTION3_SOIL_A2 = Double.Parse(value[5]);
                Common.SECTION3_SOIL_A3 = Double.Parse(value[6]);
                Common.SECTION3_SOIL_A4 = Double.Parse(value[7]);
                Common.SECTION3_SOIL_B1 = Double.Parse(value[8]);
                Common.SECTION3_SOIL_B2 = Double.Parse(value[9]);
                Common.SECTION3_SOIL_B3 = Double.Parse(value[10]);
                numP3L1.Value = (Decimal)Common.SECTION3_SOIL_L1;
                numP3L2.Value = (Decimal)Common.SECTION3_SOIL_L2;
                numP3L3.Value = (Decimal)Common.SECTION3_SOIL_L3;
                numP3L4.Value = (Decimal)Common.SECTION3_SOIL_L4;
                numP3A1.Value = (Decimal)Common.SECTION3_SOIL_A1;
                numP3A2.Value = (Decimal)Common.SECTION3_SOIL_A2;
                numP3A3.Value = (Decimal)Common.SECTION3_SOIL_A3;
                numP3A4.Value = (Decimal)Common.SECTION3_SOIL_A4;
                numP3B1.Value = (Decimal)Common.SECTION3_SOIL_B1;
                numP3B2.Value = (Decimal)Common.SECTION3_SOIL_B2;
                numP3B3.Value = (Decimal)Common.SECTION3_SOIL_B3;


                clsCreateIniFile.ReadIniData_Type4Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);
                //-- 土壌雨量指数算出用パラメータ(Shard)
                Common.SECTION4_SOIL_L1 = Double.Parse(value[0]);
                Common.SECTION4_SOIL_L2 = Double.Parse(value[1]);
                Common.SECTION4_SOIL_L3 = Double.Parse(value[2]);
                Common.SECTION4_SOIL_L4 = Double.Parse(value[3]);
                Common.SECTION4_SOIL_A1 = Double.Parse(value[4]);
                Common.SECTION4_SOIL_A2 = Double.Parse(value[5]);
                Common.SECTION4_SOIL_A3 = Double.Parse(value[6]);
                Common.SECTION4_SOIL_A4 = Double.Parse(value[7]);
                Common.SECTION4_SOIL_B1 = Double.Parse(value[8]);
                Common.SECTION4_SOIL_B2 = Double.Parse(value[9]);
                Common.SECTION4_SOIL_B3 = Double.Parse(value[10]);
                numP4L1.Value = (Decimal)Common.SECTION4_SOIL_L1;
                numP4L2.Value = (Decimal)Common.SECTION4_SOIL_L2;
                numP4L3.Value = (Decimal)Common.SECTION4_SOIL_L3;
                numP4L4.Value = (Decimal)Common.SECTION4_SOIL_L4;
                numP4A1.Value = (Decimal)Common.SECTION4_SOIL_A1;
                numP4A2.Value = (Decimal)Common.SECTION4_SOIL_A2;
                numP4A3.Value = (Decimal)Common.SECTION4_SOIL_A3;
                numP4A4.Value = (Decimal)Common.SECTION4_SOIL_A4;
                numP4B1.Value = (Decimal)Common.SECTION4_SOIL_B1;
                numP4B2.Value = (Decimal)Common.SECTION4_SOIL_B2;
                numP4B3.Value = (Decimal)Common.SECTION4_SOIL_B3;


                clsCreateIniFile.ReadIniData_Type5Key(
                    out value[0], out value[1], out value[2], out value[3], out value[4],
                    out value[5], out value[6], out value[7], out value[8], out value[9],
                    out value[10]);
                //-- 土壌雨量指数算出用パラメータ(Shard以外)
                Common.SECTION5_SOIL_L1 = Double.Parse(value[0]);
                Common.SECTION5_SOIL_L2 = Double.Parse(value[1]);
                Common.SECTION5_SOIL_L3 = Double.Parse(value[2]);
                Common.SECTION5_SOIL_L4 = Double.Parse(value[3]);
                Common.SECTION5_SOIL_A1 = Double.Parse(value[4]);
                Common.SECTION5_SOIL_A2 = Double.Parse(value[5]);
                Common.SECTION5_SOIL_A3 = Double.Parse(value[6]);
                Common.SECTION5_SOIL_A4 = Double.Parse(value[7]);
                Common.SECTION5_SOIL_B1 = Double.Parse(value[8]);
                Common.SECTION5_SOIL_B2 = Double.Parse(value[9]);
                Common.SECTION5_SOIL_B3 = Double.Parse(value[10]);
                numP5L1.Value = (Decimal)Common.SECTION5_SOIL_L1;
                numP5L2.Value = (Decimal)Common.SECTION5_SOIL_L2;
                numP5L3.Value = (Decimal)Common.SECTION5_SOIL_L3;
                numP5L4.Value = (Decimal)Common.SECTION5_SOIL_L4;
                numP5A1.Value = (Decimal)Common.SECTION5_SOIL_A1;
                numP5A2.Value = (Decimal)Common.SECTION5_SOIL_A2;
                numP5A3.Value = (Decimal)Common.SECTION5_SOIL_A3;
                numP5A4.Value = (Decimal)Common.SECTION5_SOIL_A4;
                numP5B1.Value = (Decimal)Common.SECTION5_SOIL_B1;
                numP5B2.Value = (Decimal)Common.SECTION5_SOIL_B2;
                numP5B3.Value = (Decimal)Common.SECTION5_SOIL_B3;

                // The output-flag group uses four slots only; value[4]..value[10] still hold the
                // Type5 strings and are not read.
                clsCreateIniFile.ReadIniData_Class3Key(
                    out value[0], out value[1], out value[2], out value[3]);
                Common.gCALC_SERIAL_FLAG = Int32.Parse(value[0]);                   //-- (chkOutput1)10分毎,1時間毎雨量出力（１計算ファイル毎毎の雨量）
                Common.gCALC_HOUR48_FLAG = Int32.Parse(value[1]);                   //-- (chkOutput2)48時間雨量出力（各計算ファイル毎の48時間雨量を合算）
                Common.gCALC_CUSTOM_FLAG = Int32.Parse(value[2]);                   //-- (chkOutput3)任意時間雨量出力（各計算ファイル毎の雨量を合算）
                Common.gCALC_SOIL_FLAG = Int32.Parse(value[3]);                     //-- (chkOutput4)土壌雨量指数出力（各ファイル毎に計算）
                // Each box is cleared first and checked only for a flag of exactly 1. Any other
                // number, such as 2 or -1, shows as unchecked and is saved back as 0.
                this.chkOutput1.Checked = false;
                if (Common.gCALC_SERIAL_FLAG == 1)
                {
                    this.chkOutput1.Checked = true;
                }
                this.chkOutput2.Checked = false;
                if (Common.gCALC_HOUR48_FLAG == 1)
                {
                    this.chkOutput2.Checked = true;
                }
                this.chkOutput3.Checked = false;
                if (Common.gCALC_CUSTOM_FLAG == 1)
                {
                    this.chkOutput3.Checked = true;
                }
                this.chkOutput4.Checked = false;
                if (Common.gCALC_SOIL_FLAG == 1)
                {
                    this.chkOutput4.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // The message box is the only error report; the caller receives 0 either way.
                string msg = ex.Message;
                MessageBox.Show(msg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return ret;

        }

        /// <summary>
        /// Copies every control into the Common fields, then writes them to the INI through
        /// clsCreateIniFile in the group order and slot layout that Load_Parammeter_Data reads. An
        /// exception anywhere shows its message and stops the remaining writes, so earlier groups
        /// may already be on disk. The method always returns 0.
        /// </summary>
        private int Save_Parammeter_Data()
        {
            int ret = 0;
            try
            {
                string[] value = new string[11];

                Common.DEF_INPUT_XRAINCSV_DIR = this.txtXRAINDir.Text.Trim();
                // The AMEDAS directory is taken from the screen only in AMEDAS mode (index 1). In
                // XRAIN mode cmbMissingType_SelectedIndexChanged blanks the box, so reading it
                // would replace the stored path with an empty string.
                if (this.cmbMissingType.SelectedIndex == 1)
                {
                    Common.DEF_INPUT_AMEDAS_DIR = this.txtAMEDASDir.Text.Trim();
                }
                Common.DEF_ESRI_DIR = this.txtESRIDir.Text.Trim();
                // The combo and tab indexes are stored as-is, the same integers
                // Load_Parammeter_Data assigns back to SelectedIndex.
                Common.INPUT_MissingType = this.cmbMissingType.SelectedIndex;
                Common.INPUT_XRAIN_IDO_S = (Double)this.numIdoS.Value;
                Common.INPUT_XRAIN_IDO_E = (Double)this.numIdoE.Value;
                Common.INPUT_XRAIN_KEIDO_S = (Double)this.numKeidoS.Value;
                Common.INPUT_XRAIN_KEIDO_E = (Double)this.numKeidoE.Value;
                Common.INPUT_TimeType = this.cmbTimeType.SelectedIndex;
                Common.INPUT_ResetTime = (Double)this.numResetTime.Value;
                Common.INPUT_LowereLimit = (Double)this.numLowereLimit.Value;
                // The Decimal-to-Int32 cast drops any fraction, so 2.9 would become 2.
                Common.INPUT_RainfallTime1 = (Int32)this.numRainfallTime1.Value;
                Common.INPUT_SOILParamType = this.tabControl1.SelectedIndex;
                // The flag is reset to 0 and raised to 1 only when the box is checked, so it is
                // always 0 or 1.
                Common.INPUT_SOILGeology = 0;
                if (this.chkGeology.Checked)
                {
                    Common.INPUT_SOILGeology = 1;
                }

                // Group n copies from the numPn controls into the SECTIONn fields, n = 1..5,
                // mirroring the controls Load_Parammeter_Data fills.
                Common.SECTION1_SOIL_L1 = (Double)this.numP1L1.Value;
                Common.SECTION1_SOIL_L2 = (Double)this.numP1L2.Value;
                Common.SECTION1_SOIL_L3 = (Double)this.numP1L3.Value;
                Common.SECTION1_SOIL_L4 = (Double)this.numP1L4.Value;
                Common.SECTION1_SOIL_A1 = (Double)this.numP1A1.Value;
                Common.SECTION1_SOIL_A2 = (Double)this.numP1A2.Value;
                Common.SECTION1_SOIL_A3 = (Double)this.numP1A3.Value;
                Common.SECTION1_SOIL_A4 = (Double)this.numP1A4.Value;
                Common.SECTION1_SOIL_B1 = (Double)this.numP1B1.Value;
                Common.SECTION1_SOIL_B2 = (Double)this.numP1B2.Value;
                Common.SECTION1_SOIL_B3 = (Double)this.numP1B3.Value;
                Common.SECTION2_SOIL_L1 = (Double)this.numP2L1.Value;
                Common.SECTION2_SOIL_L2 = (Double)this.numP2L2.Value;
                Common.SECTION2_SOIL_L3 = (Double)this.numP2L3.Value;
                Common.SECTION2_SOIL_L4 = (Double)this.numP2L4.Value;
                Common.SECTION2_SOIL_A1 = (Double)this.numP2A1.Value;
                Common.SECTION2_SOIL_A2 = (Double)this.numP2A2.Value;
                Common.SECTION2_SOIL_A3 = (Double)this.numP2A3.Value;
                Common.SECTION2_SOIL_A4 = (Double)this.numP2A4.Value;
                Common.SECTION2_SOIL_B1 = (Double)this.numP2B1.Value;
                Common.SECTION2_SOIL_B2 = (Double)this.numP2B2.Value;
                Common.SECTION2_SOIL_B3 = (Double)this.numP2B3.Value;
                Common.SECTION3_SOIL_L1 = (Double)this.numP3L1.Value;
                Common.SECTION3_SOIL_L2 = (Double)this.numP3L2.Value;
                Common.SECTION3_SOIL_L3 = (Double)this.numP3L3.Value;
                Common.SECTION3_SOIL_L4 = (Double)this.numP3L4.Value;
                Common.SECTION3_SOIL_A1 = (Double)this.numP3A1.Value;
                Common.SECTION3_SOIL_A2 = (Double)this.numP3A2.Value;
                Common.SECTION3_SOIL_A3 = (Double)this.numP3A3.Value;
                Common.SECTION3_SOIL_A4 = (Double)this.numP3A4.Value;
                Common.SECTION3_SOIL_B1 = (Double)this.numP3B1.Value;
                Common.SECTION3_SOIL_B2 = (Double)this.numP3B2.Value;
                Common.SECTION3_SOIL_B3 = (Double)this.numP3B3.Value;
                Common.SECTION4_SOIL_L1 = (Double)this.numP4L1.Value;
                Common.SECTION4_SOIL_L2 = (Double)this.numP4L2.Value;
                Common.SECTION4_SOIL_L3 = (Double)this.numP4L3.Value;
                Common.SECTION4_SOIL_L4 = (Double)this.numP4L4.Value;
                Common.SECTION4_SOIL_A1 = (Double)this.numP4A1.Value;
                Common.SECTION4_SOIL_A2 = (Double)this.numP4A2.Value;
                Common.SECTION4_SOIL_A3 = (Double)this.numP4A3.Value;
                Common.SECTION4_SOIL_A4 = (Double)this.numP4A4.Value;
                Common.SECTION4_SOIL_B1 = (Double)this.numP4B1.Value;
                Common.SECTION4_SOIL_B2 = (Double)this.numP4B2.Value;
                Common.SECTION4_SOIL_B3 = (Double)this.numP4B3.Value;
                Common.SECTION5_SOIL_L1 = (Double)this.numP5L1.Value;
                Common.SECTION5_SOIL_L2 = (Double)this.numP5L2.Value;
                Common.SECTION5_SOIL_L3 = (Double)this.numP5L3.Value;
                Common.SECTION5_SOIL_L4 = (Double)this.numP5L4.Value;
                Common.SECTION5_SOIL_A1 = (Double)this.numP5A1.Value;
                Common.SECTION5_SOIL_A2 = (Double)this.numP5A2.Value;
                Common.SECTION5_SOIL_A3 = (Double)this.numP5A3.Value;
                Common.SECTION5_SOIL_A4 = (Double)this.numP5A4.Value;
                Common.SECTION5_SOIL_B1 = (Double)this.numP5B1.Value;
                Common.SECTION5_SOIL_B2 = (Double)this.numP5B2.Value;
                Common.SECTION5_SOIL_B3 = (Double)this.numP5B3.Value;

                // Flags are reset to 0 and set to 1 only for checked boxes. The INI thus receives
                // only 0 or 1, which Load_Parammeter_Data reads as unchecked and checked.
                Common.gCALC_SERIAL_FLAG = 0;                      //-- (chkOutput1)10分毎,1時間毎雨量出力（１計算ファイル毎毎の雨量）
                Common.gCALC_HOUR48_FLAG = 0;                      //-- (chkOutput2)48時間雨量出力（各計算ファイル毎の48時間雨量を合算）
                Common.gCALC_CUSTOM_FLAG = 0;                      //-- (chkOutput3)任意時間雨量出力（各計算ファイル毎の雨量を合算）
                Common.gCALC_SOIL_FLAG = 0;                       //-- (chkOutput4)土壌雨量指数出力（各ファイル毎に計算）
                if (this.chkOutput1.Checked)
                {
                    Common.gCALC_SERIAL_FLAG = 1;
                }
                if (this.chkOutput2.Checked)
                {
                    Common.gCALC_HOUR48_FLAG = 1;
                }
                if (this.chkOutput3.Checked)
                {
                    Common.gCALC_CUSTOM_FLAG = 1;
                }
                if (this.chkOutput4.Checked)
                {
                    Common.gCALC_SOIL_FLAG = 1;
                }

                // The directory group is written first from the Common values just set. In XRAIN
                // mode the AMEDAS entry keeps whatever Common has held since loading.
                clsCreateIniFile.WriteIniData_Class1Key(
                    Common.DEF_INPUT_XRAINCSV_DIR                   //-- 入力用雨量データ
                    , Common.DEF_INPUT_AMEDAS_DIR                   //-- 入力用アメダスデータ
                    , Common.DEF_ESRI_DIR                           //-- 出力用ワークデータ
                    ); 

                // Slot order must match the Class2 read exactly; moving a field here without the
                // same change in Load_Parammeter_Data would load it into the wrong setting.
                value[0] = Common.INPUT_TimeType.ToString();
                // Double.ToString uses the current culture, matching the Double.Parse used on
                // load; 35.5 is written as "35.5" under a dot-decimal culture.
                value[1] = Common.INPUT_XRAIN_IDO_S.ToString();
                value[2] = Common.INPUT_XRAIN_IDO_E.ToString();
                value[3] = Common.INPUT_XRAIN_KEIDO_S.ToString();
                value[4] = Common.INPUT_XRAIN_KEIDO_E.ToString();
                value[5] = Common.INPUT_MissingType.ToString();
                value[6] = Common.INPUT_ResetTime.ToString();
                value[7] = Common.INPUT_LowereLimit.ToString();
                value[8] = Common.INPUT_RainfallTime1.ToString();
                value[9] = Common.INPUT_SOILParamType.ToString();
                value[10] = Common.INPUT_SOILGeology.ToString();
                clsCreateIniFile.WriteIniData_Class2Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                // All eleven slots are overwritten before each Type write, so no value carries
                // over from one group to the next.
                value[0] = Common.SECTION1_SOIL_L1.ToString();
                value[1] = Common.SECTION1_SOIL_L2.ToString();
                value[2] = Common.SECTION1_SOIL_L3.ToString();
                value[3] = Common.SECTION1_SOIL_L4.ToString();
                value[4] = Common.SECTION1_SOIL_A1.ToString();
                value[5] = Common.SECTION1_SOIL_A2.ToString();
                value[6] = Common.SECTION1_SOIL_A3.ToString();
                value[7] = Common.SECTION1_SOIL_A4.ToString();
                value[8] = Common.SECTION1_SOIL_B1.ToString();
                value[9] = Common.SECTION1_SOIL_B2.ToString();
                value[10] = Common.SECTION1_SOIL_B3.ToString();
                clsCreateIniFile.WriteIniData_Type1Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                value[0] = Common.SECTION2_SOIL_L1.ToString();
                value[1] = Common.SECTION2_SOIL_L2.ToString();
                value[2] = Common.SECTION2_SOIL_L3.ToString();
                value[3] = Common.SECTION2_SOIL_L4.ToString();
                value[4] = Common.SECTION2_SOIL_A1.ToString();
                value[5] = Common.SECTION2_SOIL_A2.ToString();
                value[6] = Common.SECTION2_SOIL_A3.ToString();
                value[7] = Common.SECTION2_SOIL_A4.ToString();
                value[8] = Common.SECTION2_SOIL_B1.ToString();
                value[9] = Common.SECTION2_SOIL_B2.ToString();
                value[10] = Common.SECTION2_SOIL_B3.ToString();
                clsCreateIniFile.WriteIniData_Type2Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                value[0] = Common.SECTION3_SOIL_L1.ToString();
                value[1] = Common.SECTION3_SOIL_L2.ToString();
                value[2] = Common.SECTION3_SOIL_L3.ToString();
                value[3] = Common.SECTION3_SOIL_L4.ToString();
                value[4] = Common.SECTION3_SOIL_A1.ToString();
                value[5] = Common.SECTION3_SOIL_A2.ToString();
                value[6] = Common.SECTION3_SOIL_A3.ToString();
                value[7] = Common.SECTION3_SOIL_A4.ToString();
                value[8] = Common.SECTION3_SOIL_B1.ToString();
                value[9] = Common.SECTION3_SOIL_B2.ToString();
                value[10] = Common.SECTION3_SOIL_B3.ToString();
                clsCreateIniFile.WriteIniData_Type3Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                value[0] = Common.SECTION4_SOIL_L1.ToString();
                value[1] = Common.SECTION4_SOIL_L2.ToString();
                value[2] = Common.SECTION4_SOIL_L3.ToString();
                value[3] = Common.SECTION4_SOIL_L4.ToString();
                value[4] = Common.SECTION4_SOIL_A1.ToString();
                value[5] = Common.SECTION4_SOIL_A2.ToString();
                value[6] = Common.SECTION4_SOIL_A3.ToString();
                value[7] = Common.SECTION4_SOIL_A4.ToString();
                value[8] = Common.SECTION4_SOIL_B1.ToString();
                value[9] = Common.SECTION4_SOIL_B2.ToString();
                value[10] = Common.SECTION4_SOIL_B3.ToString();
                clsCreateIniFile.WriteIniData_Type4Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                value[0] = Common.SECTION5_SOIL_L1.ToString();
                value[1] = Common.SECTION5_SOIL_L2.ToString();
                value[2] = Common.SECTION5_SOIL_L3.ToString();
                value[3] = Common.SECTION5_SOIL_L4.ToString();
                value[4] = Common.SECTION5_SOIL_A1.ToString();
                value[5] = Common.SECTION5_SOIL_A2.ToString();
                value[6] = Common.SECTION5_SOIL_A3.ToString();
                value[7] = Common.SECTION5_SOIL_A4.ToString();
                value[8] = Common.SECTION5_SOIL_B1.ToString();
                value[9] = Common.SECTION5_SOIL_B2.ToString();
                value[10] = Common.SECTION5_SOIL_B3.ToString();
                clsCreateIniFile.WriteIniData_Type5Key(
                    value[0], value[1], value[2], value[3], value[4],
                    value[5], value[6], value[7], value[8], value[9],
                    value[10]);

                // Only four slots are set for the Class3 write; the rest of the buffer still holds
                // Type5 strings and is not passed on.
                value[0] = Common.gCALC_SERIAL_FLAG.ToString();
                value[1] = Common.gCALC_HOUR48_FLAG.ToString();
                value[2] = Common.gCALC_CUSTOM_FLAG.ToString();
                value[3] = Common.gCALC_SOIL_FLAG.ToString();
                clsCreateIniFile.WriteIniData_Class3Key(
                    value[0], value[1], value[2], value[3]);

            }
            catch (Exception ex)
            {
                // As in loading, errors are only shown; Form_FormClosing then lets the form close
                // regardless.
                string msg = ex.Message;
                MessageBox.Show(msg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return ret;

        }

        /// <summary>
        /// Runs the startup sequence in order: single-instance check, modal startup dialog, combo
        /// setup, loading settings, creating the work folder and setting the AMEDAS box. Combo
        /// items must exist before Load_Parammeter_Data runs, because it assigns SelectedIndex on
        /// both combos.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // WaitOne with a zero timeout returns false at once when the mutex cannot be acquired.
            // The second copy then requests exit and returns before loading settings. Because that
            // close comes from Application.Exit, Form_FormClosing neither prompts nor saves over
            // the INI.
            if (!mutex.WaitOne(0, false))
            {
                // Application.Exit only starts the shutdown, so the return that follows is what
                // keeps the rest of this handler from running.
                Application.Exit();
                return;
            }
            // The main form stays hidden and off the taskbar while frm000_Startup is shown, so
            // only the startup dialog is visible.
            this.Visible = false;     
            //--  Form のタスクバー表示・非表示を設定するには、
            //--  Form の ShowInTaskbar プロパティを使います。

            Form obj = new frm000_Startup();
            //設定変更前

            this.ShowInTaskbar = false; //サブフォーム（子フォーム）が出力されるときは、TaskBar表示を消す。
            // ShowDialog blocks until the startup dialog closes; its result is not checked, so the
            // main form opens however the dialog ended.
            obj.ShowDialog();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            obj.Dispose();
            this.ShowInTaskbar = true; //サブフォーム（子フォーム）が消去されるときは、TaskBar表示を戻す。
            this.Visible = true;
            //設定変更後
            this.Activate();
            // Activate and a Normal window state bring the main form forward after the dialog,
            // even if it was minimized.
            this.WindowState = FormWindowState.Normal;

            // This flag is set only once the startup dialog has closed; a second instance exits
            // before reaching it.
            Common.gEXEC_START_FLAG = true;     //-- アプリを起動している場合は、[true]
            
            //-- 間隔

            cmbTimeType.Items.Clear();
            // Items are added in the order that INPUT_TimeType indexes, from 0 = 1 minute through
            // 6 = 60 minutes.
            cmbTimeType.Items.Add("１分間隔");
            cmbTimeType.Items.Add("３分間隔");
            cmbTimeType.Items.Add("５分間隔");
            cmbTimeType.Items.Add("１０分間隔");
            cmbTimeType.Items.Add("１５分間隔");
            cmbTimeType.Items.Add("３０分間隔");
            cmbTimeType.Items.Add("６０分間隔");
            // This selects the Common default before the INI is read; Load_Parammeter_Data then
            // replaces it with the stored index.
            cmbTimeType.SelectedIndex = Common.INPUT_TimeType;

            //-- 欠損補間方法
            cmbMissingType.Items.Clear();
            // Index 0 is XRAIN interpolation and index 1 is AMEDAS;
            // cmbMissingType_SelectedIndexChanged and Save_Parammeter_Data both test these two
            // indexes.
            cmbMissingType.Items.Add("XRAIN 線形補間");
            cmbMissingType.Items.Add("AMEDAS線形補間");
            // Like the interval combo, this shows the Common default until the INI value is
            // loaded.
            cmbMissingType.SelectedIndex = Common.INPUT_MissingType;

            //-- パラメータ設定読み込み
            this.Load_Parammeter_Data();

            //-- データ作成先
            Common.DEF_OUTPUT_XRAINTIMECSV_DIR = clsXRAINLIB.Get_UserPath() + "\\TEMPs";
            // The work folder under the user path is created if it is missing; CreateDirectory
            // also creates any missing parent folders.
            if (Directory.Exists(Common.DEF_OUTPUT_XRAINTIMECSV_DIR) == false)
            {
                Directory.CreateDirectory(Common.DEF_OUTPUT_XRAINTIMECSV_DIR);
            }
            //-- 地質情報パス

            Common.DEF_INPUT_GEOLOGY_FILEPATH = clsXRAINLIB.Get_AppPath_Master() + "\\Parameters\\geology.CSV";

            // This runs after loading, so the AMEDAS box shows a path only in AMEDAS mode,
            // matching what cmbMissingType_SelectedIndexChanged shows for each index.
            this.txtAMEDASDir.Text = "";
            if (Common.INPUT_MissingType == 1)
            {
                //-- 欠損補間方法は、[AMEDAS]
                this.txtAMEDASDir.Text = Common.DEF_INPUT_AMEDAS_DIR;
            }
        }

        /// <summary>
        /// Keeps the AMEDAS directory box in step with the interpolation choice. Index 0 (XRAIN)
        /// clears, disables and greys txtAMEDASDir and disables btnAMEDASDir. Index 1 (AMEDAS)
        /// refills the box from Common.DEF_INPUT_AMEDAS_DIR and enables both. Any other index, such
        /// as -1 with no selection, changes nothing.
        /// </summary>
        private void cmbMissingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMissingType.SelectedIndex == 0)
                {
                    // Only the text box is cleared; Common.DEF_INPUT_AMEDAS_DIR keeps the path, so
                    // switching back to index 1 restores it.
                    txtAMEDASDir.Text = "";
                    txtAMEDASDir.Enabled = false;
                    txtAMEDASDir.BackColor = Color.LightGray;
                    btnAMEDASDir.Enabled = false;
                }
                else
                    if (cmbMissingType.SelectedIndex == 1)
                    {
                        // The path shown comes from Common, not from earlier box text, so it
                        // reflects the last load or save rather than unsaved typing.
                        txtAMEDASDir.Text = Common.DEF_INPUT_AMEDAS_DIR;
                        txtAMEDASDir.Enabled = true;
                        txtAMEDASDir.BackColor = Color.White;
                        btnAMEDASDir.Enabled = true;
                    }
            }
            catch (Exception ex)
            {
                // Exceptions here are caught and discarded without any message.
                string msg = ex.Message;
            }
        }
    }
}
