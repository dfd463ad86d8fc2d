namespace GigerRecorder
{
	partial class gigerrecordermainWindow
	{
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainwindowBackpanel = new System.Windows.Forms.Panel();
			this.gpsidoLabel = new System.Windows.Forms.Label();
			this.gpsidoValue = new System.Windows.Forms.Label();
			this.gpskeidoLabel = new System.Windows.Forms.Label();
			this.gpskeidoValue = new System.Windows.Forms.Label();
			this.gpskoudoLabel = new System.Windows.Forms.Label();
			this.gpskoudoValue = new System.Windows.Forms.Label();
			this.gigervalueLabel = new System.Windows.Forms.Label();
			this.gigerValue = new System.Windows.Forms.Label();
			this.statusPanel = new System.Windows.Forms.Panel();
			this.statusText = new System.Windows.Forms.Label();
			this.idokeidooffsetresetbutton = new System.Windows.Forms.Button();
			this.recordstartButton = new System.Windows.Forms.Button();
			this.optionButton = new System.Windows.Forms.Button();
			this.configTab = new System.Windows.Forms.TabControl();
			this.configSetting1tab = new System.Windows.Forms.TabPage();
			this.configSetting2tab = new System.Windows.Forms.TabPage();
			this.configGaibukikitab = new System.Windows.Forms.TabPage();
			this.configAlarttab = new System.Windows.Forms.TabPage();
			this.configKouseitab = new System.Windows.Forms.TabPage();
			this.configAbouttab = new System.Windows.Forms.TabPage();
			this.configFowardwindow = new System.Windows.Forms.CheckBox();
			this.saveenablecheckbox = new System.Windows.Forms.CheckBox();
			this.label31 = new System.Windows.Forms.Label();
			this.savelogtype = new System.Windows.Forms.ComboBox();
			this.svfilter = new System.Windows.Forms.CheckBox();
			this.label30 = new System.Windows.Forms.Label();
			this.svfilterValue = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.shiorienable = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label37 = new System.Windows.Forms.Label();
			this.gamepadstartbuttonvalue = new System.Windows.Forms.ComboBox();
			this.label35 = new System.Windows.Forms.Label();
			this.gamepadshioributtonvalue = new System.Windows.Forms.ComboBox();
			this.label42 = new System.Windows.Forms.Label();
			this.gamepadcpmresetbuttonvalue = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.gamepadbackgroundsetbuttonvalue = new System.Windows.Forms.ComboBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.configPotinterface = new System.Windows.Forms.CheckBox();
			this.configTokyo = new System.Windows.Forms.CheckBox();
			this.idokeidooffsetcheck = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.calidoValue = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.calkeidoValue = new System.Windows.Forms.NumericUpDown();
			this.configGaibukikigpsgroupbox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gpsnameValue = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.gpscomValue = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.gpsbaudValue = new System.Windows.Forms.ComboBox();
			this.configGaibukikigaigergroupbox = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.gigernameValue = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.gigercomValue = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.gigerbaudValue = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.geigername = new System.Windows.Forms.TextBox();
			this.useAlart = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.alartValue = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.useSound = new System.Windows.Forms.CheckBox();
			this.usePopup = new System.Windows.Forms.CheckBox();
			this.forceAlartcheck = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.alartcpmpercentvalue = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.alarttime = new System.Windows.Forms.NumericUpDown();
			this.alarttimeresetbutton = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.gigerkeisu = new System.Windows.Forms.NumericUpDown();
			this.keisuresetbutton = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.keisokuheight = new System.Windows.Forms.NumericUpDown();
			this.keisokuheightresetbutton = new System.Windows.Forms.Button();
			this.useFilter = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.kouseiCpm = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.BackGroundValue = new System.Windows.Forms.NumericUpDown();
			this.backgroundresetbutton = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.heikinkatimevalue = new System.Windows.Forms.NumericUpDown();
			this.heikinkaresetbutton = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.debugmodecheckbox = new System.Windows.Forms.CheckBox();
			this.DebugModelabel = new System.Windows.Forms.Label();
			this.debugtextarea = new System.Windows.Forms.TextBox();
			this.debugtextareaclearbutton = new System.Windows.Forms.Button();
			this.statusbar = new System.Windows.Forms.StatusStrip();
			this.statusbarComment = new System.Windows.Forms.ToolStripStatusLabel();
			this.gpssokuiValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBartempkmh = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBartempdeg = new System.Windows.Forms.ToolStripStatusLabel();
			this.POTidowgs84 = new System.Windows.Forms.ToolStripStatusLabel();
			this.POTkeidowgs84 = new System.Windows.Forms.ToolStripStatusLabel();
			this.DateTimeNowValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.Chrcode = new System.Windows.Forms.ToolStripStatusLabel();
			this.fileno = new System.Windows.Forms.ToolStripStatusLabel();
			this.cpmvalue = new System.Windows.Forms.ToolStripStatusLabel();
			this.cpmovercount = new System.Windows.Forms.ToolStripStatusLabel();
			this.gamepadstartbutton = new System.Windows.Forms.ToolStripStatusLabel();
			this.gamepadshioributton = new System.Windows.Forms.ToolStripStatusLabel();
			this.gamepadcpmresetbutton = new System.Windows.Forms.ToolStripStatusLabel();
			this.gamepadbackgroundsetbutton = new System.Windows.Forms.ToolStripStatusLabel();
			this.gpsreceiverSerialport = new System.IO.Ports.SerialPort(this.components);
			this.gigercounterSerialport = new System.IO.Ports.SerialPort(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.TRZ1102Tick = new System.Windows.Forms.Timer(this.components);
			this.joysticktick = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.mainwindowBackpanel.SuspendLayout();
			this.statusPanel.SuspendLayout();
			this.configTab.SuspendLayout();
			this.configSetting1tab.SuspendLayout();
			this.configSetting2tab.SuspendLayout();
			this.configGaibukikitab.SuspendLayout();
			this.configAlarttab.SuspendLayout();
			this.configKouseitab.SuspendLayout();
			this.configAbouttab.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.configGaibukikigpsgroupbox.SuspendLayout();
			this.configGaibukikigaigergroupbox.SuspendLayout();
			this.statusbar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calidoValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calkeidoValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alarttime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gigerkeisu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.keisokuheight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kouseiCpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BackGroundValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.heikinkatimevalue)).BeginInit();
			this.SuspendLayout();
			// 
			// mainwindowBackpanel
			// 
			this.mainwindowBackpanel.Controls.Add(this.gpsidoLabel);
			this.mainwindowBackpanel.Controls.Add(this.gpsidoValue);
			this.mainwindowBackpanel.Controls.Add(this.gpskeidoLabel);
			this.mainwindowBackpanel.Controls.Add(this.gpskeidoValue);
			this.mainwindowBackpanel.Controls.Add(this.gpskoudoLabel);
			this.mainwindowBackpanel.Controls.Add(this.gpskoudoValue);
			this.mainwindowBackpanel.Controls.Add(this.gigervalueLabel);
			this.mainwindowBackpanel.Controls.Add(this.gigerValue);
			this.mainwindowBackpanel.Controls.Add(this.statusPanel);
			this.mainwindowBackpanel.Controls.Add(this.idokeidooffsetresetbutton);
			this.mainwindowBackpanel.Controls.Add(this.recordstartButton);
			this.mainwindowBackpanel.Controls.Add(this.optionButton);
			this.mainwindowBackpanel.Location = new System.Drawing.Point(0, 0);
			this.mainwindowBackpanel.Name = "mainwindowBackpanel";
			this.mainwindowBackpanel.Size = new System.Drawing.Size(464, 116);
			this.mainwindowBackpanel.TabIndex = 0;
			// 
			// gpsidoLabel
			// 
			this.gpsidoLabel.AutoSize = true;
			this.gpsidoLabel.Location = new System.Drawing.Point(10, 8);
			this.gpsidoLabel.Name = "gpsidoLabel";
			this.gpsidoLabel.TabIndex = 0;
			this.gpsidoLabel.Text = "緯度 ：";
			// 
			// gpsidoValue
			// 
			this.gpsidoValue.AutoSize = true;
			this.gpsidoValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.gpsidoValue.Location = new System.Drawing.Point(64, 4);
			this.gpsidoValue.Name = "gpsidoValue";
			this.gpsidoValue.TabIndex = 1;
			this.gpsidoValue.Text = "00ﾟ00'00.00";
			// 
			// gpskeidoLabel
			// 
			this.gpskeidoLabel.AutoSize = true;
			this.gpskeidoLabel.Location = new System.Drawing.Point(10, 28);
			this.gpskeidoLabel.Name = "gpskeidoLabel";
			this.gpskeidoLabel.TabIndex = 2;
			this.gpskeidoLabel.Text = "経度 ：";
			// 
			// gpskeidoValue
			// 
			this.gpskeidoValue.AutoSize = true;
			this.gpskeidoValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.gpskeidoValue.Location = new System.Drawing.Point(64, 24);
			this.gpskeidoValue.Name = "gpskeidoValue";
			this.gpskeidoValue.TabIndex = 3;
			this.gpskeidoValue.Text = "000ﾟ00'00.00";
			// 
			// gpskoudoLabel
			// 
			this.gpskoudoLabel.AutoSize = true;
			this.gpskoudoLabel.Location = new System.Drawing.Point(10, 48);
			this.gpskoudoLabel.Name = "gpskoudoLabel";
			this.gpskoudoLabel.TabIndex = 4;
			this.gpskoudoLabel.Text = "高度 ：";
			// 
			// gpskoudoValue
			// 
			this.gpskoudoValue.AutoSize = true;
			this.gpskoudoValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.gpskoudoValue.Location = new System.Drawing.Point(64, 44);
			this.gpskoudoValue.Name = "gpskoudoValue";
			this.gpskoudoValue.TabIndex = 5;
			this.gpskoudoValue.Text = "0000.00";
			// 
			// gigervalueLabel
			// 
			this.gigervalueLabel.AutoSize = true;
			this.gigervalueLabel.Location = new System.Drawing.Point(10, 84);
			this.gigervalueLabel.Name = "gigervalueLabel";
			this.gigervalueLabel.TabIndex = 6;
			this.gigervalueLabel.Text = "測定値 ：";
			// 
			// gigerValue
			// 
			this.gigerValue.AutoSize = true;
			this.gigerValue.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.gigerValue.Location = new System.Drawing.Point(64, 74);
			this.gigerValue.Name = "gigerValue";
			this.gigerValue.TabIndex = 7;
			this.gigerValue.Text = "0.00μSv/h";
			this.gigerValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gigerValue_MouseClick);
			// 
			// statusPanel
			// 
			this.statusPanel.Controls.Add(this.statusText);
			this.statusPanel.BackColor = System.Drawing.Color.Gray;
			this.statusPanel.Location = new System.Drawing.Point(330, 6);
			this.statusPanel.Name = "statusPanel";
			this.statusPanel.Size = new System.Drawing.Size(124, 24);
			this.statusPanel.TabIndex = 8;
			// 
			// statusText
			// 
			this.statusText.AutoSize = true;
			this.statusText.ForeColor = System.Drawing.Color.White;
			this.statusText.Location = new System.Drawing.Point(40, 6);
			this.statusText.Name = "statusText";
			this.statusText.TabIndex = 0;
			this.statusText.Text = "未接続";
			// 
			// idokeidooffsetresetbutton
			// 
			this.idokeidooffsetresetbutton.Enabled = false;
			this.idokeidooffsetresetbutton.Location = new System.Drawing.Point(258, 84);
			this.idokeidooffsetresetbutton.Name = "idokeidooffsetresetbutton";
			this.idokeidooffsetresetbutton.Size = new System.Drawing.Size(64, 24);
			this.idokeidooffsetresetbutton.TabIndex = 9;
			this.idokeidooffsetresetbutton.Text = "リセット";
			this.idokeidooffsetresetbutton.Click += new System.EventHandler(this.idokeidooffsetresetbutton_Click);
			// 
			// recordstartButton
			// 
			this.recordstartButton.Location = new System.Drawing.Point(330, 36);
			this.recordstartButton.Name = "recordstartButton";
			this.recordstartButton.Size = new System.Drawing.Size(124, 34);
			this.recordstartButton.TabIndex = 10;
			this.recordstartButton.Text = "計測開始(&S)";
			this.recordstartButton.Click += new System.EventHandler(this.recordstartButton_Click);
			// 
			// optionButton
			// 
			this.optionButton.Location = new System.Drawing.Point(330, 76);
			this.optionButton.Name = "optionButton";
			this.optionButton.Size = new System.Drawing.Size(124, 34);
			this.optionButton.TabIndex = 11;
			this.optionButton.Text = "オプション(&O)";
			this.optionButton.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// configTab
			// 
			this.configTab.Controls.Add(this.configSetting1tab);
			this.configTab.Controls.Add(this.configSetting2tab);
			this.configTab.Controls.Add(this.configGaibukikitab);
			this.configTab.Controls.Add(this.configAlarttab);
			this.configTab.Controls.Add(this.configKouseitab);
			this.configTab.Controls.Add(this.configAbouttab);
			this.configTab.Location = new System.Drawing.Point(0, 116);
			this.configTab.Name = "configTab";
			this.configTab.Size = new System.Drawing.Size(464, 126);
			this.configTab.TabIndex = 1;
			// 
			// configSetting1tab
			// 
			this.configSetting1tab.Controls.Add(this.configFowardwindow);
			this.configSetting1tab.Controls.Add(this.saveenablecheckbox);
			this.configSetting1tab.Controls.Add(this.label31);
			this.configSetting1tab.Controls.Add(this.savelogtype);
			this.configSetting1tab.Controls.Add(this.svfilter);
			this.configSetting1tab.Controls.Add(this.label30);
			this.configSetting1tab.Controls.Add(this.svfilterValue);
			this.configSetting1tab.Controls.Add(this.label29);
			this.configSetting1tab.Controls.Add(this.shiorienable);
			this.configSetting1tab.Location = new System.Drawing.Point(4, 22);
			this.configSetting1tab.Name = "configSetting1tab";
			this.configSetting1tab.Size = new System.Drawing.Size(456, 100);
			this.configSetting1tab.TabIndex = 0;
			this.configSetting1tab.Text = "設定1";
			// 
			// configSetting2tab
			// 
			this.configSetting2tab.Controls.Add(this.groupBox7);
			this.configSetting2tab.Controls.Add(this.groupBox8);
			this.configSetting2tab.Location = new System.Drawing.Point(4, 22);
			this.configSetting2tab.Name = "configSetting2tab";
			this.configSetting2tab.Size = new System.Drawing.Size(456, 100);
			this.configSetting2tab.TabIndex = 1;
			this.configSetting2tab.Text = "設定2";
			// 
			// configGaibukikitab
			// 
			this.configGaibukikitab.Controls.Add(this.configGaibukikigpsgroupbox);
			this.configGaibukikitab.Controls.Add(this.configGaibukikigaigergroupbox);
			this.configGaibukikitab.Location = new System.Drawing.Point(4, 22);
			this.configGaibukikitab.Name = "configGaibukikitab";
			this.configGaibukikitab.Size = new System.Drawing.Size(456, 100);
			this.configGaibukikitab.TabIndex = 2;
			this.configGaibukikitab.Text = "外部機器";
			// 
			// configAlarttab
			// 
			this.configAlarttab.Controls.Add(this.useAlart);
			this.configAlarttab.Controls.Add(this.label3);
			this.configAlarttab.Controls.Add(this.alartValue);
			this.configAlarttab.Controls.Add(this.label4);
			this.configAlarttab.Controls.Add(this.useSound);
			this.configAlarttab.Controls.Add(this.usePopup);
			this.configAlarttab.Controls.Add(this.forceAlartcheck);
			this.configAlarttab.Controls.Add(this.label9);
			this.configAlarttab.Controls.Add(this.alartcpmpercentvalue);
			this.configAlarttab.Controls.Add(this.label12);
			this.configAlarttab.Controls.Add(this.alarttime);
			this.configAlarttab.Controls.Add(this.alarttimeresetbutton);
			this.configAlarttab.Location = new System.Drawing.Point(4, 22);
			this.configAlarttab.Name = "configAlarttab";
			this.configAlarttab.Size = new System.Drawing.Size(456, 100);
			this.configAlarttab.TabIndex = 3;
			this.configAlarttab.Text = "アラート";
			// 
			// configKouseitab
			// 
			this.configKouseitab.Controls.Add(this.label27);
			this.configKouseitab.Controls.Add(this.gigerkeisu);
			this.configKouseitab.Controls.Add(this.keisuresetbutton);
			this.configKouseitab.Controls.Add(this.label26);
			this.configKouseitab.Controls.Add(this.keisokuheight);
			this.configKouseitab.Controls.Add(this.keisokuheightresetbutton);
			this.configKouseitab.Controls.Add(this.useFilter);
			this.configKouseitab.Controls.Add(this.label16);
			this.configKouseitab.Controls.Add(this.kouseiCpm);
			this.configKouseitab.Controls.Add(this.label11);
			this.configKouseitab.Controls.Add(this.BackGroundValue);
			this.configKouseitab.Controls.Add(this.backgroundresetbutton);
			this.configKouseitab.Controls.Add(this.label13);
			this.configKouseitab.Controls.Add(this.heikinkatimevalue);
			this.configKouseitab.Controls.Add(this.heikinkaresetbutton);
			this.configKouseitab.Location = new System.Drawing.Point(4, 22);
			this.configKouseitab.Name = "configKouseitab";
			this.configKouseitab.Size = new System.Drawing.Size(456, 100);
			this.configKouseitab.TabIndex = 4;
			this.configKouseitab.Text = "校正";
			// 
			// configAbouttab
			// 
			this.configAbouttab.Controls.Add(this.label17);
			this.configAbouttab.Controls.Add(this.linkLabel2);
			this.configAbouttab.Controls.Add(this.debugmodecheckbox);
			this.configAbouttab.Controls.Add(this.DebugModelabel);
			this.configAbouttab.Controls.Add(this.debugtextarea);
			this.configAbouttab.Controls.Add(this.debugtextareaclearbutton);
			this.configAbouttab.Location = new System.Drawing.Point(4, 22);
			this.configAbouttab.Name = "configAbouttab";
			this.configAbouttab.Size = new System.Drawing.Size(456, 100);
			this.configAbouttab.TabIndex = 5;
			this.configAbouttab.Text = "About";
			// 
			// configFowardwindow
			// 
			this.configFowardwindow.AutoSize = true;
			this.configFowardwindow.Location = new System.Drawing.Point(10, 6);
			this.configFowardwindow.Name = "configFowardwindow";
			this.configFowardwindow.TabIndex = 0;
			this.configFowardwindow.Text = "常に手前に表示する";
			this.configFowardwindow.CheckedChanged += new System.EventHandler(this.configFowardwindow_CheckedChanged);
			// 
			// saveenablecheckbox
			// 
			this.saveenablecheckbox.AutoSize = true;
			this.saveenablecheckbox.Checked = true;
			this.saveenablecheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.saveenablecheckbox.Location = new System.Drawing.Point(10, 30);
			this.saveenablecheckbox.Name = "saveenablecheckbox";
			this.saveenablecheckbox.TabIndex = 1;
			this.saveenablecheckbox.Text = "ログを保存する";
			this.saveenablecheckbox.CheckedChanged += new System.EventHandler(this.saveenablecheckbox_CheckedChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(170, 31);
			this.label31.Name = "label31";
			this.label31.TabIndex = 2;
			this.label31.Text = "保存形式 ：";
			// 
			// savelogtype
			// 
			this.savelogtype.FormattingEnabled = true;
			this.savelogtype.Items.AddRange(new object[] {
            "生ログに$DMDRT付加",
            "線量+GPSをMix",
            "POTフォーマット",
            "7色プロットツール"});
			this.savelogtype.Location = new System.Drawing.Point(250, 27);
			this.savelogtype.Name = "savelogtype";
			this.savelogtype.Size = new System.Drawing.Size(190, 20);
			this.savelogtype.TabIndex = 3;
			this.savelogtype.Text = "生ログに$DMDRT付加";
			this.savelogtype.SelectionChangeCommitted += new System.EventHandler(this.savelogtype_SelectionChangeCommitted);
			// 
			// svfilter
			// 
			this.svfilter.AutoSize = true;
			this.svfilter.Location = new System.Drawing.Point(10, 54);
			this.svfilter.Name = "svfilter";
			this.svfilter.TabIndex = 4;
			this.svfilter.Text = "線量フィルタを使う";
			this.svfilter.CheckedChanged += new System.EventHandler(this.svfilter_CheckedChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(170, 55);
			this.label30.Name = "label30";
			this.label30.TabIndex = 5;
			this.label30.Text = "フィルタ ：";
			// 
			// svfilterValue
			// 
			this.svfilterValue.Enabled = false;
			this.svfilterValue.FormattingEnabled = true;
			this.svfilterValue.Items.AddRange(new object[] {
            "0.23",
            "0.3",
            "0.5",
            "1",
            "3.8"});
			this.svfilterValue.Location = new System.Drawing.Point(250, 51);
			this.svfilterValue.Name = "svfilterValue";
			this.svfilterValue.Size = new System.Drawing.Size(70, 20);
			this.svfilterValue.TabIndex = 6;
			this.svfilterValue.Text = "0.3";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(326, 55);
			this.label29.Name = "label29";
			this.label29.TabIndex = 7;
			this.label29.Text = "μSv/h以上を保存";
			// 
			// shiorienable
			// 
			this.shiorienable.AutoSize = true;
			this.shiorienable.Location = new System.Drawing.Point(10, 78);
			this.shiorienable.Name = "shiorienable";
			this.shiorienable.TabIndex = 8;
			this.shiorienable.Text = "スペースキーでしおりを挿む";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label37);
			this.groupBox7.Controls.Add(this.gamepadstartbuttonvalue);
			this.groupBox7.Controls.Add(this.label35);
			this.groupBox7.Controls.Add(this.gamepadshioributtonvalue);
			this.groupBox7.Controls.Add(this.label42);
			this.groupBox7.Controls.Add(this.gamepadcpmresetbuttonvalue);
			this.groupBox7.Controls.Add(this.label36);
			this.groupBox7.Controls.Add(this.gamepadbackgroundsetbuttonvalue);
			this.groupBox7.Location = new System.Drawing.Point(6, 2);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(210, 94);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.Text = "ゲームパッドのボタン";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(8, 26);
			this.label37.Name = "label37";
			this.label37.TabIndex = 0;
			this.label37.Text = "開始/終了";
			// 
			// gamepadstartbuttonvalue
			// 
			this.gamepadstartbuttonvalue.FormattingEnabled = true;
			this.gamepadstartbuttonvalue.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.gamepadstartbuttonvalue.Location = new System.Drawing.Point(70, 22);
			this.gamepadstartbuttonvalue.Name = "gamepadstartbuttonvalue";
			this.gamepadstartbuttonvalue.Size = new System.Drawing.Size(40, 20);
			this.gamepadstartbuttonvalue.TabIndex = 1;
			this.gamepadstartbuttonvalue.Text = "8";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(118, 26);
			this.label35.Name = "label35";
			this.label35.TabIndex = 2;
			this.label35.Text = "しおり";
			// 
			// gamepadshioributtonvalue
			// 
			this.gamepadshioributtonvalue.FormattingEnabled = true;
			this.gamepadshioributtonvalue.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.gamepadshioributtonvalue.Location = new System.Drawing.Point(162, 22);
			this.gamepadshioributtonvalue.Name = "gamepadshioributtonvalue";
			this.gamepadshioributtonvalue.Size = new System.Drawing.Size(40, 20);
			this.gamepadshioributtonvalue.TabIndex = 3;
			this.gamepadshioributtonvalue.Text = "7";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(8, 60);
			this.label42.Name = "label42";
			this.label42.TabIndex = 4;
			this.label42.Text = "cpmリセット";
			// 
			// gamepadcpmresetbuttonvalue
			// 
			this.gamepadcpmresetbuttonvalue.FormattingEnabled = true;
			this.gamepadcpmresetbuttonvalue.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.gamepadcpmresetbuttonvalue.Location = new System.Drawing.Point(70, 56);
			this.gamepadcpmresetbuttonvalue.Name = "gamepadcpmresetbuttonvalue";
			this.gamepadcpmresetbuttonvalue.Size = new System.Drawing.Size(40, 20);
			this.gamepadcpmresetbuttonvalue.TabIndex = 5;
			this.gamepadcpmresetbuttonvalue.Text = "3";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(118, 60);
			this.label36.Name = "label36";
			this.label36.TabIndex = 6;
			this.label36.Text = "BG設定";
			// 
			// gamepadbackgroundsetbuttonvalue
			// 
			this.gamepadbackgroundsetbuttonvalue.FormattingEnabled = true;
			this.gamepadbackgroundsetbuttonvalue.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.gamepadbackgroundsetbuttonvalue.Location = new System.Drawing.Point(162, 56);
			this.gamepadbackgroundsetbuttonvalue.Name = "gamepadbackgroundsetbuttonvalue";
			this.gamepadbackgroundsetbuttonvalue.Size = new System.Drawing.Size(40, 20);
			this.gamepadbackgroundsetbuttonvalue.TabIndex = 7;
			this.gamepadbackgroundsetbuttonvalue.Text = "2";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.configPotinterface);
			this.groupBox8.Controls.Add(this.configTokyo);
			this.groupBox8.Controls.Add(this.idokeidooffsetcheck);
			this.groupBox8.Controls.Add(this.label14);
			this.groupBox8.Controls.Add(this.calidoValue);
			this.groupBox8.Controls.Add(this.label25);
			this.groupBox8.Controls.Add(this.calkeidoValue);
			this.groupBox8.Location = new System.Drawing.Point(222, 2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(228, 94);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.Text = "KNLink";
			// 
			// configPotinterface
			// 
			this.configPotinterface.AutoSize = true;
			this.configPotinterface.Location = new System.Drawing.Point(8, 16);
			this.configPotinterface.Name = "configPotinterface";
			this.configPotinterface.TabIndex = 0;
			this.configPotinterface.Text = "KNLinkに出力";
			this.configPotinterface.CheckedChanged += new System.EventHandler(this.configPotinterface_CheckedChanged);
			// 
			// configTokyo
			// 
			this.configTokyo.AutoSize = true;
			this.configTokyo.Enabled = false;
			this.configTokyo.Location = new System.Drawing.Point(120, 16);
			this.configTokyo.Name = "configTokyo";
			this.configTokyo.TabIndex = 1;
			this.configTokyo.Text = "東京測地系";
			// 
			// idokeidooffsetcheck
			// 
			this.idokeidooffsetcheck.AutoSize = true;
			this.idokeidooffsetcheck.Enabled = false;
			this.idokeidooffsetcheck.Location = new System.Drawing.Point(8, 42);
			this.idokeidooffsetcheck.Name = "idokeidooffsetcheck";
			this.idokeidooffsetcheck.TabIndex = 2;
			this.idokeidooffsetcheck.Text = "オフセット補正";
			this.idokeidooffsetcheck.CheckedChanged += new System.EventHandler(this.idokeidooffsetcheck_CheckedChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 70);
			this.label14.Name = "label14";
			this.label14.TabIndex = 3;
			this.label14.Text = "緯度";
			// 
			// calidoValue
			// 
			this.calidoValue.DecimalPlaces = 3;
			this.calidoValue.Enabled = false;
			this.calidoValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.calidoValue.Location = new System.Drawing.Point(40, 66);
			this.calidoValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.calidoValue.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.calidoValue.Name = "calidoValue";
			this.calidoValue.Size = new System.Drawing.Size(70, 19);
			this.calidoValue.TabIndex = 4;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(118, 70);
			this.label25.Name = "label25";
			this.label25.TabIndex = 5;
			this.label25.Text = "経度";
			// 
			// calkeidoValue
			// 
			this.calkeidoValue.DecimalPlaces = 3;
			this.calkeidoValue.Enabled = false;
			this.calkeidoValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.calkeidoValue.Location = new System.Drawing.Point(150, 66);
			this.calkeidoValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.calkeidoValue.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.calkeidoValue.Name = "calkeidoValue";
			this.calkeidoValue.Size = new System.Drawing.Size(70, 19);
			this.calkeidoValue.TabIndex = 6;
			// 
			// configGaibukikigpsgroupbox
			// 
			this.configGaibukikigpsgroupbox.Controls.Add(this.label1);
			this.configGaibukikigpsgroupbox.Controls.Add(this.gpsnameValue);
			this.configGaibukikigpsgroupbox.Controls.Add(this.label7);
			this.configGaibukikigpsgroupbox.Controls.Add(this.gpscomValue);
			this.configGaibukikigpsgroupbox.Controls.Add(this.label19);
			this.configGaibukikigpsgroupbox.Controls.Add(this.gpsbaudValue);
			this.configGaibukikigpsgroupbox.Location = new System.Drawing.Point(6, 0);
			this.configGaibukikigpsgroupbox.Name = "configGaibukikigpsgroupbox";
			this.configGaibukikigpsgroupbox.Size = new System.Drawing.Size(216, 98);
			this.configGaibukikigpsgroupbox.TabIndex = 0;
			this.configGaibukikigpsgroupbox.Text = "GPSレシーバ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "機種 ：";
			// 
			// gpsnameValue
			// 
			this.gpsnameValue.FormattingEnabled = true;
			this.gpsnameValue.Items.AddRange(new object[] {
            "NMEA0183",
            "m-241",
            "使わない"});
			this.gpsnameValue.Location = new System.Drawing.Point(86, 16);
			this.gpsnameValue.Name = "gpsnameValue";
			this.gpsnameValue.Size = new System.Drawing.Size(120, 20);
			this.gpsnameValue.TabIndex = 1;
			this.gpsnameValue.Text = "NMEA0183";
			this.gpsnameValue.SelectionChangeCommitted += new System.EventHandler(this.gpsnameValue_SelectionChangeCommitted);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 45);
			this.label7.Name = "label7";
			this.label7.TabIndex = 2;
			this.label7.Text = "ポート ：";
			// 
			// gpscomValue
			// 
			this.gpscomValue.FormattingEnabled = true;
			this.gpscomValue.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
			this.gpscomValue.Location = new System.Drawing.Point(86, 41);
			this.gpscomValue.Name = "gpscomValue";
			this.gpscomValue.Size = new System.Drawing.Size(120, 20);
			this.gpscomValue.TabIndex = 3;
			this.gpscomValue.Text = "COM1";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 70);
			this.label19.Name = "label19";
			this.label19.TabIndex = 4;
			this.label19.Text = "通信速度 ：";
			// 
			// gpsbaudValue
			// 
			this.gpsbaudValue.FormattingEnabled = true;
			this.gpsbaudValue.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
			this.gpsbaudValue.Location = new System.Drawing.Point(86, 66);
			this.gpsbaudValue.Name = "gpsbaudValue";
			this.gpsbaudValue.Size = new System.Drawing.Size(120, 20);
			this.gpsbaudValue.TabIndex = 5;
			this.gpsbaudValue.Text = "38400";
			// 
			// configGaibukikigaigergroupbox
			// 
			this.configGaibukikigaigergroupbox.Controls.Add(this.label2);
			this.configGaibukikigaigergroupbox.Controls.Add(this.gigernameValue);
			this.configGaibukikigaigergroupbox.Controls.Add(this.label6);
			this.configGaibukikigaigergroupbox.Controls.Add(this.gigercomValue);
			this.configGaibukikigaigergroupbox.Controls.Add(this.label5);
			this.configGaibukikigaigergroupbox.Controls.Add(this.gigerbaudValue);
			this.configGaibukikigaigergroupbox.Controls.Add(this.label8);
			this.configGaibukikigaigergroupbox.Controls.Add(this.geigername);
			this.configGaibukikigaigergroupbox.Location = new System.Drawing.Point(228, 0);
			this.configGaibukikigaigergroupbox.Name = "configGaibukikigaigergroupbox";
			this.configGaibukikigaigergroupbox.Size = new System.Drawing.Size(222, 98);
			this.configGaibukikigaigergroupbox.TabIndex = 1;
			this.configGaibukikigaigergroupbox.Text = "線量計";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 17);
			this.label2.Name = "label2";
			this.label2.TabIndex = 0;
			this.label2.Text = "機種 ：";
			// 
			// gigernameValue
			// 
			this.gigernameValue.FormattingEnabled = true;
			this.gigernameValue.Items.AddRange(new object[] {
            "DoseRAE2",
            "TRZ1102",
            "使わない"});
			this.gigernameValue.Location = new System.Drawing.Point(92, 13);
			this.gigernameValue.Name = "gigernameValue";
			this.gigernameValue.Size = new System.Drawing.Size(120, 20);
			this.gigernameValue.TabIndex = 1;
			this.gigernameValue.Text = "DoseRAE2";
			this.gigernameValue.SelectionChangeCommitted += new System.EventHandler(this.gigernameValue_SelectionChangeCommitted);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 38);
			this.label6.Name = "label6";
			this.label6.TabIndex = 2;
			this.label6.Text = "ポート ：";
			// 
			// gigercomValue
			// 
			this.gigercomValue.FormattingEnabled = true;
			this.gigercomValue.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
			this.gigercomValue.Location = new System.Drawing.Point(92, 34);
			this.gigercomValue.Name = "gigercomValue";
			this.gigercomValue.Size = new System.Drawing.Size(120, 20);
			this.gigercomValue.TabIndex = 3;
			this.gigercomValue.Text = "COM2";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 59);
			this.label5.Name = "label5";
			this.label5.TabIndex = 4;
			this.label5.Text = "通信速度 ：";
			// 
			// gigerbaudValue
			// 
			this.gigerbaudValue.FormattingEnabled = true;
			this.gigerbaudValue.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
			this.gigerbaudValue.Location = new System.Drawing.Point(92, 55);
			this.gigerbaudValue.Name = "gigerbaudValue";
			this.gigerbaudValue.Size = new System.Drawing.Size(120, 20);
			this.gigerbaudValue.TabIndex = 5;
			this.gigerbaudValue.Text = "38400";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 80);
			this.label8.Name = "label8";
			this.label8.TabIndex = 6;
			this.label8.Text = "機器名 ：";
			// 
			// geigername
			// 
			this.geigername.Enabled = false;
			this.geigername.Location = new System.Drawing.Point(92, 76);
			this.geigername.Name = "geigername";
			this.geigername.Size = new System.Drawing.Size(120, 19);
			this.geigername.TabIndex = 7;
			// 
			// useAlart
			// 
			this.useAlart.AutoSize = true;
			this.useAlart.Location = new System.Drawing.Point(10, 6);
			this.useAlart.Name = "useAlart";
			this.useAlart.TabIndex = 0;
			this.useAlart.Text = "アラートを使う";
			this.useAlart.CheckedChanged += new System.EventHandler(this.useAlart_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(170, 7);
			this.label3.Name = "label3";
			this.label3.TabIndex = 1;
			this.label3.Text = "アラート値 ：";
			// 
			// alartValue
			// 
			this.alartValue.Enabled = false;
			this.alartValue.FormattingEnabled = true;
			this.alartValue.Items.AddRange(new object[] {
            "0.23",
            "0.3",
            "0.5",
            "1",
            "3.8"});
			this.alartValue.Location = new System.Drawing.Point(262, 3);
			this.alartValue.Name = "alartValue";
			this.alartValue.Size = new System.Drawing.Size(70, 20);
			this.alartValue.TabIndex = 2;
			this.alartValue.Text = "0.3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(338, 7);
			this.label4.Name = "label4";
			this.label4.TabIndex = 3;
			this.label4.Text = "μSv/h以上";
			// 
			// useSound
			// 
			this.useSound.AutoSize = true;
			this.useSound.Enabled = false;
			this.useSound.Location = new System.Drawing.Point(10, 30);
			this.useSound.Name = "useSound";
			this.useSound.TabIndex = 4;
			this.useSound.Text = "音で知らせる";
			// 
			// usePopup
			// 
			this.usePopup.AutoSize = true;
			this.usePopup.Enabled = false;
			this.usePopup.Location = new System.Drawing.Point(170, 30);
			this.usePopup.Name = "usePopup";
			this.usePopup.TabIndex = 5;
			this.usePopup.Text = "バルーンで知らせる";
			// 
			// forceAlartcheck
			// 
			this.forceAlartcheck.AutoSize = true;
			this.forceAlartcheck.Checked = true;
			this.forceAlartcheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.forceAlartcheck.Location = new System.Drawing.Point(10, 54);
			this.forceAlartcheck.Name = "forceAlartcheck";
			this.forceAlartcheck.TabIndex = 6;
			this.forceAlartcheck.Text = "高線量では強制的に警告する";
			this.forceAlartcheck.CheckedChanged += new System.EventHandler(this.forceAlartcheck_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 80);
			this.label9.Name = "label9";
			this.label9.TabIndex = 7;
			this.label9.Text = "cpm警告 BG×";
			// 
			// alartcpmpercentvalue
			// 
			this.alartcpmpercentvalue.FormattingEnabled = true;
			this.alartcpmpercentvalue.Items.AddRange(new object[] {
            "110%",
            "120%",
            "130%",
            "150%",
            "200%"});
			this.alartcpmpercentvalue.Location = new System.Drawing.Point(100, 76);
			this.alartcpmpercentvalue.Name = "alartcpmpercentvalue";
			this.alartcpmpercentvalue.Size = new System.Drawing.Size(66, 20);
			this.alartcpmpercentvalue.TabIndex = 8;
			this.alartcpmpercentvalue.Text = "130%";
			this.alartcpmpercentvalue.Visible = false;
			this.alartcpmpercentvalue.SelectedIndexChanged += new System.EventHandler(this.alartcpmpercentvalue_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(182, 80);
			this.label12.Name = "label12";
			this.label12.TabIndex = 9;
			this.label12.Text = "超過回数 ：";
			// 
			// alarttime
			// 
			this.alarttime.Enabled = false;
			this.alarttime.Location = new System.Drawing.Point(262, 76);
			this.alarttime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.alarttime.Name = "alarttime";
			this.alarttime.Size = new System.Drawing.Size(70, 19);
			this.alarttime.TabIndex = 10;
			this.alarttime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// alarttimeresetbutton
			// 
			this.alarttimeresetbutton.Location = new System.Drawing.Point(344, 74);
			this.alarttimeresetbutton.Name = "alarttimeresetbutton";
			this.alarttimeresetbutton.Size = new System.Drawing.Size(70, 22);
			this.alarttimeresetbutton.TabIndex = 11;
			this.alarttimeresetbutton.Text = "リセット";
			this.alarttimeresetbutton.Click += new System.EventHandler(this.alarttimeresetbutton_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(10, 7);
			this.label27.Name = "label27";
			this.label27.TabIndex = 0;
			this.label27.Text = "係数 ：";
			// 
			// gigerkeisu
			// 
			this.gigerkeisu.DecimalPlaces = 4;
			this.gigerkeisu.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
			this.gigerkeisu.Location = new System.Drawing.Point(104, 3);
			this.gigerkeisu.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.gigerkeisu.Name = "gigerkeisu";
			this.gigerkeisu.Size = new System.Drawing.Size(76, 19);
			this.gigerkeisu.TabIndex = 1;
			this.gigerkeisu.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// keisuresetbutton
			// 
			this.keisuresetbutton.Location = new System.Drawing.Point(184, 2);
			this.keisuresetbutton.Name = "keisuresetbutton";
			this.keisuresetbutton.Size = new System.Drawing.Size(56, 22);
			this.keisuresetbutton.TabIndex = 2;
			this.keisuresetbutton.Text = "リセット";
			this.keisuresetbutton.Click += new System.EventHandler(this.keisuresetbutton_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(10, 32);
			this.label26.Name = "label26";
			this.label26.TabIndex = 3;
			this.label26.Text = "計測高さ(cm) ：";
			// 
			// keisokuheight
			// 
			this.keisokuheight.Location = new System.Drawing.Point(104, 28);
			this.keisokuheight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.keisokuheight.Name = "keisokuheight";
			this.keisokuheight.Size = new System.Drawing.Size(76, 19);
			this.keisokuheight.TabIndex = 4;
			this.keisokuheight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// keisokuheightresetbutton
			// 
			this.keisokuheightresetbutton.Location = new System.Drawing.Point(184, 27);
			this.keisokuheightresetbutton.Name = "keisokuheightresetbutton";
			this.keisokuheightresetbutton.Size = new System.Drawing.Size(56, 22);
			this.keisokuheightresetbutton.TabIndex = 5;
			this.keisokuheightresetbutton.Text = "リセット";
			this.keisokuheightresetbutton.Click += new System.EventHandler(this.keisokuheightresetbutton_Click);
			// 
			// useFilter
			// 
			this.useFilter.AutoSize = true;
			this.useFilter.Enabled = false;
			this.useFilter.Location = new System.Drawing.Point(10, 54);
			this.useFilter.Name = "useFilter";
			this.useFilter.TabIndex = 6;
			this.useFilter.Text = "校正値を使う";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 80);
			this.label16.Name = "label16";
			this.label16.TabIndex = 7;
			this.label16.Text = "校正値 ：";
			// 
			// kouseiCpm
			// 
			this.kouseiCpm.Enabled = false;
			this.kouseiCpm.Location = new System.Drawing.Point(104, 76);
			this.kouseiCpm.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.kouseiCpm.Name = "kouseiCpm";
			this.kouseiCpm.Size = new System.Drawing.Size(76, 19);
			this.kouseiCpm.TabIndex = 8;
			this.kouseiCpm.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(250, 7);
			this.label11.Name = "label11";
			this.label11.TabIndex = 9;
			this.label11.Text = "BG(cpm) ：";
			// 
			// BackGroundValue
			// 
			this.BackGroundValue.Enabled = false;
			this.BackGroundValue.Location = new System.Drawing.Point(322, 3);
			this.BackGroundValue.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.BackGroundValue.Name = "BackGroundValue";
			this.BackGroundValue.Size = new System.Drawing.Size(70, 19);
			this.BackGroundValue.TabIndex = 10;
			this.BackGroundValue.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// backgroundresetbutton
			// 
			this.backgroundresetbutton.Location = new System.Drawing.Point(396, 2);
			this.backgroundresetbutton.Name = "backgroundresetbutton";
			this.backgroundresetbutton.Size = new System.Drawing.Size(56, 22);
			this.backgroundresetbutton.TabIndex = 11;
			this.backgroundresetbutton.Text = "リセット";
			this.backgroundresetbutton.Click += new System.EventHandler(this.backgroundresetbutton_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(250, 32);
			this.label13.Name = "label13";
			this.label13.TabIndex = 12;
			this.label13.Text = "平均化回数 ：";
			// 
			// heikinkatimevalue
			// 
			this.heikinkatimevalue.Enabled = false;
			this.heikinkatimevalue.Location = new System.Drawing.Point(322, 28);
			this.heikinkatimevalue.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.heikinkatimevalue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.heikinkatimevalue.Name = "heikinkatimevalue";
			this.heikinkatimevalue.Size = new System.Drawing.Size(70, 19);
			this.heikinkatimevalue.TabIndex = 13;
			this.heikinkatimevalue.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// heikinkaresetbutton
			// 
			this.heikinkaresetbutton.Location = new System.Drawing.Point(396, 27);
			this.heikinkaresetbutton.Name = "heikinkaresetbutton";
			this.heikinkaresetbutton.Size = new System.Drawing.Size(56, 22);
			this.heikinkaresetbutton.TabIndex = 14;
			this.heikinkaresetbutton.Text = "リセット";
			this.heikinkaresetbutton.Click += new System.EventHandler(this.heikinkaresetbutton_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label17.Location = new System.Drawing.Point(10, 6);
			this.label17.Name = "label17";
			this.label17.TabIndex = 0;
			this.label17.Text = "GeigerRecorder";
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(10, 32);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.TabIndex = 1;
			this.linkLabel2.Text = "ホームページ";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// debugmodecheckbox
			// 
			this.debugmodecheckbox.AutoSize = true;
			this.debugmodecheckbox.Location = new System.Drawing.Point(10, 54);
			this.debugmodecheckbox.Name = "debugmodecheckbox";
			this.debugmodecheckbox.TabIndex = 2;
			this.debugmodecheckbox.Text = "デバッグモード";
			this.debugmodecheckbox.CheckedChanged += new System.EventHandler(this.debugmodecheckbox_CheckedChanged);
			// 
			// DebugModelabel
			// 
			this.DebugModelabel.AutoSize = true;
			this.DebugModelabel.Location = new System.Drawing.Point(10, 80);
			this.DebugModelabel.Name = "DebugModelabel";
			this.DebugModelabel.TabIndex = 3;
			this.DebugModelabel.Text = "NMEA文を右に入力";
			// 
			// debugtextarea
			// 
			this.debugtextarea.Enabled = false;
			this.debugtextarea.Location = new System.Drawing.Point(170, 3);
			this.debugtextarea.Multiline = true;
			this.debugtextarea.Name = "debugtextarea";
			this.debugtextarea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.debugtextarea.Size = new System.Drawing.Size(280, 66);
			this.debugtextarea.TabIndex = 4;
			this.debugtextarea.Visible = false;
			// 
			// debugtextareaclearbutton
			// 
			this.debugtextareaclearbutton.Enabled = false;
			this.debugtextareaclearbutton.Location = new System.Drawing.Point(380, 74);
			this.debugtextareaclearbutton.Name = "debugtextareaclearbutton";
			this.debugtextareaclearbutton.Size = new System.Drawing.Size(70, 22);
			this.debugtextareaclearbutton.TabIndex = 5;
			this.debugtextareaclearbutton.Text = "クリア";
			this.debugtextareaclearbutton.Visible = false;
			this.debugtextareaclearbutton.Click += new System.EventHandler(this.debugtextareaclearbutton_Click);
			// 
			// statusbar
			// 
			this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusbarComment,
            this.gpssokuiValue,
            this.statusBartempkmh,
            this.statusBartempdeg,
            this.POTidowgs84,
            this.POTkeidowgs84,
            this.DateTimeNowValue,
            this.Chrcode,
            this.fileno,
            this.cpmvalue,
            this.cpmovercount,
            this.gamepadstartbutton,
            this.gamepadshioributton,
            this.gamepadcpmresetbutton,
            this.gamepadbackgroundsetbutton});
			this.statusbar.Location = new System.Drawing.Point(0, 242);
			this.statusbar.Name = "statusbar";
			this.statusbar.Size = new System.Drawing.Size(464, 22);
			this.statusbar.TabIndex = 2;
			// 
			// statusbarComment
			// 
			this.statusbarComment.Name = "statusbarComment";
			this.statusbarComment.Size = new System.Drawing.Size(374, 17);
			this.statusbarComment.Spring = true;
			this.statusbarComment.Text = "準備完了：";
			this.statusbarComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gpssokuiValue
			// 
			this.gpssokuiValue.Name = "gpssokuiValue";
			this.gpssokuiValue.Size = new System.Drawing.Size(75, 17);
			// 
			// statusBartempkmh
			// 
			this.statusBartempkmh.Name = "statusBartempkmh";
			this.statusBartempkmh.Size = new System.Drawing.Size(13, 17);
			this.statusBartempkmh.Text = "0";
			this.statusBartempkmh.Visible = false;
			// 
			// statusBartempdeg
			// 
			this.statusBartempdeg.Name = "statusBartempdeg";
			this.statusBartempdeg.Size = new System.Drawing.Size(13, 17);
			this.statusBartempdeg.Text = "0";
			this.statusBartempdeg.Visible = false;
			// 
			// POTidowgs84
			// 
			this.POTidowgs84.Name = "POTidowgs84";
			this.POTidowgs84.Size = new System.Drawing.Size(13, 17);
			this.POTidowgs84.Text = "0";
			this.POTidowgs84.Visible = false;
			// 
			// POTkeidowgs84
			// 
			this.POTkeidowgs84.Name = "POTkeidowgs84";
			this.POTkeidowgs84.Size = new System.Drawing.Size(13, 17);
			this.POTkeidowgs84.Text = "0";
			this.POTkeidowgs84.Visible = false;
			// 
			// DateTimeNowValue
			// 
			this.DateTimeNowValue.Name = "DateTimeNowValue";
			this.DateTimeNowValue.Size = new System.Drawing.Size(13, 17);
			this.DateTimeNowValue.Text = "0";
			this.DateTimeNowValue.Visible = false;
			// 
			// Chrcode
			// 
			this.Chrcode.Name = "Chrcode";
			this.Chrcode.Size = new System.Drawing.Size(13, 17);
			this.Chrcode.Text = "Shift_JIS";
			this.Chrcode.Visible = false;
			// 
			// fileno
			// 
			this.fileno.Name = "fileno";
			this.fileno.Size = new System.Drawing.Size(13, 17);
			this.fileno.Text = "0";
			this.fileno.Visible = false;
			// 
			// cpmvalue
			// 
			this.cpmvalue.Name = "cpmvalue";
			this.cpmvalue.Size = new System.Drawing.Size(13, 17);
			this.cpmvalue.Text = "0";
			this.cpmvalue.Visible = false;
			// 
			// cpmovercount
			// 
			this.cpmovercount.Name = "cpmovercount";
			this.cpmovercount.Size = new System.Drawing.Size(13, 17);
			this.cpmovercount.Text = "0";
			this.cpmovercount.Visible = false;
			// 
			// gamepadstartbutton
			// 
			this.gamepadstartbutton.Name = "gamepadstartbutton";
			this.gamepadstartbutton.Size = new System.Drawing.Size(13, 17);
			this.gamepadstartbutton.Text = "8";
			this.gamepadstartbutton.Visible = false;
			// 
			// gamepadshioributton
			// 
			this.gamepadshioributton.Name = "gamepadshioributton";
			this.gamepadshioributton.Size = new System.Drawing.Size(13, 17);
			this.gamepadshioributton.Text = "7";
			this.gamepadshioributton.Visible = false;
			// 
			// gamepadcpmresetbutton
			// 
			this.gamepadcpmresetbutton.Name = "gamepadcpmresetbutton";
			this.gamepadcpmresetbutton.Size = new System.Drawing.Size(13, 17);
			this.gamepadcpmresetbutton.Text = "3";
			this.gamepadcpmresetbutton.Visible = false;
			// 
			// gamepadbackgroundsetbutton
			// 
			this.gamepadbackgroundsetbutton.Name = "gamepadbackgroundsetbutton";
			this.gamepadbackgroundsetbutton.Size = new System.Drawing.Size(13, 17);
			this.gamepadbackgroundsetbutton.Text = "2";
			this.gamepadbackgroundsetbutton.Visible = false;
			// 
			// gpsreceiverSerialport
			// 
			this.gpsreceiverSerialport.BaudRate = 38400;
			this.gpsreceiverSerialport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.gpsreceiverSerialport_DataReceived);
			// 
			// gigercounterSerialport
			// 
			this.gigercounterSerialport.BaudRate = 38400;
			this.gigercounterSerialport.PortName = "COM2";
			this.gigercounterSerialport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.gigercounterSerialport_DataReceived);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// TRZ1102Tick
			// 
			this.TRZ1102Tick.Interval = 1000;
			this.TRZ1102Tick.Tick += new System.EventHandler(this.TRZ1102Tick_Tick);
			// 
			// joysticktick
			// 
			this.joysticktick.Enabled = true;
			this.joysticktick.Tick += new System.EventHandler(this.joysticktick_Tick);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
			this.notifyIcon1.Text = "GeigerRecorder";
			this.notifyIcon1.Visible = true;
			// 
			// gigerrecordermainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 264);
			this.Controls.Add(this.configTab);
			this.Controls.Add(this.mainwindowBackpanel);
			this.Controls.Add(this.statusbar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "gigerrecordermainWindow";
			this.Text = "GeigerRecorder";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.gigerrecordermainWindow_HelpButtonClicked);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.gigerrecordermainWindow_FormClosed);
			this.Load += new System.EventHandler(this.gigerrecordermainWindow_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gigerrecordermainWindow_KeyUp);
			this.statusbar.ResumeLayout(false);
			this.statusbar.PerformLayout();
			this.configGaibukikigaigergroupbox.ResumeLayout(false);
			this.configGaibukikigaigergroupbox.PerformLayout();
			this.configGaibukikigpsgroupbox.ResumeLayout(false);
			this.configGaibukikigpsgroupbox.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.configAbouttab.ResumeLayout(false);
			this.configAbouttab.PerformLayout();
			this.configKouseitab.ResumeLayout(false);
			this.configKouseitab.PerformLayout();
			this.configAlarttab.ResumeLayout(false);
			this.configAlarttab.PerformLayout();
			this.configGaibukikitab.ResumeLayout(false);
			this.configGaibukikitab.PerformLayout();
			this.configSetting2tab.ResumeLayout(false);
			this.configSetting2tab.PerformLayout();
			this.configSetting1tab.ResumeLayout(false);
			this.configSetting1tab.PerformLayout();
			this.configTab.ResumeLayout(false);
			this.statusPanel.ResumeLayout(false);
			this.statusPanel.PerformLayout();
			this.mainwindowBackpanel.ResumeLayout(false);
			this.mainwindowBackpanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.calidoValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.calkeidoValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alarttime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gigerkeisu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.keisokuheight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kouseiCpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BackGroundValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.heikinkatimevalue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
