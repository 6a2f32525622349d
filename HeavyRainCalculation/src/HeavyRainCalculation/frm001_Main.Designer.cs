namespace HeavyRainCalculation
{
    public partial class frm001_Main : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm001_Main));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbTimeType = new System.Windows.Forms.ComboBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.btnAMEDASDir = new System.Windows.Forms.Button();
            this.label94 = new System.Windows.Forms.Label();
            this.cmbMissingType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAMEDASDir = new System.Windows.Forms.TextBox();
            this.numKeidoE = new System.Windows.Forms.NumericUpDown();
            this.label90 = new System.Windows.Forms.Label();
            this.numIdoE = new System.Windows.Forms.NumericUpDown();
            this.btnXRAINDir = new System.Windows.Forms.Button();
            this.label95 = new System.Windows.Forms.Label();
            this.txtXRAINDir = new System.Windows.Forms.TextBox();
            this.numKeidoS = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numIdoS = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkGeology = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numP1B3 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numP1B2 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numP1B1 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numP1A4 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numP1A3 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numP1A2 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numP1A1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numP1L4 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numP1L3 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numP1L2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numP1L1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numP2B3 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numP2B2 = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numP2B1 = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.numP2A4 = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.numP2A3 = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.numP2A2 = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.numP2A1 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.numP2L4 = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.numP2L3 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.numP2L2 = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.numP2L1 = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.numP3B3 = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.numP3B2 = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.numP3B1 = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.numP3A4 = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.numP3A3 = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.numP3A2 = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.numP3A1 = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.numP3L4 = new System.Windows.Forms.NumericUpDown();
            this.label49 = new System.Windows.Forms.Label();
            this.numP3L3 = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.numP3L2 = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.numP3L1 = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.numP4B3 = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.numP4B2 = new System.Windows.Forms.NumericUpDown();
            this.label58 = new System.Windows.Forms.Label();
            this.numP4B1 = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.numP4A4 = new System.Windows.Forms.NumericUpDown();
            this.label61 = new System.Windows.Forms.Label();
            this.numP4A3 = new System.Windows.Forms.NumericUpDown();
            this.label62 = new System.Windows.Forms.Label();
            this.numP4A2 = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.numP4A1 = new System.Windows.Forms.NumericUpDown();
            this.label64 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label65 = new System.Windows.Forms.Label();
            this.numP4L4 = new System.Windows.Forms.NumericUpDown();
            this.label66 = new System.Windows.Forms.Label();
            this.numP4L3 = new System.Windows.Forms.NumericUpDown();
            this.label67 = new System.Windows.Forms.Label();
            this.numP4L2 = new System.Windows.Forms.NumericUpDown();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.numP4L1 = new System.Windows.Forms.NumericUpDown();
            this.label72 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.numP5B3 = new System.Windows.Forms.NumericUpDown();
            this.label74 = new System.Windows.Forms.Label();
            this.numP5B2 = new System.Windows.Forms.NumericUpDown();
            this.label75 = new System.Windows.Forms.Label();
            this.numP5B1 = new System.Windows.Forms.NumericUpDown();
            this.label76 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label77 = new System.Windows.Forms.Label();
            this.numP5A4 = new System.Windows.Forms.NumericUpDown();
            this.label78 = new System.Windows.Forms.Label();
            this.numP5A3 = new System.Windows.Forms.NumericUpDown();
            this.label79 = new System.Windows.Forms.Label();
            this.numP5A2 = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.numP5A1 = new System.Windows.Forms.NumericUpDown();
            this.label81 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label82 = new System.Windows.Forms.Label();
            this.numP5L4 = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.numP5L3 = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.numP5L2 = new System.Windows.Forms.NumericUpDown();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.numP5L1 = new System.Windows.Forms.NumericUpDown();
            this.label89 = new System.Windows.Forms.Label();
            this.numResetTime = new System.Windows.Forms.NumericUpDown();
            this.lblResetTime = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.numRainfallTime1 = new System.Windows.Forms.NumericUpDown();
            this.lblRainfallTime1 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.btnESRIDir = new System.Windows.Forms.Button();
            this.numLowereLimit = new System.Windows.Forms.NumericUpDown();
            this.txtESRIDir = new System.Windows.Forms.TextBox();
            this.lblLowereLimit = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.btnExec = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkOutput4 = new System.Windows.Forms.CheckBox();
            this.chkOutput3 = new System.Windows.Forms.CheckBox();
            this.chkOutput2 = new System.Windows.Forms.CheckBox();
            this.chkOutput1 = new System.Windows.Forms.CheckBox();
            this.chkSTOP = new System.Windows.Forms.CheckBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeidoE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdoE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeidoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdoS)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResetTime)).BeginInit();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRainfallTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowereLimit)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTimeType);
            this.groupBox1.Controls.Add(this.groupBox21);
            this.groupBox1.Controls.Add(this.label97);
            this.groupBox1.Controls.Add(this.label93);
            this.groupBox1.Controls.Add(this.label96);
            this.groupBox1.Controls.Add(this.btnAMEDASDir);
            this.groupBox1.Controls.Add(this.label94);
            this.groupBox1.Controls.Add(this.cmbMissingType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtAMEDASDir);
            this.groupBox1.Controls.Add(this.numKeidoE);
            this.groupBox1.Controls.Add(this.label90);
            this.groupBox1.Controls.Add(this.numIdoE);
            this.groupBox1.Controls.Add(this.btnXRAINDir);
            this.groupBox1.Controls.Add(this.label95);
            this.groupBox1.Controls.Add(this.txtXRAINDir);
            this.groupBox1.Controls.Add(this.numKeidoS);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numIdoS);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(585, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "入力雨量データ・ファイル(XRAIN)フォルダ指定";
            // 
            // cmbTimeType
            // 
            this.cmbTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeType.FormattingEnabled = true;
            this.cmbTimeType.Items.AddRange(new object[] {
            "XRAIN 線形補間",
            "AMEDAS線形補間"});
            this.cmbTimeType.Location = new System.Drawing.Point(101, 51);
            this.cmbTimeType.Name = "cmbTimeType";
            this.cmbTimeType.Size = new System.Drawing.Size(93, 23);
            this.cmbTimeType.TabIndex = 41;
            // 
            // groupBox21
            // 
            this.groupBox21.BackColor = System.Drawing.Color.Blue;
            this.groupBox21.Location = new System.Drawing.Point(6, 118);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(575, 2);
            this.groupBox21.TabIndex = 54;
            this.groupBox21.TabStop = false;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(521, 88);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(19, 15);
            this.label97.TabIndex = 40;
            this.label97.Text = "Ｅ";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(9, 126);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(302, 15);
            this.label93.TabIndex = 29;
            this.label93.Text = "入力雨量データ・ファイル(AMEDAS解析雨量)フォルダ指定：\r\n";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(521, 54);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(19, 15);
            this.label96.TabIndex = 39;
            this.label96.Text = "Ｅ";
            // 
            // btnAMEDASDir
            // 
            this.btnAMEDASDir.Location = new System.Drawing.Point(525, 143);
            this.btnAMEDASDir.Name = "btnAMEDASDir";
            this.btnAMEDASDir.Size = new System.Drawing.Size(50, 23);
            this.btnAMEDASDir.TabIndex = 26;
            this.btnAMEDASDir.Text = "....";
            this.btnAMEDASDir.UseVisualStyleBackColor = true;
            this.btnAMEDASDir.Click += new System.EventHandler(this.btnAMEDASDir_Click);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(415, 88);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(19, 15);
            this.label94.TabIndex = 38;
            this.label94.Text = "Ｎ";
            // 
            // cmbMissingType
            // 
            this.cmbMissingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMissingType.FormattingEnabled = true;
            this.cmbMissingType.Items.AddRange(new object[] {
            "XRAIN 線形補間",
            "AMEDAS線形補間"});
            this.cmbMissingType.Location = new System.Drawing.Point(101, 84);
            this.cmbMissingType.Name = "cmbMissingType";
            this.cmbMissingType.Size = new System.Drawing.Size(121, 23);
            this.cmbMissingType.TabIndex = 27;
            this.cmbMissingType.SelectedIndexChanged += new System.EventHandler(this.cmbMissingType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(415, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "Ｎ";
            // 
            // txtAMEDASDir
            // 
            this.txtAMEDASDir.BackColor = System.Drawing.Color.White;
            this.txtAMEDASDir.ForeColor = System.Drawing.Color.Black;
            this.txtAMEDASDir.Location = new System.Drawing.Point(8, 144);
            this.txtAMEDASDir.Name = "txtAMEDASDir";
            this.txtAMEDASDir.Size = new System.Drawing.Size(511, 23);
            this.txtAMEDASDir.TabIndex = 25;
            // 
            // numKeidoE
            // 
            this.numKeidoE.DecimalPlaces = 4;
            this.numKeidoE.Location = new System.Drawing.Point(437, 86);
            this.numKeidoE.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numKeidoE.Name = "numKeidoE";
            this.numKeidoE.Size = new System.Drawing.Size(82, 23);
            this.numKeidoE.TabIndex = 36;
            this.numKeidoE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKeidoE.Value = new decimal(new int[] { 1330000, 0, 0, 262144 });
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(5, 88);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(101, 15);
            this.label90.TabIndex = 28;
            this.label90.Text = "欠測の補間方法：";
            // 
            // numIdoE
            // 
            this.numIdoE.DecimalPlaces = 4;
            this.numIdoE.Location = new System.Drawing.Point(331, 86);
            this.numIdoE.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numIdoE.Name = "numIdoE";
            this.numIdoE.Size = new System.Drawing.Size(82, 23);
            this.numIdoE.TabIndex = 34;
            this.numIdoE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIdoE.Value = new decimal(new int[] { 340458, 0, 0, 262144 });
            // 
            // btnXRAINDir
            // 
            this.btnXRAINDir.Location = new System.Drawing.Point(523, 17);
            this.btnXRAINDir.Name = "btnXRAINDir";
            this.btnXRAINDir.Size = new System.Drawing.Size(50, 23);
            this.btnXRAINDir.TabIndex = 26;
            this.btnXRAINDir.Text = "....";
            this.btnXRAINDir.UseVisualStyleBackColor = true;
            this.btnXRAINDir.Click += new System.EventHandler(this.btnXRAINDir_Click);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(282, 88);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(43, 15);
            this.label95.TabIndex = 33;
            this.label95.Text = "南東端";
            // 
            // txtXRAINDir
            // 
            this.txtXRAINDir.BackColor = System.Drawing.Color.White;
            this.txtXRAINDir.ForeColor = System.Drawing.Color.Black;
            this.txtXRAINDir.Location = new System.Drawing.Point(6, 18);
            this.txtXRAINDir.Name = "txtXRAINDir";
            this.txtXRAINDir.Size = new System.Drawing.Size(511, 23);
            this.txtXRAINDir.TabIndex = 25;
            // 
            // numKeidoS
            // 
            this.numKeidoS.DecimalPlaces = 4;
            this.numKeidoS.Location = new System.Drawing.Point(435, 52);
            this.numKeidoS.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numKeidoS.Name = "numKeidoS";
            this.numKeidoS.Size = new System.Drawing.Size(84, 23);
            this.numKeidoS.TabIndex = 32;
            this.numKeidoS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKeidoS.Value = new decimal(new int[] { 1322250, 0, 0, 262144 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 27;
            this.label1.Text = "観測間隔(分)  ：";
            // 
            // numIdoS
            // 
            this.numIdoS.DecimalPlaces = 4;
            this.numIdoS.Location = new System.Drawing.Point(331, 52);
            this.numIdoS.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numIdoS.Name = "numIdoS";
            this.numIdoS.Size = new System.Drawing.Size(82, 23);
            this.numIdoS.TabIndex = 30;
            this.numIdoS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIdoS.Value = new decimal(new int[] { 345500, 0, 0, 262144 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 15);
            this.label2.TabIndex = 29;
            this.label2.Text = "計測位置：\u3000北西端";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkGeology);
            this.groupBox3.Controls.Add(this.tabControl1);
            this.groupBox3.Location = new System.Drawing.Point(600, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(466, 305);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "土壌雨量指数パラメーター設定";
            // 
            // chkGeology
            // 
            this.chkGeology.AutoSize = true;
            this.chkGeology.Location = new System.Drawing.Point(30, 280);
            this.chkGeology.Name = "chkGeology";
            this.chkGeology.Size = new System.Drawing.Size(108, 19);
            this.chkGeology.TabIndex = 32;
            this.chkGeology.Text = "地質区分の有無";
            this.chkGeology.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(5, 22);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(454, 250);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(446, 222);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "区分-1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.numP1B3);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.numP1B2);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.numP1B1);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.numP1A4);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.numP1A3);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.numP1A2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.numP1A1);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.numP1L4);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.numP1L3);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.numP1L2);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.numP1L1);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(433, 210);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "土壌雨量指数 (1)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(319, 176);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 15);
            this.label21.TabIndex = 60;
            this.label21.Text = "β3";
            // 
            // numP1B3
            // 
            this.numP1B3.DecimalPlaces = 2;
            this.numP1B3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1B3.Location = new System.Drawing.Point(346, 174);
            this.numP1B3.Name = "numP1B3";
            this.numP1B3.Size = new System.Drawing.Size(63, 23);
            this.numP1B3.TabIndex = 59;
            this.numP1B3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1B3.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(218, 176);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(21, 15);
            this.label20.TabIndex = 58;
            this.label20.Text = "β2";
            // 
            // numP1B2
            // 
            this.numP1B2.DecimalPlaces = 2;
            this.numP1B2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1B2.Location = new System.Drawing.Point(245, 174);
            this.numP1B2.Name = "numP1B2";
            this.numP1B2.Size = new System.Drawing.Size(63, 23);
            this.numP1B2.TabIndex = 57;
            this.numP1B2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1B2.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(118, 176);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 15);
            this.label19.TabIndex = 56;
            this.label19.Text = "β1";
            // 
            // numP1B1
            // 
            this.numP1B1.DecimalPlaces = 2;
            this.numP1B1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1B1.Location = new System.Drawing.Point(145, 174);
            this.numP1B1.Name = "numP1B1";
            this.numP1B1.Size = new System.Drawing.Size(63, 23);
            this.numP1B1.TabIndex = 55;
            this.numP1B1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1B1.Value = new decimal(new int[] { 12, 0, 0, 131072 });
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 182);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 15);
            this.label18.TabIndex = 54;
            this.label18.Text = "浸透係数(1/hr)";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(12, 163);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(415, 2);
            this.groupBox6.TabIndex = 53;
            this.groupBox6.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(319, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 15);
            this.label17.TabIndex = 52;
            this.label17.Text = "α4";
            // 
            // numP1A4
            // 
            this.numP1A4.DecimalPlaces = 2;
            this.numP1A4.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1A4.Location = new System.Drawing.Point(346, 118);
            this.numP1A4.Name = "numP1A4";
            this.numP1A4.Size = new System.Drawing.Size(63, 23);
            this.numP1A4.TabIndex = 51;
            this.numP1A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1A4.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(218, 120);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 15);
            this.label16.TabIndex = 50;
            this.label16.Text = "α3";
            // 
            // numP1A3
            // 
            this.numP1A3.DecimalPlaces = 2;
            this.numP1A3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1A3.Location = new System.Drawing.Point(245, 118);
            this.numP1A3.Name = "numP1A3";
            this.numP1A3.Size = new System.Drawing.Size(63, 23);
            this.numP1A3.TabIndex = 49;
            this.numP1A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1A3.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(118, 136);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 15);
            this.label15.TabIndex = 48;
            this.label15.Text = "α2";
            // 
            // numP1A2
            // 
            this.numP1A2.DecimalPlaces = 2;
            this.numP1A2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1A2.Location = new System.Drawing.Point(145, 134);
            this.numP1A2.Name = "numP1A2";
            this.numP1A2.Size = new System.Drawing.Size(63, 23);
            this.numP1A2.TabIndex = 47;
            this.numP1A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1A2.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(118, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 15);
            this.label14.TabIndex = 46;
            this.label14.Text = "α1";
            // 
            // numP1A1
            // 
            this.numP1A1.DecimalPlaces = 2;
            this.numP1A1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP1A1.Location = new System.Drawing.Point(145, 105);
            this.numP1A1.Name = "numP1A1";
            this.numP1A1.Size = new System.Drawing.Size(63, 23);
            this.numP1A1.TabIndex = 45;
            this.numP1A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1A1.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 126);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 15);
            this.label13.TabIndex = 44;
            this.label13.Text = "流出係数(1/hr)";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(12, 97);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(415, 2);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(319, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 15);
            this.label12.TabIndex = 42;
            this.label12.Text = "L4";
            // 
            // numP1L4
            // 
            this.numP1L4.Location = new System.Drawing.Point(346, 53);
            this.numP1L4.Name = "numP1L4";
            this.numP1L4.Size = new System.Drawing.Size(63, 23);
            this.numP1L4.TabIndex = 41;
            this.numP1L4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1L4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(218, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 15);
            this.label11.TabIndex = 40;
            this.label11.Text = "L3";
            // 
            // numP1L3
            // 
            this.numP1L3.Location = new System.Drawing.Point(245, 53);
            this.numP1L3.Name = "numP1L3";
            this.numP1L3.Size = new System.Drawing.Size(63, 23);
            this.numP1L3.TabIndex = 39;
            this.numP1L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1L3.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(118, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 15);
            this.label10.TabIndex = 38;
            this.label10.Text = "L2";
            // 
            // numP1L2
            // 
            this.numP1L2.Location = new System.Drawing.Point(145, 68);
            this.numP1L2.Name = "numP1L2";
            this.numP1L2.Size = new System.Drawing.Size(63, 23);
            this.numP1L2.TabIndex = 37;
            this.numP1L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1L2.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(118, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 15);
            this.label9.TabIndex = 36;
            this.label9.Text = "L1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(353, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 15);
            this.label8.TabIndex = 35;
            this.label8.Text = "三段目";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(254, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 34;
            this.label7.Text = "二段目";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 33;
            this.label6.Text = "一段目";
            // 
            // numP1L1
            // 
            this.numP1L1.Location = new System.Drawing.Point(145, 39);
            this.numP1L1.Name = "numP1L1";
            this.numP1L1.Size = new System.Drawing.Size(63, 23);
            this.numP1L1.TabIndex = 32;
            this.numP1L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP1L1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 15);
            this.label5.TabIndex = 31;
            this.label5.Text = "流出孔の高さ(mm)";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(446, 222);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "区分-2";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.numP2B3);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.numP2B2);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.numP2B1);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.numP2A4);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.numP2A3);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.numP2A2);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.numP2A1);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.numP2L4);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.numP2L3);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.numP2L2);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Controls.Add(this.numP2L1);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(540, 208);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "土壌雨量指数 (2)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(319, 176);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 15);
            this.label22.TabIndex = 60;
            this.label22.Text = "β3";
            // 
            // numP2B3
            // 
            this.numP2B3.DecimalPlaces = 2;
            this.numP2B3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2B3.Location = new System.Drawing.Point(346, 174);
            this.numP2B3.Name = "numP2B3";
            this.numP2B3.Size = new System.Drawing.Size(63, 23);
            this.numP2B3.TabIndex = 59;
            this.numP2B3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2B3.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(218, 176);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 15);
            this.label23.TabIndex = 58;
            this.label23.Text = "β2";
            // 
            // numP2B2
            // 
            this.numP2B2.DecimalPlaces = 2;
            this.numP2B2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2B2.Location = new System.Drawing.Point(245, 174);
            this.numP2B2.Name = "numP2B2";
            this.numP2B2.Size = new System.Drawing.Size(63, 23);
            this.numP2B2.TabIndex = 57;
            this.numP2B2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2B2.Value = new decimal(new int[] { 8, 0, 0, 131072 });
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(118, 176);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(21, 15);
            this.label24.TabIndex = 56;
            this.label24.Text = "β1";
            // 
            // numP2B1
            // 
            this.numP2B1.DecimalPlaces = 2;
            this.numP2B1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2B1.Location = new System.Drawing.Point(145, 174);
            this.numP2B1.Name = "numP2B1";
            this.numP2B1.Size = new System.Drawing.Size(63, 23);
            this.numP2B1.TabIndex = 55;
            this.numP2B1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2B1.Value = new decimal(new int[] { 12, 0, 0, 131072 });
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 182);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 15);
            this.label25.TabIndex = 54;
            this.label25.Text = "浸透係数(1/hr)";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Blue;
            this.groupBox8.Location = new System.Drawing.Point(12, 163);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(515, 2);
            this.groupBox8.TabIndex = 53;
            this.groupBox8.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(319, 120);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(21, 15);
            this.label26.TabIndex = 52;
            this.label26.Text = "α4";
            // 
            // numP2A4
            // 
            this.numP2A4.DecimalPlaces = 2;
            this.numP2A4.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2A4.Location = new System.Drawing.Point(346, 118);
            this.numP2A4.Name = "numP2A4";
            this.numP2A4.Size = new System.Drawing.Size(63, 23);
            this.numP2A4.TabIndex = 51;
            this.numP2A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2A4.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(218, 120);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(21, 15);
            this.label27.TabIndex = 50;
            this.label27.Text = "α3";
            // 
            // numP2A3
            // 
            this.numP2A3.DecimalPlaces = 2;
            this.numP2A3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2A3.Location = new System.Drawing.Point(245, 118);
            this.numP2A3.Name = "numP2A3";
            this.numP2A3.Size = new System.Drawing.Size(63, 23);
            this.numP2A3.TabIndex = 49;
            this.numP2A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2A3.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(118, 136);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(21, 15);
            this.label28.TabIndex = 48;
            this.label28.Text = "α2";
            // 
            // numP2A2
            // 
            this.numP2A2.DecimalPlaces = 2;
            this.numP2A2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2A2.Location = new System.Drawing.Point(145, 134);
            this.numP2A2.Name = "numP2A2";
            this.numP2A2.Size = new System.Drawing.Size(63, 23);
            this.numP2A2.TabIndex = 47;
            this.numP2A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2A2.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(118, 107);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(21, 15);
            this.label29.TabIndex = 46;
            this.label29.Text = "α1";
            // 
            // numP2A1
            // 
            this.numP2A1.DecimalPlaces = 2;
            this.numP2A1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP2A1.Location = new System.Drawing.Point(145, 105);
            this.numP2A1.Name = "numP2A1";
            this.numP2A1.Size = new System.Drawing.Size(63, 23);
            this.numP2A1.TabIndex = 45;
            this.numP2A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2A1.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 126);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(89, 15);
            this.label30.TabIndex = 44;
            this.label30.Text = "流出係数(1/hr)";
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.Blue;
            this.groupBox9.Location = new System.Drawing.Point(12, 97);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(515, 2);
            this.groupBox9.TabIndex = 43;
            this.groupBox9.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(319, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(21, 15);
            this.label31.TabIndex = 42;
            this.label31.Text = "L4";
            // 
            // numP2L4
            // 
            this.numP2L4.Location = new System.Drawing.Point(346, 53);
            this.numP2L4.Name = "numP2L4";
            this.numP2L4.Size = new System.Drawing.Size(63, 23);
            this.numP2L4.TabIndex = 41;
            this.numP2L4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2L4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(218, 55);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(21, 15);
            this.label32.TabIndex = 40;
            this.label32.Text = "L3";
            // 
            // numP2L3
            // 
            this.numP2L3.Location = new System.Drawing.Point(245, 53);
            this.numP2L3.Name = "numP2L3";
            this.numP2L3.Size = new System.Drawing.Size(63, 23);
            this.numP2L3.TabIndex = 39;
            this.numP2L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2L3.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(118, 70);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(21, 15);
            this.label33.TabIndex = 38;
            this.label33.Text = "L2";
            // 
            // numP2L2
            // 
            this.numP2L2.Location = new System.Drawing.Point(145, 68);
            this.numP2L2.Name = "numP2L2";
            this.numP2L2.Size = new System.Drawing.Size(63, 23);
            this.numP2L2.TabIndex = 37;
            this.numP2L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2L2.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(118, 41);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(21, 15);
            this.label34.TabIndex = 36;
            this.label34.Text = "L1";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(353, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(43, 15);
            this.label35.TabIndex = 35;
            this.label35.Text = "三段目";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(254, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(43, 15);
            this.label36.TabIndex = 34;
            this.label36.Text = "二段目";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(142, 19);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(43, 15);
            this.label37.TabIndex = 33;
            this.label37.Text = "一段目";
            // 
            // numP2L1
            // 
            this.numP2L1.Location = new System.Drawing.Point(145, 39);
            this.numP2L1.Name = "numP2L1";
            this.numP2L1.Size = new System.Drawing.Size(63, 23);
            this.numP2L1.TabIndex = 32;
            this.numP2L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP2L1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 55);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(107, 15);
            this.label38.TabIndex = 31;
            this.label38.Text = "流出孔の高さ(mm)";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(446, 222);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "区分-3";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label39);
            this.groupBox10.Controls.Add(this.numP3B3);
            this.groupBox10.Controls.Add(this.label40);
            this.groupBox10.Controls.Add(this.numP3B2);
            this.groupBox10.Controls.Add(this.label41);
            this.groupBox10.Controls.Add(this.numP3B1);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.numP3A4);
            this.groupBox10.Controls.Add(this.label44);
            this.groupBox10.Controls.Add(this.numP3A3);
            this.groupBox10.Controls.Add(this.label45);
            this.groupBox10.Controls.Add(this.numP3A2);
            this.groupBox10.Controls.Add(this.label46);
            this.groupBox10.Controls.Add(this.numP3A1);
            this.groupBox10.Controls.Add(this.label47);
            this.groupBox10.Controls.Add(this.groupBox12);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.numP3L4);
            this.groupBox10.Controls.Add(this.label49);
            this.groupBox10.Controls.Add(this.numP3L3);
            this.groupBox10.Controls.Add(this.label50);
            this.groupBox10.Controls.Add(this.numP3L2);
            this.groupBox10.Controls.Add(this.label51);
            this.groupBox10.Controls.Add(this.label52);
            this.groupBox10.Controls.Add(this.label53);
            this.groupBox10.Controls.Add(this.label54);
            this.groupBox10.Controls.Add(this.numP3L1);
            this.groupBox10.Controls.Add(this.label55);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(540, 208);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "土壌雨量指数 (3)";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(319, 176);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(21, 15);
            this.label39.TabIndex = 60;
            this.label39.Text = "β3";
            // 
            // numP3B3
            // 
            this.numP3B3.DecimalPlaces = 2;
            this.numP3B3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP3B3.Location = new System.Drawing.Point(346, 174);
            this.numP3B3.Name = "numP3B3";
            this.numP3B3.Size = new System.Drawing.Size(63, 23);
            this.numP3B3.TabIndex = 59;
            this.numP3B3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3B3.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(218, 176);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(21, 15);
            this.label40.TabIndex = 58;
            this.label40.Text = "β2";
            // 
            // numP3B2
            // 
            this.numP3B2.DecimalPlaces = 2;
            this.numP3B2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP3B2.Location = new System.Drawing.Point(245, 174);
            this.numP3B2.Name = "numP3B2";
            this.numP3B2.Size = new System.Drawing.Size(63, 23);
            this.numP3B2.TabIndex = 57;
            this.numP3B2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3B2.Value = new decimal(new int[] { 8, 0, 0, 131072 });
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(118, 176);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(21, 15);
            this.label41.TabIndex = 56;
            this.label41.Text = "β1";
            // 
            // numP3B1
            // 
            this.numP3B1.DecimalPlaces = 2;
            this.numP3B1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP3B1.Location = new System.Drawing.Point(145, 174);
            this.numP3B1.Name = "numP3B1";
            this.numP3B1.Size = new System.Drawing.Size(63, 23);
            this.numP3B1.TabIndex = 55;
            this.numP3B1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3B1.Value = new decimal(new int[] { 12, 0, 0, 131072 });
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 182);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(89, 15);
            this.label42.TabIndex = 54;
            this.label42.Text = "浸透係数(1/hr)";
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.Blue;
            this.groupBox11.Location = new System.Drawing.Point(12, 163);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(515, 2);
            this.groupBox11.TabIndex = 53;
            this.groupBox11.TabStop = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(319, 120);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(21, 15);
            this.label43.TabIndex = 52;
            this.label43.Text = "α4";
            // 
            // numP3A4
            // 
            this.numP3A4.DecimalPlaces = 2;
            this.numP3A4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP3A4.Location = new System.Drawing.Point(346, 118);
            this.numP3A4.Name = "numP3A4";
            this.numP3A4.Size = new System.Drawing.Size(63, 23);
            this.numP3A4.TabIndex = 51;
            this.numP3A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3A4.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(218, 120);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(21, 15);
            this.label44.TabIndex = 50;
            this.label44.Text = "α3";
            // 
            // numP3A3
            // 
            this.numP3A3.DecimalPlaces = 2;
            this.numP3A3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP3A3.Location = new System.Drawing.Point(245, 118);
            this.numP3A3.Name = "numP3A3";
            this.numP3A3.Size = new System.Drawing.Size(63, 23);
            this.numP3A3.TabIndex = 49;
            this.numP3A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3A3.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(118, 136);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(21, 15);
            this.label45.TabIndex = 48;
            this.label45.Text = "α2";
            // 
            // numP3A2
            // 
            this.numP3A2.DecimalPlaces = 2;
            this.numP3A2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP3A2.Location = new System.Drawing.Point(145, 134);
            this.numP3A2.Name = "numP3A2";
            this.numP3A2.Size = new System.Drawing.Size(63, 23);
            this.numP3A2.TabIndex = 47;
            this.numP3A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3A2.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(118, 107);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(21, 15);
            this.label46.TabIndex = 46;
            this.label46.Text = "α1";
            // 
            // numP3A1
            // 
            this.numP3A1.DecimalPlaces = 2;
            this.numP3A1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP3A1.Location = new System.Drawing.Point(145, 105);
            this.numP3A1.Name = "numP3A1";
            this.numP3A1.Size = new System.Drawing.Size(63, 23);
            this.numP3A1.TabIndex = 45;
            this.numP3A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3A1.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(12, 126);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(89, 15);
            this.label47.TabIndex = 44;
            this.label47.Text = "流出係数(1/hr)";
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.Blue;
            this.groupBox12.Location = new System.Drawing.Point(12, 97);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(515, 2);
            this.groupBox12.TabIndex = 43;
            this.groupBox12.TabStop = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(319, 55);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(21, 15);
            this.label48.TabIndex = 42;
            this.label48.Text = "L4";
            // 
            // numP3L4
            // 
            this.numP3L4.Location = new System.Drawing.Point(346, 53);
            this.numP3L4.Name = "numP3L4";
            this.numP3L4.Size = new System.Drawing.Size(63, 23);
            this.numP3L4.TabIndex = 41;
            this.numP3L4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3L4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(218, 55);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(21, 15);
            this.label49.TabIndex = 40;
            this.label49.Text = "L3";
            // 
            // numP3L3
            // 
            this.numP3L3.Location = new System.Drawing.Point(245, 53);
            this.numP3L3.Name = "numP3L3";
            this.numP3L3.Size = new System.Drawing.Size(63, 23);
            this.numP3L3.TabIndex = 39;
            this.numP3L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3L3.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(118, 70);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 15);
            this.label50.TabIndex = 38;
            this.label50.Text = "L2";
            // 
            // numP3L2
            // 
            this.numP3L2.Location = new System.Drawing.Point(145, 68);
            this.numP3L2.Name = "numP3L2";
            this.numP3L2.Size = new System.Drawing.Size(63, 23);
            this.numP3L2.TabIndex = 37;
            this.numP3L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3L2.Value = new decimal(new int[] { 75, 0, 0, 0 });
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(118, 41);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(21, 15);
            this.label51.TabIndex = 36;
            this.label51.Text = "L1";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(353, 19);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(43, 15);
            this.label52.TabIndex = 35;
            this.label52.Text = "三段目";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(254, 19);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(43, 15);
            this.label53.TabIndex = 34;
            this.label53.Text = "二段目";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(142, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(43, 15);
            this.label54.TabIndex = 33;
            this.label54.Text = "一段目";
            // 
            // numP3L1
            // 
            this.numP3L1.Location = new System.Drawing.Point(145, 39);
            this.numP3L1.Name = "numP3L1";
            this.numP3L1.Size = new System.Drawing.Size(63, 23);
            this.numP3L1.TabIndex = 32;
            this.numP3L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP3L1.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(12, 55);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(107, 15);
            this.label55.TabIndex = 31;
            this.label55.Text = "流出孔の高さ(mm)";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(446, 222);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "区分-4";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label56);
            this.groupBox13.Controls.Add(this.numP4B3);
            this.groupBox13.Controls.Add(this.label57);
            this.groupBox13.Controls.Add(this.numP4B2);
            this.groupBox13.Controls.Add(this.label58);
            this.groupBox13.Controls.Add(this.numP4B1);
            this.groupBox13.Controls.Add(this.label59);
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Controls.Add(this.label60);
            this.groupBox13.Controls.Add(this.numP4A4);
            this.groupBox13.Controls.Add(this.label61);
            this.groupBox13.Controls.Add(this.numP4A3);
            this.groupBox13.Controls.Add(this.label62);
            this.groupBox13.Controls.Add(this.numP4A2);
            this.groupBox13.Controls.Add(this.label63);
            this.groupBox13.Controls.Add(this.numP4A1);
            this.groupBox13.Controls.Add(this.label64);
            this.groupBox13.Controls.Add(this.groupBox15);
            this.groupBox13.Controls.Add(this.label65);
            this.groupBox13.Controls.Add(this.numP4L4);
            this.groupBox13.Controls.Add(this.label66);
            this.groupBox13.Controls.Add(this.numP4L3);
            this.groupBox13.Controls.Add(this.label67);
            this.groupBox13.Controls.Add(this.numP4L2);
            this.groupBox13.Controls.Add(this.label68);
            this.groupBox13.Controls.Add(this.label69);
            this.groupBox13.Controls.Add(this.label70);
            this.groupBox13.Controls.Add(this.label71);
            this.groupBox13.Controls.Add(this.numP4L1);
            this.groupBox13.Controls.Add(this.label72);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(540, 208);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "土壌雨量指数 (4)";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(319, 176);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(21, 15);
            this.label56.TabIndex = 60;
            this.label56.Text = "β3";
            // 
            // numP4B3
            // 
            this.numP4B3.DecimalPlaces = 2;
            this.numP4B3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP4B3.Location = new System.Drawing.Point(346, 174);
            this.numP4B3.Name = "numP4B3";
            this.numP4B3.Size = new System.Drawing.Size(63, 23);
            this.numP4B3.TabIndex = 59;
            this.numP4B3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4B3.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(218, 176);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(21, 15);
            this.label57.TabIndex = 58;
            this.label57.Text = "β2";
            // 
            // numP4B2
            // 
            this.numP4B2.DecimalPlaces = 2;
            this.numP4B2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP4B2.Location = new System.Drawing.Point(245, 174);
            this.numP4B2.Name = "numP4B2";
            this.numP4B2.Size = new System.Drawing.Size(63, 23);
            this.numP4B2.TabIndex = 57;
            this.numP4B2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4B2.Value = new decimal(new int[] { 4, 0, 0, 131072 });
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(118, 176);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(21, 15);
            this.label58.TabIndex = 56;
            this.label58.Text = "β1";
            // 
            // numP4B1
            // 
            this.numP4B1.DecimalPlaces = 2;
            this.numP4B1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP4B1.Location = new System.Drawing.Point(145, 174);
            this.numP4B1.Name = "numP4B1";
            this.numP4B1.Size = new System.Drawing.Size(63, 23);
            this.numP4B1.TabIndex = 55;
            this.numP4B1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4B1.Value = new decimal(new int[] { 12, 0, 0, 131072 });
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 182);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(89, 15);
            this.label59.TabIndex = 54;
            this.label59.Text = "浸透係数(1/hr)";
            // 
            // groupBox14
            // 
            this.groupBox14.BackColor = System.Drawing.Color.Blue;
            this.groupBox14.Location = new System.Drawing.Point(12, 163);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(515, 2);
            this.groupBox14.TabIndex = 53;
            this.groupBox14.TabStop = false;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(319, 120);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(21, 15);
            this.label60.TabIndex = 52;
            this.label60.Text = "α4";
            // 
            // numP4A4
            // 
            this.numP4A4.DecimalPlaces = 2;
            this.numP4A4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP4A4.Location = new System.Drawing.Point(346, 118);
            this.numP4A4.Name = "numP4A4";
            this.numP4A4.Size = new System.Drawing.Size(63, 23);
            this.numP4A4.TabIndex = 51;
            this.numP4A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4A4.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(218, 120);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(21, 15);
            this.label61.TabIndex = 50;
            this.label61.Text = "α3";
            // 
            // numP4A3
            // 
            this.numP4A3.DecimalPlaces = 2;
            this.numP4A3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP4A3.Location = new System.Drawing.Point(245, 118);
            this.numP4A3.Name = "numP4A3";
            this.numP4A3.Size = new System.Drawing.Size(63, 23);
            this.numP4A3.TabIndex = 49;
            this.numP4A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4A3.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(118, 136);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(21, 15);
            this.label62.TabIndex = 48;
            this.label62.Text = "α2";
            // 
            // numP4A2
            // 
            this.numP4A2.DecimalPlaces = 2;
            this.numP4A2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP4A2.Location = new System.Drawing.Point(145, 134);
            this.numP4A2.Name = "numP4A2";
            this.numP4A2.Size = new System.Drawing.Size(63, 23);
            this.numP4A2.TabIndex = 47;
            this.numP4A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4A2.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(118, 107);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(21, 15);
            this.label63.TabIndex = 46;
            this.label63.Text = "α1";
            // 
            // numP4A1
            // 
            this.numP4A1.DecimalPlaces = 2;
            this.numP4A1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP4A1.Location = new System.Drawing.Point(145, 105);
            this.numP4A1.Name = "numP4A1";
            this.numP4A1.Size = new System.Drawing.Size(63, 23);
            this.numP4A1.TabIndex = 45;
            this.numP4A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4A1.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(12, 126);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(89, 15);
            this.label64.TabIndex = 44;
            this.label64.Text = "流出係数(1/hr)";
            // 
            // groupBox15
            // 
            this.groupBox15.BackColor = System.Drawing.Color.Blue;
            this.groupBox15.Location = new System.Drawing.Point(12, 97);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(515, 2);
            this.groupBox15.TabIndex = 43;
            this.groupBox15.TabStop = false;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(319, 55);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(21, 15);
            this.label65.TabIndex = 42;
            this.label65.Text = "L4";
            // 
            // numP4L4
            // 
            this.numP4L4.Location = new System.Drawing.Point(346, 53);
            this.numP4L4.Name = "numP4L4";
            this.numP4L4.Size = new System.Drawing.Size(63, 23);
            this.numP4L4.TabIndex = 41;
            this.numP4L4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4L4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(218, 55);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(21, 15);
            this.label66.TabIndex = 40;
            this.label66.Text = "L3";
            // 
            // numP4L3
            // 
            this.numP4L3.Location = new System.Drawing.Point(245, 53);
            this.numP4L3.Name = "numP4L3";
            this.numP4L3.Size = new System.Drawing.Size(63, 23);
            this.numP4L3.TabIndex = 39;
            this.numP4L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4L3.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(118, 70);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(21, 15);
            this.label67.TabIndex = 38;
            this.label67.Text = "L2";
            // 
            // numP4L2
            // 
            this.numP4L2.Location = new System.Drawing.Point(145, 68);
            this.numP4L2.Name = "numP4L2";
            this.numP4L2.Size = new System.Drawing.Size(63, 23);
            this.numP4L2.TabIndex = 37;
            this.numP4L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4L2.Value = new decimal(new int[] { 75, 0, 0, 0 });
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(118, 41);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(21, 15);
            this.label68.TabIndex = 36;
            this.label68.Text = "L1";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(353, 19);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(43, 15);
            this.label69.TabIndex = 35;
            this.label69.Text = "三段目";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(254, 19);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(43, 15);
            this.label70.TabIndex = 34;
            this.label70.Text = "二段目";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(142, 19);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(43, 15);
            this.label71.TabIndex = 33;
            this.label71.Text = "一段目";
            // 
            // numP4L1
            // 
            this.numP4L1.Location = new System.Drawing.Point(145, 39);
            this.numP4L1.Name = "numP4L1";
            this.numP4L1.Size = new System.Drawing.Size(63, 23);
            this.numP4L1.TabIndex = 32;
            this.numP4L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP4L1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(12, 55);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(107, 15);
            this.label72.TabIndex = 31;
            this.label72.Text = "流出孔の高さ(mm)";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage5.Controls.Add(this.groupBox16);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(446, 222);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "区分-5";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label73);
            this.groupBox16.Controls.Add(this.numP5B3);
            this.groupBox16.Controls.Add(this.label74);
            this.groupBox16.Controls.Add(this.numP5B2);
            this.groupBox16.Controls.Add(this.label75);
            this.groupBox16.Controls.Add(this.numP5B1);
            this.groupBox16.Controls.Add(this.label76);
            this.groupBox16.Controls.Add(this.groupBox17);
            this.groupBox16.Controls.Add(this.label77);
            this.groupBox16.Controls.Add(this.numP5A4);
            this.groupBox16.Controls.Add(this.label78);
            this.groupBox16.Controls.Add(this.numP5A3);
            this.groupBox16.Controls.Add(this.label79);
            this.groupBox16.Controls.Add(this.numP5A2);
            this.groupBox16.Controls.Add(this.label80);
            this.groupBox16.Controls.Add(this.numP5A1);
            this.groupBox16.Controls.Add(this.label81);
            this.groupBox16.Controls.Add(this.groupBox18);
            this.groupBox16.Controls.Add(this.label82);
            this.groupBox16.Controls.Add(this.numP5L4);
            this.groupBox16.Controls.Add(this.label83);
            this.groupBox16.Controls.Add(this.numP5L3);
            this.groupBox16.Controls.Add(this.label84);
            this.groupBox16.Controls.Add(this.numP5L2);
            this.groupBox16.Controls.Add(this.label85);
            this.groupBox16.Controls.Add(this.label86);
            this.groupBox16.Controls.Add(this.label87);
            this.groupBox16.Controls.Add(this.label88);
            this.groupBox16.Controls.Add(this.numP5L1);
            this.groupBox16.Controls.Add(this.label89);
            this.groupBox16.Location = new System.Drawing.Point(6, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(540, 208);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "土壌雨量指数 (5)";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(319, 176);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(21, 15);
            this.label73.TabIndex = 60;
            this.label73.Text = "β3";
            // 
            // numP5B3
            // 
            this.numP5B3.DecimalPlaces = 2;
            this.numP5B3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP5B3.Location = new System.Drawing.Point(346, 174);
            this.numP5B3.Name = "numP5B3";
            this.numP5B3.Size = new System.Drawing.Size(63, 23);
            this.numP5B3.TabIndex = 59;
            this.numP5B3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5B3.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(218, 176);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(21, 15);
            this.label74.TabIndex = 58;
            this.label74.Text = "β2";
            // 
            // numP5B2
            // 
            this.numP5B2.DecimalPlaces = 2;
            this.numP5B2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP5B2.Location = new System.Drawing.Point(245, 174);
            this.numP5B2.Name = "numP5B2";
            this.numP5B2.Size = new System.Drawing.Size(63, 23);
            this.numP5B2.TabIndex = 57;
            this.numP5B2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5B2.Value = new decimal(new int[] { 4, 0, 0, 131072 });
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(118, 176);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(21, 15);
            this.label75.TabIndex = 56;
            this.label75.Text = "β1";
            // 
            // numP5B1
            // 
            this.numP5B1.DecimalPlaces = 2;
            this.numP5B1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numP5B1.Location = new System.Drawing.Point(145, 174);
            this.numP5B1.Name = "numP5B1";
            this.numP5B1.Size = new System.Drawing.Size(63, 23);
            this.numP5B1.TabIndex = 55;
            this.numP5B1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5B1.Value = new decimal(new int[] { 12, 0, 0, 131072 });
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(12, 182);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(89, 15);
            this.label76.TabIndex = 54;
            this.label76.Text = "浸透係数(1/hr)";
            // 
            // groupBox17
            // 
            this.groupBox17.BackColor = System.Drawing.Color.Blue;
            this.groupBox17.Location = new System.Drawing.Point(12, 163);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(515, 2);
            this.groupBox17.TabIndex = 53;
            this.groupBox17.TabStop = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(319, 120);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(21, 15);
            this.label77.TabIndex = 52;
            this.label77.Text = "α4";
            // 
            // numP5A4
            // 
            this.numP5A4.DecimalPlaces = 2;
            this.numP5A4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP5A4.Location = new System.Drawing.Point(346, 118);
            this.numP5A4.Name = "numP5A4";
            this.numP5A4.Size = new System.Drawing.Size(63, 23);
            this.numP5A4.TabIndex = 51;
            this.numP5A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5A4.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(218, 120);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(21, 15);
            this.label78.TabIndex = 50;
            this.label78.Text = "α3";
            // 
            // numP5A3
            // 
            this.numP5A3.DecimalPlaces = 2;
            this.numP5A3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP5A3.Location = new System.Drawing.Point(245, 118);
            this.numP5A3.Name = "numP5A3";
            this.numP5A3.Size = new System.Drawing.Size(63, 23);
            this.numP5A3.TabIndex = 49;
            this.numP5A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5A3.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(118, 136);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(21, 15);
            this.label79.TabIndex = 48;
            this.label79.Text = "α2";
            // 
            // numP5A2
            // 
            this.numP5A2.DecimalPlaces = 2;
            this.numP5A2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP5A2.Location = new System.Drawing.Point(145, 134);
            this.numP5A2.Name = "numP5A2";
            this.numP5A2.Size = new System.Drawing.Size(63, 23);
            this.numP5A2.TabIndex = 47;
            this.numP5A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5A2.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(118, 107);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(21, 15);
            this.label80.TabIndex = 46;
            this.label80.Text = "α1";
            // 
            // numP5A1
            // 
            this.numP5A1.DecimalPlaces = 2;
            this.numP5A1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numP5A1.Location = new System.Drawing.Point(145, 105);
            this.numP5A1.Name = "numP5A1";
            this.numP5A1.Size = new System.Drawing.Size(63, 23);
            this.numP5A1.TabIndex = 45;
            this.numP5A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5A1.Value = new decimal(new int[] { 10, 0, 0, 131072 });
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(12, 126);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(89, 15);
            this.label81.TabIndex = 44;
            this.label81.Text = "流出係数(1/hr)";
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.Color.Blue;
            this.groupBox18.Location = new System.Drawing.Point(12, 97);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(515, 2);
            this.groupBox18.TabIndex = 43;
            this.groupBox18.TabStop = false;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(319, 55);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(21, 15);
            this.label82.TabIndex = 42;
            this.label82.Text = "L4";
            // 
            // numP5L4
            // 
            this.numP5L4.Location = new System.Drawing.Point(346, 53);
            this.numP5L4.Name = "numP5L4";
            this.numP5L4.Size = new System.Drawing.Size(63, 23);
            this.numP5L4.TabIndex = 41;
            this.numP5L4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5L4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(218, 55);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(21, 15);
            this.label83.TabIndex = 40;
            this.label83.Text = "L3";
            // 
            // numP5L3
            // 
            this.numP5L3.Location = new System.Drawing.Point(245, 53);
            this.numP5L3.Name = "numP5L3";
            this.numP5L3.Size = new System.Drawing.Size(63, 23);
            this.numP5L3.TabIndex = 39;
            this.numP5L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5L3.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(118, 70);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(21, 15);
            this.label84.TabIndex = 38;
            this.label84.Text = "L2";
            // 
            // numP5L2
            // 
            this.numP5L2.Location = new System.Drawing.Point(145, 68);
            this.numP5L2.Name = "numP5L2";
            this.numP5L2.Size = new System.Drawing.Size(63, 23);
            this.numP5L2.TabIndex = 37;
            this.numP5L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5L2.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(118, 41);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(21, 15);
            this.label85.TabIndex = 36;
            this.label85.Text = "L1";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(353, 19);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(43, 15);
            this.label86.TabIndex = 35;
            this.label86.Text = "三段目";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(254, 19);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(43, 15);
            this.label87.TabIndex = 34;
            this.label87.Text = "二段目";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(142, 19);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(43, 15);
            this.label88.TabIndex = 33;
            this.label88.Text = "一段目";
            // 
            // numP5L1
            // 
            this.numP5L1.Location = new System.Drawing.Point(145, 39);
            this.numP5L1.Name = "numP5L1";
            this.numP5L1.Size = new System.Drawing.Size(63, 23);
            this.numP5L1.TabIndex = 32;
            this.numP5L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numP5L1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(12, 55);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(107, 15);
            this.label89.TabIndex = 31;
            this.label89.Text = "流出孔の高さ(mm)";
            // 
            // numResetTime
            // 
            this.numResetTime.Location = new System.Drawing.Point(101, 31);
            this.numResetTime.Maximum = new decimal(new int[] { 10080, 0, 0, 0 });
            this.numResetTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numResetTime.Name = "numResetTime";
            this.numResetTime.Size = new System.Drawing.Size(63, 23);
            this.numResetTime.TabIndex = 30;
            this.numResetTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numResetTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblResetTime
            // 
            this.lblResetTime.AutoSize = true;
            this.lblResetTime.Location = new System.Drawing.Point(11, 33);
            this.lblResetTime.Name = "lblResetTime";
            this.lblResetTime.Size = new System.Drawing.Size(97, 15);
            this.lblResetTime.TabIndex = 29;
            this.lblResetTime.Text = "リセット期間(分)：";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.numRainfallTime1);
            this.groupBox19.Controls.Add(this.lblRainfallTime1);
            this.groupBox19.Controls.Add(this.label98);
            this.groupBox19.Controls.Add(this.btnESRIDir);
            this.groupBox19.Controls.Add(this.numLowereLimit);
            this.groupBox19.Controls.Add(this.txtESRIDir);
            this.groupBox19.Controls.Add(this.numResetTime);
            this.groupBox19.Controls.Add(this.lblLowereLimit);
            this.groupBox19.Controls.Add(this.lblResetTime);
            this.groupBox19.Location = new System.Drawing.Point(9, 191);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(585, 123);
            this.groupBox19.TabIndex = 32;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "出力条件";
            // 
            // numRainfallTime1
            // 
            this.numRainfallTime1.Location = new System.Drawing.Point(454, 33);
            this.numRainfallTime1.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.numRainfallTime1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRainfallTime1.Name = "numRainfallTime1";
            this.numRainfallTime1.Size = new System.Drawing.Size(63, 23);
            this.numRainfallTime1.TabIndex = 33;
            this.numRainfallTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRainfallTime1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRainfallTime1
            // 
            this.lblRainfallTime1.AutoSize = true;
            this.lblRainfallTime1.Location = new System.Drawing.Point(368, 35);
            this.lblRainfallTime1.Name = "lblRainfallTime1";
            this.lblRainfallTime1.Size = new System.Drawing.Size(89, 15);
            this.lblRainfallTime1.TabIndex = 32;
            this.lblRainfallTime1.Text = "時間雨量(時)：";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(11, 75);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(302, 15);
            this.label98.TabIndex = 31;
            this.label98.Text = "出力データ・ファイル(Esri ASCII ラスター形式)フォルダ指定：";
            // 
            // btnESRIDir
            // 
            this.btnESRIDir.Location = new System.Drawing.Point(526, 90);
            this.btnESRIDir.Name = "btnESRIDir";
            this.btnESRIDir.Size = new System.Drawing.Size(50, 23);
            this.btnESRIDir.TabIndex = 26;
            this.btnESRIDir.Text = "....";
            this.btnESRIDir.UseVisualStyleBackColor = true;
            this.btnESRIDir.Click += new System.EventHandler(this.btnESRIDir_Click);
            // 
            // numLowereLimit
            // 
            this.numLowereLimit.Location = new System.Drawing.Point(262, 31);
            this.numLowereLimit.Name = "numLowereLimit";
            this.numLowereLimit.Size = new System.Drawing.Size(63, 23);
            this.numLowereLimit.TabIndex = 30;
            this.numLowereLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLowereLimit.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // txtESRIDir
            // 
            this.txtESRIDir.BackColor = System.Drawing.Color.White;
            this.txtESRIDir.ForeColor = System.Drawing.Color.Black;
            this.txtESRIDir.Location = new System.Drawing.Point(9, 91);
            this.txtESRIDir.Name = "txtESRIDir";
            this.txtESRIDir.Size = new System.Drawing.Size(511, 23);
            this.txtESRIDir.TabIndex = 25;
            // 
            // lblLowereLimit
            // 
            this.lblLowereLimit.AutoSize = true;
            this.lblLowereLimit.Location = new System.Drawing.Point(187, 33);
            this.lblLowereLimit.Name = "lblLowereLimit";
            this.lblLowereLimit.Size = new System.Drawing.Size(79, 15);
            this.lblLowereLimit.TabIndex = 29;
            this.lblLowereLimit.Text = "雨量下限値：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 376);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1074, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(627, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "-";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripProgressBar1.RightToLeftLayout = true;
            this.toolStripProgressBar1.Size = new System.Drawing.Size(430, 16);
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(948, 320);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(118, 48);
            this.btnExec.TabIndex = 35;
            this.btnExec.Text = "変換実行";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkOutput4);
            this.groupBox2.Controls.Add(this.chkOutput3);
            this.groupBox2.Controls.Add(this.chkOutput2);
            this.groupBox2.Controls.Add(this.chkOutput1);
            this.groupBox2.Location = new System.Drawing.Point(9, 320);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(585, 47);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "計算の有無";
            // 
            // chkOutput4
            // 
            this.chkOutput4.AutoSize = true;
            this.chkOutput4.Checked = true;
            this.chkOutput4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOutput4.Location = new System.Drawing.Point(418, 23);
            this.chkOutput4.Name = "chkOutput4";
            this.chkOutput4.Size = new System.Drawing.Size(132, 19);
            this.chkOutput4.TabIndex = 3;
            this.chkOutput4.Text = "土壌雨量指数の最大\r\n";
            this.chkOutput4.UseVisualStyleBackColor = true;
            this.chkOutput4.CheckedChanged += new System.EventHandler(this.chkOutput4_CheckedChanged);
            // 
            // chkOutput3
            // 
            this.chkOutput3.AutoSize = true;
            this.chkOutput3.Checked = true;
            this.chkOutput3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOutput3.Location = new System.Drawing.Point(281, 23);
            this.chkOutput3.Name = "chkOutput3";
            this.chkOutput3.Size = new System.Drawing.Size(108, 19);
            this.chkOutput3.TabIndex = 2;
            this.chkOutput3.Text = "時間雨量の最大";
            this.chkOutput3.UseVisualStyleBackColor = true;
            this.chkOutput3.CheckedChanged += new System.EventHandler(this.chkOutput3_CheckedChanged);
            // 
            // chkOutput2
            // 
            this.chkOutput2.AutoSize = true;
            this.chkOutput2.Checked = true;
            this.chkOutput2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOutput2.Location = new System.Drawing.Point(130, 23);
            this.chkOutput2.Name = "chkOutput2";
            this.chkOutput2.Size = new System.Drawing.Size(132, 19);
            this.chkOutput2.TabIndex = 1;
            this.chkOutput2.Text = "４８時間雨量の最大";
            this.chkOutput2.UseVisualStyleBackColor = true;
            this.chkOutput2.CheckedChanged += new System.EventHandler(this.chkOutput2_CheckedChanged);
            // 
            // chkOutput1
            // 
            this.chkOutput1.AutoSize = true;
            this.chkOutput1.Checked = true;
            this.chkOutput1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOutput1.Location = new System.Drawing.Point(6, 23);
            this.chkOutput1.Name = "chkOutput1";
            this.chkOutput1.Size = new System.Drawing.Size(108, 19);
            this.chkOutput1.TabIndex = 0;
            this.chkOutput1.Text = "連続雨量の最大";
            this.chkOutput1.UseVisualStyleBackColor = true;
            this.chkOutput1.CheckedChanged += new System.EventHandler(this.chkOutput1_CheckedChanged);
            // 
            // chkSTOP
            // 
            this.chkSTOP.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSTOP.BackColor = System.Drawing.Color.Transparent;
            this.chkSTOP.Location = new System.Drawing.Point(824, 320);
            this.chkSTOP.Name = "chkSTOP";
            this.chkSTOP.Size = new System.Drawing.Size(118, 48);
            this.chkSTOP.TabIndex = 38;
            this.chkSTOP.Text = "変換中止";
            this.chkSTOP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSTOP.UseVisualStyleBackColor = false;
            this.chkSTOP.CheckedChanged += new System.EventHandler(this.chkSTOP_CheckedChanged);
            // 
            // lblStop
            // 
            this.lblStop.ForeColor = System.Drawing.Color.Red;
            this.lblStop.Location = new System.Drawing.Point(627, 352);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(196, 15);
            this.lblStop.TabIndex = 39;
            this.lblStop.Text = "   ";
            // 
            // frm001_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1074, 398);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.chkSTOP);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frm001_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "雨量データ整理プログラム";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKeidoE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdoE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeidoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdoS)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1A1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1L1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2A1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2L1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3A1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3L1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4A1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4L1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5A1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP5L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numResetTime)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRainfallTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowereLimit)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.ComboBox cmbMissingType;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Button btnXRAINDir;
        private System.Windows.Forms.TextBox txtXRAINDir;
        private System.Windows.Forms.NumericUpDown numKeidoE;
        private System.Windows.Forms.NumericUpDown numIdoE;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.NumericUpDown numKeidoS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numIdoS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Button btnAMEDASDir;
        private System.Windows.Forms.TextBox txtAMEDASDir;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numP1A4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numP1A3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numP1A2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numP1A1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numP1L4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numP1L3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numP1L2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numP1L1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkGeology;
        private System.Windows.Forms.ComboBox cmbTimeType;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numP2B3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numP2B2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numP2B1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numP2A4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numP2A3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numP2A2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numP2A1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown numP2L4;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numP2L3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numP2L2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numP2L1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown numP3B3;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown numP3B2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown numP3B1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numP3A4;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numP3A3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numP3A2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numP3A1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.NumericUpDown numP3L4;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.NumericUpDown numP3L3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown numP3L2;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown numP3L1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.NumericUpDown numP4B3;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.NumericUpDown numP4B2;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numP4B1;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.NumericUpDown numP4A4;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.NumericUpDown numP4A3;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.NumericUpDown numP4A2;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.NumericUpDown numP4A1;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.NumericUpDown numP4L4;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.NumericUpDown numP4L3;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.NumericUpDown numP4L2;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.NumericUpDown numP4L1;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown numP5B3;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.NumericUpDown numP5B2;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.NumericUpDown numP5B1;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.NumericUpDown numP5A4;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.NumericUpDown numP5A3;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.NumericUpDown numP5A2;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.NumericUpDown numP5A1;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.NumericUpDown numP5L4;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown numP5L3;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.NumericUpDown numP5L2;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.NumericUpDown numP5L1;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.NumericUpDown numResetTime;
        private System.Windows.Forms.Label lblResetTime;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Button btnESRIDir;
        private System.Windows.Forms.NumericUpDown numLowereLimit;
        private System.Windows.Forms.TextBox txtESRIDir;
        private System.Windows.Forms.Label lblLowereLimit;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.NumericUpDown numRainfallTime1;
        private System.Windows.Forms.Label lblRainfallTime1;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkOutput4;
        private System.Windows.Forms.CheckBox chkOutput3;
        private System.Windows.Forms.CheckBox chkOutput2;
        private System.Windows.Forms.CheckBox chkOutput1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.NumericUpDown numP1B3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numP1B2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numP1B1;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkSTOP;
        private System.Windows.Forms.Label lblStop;
    }

}
