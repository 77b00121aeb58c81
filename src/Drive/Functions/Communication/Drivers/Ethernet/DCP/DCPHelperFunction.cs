/*
 * Turns a MAC address string into six bytes. It accepts hex pairs split by ':' or '-', three
 * dot-separated groups of four hex digits, or twelve hex digits with no separator.
 */
using System;

namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP
{
    static class DCPHelperFunction
    {
        public static byte[] GetMacArray(string mac)
        {
            // Null or empty throws ArgumentNullException here, before the try, so it is not turned
            // into the format error below.
            if (string.IsNullOrEmpty(mac)) throw new ArgumentNullException("mac");
            byte[] ret = new byte[6];
            try
            {
                string[] bytes = mac.Split(':', '-');
                if (bytes.Length != 6)
                {
                    //split by '.' current Siemens default format
                    bytes = mac.Split('.');
                    if (bytes.Length == 3)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            // Each group yields two bytes, e.g. "001a.2b3c.4d5e" gives ret[0]=0x00
                            // and ret[1]=0x1A from its first group.
                            ret[i * 2] = byte.Parse(bytes[i].Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                            ret[i * 2 + 1] = byte.Parse(bytes[i].Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 12; i += 2)
                            ret[i / 2] = byte.Parse(mac.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                }
                else
                {
                    for (int i = 0; i < 6; i++)
                        ret[i] = byte.Parse(bytes[i], System.Globalization.NumberStyles.HexNumber);
                }

            }
            catch
            {
                // Any parse or Substring failure, such as a non-hex digit or a string that is too
                // short, ends up as this ArgumentException.
                throw new ArgumentException("Argument doesn't have the correct format: " + mac, "mac");
            }
            return ret;
        }
    }
}
