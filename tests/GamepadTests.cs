/*
 * Drives the main window's game controller polling by pointing the GAMEPAD_STANDIN environment
 * variable at a fresh temporary file, whose text lists the buttons held. Press writes that file
 * and then raises one tick of the joysticktick timer, so each press is read exactly once. The
 * constructor and Dispose bracket each test, and Dispose also copes with a file that a test has
 * already deleted. The space key test raises OnKeyUp on the form directly, and it checks that the
 * key is handled only while recording.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

public class GamepadTests : IDisposable
{
	readonly string pad = Path.GetTempFileName();

	public GamepadTests()
	{
		Environment.SetEnvironmentVariable("GAMEPAD_STANDIN", pad);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("GAMEPAD_STANDIN", null);
		// File.Delete does not throw when the file is already gone, which matters after
		// A_pad_that_goes_away deletes it.
		File.Delete(pad);
	}

	/// <summary>
	/// The file's text stays in place after the tick, so a later tick without a new Press would see
	/// the same buttons again.
	/// </summary>
	void Press(Harness window, string buttons)
	{
		File.WriteAllText(pad, buttons);
		window.Raise("joysticktick", "OnTick");
	}

	[Fact]
	public void The_pad_starts_and_stops_recording_bookmarks_resets_the_average_and_sets_the_background()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterName=TRZ1102", "DosimeterCOMPort=dose", "Calibrationcpm=10", "GPSOffsetResetButtonEnable=True")))
		{
			window.Device("gps");
			SerialPort dose = window.Device("dose");
			Assert.True(window.Get<Timer>("joysticktick").Enabled);
			// With these settings the poll timer is already running at startup, and here button 8
			// starts recording.
			Press(window, "8");
			Assert.Equal("計測終了(&S)", window.Text("recordstartButton"));

			Press(window, "7");
			Assert.Equal("1", window.Text("fileno"));
			Assert.Equal("しおりを挿みました。", window.Text("statusbarComment"));

			window.Send(dose, "gigercounterSerialport", "C00000\r\n");
			Assert.Equal("9cpm", window.Text("gigerValue"));
			// Button 2 copies the current reading into the background: 9cpm becomes 9.
			Press(window, "2");
			Assert.Equal(9, window.Get<NumericUpDown>("BackGroundValue").Value);

			// After button 3, a second identical reply reads 9cpm again; without the reset,
			// RecordingTests shows it rising to 18cpm.
			Press(window, "3");
			Assert.Equal("平均化時間をリセットしました。", window.Text("statusbarComment"));
			window.Send(dose, "gigercounterSerialport", "C00000\r\n");
			Assert.Equal("9cpm", window.Text("gigerValue"));

			Press(window, "8");
			Assert.Equal("計測開始(&S)", window.Text("recordstartButton"));
			Assert.False(window.Get<SerialPort>("gigercounterSerialport").IsOpen);
		}
	}

	[Fact]
	public void A_pad_that_goes_away_turns_polling_off_with_a_message()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			// Removing the file makes the next tick treat the pad as unplugged.
			File.Delete(pad);
			window.Raise("joysticktick", "OnTick");
			Assert.StartsWith("ゲームパッドが取り外されました。", window.WaitForMessage());
			Assert.False(window.Get<Timer>("joysticktick").Enabled);
		}
	}

	[Fact]
	public void The_space_key_bookmarks_while_recording_with_bookmarks_on()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose", "EnableShioriKey=True")))
		{
			window.Device("gps");
			window.Device("dose");
			// A space before recording starts must not bookmark, so fileno stays at 0.
			Harness.Raise(window.Form, "OnKeyUp", new KeyEventArgs(Keys.Space));
			Assert.Equal("0", window.Text("fileno"));
			window.Get<Button>("recordstartButton").PerformClick();
			var space = new KeyEventArgs(Keys.Space);
			Harness.Raise(window.Form, "OnKeyUp", space);
			Assert.Equal("1", window.Text("fileno"));
			Assert.True(space.Handled);
		}
	}
}
