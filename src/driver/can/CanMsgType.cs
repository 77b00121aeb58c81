namespace MotionControlInterface.driver.can
{
    /// <summary>
    /// SDO command bytes ControlSystem sends: a read is an upload request, a write an expedited
    /// 4-byte download (the same values as CANopenCommands).
    /// </summary>
    public enum CanMsgType
    {
        MSG_READ = CANopenCommands.CMD_UPLOAD_REQUEST,
        MSG_WRITE = CANopenCommands.CMD_DOWNLOAD_EXPEDITED
    }

    /// <summary>
    /// Keys ((index &lt;&lt; 16) | subindex) of the objects ControlSystem reads and writes, from
    /// ObjDict.h.cs. Replies are matched on the same keys.
    /// </summary>
    public enum CanParIDType
    {
        ID_CUR_SWID = ObjDictMacros.OD_MANUFACTURER_DEVICE_NAME,
        ID_CUR_SW_VERSION = ObjDictMacros.OD_MANUFACTURER_SOFTWARE_VERSION,
        ID_CUR_SERIAL = ObjDictMacros.OD_DRIVE_SERIAL_NUMBER,
        ID_CUR_DB_VERSION = ObjDictMacros.OD_MOTOR_DATABASE_VERSION,
        ID_CUR_DURATION = ObjDictMacros.OD_OPERATING_MINUTES_COUNTER,
        ID_CUR_PARAM_CAN_NODE_ID = ObjDictMacros.OD_CANOPEN_ADDRESS,
        ID_CUR_PARAM_CAN_BAUDRATE = ObjDictMacros.OD_CANOPEN_BAUDRATE,
        ID_CUR_DRIVE_TIME_YEAR = ObjDictMacros.OD_DATE_TIME_YEAR,
        ID_CUR_DRIVE_TIME_MONTH = ObjDictMacros.OD_DATE_TIME_MONTH,
        ID_CUR_DRIVE_TIME_DAY = ObjDictMacros.OD_DATE_TIME_DAY,
        ID_CUR_DRIVE_TIME_HOUR = ObjDictMacros.OD_DATE_TIME_HOUR,
        ID_CUR_DRIVE_TIME_MIN = ObjDictMacros.OD_DATE_TIME_MINUTE,
        ID_CUR_DRIVE_TIME_SEC = ObjDictMacros.OD_DATE_TIME_SECOND,
        /// <summary>
        /// The measured time: average in the low 16 bits, maximum in the high 16 bits.
        /// </summary>
        ID_CUR_RUNTIME = ObjDictMacros.OD_RUNTIME_MEASUREMENT_MEASURED_TIME,
        /// <summary>
        /// Selects the task whose runtime is measured.
        /// </summary>
        ID_CUR_RUNTIME_IRQ_MEAS = ObjDictMacros.OD_RUNTIME_MEASUREMENT_COMMAND
    }
}
