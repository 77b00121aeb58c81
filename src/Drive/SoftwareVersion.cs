/*
 * Checks firmware compatibility by matching the major and minor fields of a firmware version
 * string against this software's version, and first records the firmware version in application
 * settings.
 */
using System;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface.Drive
{
    public class SoftwareVersion
    {
        public static string VERSION_STRING = "1.16.4";        

        public static bool CheckSoftwareCompatibility(string FirmwareVersion)
        {
            string[] tokens = VERSION_STRING.Split('.');
            string[] tokensFirmware = FirmwareVersion.Split('.');            
            ApplicationSettings.DeviceFirmwareVersion = FirmwareVersion;

            // Fields are compared as text, and the third field is ignored: "1.16.9" matches
            // "1.16.4", but "1.17.4" and "01.16.4" do not.
            if (tokensFirmware[0] == tokens[0])   // Compare Major Release Version
            {
                if (tokensFirmware[1] == tokens[1])  // Compare Minor Release Version
                {
                    return true;
                }
            }

            return false;            
        }

    }
    
}
