/*
 * Changes settings controls directly and checks which other controls become enabled, what values
 * they take, and how the settings panel changes the window's height. Choose and Click imitate the
 * user, because setting a combo's text or calling PerformClick alone does not behave like a user
 * action. Some tests start with an ini that turns on the options under test, because several
 * controls are only enabled by those options. KNLink_puts checks the clipboard text that a timer1
 * tick writes while recording. Another test checks how clicking the reading label sets the
 * background.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

public class SettingsTests
{
	static void Choose(Harness window, string combo, string item)
	{
		ComboBox box = window.Get<ComboBox>(combo);
		box.Text = item;
		// SelectionChangeCommitted only fires on a user's change, so setting Text alone would
		// leave the dependent controls untouched.
		Harness.Raise(box, "OnSelectionChangeCommitted");
	}

	/// <summary>Clicks a button as a user does: with the settings shown and its tab selected.</summary>
	static void Click(Harness window, string button)
	{
		TabControl tabs = window.Get<TabControl>("configTab");
		Button target = window.Get<Button>(button);
		// PerformClick does nothing unless the button can be selected, which needs it visible and
		// enabled. That is why the panel is opened and the button's tab is chosen first.
		if (!tabs.Visible)
			window.Get<Button>("optionButton").PerformClick();
		// The cast assumes each button sits directly on a tab page.
		tabs.SelectedTab = (TabPage)target.Parent;
		target.PerformClick();
	}

	static bool Enabled(Harness window, string control)
	{
		return window.Get<Control>(control).Enabled;
	}

	[Fact]
	public void The_option_button_shows_and_hides_the_settings_and_bookmarks_while_recording()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			Button option = window.Get<Button>("optionButton");
			// 187 is the window's collapsed height and 333 its height with the settings shown.
			Assert.Equal(187, window.Form.Height);
			option.PerformClick();
			Assert.Equal(333, window.Form.Height);
			Assert.True(window.Get<TabControl>("configTab").Visible);
			// Recording cannot start while the settings are open.
			Assert.False(Enabled(window, "recordstartButton"));
			window.Get<ComboBox>("gpscomValue").Text = "gps";
			window.Get<ComboBox>("gpsbaudValue").Text = "9600";
			window.Get<ComboBox>("gigercomValue").Text = "dose";
			window.Get<ComboBox>("gigerbaudValue").Text = "4800";
			// Closing the settings copies the port names and baud rates from the combos into both
			// SerialPorts.
			option.PerformClick();
			Assert.Equal(187, window.Form.Height);
			SerialPort gps = window.Get<SerialPort>("gpsreceiverSerialport");
			SerialPort dose = window.Get<SerialPort>("gigercounterSerialport");
			Assert.Equal(new object[] { "gps", 9600, "dose", 4800 }, new object[] { gps.PortName, gps.BaudRate, dose.PortName, dose.BaudRate });

			window.Device("gps");
			window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			// While recording, the option button becomes the bookmark button.
			Assert.Equal("しおりを挿む", option.Text);
			option.PerformClick();
			Assert.Equal("1", window.Text("fileno"));
			// The bookmark click increases fileno without opening the settings, so the height
			// stays at 187.
			Assert.Equal(187, window.Form.Height);
		}
	}

	[Fact]
	public void Choosing_the_GPS_and_the_dosimeter_switches_what_depends_on_them()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			// With no GPS, the settings that depend on it are disabled, including the log type,
			// the filter and bookmarks.
			Choose(window, "gpsnameValue", "使わない");
			foreach (string control in new[] { "gpscomValue", "gpsbaudValue", "configPotinterface", "savelogtype", "svfilter", "shiorienable" })
				Assert.False(Enabled(window, control), control);
			window.Get<CheckBox>("saveenablecheckbox").Checked = false;
			Choose(window, "gpsnameValue", "m-241");
			// Choosing a GPS again turns saving back on even after it was cleared.
			Assert.True(window.Get<CheckBox>("saveenablecheckbox").Checked);
			foreach (string control in new[] { "gpscomValue", "gpsbaudValue", "configPotinterface", "savelogtype", "svfilter", "shiorienable" })
				Assert.True(Enabled(window, control), control);

			Choose(window, "gigernameValue", "TRZ1102");
			Assert.Equal("0cpm", window.Text("gigerValue"));
			Assert.True(Enabled(window, "BackGroundValue"));
			Assert.True(Enabled(window, "idokeidooffsetresetbutton"));
			// With the TRZ1102, the offset reset button is enabled but grey.
			Assert.Equal(Color.Gray, window.Get<Button>("idokeidooffsetresetbutton").BackColor);
			Assert.False(Enabled(window, "forceAlartcheck"));
			Assert.False(Enabled(window, "svfilter"));

			Choose(window, "gigernameValue", "DoseRAE2");
			Assert.Equal("0.00μSv/h", window.Text("gigerValue"));
			Assert.False(Enabled(window, "BackGroundValue"));
			Assert.False(Enabled(window, "idokeidooffsetresetbutton"));
			Assert.True(Enabled(window, "forceAlartcheck"));
			Assert.True(Enabled(window, "svfilter"));

			// With no dosimeter, the reading label shows speed, and the dosimeter and alarm
			// settings are disabled.
			Choose(window, "gigernameValue", "使わない");
			Assert.Equal("速度 ：", window.Text("gigervalueLabel"));
			Assert.Equal("0km/h", window.Text("gigerValue"));
			foreach (string control in new[] { "gigercomValue", "useAlart", "savelogtype", "gamepadstartbuttonvalue" })
				Assert.False(Enabled(window, control), control);
		}
	}

	[Fact]
	public void Check_boxes_and_the_log_type_enable_what_depends_on_them()
	{
		using (var window = new Harness(Harness.Ini()))
		{
			window.Get<CheckBox>("useAlart").Checked = true;
			Assert.True(Enabled(window, "alartValue") && Enabled(window, "useSound") && Enabled(window, "usePopup"));
			window.Get<CheckBox>("useAlart").Checked = false;
			Assert.False(Enabled(window, "alartValue") || Enabled(window, "useSound") || Enabled(window, "usePopup"));

			window.Get<CheckBox>("svfilter").Checked = true;
			Assert.True(Enabled(window, "svfilterValue"));
			window.Get<CheckBox>("saveenablecheckbox").Checked = false;
			// Saving off disables the filter value too, even though its own box is still checked.
			Assert.False(Enabled(window, "savelogtype") || Enabled(window, "svfilter") || Enabled(window, "svfilterValue"));
			window.Get<CheckBox>("saveenablecheckbox").Checked = true;
			Assert.True(Enabled(window, "savelogtype") && Enabled(window, "svfilter") && Enabled(window, "svfilterValue"));

			window.Get<CheckBox>("configPotinterface").Checked = true;
			Assert.True(Enabled(window, "configTokyo") && Enabled(window, "idokeidooffsetcheck"));
			window.Get<CheckBox>("idokeidooffsetcheck").Checked = true;
			Assert.True(Enabled(window, "calidoValue") && Enabled(window, "calkeidoValue") && Enabled(window, "idokeidooffsetresetbutton"));
			window.Get<CheckBox>("idokeidooffsetcheck").Checked = false;
			Assert.False(Enabled(window, "calidoValue") || Enabled(window, "idokeidooffsetresetbutton"));
			window.Get<CheckBox>("configPotinterface").Checked = false;
			Assert.False(Enabled(window, "configTokyo") || Enabled(window, "idokeidooffsetcheck"));

			Choose(window, "savelogtype", "POTフォーマット");
			// With the POT log type the bookmark option is disabled; Mix enables it again.
			Assert.False(Enabled(window, "shiorienable"));
			Choose(window, "savelogtype", "線量+GPSをMix");
			Assert.True(Enabled(window, "shiorienable"));

			window.Get<CheckBox>("forceAlartcheck").Checked = false;
			// Unchecking this box shows a warning message box, which the harness closes.
			Assert.StartsWith("涅槃が垣間見える線量", window.WaitForMessage());
		}
	}

	[Fact]
	public void With_the_TRZ1102_the_offset_check_keeps_the_reset_button_grey()
	{
		using (var window = new Harness(Harness.Ini("DosimeterName=TRZ1102", "UseKNLink=True", "EnableGPSOffsetEnable=True")))
		{
			Button reset = window.Get<Button>("idokeidooffsetresetbutton");
			// The colour is set to grey-beige first, so a grey result must come from the check box
			// change.
			reset.BackColor = Color.FromArgb(212, 208, 200);
			window.Get<CheckBox>("idokeidooffsetcheck").Checked = true;
			Assert.Equal(Color.Gray, reset.BackColor);
			window.Get<CheckBox>("idokeidooffsetcheck").Checked = false;
			// Unchecking leaves the button enabled, as the TRZ1102 requires.
			Assert.True(reset.Enabled);
		}
	}

	[Fact]
	public void Reset_buttons_put_back_the_defaults_of_enabled_settings()
	{
		using (var window = new Harness(Harness.Ini("DosimeterName=TRZ1102", "AlartOn=True", "HeikinkaTimeEnable=True", "BackGroundValueEnable=True")))
		{
			string[] resets = { "keisuresetbutton", "keisokuheightresetbutton", "backgroundresetbutton", "heikinkaresetbutton", "alarttimeresetbutton" };
			string[] values = { "gigerkeisu", "keisokuheight", "BackGroundValue", "heikinkatimevalue", "alarttime" };
			foreach (string value in values)
				window.Get<NumericUpDown>(value).Value = 7;
			foreach (string reset in resets)
				Click(window, reset);
			// The reset values are 1, 100, 50, 10 and 10, in the same order as the values array.
			Assert.Equal(new decimal[] { 1, 100, 50, 10, 10 }, System.Array.ConvertAll(values, value => window.Get<NumericUpDown>(value).Value));
		}
		using (var window = new Harness(Harness.Ini()))
		{
			window.Get<NumericUpDown>("BackGroundValue").Value = 7;
			Click(window, "backgroundresetbutton");
			// Without the TRZ1102 and the enable flags, the background reset leaves 7 alone.
			Assert.Equal(7, window.Get<NumericUpDown>("BackGroundValue").Value);
		}
	}

	[Fact]
	public void The_offset_reset_clears_both_GPS_offsets()
	{
		using (var window = new Harness(Harness.Ini("UseKNLink=True", "EnableGPSOffset=True", "IdoOffsetValue=1.5", "KeidoOffsetValue=-2")))
		{
			window.Get<Button>("idokeidooffsetresetbutton").PerformClick();
			Assert.Equal(0, window.Get<NumericUpDown>("calidoValue").Value);
			Assert.Equal(0, window.Get<NumericUpDown>("calkeidoValue").Value);
		}
	}

	[Fact]
	public void With_the_TRZ1102_the_reading_sets_the_background_and_the_percentage_resets_the_count()
	{
		using (var window = new Harness(Harness.Ini("DosimeterName=TRZ1102")))
		{
			Label reading = window.Get<Label>("gigerValue");
			reading.Text = "120cpm";
			// Clicking the reading copies its number into the background: "120cpm" gives 120.
			Harness.Raise(reading, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.Equal(120, window.Get<NumericUpDown>("BackGroundValue").Value);
			reading.Text = "123456cpm";
			Harness.Raise(reading, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			// 123456 is above the largest value the box takes, so 99999 is expected.
			Assert.Equal(99999, window.Get<NumericUpDown>("BackGroundValue").Value);

			window.Get<ToolStripStatusLabel>("cpmovercount").Text = "5";
			window.Get<ComboBox>("alartcpmpercentvalue").SelectedItem = "150%";
			// Choosing a new alarm percentage resets the over-background count to 0.
			Assert.Equal("0", window.Text("cpmovercount"));
		}
	}

	[Fact]
	public void KNLink_puts_the_shifted_and_offset_position_on_the_clipboard_while_recording()
	{
		using (var window = new Harness(Harness.Ini("GPSCOMPort=gps", "DosimeterCOMPort=dose", "UseKNLink=True", "UseTokyo=True", "EnableGPSOffset=True", "IdoOffsetValue=1", "KeidoOffsetValue=-2")))
		{
			SerialPort gps = window.Device("gps");
			window.Device("dose");
			window.Get<Button>("recordstartButton").PerformClick();
			window.Send(gps, "gpsreceiverSerialport", "$GPGGA,031205.00,3539.1234,N,13945.6789,E,1,08,0.9,12.3,M,39.5,M,,*55\r\n"
				+ "$GPRMC,031205.00,A,3539.1234,N,13945.6789,E,10.0,45.0,141226,,,A*5B\r\n");
			window.Raise("timer1", "OnTick");
			// Ido and kei are expected below and above the WGS84 values because of the datum shift
			// and the 1 and −2 offsets. Vel is 10 knots × 1.852.
			Assert.Matches(@"^\$KNLink_Data, Ido= 35\.64982055\d*, kei=139\.76251777\d*, Dir= 45\.0, Vel= 18\.52$", Clipboard.GetText());
			// The POT label keeps the WGS84 latitude without the shift or the offsets.
			Assert.StartsWith("35.65205666", window.Text("POTidowgs84"));
		}
	}
}
