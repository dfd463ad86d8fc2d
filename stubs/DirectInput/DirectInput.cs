// Stand-in for Managed DirectX DirectInput (Microsoft.DirectX.DirectInput), which no registry serves and
// which would not run on this machine. It is not the real library: it plays one game controller with
// 128 buttons. The controller counts as attached while the file named by the environment variable
// GAMEPAD_STANDIN exists; each read of CurrentJoystickState takes the button numbers written in that
// file (1-based, whitespace between) as pressed, and throws once the file is gone, as a pulled-out pad does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
	public enum DeviceClass { GameControl = 4 }

	public enum EnumDevicesFlags { AttachedOnly = 1 }

	public enum ParameterHow { ById = 1 }

	[Flags]
	public enum DeviceObjectTypeFlags { Axis = 3 }

	[Flags]
	public enum CooperativeLevelFlags { Exclusive = 1, NonExclusive = 2, Foreground = 4, Background = 8 }

	public static class Manager
	{
		internal static string StandInFile
		{
			get { return Environment.GetEnvironmentVariable("GAMEPAD_STANDIN"); }
		}

		public static IEnumerable GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
		{
			List<DeviceInstance> devices = new List<DeviceInstance>();
			if (!string.IsNullOrEmpty(StandInFile) && File.Exists(StandInFile))
			{
				devices.Add(new DeviceInstance());
			}
			return devices;
		}
	}

	public class DeviceInstance
	{
		public Guid InstanceGuid { get; } = Guid.NewGuid();
	}

	public class DeviceObjectInstance
	{
		public DeviceObjectInstance(int objectId)
		{
			ObjectId = objectId;
		}

		public int ObjectId { get; }
	}

	public struct InputRange
	{
		public InputRange(int min, int max)
		{
		}
	}

	public class DeviceProperties
	{
		public bool AxisModeAbsolute { get; set; }

		/// <summary>The stand-in reports no axis positions, so a range changes nothing it reads.</summary>
		public void SetRange(ParameterHow how, int objectId, InputRange range)
		{
		}
	}

	public struct JoystickState
	{
		private readonly byte[] buttons;

		internal JoystickState(byte[] buttons)
		{
			this.buttons = buttons;
		}

		public byte[] GetButtons()
		{
			return buttons;
		}
	}

	public class Device
	{
		private bool acquired;

		public Device(Guid instanceGuid)
		{
			// The stand-in pad has an X and a Y axis.
			Objects = new List<DeviceObjectInstance>
			{
				new DeviceObjectInstance(0x001 | (int)DeviceObjectTypeFlags.Axis),
				new DeviceObjectInstance(0x101 | (int)DeviceObjectTypeFlags.Axis),
			};
		}

		public IEnumerable Objects { get; }

		public DeviceProperties Properties { get; } = new DeviceProperties();

		public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
		{
		}

		public void Acquire()
		{
			acquired = true;
		}

		public JoystickState CurrentJoystickState
		{
			get
			{
				if (!acquired || !File.Exists(Manager.StandInFile))
				{
					throw new InvalidOperationException("The game controller is not attached.");
				}
				byte[] buttons = new byte[128];
				foreach (string number in File.ReadAllText(Manager.StandInFile).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
				{
					buttons[int.Parse(number) - 1] = 128;
				}
				return new JoystickState(buttons);
			}
		}
	}
}
