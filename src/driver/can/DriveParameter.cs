namespace MotionControlInterface.driver.can
{
    /// <summary>
    /// this class contains the default parameter of the epos2
    /// </summary>
    public class DriveParameter
    {

        /// <summary>
        /// Default node address used until setCANopenID is called; with it the request address is
        /// 1546 and the reply address 1418.
        /// </summary>
        private const int DEFAULT_DRIVE_CAN_OPEN_ID = 10;

        /// <summary>
        /// 1792 is 0x700, the CANopen heartbeat base; it is stored as-is, without the node address
        /// added.
        /// </summary>
        public int hearbeatID = 1792;
        public int CANopenID;
        public int syncID = 128;
        public double currentLoopFrequHz = 8000;

        /// <summary>
        /// Scope upload modes written to 0x3C03:06 to start a recording.
        /// </summary>
        public enum UploadModes { NONE = 0, SINGLE = 1, CONTINUOUS = 2 }

        public DriveParameter()
        {
            CANopenID = DEFAULT_DRIVE_CAN_OPEN_ID;
        }

        /// <summary>
        /// set the CANopen id
        /// </summary>
        /// <param name="id">CANopen id</param>
        public void setCANopenID(int id)
        {
            CANopenID = id;
        }

        /// <summary>
        /// get the CANopen id
        /// </summary>
        public int getCANopenID()
        {
            return CANopenID;
        }

        /// <summary>
        /// get the CANopen SDO id
        /// </summary>
        /// <param name="n">communication index</param>
        public int getCANopenSDOID(int n)
        {
            // Every value of n, including negative ones, yields the same address; n does not
            // change the result.
            switch (n)
            {
                case 0:
                    // Request address is 0x600 plus node id, e.g. id 10 gives 1546.
                    return 1536 + this.CANopenID; //0x600,tx
                default:
                    return 1536 + this.CANopenID; //0x600
            }
        }

        /// <summary>
        /// get CANopen Rx SDO id
        /// </summary>
        /// <param name="n">communication index</param>
        public int getCANopenRxSDOID(int n)
        {
            switch (n) { 
                case 0:
                    // Reply address is 0x580 plus node id, e.g. id 10 gives 1418.
                    return 1408 + this.CANopenID; //0x580
                default:
                    return 1408 + this.CANopenID; //0x580
            }
        }
    }
}
