using System;

namespace Peak.Can.Basic
{
    /// <summary>
    /// Represents Bus channels and the devices connected to it
    /// </summary>
    public enum TPCANDevice : byte
    {
        /// <summary>
        /// Undefined, unknown or not selected bus
        /// </summary>
        PCAN_NONE = 0x00,

        /// <summary>
        /// PCAN-Tool bus, Plug and Play
        /// <remarks>Bits: 0x01-0x0F</remarks>
        /// </summary>
        PCAN_PEAKCAN = 0x01,
        
        /// <summary>
        /// PCAN-ISA bus, Plug and Play
        /// <remarks>Bits: 0x10-0x1F</remarks>
        /// </summary>
        PCAN_ISA = 0x02,
        
        /// <summary>
        /// PCAN-Dongle/LPT bus
        /// <remarks>Bits: 0x20-0x2F</remarks>
        /// </summary>
        PCAN_DNG = 0x03,
        
        /// <summary>
        /// PCAN-PCI bus, Plug And Play
        /// <remarks>Bits: 0x40-0x4F</remarks>
        /// </summary>
        PCAN_PCI = 0x04,
        
        /// <summary>
        /// PCAN-USB bus, Plug And Play
        /// <remarks>Bits: 0x50-0x5F</remarks>
        /// </summary>
        PCAN_USB = 0x05,
        
        /// <summary>
        /// PCAN- PC Card bus, Plug And Play
        /// <remarks>Bits: 0x60-0x6F</remarks>
        /// </summary>
        PCAN_PCC = 0x06
        
    }

    /// <summary>
    /// Represents PCAN hardware types
    /// </summary>
    public enum TPCANType : byte
    {
        /// <summary>
        /// PCAN-ISA 82C200
        /// <remarks>Hardware name: 'PCAN-ISA' or 'PCAN-ISA i'; Type-Code: 0x01; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_ISA = 0x01,
        
        /// <summary>
        /// PCAN-ISA SJA1000
        /// <remarks>Hardware name: PCAN-ISA; Type-Code: 0x09; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_ISA_SJA = 0x09,
        
        /// <summary>
        /// PHYTEC ISA
        /// <remarks>Hardware name: 'ISA-SJA'; Type-Code: 0x04; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_ISA_PHYTEC = 0x04,
        
        /// <summary>
        /// PCAN-Dongle
        /// <remarks>Hardware name: 'PCAN-Dongle'; Type-Code: 0x02; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_DNG = 0x02,
        
        /// <summary>
        /// PCAN-Dongle (Extended)
        /// <remarks>Hardware name: 'PCAN-Dongle/LPT 82C200'; Type-Code: 0x03; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_DNG_EPP = 0x03,
        
        /// <summary>
        /// PCAN-Dongle (SJA1000)
        /// <remarks>Hardware name: 'PCAN-Dongle'; Type-Code: 0x05; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_DNG_SJA = 0x05,
        
        /// <summary>
        /// PCAN-Dongle (SJA1000 Extended)
        /// <remarks>Hardware name: 'PCAN-Dongle/LPT SJA1000'; Type-Code: 0x06; plug and play: no</remarks>
        /// </summary>
        PCAN_TYPE_DNG_SJA_EPP = 0x06
    }

    /// <summary>
    /// Represents PCAN Communication modes
    /// </summary>
    public enum TPCANMode : byte
    {
        /// <summary>
        /// Mode is Standard (11-bit identifier)
        /// </summary>
        PCAN_MODE_STANDARD = 0x00,

        /// <summary>
        /// Mode is Extended (29-bit identifier)
        /// </summary>
        PCAN_MODE_EXTENDED = 0x02
    }

    /// <summary>
    /// Represents the type of PCAN message
    /// </summary>
    [Flags]
    public enum TPCANMessageType : byte
    {
        /// <summary>
        /// The PCAN message is a CAN Standard Frame (11-bit identifier)
        /// </summary>
        PCAN_MESSAGE_STANDARD = 0x00,

        /// <summary>
        /// The PCAN message is a CAN Remote-Transfer-Request Frame
        /// </summary>
        PCAN_MESSAGE_RTR = 0x01,

        /// <summary>
        /// The PCAN message is a CAN Extended Frame (29-bit identifier)
        /// </summary>
        PCAN_MESSAGE_EXTENDED = 0x02,

        /// <summary>
        /// The PCAN Message is a PCAN status message. Not used on PCAN-USB
        /// </summary>
        PCAN_MESSAGE_STATUS = 0x80
    }
}
