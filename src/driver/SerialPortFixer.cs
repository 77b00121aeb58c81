using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace MotionControlInterface.driver
{
    /// <summary>
    /// Clears the fAbortOnError flag in a Windows COM port's DCB before SerialPort opens it; with
    /// the flag set, one line error makes every later read and write fail until the error is
    /// cleared. Other platforms have no such flag, so nothing is done there.
    /// </summary>
    public static class SerialPortFixer
    {
        private const uint GENERIC_READ_WRITE = 0xC0000000;
        private const uint OPEN_EXISTING = 3;
        private const int ABORT_ON_ERROR_BIT = 14;

        [StructLayout(LayoutKind.Sequential)]
        private struct Dcb
        {
            public uint DCBlength, BaudRate, Flags;
            public ushort wReserved, XonLim, XoffLim;
            public byte ByteSize, Parity, StopBits, XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
            public ushort wReserved1;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetCommState(SafeFileHandle handle, ref Dcb dcb);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommState(SafeFileHandle handle, ref Dcb dcb);

        public static void Execute(string portName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            using (SafeFileHandle handle = CreateFile(@"\\.\" + portName, GENERIC_READ_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero))
            {
                if (handle.IsInvalid)
                    throw new Win32Exception();
                Dcb dcb = new Dcb();
                dcb.DCBlength = (uint)Marshal.SizeOf(dcb);
                if (!GetCommState(handle, ref dcb))
                    throw new Win32Exception();
                dcb.Flags &= ~(1u << ABORT_ON_ERROR_BIT);
                if (!SetCommState(handle, ref dcb))
                    throw new Win32Exception();
            }
        }
    }
}
