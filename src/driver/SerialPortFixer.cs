using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace MotionControlInterface.driver
{
    /// <summary>
    /// Run before SerialPort.Open. On Windows a port can be left with the DCB flag fAbortOnError
    /// set (by the driver or an earlier program); .NET's SerialPort does not clear it, so after the
    /// first line error every read and write fails with an IOException until ClearCommError is
    /// called. Execute clears the flag. Under Mono on Linux/macOS the port is a tty driven through
    /// termios, which has no such flag and never aborts transfers on errors, so there is nothing to
    /// do there.
    /// </summary>
    public static class SerialPortFixer
    {
        private const uint GENERIC_READ_WRITE = 0xC0000000;
        private const uint OPEN_EXISTING = 3;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint DCB_ABORT_ON_ERROR = 1 << 14;

        [StructLayout(LayoutKind.Sequential)]
        private struct Dcb
        {
            public uint DCBlength;
            public uint BaudRate;
            public uint Flags;
            public ushort wReserved;
            public ushort XonLim;
            public ushort XoffLim;
            public byte ByteSize;
            public byte Parity;
            public byte StopBits;
            public byte XonChar;
            public byte XoffChar;
            public byte ErrorChar;
            public byte EofChar;
            public byte EvtChar;
            public ushort wReserved1;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string fileName, uint access, uint shareMode,
            IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetCommState(SafeFileHandle handle, ref Dcb dcb);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommState(SafeFileHandle handle, ref Dcb dcb);

        public static void Execute(string portName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            // A port that cannot be opened here is left alone; SerialPort.Open then reports why.
            using (SafeFileHandle handle = CreateFile(@"\\.\" + portName, GENERIC_READ_WRITE, 0, IntPtr.Zero,
                OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero))
            {
                if (handle.IsInvalid)
                    return;
                Dcb dcb = new Dcb();
                dcb.DCBlength = (uint)Marshal.SizeOf(typeof(Dcb));
                if (GetCommState(handle, ref dcb) && (dcb.Flags & DCB_ABORT_ON_ERROR) != 0)
                {
                    dcb.Flags &= ~DCB_ABORT_ON_ERROR;
                    SetCommState(handle, ref dcb);
                }
            }
        }
    }
}
