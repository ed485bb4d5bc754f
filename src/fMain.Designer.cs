namespace P34
{
	partial class fMain
	{
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLang = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLangD = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLangE = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLangF = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLangI = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiQM = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiVersionSoftware = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsslMainLeft = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslMainRight = new System.Windows.Forms.ToolStripStatusLabel();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpEinstellungen = new System.Windows.Forms.TabPage();
			this.gbScale = new System.Windows.Forms.GroupBox();
			this.lUnitD = new System.Windows.Forms.Label();
			this.cbUnitD = new System.Windows.Forms.ComboBox();
			this.lScalDL = new System.Windows.Forms.Label();
			this.tbScalL = new System.Windows.Forms.TextBox();
			this.lScalDH = new System.Windows.Forms.Label();
			this.tbScalH = new System.Windows.Forms.TextBox();
			this.lSpanCorrection = new System.Windows.Forms.Label();
			this.tbSpanCorrection = new System.Windows.Forms.TextBox();
			this.cbPTComp = new System.Windows.Forms.CheckBox();
			this.gbPTComp = new System.Windows.Forms.GroupBox();
			this.lPTCTempSensor = new System.Windows.Forms.Label();
			this.rbPTCTemp020 = new System.Windows.Forms.RadioButton();
			this.rbPTCTemp420 = new System.Windows.Forms.RadioButton();
			this.lPTCTempScalL = new System.Windows.Forms.Label();
			this.tbPTCTempScalL = new System.Windows.Forms.TextBox();
			this.lPTCTempScalH = new System.Windows.Forms.Label();
			this.tbPTCTempScalH = new System.Windows.Forms.TextBox();
			this.cbPTCNorm = new System.Windows.Forms.CheckBox();
			this.lPTCNormT = new System.Windows.Forms.Label();
			this.tbPTCNormT = new System.Windows.Forms.TextBox();
			this.lPTCNormPAbs = new System.Windows.Forms.Label();
			this.tbPTCNormPAbs = new System.Windows.Forms.TextBox();
			this.gbOther = new System.Windows.Forms.GroupBox();
			this.lFilter = new System.Windows.Forms.Label();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.cbAutoNull = new System.Windows.Forms.CheckBox();
			this.tbAutoNull = new System.Windows.Forms.TextBox();
			this.bReadSettings = new System.Windows.Forms.Button();
			this.bSendSettings = new System.Windows.Forms.Button();
			this.bReadDefaultSettings = new System.Windows.Forms.Button();
			this.cbRefreshOnConnect = new System.Windows.Forms.CheckBox();
			this.cbRad = new System.Windows.Forms.CheckBox();
			this.gbRad = new System.Windows.Forms.GroupBox();
			this.gbRadUnit = new System.Windows.Forms.GroupBox();
			this.rbRadVS = new System.Windows.Forms.RadioButton();
			this.rbRadMF = new System.Windows.Forms.RadioButton();
			this.rbRadSG = new System.Windows.Forms.RadioButton();
			this.cbUnitRad = new System.Windows.Forms.ComboBox();
			this.gbRadScale = new System.Windows.Forms.GroupBox();
			this.rbRadKFactor = new System.Windows.Forms.RadioButton();
			this.rbRadList = new System.Windows.Forms.RadioButton();
			this.tbRadKFactor = new System.Windows.Forms.TextBox();
			this.nudRadList = new System.Windows.Forms.NumericUpDown();
			this.lRadScal = new System.Windows.Forms.Label();
			this.tbRadScalD = new System.Windows.Forms.TextBox();
			this.lRadScalD = new System.Windows.Forms.Label();
			this.lRadPfeile = new System.Windows.Forms.Label();
			this.tbRadScalRad = new System.Windows.Forms.TextBox();
			this.lRadScalRad = new System.Windows.Forms.Label();
			this.lSMU = new System.Windows.Forms.Label();
			this.tbSMU = new System.Windows.Forms.TextBox();
			this.dgvPTCList = new System.Windows.Forms.DataGridView();
			this.cRad = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.cbRelay1 = new System.Windows.Forms.CheckBox();
			this.gbRelay1 = new System.Windows.Forms.GroupBox();
			this.lRelay1Unit = new System.Windows.Forms.Label();
			this.rbRelay1UnitD = new System.Windows.Forms.RadioButton();
			this.rbRelay1UnitRad = new System.Windows.Forms.RadioButton();
			this.lRelay1Value = new System.Windows.Forms.Label();
			this.tbRelay1Value = new System.Windows.Forms.TextBox();
			this.lRelay1Hyster = new System.Windows.Forms.Label();
			this.tbRelay1Hyster = new System.Windows.Forms.TextBox();
			this.cbRelay1FilterOn = new System.Windows.Forms.CheckBox();
			this.lRelay1SwitchOn = new System.Windows.Forms.Label();
			this.tbRelay1SwitchOn = new System.Windows.Forms.TextBox();
			this.lRelay1SwitchOff = new System.Windows.Forms.Label();
			this.tbRelay1SwitchOff = new System.Windows.Forms.TextBox();
			this.lRelay1SwitchDir = new System.Windows.Forms.Label();
			this.pRelay1SwitchDir = new System.Windows.Forms.Panel();
			this.rbRelay1DirAsc = new System.Windows.Forms.RadioButton();
			this.rbRelay1DirDesc = new System.Windows.Forms.RadioButton();
			this.cbRelay2 = new System.Windows.Forms.CheckBox();
			this.gbRelay2 = new System.Windows.Forms.GroupBox();
			this.lRelay2Unit = new System.Windows.Forms.Label();
			this.rbRelay2UnitD = new System.Windows.Forms.RadioButton();
			this.rbRelay2UnitRad = new System.Windows.Forms.RadioButton();
			this.lRelay2Value = new System.Windows.Forms.Label();
			this.tbRelay2Value = new System.Windows.Forms.TextBox();
			this.lRelay2Hyster = new System.Windows.Forms.Label();
			this.tbRelay2Hyster = new System.Windows.Forms.TextBox();
			this.cbRelay2FilterOn = new System.Windows.Forms.CheckBox();
			this.lRelay2SwitchOn = new System.Windows.Forms.Label();
			this.tbRelay2SwitchOn = new System.Windows.Forms.TextBox();
			this.lRelay2SwitchOff = new System.Windows.Forms.Label();
			this.tbRelay2SwitchOff = new System.Windows.Forms.TextBox();
			this.lRelay2SwitchDir = new System.Windows.Forms.Label();
			this.pRelay2SwitchDir = new System.Windows.Forms.Panel();
			this.rbRelay2DirAsc = new System.Windows.Forms.RadioButton();
			this.rbRelay2DirDesc = new System.Windows.Forms.RadioButton();
			this.cbUOut = new System.Windows.Forms.CheckBox();
			this.gbUOut = new System.Windows.Forms.GroupBox();
			this.gbUOutUnit = new System.Windows.Forms.GroupBox();
			this.rbUOutD = new System.Windows.Forms.RadioButton();
			this.rbUOutRad = new System.Windows.Forms.RadioButton();
			this.gbUOut0210 = new System.Windows.Forms.GroupBox();
			this.rbUOut010 = new System.Windows.Forms.RadioButton();
			this.rbUOut210 = new System.Windows.Forms.RadioButton();
			this.cbIOut = new System.Windows.Forms.CheckBox();
			this.gbIOut = new System.Windows.Forms.GroupBox();
			this.gbIOutUnit = new System.Windows.Forms.GroupBox();
			this.rbIOutD = new System.Windows.Forms.RadioButton();
			this.rbIOutRad = new System.Windows.Forms.RadioButton();
			this.rbIOutPTCTempSensor = new System.Windows.Forms.RadioButton();
			this.gbIOut0420 = new System.Windows.Forms.GroupBox();
			this.rbIOut020 = new System.Windows.Forms.RadioButton();
			this.rbIOut420 = new System.Windows.Forms.RadioButton();
			this.tpIstwerte = new System.Windows.Forms.TabPage();
			this.scIstwerte = new System.Windows.Forms.SplitContainer();
			this.lIstwerteDruckName = new System.Windows.Forms.Label();
			this.pcIstwert = new SpPerfChart.PerfChart();
			this.lIstDFilter = new System.Windows.Forms.Label();
			this.lIstwerteRadName = new System.Windows.Forms.Label();
			this.pcIstwertRad = new SpPerfChart.PerfChart();
			this.lIstRadFilter = new System.Windows.Forms.Label();
			this.gbIstPTComp = new System.Windows.Forms.GroupBox();
			this.lIstPAbsFilter = new System.Windows.Forms.Label();
			this.lIstTempExt = new System.Windows.Forms.Label();
			this.bZero = new System.Windows.Forms.Button();
			this.bIstwerteClear = new System.Windows.Forms.Button();
			this.tpLog = new System.Windows.Forms.TabPage();
			this.cbLogActive = new System.Windows.Forms.CheckBox();
			this.lLogTime = new System.Windows.Forms.Label();
			this.nudLogTime = new System.Windows.Forms.NumericUpDown();
			this.bLogClear = new System.Windows.Forms.Button();
			this.bLogSave = new System.Windows.Forms.Button();
			this.lbLog = new System.Windows.Forms.ListBox();
			this.tpIntern1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbParList = new System.Windows.Forms.ListBox();
			this.cbParSelect = new System.Windows.Forms.ComboBox();
			this.tbParValue = new System.Windows.Forms.TextBox();
			this.bParSend = new System.Windows.Forms.Button();
			this.bParRead = new System.Windows.Forms.Button();
			this.bParSendAll = new System.Windows.Forms.Button();
			this.bSendDefault = new System.Windows.Forms.Button();
			this.bSave = new System.Windows.Forms.Button();
			this.cbParParTeach = new System.Windows.Forms.CheckBox();
			this.cbParParUser = new System.Windows.Forms.CheckBox();
			this.cbParParLog = new System.Windows.Forms.CheckBox();
			this.cbParParUserDefault = new System.Windows.Forms.CheckBox();
			this.gbUserFlags = new System.Windows.Forms.GroupBox();
			this.clbUserFlags = new System.Windows.Forms.CheckedListBox();
			this.gbTeachFlags = new System.Windows.Forms.GroupBox();
			this.clbTeachFlags = new System.Windows.Forms.CheckedListBox();
			this.clbTeachFlagsP = new System.Windows.Forms.CheckedListBox();
			this.clbTeachFlagsOther = new System.Windows.Forms.CheckedListBox();
			this.lbLogErrors = new System.Windows.Forms.ListBox();
			this.tpIntern2 = new System.Windows.Forms.TabPage();
			this.gbTeach = new System.Windows.Forms.GroupBox();
			this.cobTeachPDiff = new System.Windows.Forms.ComboBox();
			this.bTeachPDiff = new System.Windows.Forms.Button();
			this.cobTeachUOut = new System.Windows.Forms.ComboBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.bTeachUOut = new System.Windows.Forms.Button();
			this.cobTeachIOut = new System.Windows.Forms.ComboBox();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.bTeachIOut = new System.Windows.Forms.Button();
			this.cobTeachPAbs = new System.Windows.Forms.ComboBox();
			this.bTeachPAbs = new System.Windows.Forms.Button();
			this.cbValveOffCmd = new System.Windows.Forms.CheckBox();
			this.clbStatus = new System.Windows.Forms.CheckedListBox();
			this.lbActValues = new System.Windows.Forms.ListBox();
			this.lbActInternalValues = new System.Windows.Forms.ListBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ofdMain = new System.Windows.Forms.OpenFileDialog();
			this.sfdMain = new System.Windows.Forms.SaveFileDialog();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.msMain.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tpEinstellungen.SuspendLayout();
			this.gbScale.SuspendLayout();
			this.gbPTComp.SuspendLayout();
			this.gbOther.SuspendLayout();
			this.gbRad.SuspendLayout();
			this.gbRadUnit.SuspendLayout();
			this.gbRadScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRadList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPTCList)).BeginInit();
			this.gbRelay1.SuspendLayout();
			this.pRelay1SwitchDir.SuspendLayout();
			this.gbRelay2.SuspendLayout();
			this.pRelay2SwitchDir.SuspendLayout();
			this.gbUOut.SuspendLayout();
			this.gbUOutUnit.SuspendLayout();
			this.gbUOut0210.SuspendLayout();
			this.gbIOut.SuspendLayout();
			this.gbIOutUnit.SuspendLayout();
			this.gbIOut0420.SuspendLayout();
			this.tpIstwerte.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scIstwerte)).BeginInit();
			this.scIstwerte.Panel1.SuspendLayout();
			this.scIstwerte.Panel2.SuspendLayout();
			this.scIstwerte.SuspendLayout();
			this.gbIstPTComp.SuspendLayout();
			this.tpLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).BeginInit();
			this.tpIntern1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbUserFlags.SuspendLayout();
			this.gbTeachFlags.SuspendLayout();
			this.tpIntern2.SuspendLayout();
			this.gbTeach.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.SuspendLayout();
			// 
			// msMain
			// 
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiFile,
			this.tsmiLang,
			this.tsmiQM});
			this.msMain.Location = new System.Drawing.Point(0, 0);
			this.msMain.Name = "msMain";
			this.msMain.Size = new System.Drawing.Size(1180, 24);
			this.msMain.TabIndex = 0;
			this.msMain.Text = "msMain";
			// 
			// tsmiFile
			// 
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiFileOpen,
			this.tsmiFileSave});
			this.tsmiFile.Name = "tsmiFile";
			this.tsmiFile.Size = new System.Drawing.Size(46, 20);
			this.tsmiFile.Text = "Datei";
			// 
			// tsmiFileOpen
			// 
			this.tsmiFileOpen.Name = "tsmiFileOpen";
			this.tsmiFileOpen.Size = new System.Drawing.Size(180, 22);
			this.tsmiFileOpen.Text = "Öffnen ...";
			this.tsmiFileOpen.Click += new System.EventHandler(this.tsmiFileOpen_Click);
			// 
			// tsmiFileSave
			// 
			this.tsmiFileSave.Name = "tsmiFileSave";
			this.tsmiFileSave.Size = new System.Drawing.Size(180, 22);
			this.tsmiFileSave.Text = "Speichern unter ...";
			this.tsmiFileSave.Click += new System.EventHandler(this.tsmiFileSave_Click);
			// 
			// tsmiLang
			// 
			this.tsmiLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiLangD,
			this.tsmiLangE,
			this.tsmiLangF,
			this.tsmiLangI});
			this.tsmiLang.Name = "tsmiLang";
			this.tsmiLang.Size = new System.Drawing.Size(59, 20);
			this.tsmiLang.Text = "Sprache";
			// 
			// tsmiLangD
			// 
			this.tsmiLangD.Name = "tsmiLangD";
			this.tsmiLangD.Size = new System.Drawing.Size(180, 22);
			this.tsmiLangD.Text = "Deutsch";
			// 
			// tsmiLangE
			// 
			this.tsmiLangE.Name = "tsmiLangE";
			this.tsmiLangE.Size = new System.Drawing.Size(180, 22);
			this.tsmiLangE.Text = "Englisch";
			// 
			// tsmiLangF
			// 
			this.tsmiLangF.Name = "tsmiLangF";
			this.tsmiLangF.Size = new System.Drawing.Size(180, 22);
			this.tsmiLangF.Text = "Französisch";
			// 
			// tsmiLangI
			// 
			this.tsmiLangI.Name = "tsmiLangI";
			this.tsmiLangI.Size = new System.Drawing.Size(180, 22);
			this.tsmiLangI.Text = "Italienisch";
			// 
			// tsmiQM
			// 
			this.tsmiQM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiVersionSoftware});
			this.tsmiQM.Name = "tsmiQM";
			this.tsmiQM.Size = new System.Drawing.Size(24, 20);
			this.tsmiQM.Text = "?";
			// 
			// tsmiVersionSoftware
			// 
			this.tsmiVersionSoftware.Name = "tsmiVersionSoftware";
			this.tsmiVersionSoftware.Size = new System.Drawing.Size(180, 22);
			this.tsmiVersionSoftware.Text = "Ver. 1.08";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsslMainLeft,
			this.tsslMainRight});
			this.statusStrip1.Location = new System.Drawing.Point(0, 798);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1180, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsslMainLeft
			// 
			this.tsslMainLeft.Name = "tsslMainLeft";
			this.tsslMainLeft.Size = new System.Drawing.Size(1150, 17);
			this.tsslMainLeft.Spring = true;
			this.tsslMainLeft.Text = "Getrennt";
			this.tsslMainLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tsslMainRight
			// 
			this.tsslMainRight.Name = "tsslMainRight";
			this.tsslMainRight.Size = new System.Drawing.Size(15, 17);
			this.tsslMainRight.Text = "-";
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpEinstellungen);
			this.tcMain.Controls.Add(this.tpIstwerte);
			this.tcMain.Controls.Add(this.tpLog);
			this.tcMain.Controls.Add(this.tpIntern1);
			this.tcMain.Controls.Add(this.tpIntern2);
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Location = new System.Drawing.Point(0, 24);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(1180, 774);
			this.tcMain.TabIndex = 1;
			// 
			// tpEinstellungen
			// 
			this.tpEinstellungen.AutoScroll = true;
			this.tpEinstellungen.Controls.Add(this.gbScale);
			this.tpEinstellungen.Controls.Add(this.cbPTComp);
			this.tpEinstellungen.Controls.Add(this.gbPTComp);
			this.tpEinstellungen.Controls.Add(this.gbOther);
			this.tpEinstellungen.Controls.Add(this.bReadSettings);
			this.tpEinstellungen.Controls.Add(this.bSendSettings);
			this.tpEinstellungen.Controls.Add(this.bReadDefaultSettings);
			this.tpEinstellungen.Controls.Add(this.cbRefreshOnConnect);
			this.tpEinstellungen.Controls.Add(this.cbRad);
			this.tpEinstellungen.Controls.Add(this.gbRad);
			this.tpEinstellungen.Controls.Add(this.cbRelay1);
			this.tpEinstellungen.Controls.Add(this.gbRelay1);
			this.tpEinstellungen.Controls.Add(this.cbRelay2);
			this.tpEinstellungen.Controls.Add(this.gbRelay2);
			this.tpEinstellungen.Controls.Add(this.cbUOut);
			this.tpEinstellungen.Controls.Add(this.gbUOut);
			this.tpEinstellungen.Controls.Add(this.cbIOut);
			this.tpEinstellungen.Controls.Add(this.gbIOut);
			this.tpEinstellungen.Location = new System.Drawing.Point(4, 22);
			this.tpEinstellungen.Name = "tpEinstellungen";
			this.tpEinstellungen.Padding = new System.Windows.Forms.Padding(3);
			this.tpEinstellungen.Size = new System.Drawing.Size(1172, 748);
			this.tpEinstellungen.TabIndex = 0;
			this.tpEinstellungen.Text = "Einstellungen";
			this.tpEinstellungen.UseVisualStyleBackColor = true;
			// 
			// gbScale
			// 
			this.gbScale.Controls.Add(this.lUnitD);
			this.gbScale.Controls.Add(this.cbUnitD);
			this.gbScale.Controls.Add(this.lScalDL);
			this.gbScale.Controls.Add(this.tbScalL);
			this.gbScale.Controls.Add(this.lScalDH);
			this.gbScale.Controls.Add(this.tbScalH);
			this.gbScale.Controls.Add(this.lSpanCorrection);
			this.gbScale.Controls.Add(this.tbSpanCorrection);
			this.gbScale.Location = new System.Drawing.Point(6, 6);
			this.gbScale.Name = "gbScale";
			this.gbScale.Size = new System.Drawing.Size(320, 134);
			this.gbScale.TabIndex = 0;
			this.gbScale.TabStop = false;
			this.gbScale.Text = "Skalierung";
			// 
			// lUnitD
			// 
			this.lUnitD.AutoSize = true;
			this.lUnitD.Location = new System.Drawing.Point(10, 25);
			this.lUnitD.Name = "lUnitD";
			this.lUnitD.Size = new System.Drawing.Size(67, 13);
			this.lUnitD.TabIndex = 0;
			this.lUnitD.Text = "Druckeinheit";
			// 
			// cbUnitD
			// 
			this.cbUnitD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUnitD.FormattingEnabled = true;
			this.cbUnitD.Location = new System.Drawing.Point(228, 22);
			this.cbUnitD.Name = "cbUnitD";
			this.cbUnitD.Size = new System.Drawing.Size(82, 21);
			this.cbUnitD.TabIndex = 1;
			this.cbUnitD.SelectedIndexChanged += new System.EventHandler(this.cbUnitD_SelectedIndexChanged);
			// 
			// lScalDL
			// 
			this.lScalDL.AutoSize = true;
			this.lScalDL.Location = new System.Drawing.Point(10, 52);
			this.lScalDL.Name = "lScalDL";
			this.lScalDL.Size = new System.Drawing.Size(36, 13);
			this.lScalDL.TabIndex = 2;
			this.lScalDL.Text = "Unten";
			// 
			// tbScalL
			// 
			this.tbScalL.Location = new System.Drawing.Point(228, 49);
			this.tbScalL.Name = "tbScalL";
			this.tbScalL.Size = new System.Drawing.Size(82, 20);
			this.tbScalL.TabIndex = 3;
			this.tbScalL.Text = "0";
			this.tbScalL.TextChanged += new System.EventHandler(this.tbScalL_TextChanged);
			// 
			// lScalDH
			// 
			this.lScalDH.AutoSize = true;
			this.lScalDH.Location = new System.Drawing.Point(10, 78);
			this.lScalDH.Name = "lScalDH";
			this.lScalDH.Size = new System.Drawing.Size(30, 13);
			this.lScalDH.TabIndex = 4;
			this.lScalDH.Text = "Oben";
			// 
			// tbScalH
			// 
			this.tbScalH.Location = new System.Drawing.Point(228, 75);
			this.tbScalH.Name = "tbScalH";
			this.tbScalH.Size = new System.Drawing.Size(82, 20);
			this.tbScalH.TabIndex = 5;
			this.tbScalH.Text = "0";
			this.tbScalH.TextChanged += new System.EventHandler(this.tbScalH_TextChanged);
			// 
			// lSpanCorrection
			// 
			this.lSpanCorrection.AutoSize = true;
			this.lSpanCorrection.Location = new System.Drawing.Point(10, 104);
			this.lSpanCorrection.Name = "lSpanCorrection";
			this.lSpanCorrection.Size = new System.Drawing.Size(182, 13);
			this.lSpanCorrection.TabIndex = 6;
			this.lSpanCorrection.Text = "Korrektur der Spanne [%] (-5 .. +5)";
			// 
			// tbSpanCorrection
			// 
			this.tbSpanCorrection.Location = new System.Drawing.Point(228, 101);
			this.tbSpanCorrection.Name = "tbSpanCorrection";
			this.tbSpanCorrection.Size = new System.Drawing.Size(82, 20);
			this.tbSpanCorrection.TabIndex = 7;
			this.tbSpanCorrection.Text = "0";
			this.tbSpanCorrection.TextChanged += new System.EventHandler(this.tbSpanCorrection_TextChanged);
			// 
			// cbPTComp
			// 
			this.cbPTComp.AutoSize = true;
			this.cbPTComp.Location = new System.Drawing.Point(13, 146);
			this.cbPTComp.Name = "cbPTComp";
			this.cbPTComp.Size = new System.Drawing.Size(116, 17);
			this.cbPTComp.TabIndex = 1;
			this.cbPTComp.Text = "P-/T-Kompensation";
			this.cbPTComp.UseVisualStyleBackColor = true;
			this.cbPTComp.CheckedChanged += new System.EventHandler(this.cbPTComp_CheckedChanged);
			// 
			// gbPTComp
			// 
			this.gbPTComp.Controls.Add(this.lPTCTempSensor);
			this.gbPTComp.Controls.Add(this.rbPTCTemp020);
			this.gbPTComp.Controls.Add(this.rbPTCTemp420);
			this.gbPTComp.Controls.Add(this.lPTCTempScalL);
			this.gbPTComp.Controls.Add(this.tbPTCTempScalL);
			this.gbPTComp.Controls.Add(this.lPTCTempScalH);
			this.gbPTComp.Controls.Add(this.tbPTCTempScalH);
			this.gbPTComp.Controls.Add(this.cbPTCNorm);
			this.gbPTComp.Controls.Add(this.lPTCNormT);
			this.gbPTComp.Controls.Add(this.tbPTCNormT);
			this.gbPTComp.Controls.Add(this.lPTCNormPAbs);
			this.gbPTComp.Controls.Add(this.tbPTCNormPAbs);
			this.gbPTComp.Location = new System.Drawing.Point(6, 146);
			this.gbPTComp.Enabled = false;
			this.gbPTComp.Name = "gbPTComp";
			this.gbPTComp.Size = new System.Drawing.Size(320, 206);
			this.gbPTComp.TabIndex = 2;
			this.gbPTComp.TabStop = false;
			// 
			// lPTCTempSensor
			// 
			this.lPTCTempSensor.AutoSize = true;
			this.lPTCTempSensor.Location = new System.Drawing.Point(10, 24);
			this.lPTCTempSensor.Name = "lPTCTempSensor";
			this.lPTCTempSensor.Size = new System.Drawing.Size(135, 13);
			this.lPTCTempSensor.TabIndex = 0;
			this.lPTCTempSensor.Text = "Externer Temperatursensor";
			// 
			// rbPTCTemp020
			// 
			this.rbPTCTemp020.AutoSize = true;
			this.rbPTCTemp020.Location = new System.Drawing.Point(13, 43);
			this.rbPTCTemp020.Name = "rbPTCTemp020";
			this.rbPTCTemp020.Size = new System.Drawing.Size(74, 17);
			this.rbPTCTemp020.TabIndex = 1;
			this.rbPTCTemp020.TabStop = true;
			this.rbPTCTemp020.Text = "0 .. 20 mA";
			this.rbPTCTemp020.UseVisualStyleBackColor = true;
			this.rbPTCTemp020.CheckedChanged += new System.EventHandler(this.rbPTCTemp020_CheckedChanged);
			// 
			// rbPTCTemp420
			// 
			this.rbPTCTemp420.AutoSize = true;
			this.rbPTCTemp420.Location = new System.Drawing.Point(120, 43);
			this.rbPTCTemp420.Name = "rbPTCTemp420";
			this.rbPTCTemp420.Size = new System.Drawing.Size(74, 17);
			this.rbPTCTemp420.TabIndex = 2;
			this.rbPTCTemp420.TabStop = true;
			this.rbPTCTemp420.Text = "4 .. 20 mA";
			this.rbPTCTemp420.UseVisualStyleBackColor = true;
			this.rbPTCTemp420.CheckedChanged += new System.EventHandler(this.rbPTCTemp420_CheckedChanged);
			// 
			// lPTCTempScalL
			// 
			this.lPTCTempScalL.AutoSize = true;
			this.lPTCTempScalL.Location = new System.Drawing.Point(10, 73);
			this.lPTCTempScalL.Name = "lPTCTempScalL";
			this.lPTCTempScalL.Size = new System.Drawing.Size(128, 13);
			this.lPTCTempScalL.TabIndex = 3;
			this.lPTCTempScalL.Text = "Temperatur bei 0 mA [°C]";
			// 
			// tbPTCTempScalL
			// 
			this.tbPTCTempScalL.Location = new System.Drawing.Point(228, 70);
			this.tbPTCTempScalL.Name = "tbPTCTempScalL";
			this.tbPTCTempScalL.Size = new System.Drawing.Size(82, 20);
			this.tbPTCTempScalL.TabIndex = 4;
			this.tbPTCTempScalL.Text = "0";
			this.tbPTCTempScalL.TextChanged += new System.EventHandler(this.tbPTCTempScalL_TextChanged);
			// 
			// lPTCTempScalH
			// 
			this.lPTCTempScalH.AutoSize = true;
			this.lPTCTempScalH.Location = new System.Drawing.Point(10, 99);
			this.lPTCTempScalH.Name = "lPTCTempScalH";
			this.lPTCTempScalH.Size = new System.Drawing.Size(134, 13);
			this.lPTCTempScalH.TabIndex = 5;
			this.lPTCTempScalH.Text = "Temperatur bei 20 mA [°C]";
			// 
			// tbPTCTempScalH
			// 
			this.tbPTCTempScalH.Location = new System.Drawing.Point(228, 96);
			this.tbPTCTempScalH.Name = "tbPTCTempScalH";
			this.tbPTCTempScalH.Size = new System.Drawing.Size(82, 20);
			this.tbPTCTempScalH.TabIndex = 6;
			this.tbPTCTempScalH.Text = "0";
			this.tbPTCTempScalH.TextChanged += new System.EventHandler(this.tbPTCTempScalL_TextChanged);
			// 
			// cbPTCNorm
			// 
			this.cbPTCNorm.AutoSize = true;
			this.cbPTCNorm.Location = new System.Drawing.Point(13, 124);
			this.cbPTCNorm.Name = "cbPTCNorm";
			this.cbPTCNorm.Size = new System.Drawing.Size(114, 17);
			this.cbPTCNorm.TabIndex = 7;
			this.cbPTCNorm.Text = "Normwert ausgeben";
			this.cbPTCNorm.UseVisualStyleBackColor = true;
			this.cbPTCNorm.CheckedChanged += new System.EventHandler(this.cbPTCNorm_CheckedChanged);
			// 
			// lPTCNormT
			// 
			this.lPTCNormT.AutoSize = true;
			this.lPTCNormT.Location = new System.Drawing.Point(10, 153);
			this.lPTCNormT.Name = "lPTCNormT";
			this.lPTCNormT.Size = new System.Drawing.Size(105, 13);
			this.lPTCNormT.TabIndex = 8;
			this.lPTCNormT.Text = "Normtemperatur [°C]";
			// 
			// tbPTCNormT
			// 
			this.tbPTCNormT.Location = new System.Drawing.Point(228, 150);
			this.tbPTCNormT.Name = "tbPTCNormT";
			this.tbPTCNormT.Size = new System.Drawing.Size(82, 20);
			this.tbPTCNormT.TabIndex = 9;
			this.tbPTCNormT.TextChanged += new System.EventHandler(this.tbPTCNormT_TextChanged);
			// 
			// lPTCNormPAbs
			// 
			this.lPTCNormPAbs.AutoSize = true;
			this.lPTCNormPAbs.Location = new System.Drawing.Point(10, 179);
			this.lPTCNormPAbs.Name = "lPTCNormPAbs";
			this.lPTCNormPAbs.Size = new System.Drawing.Size(88, 13);
			this.lPTCNormPAbs.TabIndex = 10;
			this.lPTCNormPAbs.Text = "Normdruck [hPa]";
			// 
			// tbPTCNormPAbs
			// 
			this.tbPTCNormPAbs.Location = new System.Drawing.Point(228, 176);
			this.tbPTCNormPAbs.Name = "tbPTCNormPAbs";
			this.tbPTCNormPAbs.Size = new System.Drawing.Size(82, 20);
			this.tbPTCNormPAbs.TabIndex = 11;
			this.tbPTCNormPAbs.TextChanged += new System.EventHandler(this.tbPTCNormPAbs_TextChanged);
			// 
			// gbOther
			// 
			this.gbOther.Controls.Add(this.lFilter);
			this.gbOther.Controls.Add(this.tbFilter);
			this.gbOther.Controls.Add(this.cbAutoNull);
			this.gbOther.Controls.Add(this.tbAutoNull);
			this.gbOther.Location = new System.Drawing.Point(6, 358);
			this.gbOther.Name = "gbOther";
			this.gbOther.Size = new System.Drawing.Size(320, 100);
			this.gbOther.TabIndex = 3;
			this.gbOther.TabStop = false;
			this.gbOther.Text = "weitere Einstellungen";
			// 
			// lFilter
			// 
			this.lFilter.AutoSize = true;
			this.lFilter.Location = new System.Drawing.Point(10, 25);
			this.lFilter.Name = "lFilter";
			this.lFilter.Size = new System.Drawing.Size(128, 13);
			this.lFilter.TabIndex = 0;
			this.lFilter.Text = "Filter [ms] (25 .. 60000)";
			// 
			// tbFilter
			// 
			this.tbFilter.Location = new System.Drawing.Point(240, 22);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(70, 20);
			this.tbFilter.TabIndex = 1;
			this.tbFilter.Text = "0";
			this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
			// 
			// cbAutoNull
			// 
			this.cbAutoNull.AutoSize = true;
			this.cbAutoNull.Location = new System.Drawing.Point(13, 50);
			this.cbAutoNull.Name = "cbAutoNull";
			this.cbAutoNull.Size = new System.Drawing.Size(191, 17);
			this.cbAutoNull.TabIndex = 2;
			this.cbAutoNull.Text = "Autom. Nullierung [min] (1 .. 2999)";
			this.cbAutoNull.UseVisualStyleBackColor = true;
			this.cbAutoNull.CheckedChanged += new System.EventHandler(this.cbAutoNull_CheckedChanged);
			// 
			// tbAutoNull
			// 
			this.tbAutoNull.Location = new System.Drawing.Point(240, 50);
			this.tbAutoNull.Name = "tbAutoNull";
			this.tbAutoNull.Size = new System.Drawing.Size(70, 20);
			this.tbAutoNull.TabIndex = 3;
			this.tbAutoNull.Text = "0";
			this.tbAutoNull.TextChanged += new System.EventHandler(this.tbAutoNull_TextChanged);
			// 
			// bReadSettings
			// 
			this.bReadSettings.Location = new System.Drawing.Point(6, 470);
			this.bReadSettings.Name = "bReadSettings";
			this.bReadSettings.Size = new System.Drawing.Size(240, 27);
			this.bReadSettings.TabIndex = 4;
			this.bReadSettings.Text = "Einstellungen laden";
			this.bReadSettings.UseVisualStyleBackColor = true;
			this.bReadSettings.Click += new System.EventHandler(this.bReadSettings_Click);
			// 
			// bSendSettings
			// 
			this.bSendSettings.Location = new System.Drawing.Point(6, 503);
			this.bSendSettings.Name = "bSendSettings";
			this.bSendSettings.Size = new System.Drawing.Size(240, 27);
			this.bSendSettings.TabIndex = 5;
			this.bSendSettings.Text = "Einstellungen senden";
			this.bSendSettings.UseVisualStyleBackColor = true;
			this.bSendSettings.Click += new System.EventHandler(this.bSendSettings_Click);
			// 
			// bReadDefaultSettings
			// 
			this.bReadDefaultSettings.Location = new System.Drawing.Point(6, 536);
			this.bReadDefaultSettings.Name = "bReadDefaultSettings";
			this.bReadDefaultSettings.Size = new System.Drawing.Size(240, 27);
			this.bReadDefaultSettings.TabIndex = 6;
			this.bReadDefaultSettings.Text = "Werkseinstellungen laden";
			this.bReadDefaultSettings.UseVisualStyleBackColor = true;
			this.bReadDefaultSettings.Click += new System.EventHandler(this.bReadDefaultSettings_Click);
			// 
			// cbRefreshOnConnect
			// 
			this.cbRefreshOnConnect.AutoSize = true;
			this.cbRefreshOnConnect.Checked = true;
			this.cbRefreshOnConnect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRefreshOnConnect.Location = new System.Drawing.Point(9, 572);
			this.cbRefreshOnConnect.Name = "cbRefreshOnConnect";
			this.cbRefreshOnConnect.Size = new System.Drawing.Size(197, 17);
			this.cbRefreshOnConnect.TabIndex = 7;
			this.cbRefreshOnConnect.Text = "Einstellungen beim Verbinden laden";
			this.cbRefreshOnConnect.UseVisualStyleBackColor = true;
			// 
			// cbRad
			// 
			this.cbRad.AutoSize = true;
			this.cbRad.Location = new System.Drawing.Point(339, 6);
			this.cbRad.Name = "cbRad";
			this.cbRad.Size = new System.Drawing.Size(118, 17);
			this.cbRad.TabIndex = 8;
			this.cbRad.Text = "Radizierte Ausgabe";
			this.cbRad.UseVisualStyleBackColor = true;
			this.cbRad.CheckedChanged += new System.EventHandler(this.cbRad_CheckedChanged);
			// 
			// gbRad
			// 
			this.gbRad.Controls.Add(this.gbRadUnit);
			this.gbRad.Controls.Add(this.gbRadScale);
			this.gbRad.Controls.Add(this.tbRadKFactor);
			this.gbRad.Controls.Add(this.nudRadList);
			this.gbRad.Controls.Add(this.lRadScal);
			this.gbRad.Controls.Add(this.tbRadScalD);
			this.gbRad.Controls.Add(this.lRadScalD);
			this.gbRad.Controls.Add(this.lRadPfeile);
			this.gbRad.Controls.Add(this.tbRadScalRad);
			this.gbRad.Controls.Add(this.lRadScalRad);
			this.gbRad.Controls.Add(this.lSMU);
			this.gbRad.Controls.Add(this.tbSMU);
			this.gbRad.Controls.Add(this.dgvPTCList);
			this.gbRad.Controls.Add(this.cRad);
			this.gbRad.Location = new System.Drawing.Point(332, 6);
			this.gbRad.Enabled = false;
			this.gbRad.Name = "gbRad";
			this.gbRad.Size = new System.Drawing.Size(830, 300);
			this.gbRad.TabIndex = 9;
			this.gbRad.TabStop = false;
			// 
			// gbRadUnit
			// 
			this.gbRadUnit.Controls.Add(this.rbRadVS);
			this.gbRadUnit.Controls.Add(this.rbRadMF);
			this.gbRadUnit.Controls.Add(this.rbRadSG);
			this.gbRadUnit.Controls.Add(this.cbUnitRad);
			this.gbRadUnit.Location = new System.Drawing.Point(10, 22);
			this.gbRadUnit.Name = "gbRadUnit";
			this.gbRadUnit.Size = new System.Drawing.Size(330, 92);
			this.gbRadUnit.TabIndex = 0;
			this.gbRadUnit.TabStop = false;
			this.gbRadUnit.Text = "Einheit";
			// 
			// rbRadVS
			// 
			this.rbRadVS.AutoSize = true;
			this.rbRadVS.Location = new System.Drawing.Point(10, 20);
			this.rbRadVS.Name = "rbRadVS";
			this.rbRadVS.Size = new System.Drawing.Size(90, 17);
			this.rbRadVS.TabIndex = 0;
			this.rbRadVS.TabStop = true;
			this.rbRadVS.Text = "Volumenstrom";
			this.rbRadVS.UseVisualStyleBackColor = true;
			// 
			// rbRadMF
			// 
			this.rbRadMF.AutoSize = true;
			this.rbRadMF.Location = new System.Drawing.Point(10, 43);
			this.rbRadMF.Name = "rbRadMF";
			this.rbRadMF.Size = new System.Drawing.Size(84, 17);
			this.rbRadMF.TabIndex = 1;
			this.rbRadMF.TabStop = true;
			this.rbRadMF.Text = "Massenstrom";
			this.rbRadMF.UseVisualStyleBackColor = true;
			// 
			// rbRadSG
			// 
			this.rbRadSG.AutoSize = true;
			this.rbRadSG.Location = new System.Drawing.Point(10, 66);
			this.rbRadSG.Name = "rbRadSG";
			this.rbRadSG.Size = new System.Drawing.Size(149, 17);
			this.rbRadSG.TabIndex = 2;
			this.rbRadSG.TabStop = true;
			this.rbRadSG.Text = "Strömungsgeschwindigkeit";
			this.rbRadSG.UseVisualStyleBackColor = true;
			// 
			// cbUnitRad
			// 
			this.cbUnitRad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUnitRad.FormattingEnabled = true;
			this.cbUnitRad.Location = new System.Drawing.Point(200, 19);
			this.cbUnitRad.Name = "cbUnitRad";
			this.cbUnitRad.Size = new System.Drawing.Size(120, 21);
			this.cbUnitRad.TabIndex = 3;
			this.cbUnitRad.SelectedIndexChanged += new System.EventHandler(this.cbUnitRad_SelectedIndexChanged);
			// 
			// gbRadScale
			// 
			this.gbRadScale.Controls.Add(this.rbRadKFactor);
			this.gbRadScale.Controls.Add(this.rbRadList);
			this.gbRadScale.Location = new System.Drawing.Point(10, 120);
			this.gbRadScale.Name = "gbRadScale";
			this.gbRadScale.Size = new System.Drawing.Size(165, 72);
			this.gbRadScale.TabIndex = 1;
			this.gbRadScale.TabStop = false;
			this.gbRadScale.Text = "Berechnung";
			// 
			// rbRadKFactor
			// 
			this.rbRadKFactor.AutoSize = true;
			this.rbRadKFactor.Location = new System.Drawing.Point(10, 20);
			this.rbRadKFactor.Name = "rbRadKFactor";
			this.rbRadKFactor.Size = new System.Drawing.Size(66, 17);
			this.rbRadKFactor.TabIndex = 0;
			this.rbRadKFactor.TabStop = true;
			this.rbRadKFactor.Text = "K-Faktor";
			this.rbRadKFactor.UseVisualStyleBackColor = true;
			this.rbRadKFactor.CheckedChanged += new System.EventHandler(this.rbRadKFactor_CheckedChanged);
			// 
			// rbRadList
			// 
			this.rbRadList.AutoSize = true;
			this.rbRadList.Location = new System.Drawing.Point(10, 45);
			this.rbRadList.Name = "rbRadList";
			this.rbRadList.Size = new System.Drawing.Size(114, 17);
			this.rbRadList.TabIndex = 1;
			this.rbRadList.TabStop = true;
			this.rbRadList.Text = "Punkt-Kalibrierung";
			this.rbRadList.UseVisualStyleBackColor = true;
			this.rbRadList.CheckedChanged += new System.EventHandler(this.rbRadList_CheckedChanged);
			// 
			// tbRadKFactor
			// 
			this.tbRadKFactor.Location = new System.Drawing.Point(185, 137);
			this.tbRadKFactor.Name = "tbRadKFactor";
			this.tbRadKFactor.Size = new System.Drawing.Size(100, 20);
			this.tbRadKFactor.TabIndex = 2;
			this.tbRadKFactor.Text = "0";
			this.tbRadKFactor.TextChanged += new System.EventHandler(this.tbRadKFactor_TextChanged);
			// 
			// nudRadList
			// 
			this.nudRadList.Location = new System.Drawing.Point(185, 162);
			this.nudRadList.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.nudRadList.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudRadList.Name = "nudRadList";
			this.nudRadList.Size = new System.Drawing.Size(60, 20);
			this.nudRadList.TabIndex = 3;
			this.nudRadList.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudRadList.ValueChanged += new System.EventHandler(this.nudRadList_ValueChanged);
			// 
			// lRadScal
			// 
			this.lRadScal.AutoSize = true;
			this.lRadScal.Location = new System.Drawing.Point(10, 200);
			this.lRadScal.Name = "lRadScal";
			this.lRadScal.Size = new System.Drawing.Size(233, 26);
			this.lRadScal.TabIndex = 4;
			this.lRadScal.Text = "K-Faktor Berechnen:\r\nZuordnung Differenzdruck <--> Volumenstrom";
			// 
			// tbRadScalD
			// 
			this.tbRadScalD.Location = new System.Drawing.Point(10, 234);
			this.tbRadScalD.Name = "tbRadScalD";
			this.tbRadScalD.Size = new System.Drawing.Size(80, 20);
			this.tbRadScalD.TabIndex = 5;
			this.tbRadScalD.TextChanged += new System.EventHandler(this.tbRadScal_TextChanged);
			// 
			// lRadScalD
			// 
			this.lRadScalD.AutoSize = true;
			this.lRadScalD.Location = new System.Drawing.Point(94, 237);
			this.lRadScalD.Name = "lRadScalD";
			this.lRadScalD.Size = new System.Drawing.Size(38, 13);
			this.lRadScalD.TabIndex = 6;
			this.lRadScalD.Text = "[mbar]";
			// 
			// lRadPfeile
			// 
			this.lRadPfeile.AutoSize = true;
			this.lRadPfeile.Location = new System.Drawing.Point(152, 237);
			this.lRadPfeile.Name = "lRadPfeile";
			this.lRadPfeile.Size = new System.Drawing.Size(28, 13);
			this.lRadPfeile.TabIndex = 7;
			this.lRadPfeile.Text = "<-->";
			// 
			// tbRadScalRad
			// 
			this.tbRadScalRad.Location = new System.Drawing.Point(186, 234);
			this.tbRadScalRad.Name = "tbRadScalRad";
			this.tbRadScalRad.Size = new System.Drawing.Size(70, 20);
			this.tbRadScalRad.TabIndex = 8;
			this.tbRadScalRad.TextChanged += new System.EventHandler(this.tbRadScal_TextChanged);
			// 
			// lRadScalRad
			// 
			this.lRadScalRad.AutoSize = true;
			this.lRadScalRad.Location = new System.Drawing.Point(260, 237);
			this.lRadScalRad.Name = "lRadScalRad";
			this.lRadScalRad.Size = new System.Drawing.Size(40, 13);
			this.lRadScalRad.TabIndex = 9;
			this.lRadScalRad.Text = "[m³/h]";
			// 
			// lSMU
			// 
			this.lSMU.AutoSize = true;
			this.lSMU.Location = new System.Drawing.Point(10, 268);
			this.lSMU.Name = "lSMU";
			this.lSMU.Size = new System.Drawing.Size(94, 13);
			this.lSMU.TabIndex = 10;
			this.lSMU.Text = "SMU [%] (0 .. 10)";
			// 
			// tbSMU
			// 
			this.tbSMU.Location = new System.Drawing.Point(120, 265);
			this.tbSMU.Name = "tbSMU";
			this.tbSMU.Size = new System.Drawing.Size(60, 20);
			this.tbSMU.TabIndex = 11;
			this.tbSMU.TextChanged += new System.EventHandler(this.tbSMU_TextChanged);
			// 
			// dgvPTCList
			// 
			this.dgvPTCList.AllowUserToAddRows = false;
			this.dgvPTCList.AllowUserToDeleteRows = false;
			this.dgvPTCList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvPTCList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPTCList.Location = new System.Drawing.Point(360, 22);
			this.dgvPTCList.Name = "dgvPTCList";
			this.dgvPTCList.RowHeadersVisible = false;
			this.dgvPTCList.Size = new System.Drawing.Size(240, 266);
			this.dgvPTCList.TabIndex = 12;
			this.dgvPTCList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvPTCList_CellPainting);
			this.dgvPTCList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPTCList_CellValueChanged);
			// 
			// cRad
			// 
			chartArea1.Name = "ChartArea1";
			this.cRad.ChartAreas.Add(chartArea1);
			this.cRad.Location = new System.Drawing.Point(610, 22);
			this.cRad.Name = "cRad";
			series1.ChartArea = "ChartArea1";
			series1.Name = "Series1";
			this.cRad.Series.Add(series1);
			this.cRad.Size = new System.Drawing.Size(210, 266);
			this.cRad.TabIndex = 13;
			// 
			// cbRelay1
			// 
			this.cbRelay1.AutoSize = true;
			this.cbRelay1.Location = new System.Drawing.Point(339, 314);
			this.cbRelay1.Name = "cbRelay1";
			this.cbRelay1.Size = new System.Drawing.Size(64, 17);
			this.cbRelay1.TabIndex = 10;
			this.cbRelay1.Text = "Relais 1";
			this.cbRelay1.UseVisualStyleBackColor = true;
			this.cbRelay1.CheckedChanged += new System.EventHandler(this.cbRelay1_CheckedChanged);
			// 
			// gbRelay1
			// 
			this.gbRelay1.Controls.Add(this.lRelay1Unit);
			this.gbRelay1.Controls.Add(this.rbRelay1UnitD);
			this.gbRelay1.Controls.Add(this.rbRelay1UnitRad);
			this.gbRelay1.Controls.Add(this.lRelay1Value);
			this.gbRelay1.Controls.Add(this.tbRelay1Value);
			this.gbRelay1.Controls.Add(this.lRelay1Hyster);
			this.gbRelay1.Controls.Add(this.tbRelay1Hyster);
			this.gbRelay1.Controls.Add(this.cbRelay1FilterOn);
			this.gbRelay1.Controls.Add(this.lRelay1SwitchOn);
			this.gbRelay1.Controls.Add(this.tbRelay1SwitchOn);
			this.gbRelay1.Controls.Add(this.lRelay1SwitchOff);
			this.gbRelay1.Controls.Add(this.tbRelay1SwitchOff);
			this.gbRelay1.Controls.Add(this.lRelay1SwitchDir);
			this.gbRelay1.Controls.Add(this.pRelay1SwitchDir);
			this.gbRelay1.Location = new System.Drawing.Point(332, 314);
			this.gbRelay1.Enabled = false;
			this.gbRelay1.Name = "gbRelay1";
			this.gbRelay1.Size = new System.Drawing.Size(830, 128);
			this.gbRelay1.TabIndex = 11;
			this.gbRelay1.TabStop = false;
			// 
			// lRelay1Unit
			// 
			this.lRelay1Unit.AutoSize = true;
			this.lRelay1Unit.Location = new System.Drawing.Point(10, 25);
			this.lRelay1Unit.Name = "lRelay1Unit";
			this.lRelay1Unit.Size = new System.Drawing.Size(40, 13);
			this.lRelay1Unit.TabIndex = 0;
			this.lRelay1Unit.Text = "Einheit";
			// 
			// rbRelay1UnitD
			// 
			this.rbRelay1UnitD.AutoSize = true;
			this.rbRelay1UnitD.Location = new System.Drawing.Point(80, 23);
			this.rbRelay1UnitD.Name = "rbRelay1UnitD";
			this.rbRelay1UnitD.Size = new System.Drawing.Size(56, 17);
			this.rbRelay1UnitD.TabIndex = 1;
			this.rbRelay1UnitD.TabStop = true;
			this.rbRelay1UnitD.Text = "[mbar]";
			this.rbRelay1UnitD.UseVisualStyleBackColor = true;
			this.rbRelay1UnitD.CheckedChanged += new System.EventHandler(this.rbRelay1UnitD_CheckedChanged);
			// 
			// rbRelay1UnitRad
			// 
			this.rbRelay1UnitRad.AutoSize = true;
			this.rbRelay1UnitRad.Location = new System.Drawing.Point(170, 23);
			this.rbRelay1UnitRad.Enabled = false;
			this.rbRelay1UnitRad.Name = "rbRelay1UnitRad";
			this.rbRelay1UnitRad.Size = new System.Drawing.Size(58, 17);
			this.rbRelay1UnitRad.TabIndex = 2;
			this.rbRelay1UnitRad.TabStop = true;
			this.rbRelay1UnitRad.Text = "[m³/h]";
			this.rbRelay1UnitRad.UseVisualStyleBackColor = true;
			this.rbRelay1UnitRad.CheckedChanged += new System.EventHandler(this.rbRelay1UnitRad_CheckedChanged);
			// 
			// lRelay1Value
			// 
			this.lRelay1Value.AutoSize = true;
			this.lRelay1Value.Location = new System.Drawing.Point(10, 52);
			this.lRelay1Value.Name = "lRelay1Value";
			this.lRelay1Value.Size = new System.Drawing.Size(95, 13);
			this.lRelay1Value.TabIndex = 3;
			this.lRelay1Value.Text = "Schaltwert [mbar]";
			// 
			// tbRelay1Value
			// 
			this.tbRelay1Value.Location = new System.Drawing.Point(375, 49);
			this.tbRelay1Value.Name = "tbRelay1Value";
			this.tbRelay1Value.Size = new System.Drawing.Size(70, 20);
			this.tbRelay1Value.TabIndex = 4;
			this.tbRelay1Value.TextChanged += new System.EventHandler(this.tbRelay1Value_TextChanged);
			// 
			// lRelay1Hyster
			// 
			this.lRelay1Hyster.AutoSize = true;
			this.lRelay1Hyster.Location = new System.Drawing.Point(10, 78);
			this.lRelay1Hyster.Name = "lRelay1Hyster";
			this.lRelay1Hyster.Size = new System.Drawing.Size(89, 13);
			this.lRelay1Hyster.TabIndex = 5;
			this.lRelay1Hyster.Text = "Hysterese [mbar]";
			// 
			// tbRelay1Hyster
			// 
			this.tbRelay1Hyster.Location = new System.Drawing.Point(375, 75);
			this.tbRelay1Hyster.Name = "tbRelay1Hyster";
			this.tbRelay1Hyster.Size = new System.Drawing.Size(70, 20);
			this.tbRelay1Hyster.TabIndex = 6;
			this.tbRelay1Hyster.TextChanged += new System.EventHandler(this.tbRelay1Hyster_TextChanged);
			// 
			// cbRelay1FilterOn
			// 
			this.cbRelay1FilterOn.AutoSize = true;
			this.cbRelay1FilterOn.Location = new System.Drawing.Point(13, 102);
			this.cbRelay1FilterOn.Name = "cbRelay1FilterOn";
			this.cbRelay1FilterOn.Size = new System.Drawing.Size(104, 17);
			this.cbRelay1FilterOn.TabIndex = 7;
			this.cbRelay1FilterOn.Text = "Gefilterter Wert";
			this.cbRelay1FilterOn.UseVisualStyleBackColor = true;
			this.cbRelay1FilterOn.CheckedChanged += new System.EventHandler(this.cbRelay1FilterOn_CheckedChanged);
			// 
			// lRelay1SwitchOn
			// 
			this.lRelay1SwitchOn.AutoSize = true;
			this.lRelay1SwitchOn.Location = new System.Drawing.Point(460, 25);
			this.lRelay1SwitchOn.Name = "lRelay1SwitchOn";
			this.lRelay1SwitchOn.Size = new System.Drawing.Size(205, 13);
			this.lRelay1SwitchOn.TabIndex = 8;
			this.lRelay1SwitchOn.Text = "Einschaltverzögerung [ms] (0 .. 30000)";
			// 
			// tbRelay1SwitchOn
			// 
			this.tbRelay1SwitchOn.Location = new System.Drawing.Point(745, 22);
			this.tbRelay1SwitchOn.Name = "tbRelay1SwitchOn";
			this.tbRelay1SwitchOn.Size = new System.Drawing.Size(70, 20);
			this.tbRelay1SwitchOn.TabIndex = 9;
			this.tbRelay1SwitchOn.TextChanged += new System.EventHandler(this.tbRelay1SwitchOn_TextChanged);
			// 
			// lRelay1SwitchOff
			// 
			this.lRelay1SwitchOff.AutoSize = true;
			this.lRelay1SwitchOff.Location = new System.Drawing.Point(460, 52);
			this.lRelay1SwitchOff.Name = "lRelay1SwitchOff";
			this.lRelay1SwitchOff.Size = new System.Drawing.Size(208, 13);
			this.lRelay1SwitchOff.TabIndex = 10;
			this.lRelay1SwitchOff.Text = "Ausschaltverzögerung [ms] (0 .. 30000)";
			// 
			// tbRelay1SwitchOff
			// 
			this.tbRelay1SwitchOff.Location = new System.Drawing.Point(745, 49);
			this.tbRelay1SwitchOff.Name = "tbRelay1SwitchOff";
			this.tbRelay1SwitchOff.Size = new System.Drawing.Size(70, 20);
			this.tbRelay1SwitchOff.TabIndex = 11;
			this.tbRelay1SwitchOff.TextChanged += new System.EventHandler(this.tbRelay1SwitchOff_TextChanged);
			// 
			// lRelay1SwitchDir
			// 
			this.lRelay1SwitchDir.AutoSize = true;
			this.lRelay1SwitchDir.Location = new System.Drawing.Point(460, 78);
			this.lRelay1SwitchDir.Name = "lRelay1SwitchDir";
			this.lRelay1SwitchDir.Size = new System.Drawing.Size(79, 13);
			this.lRelay1SwitchDir.TabIndex = 12;
			this.lRelay1SwitchDir.Text = "Schaltrichtung";
			// 
			// pRelay1SwitchDir
			// 
			this.pRelay1SwitchDir.Controls.Add(this.rbRelay1DirAsc);
			this.pRelay1SwitchDir.Controls.Add(this.rbRelay1DirDesc);
			this.pRelay1SwitchDir.Location = new System.Drawing.Point(630, 73);
			this.pRelay1SwitchDir.Name = "pRelay1SwitchDir";
			this.pRelay1SwitchDir.Size = new System.Drawing.Size(190, 24);
			this.pRelay1SwitchDir.TabIndex = 13;
			// 
			// rbRelay1DirAsc
			// 
			this.rbRelay1DirAsc.AutoSize = true;
			this.rbRelay1DirAsc.Location = new System.Drawing.Point(3, 3);
			this.rbRelay1DirAsc.Name = "rbRelay1DirAsc";
			this.rbRelay1DirAsc.Size = new System.Drawing.Size(66, 17);
			this.rbRelay1DirAsc.TabIndex = 0;
			this.rbRelay1DirAsc.TabStop = true;
			this.rbRelay1DirAsc.Text = "Steigend";
			this.rbRelay1DirAsc.UseVisualStyleBackColor = true;
			this.rbRelay1DirAsc.CheckedChanged += new System.EventHandler(this.rbRelay1DirAsc_CheckedChanged);
			// 
			// rbRelay1DirDesc
			// 
			this.rbRelay1DirDesc.AutoSize = true;
			this.rbRelay1DirDesc.Location = new System.Drawing.Point(95, 3);
			this.rbRelay1DirDesc.Name = "rbRelay1DirDesc";
			this.rbRelay1DirDesc.Size = new System.Drawing.Size(60, 17);
			this.rbRelay1DirDesc.TabIndex = 1;
			this.rbRelay1DirDesc.TabStop = true;
			this.rbRelay1DirDesc.Text = "Fallend";
			this.rbRelay1DirDesc.UseVisualStyleBackColor = true;
			this.rbRelay1DirDesc.CheckedChanged += new System.EventHandler(this.rbRelay1DirDesc_CheckedChanged);
			// 
			// cbRelay2
			// 
			this.cbRelay2.AutoSize = true;
			this.cbRelay2.Location = new System.Drawing.Point(339, 450);
			this.cbRelay2.Name = "cbRelay2";
			this.cbRelay2.Size = new System.Drawing.Size(64, 17);
			this.cbRelay2.TabIndex = 12;
			this.cbRelay2.Text = "Relais 2";
			this.cbRelay2.UseVisualStyleBackColor = true;
			this.cbRelay2.CheckedChanged += new System.EventHandler(this.cbRelay2_CheckedChanged);
			// 
			// gbRelay2
			// 
			this.gbRelay2.Controls.Add(this.lRelay2Unit);
			this.gbRelay2.Controls.Add(this.rbRelay2UnitD);
			this.gbRelay2.Controls.Add(this.rbRelay2UnitRad);
			this.gbRelay2.Controls.Add(this.lRelay2Value);
			this.gbRelay2.Controls.Add(this.tbRelay2Value);
			this.gbRelay2.Controls.Add(this.lRelay2Hyster);
			this.gbRelay2.Controls.Add(this.tbRelay2Hyster);
			this.gbRelay2.Controls.Add(this.cbRelay2FilterOn);
			this.gbRelay2.Controls.Add(this.lRelay2SwitchOn);
			this.gbRelay2.Controls.Add(this.tbRelay2SwitchOn);
			this.gbRelay2.Controls.Add(this.lRelay2SwitchOff);
			this.gbRelay2.Controls.Add(this.tbRelay2SwitchOff);
			this.gbRelay2.Controls.Add(this.lRelay2SwitchDir);
			this.gbRelay2.Controls.Add(this.pRelay2SwitchDir);
			this.gbRelay2.Location = new System.Drawing.Point(332, 450);
			this.gbRelay2.Enabled = false;
			this.gbRelay2.Name = "gbRelay2";
			this.gbRelay2.Size = new System.Drawing.Size(830, 128);
			this.gbRelay2.TabIndex = 13;
			this.gbRelay2.TabStop = false;
			// 
			// lRelay2Unit
			// 
			this.lRelay2Unit.AutoSize = true;
			this.lRelay2Unit.Location = new System.Drawing.Point(10, 25);
			this.lRelay2Unit.Name = "lRelay2Unit";
			this.lRelay2Unit.Size = new System.Drawing.Size(40, 13);
			this.lRelay2Unit.TabIndex = 0;
			this.lRelay2Unit.Text = "Einheit";
			// 
			// rbRelay2UnitD
			// 
			this.rbRelay2UnitD.AutoSize = true;
			this.rbRelay2UnitD.Location = new System.Drawing.Point(80, 23);
			this.rbRelay2UnitD.Name = "rbRelay2UnitD";
			this.rbRelay2UnitD.Size = new System.Drawing.Size(56, 17);
			this.rbRelay2UnitD.TabIndex = 1;
			this.rbRelay2UnitD.TabStop = true;
			this.rbRelay2UnitD.Text = "[mbar]";
			this.rbRelay2UnitD.UseVisualStyleBackColor = true;
			this.rbRelay2UnitD.CheckedChanged += new System.EventHandler(this.rbRelay2UnitD_CheckedChanged);
			// 
			// rbRelay2UnitRad
			// 
			this.rbRelay2UnitRad.AutoSize = true;
			this.rbRelay2UnitRad.Location = new System.Drawing.Point(170, 23);
			this.rbRelay2UnitRad.Enabled = false;
			this.rbRelay2UnitRad.Name = "rbRelay2UnitRad";
			this.rbRelay2UnitRad.Size = new System.Drawing.Size(58, 17);
			this.rbRelay2UnitRad.TabIndex = 2;
			this.rbRelay2UnitRad.TabStop = true;
			this.rbRelay2UnitRad.Text = "[m³/h]";
			this.rbRelay2UnitRad.UseVisualStyleBackColor = true;
			this.rbRelay2UnitRad.CheckedChanged += new System.EventHandler(this.rbRelay2UnitRad_CheckedChanged);
			// 
			// lRelay2Value
			// 
			this.lRelay2Value.AutoSize = true;
			this.lRelay2Value.Location = new System.Drawing.Point(10, 52);
			this.lRelay2Value.Name = "lRelay2Value";
			this.lRelay2Value.Size = new System.Drawing.Size(95, 13);
			this.lRelay2Value.TabIndex = 3;
			this.lRelay2Value.Text = "Schaltwert [mbar]";
			// 
			// tbRelay2Value
			// 
			this.tbRelay2Value.Location = new System.Drawing.Point(375, 49);
			this.tbRelay2Value.Name = "tbRelay2Value";
			this.tbRelay2Value.Size = new System.Drawing.Size(70, 20);
			this.tbRelay2Value.TabIndex = 4;
			this.tbRelay2Value.TextChanged += new System.EventHandler(this.tbRelay2Value_TextChanged);
			// 
			// lRelay2Hyster
			// 
			this.lRelay2Hyster.AutoSize = true;
			this.lRelay2Hyster.Location = new System.Drawing.Point(10, 78);
			this.lRelay2Hyster.Name = "lRelay2Hyster";
			this.lRelay2Hyster.Size = new System.Drawing.Size(89, 13);
			this.lRelay2Hyster.TabIndex = 5;
			this.lRelay2Hyster.Text = "Hysterese [mbar]";
			// 
			// tbRelay2Hyster
			// 
			this.tbRelay2Hyster.Location = new System.Drawing.Point(375, 75);
			this.tbRelay2Hyster.Name = "tbRelay2Hyster";
			this.tbRelay2Hyster.Size = new System.Drawing.Size(70, 20);
			this.tbRelay2Hyster.TabIndex = 6;
			this.tbRelay2Hyster.TextChanged += new System.EventHandler(this.tbRelay2Hyster_TextChanged);
			// 
			// cbRelay2FilterOn
			// 
			this.cbRelay2FilterOn.AutoSize = true;
			this.cbRelay2FilterOn.Location = new System.Drawing.Point(13, 102);
			this.cbRelay2FilterOn.Name = "cbRelay2FilterOn";
			this.cbRelay2FilterOn.Size = new System.Drawing.Size(104, 17);
			this.cbRelay2FilterOn.TabIndex = 7;
			this.cbRelay2FilterOn.Text = "Gefilterter Wert";
			this.cbRelay2FilterOn.UseVisualStyleBackColor = true;
			this.cbRelay2FilterOn.CheckedChanged += new System.EventHandler(this.cbRelay2FilterOn_CheckedChanged);
			// 
			// lRelay2SwitchOn
			// 
			this.lRelay2SwitchOn.AutoSize = true;
			this.lRelay2SwitchOn.Location = new System.Drawing.Point(460, 25);
			this.lRelay2SwitchOn.Name = "lRelay2SwitchOn";
			this.lRelay2SwitchOn.Size = new System.Drawing.Size(205, 13);
			this.lRelay2SwitchOn.TabIndex = 8;
			this.lRelay2SwitchOn.Text = "Einschaltverzögerung [ms] (0 .. 30000)";
			// 
			// tbRelay2SwitchOn
			// 
			this.tbRelay2SwitchOn.Location = new System.Drawing.Point(745, 22);
			this.tbRelay2SwitchOn.Name = "tbRelay2SwitchOn";
			this.tbRelay2SwitchOn.Size = new System.Drawing.Size(70, 20);
			this.tbRelay2SwitchOn.TabIndex = 9;
			this.tbRelay2SwitchOn.TextChanged += new System.EventHandler(this.tbRelay2SwitchOn_TextChanged);
			// 
			// lRelay2SwitchOff
			// 
			this.lRelay2SwitchOff.AutoSize = true;
			this.lRelay2SwitchOff.Location = new System.Drawing.Point(460, 52);
			this.lRelay2SwitchOff.Name = "lRelay2SwitchOff";
			this.lRelay2SwitchOff.Size = new System.Drawing.Size(208, 13);
			this.lRelay2SwitchOff.TabIndex = 10;
			this.lRelay2SwitchOff.Text = "Ausschaltverzögerung [ms] (0 .. 30000)";
			// 
			// tbRelay2SwitchOff
			// 
			this.tbRelay2SwitchOff.Location = new System.Drawing.Point(745, 49);
			this.tbRelay2SwitchOff.Name = "tbRelay2SwitchOff";
			this.tbRelay2SwitchOff.Size = new System.Drawing.Size(70, 20);
			this.tbRelay2SwitchOff.TabIndex = 11;
			this.tbRelay2SwitchOff.TextChanged += new System.EventHandler(this.tbRelay2SwitchOff_TextChanged);
			// 
			// lRelay2SwitchDir
			// 
			this.lRelay2SwitchDir.AutoSize = true;
			this.lRelay2SwitchDir.Location = new System.Drawing.Point(460, 78);
			this.lRelay2SwitchDir.Name = "lRelay2SwitchDir";
			this.lRelay2SwitchDir.Size = new System.Drawing.Size(79, 13);
			this.lRelay2SwitchDir.TabIndex = 12;
			this.lRelay2SwitchDir.Text = "Schaltrichtung";
			// 
			// pRelay2SwitchDir
			// 
			this.pRelay2SwitchDir.Controls.Add(this.rbRelay2DirAsc);
			this.pRelay2SwitchDir.Controls.Add(this.rbRelay2DirDesc);
			this.pRelay2SwitchDir.Location = new System.Drawing.Point(630, 73);
			this.pRelay2SwitchDir.Name = "pRelay2SwitchDir";
			this.pRelay2SwitchDir.Size = new System.Drawing.Size(190, 24);
			this.pRelay2SwitchDir.TabIndex = 13;
			// 
			// rbRelay2DirAsc
			// 
			this.rbRelay2DirAsc.AutoSize = true;
			this.rbRelay2DirAsc.Location = new System.Drawing.Point(3, 3);
			this.rbRelay2DirAsc.Name = "rbRelay2DirAsc";
			this.rbRelay2DirAsc.Size = new System.Drawing.Size(66, 17);
			this.rbRelay2DirAsc.TabIndex = 0;
			this.rbRelay2DirAsc.TabStop = true;
			this.rbRelay2DirAsc.Text = "Steigend";
			this.rbRelay2DirAsc.UseVisualStyleBackColor = true;
			this.rbRelay2DirAsc.CheckedChanged += new System.EventHandler(this.rbRelay2DirAsc_CheckedChanged);
			// 
			// rbRelay2DirDesc
			// 
			this.rbRelay2DirDesc.AutoSize = true;
			this.rbRelay2DirDesc.Location = new System.Drawing.Point(95, 3);
			this.rbRelay2DirDesc.Name = "rbRelay2DirDesc";
			this.rbRelay2DirDesc.Size = new System.Drawing.Size(60, 17);
			this.rbRelay2DirDesc.TabIndex = 1;
			this.rbRelay2DirDesc.TabStop = true;
			this.rbRelay2DirDesc.Text = "Fallend";
			this.rbRelay2DirDesc.UseVisualStyleBackColor = true;
			this.rbRelay2DirDesc.CheckedChanged += new System.EventHandler(this.rbRelay2DirDesc_CheckedChanged);
			// 
			// cbUOut
			// 
			this.cbUOut.AutoSize = true;
			this.cbUOut.Location = new System.Drawing.Point(339, 586);
			this.cbUOut.Name = "cbUOut";
			this.cbUOut.Size = new System.Drawing.Size(178, 17);
			this.cbUOut.TabIndex = 14;
			this.cbUOut.Text = "Spannungsausgang [0/2 .. 10 V]";
			this.cbUOut.UseVisualStyleBackColor = true;
			this.cbUOut.CheckedChanged += new System.EventHandler(this.cbUOut_CheckedChanged);
			// 
			// gbUOut
			// 
			this.gbUOut.Controls.Add(this.gbUOutUnit);
			this.gbUOut.Controls.Add(this.gbUOut0210);
			this.gbUOut.Location = new System.Drawing.Point(332, 586);
			this.gbUOut.Enabled = false;
			this.gbUOut.Name = "gbUOut";
			this.gbUOut.Size = new System.Drawing.Size(410, 116);
			this.gbUOut.TabIndex = 15;
			this.gbUOut.TabStop = false;
			// 
			// gbUOutUnit
			// 
			this.gbUOutUnit.Controls.Add(this.rbUOutD);
			this.gbUOutUnit.Controls.Add(this.rbUOutRad);
			this.gbUOutUnit.Location = new System.Drawing.Point(10, 22);
			this.gbUOutUnit.Name = "gbUOutUnit";
			this.gbUOutUnit.Size = new System.Drawing.Size(200, 80);
			this.gbUOutUnit.TabIndex = 0;
			this.gbUOutUnit.TabStop = false;
			// 
			// rbUOutD
			// 
			this.rbUOutD.AutoSize = true;
			this.rbUOutD.Location = new System.Drawing.Point(10, 20);
			this.rbUOutD.Name = "rbUOutD";
			this.rbUOutD.Size = new System.Drawing.Size(56, 17);
			this.rbUOutD.TabIndex = 0;
			this.rbUOutD.TabStop = true;
			this.rbUOutD.Text = "[mbar]";
			this.rbUOutD.UseVisualStyleBackColor = true;
			this.rbUOutD.CheckedChanged += new System.EventHandler(this.rbUOutD_CheckedChanged);
			// 
			// rbUOutRad
			// 
			this.rbUOutRad.AutoSize = true;
			this.rbUOutRad.Location = new System.Drawing.Point(10, 45);
			this.rbUOutRad.Enabled = false;
			this.rbUOutRad.Name = "rbUOutRad";
			this.rbUOutRad.Size = new System.Drawing.Size(58, 17);
			this.rbUOutRad.TabIndex = 1;
			this.rbUOutRad.TabStop = true;
			this.rbUOutRad.Text = "[m³/h]";
			this.rbUOutRad.UseVisualStyleBackColor = true;
			this.rbUOutRad.CheckedChanged += new System.EventHandler(this.rbUOutRad_CheckedChanged);
			// 
			// gbUOut0210
			// 
			this.gbUOut0210.Controls.Add(this.rbUOut010);
			this.gbUOut0210.Controls.Add(this.rbUOut210);
			this.gbUOut0210.Location = new System.Drawing.Point(220, 22);
			this.gbUOut0210.Name = "gbUOut0210";
			this.gbUOut0210.Size = new System.Drawing.Size(180, 80);
			this.gbUOut0210.TabIndex = 1;
			this.gbUOut0210.TabStop = false;
			// 
			// rbUOut010
			// 
			this.rbUOut010.AutoSize = true;
			this.rbUOut010.Location = new System.Drawing.Point(10, 20);
			this.rbUOut010.Name = "rbUOut010";
			this.rbUOut010.Size = new System.Drawing.Size(68, 17);
			this.rbUOut010.TabIndex = 0;
			this.rbUOut010.TabStop = true;
			this.rbUOut010.Text = "0 .. 10 V";
			this.rbUOut010.UseVisualStyleBackColor = true;
			this.rbUOut010.CheckedChanged += new System.EventHandler(this.rbUOut010_CheckedChanged);
			// 
			// rbUOut210
			// 
			this.rbUOut210.AutoSize = true;
			this.rbUOut210.Location = new System.Drawing.Point(10, 45);
			this.rbUOut210.Name = "rbUOut210";
			this.rbUOut210.Size = new System.Drawing.Size(68, 17);
			this.rbUOut210.TabIndex = 1;
			this.rbUOut210.TabStop = true;
			this.rbUOut210.Text = "2 .. 10 V";
			this.rbUOut210.UseVisualStyleBackColor = true;
			this.rbUOut210.CheckedChanged += new System.EventHandler(this.rbUOut210_CheckedChanged);
			// 
			// cbIOut
			// 
			this.cbIOut.AutoSize = true;
			this.cbIOut.Location = new System.Drawing.Point(759, 586);
			this.cbIOut.Name = "cbIOut";
			this.cbIOut.Size = new System.Drawing.Size(165, 17);
			this.cbIOut.TabIndex = 16;
			this.cbIOut.Text = "Stromausgang [0/4 .. 20 mA]";
			this.cbIOut.UseVisualStyleBackColor = true;
			this.cbIOut.CheckedChanged += new System.EventHandler(this.cbIOut_CheckedChanged);
			// 
			// gbIOut
			// 
			this.gbIOut.Controls.Add(this.gbIOutUnit);
			this.gbIOut.Controls.Add(this.gbIOut0420);
			this.gbIOut.Location = new System.Drawing.Point(752, 586);
			this.gbIOut.Enabled = false;
			this.gbIOut.Name = "gbIOut";
			this.gbIOut.Size = new System.Drawing.Size(410, 116);
			this.gbIOut.TabIndex = 17;
			this.gbIOut.TabStop = false;
			// 
			// gbIOutUnit
			// 
			this.gbIOutUnit.Controls.Add(this.rbIOutD);
			this.gbIOutUnit.Controls.Add(this.rbIOutRad);
			this.gbIOutUnit.Controls.Add(this.rbIOutPTCTempSensor);
			this.gbIOutUnit.Location = new System.Drawing.Point(10, 22);
			this.gbIOutUnit.Name = "gbIOutUnit";
			this.gbIOutUnit.Size = new System.Drawing.Size(230, 88);
			this.gbIOutUnit.TabIndex = 0;
			this.gbIOutUnit.TabStop = false;
			// 
			// rbIOutD
			// 
			this.rbIOutD.AutoSize = true;
			this.rbIOutD.Location = new System.Drawing.Point(10, 18);
			this.rbIOutD.Name = "rbIOutD";
			this.rbIOutD.Size = new System.Drawing.Size(56, 17);
			this.rbIOutD.TabIndex = 0;
			this.rbIOutD.TabStop = true;
			this.rbIOutD.Text = "[mbar]";
			this.rbIOutD.UseVisualStyleBackColor = true;
			this.rbIOutD.CheckedChanged += new System.EventHandler(this.rbIOutD_CheckedChanged);
			// 
			// rbIOutRad
			// 
			this.rbIOutRad.AutoSize = true;
			this.rbIOutRad.Location = new System.Drawing.Point(10, 41);
			this.rbIOutRad.Enabled = false;
			this.rbIOutRad.Name = "rbIOutRad";
			this.rbIOutRad.Size = new System.Drawing.Size(58, 17);
			this.rbIOutRad.TabIndex = 1;
			this.rbIOutRad.TabStop = true;
			this.rbIOutRad.Text = "[m³/h]";
			this.rbIOutRad.UseVisualStyleBackColor = true;
			this.rbIOutRad.CheckedChanged += new System.EventHandler(this.rbIOutRad_CheckedChanged);
			// 
			// rbIOutPTCTempSensor
			// 
			this.rbIOutPTCTempSensor.AutoSize = true;
			this.rbIOutPTCTempSensor.Location = new System.Drawing.Point(10, 64);
			this.rbIOutPTCTempSensor.Enabled = false;
			this.rbIOutPTCTempSensor.Name = "rbIOutPTCTempSensor";
			this.rbIOutPTCTempSensor.Size = new System.Drawing.Size(153, 17);
			this.rbIOutPTCTempSensor.TabIndex = 2;
			this.rbIOutPTCTempSensor.TabStop = true;
			this.rbIOutPTCTempSensor.Text = "Externer Temperatursensor";
			this.rbIOutPTCTempSensor.UseVisualStyleBackColor = true;
			this.rbIOutPTCTempSensor.CheckedChanged += new System.EventHandler(this.rbIOutPTCTempSensor_CheckedChanged);
			// 
			// gbIOut0420
			// 
			this.gbIOut0420.Controls.Add(this.rbIOut020);
			this.gbIOut0420.Controls.Add(this.rbIOut420);
			this.gbIOut0420.Location = new System.Drawing.Point(250, 22);
			this.gbIOut0420.Name = "gbIOut0420";
			this.gbIOut0420.Size = new System.Drawing.Size(150, 88);
			this.gbIOut0420.TabIndex = 1;
			this.gbIOut0420.TabStop = false;
			// 
			// rbIOut020
			// 
			this.rbIOut020.AutoSize = true;
			this.rbIOut020.Location = new System.Drawing.Point(10, 18);
			this.rbIOut020.Name = "rbIOut020";
			this.rbIOut020.Size = new System.Drawing.Size(74, 17);
			this.rbIOut020.TabIndex = 0;
			this.rbIOut020.TabStop = true;
			this.rbIOut020.Text = "0 .. 20 mA";
			this.rbIOut020.UseVisualStyleBackColor = true;
			this.rbIOut020.CheckedChanged += new System.EventHandler(this.rbIOut020_CheckedChanged);
			// 
			// rbIOut420
			// 
			this.rbIOut420.AutoSize = true;
			this.rbIOut420.Location = new System.Drawing.Point(10, 41);
			this.rbIOut420.Name = "rbIOut420";
			this.rbIOut420.Size = new System.Drawing.Size(74, 17);
			this.rbIOut420.TabIndex = 1;
			this.rbIOut420.TabStop = true;
			this.rbIOut420.Text = "4 .. 20 mA";
			this.rbIOut420.UseVisualStyleBackColor = true;
			this.rbIOut420.CheckedChanged += new System.EventHandler(this.rbIOut420_CheckedChanged);
			// 
			// tpIstwerte
			// 
			this.tpIstwerte.Controls.Add(this.scIstwerte);
			this.tpIstwerte.Controls.Add(this.bZero);
			this.tpIstwerte.Controls.Add(this.bIstwerteClear);
			this.tpIstwerte.Location = new System.Drawing.Point(4, 22);
			this.tpIstwerte.Name = "tpIstwerte";
			this.tpIstwerte.Padding = new System.Windows.Forms.Padding(3);
			this.tpIstwerte.Size = new System.Drawing.Size(1172, 748);
			this.tpIstwerte.TabIndex = 1;
			this.tpIstwerte.Text = "Messwerte";
			this.tpIstwerte.UseVisualStyleBackColor = true;
			// 
			// scIstwerte
			// 
			this.scIstwerte.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.scIstwerte.Location = new System.Drawing.Point(6, 6);
			this.scIstwerte.Name = "scIstwerte";
			this.scIstwerte.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scIstwerte.Panel1
			// 
			this.scIstwerte.Panel1.Controls.Add(this.lIstwerteDruckName);
			this.scIstwerte.Panel1.Controls.Add(this.pcIstwert);
			this.scIstwerte.Panel1.Controls.Add(this.lIstDFilter);
			// 
			// scIstwerte.Panel2
			// 
			this.scIstwerte.Panel2.Controls.Add(this.lIstwerteRadName);
			this.scIstwerte.Panel2.Controls.Add(this.pcIstwertRad);
			this.scIstwerte.Panel2.Controls.Add(this.lIstRadFilter);
			this.scIstwerte.Panel2.Controls.Add(this.gbIstPTComp);
			this.scIstwerte.Size = new System.Drawing.Size(1000, 736);
			this.scIstwerte.SplitterDistance = 360;
			this.scIstwerte.TabIndex = 0;
			// 
			// lIstwerteDruckName
			// 
			this.lIstwerteDruckName.AutoSize = true;
			this.lIstwerteDruckName.Location = new System.Drawing.Point(3, 3);
			this.lIstwerteDruckName.Name = "lIstwerteDruckName";
			this.lIstwerteDruckName.Size = new System.Drawing.Size(78, 13);
			this.lIstwerteDruckName.TabIndex = 0;
			this.lIstwerteDruckName.Text = "Differenzdruck";
			// 
			// pcIstwert
			// 
			this.pcIstwert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pcIstwert.Location = new System.Drawing.Point(3, 22);
			this.pcIstwert.Name = "pcIstwert";
			this.pcIstwert.Size = new System.Drawing.Size(992, 310);
			this.pcIstwert.TabIndex = 1;
			// 
			// lIstDFilter
			// 
			this.lIstDFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lIstDFilter.AutoSize = true;
			this.lIstDFilter.Location = new System.Drawing.Point(3, 338);
			this.lIstDFilter.Name = "lIstDFilter";
			this.lIstDFilter.Size = new System.Drawing.Size(16, 13);
			this.lIstDFilter.TabIndex = 2;
			this.lIstDFilter.Text = "---";
			// 
			// lIstwerteRadName
			// 
			this.lIstwerteRadName.AutoSize = true;
			this.lIstwerteRadName.Location = new System.Drawing.Point(3, 3);
			this.lIstwerteRadName.Name = "lIstwerteRadName";
			this.lIstwerteRadName.Size = new System.Drawing.Size(75, 13);
			this.lIstwerteRadName.TabIndex = 0;
			this.lIstwerteRadName.Text = "Volumenstrom";
			// 
			// pcIstwertRad
			// 
			this.pcIstwertRad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pcIstwertRad.Location = new System.Drawing.Point(3, 22);
			this.pcIstwertRad.Name = "pcIstwertRad";
			this.pcIstwertRad.Size = new System.Drawing.Size(770, 320);
			this.pcIstwertRad.TabIndex = 1;
			// 
			// lIstRadFilter
			// 
			this.lIstRadFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lIstRadFilter.AutoSize = true;
			this.lIstRadFilter.Location = new System.Drawing.Point(3, 350);
			this.lIstRadFilter.Name = "lIstRadFilter";
			this.lIstRadFilter.Size = new System.Drawing.Size(16, 13);
			this.lIstRadFilter.TabIndex = 2;
			this.lIstRadFilter.Text = "---";
			// 
			// gbIstPTComp
			// 
			this.gbIstPTComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbIstPTComp.Controls.Add(this.lIstPAbsFilter);
			this.gbIstPTComp.Controls.Add(this.lIstTempExt);
			this.gbIstPTComp.Location = new System.Drawing.Point(782, 22);
			this.gbIstPTComp.Name = "gbIstPTComp";
			this.gbIstPTComp.Visible = false;
			this.gbIstPTComp.Size = new System.Drawing.Size(212, 80);
			this.gbIstPTComp.TabIndex = 3;
			this.gbIstPTComp.TabStop = false;
			this.gbIstPTComp.Text = "P-/T-Kompensation";
			// 
			// lIstPAbsFilter
			// 
			this.lIstPAbsFilter.AutoSize = true;
			this.lIstPAbsFilter.Location = new System.Drawing.Point(10, 25);
			this.lIstPAbsFilter.Name = "lIstPAbsFilter";
			this.lIstPAbsFilter.Size = new System.Drawing.Size(40, 13);
			this.lIstPAbsFilter.TabIndex = 0;
			this.lIstPAbsFilter.Text = "--- hPa";
			// 
			// lIstTempExt
			// 
			this.lIstTempExt.AutoSize = true;
			this.lIstTempExt.Location = new System.Drawing.Point(10, 50);
			this.lIstTempExt.Name = "lIstTempExt";
			this.lIstTempExt.Size = new System.Drawing.Size(34, 13);
			this.lIstTempExt.TabIndex = 1;
			this.lIstTempExt.Text = "--- °C";
			// 
			// bZero
			// 
			this.bZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bZero.Location = new System.Drawing.Point(1012, 6);
			this.bZero.Name = "bZero";
			this.bZero.Size = new System.Drawing.Size(154, 27);
			this.bZero.TabIndex = 1;
			this.bZero.Text = "Nullieren";
			this.bZero.UseVisualStyleBackColor = true;
			this.bZero.Click += new System.EventHandler(this.bZero_Click);
			// 
			// bIstwerteClear
			// 
			this.bIstwerteClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bIstwerteClear.Location = new System.Drawing.Point(1012, 39);
			this.bIstwerteClear.Name = "bIstwerteClear";
			this.bIstwerteClear.Size = new System.Drawing.Size(154, 27);
			this.bIstwerteClear.TabIndex = 2;
			this.bIstwerteClear.Text = "Diagramm löschen";
			this.bIstwerteClear.UseVisualStyleBackColor = true;
			this.bIstwerteClear.Click += new System.EventHandler(this.bIstwerteClear_Click);
			// 
			// tpLog
			// 
			this.tpLog.Controls.Add(this.cbLogActive);
			this.tpLog.Controls.Add(this.lLogTime);
			this.tpLog.Controls.Add(this.nudLogTime);
			this.tpLog.Controls.Add(this.bLogClear);
			this.tpLog.Controls.Add(this.bLogSave);
			this.tpLog.Controls.Add(this.lbLog);
			this.tpLog.Location = new System.Drawing.Point(4, 22);
			this.tpLog.Name = "tpLog";
			this.tpLog.Padding = new System.Windows.Forms.Padding(3);
			this.tpLog.Size = new System.Drawing.Size(1172, 748);
			this.tpLog.TabIndex = 2;
			this.tpLog.Text = "Log";
			this.tpLog.UseVisualStyleBackColor = true;
			// 
			// cbLogActive
			// 
			this.cbLogActive.AutoSize = true;
			this.cbLogActive.Location = new System.Drawing.Point(9, 11);
			this.cbLogActive.Name = "cbLogActive";
			this.cbLogActive.Size = new System.Drawing.Size(71, 17);
			this.cbLogActive.TabIndex = 0;
			this.cbLogActive.Text = "Log aktiv";
			this.cbLogActive.UseVisualStyleBackColor = true;
			this.cbLogActive.CheckedChanged += new System.EventHandler(this.cbLogActive_CheckedChanged);
			// 
			// lLogTime
			// 
			this.lLogTime.AutoSize = true;
			this.lLogTime.Location = new System.Drawing.Point(120, 12);
			this.lLogTime.Name = "lLogTime";
			this.lLogTime.Size = new System.Drawing.Size(103, 13);
			this.lLogTime.TabIndex = 1;
			this.lLogTime.Text = "Messhäufigkeit [s]:";
			// 
			// nudLogTime
			// 
			this.nudLogTime.Location = new System.Drawing.Point(280, 9);
			this.nudLogTime.Maximum = new decimal(new int[] {
			3600,
			0,
			0,
			0});
			this.nudLogTime.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudLogTime.Name = "nudLogTime";
			this.nudLogTime.Size = new System.Drawing.Size(80, 20);
			this.nudLogTime.TabIndex = 2;
			this.nudLogTime.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// bLogClear
			// 
			this.bLogClear.Location = new System.Drawing.Point(380, 6);
			this.bLogClear.Name = "bLogClear";
			this.bLogClear.Size = new System.Drawing.Size(120, 27);
			this.bLogClear.TabIndex = 3;
			this.bLogClear.Text = "Löschen";
			this.bLogClear.UseVisualStyleBackColor = true;
			this.bLogClear.Click += new System.EventHandler(this.bLogClear_Click);
			// 
			// bLogSave
			// 
			this.bLogSave.Location = new System.Drawing.Point(506, 6);
			this.bLogSave.Name = "bLogSave";
			this.bLogSave.Size = new System.Drawing.Size(150, 27);
			this.bLogSave.TabIndex = 4;
			this.bLogSave.Text = "Speichern unter ...";
			this.bLogSave.UseVisualStyleBackColor = true;
			this.bLogSave.Click += new System.EventHandler(this.bLogSave_Click);
			// 
			// lbLog
			// 
			this.lbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbLog.FormattingEnabled = true;
			this.lbLog.HorizontalScrollbar = true;
			this.lbLog.Location = new System.Drawing.Point(6, 40);
			this.lbLog.Name = "lbLog";
			this.lbLog.Size = new System.Drawing.Size(1160, 693);
			this.lbLog.TabIndex = 5;
			// 
			// tpIntern1
			// 
			this.tpIntern1.Controls.Add(this.groupBox1);
			this.tpIntern1.Controls.Add(this.gbUserFlags);
			this.tpIntern1.Controls.Add(this.gbTeachFlags);
			this.tpIntern1.Controls.Add(this.lbLogErrors);
			this.tpIntern1.Location = new System.Drawing.Point(4, 22);
			this.tpIntern1.Name = "tpIntern1";
			this.tpIntern1.Padding = new System.Windows.Forms.Padding(3);
			this.tpIntern1.Size = new System.Drawing.Size(1172, 748);
			this.tpIntern1.TabIndex = 3;
			this.tpIntern1.Text = "Intern 1";
			this.tpIntern1.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.lbParList);
			this.groupBox1.Controls.Add(this.cbParSelect);
			this.groupBox1.Controls.Add(this.tbParValue);
			this.groupBox1.Controls.Add(this.bParSend);
			this.groupBox1.Controls.Add(this.bParRead);
			this.groupBox1.Controls.Add(this.bParSendAll);
			this.groupBox1.Controls.Add(this.bSendDefault);
			this.groupBox1.Controls.Add(this.bSave);
			this.groupBox1.Controls.Add(this.cbParParTeach);
			this.groupBox1.Controls.Add(this.cbParParUser);
			this.groupBox1.Controls.Add(this.cbParParLog);
			this.groupBox1.Controls.Add(this.cbParParUserDefault);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 736);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Parameter";
			// 
			// lbParList
			// 
			this.lbParList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lbParList.FormattingEnabled = true;
			this.lbParList.HorizontalScrollbar = true;
			this.lbParList.Location = new System.Drawing.Point(10, 20);
			this.lbParList.Name = "lbParList";
			this.lbParList.Size = new System.Drawing.Size(300, 706);
			this.lbParList.TabIndex = 0;
			// 
			// cbParSelect
			// 
			this.cbParSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParSelect.FormattingEnabled = true;
			this.cbParSelect.Location = new System.Drawing.Point(320, 20);
			this.cbParSelect.Name = "cbParSelect";
			this.cbParSelect.Size = new System.Drawing.Size(230, 21);
			this.cbParSelect.TabIndex = 1;
			this.cbParSelect.SelectedIndexChanged += new System.EventHandler(this.cbParSelect_SelectedIndexChanged);
			// 
			// tbParValue
			// 
			this.tbParValue.Location = new System.Drawing.Point(320, 48);
			this.tbParValue.Name = "tbParValue";
			this.tbParValue.Size = new System.Drawing.Size(230, 20);
			this.tbParValue.TabIndex = 2;
			// 
			// bParSend
			// 
			this.bParSend.Location = new System.Drawing.Point(320, 74);
			this.bParSend.Name = "bParSend";
			this.bParSend.Size = new System.Drawing.Size(230, 27);
			this.bParSend.TabIndex = 3;
			this.bParSend.Text = "Senden";
			this.bParSend.UseVisualStyleBackColor = true;
			this.bParSend.Click += new System.EventHandler(this.bParSend_Click);
			// 
			// bParRead
			// 
			this.bParRead.Location = new System.Drawing.Point(320, 120);
			this.bParRead.Name = "bParRead";
			this.bParRead.Size = new System.Drawing.Size(230, 27);
			this.bParRead.TabIndex = 4;
			this.bParRead.Text = "Alle lesen";
			this.bParRead.UseVisualStyleBackColor = true;
			this.bParRead.Click += new System.EventHandler(this.button7_Click);
			// 
			// bParSendAll
			// 
			this.bParSendAll.Location = new System.Drawing.Point(320, 152);
			this.bParSendAll.Name = "bParSendAll";
			this.bParSendAll.Size = new System.Drawing.Size(230, 27);
			this.bParSendAll.TabIndex = 5;
			this.bParSendAll.Text = "Alle senden";
			this.bParSendAll.UseVisualStyleBackColor = true;
			this.bParSendAll.Click += new System.EventHandler(this.button9_Click);
			// 
			// bSendDefault
			// 
			this.bSendDefault.Location = new System.Drawing.Point(320, 184);
			this.bSendDefault.Name = "bSendDefault";
			this.bSendDefault.Size = new System.Drawing.Size(230, 27);
			this.bSendDefault.TabIndex = 6;
			this.bSendDefault.Text = "Als Default senden";
			this.bSendDefault.UseVisualStyleBackColor = true;
			this.bSendDefault.Click += new System.EventHandler(this.button1_Click);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(320, 216);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(230, 27);
			this.bSave.TabIndex = 7;
			this.bSave.Text = "Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.button10_Click);
			// 
			// cbParParTeach
			// 
			this.cbParParTeach.AutoSize = true;
			this.cbParParTeach.Location = new System.Drawing.Point(323, 256);
			this.cbParParTeach.Name = "cbParParTeach";
			this.cbParParTeach.Size = new System.Drawing.Size(57, 17);
			this.cbParParTeach.TabIndex = 8;
			this.cbParParTeach.Text = "Teach";
			this.cbParParTeach.UseVisualStyleBackColor = true;
			// 
			// cbParParUser
			// 
			this.cbParParUser.AutoSize = true;
			this.cbParParUser.Location = new System.Drawing.Point(323, 279);
			this.cbParParUser.Name = "cbParParUser";
			this.cbParParUser.Size = new System.Drawing.Size(48, 17);
			this.cbParParUser.TabIndex = 9;
			this.cbParParUser.Text = "User";
			this.cbParParUser.UseVisualStyleBackColor = true;
			// 
			// cbParParLog
			// 
			this.cbParParLog.AutoSize = true;
			this.cbParParLog.Location = new System.Drawing.Point(323, 302);
			this.cbParParLog.Name = "cbParParLog";
			this.cbParParLog.Size = new System.Drawing.Size(44, 17);
			this.cbParParLog.TabIndex = 10;
			this.cbParParLog.Text = "Log";
			this.cbParParLog.UseVisualStyleBackColor = true;
			// 
			// cbParParUserDefault
			// 
			this.cbParParUserDefault.AutoSize = true;
			this.cbParParUserDefault.Location = new System.Drawing.Point(323, 325);
			this.cbParParUserDefault.Name = "cbParParUserDefault";
			this.cbParParUserDefault.Size = new System.Drawing.Size(86, 17);
			this.cbParParUserDefault.TabIndex = 11;
			this.cbParParUserDefault.Text = "User Default";
			this.cbParParUserDefault.UseVisualStyleBackColor = true;
			// 
			// gbUserFlags
			// 
			this.gbUserFlags.Controls.Add(this.clbUserFlags);
			this.gbUserFlags.Location = new System.Drawing.Point(572, 6);
			this.gbUserFlags.Name = "gbUserFlags";
			this.gbUserFlags.Size = new System.Drawing.Size(290, 400);
			this.gbUserFlags.TabIndex = 1;
			this.gbUserFlags.TabStop = false;
			this.gbUserFlags.Text = "User Flags";
			// 
			// clbUserFlags
			// 
			this.clbUserFlags.FormattingEnabled = true;
			this.clbUserFlags.Items.AddRange(new object[] {
			"Bit 0",
			"Bit 1",
			"outputIsRad",
			"outputUsRad",
			"radList",
			"ptCompensation",
			"ptcTemp420",
			"outputI",
			"outputI420",
			"outputU",
			"relay1",
			"relay2",
			"relay1DirAsc",
			"relay2DirAsc",
			"relay1Filter",
			"relay2Filter",
			"relay1UnitRad",
			"relay2UnitRad",
			"Bit 18",
			"unitRad",
			"outputIPTC",
			"outputUsFromD",
			"ptcNorm"});
			this.clbUserFlags.Location = new System.Drawing.Point(10, 20);
			this.clbUserFlags.Name = "clbUserFlags";
			this.clbUserFlags.Size = new System.Drawing.Size(270, 370);
			this.clbUserFlags.TabIndex = 0;
			this.clbUserFlags.SelectedValueChanged += new System.EventHandler(this.clbUserFlags_SelectedValueChanged);
			// 
			// gbTeachFlags
			// 
			this.gbTeachFlags.Controls.Add(this.clbTeachFlags);
			this.gbTeachFlags.Controls.Add(this.clbTeachFlagsP);
			this.gbTeachFlags.Controls.Add(this.clbTeachFlagsOther);
			this.gbTeachFlags.Location = new System.Drawing.Point(868, 6);
			this.gbTeachFlags.Name = "gbTeachFlags";
			this.gbTeachFlags.Size = new System.Drawing.Size(298, 400);
			this.gbTeachFlags.TabIndex = 2;
			this.gbTeachFlags.TabStop = false;
			this.gbTeachFlags.Text = "Teach Flags";
			// 
			// clbTeachFlags
			// 
			this.clbTeachFlags.FormattingEnabled = true;
			this.clbTeachFlags.Items.AddRange(new object[] {
			"ptCompensation",
			"relay1",
			"relay2"});
			this.clbTeachFlags.Location = new System.Drawing.Point(10, 20);
			this.clbTeachFlags.Name = "clbTeachFlags";
			this.clbTeachFlags.Size = new System.Drawing.Size(278, 49);
			this.clbTeachFlags.TabIndex = 0;
			this.clbTeachFlags.SelectedValueChanged += new System.EventHandler(this.clbTeachFlags_SelectedValueChanged);
			// 
			// clbTeachFlagsP
			// 
			this.clbTeachFlagsP.FormattingEnabled = true;
			this.clbTeachFlagsP.Items.AddRange(new object[] {
			"Point 0",
			"Point 1",
			"Point 2",
			"Point 3",
			"Point 4"});
			this.clbTeachFlagsP.Location = new System.Drawing.Point(10, 75);
			this.clbTeachFlagsP.Name = "clbTeachFlagsP";
			this.clbTeachFlagsP.Size = new System.Drawing.Size(278, 79);
			this.clbTeachFlagsP.TabIndex = 1;
			this.clbTeachFlagsP.SelectedValueChanged += new System.EventHandler(this.clbTeachFlagsP_SelectedValueChanged);
			// 
			// clbTeachFlagsOther
			// 
			this.clbTeachFlagsOther.FormattingEnabled = true;
			this.clbTeachFlagsOther.Items.AddRange(new object[] {
			"UOut 0",
			"UOut 1",
			"UOut 2",
			"UOut 3",
			"UOut 4",
			"UOut 5",
			"UOut 6",
			"UOut 7",
			"IOut 0",
			"IOut 1",
			"IOut 2",
			"IOut 3",
			"IOut 4",
			"IOut 5",
			"IOut 6",
			"IOut 7"});
			this.clbTeachFlagsOther.Location = new System.Drawing.Point(10, 160);
			this.clbTeachFlagsOther.Name = "clbTeachFlagsOther";
			this.clbTeachFlagsOther.Size = new System.Drawing.Size(278, 229);
			this.clbTeachFlagsOther.TabIndex = 2;
			this.clbTeachFlagsOther.SelectedValueChanged += new System.EventHandler(this.clbTeachFlagsOther_SelectedValueChanged);
			// 
			// lbLogErrors
			// 
			this.lbLogErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbLogErrors.FormattingEnabled = true;
			this.lbLogErrors.HorizontalScrollbar = true;
			this.lbLogErrors.Location = new System.Drawing.Point(572, 412);
			this.lbLogErrors.Name = "lbLogErrors";
			this.lbLogErrors.Size = new System.Drawing.Size(594, 329);
			this.lbLogErrors.TabIndex = 3;
			// 
			// tpIntern2
			// 
			this.tpIntern2.Controls.Add(this.gbTeach);
			this.tpIntern2.Controls.Add(this.cbValveOffCmd);
			this.tpIntern2.Controls.Add(this.clbStatus);
			this.tpIntern2.Controls.Add(this.lbActValues);
			this.tpIntern2.Controls.Add(this.lbActInternalValues);
			this.tpIntern2.Location = new System.Drawing.Point(4, 22);
			this.tpIntern2.Name = "tpIntern2";
			this.tpIntern2.Padding = new System.Windows.Forms.Padding(3);
			this.tpIntern2.Size = new System.Drawing.Size(1172, 748);
			this.tpIntern2.TabIndex = 4;
			this.tpIntern2.Text = "Intern 2";
			this.tpIntern2.UseVisualStyleBackColor = true;
			// 
			// gbTeach
			// 
			this.gbTeach.Controls.Add(this.cobTeachPDiff);
			this.gbTeach.Controls.Add(this.bTeachPDiff);
			this.gbTeach.Controls.Add(this.cobTeachUOut);
			this.gbTeach.Controls.Add(this.numericUpDown1);
			this.gbTeach.Controls.Add(this.bTeachUOut);
			this.gbTeach.Controls.Add(this.cobTeachIOut);
			this.gbTeach.Controls.Add(this.numericUpDown2);
			this.gbTeach.Controls.Add(this.bTeachIOut);
			this.gbTeach.Controls.Add(this.cobTeachPAbs);
			this.gbTeach.Controls.Add(this.bTeachPAbs);
			this.gbTeach.Location = new System.Drawing.Point(6, 6);
			this.gbTeach.Name = "gbTeach";
			this.gbTeach.Size = new System.Drawing.Size(420, 152);
			this.gbTeach.TabIndex = 0;
			this.gbTeach.TabStop = false;
			this.gbTeach.Text = "Teach";
			// 
			// cobTeachPDiff
			// 
			this.cobTeachPDiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobTeachPDiff.FormattingEnabled = true;
			this.cobTeachPDiff.Items.AddRange(new object[] {
			"Point 0",
			"Point 1",
			"Point 2",
			"Point 3",
			"Point 4"});
			this.cobTeachPDiff.Location = new System.Drawing.Point(10, 22);
			this.cobTeachPDiff.Name = "cobTeachPDiff";
			this.cobTeachPDiff.Size = new System.Drawing.Size(120, 21);
			this.cobTeachPDiff.TabIndex = 0;
			// 
			// bTeachPDiff
			// 
			this.bTeachPDiff.Location = new System.Drawing.Point(300, 19);
			this.bTeachPDiff.Name = "bTeachPDiff";
			this.bTeachPDiff.Size = new System.Drawing.Size(110, 27);
			this.bTeachPDiff.TabIndex = 1;
			this.bTeachPDiff.Text = "Teach PDiff";
			this.bTeachPDiff.UseVisualStyleBackColor = true;
			this.bTeachPDiff.Click += new System.EventHandler(this.button3_Click);
			// 
			// cobTeachUOut
			// 
			this.cobTeachUOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobTeachUOut.FormattingEnabled = true;
			this.cobTeachUOut.Items.AddRange(new object[] {
			"0 V",
			"10 V"});
			this.cobTeachUOut.Location = new System.Drawing.Point(10, 54);
			this.cobTeachUOut.Name = "cobTeachUOut";
			this.cobTeachUOut.Size = new System.Drawing.Size(120, 21);
			this.cobTeachUOut.TabIndex = 2;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(140, 54);
			this.numericUpDown1.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown1.TabIndex = 3;
			// 
			// bTeachUOut
			// 
			this.bTeachUOut.Location = new System.Drawing.Point(300, 51);
			this.bTeachUOut.Name = "bTeachUOut";
			this.bTeachUOut.Size = new System.Drawing.Size(110, 27);
			this.bTeachUOut.TabIndex = 4;
			this.bTeachUOut.Text = "Teach UOut";
			this.bTeachUOut.UseVisualStyleBackColor = true;
			this.bTeachUOut.Click += new System.EventHandler(this.button4_Click);
			// 
			// cobTeachIOut
			// 
			this.cobTeachIOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobTeachIOut.FormattingEnabled = true;
			this.cobTeachIOut.Items.AddRange(new object[] {
			"0 mA",
			"20 mA"});
			this.cobTeachIOut.Location = new System.Drawing.Point(10, 86);
			this.cobTeachIOut.Name = "cobTeachIOut";
			this.cobTeachIOut.Size = new System.Drawing.Size(120, 21);
			this.cobTeachIOut.TabIndex = 5;
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(140, 86);
			this.numericUpDown2.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown2.TabIndex = 6;
			// 
			// bTeachIOut
			// 
			this.bTeachIOut.Location = new System.Drawing.Point(300, 83);
			this.bTeachIOut.Name = "bTeachIOut";
			this.bTeachIOut.Size = new System.Drawing.Size(110, 27);
			this.bTeachIOut.TabIndex = 7;
			this.bTeachIOut.Text = "Teach IOut";
			this.bTeachIOut.UseVisualStyleBackColor = true;
			this.bTeachIOut.Click += new System.EventHandler(this.button5_Click);
			// 
			// cobTeachPAbs
			// 
			this.cobTeachPAbs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobTeachPAbs.FormattingEnabled = true;
			this.cobTeachPAbs.Items.AddRange(new object[] {
			"Point 0",
			"Point 1"});
			this.cobTeachPAbs.Location = new System.Drawing.Point(10, 118);
			this.cobTeachPAbs.Name = "cobTeachPAbs";
			this.cobTeachPAbs.Size = new System.Drawing.Size(120, 21);
			this.cobTeachPAbs.TabIndex = 8;
			// 
			// bTeachPAbs
			// 
			this.bTeachPAbs.Location = new System.Drawing.Point(300, 115);
			this.bTeachPAbs.Name = "bTeachPAbs";
			this.bTeachPAbs.Size = new System.Drawing.Size(110, 27);
			this.bTeachPAbs.TabIndex = 9;
			this.bTeachPAbs.Text = "Teach PAbs";
			this.bTeachPAbs.UseVisualStyleBackColor = true;
			this.bTeachPAbs.Click += new System.EventHandler(this.bTeachPAbs_Click);
			// 
			// cbValveOffCmd
			// 
			this.cbValveOffCmd.AutoSize = true;
			this.cbValveOffCmd.Location = new System.Drawing.Point(9, 168);
			this.cbValveOffCmd.Name = "cbValveOffCmd";
			this.cbValveOffCmd.Size = new System.Drawing.Size(74, 17);
			this.cbValveOffCmd.TabIndex = 1;
			this.cbValveOffCmd.Text = "Ventil aus";
			this.cbValveOffCmd.UseVisualStyleBackColor = true;
			this.cbValveOffCmd.CheckedChanged += new System.EventHandler(this.cbValveOffCmd_CheckedChanged);
			// 
			// clbStatus
			// 
			this.clbStatus.FormattingEnabled = true;
			this.clbStatus.Items.AddRange(new object[] {
			"valveOff",
			"pUnderRange",
			"pOverRange"});
			this.clbStatus.Location = new System.Drawing.Point(6, 194);
			this.clbStatus.Name = "clbStatus";
			this.clbStatus.Size = new System.Drawing.Size(200, 64);
			this.clbStatus.TabIndex = 2;
			// 
			// lbActValues
			// 
			this.lbActValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lbActValues.FormattingEnabled = true;
			this.lbActValues.Location = new System.Drawing.Point(432, 6);
			this.lbActValues.Name = "lbActValues";
			this.lbActValues.Size = new System.Drawing.Size(360, 732);
			this.lbActValues.TabIndex = 3;
			// 
			// lbActInternalValues
			// 
			this.lbActInternalValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbActInternalValues.FormattingEnabled = true;
			this.lbActInternalValues.Location = new System.Drawing.Point(798, 6);
			this.lbActInternalValues.Name = "lbActInternalValues";
			this.lbActInternalValues.Size = new System.Drawing.Size(368, 732);
			this.lbActInternalValues.TabIndex = 4;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ofdMain
			// 
			this.ofdMain.Filter = "*.txt|*.txt|*.*|*.*";
			// 
			// sfdMain
			// 
			this.sfdMain.Filter = "*.txt|*.txt|*.*|*.*";
			// 
			// fMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1180, 820);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.msMain);
			this.MainMenuStrip = this.msMain;
			this.Name = "fMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "P34";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
			this.Load += new System.EventHandler(this.fMain_Load);
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.tcMain.ResumeLayout(false);
			this.tpEinstellungen.ResumeLayout(false);
			this.tpEinstellungen.PerformLayout();
			this.gbScale.ResumeLayout(false);
			this.gbScale.PerformLayout();
			this.gbPTComp.ResumeLayout(false);
			this.gbPTComp.PerformLayout();
			this.gbOther.ResumeLayout(false);
			this.gbOther.PerformLayout();
			this.gbRad.ResumeLayout(false);
			this.gbRad.PerformLayout();
			this.gbRadUnit.ResumeLayout(false);
			this.gbRadUnit.PerformLayout();
			this.gbRadScale.ResumeLayout(false);
			this.gbRadScale.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRadList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPTCList)).EndInit();
			this.gbRelay1.ResumeLayout(false);
			this.gbRelay1.PerformLayout();
			this.pRelay1SwitchDir.ResumeLayout(false);
			this.pRelay1SwitchDir.PerformLayout();
			this.gbRelay2.ResumeLayout(false);
			this.gbRelay2.PerformLayout();
			this.pRelay2SwitchDir.ResumeLayout(false);
			this.pRelay2SwitchDir.PerformLayout();
			this.gbUOut.ResumeLayout(false);
			this.gbUOutUnit.ResumeLayout(false);
			this.gbUOutUnit.PerformLayout();
			this.gbUOut0210.ResumeLayout(false);
			this.gbUOut0210.PerformLayout();
			this.gbIOut.ResumeLayout(false);
			this.gbIOutUnit.ResumeLayout(false);
			this.gbIOutUnit.PerformLayout();
			this.gbIOut0420.ResumeLayout(false);
			this.gbIOut0420.PerformLayout();
			this.tpIstwerte.ResumeLayout(false);
			this.scIstwerte.Panel1.ResumeLayout(false);
			this.scIstwerte.Panel1.PerformLayout();
			this.scIstwerte.Panel2.ResumeLayout(false);
			this.scIstwerte.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scIstwerte)).EndInit();
			this.scIstwerte.ResumeLayout(false);
			this.gbIstPTComp.ResumeLayout(false);
			this.gbIstPTComp.PerformLayout();
			this.tpLog.ResumeLayout(false);
			this.tpLog.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLogTime)).EndInit();
			this.tpIntern1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gbUserFlags.ResumeLayout(false);
			this.gbTeachFlags.ResumeLayout(false);
			this.tpIntern2.ResumeLayout(false);
			this.tpIntern2.PerformLayout();
			this.gbTeach.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
