using MotionControlInterface.driver;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MotionControlInterface.Drive.Settings
{
        /// <summary>
        /// Defines structure of profinet fault as it is stored in EEPROM.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PNFault
        {
            /// <summary>Serial number of fault, e.g., one can decide what was the last oldest fault</summary>
            private ushort faultSerialNumber; public ushort FaultSerialNumber { get { return faultSerialNumber; } set { faultSerialNumber = value; } }
            /// <summary>Number of fault that is displayed to the user.</summary>
            private ushort faultNumber; public ushort FaultNumber { get { return faultNumber; } set { faultNumber = value; } }
            /// <summary>More exctract code of fault.</summary>
            private ushort faultCode; public ushort FaultCode { get { return faultCode; } set { faultCode = value; } }
            /// <summary>Time of fault.</summary>
            private uint faultTime; public uint FaultTime { get { return faultTime; } set { faultTime = value; } }
            /// <summary>Value with which fault was accompanied.</summary>
            private uint faultValue; public uint FaultValue { get { return faultValue; } set { faultValue = value; } }
        }
}
