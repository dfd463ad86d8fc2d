// Stand-in for the serial driver's notification, which Mono never gives on Linux: it is not part of
// GeigerRecorder. It executes GeigerRecorder.exe from its own folder and, while that runs, raises
// DataReceived (Mono's internal SerialPort.OnDataReceived) on the window's thread for each open
// SerialPort of the open window when bytes wait to be read.
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

static class Launcher
{
	static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
	static readonly object Chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

	[STAThread]
	static int Main(string[] args)
	{
		new Thread(Watch) { IsBackground = true }.Start();
		return AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeigerRecorder.exe"), args);
	}

	static void Watch()
	{
		while (true)
		{
			Thread.Sleep(50);
			Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "gigerrecordermainWindow");
			try
			{
				if (window != null && window.IsHandleCreated)
					window.Invoke((MethodInvoker)delegate { RaiseDataReceived(window); });
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}

	static void RaiseDataReceived(Form window)
	{
		foreach (FieldInfo field in window.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(field => field.FieldType == typeof(SerialPort)))
		{
			SerialPort port = (SerialPort)field.GetValue(window);
			if (port.IsOpen && port.BytesToRead > 0)
				OnDataReceived.Invoke(port, new[] { Chars });
		}
	}
}
