// Plain stand-in for the Windows USB-notification library USBClass, which no registry serves. It has
// nothing to work on here (no WM_DEVICECHANGE under X11, no USB meter): it reports no device and
// raises no event. A meter is reached through the manual port setting on the Options tab.
using System;
using System.Collections.Generic;

namespace GrassTrack
{
    public class USBClass
    {
        public class DeviceProperties
        {
        }

        public class USBDeviceEventArgs : EventArgs
        {
        }

        public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

#pragma warning disable 67
        public event USBDeviceEventHandler USBDeviceAttached;
        public event USBDeviceEventHandler USBDeviceRemoved;
#pragma warning restore 67

        public bool RegisterForDeviceChange(bool register, IntPtr windowHandle)
        {
            return false;
        }

        public void ProcessWindowsMessage(int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
        }

        public static bool GetUSBDevice(string deviceId, ref List<DeviceProperties> listOfDeviceProperties, bool getCOMPort)
        {
            return false;
        }
    }
}
