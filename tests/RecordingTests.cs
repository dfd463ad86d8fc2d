/*
 * Runs whole recordings through pseudo-terminal pairs: the test writes NMEA sentences or dosimeter
 * frames on the device end, then raises DataReceived on the window's own port. It checks the
 * labels, the colours, the window title and the log files under log/ for each log type. GPS input
 * uses three fixed sentences, and DoseRAE2 input is built by DoseRae2Frame. Most tests start
 * recording with recordstartButton before sending, because the window's ports are only opened
 * then. Today mirrors the dated file names that the window writes, using the local date.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RecordingTests
{
	/// <summary>
	/// Position 3539.1234 N, 13945.6789 E at 12.3 m with 8 satellites; the checksum after '*' is
	/// used as written.
	/// </summary>
	const string Gga = "$GPGGA,031205.00,3539.1234,N,13945.6789,E,1,08,0.9,12.3,M,39.5,M,,*55\r\n";
	/// <summary>
	/// Adds a speed of 10.0 knots and a course of 45.0 for the same fix; 10.0 × 1.852 gives the
	/// 18.52 km/h expected later.
	/// </summary>
	const string Rmc = "$GPRMC,031205.00,A,3539.1234,N,13945.6789,E,10.0,45.0,141226,,,A*5B\r\n";
	/// <summary>
	/// Same fix but south and west, with its own checksum, to check the hemisphere letters in the
	/// Mix log.
	/// </summary>
	const string SouthWestGga = "$GPGGA,031205.00,3539.1234,S,13945.6789,W,1,08,0.9,12.3,M,39.5,M,,*5A\r\n";

	/// <summary>
	/// The reading in hundredths of μSv/h goes big-endian into the fourth and fifth bytes. For
	/// example, 600 gives bytes 2 and 88 (2×256+88), and 35 gives 0 and 35.
	/// </summary>
	static byte[] DoseRae2Frame(int hundredths)
	{
		return new byte[] { 123, 0, 0, (byte)(hundredths >> 8), (byte)hundredths, 4, 0, 0, 125 };
	}

	static string Today(string folder, string end)
	{
		// Uses the local date, as the window does for its file names, even when the TZ test moves
		// the zone.
		return Path.Combine("log", folder, DateTime.Today.ToString("yyyyMMdd") + end);
	}

	[Fact]
	public void Start_opens_both_ports_and_sets_up_the_TRZ1102_and_stop_closes_them()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterName=TRZ1102", "DosimeterCOMPort=dose")))
		{
			window.Device("gps");
			SerialPort dose = window.Device("dose");
			Button start = window.Get<Button>("recordstartButton");
			start.PerformClick();
			Assert.True(window.Get<SerialPort>("gpsreceiverSerialport").IsOpen);
			Assert.True(window.Get<SerialPort>("gigercounterSerialport").IsOpen);
			Assert.Equal("接続中", window.Text("statusText"));
			Assert.True(window.Get<Timer>("TRZ1102Tick").Enabled);
			// Each command arrives ending in "\r\n", and ReadLine strips only the "\n". The
			// device's 3 s ReadTimeout turns a missing command into a failure.
			Assert.Equal("E\r", dose.ReadLine());
			Assert.Equal("C08600A\r", dose.ReadLine());
			string commands = "";
			// Reads until "R1\r" arrives and then checks only how the collected commands begin.
			while (!commands.Contains("R1\r"))
				commands += dose.ReadLine();
			Assert.StartsWith("C105083\rC40\r", commands);

			start.PerformClick();
			Assert.False(window.Get<SerialPort>("gpsreceiverSerialport").IsOpen);
			Assert.False(window.Get<SerialPort>("gigercounterSerialport").IsOpen);
			Assert.False(window.Get<Timer>("TRZ1102Tick").Enabled);
			Assert.Equal("未接続", window.Text("statusText"));
			Assert.Equal("計測開始(&S)", start.Text);
		}
	}

	[Fact]
	public void A_dosimeter_port_that_cannot_open_closes_the_GPS_port_again()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=missing")))
		{
			window.Device("gps");
			window.Get<Button>("recordstartButton").PerformClick();
			window.WaitForMessage();
			// Single() also proves that the GPS port opened without a message of its own.
			Assert.Equal("線量計に接続出来ません。。。( ´･ω･)", window.Messages.Single());
			Assert.False(window.Get<SerialPort>("gpsreceiverSerialport").IsOpen);
			Assert.Equal("計測開始(&S)", window.Text("recordstartButton"));
		}
	}

	[Fact]
	public void GPS_sentences_give_the_position_and_without_a_dosimeter_the_speed()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterName=使わない")))
		{
			SerialPort gps = window.Device("gps");
			window.Get<Button>("recordstartButton").PerformClick();
			window.Send(gps, "gpsreceiverSerialport", Gga + Rmc);
			Assert.Equal("35ﾟ39'12.34 N", window.Text("gpsidoValue"));
			// The minutes are shown split as 45'67.89, not converted to seconds.
			Assert.Equal("139ﾟ45'67.89 E", window.Text("gpskeidoValue"));
			Assert.Equal("12.3 m", window.Text("gpskoudoValue"));
			Assert.Equal("(´・ω・｀)ﾉｼ", window.Text("gpssokuiValue"));
			// With no dosimeter, the reading label shows the RMC speed: 18.52 km/h rounds to 19.
			Assert.Equal("19km/h", window.Text("gigerValue"));
			Assert.Equal("45.0", window.Text("statusBartempdeg"));
		}
	}

	[Fact]
	public void Data_raised_on_the_port_thread_is_handled_on_the_window_thread()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterName=使わない")))
		{
			SerialPort gps = window.Device("gps");
			window.Get<Button>("recordstartButton").PerformClick();
			// Write only waits until the bytes sit in the window's port; it does not raise
			// DataReceived.
			SerialPort port = window.Write(gps, "gpsreceiverSerialport", System.Text.Encoding.ASCII.GetBytes(Gga));
			// Raises DataReceived on a worker thread, as the port itself would. The handler must
			// pass its work to the window thread, which is not pumping during the Sleep, so the
			// label still reads zero after 300 ms.
			var raised = System.Threading.Tasks.Task.Factory.StartNew(() => Harness.Raise(port, "OnDataReceived", Harness.Chars), System.Threading.Tasks.TaskCreationOptions.LongRunning);
			System.Threading.Thread.Sleep(300);
			Assert.Equal("00ﾟ00'00.00", window.Text("gpsidoValue"));
			window.PumpUntil(() => raised.IsCompleted);
			// Wait(0) rethrows any exception from the handler's thread, not just a timeout.
			Assert.True(raised.Wait(0));
			Assert.Equal("35ﾟ39'12.34 N", window.Text("gpsidoValue"));
		}
	}

	[Fact]
	public void Each_log_type_writes_its_file()
	{
		// In a zone whose date is not the UTC date now, the GPS time must still carry the UTC date.
		string zone = Environment.GetEnvironmentVariable("TZ");
		// Etc/GMT+12 is UTC−12, and Etc/GMT−14 is UTC+14. Before 12:00 UTC the first gives
		// yesterday's local date, and otherwise the second gives tomorrow's, so local and UTC
		// dates always differ.
		Environment.SetEnvironmentVariable("TZ", DateTime.UtcNow.Hour < 12 ? "Etc/GMT+12" : "Etc/GMT-14");
		// Makes TimeZoneInfo read TZ again; the finally block restores and clears it so later
		// tests see the old zone.
		TimeZoneInfo.ClearCachedData();
		try
		{
			WriteEachLogType();
		}
		finally
		{
			Environment.SetEnvironmentVariable("TZ", zone);
			TimeZoneInfo.ClearCachedData();
		}
	}

	static void WriteEachLogType()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose")))
		{
			SerialPort gps = window.Device("gps");
			SerialPort dose = window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			// Sets the dose to 0.35 before any GPS sentence, because each sentence pair writes the
			// dose it last saw.
			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(35));
			ComboBox logType = window.Get<ComboBox>("savelogtype");
			string coefficient = window.Get<NumericUpDown>("gigerkeisu").Value.ToString();

			logType.Text = "生ログに$DMDRT付加";
			window.Send(gps, "gpsreceiverSerialport", Gga + Rmc);
			string[] raw = File.ReadAllLines(Today("nme", ".nme"));
			// The raw log holds the $DMDRT line first, followed by both sentences exactly as
			// received.
			Assert.Equal(new[] { Gga.Trim(), Rmc.Trim() }, raw.Skip(1));
			// Drops the two hex checksum digits, so dmdrt still ends in '*'.
			string dmdrt = raw[0].Substring(0, raw[0].Length - 2);
			// The date must be the UTC date, not the shifted local one; the time 031205.00 gains
			// extra decimal places.
			Assert.StartsWith("$DMDRT,0," + DateTime.UtcNow.ToString("yyyyMMdd") + ",031205.00000,0.35,0," + coefficient + ",100,*", dmdrt);
			// XORs every character between '$' and '*', the NMEA checksum rule.
			int checksum = dmdrt.Substring(1, dmdrt.Length - 2).Aggregate(0, (sum, c) => sum ^ c);
			Assert.Equal(checksum.ToString("X2"), raw[0].Substring(raw[0].Length - 2));

			logType.Text = "線量+GPSをMix";
			window.Send(gps, "gpsreceiverSerialport", Gga + Rmc);
			// Decimal degrees come from the minutes: 35 + 39.1234/60 = 35.65205666 and 139 +
			// 45.6789/60 = 139.761315. The time is written as 3:12:5.00000, without zero padding.
			Assert.Matches(@"^0,\S+ \S+,,0\.35,1(\.0000)?,2,100,GPS,A,\S+,3:12:5\.00000,35\.6520566\d*,N,139\.761315,E,10\.0,N,45\.0,8,12\.3,M,39\.5,M$",
				File.ReadAllText(Today("log", ".log")).TrimEnd());
			window.Send(gps, "gpsreceiverSerialport", SouthWestGga);
			Assert.Matches(@",35\.6520566\d*,S,139\.761315,W,", File.ReadAllLines(Today("log", ".log"))[1]);

			logType.Text = "POTフォーマット";
			window.Send(gps, "gpsreceiverSerialport", Gga + Rmc);
			// POT files are read as Shift_JIS, since the line holds μSv／h.
			string[] pot = File.ReadAllLines(Today("pot", ".pot"), System.Text.Encoding.GetEncoding("Shift_JIS"));
			Assert.Equal("DAT=WGS84/WGS84/0.000/0.00000000/0/0/0", pot[0]);
			// Seconds come from the minute fraction: 0.1234×60 = 7.40 gives 07'4, and 0.6789×60 =
			// 40.73 gives 40'7.
			Assert.Matches(@"^ORD=POI/tex=0\.35μSv／h , 100cm/ide=NMEA0183/des=DoseRAE2/ido=035'39'07'4/kei=139'45'40'7/alt=12/col=12/pda=\d\d-[A-Z]{3}-\d\d/pti=03:12:05$", pot[1]);

			logType.Text = "7色プロットツール";
			window.Send(gps, "gpsreceiverSerialport", Gga + Rmc);
			// The expected hour is 12, nine more than the sentence's 03.
			Assert.Matches(@"^12:12:05\t\d{4}/\d\d/\d\d\t0\.35\t35\.652056\t139\.761315$", File.ReadAllText(Today("ggm", ".txt")).TrimEnd());
		}
	}

	[Fact]
	public void The_dose_filter_holds_back_readings_below_its_value()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose", "EnableFilter=True", "SaveFilterSv=0.5")))
		{
			SerialPort gps = window.Device("gps");
			SerialPort dose = window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(35));
			window.Send(gps, "gpsreceiverSerialport", Gga);
			// With the filter at 0.5, a reading of 0.35 leaves no raw log at all.
			Assert.False(File.Exists(Today("nme", ".nme")));
			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(60));
			window.Send(gps, "gpsreceiverSerialport", Gga);
			Assert.Contains(",0.60,0,", File.ReadAllText(Today("nme", ".nme")));
		}
	}

	[Fact]
	public void A_DoseRAE2_frame_gives_the_dose_its_comment_and_the_alarms()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose", "AlartOn=True", "AlartValueEnable=True")))
		{
			window.Device("gps");
			SerialPort dose = window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			Panel background = window.Get<Panel>("mainwindowBackpanel");
			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(20));
			Assert.Equal("0.20μSv/h", window.Text("gigerValue"));
			Assert.Equal("この場所は多分問題ありません。", window.Text("statusbarComment"));
			// Below the thresholds the back panel keeps its ordinary grey colour.
			Assert.Equal(Color.FromArgb(212, 208, 200), background.BackColor);

			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(200));
			Assert.Equal("2.00μSv/h - GeigerRecorder[汚染地図作製ﾓｰﾄﾞ]", window.Form.Text);
			Assert.Equal("一般公衆基準値(1mSv/y)を超える空間線量です。", window.Text("statusbarComment"));
			Assert.Equal(Color.Yellow, background.BackColor);

			// This frame differs from DoseRae2Frame in its sixth byte (3 rather than 4) and
			// carries 256. The test expects the shown dose to stay at 2.00.
			window.Send(dose, "gigercounterSerialport", new byte[] { 123, 0, 0, 1, 0, 3, 0, 0, 125 });
			Assert.Equal("2.00μSv/h", window.Text("gigerValue"));

			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(600));
			Assert.Equal("6.00μSv/h", window.Text("gigerValue"));
			Assert.Equal("原発作業上限値(50mSv/y)を超える空間線量です。", window.Text("statusbarComment"));
			Assert.Equal(Color.Pink, background.BackColor);
		}
	}

	[Fact]
	public void TRZ1102_replies_are_averaged_and_count_up_above_the_background()
	{
		using (var window = new Harness(Harness.Ini("GPSName=使わない", "DosimeterName=TRZ1102", "DosimeterCOMPort=dose", "Calibrationcpm=10", "AlartOn=True")))
		{
			SerialPort dose = window.Device("dose");
			// An alarm time of 1 lets the second reading over the background trigger the yellow
			// alarm.
			window.Get<NumericUpDown>("alarttime").Value = 1;
			window.Get<Button>("recordstartButton").PerformClick();
			window.Send(dose, "gigercounterSerialport", "C00000\r\n");
			Assert.Equal("88", window.Text("cpmvalue"));
			Assert.Equal("9cpm", window.Text("gigerValue"));
			Assert.Equal("1", window.Text("cpmovercount"));
			Assert.Equal("計測中です。", window.Text("statusbarComment"));

			window.Send(dose, "gigercounterSerialport", "C00000\r\n");
			Assert.Equal("18cpm", window.Text("gigerValue"));
			Assert.Equal("2", window.Text("cpmovercount"));
			Assert.Equal(Color.Yellow, window.Get<Panel>("mainwindowBackpanel").BackColor);
			Assert.Equal("汚染があるかもしれません。。。", window.Text("statusbarComment"));

			// A reply other than C00000 brings the over-background count back to 0.
			window.Send(dose, "gigercounterSerialport", "300000\r\n");
			Assert.Equal("20cpm", window.Text("gigerValue"));
			Assert.Equal("0", window.Text("cpmovercount"));
		}
	}

	[Fact]
	public void A_dosimeter_without_GPS_writes_the_fixed_point_log()
	{
		using (var window = new Harness(Harness.Ini("GPSName=使わない", "DosimeterCOMPort=dose")))
		{
			SerialPort dose = window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			// The clock label is set 30 seconds away from the current second, for example 50 gives
			// 20, so it differs from the clock when the frame arrives.
			window.Get<ToolStripStatusLabel>("DateTimeNowValue").Text = ((DateTime.Now.Second + 30) % 60).ToString();
			window.Send(dose, "gigercounterSerialport", DoseRae2Frame(35));
			Assert.Matches(@"^0,\S+ \S+,,0\.35,1(\.0000)?,2,100$", File.ReadAllText(Today("fpo", "_FPO.log")).TrimEnd());
			Assert.Equal("0.35μSv/h - GeigerRecorder[定点観測モード]", window.Form.Text);
		}
	}

	[Fact]
	public void While_recording_timer2_opens_a_closed_dosimeter_port_again()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose")))
		{
			window.Device("gps");
			window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			SerialPort port = window.Get<SerialPort>("gigercounterSerialport");
			port.Close();
			string dose = Path.Combine(window.Directory, "dose");
			// Moving the link away makes the reopen in the next tick fail, and the port stays
			// closed.
			File.Move(dose, dose + "-unplugged");
			window.Raise("timer2", "OnTick");
			Assert.False(port.IsOpen);

			// With the link back, the next tick opens the same SerialPort instance again.
			File.Move(dose + "-unplugged", dose);
			window.Raise("timer2", "OnTick");
			Assert.True(port.IsOpen);
		}
	}

	[Fact]
	public void Debug_mode_parses_the_debug_text_instead_of_the_port_and_clear_resets_it()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			TextBox debugText = window.Get<TextBox>("debugtextarea");
			window.Get<Button>("optionButton").PerformClick();
			// The check box lives on the About tab, so that tab must be shown first.
			window.Get<TabControl>("configTab").SelectedTab = window.Get<TabPage>("configAbouttab");
			Assert.False(debugText.Visible);
			window.Get<CheckBox>("debugmodecheckbox").Checked = true;
			Assert.True(debugText.Visible);
			debugText.Text = Gga;
			// In debug mode the handler parses the text box's contents rather than the port's
			// bytes, so no device is needed.
			window.Raise("gpsreceiverSerialport", "OnDataReceived", Harness.Chars);
			Assert.Equal("35ﾟ39'12.34 N", window.Text("gpsidoValue"));

			window.Get<Button>("debugtextareaclearbutton").PerformClick();
			Assert.Equal("", debugText.Text);
			// Clearing also resets the GPS labels to their zero text.
			Assert.Equal("00ﾟ00'00.00", window.Text("gpsidoValue"));
			Assert.Equal("0000.00", window.Text("gpskoudoValue"));
		}
	}
}
