/*
 * Main form of a recorder that drives a GPS receiver and a dosimeter over two serial ports, with
 * an optional game controller read through DirectInput. On load it takes the first attached
 * controller, creates the log folders and restores its settings from GeigerRecorder.ini by fixed
 * line position, falling back to built-in defaults when the file is missing or fails to parse. The
 * option button either toggles the settings panel, which also pushes port names and baud rates
 * into both SerialPort objects, or, while recording, advances a bookmark counter. The record
 * button opens or closes both ports together, and its caption is the shared recording flag that
 * the option button checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

namespace GigerRecorder
{
	/// <summary>
	/// メインウィンドウ
	/// </summary>
	public partial class gigerrecordermainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// First attached game controller found at load, or null when none is attached; when it
		/// stays null the joysticktick timer is switched off.
		/// </summary>
		private Microsoft.DirectX.DirectInput.Device joystick;
		 private System.Windows.Forms.StatusStrip statusbar;
		private System.IO.Ports.SerialPort gpsreceiverSerialport;
		private System.Windows.Forms.Button recordstartButton;
		private System.Windows.Forms.Label gpsidoLabel;
		private System.Windows.Forms.Label gpskeidoLabel;
		private System.Windows.Forms.Label gigervalueLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusbarMessage;
		private System.Windows.Forms.Panel statusPanel;
		private System.Windows.Forms.Label statusText;
		private System.Windows.Forms.Label gpskoudoLabel;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.TabControl configTab;
		private System.Windows.Forms.TabPage configSetting1tab;
		private System.Windows.Forms.TabPage configGaibukikitab;
		private System.Windows.Forms.TabPage configAlarttab;
		private System.Windows.Forms.TabPage configKouseitab;
		private System.Windows.Forms.TabPage configAbouttab;
		private System.Windows.Forms.GroupBox configGaibukikigaigergroupbox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox configGaibukikigpsgroupbox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox configTokyo;
		private System.Windows.Forms.CheckBox configPotinterface;
		private System.Windows.Forms.CheckBox usePopup;
		private System.Windows.Forms.CheckBox useSound;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown kouseiCpm;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button optionButton;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.CheckBox configFowardwindow;
		private System.Windows.Forms.CheckBox useAlart;
		private System.Windows.Forms.ComboBox gpscomValue;
		private System.Windows.Forms.ComboBox gigernameValue;
		private System.Windows.Forms.ComboBox gpsnameValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox gigercomValue;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox gigerbaudValue;
		private System.Windows.Forms.ComboBox gpsbaudValue;
		private System.Windows.Forms.Label gpsidoValue;
		private System.Windows.Forms.Label gpskeidoValue;
		private System.Windows.Forms.Label gigerValue;
		private System.Windows.Forms.Label gpskoudoValue;
		private System.IO.Ports.SerialPort gigercounterSerialport;
		private System.Windows.Forms.ToolStripStatusLabel gpssokuiValue;
		private System.Windows.Forms.ToolStripStatusLabel statusBartempkmh;
		private System.Windows.Forms.Panel mainwindowBackpanel;
		private System.Windows.Forms.ComboBox alartValue;
		private System.Windows.Forms.ToolStripStatusLabel statusbarComment;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox forceAlartcheck;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ToolStripStatusLabel statusBartempdeg;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.CheckBox saveenablecheckbox;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.NumericUpDown keisokuheight;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.NumericUpDown gigerkeisu;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ToolStripStatusLabel gpsrecievedatastore;
		private System.Windows.Forms.ToolStripStatusLabel POTidowgs84;
		private System.Windows.Forms.ToolStripStatusLabel POTkeidowgs84;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox svfilterValue;
		private System.Windows.Forms.ComboBox savelogtype;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox svfilter;
		private System.Windows.Forms.ToolStripStatusLabel DateTimeNowValue;
		private System.Windows.Forms.ToolStripStatusLabel Chrcode;
		private System.Windows.Forms.Timer TRZ1102Tick;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown BackGroundValue;
		private System.Windows.Forms.NumericUpDown calkeidoValue;
		private System.Windows.Forms.NumericUpDown calidoValue;
		private System.Windows.Forms.Button idokeidooffsetresetbutton;
		private System.Windows.Forms.CheckBox idokeidooffsetcheck;
		private System.Windows.Forms.ToolStripStatusLabel fileno;
		private System.Windows.Forms.Timer joysticktick;
		private System.Windows.Forms.CheckBox shiorienable;
		private System.Windows.Forms.ToolStripStatusLabel gamepadstartbutton;
		private System.Windows.Forms.ToolStripStatusLabel gamepadshioributton;
		private System.Windows.Forms.ToolStripStatusLabel cpmovercount;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown heikinkatimevalue;
		private System.Windows.Forms.ToolStripStatusLabel gamepadcpmresetbutton;
		private System.Windows.Forms.ToolStripStatusLabel gamepadbackgroundsetbutton;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox geigername;
		private System.Windows.Forms.CheckBox useFilter;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Button keisuresetbutton;
		private System.Windows.Forms.Button keisokuheightresetbutton;
		private System.Windows.Forms.Button backgroundresetbutton;
		private System.Windows.Forms.Button heikinkaresetbutton;
		private System.Windows.Forms.ToolStripStatusLabel cpmvalue;
		private System.Windows.Forms.Button alarttimeresetbutton;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown alarttime;
		private System.Windows.Forms.ComboBox alartcpmpercentvalue;
		private System.Windows.Forms.TextBox debugtextarea;
		private System.Windows.Forms.CheckBox debugmodecheckbox;
		private System.Windows.Forms.Button debugtextareaclearbutton;
		private System.Windows.Forms.TabPage configSetting2tab;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.ComboBox comboBox9;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox comboBox10;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.ComboBox comboBox11;
		private System.Windows.Forms.ComboBox comboBox12;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.ComboBox gamepadshioributtonvalue;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.ComboBox gamepadstartbuttonvalue;
		private System.Windows.Forms.ComboBox gamepadbackgroundsetbuttonvalue;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.ComboBox gamepadcpmresetbuttonvalue;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label DebugModelabel;
 
		/// <summary>
		/// Count slots used in TRZ1102 mode; connecting with that dosimeter zeroes indexes 1
		/// through 301, and index 0 is never touched here.
		/// </summary>
		int[] cpmdata = new int[302];
		string gpssokui = "0";
		bool debugmode = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// メインウィンドウ
		/// </summary>
		public gigerrecordermainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs once when the form loads: controller setup, log folders, settings restore, then the
		/// collapsed layout. Order matters, because the gamepad labels at the end copy from combo
		/// boxes that the settings restore fills first.
		/// </summary>
		private void gigerrecordermainWindow_Load(object sender, System.EventArgs e)
		{
			// Only the first attached game controller is used; the loop breaks right after
			// creating its device.
			foreach(Microsoft.DirectX.DirectInput.DeviceInstance instance in Microsoft.DirectX.DirectInput.Manager.GetDevices(Microsoft.DirectX.DirectInput.DeviceClass.GameControl,Microsoft.DirectX.DirectInput.EnumDevicesFlags.AttachedOnly))
			{
				joystick = new Microsoft.DirectX.DirectInput.Device(instance.InstanceGuid);
				break;
			}
			if(joystick == null){
				joysticktick.Enabled = false;
			}else if(joystick != null){
				foreach(Microsoft.DirectX.DirectInput.DeviceObjectInstance instance2 in joystick.Objects)
				{
					// Every axis object gets the range -5000 to 5000, and absolute axis mode is
					// set below, so later reads give positions in that span rather than deltas.
					if((instance2.ObjectId & (Int32)Microsoft.DirectX.DirectInput.DeviceObjectTypeFlags.Axis) != 0)
					{
						joystick.Properties.SetRange(Microsoft.DirectX.DirectInput.ParameterHow.ById, instance2.ObjectId, new Microsoft.DirectX.DirectInput.InputRange(-5000, 5000));
					}
				}
				joystick.Properties.AxisModeAbsolute = true;
				// Background and non-exclusive access lets the controller be read while the window
				// is not focused and without locking other programs out of it.
				joystick.SetCooperativeLevel(this,Microsoft.DirectX.DirectInput.CooperativeLevelFlags.Background | Microsoft.DirectX.DirectInput.CooperativeLevelFlags.NonExclusive);
				joystick.Acquire();
			}
			
			
			
			//オプション環境設定値、デフォルト値を反映
			
			
			string[] ary = new string[100];
			// These locals mirror the combo boxes so each default branch below can set the
			// variable and the control from the same value.
			string gpsname="", gpscom="", gpsbaud="", gigername="", gigercom="", gigerbaud="", alartvalue="";
			int inilineno = 0;
			int inidef = 0;
			FileStream inifp = null;
			StreamReader inisr = null;
			
			//ログフォルダを作る
			System.IO.Directory.CreateDirectory("./log/fpo");
			// Paths are relative to the working directory; CreateDirectory also creates the parent
			// log folder and does nothing for folders that already exist.
			System.IO.Directory.CreateDirectory("./log/ggm");
			System.IO.Directory.CreateDirectory("./log/log");
			System.IO.Directory.CreateDirectory("./log/nme");
			System.IO.Directory.CreateDirectory("./log/pot");
			
			try{

				// FileMode.Open throws when the file is absent, which lands in the catch and sets
				// inidef to 1, the missing-file case.
				inifp = new FileStream("GeigerRecorder.ini", FileMode.Open);
				inisr = new StreamReader(inifp);
				// Each line goes into ary by position. ary holds 100 entries, so a file longer
				// than that throws on its 101st line and is handled as inidef 1 as well; entries
				// past the end of a shorter file stay null.
				while(inisr.Peek()!=-1){
					ary[inilineno] = inisr.ReadLine();
					inilineno++;
				}

				inisr.Close();
				inifp.Close();

			}catch{
				if(inifp!=null)inifp.Close();
				inidef = 1;
			}

			
			// inidef records the load outcome: 0 read fine, 1 file missing or unreadable, 2
			// contents failed to parse. ary[0] is never read; settings start at ary[1].
			if(inidef == 0){
				
				// Any exception from here on, such as int.Parse on a non-number, Replace or
				// EndsWith on a null line from a short file, or a value outside a NumericUpDown's
				// Minimum and Maximum, jumps to the catch. Assignments made before the failing
				// line stay applied.
				try{
					
					//フォームの表示位置設定
					this.Left = int.Parse(ary[1].Replace("LocationX=", ""));
					this.Top = int.Parse(ary[2].Replace("LocationY=", ""));
					
					//設定パネルの項目ON/OFF設定
					configFowardwindow.Checked = ary[3].EndsWith("True");
					useAlart.Checked = ary[4].EndsWith("True");useAlart.Enabled = ary[5].EndsWith("True");
					useSound.Checked = ary[6].EndsWith("True");useSound.Enabled = ary[7].EndsWith("True");
					saveenablecheckbox.Checked = ary[8].EndsWith("True");saveenablecheckbox.Enabled = ary[9].EndsWith("True");
					//保存形式
					if(ary[10].Replace("SaveFiletype=", "")=="")ary[10] = "SaveFiletype=生ログに$DMDRT付加";
					savelogtype.Text = ary[10].Replace("SaveFiletype=", "");savelogtype.Enabled = ary[11].EndsWith("True");
					//5シーベルトフィルタ使用の時に余計な微粒子をはじくフィルター
					svfilter.Checked = ary[12].EndsWith("True");svfilter.Enabled = ary[13].EndsWith("True");
					if(ary[14].Replace("SaveFilterSv=", "")=="")ary[14] = "SaveFilterSv=0.3";
					svfilterValue.Text = ary[14].Replace("SaveFilterSv=", "");svfilterValue.Enabled = ary[15].EndsWith("True");
					//しおり機能を使用可能にする。
					shiorienable.Checked = ary[16].EndsWith("True");shiorienable.Enabled = ary[17].EndsWith("True");
					configPotinterface.Checked = ary[18].EndsWith("True");configPotinterface.Enabled = ary[19].EndsWith("True");
					configTokyo.Checked = ary[20].EndsWith("True");configTokyo.Enabled = ary[21].EndsWith("True");
					idokeidooffsetcheck.Checked = ary[22].EndsWith("True");idokeidooffsetcheck.Enabled = ary[23].EndsWith("True");
					calidoValue.Value = decimal.Parse(ary[24].Replace("IdoOffsetValue=", ""));
					calidoValue.Enabled = ary[25].EndsWith("True");
					calkeidoValue.Value = decimal.Parse(ary[26].Replace("KeidoOffsetValue=", ""));
					calkeidoValue.Enabled = ary[27].EndsWith("True");
					idokeidooffsetresetbutton.Enabled = ary[28].EndsWith("True");
				
					//GPS設定
					if(ary[29].Replace("GPSName=", "")=="")ary[29] = "GPSName=NMEA0183";
					gpsnameValue.Text = ary[29].Replace("GPSName=", "");gpsnameValue.Enabled = ary[30].EndsWith("True");
					gpsname = gpsnameValue.Text;
					if(ary[31].Replace("GPSCOMPort=", "")=="")ary[31] = "GPSCOMPort=COM1";
					gpscomValue.Text = ary[31].Replace("GPSCOMPort=", "");gpscomValue.Enabled = ary[32].EndsWith("True");
					gpscom = gpscomValue.Text;
					if(ary[33].Replace("GPSBaudrate=", "")=="")ary[33] = "GPSBaudrate=38400";
					gpsbaudValue.Text = ary[33].Replace("GPSBaudrate=", "");gpsbaudValue.Enabled = ary[34].EndsWith("True");
					gpsbaud = gpsbaudValue.Text;
				
					//線量計設定
					if(ary[35].Replace("DosimeterName=", "")=="")ary[35] = "DosimeterName=DoseRAE2";
					gigernameValue.Text = ary[35].Replace("DosimeterName=", "");gigernameValue.Enabled = ary[36].EndsWith("True");
					gigername = gigernameValue.Text;
					// With the dosimeter set to 使わない the value display becomes a speed readout
					// starting at 0km/h; TRZ1102 shows counts per minute instead.
					if(gigername == "使わない"){
						gigervalueLabel.Text = "速度 ：";gigerValue.Text = "0km/h";
					}else{if(gigername == "TRZ1102"){gigerValue.Text = "0cpm";}}
					if(ary[37].Replace("DosimeterCOMPort=", "")=="")ary[37] = "DosimeterCOMPort=COM2";
					gigercomValue.Text = ary[37].Replace("DosimeterCOMPort=", "");gigercomValue.Enabled = ary[38].EndsWith("True");
					gigercom = gigercomValue.Text;
					if(ary[39].Replace("DosimeterBaudrate=", "")=="")ary[39] = "DosimeterBaudrate=38400";
					gigerbaudValue.Text = ary[39].Replace("DosimeterBaudrate=", "");gigerbaudValue.Enabled = ary[40].EndsWith("True");
					gigerbaud = gigerbaudValue.Text;
					geigername.Text = ary[41].Replace("MachineryName=", "");geigername.Enabled = ary[42].EndsWith("True");
					useFilter.Checked = ary[43].EndsWith("True");useFilter.Enabled = ary[44].EndsWith("True");
					kouseiCpm.Value = int.Parse(ary[45].Replace("Calibrationcpm=", ""));kouseiCpm.Enabled = ary[46].EndsWith("True");
					heikinkatimevalue.Value = int.Parse(ary[47].Replace("HeikinkaTime=", ""));
					heikinkatimevalue.Enabled = ary[48].EndsWith("True");
					BackGroundValue.Value = int.Parse(ary[49].Replace("BackGroundValue=", ""));
					BackGroundValue.Enabled = ary[50].EndsWith("True");
					keisokuheight.Value = int.Parse(ary[51].Replace("Height=", ""));keisokuheight.Enabled = ary[52].EndsWith("True");
					gigerkeisu.Value = decimal.Parse(ary[53].Replace("Cofficient=", ""));gigerkeisu.Enabled = ary[54].EndsWith("True");

					//アラートパネル
					forceAlartcheck.Enabled = ary[55].EndsWith("True");
					//アラート設定
					if(ary[56].Replace("AlartPercentValue=", "")=="")ary[56] = "AlartPercentValue=130%";
					// Unlike its neighbours, the second line of this pair sets Visible rather than
					// Enabled.
					alartcpmpercentvalue.Text = ary[56].Replace("AlartPercentValue=", "");alartcpmpercentvalue.Visible = ary[57].EndsWith("True");
					if(ary[58].Replace("AlartValue=", "")=="")ary[58] = "AlartValue=0.3";
					alartValue.Text = ary[58].Replace("AlartValue=", "");alartValue.Enabled = ary[59].EndsWith("True");
					alartvalue = alartValue.Text;
					usePopup.Checked = ary[60].EndsWith("True");usePopup.Enabled = ary[61].EndsWith("True");
					
				
					//GAMEPAD設定
					if(ary[62].Replace("GamePadStartButton=", "")=="")ary[62] = "GamePadStartButton=8";
					// Each gamepad button number is copied both to a status bar label and to its
					// combo box on the settings tab.
					gamepadstartbutton.Text = ary[62].Replace("GamePadStartButton=", "");
					gamepadstartbuttonvalue.Text = gamepadstartbutton.Text;
					if(ary[63].Replace("GamePadShioriButton=", "")=="")ary[63] = "GamePadShioriButton=7";
					gamepadshioributton.Text = ary[63].Replace("GamePadShioriButton=", "");
					gamepadshioributtonvalue.Text = gamepadshioributton.Text;
					if(ary[64].Replace("GamePadcpmResetButton=", "")=="")ary[64] = "GamePadcpmResetButton=3";
					gamepadcpmresetbutton.Text = ary[64].Replace("GamePadcpmResetButton=", "");
					gamepadcpmresetbuttonvalue.Text = gamepadcpmresetbutton.Text;
					if(ary[65].Replace("GamePadBackGroundSetButton=", "")=="")ary[65] = "GamePadBackGroundSetButton=2";
					
					gamepadbackgroundsetbutton.Text = ary[65].Replace("GamePadBackGroundSetButton=", "");
					gamepadbackgroundsetbuttonvalue.Text = gamepadbackgroundsetbutton.Text;
					
					Chrcode.Text = ary[66].Replace("ChrCode=", "");
					
					// The ports are configured here but not opened. int.Parse throws for a
					// non-numeric baud text, which also ends in the catch.
					gpsreceiverSerialport.PortName = gpscomValue.Text;
					gpsreceiverSerialport.BaudRate = int.Parse(gpsbaudValue.Text);
					gigercounterSerialport.PortName = gigercomValue.Text;
					gigercounterSerialport.BaudRate = int.Parse(gigerbaudValue.Text);

					// The alert time box is enabled only when alerts are on and the dosimeter is
					// TRZ1102.
					if(useAlart.Checked == true && gigernameValue.Text == "TRZ1102")alarttime.Enabled = true;

				}catch{
					// A parse failure sets the device, log format and gamepad choices to the same
					// defaults as a missing file and marks inidef 2 for the message below.
					gpsname="NMEA0183";gpscom="COM1";gpsbaud="38400";gigername="DoseRAE2";gigercom="COM2";gigerbaud="38400";alartvalue="0.3";
					savelogtype.Text="生ログに$DMDRT付加";svfilterValue.Text="0.3";gamepadstartbuttonvalue.Text="8";
					gamepadshioributtonvalue.Text="7";gamepadcpmresetbuttonvalue.Text="3";gamepadbackgroundsetbuttonvalue.Text="2";
					gpsnameValue.Text=gpsname;gpscomValue.Text=gpscom;gpsbaudValue.Text=gpsbaud;gigernameValue.Text=gigername;gigercomValue.Text=gigercom;
					gigerbaudValue.Text=gigerbaud;alartValue.Text=alartvalue;
					inidef=2;
					
				}finally{
					// The reader and stream were closed after reading; Close on an already closed
					// stream does nothing.
					if(inisr!=null)inisr.Close();
					if(inifp!=null)inifp.Close();
					
					// These checks run only when the file existed. Setting both devices to 使わない
					// disables the record button, since there would be nothing to record.
					if(gpsnameValue.Text == "使わない" && gigernameValue.Text == "使わない"){

						MessageBox.Show("GPSレシーバと線量計を使わないまま、このプログラムを使用する事は出来ません。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						recordstartButton.Enabled = false;
					}
					// With the GPS in use and TRZ1102 selected, the POT and 7色プロットツール formats
					// block recording; per the message only the raw-log and mix formats are
					// accepted for cpm logging.
					if(gpsnameValue.Text != "使わない" && gigernameValue.Text == "TRZ1102" &&(savelogtype.Text == "POTフォーマット" || savelogtype.Text == "7色プロットツール")){

						MessageBox.Show("cpm計測でのログ形式は、「生ログに$DMDRT付加」か「線量+GPSをMix」方式のみ対応しております。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						recordstartButton.Enabled = false;
						configTab.Visible = true;
					}
				}
			}
			
			// Missing file: the same defaults as the parse-failure path, plus the 130% alert
			// percentage.
			if(inidef == 1){
				gpsname="NMEA0183";gpscom="COM1";gpsbaud="38400";gigername="DoseRAE2";gigercom="COM2";gigerbaud="38400";alartvalue="0.3";
					savelogtype.Text="生ログに$DMDRT付加";svfilterValue.Text="0.3";gamepadstartbuttonvalue.Text="8";
					gamepadshioributtonvalue.Text="7";gamepadcpmresetbuttonvalue.Text="3";gamepadbackgroundsetbuttonvalue.Text="2";
					alartcpmpercentvalue.Text="130%";
					gpsnameValue.Text=gpsname;gpscomValue.Text=gpscom;gpsbaudValue.Text=gpsbaud;gigernameValue.Text=gigername;gigercomValue.Text=gigercom;
					gigerbaudValue.Text=gigerbaud;alartValue.Text=alartvalue;
			}
			
			// Tells the user how loading went; the case 1 message says the file will be written at
			// exit.
			switch(inidef){
			case 1: //ファイルが見つからなかった時
				MessageBox.Show("環境設定ファイルがありません。終了時に作成します。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Information);
				break;
			case 2: //ファイルが壊れていた時
				MessageBox.Show("環境設定ファイルに問題があります。\nGeigerRecorderを一旦終了後、GeigerRecorder.iniを削除して再起動してみて下さい。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				break;
			}
			inidef = 0;
			
			//設定ウィンドウを表示しない
			this.Height = 187;
			configTab.Visible = false;
			// The back panel, both buttons and the status bar share one RGB colour; disconnecting
			// restores the back panel to the same value.
			mainwindowBackpanel.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
			optionButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
			recordstartButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
			statusbar.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
			
			
			// A TRZ1102 dosimeter greys the offset reset button; the offset check box then decides
			// whether it is enabled.
			if(gigernameValue.Text == "TRZ1102")idokeidooffsetresetbutton.BackColor = System.Drawing.Color.Gray;
			if(idokeidooffsetcheck.Checked){
				idokeidooffsetresetbutton.Enabled = true;
			}
			
			//GamePadボタン入力値エリア
			
				gamepadbackgroundsetbutton.Text = gamepadbackgroundsetbuttonvalue.Text;
				// The status bar labels take the combo values last, so after a parse failure they
				// show the default button numbers 2, 3, 7 and 8.
				gamepadcpmresetbutton.Text = gamepadcpmresetbuttonvalue.Text;
				gamepadshioributton.Text = gamepadshioributtonvalue.Text;
				gamepadstartbutton.Text = gamepadstartbuttonvalue.Text;
				// Without a dosimeter all four gamepad button choices are locked.
				if(gigernameValue.Text == "使わない"){
					gamepadbackgroundsetbuttonvalue.Enabled = false;
					gamepadcpmresetbuttonvalue.Enabled = false;
					gamepadshioributtonvalue.Enabled = false;
					gamepadstartbuttonvalue.Enabled = false;
				}
		}

		/// <summary>
		/// オプションボタンを押した
		/// </summary>
		private void optionButton_Click(object sender, System.EventArgs e)
		{
			// While the record button reads 計測終了(&S) this button only bumps the fileno bookmark
			// counter, for example from 3 to 4, and leaves the settings panel alone.
			if(recordstartButton.Text == "計測終了(&S)"){
				fileno.Text = (int.Parse(fileno.Text)+1).ToString();
				statusbarComment.Text="しおりを挿みました。";
			}else{
			// In an invalid device or format combination the panel is forced to count as hidden,
			// so the toggle below always opens it and keeps recording disabled; settings cannot be
			// closed until the choice is valid.
			if(gpsnameValue.Text == "使わない" && gigernameValue.Text == "使わない"){
						configTab.Visible = false;
				}
			if(gpsnameValue.Text != "使わない" && gigernameValue.Text == "TRZ1102" &&(savelogtype.Text == "POTフォーマット" || savelogtype.Text == "7色プロットツール")){
						
				recordstartButton.Enabled = false;
				configTab.Visible = false;
			}
			
			// Closing the panel re-enables recording and pushes the chosen port names and baud
			// rates into both SerialPort objects, which use them on the next Open.
			if(configTab.Visible == true){
				//設定ウィンドウを表示しない
				this.Height = 187;
				configTab.Visible = false;
				recordstartButton.Enabled = true;
				gpsreceiverSerialport.PortName = gpscomValue.Text;
				gpsreceiverSerialport.BaudRate = int.Parse(gpsbaudValue.Text);
				gigercounterSerialport.PortName = gigercomValue.Text;
				gigercounterSerialport.BaudRate = int.Parse(gigerbaudValue.Text);
				
			}else{
				//設定ウィンドウを表示する
				this.Height = 333;
				configTab.Visible = true;
				recordstartButton.Enabled = false;
			}}
		}

		/// <summary>
		/// 計測開始ボタンを押した
		/// </summary>
		private void recordstartButton_Click(object sender, System.EventArgs e)
		{
			//接続中だったら切断する
			if(gpsreceiverSerialport.IsOpen == true || gigercounterSerialport.IsOpen == true)
			{
				// Either port being open counts as connected, so one press closes whatever is
				// open. Pending input is discarded before each Close.
				statusbarComment.Text="切断処理中です。。。";
				if(gpsreceiverSerialport.IsOpen == true){
					gpsreceiverSerialport.DiscardInBuffer();
					gpsreceiverSerialport.Close();
				}
				if(gigercounterSerialport.IsOpen == true){
					gigercounterSerialport.DiscardInBuffer();
					gigercounterSerialport.Close();
				}
				// Stops the TRZ1102 timer that the connect path starts.
				if(TRZ1102Tick.Enabled == true){
					TRZ1102Tick.Enabled = false;
				}
				
				recordstartButton.Text = "計測開始(&S)";
				optionButton.Text = "オプション(&O)";
				optionButton.Enabled = true;
				statusbarComment.Text="準備完了：";
				// The UI returns to the unconnected state, and the cpm and over-count labels go
				// back to 0.
				gpssokuiValue.Text = null;
				statusPanel.BackColor = System.Drawing.Color.Gray;
				mainwindowBackpanel.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
				statusText.Text="未接続";cpmvalue.Text="0";cpmovercount.Text="0";
			}
			//切断中だったら接続する
			else
			{
				//GPS接続中
				if(gpsnameValue.Text != "使わない"){
					// The GPS port opens first. Any failure closes both ports and returns before
					// the caption changes, so the form stays in the unconnected state.
					try
					{
						statusbarComment.Text="GPSに接続しています…：";
						gpsreceiverSerialport.Open();
						
						// For the m-241 receiver a $PMTK102 line is sent right after opening.
						if(gpsnameValue.Text == "m-241"){
							gpsreceiverSerialport.WriteLine("$PMTK102");
						}
					}
					catch
					{
						MessageBox.Show("GPSに接続出来ません。。。( ´･ω･)", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						
						//接続中のポートを閉じておく
						gpsreceiverSerialport.Close();
						gigercounterSerialport.Close();
						statusbarComment.Text = "準備完了：";
						return;
					}
				}
				
				//線量計接続中
				if(gigernameValue.Text != "使わない"){
					// The dosimeter port opens second; a failure here also closes the GPS port
					// opened above.
					try
					{
						statusbarComment.Text="線量計に接続しています…：";
						gigercounterSerialport.Open();
						// Bytes already waiting in the input buffer are dropped before any reading
						// starts.
						gigercounterSerialport.DiscardInBuffer();
						if(gigernameValue.Text == "TRZ1102"){
							gigerValue.Text = "0cpm";
							 // WriteLine appends the port's NewLine after the \r in each command.
							 // After E the code waits 100 ms before sending the rest.
							 gigercounterSerialport.WriteLine("E\r");
							System.Threading.Thread.Sleep(100);
							gigercounterSerialport.WriteLine("C08600A\r");gigercounterSerialport.WriteLine("C105083\r");gigercounterSerialport.WriteLine("C40\r");gigercounterSerialport.WriteLine("C48\r");gigercounterSerialport.WriteLine("C50\r");gigercounterSerialport.WriteLine("C58\r");gigercounterSerialport.WriteLine("C60\r");gigercounterSerialport.WriteLine("C68\r");gigercounterSerialport.WriteLine("C70\r");gigercounterSerialport.WriteLine("C78\r");gigercounterSerialport.WriteLine("C105080\r");gigercounterSerialport.WriteLine("C08600F\r");gigercounterSerialport.WriteLine("C08000F\r");
							// R1 follows the configuration commands, which are sent in this fixed
							// order, and only then is TRZ1102Tick enabled.
							gigercounterSerialport.WriteLine("R1\r");
							TRZ1102Tick.Enabled = true;
							idokeidooffsetresetbutton.BackColor = System.Drawing.Color.Gray;
							
						}
					}
					catch
					{
						MessageBox.Show("線量計に接続出来ません。。。( ´･ω･)", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						
						//接続中のポートを閉じておく
						gpsreceiverSerialport.Close();
						gigercounterSerialport.Close();
						statusbarComment.Text ="準備完了：";
						return;
					}
				}
				
				// Only after every needed port has opened does the caption switch to 計測終了(&S),
				// which marks the recording state for both buttons.
				recordstartButton.Text = "計測終了(&S)";
				statusbarComment.Text="接続完了：";
				// The option button is disabled for the POT and 7色プロットツール formats or when either
				// device is 使わない, because the middle test together with the last one reduces to
				// the GPS being 使わない. Otherwise it becomes the bookmark button.
				if(savelogtype.Text == "7色プロットツール" || savelogtype.Text == "POTフォーマット" || (gpsnameValue.Text == "使わない" && gigernameValue.Text != "使わない") ||gigernameValue.Text == "使わない"){
					optionButton.Enabled = false;
				}else{
					optionButton.Text = "しおりを挿む";
				}
				statusPanel.BackColor = System.Drawing.Color.Green;
				statusText.Text="接続中";
				if(gigernameValue.Text == "TRZ1102"){
					// Clears cpmdata[1] through cpmdata[301] for a fresh TRZ1102 session; index 0
					// is skipped.
					for(int cpmdatai = 1;cpmdatai<=301;cpmdatai++){
						cpmdata[cpmdatai]=0;
					}
				}
				
			}
		}
		
	}
}
