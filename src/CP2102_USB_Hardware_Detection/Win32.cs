/*
 * Holds the message, event and device-type numbers and the structure layouts needed to read
 * device-change broadcasts. All three structures begin with the same three int fields, so one
 * pointer can be read first as DEV_BROADCAST_HDR and then, when dbch_devicetype equals
 * DBT_DEVTYP_DEVICEINTERFACE, as one of the longer interface layouts.
 */
using System;
using System.Runtime.InteropServices;

namespace CP2102_USB_Hardware_Detection
{
    /// <summary>
    /// The Win32 device-notification constants and structures that Form1 uses to register for,
    /// and decode, WM_DEVICECHANGE broadcasts (layouts as in Windows' dbt.h).
    /// </summary>
    public class Win32
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        /// <summary>
        /// The Windows device interface class for USB devices, used as dbcc_classguid when
        /// registering.
        /// </summary>
        public static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_HDR
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// Only the first UTF-16 character of the variable-length, null-terminated device name,
            /// so this layout suits the size and registration but cannot carry the whole name.
            /// </summary>
            public short dbcc_name;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEV_BROADCAST_DEVICEINTERFACE1
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// A fixed 255-character buffer; with the Unicode CharSet each char marshals as two
            /// bytes, so the device path can be read as text.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public char[] dbcc_name;
        }
    }
}
