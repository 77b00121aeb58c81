using System;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.driver
{
    /// <summary>
    /// All fields are static, so the whole process shares one set of connection settings at a time.
    /// </summary>
    public static class CommConnection
    {
        public static String amsNetId = "";         // ams network id (ethercat)
        public static int port = 0;                 // port for connection
        public static String connectionName = "";   // network interface or comport
        public static int canID = 0;                // CANopen node id
        public static String ipAddress = "";        // ip address (ethercat)
    }
}
