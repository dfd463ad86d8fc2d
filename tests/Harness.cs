using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GigerRecorder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shows the main window in a temporary working directory, closes the message boxes it shows
/// (keeping their text), and reaches its private members by name.
/// </summary>
sealed class Harness : IDisposable
{
	static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
	public static readonly object Chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
	readonly List<Process> socats = new List<Process>();
	readonly string previousDirectory = Environment.CurrentDirectory;
	readonly System.Windows.Forms.Timer messageBoxCloser = new System.Windows.Forms.Timer { Interval = 100 };
	public readonly string Directory = Path.Combine(Path.GetTempPath(), "gr-" + Guid.NewGuid().ToString("N"));
	public readonly List<string> Messages = new List<string>();
	public gigerrecordermainWindow Form;

	/// <summary>The default settings file with each "Key=Value" given put in place of its line.</summary>
	public static string Ini(params string[] settings)
	{
		var lines = File.ReadAllLines(Path.Combine(Output, "default.ini")).ToList();
		foreach (string setting in settings)
		{
			string key = setting.Substring(0, setting.IndexOf('=') + 1);
			lines[lines.FindIndex(line => line.StartsWith(key))] = setting;
		}
		return string.Join("\n", lines) + "\n";
	}

	static Harness()
	{
		// The Windows sounds that the game controller and the space key play.
		Environment.SetEnvironmentVariable("windir", Path.Combine(Output, "windir"));
	}

	/// <param name="ini">Contents of GeigerRecorder.ini; null leaves the file out.</param>
	public Harness(string ini)
	{
		System.IO.Directory.CreateDirectory(Directory);
		foreach (string sound in new[] { "warn.wav", "info.wav" })
			File.Copy(Path.Combine(Output, sound), Path.Combine(Directory, sound));
		if (ini != null)
			File.WriteAllText(Path.Combine(Directory, "GeigerRecorder.ini"), ini);
		Environment.CurrentDirectory = Directory;
		messageBoxCloser.Tick += delegate
		{
			foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open.GetType().Name == "MessageBoxForm").ToList())
			{
				Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
				open.Close();
			}
		};
		messageBoxCloser.Start();
		Show();
	}

	public void Show()
	{
		Form = new gigerrecordermainWindow();
		Form.Show();
		Pump();
	}

	public void Pump()
	{
		Application.DoEvents();
	}

	/// <summary>Pumps the window's messages until done() holds (10 s at most).</summary>
	public void PumpUntil(Func<bool> done)
	{
		for (int wait = 0; !done() && wait < 500; wait++)
		{
			Pump();
			Thread.Sleep(20);
		}
	}

	/// <summary>Pumps the window's messages until it has shown a message box (10 s at most); returns the first.</summary>
	public string WaitForMessage()
	{
		PumpUntil(() => Messages.Count > 0);
		Assert.NotEmpty(Messages);
		return Messages[0];
	}

	public T Get<T>(string field)
	{
		return (T)typeof(gigerrecordermainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	}

	public string Text(string field)
	{
		object control = Get<object>(field);
		return control is Control ? ((Control)control).Text : ((ToolStripItem)control).Text;
	}

	/// <summary>Raises an event of a part of the window through its own On... method, as the part itself does.</summary>
	public static void Raise(object part, string onMethod, object args = null)
	{
		MethodInfo method = part.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
			.First(m => m.Name == onMethod && (args == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(args)));
		method.Invoke(part, new[] { args ?? EventArgs.Empty });
	}

	public void Raise(string field, string onMethod, object args = null)
	{
		Raise(Get<object>(field), onMethod, args);
	}

	/// <summary>
	/// A pseudo-terminal pair made by socat: the window's end is the file name in the working directory,
	/// the device's end is returned, opened.
	/// </summary>
	public SerialPort Device(string name)
	{
		string end = Path.Combine(Directory, name);
		socats.Add(Process.Start("socat", "pty,link=" + end + ",raw,echo=0 pty,link=" + end + "-device,raw,echo=0"));
		while (!File.Exists(end) || !File.Exists(end + "-device"))
			Thread.Sleep(20);
		var device = new SerialPort(end + "-device") { ReadTimeout = 3000 };
		device.Open();
		return device;
	}

	/// <summary>Writes to a device and returns the window's port once the bytes wait there.</summary>
	public SerialPort Write(SerialPort device, string port, byte[] data)
	{
		SerialPort windowPort = Get<SerialPort>(port);
		device.Write(data, 0, data.Length);
		for (int wait = 0; windowPort.BytesToRead < data.Length && wait < 100; wait++)
			Thread.Sleep(20);
		return windowPort;
	}

	/// <summary>Writes to a device, then raises DataReceived on the window's port once the bytes wait there.</summary>
	public void Send(SerialPort device, string port, byte[] data)
	{
		Raise(Write(device, port, data), "OnDataReceived", Chars);
	}

	public void Send(SerialPort device, string port, string data)
	{
		Send(device, port, System.Text.Encoding.ASCII.GetBytes(data));
	}

	public void Close()
	{
		Form.Close();
		Pump();
	}

	public void Dispose()
	{
		if (!Form.IsDisposed)
			Close();
		messageBoxCloser.Dispose();
		foreach (Process socat in socats)
			socat.Kill();
		Environment.CurrentDirectory = previousDirectory;
		System.IO.Directory.Delete(Directory, true);
	}
}
