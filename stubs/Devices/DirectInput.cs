// Stand-in for Managed DirectX DirectInput, a device that this machine lacks. Only the types and
// members that joyPadClass and MainForm use. No game pad is attached unless a test attaches one
// with Manager.Attach and sets its stick and buttons.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectInput
{
    public enum DeviceClass { GameControl = 4 }

    [Flags]
    public enum EnumDevicesFlags { AttachedOnly = 1 }

    [Flags]
    public enum CooperativeLevelFlags { Exclusive = 1, NonExclusive = 2, Foreground = 4, Background = 8 }

    /// <summary>A pad attached to the stand-in: its name, stick and buttons (0 released, 128 pushed).</summary>
    public class DeviceInstance
    {
        public Guid InstanceGuid { get; } = Guid.NewGuid();
        public string InstanceName { get; set; }
        public int X { get; set; } = 32768;
        public int Y { get; set; } = 32768;
        public byte[] Buttons { get; set; }
    }

    public class DeviceList : IEnumerable
    {
        private readonly List<DeviceInstance> items;
        internal DeviceList(List<DeviceInstance> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public static class Manager
    {
        private static readonly List<DeviceInstance> attached = new List<DeviceInstance>();

        public static DeviceInstance Attach(string name, int buttons)
        {
            var pad = new DeviceInstance { InstanceName = name, Buttons = new byte[buttons] };
            lock (attached) attached.Add(pad);
            return pad;
        }

        public static void Detach(DeviceInstance pad)
        {
            lock (attached) attached.Remove(pad);
        }

        public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
        {
            // Both arguments are ignored, so every attached pad is listed whatever class or flags
            // are asked for, whereas DirectInput returns only devices of the requested class.
            lock (attached) return new DeviceList(new List<DeviceInstance>(attached));
        }

        internal static DeviceInstance Find(Guid guid)
        {
            lock (attached) return attached.Find(p => p.InstanceGuid == guid);
        }
    }

    public struct JoystickState
    {
        private readonly byte[] buttons;
        internal JoystickState(int x, int y, byte[] buttons) { X = x; Y = y; this.buttons = buttons; }
        public int X { get; }
        public int Y { get; }
        public byte[] GetButtons() { return (byte[])buttons.Clone(); }
    }

    public class DeviceCaps
    {
        public int NumberButtons { get; internal set; }
    }

    public class Device : IDisposable
    {
        private readonly DeviceInstance pad;
        private JoystickState state;
        private bool acquired;

        public Device(Guid instanceGuid)
        {
            pad = Manager.Find(instanceGuid);
            if (pad == null) throw new ArgumentException("no such device attached", "instanceGuid");
            Caps = new DeviceCaps { NumberButtons = pad.Buttons.Length };
            state = new JoystickState(pad.X, pad.Y, pad.Buttons);
        }

        public DeviceCaps Caps { get; }

        /// <summary>
        /// Ignores the window and flags, whereas DirectInput binds the device to that window with
        /// the given cooperative level.
        /// </summary>
        public void SetCooperativeLevel(IntPtr window, CooperativeLevelFlags flags) { }

        public void Acquire() { acquired = true; }

        /// <summary>Reads the pad's stick and buttons as they are now.</summary>
        public void Poll()
        {
            if (!acquired) throw new InvalidOperationException("device not acquired");
            state = new JoystickState(pad.X, pad.Y, pad.Buttons);
        }

        public JoystickState CurrentJoystickState { get { return state; } }

        public void Dispose() { acquired = false; }
    }
}
