// Stand-in for SharpDX.DirectInput (game controller devices). It lists the Linux joysticks attached
// to this machine (/dev/input/js*) and reads their state; AddDevice attaches a controller by hand (tests).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace SharpDX.DirectInput
{
    public enum DeviceClass { GameControl }

    public enum DeviceEnumerationFlags { AttachedOnly }

    public class DeviceInstance
    {
        public Guid InstanceGuid;
        public string InstanceName;
        public JoystickState State = new JoystickState();
    }

    public class JoystickState
    {
        public bool[] Buttons = new bool[128];
        public int X = 32767;
        public int Y = 32767;
    }

    public class DirectInput
    {
        private static readonly List<DeviceInstance> added = new List<DeviceInstance>();
        private static readonly Dictionary<string, DeviceInstance> linuxDevices = new Dictionary<string, DeviceInstance>();

        public static DeviceInstance AddDevice(string name)
        {
            var device = new DeviceInstance { InstanceGuid = Guid.NewGuid(), InstanceName = name };
            lock (added) added.Add(device);
            return device;
        }

        public static void RemoveDevice(DeviceInstance device)
        {
            lock (added) added.Remove(device);
        }

        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags flags)
        {
            var devices = new List<DeviceInstance>();
            string[] paths = Directory.Exists("/dev/input") ? Directory.GetFiles("/dev/input", "js*").OrderBy(p => p).ToArray() : new string[0];
            lock (linuxDevices)
            {
                foreach (string path in paths)
                {
                    if (!linuxDevices.TryGetValue(path, out DeviceInstance device))
                    {
                        device = new DeviceInstance { InstanceGuid = Guid.NewGuid(), InstanceName = LinuxName(path) };
                        linuxDevices[path] = device;
                        new Thread(() => ReadLinuxJoystick(path, device)) { IsBackground = true }.Start();
                    }
                    devices.Add(device);
                }
            }
            lock (added) devices.AddRange(added);
            return devices;
        }

        internal DeviceInstance Find(Guid guid) => GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly).First(d => d.InstanceGuid == guid);

        private static string LinuxName(string path)
        {
            string nameFile = "/sys/class/input/" + Path.GetFileName(path) + "/device/name";
            return File.Exists(nameFile) ? File.ReadAllText(nameFile).Trim() : Path.GetFileName(path);
        }

        // Linux joystick events: u32 time, s16 value, u8 type (1 button, 2 axis, 0x80 initial), u8 number.
        private static void ReadLinuxJoystick(string path, DeviceInstance device)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    var e = new byte[8];
                    while (stream.Read(e, 0, 8) == 8)
                    {
                        short value = BitConverter.ToInt16(e, 4);
                        int type = e[6] & 0x7f, number = e[7];
                        if (type == 1 && number < device.State.Buttons.Length) device.State.Buttons[number] = value != 0;
                        if (type == 2 && number == 0) device.State.X = value + 32767;
                        if (type == 2 && number == 1) device.State.Y = value + 32767;
                    }
                }
            }
            catch (IOException)
            {
            }
        }
    }

    public class Joystick
    {
        private readonly DeviceInstance device;

        public Joystick(DirectInput directInput, Guid instanceGuid)
        {
            // Find uses First, so an unknown guid throws InvalidOperationException here; SharpDX's
            // constructor fails with its own SharpDXException instead.
            device = directInput.Find(instanceGuid);
        }

        public DeviceInstance Information => device;

        /// <summary>
        /// Does nothing in this stub; in SharpDX it acquires the device for input.
        /// </summary>
        public void Acquire()
        {
        }

        /// <summary>
        /// Returns the one live state object, changed in place by the reader thread, whereas
        /// SharpDX fills a new JoystickState on each call.
        /// </summary>
        public JoystickState GetCurrentState() => device.State;
    }
}
