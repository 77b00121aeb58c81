/*
 * Holds one device's name, type, MAC, IP address, subnet mask and gateway as raw bytes and
 * converts them to and from text. The constructor keeps the arrays it is given, not copies. The
 * three address setters copy parsed bytes into those arrays, so they also change any array the
 * caller still holds.
 */
using System;
using System.Text;

namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP
{
    public class DCPDevice
    {
        public byte[] DeviceName;
        public byte[] DeviceType;

        public byte[] DeviceMAC = new byte[6];
        public byte[] DeviceIpAddress = new byte[4];
        public byte[] DeviceSubnetmask = new byte[4];
        public byte[] DeviceStandardGateway = new byte[4];

        public DCPDevice(byte[] NewDeviceMAC, byte[] NewDeviceIpAddress, byte[] NewDeviceSubnetMask, byte[] NewDeviceStandardGateWay, byte[] NewDeviceName, byte[] NewDeviceType)
        {

            DeviceMAC = NewDeviceMAC;
            DeviceIpAddress = NewDeviceIpAddress;
            DeviceSubnetmask = NewDeviceSubnetMask;
            DeviceStandardGateway = NewDeviceStandardGateWay;
            DeviceName = NewDeviceName;
            DeviceType = NewDeviceType;
        }

        public string GetDeviceNameString()
        {
            return Encoding.ASCII.GetString(DeviceName);
        }

        public string GetDeviceTypeString()
        {
            return Encoding.ASCII.GetString(DeviceType);
        }

        public string GetIpAddressString()
        {
            return DeviceIpAddress[0] + "." + DeviceIpAddress[1] + "." + DeviceIpAddress[2] + "." + DeviceIpAddress[3];
        }

        public string GetSubnetMaskString()
        {
            return DeviceSubnetmask[0] + "." + DeviceSubnetmask[1] + "." + DeviceSubnetmask[2] + "." + DeviceSubnetmask[3];
        }

        public string GetStandardGatewayString()
        {
            return DeviceStandardGateway[0] + "." + DeviceStandardGateway[1] + "." + DeviceStandardGateway[2] + "." + DeviceStandardGateway[3];
        }

        public string GetDeviceMacString()
        {

            // Gives uppercase hex pairs joined by hyphens, e.g. 0A-0B-0C-0D-0E-0F.
            return BitConverter.ToString(this.DeviceMAC);
        }

        public void SetDeviceNameString(string Name)
        {
            // Non-ASCII characters are stored as '?'; the array is replaced, not written into.
            DeviceName = Encoding.ASCII.GetBytes(Name);
        }

        public void SetIpAddressString(string IpAddress)
        {
            // Split runs outside the try, so a null string throws; any count of parts other than
            // four is ignored.
            string[] temp = IpAddress.Split('.');
            if (temp.Length != 4)
            {
                return;
            }
            try
            {
                byte[] parsed = { Convert.ToByte(temp[0]), Convert.ToByte(temp[1]), Convert.ToByte(temp[2]), Convert.ToByte(temp[3]) };
                Array.Copy(parsed, DeviceIpAddress, 4);
            }
            catch
            {
            }       
        }

        public void SetSubnetMaskString(string SubnetMask)
        {
            // Same rules as SetIpAddressString: four decimal parts of 0 to 255, or no change.
            string[] temp = SubnetMask.Split('.');
            if (temp.Length != 4)
            {
                return;
            }
            try
            {
                byte[] parsed = { Convert.ToByte(temp[0]), Convert.ToByte(temp[1]), Convert.ToByte(temp[2]), Convert.ToByte(temp[3]) };
                Array.Copy(parsed, DeviceSubnetmask, 4);
            }
            catch
            {
            }  
        }

        public void SetStandardGatewayString(string StandardGateway)
        {
            string[] temp = StandardGateway.Split('.');
            if (temp.Length != 4)
            {
                return;
            }
            try
            {
                byte[] parsed = { Convert.ToByte(temp[0]), Convert.ToByte(temp[1]), Convert.ToByte(temp[2]), Convert.ToByte(temp[3]) };
                Array.Copy(parsed, DeviceStandardGateway, 4);
            }
            catch
            {
            }  
        }
    }
}
