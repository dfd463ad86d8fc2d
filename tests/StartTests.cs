/*
 * Starts the window from different ini contents and checks what it applies at startup: position,
 * device choices, port names, log folders and whether recording may start. It also checks the
 * message boxes for a missing, broken or unusable ini. One test closes the window, which writes
 * GeigerRecorder.ini, and then shows a new one in the same directory to read it back.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void Start_applies_the_ini_and_makes_the_log_folders()
	{
		using (var window = new Harness(Harness.Ini("LocationX=120", "LocationY=80", "DosimeterName=TRZ1102", "GPSCOMPort=/dev/gps0")))
		{
			// A valid ini must start without any message box.
			Assert.Empty(window.Messages);
			Assert.Equal(120, window.Form.Left);
			Assert.Equal(80, window.Form.Top);
			Assert.Equal("0cpm", window.Text("gigerValue"));
			Assert.Equal("/dev/gps0", window.Get<System.IO.Ports.SerialPort>("gpsreceiverSerialport").PortName);
			Assert.True(window.Get<Button>("recordstartButton").Enabled);
			Assert.False(window.Get<Timer>("joysticktick").Enabled);
			// The window creates each of the five log folders at startup.
			foreach (string folder in new[] { "fpo", "ggm", "log", "nme", "pot" })
				Assert.True(Directory.Exists(Path.Combine(window.Directory, "log", folder)), folder);
		}
	}

	[Fact]
	public void Settings_saved_on_close_are_read_back_at_the_next_start()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			window.Get<CheckBox>("configFowardwindow").Checked = true;
			window.Get<ComboBox>("savelogtype").Text = "線量+GPSをMix";
			window.Get<ComboBox>("gigercomValue").Text = "/dev/dose0";
			window.Get<NumericUpDown>("gigerkeisu").Value = 1.2345m;
			window.Get<NumericUpDown>("calidoValue").Value = -1.5m;
			window.Get<ComboBox>("gamepadstartbuttonvalue").Text = "4";
			// Closing writes the settings to GeigerRecorder.ini in the working directory.
			window.Close();
			Assert.Contains("GamePadStartButton=4", File.ReadAllLines("GeigerRecorder.ini"));

			// Show builds a new form that reads the ini written at close.
			window.Show();
			Assert.Empty(window.Messages);
			Assert.True(window.Get<CheckBox>("configFowardwindow").Checked);
			Assert.True(window.Form.TopMost);
			Assert.Equal("線量+GPSをMix", window.Text("savelogtype"));
			Assert.Equal("/dev/dose0", window.Get<System.IO.Ports.SerialPort>("gigercounterSerialport").PortName);
			Assert.Equal(1.2345m, window.Get<NumericUpDown>("gigerkeisu").Value);
			Assert.Equal(-1.5m, window.Get<NumericUpDown>("calidoValue").Value);
			Assert.Equal("4", window.Text("gamepadstartbutton"));
		}
	}

	[Fact]
	public void A_missing_or_broken_ini_gives_the_defaults_and_a_message()
	{
		using (var window = new Harness(null))
		{
			// A missing ini gives exactly this one message and the built-in defaults.
			Assert.Equal(new[] { "環境設定ファイルがありません。終了時に作成します。" }, window.Messages);
			Assert.Equal("COM2", window.Text("gigercomValue"));
			Assert.Equal("130%", window.Text("alartcpmpercentvalue"));
		}
		using (var window = new Harness(Harness.Ini("Height=tall", "GPSCOMPort=/dev/gps0")))
		{
			Assert.StartsWith("環境設定ファイルに問題があります。", Assert.Single(window.Messages));
			// One bad value makes the window ignore the whole file: /dev/gps0 is dropped for COM1.
			Assert.Equal("COM1", window.Text("gpscomValue"));
			Assert.Equal("生ログに$DMDRT付加", window.Text("savelogtype"));
		}
	}

	[Fact]
	public void Start_refuses_to_record_without_devices_or_with_cpm_in_a_map_log()
	{
		using (var window = new Harness(Harness.Ini("GPSName=使わない", "DosimeterName=使わない")))
		{
			// With neither device in use, start is disabled after a single message.
			Assert.StartsWith("GPSレシーバと線量計を使わないまま", Assert.Single(window.Messages));
			Assert.False(window.Get<Button>("recordstartButton").Enabled);
		}
		using (var window = new Harness(Harness.Ini("DosimeterName=TRZ1102", "SaveFiletype=POTフォーマット")))
		{
			// A cpm dosimeter with a map log type such as POT is refused in the same way.
			Assert.StartsWith("cpm計測でのログ形式は", Assert.Single(window.Messages));
			Assert.False(window.Get<Button>("recordstartButton").Enabled);
		}
	}
}
