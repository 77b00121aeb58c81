namespace MotionControlInterface.utils.canopen
{
    using MotionControlInterface.Drive.Utilities;

    /// <summary>
    /// Works out PDO identifiers from the node ID passed in as driveCANopenID.
    /// </summary>
    public class PDOManager
    {
        // PDO mapping defines
        /// <summary>
        /// Sync Cyclic transmit PDO type.
        /// </summary>
        public static int TRANSMIT_PDO_TYPE_SYNC_CYCLIC = 0x01;

        /// <summary>
        /// Sync RTR transmit PDO type.
        /// </summary>
        public static int TRANSMIT_PDO_TYPE_SYNC_RTR = 0xFC;

        /// <summary>
        /// Async RTR transmit PDO type.
        /// </summary>
        public static int TRANSMIT_PDO_TYPE_ASYNC_RTR = 0xFD;

        /// <summary>
        /// Get receive PDO ID.
        /// </summary>
        /// <param name="n">PDO number 0...3.</param>
        /// <param name="driveCANopenID">Slave COB-ID.</param>
        /// <param name="enabled">PDO enabled.</param>
        /// <returns>PDO ID.</returns>
        public static int getCANopenReceivePDOID(int n, int driveCANopenID, bool enabled)
        {
            // An n outside 0 to 3 leaves the base at 0, so the result is the 0 plus only the
            // optional bit 31 flag; driveCANopenID is not added in that case.
            int id = 0;
            switch (n)
            {
                case 0:
                    // Example: node 5 gives 0x205 for receive PDO 0.
                    id = 0x200 + driveCANopenID;
                    break;

                case 1:
                    id = 0x300 + driveCANopenID;
                    break;

                case 2:
                    id = 0x400 + driveCANopenID;
                    break;

                case 3:
                    id = 0x500 + driveCANopenID;
                    break;

            }
            if (!enabled)
            {
                // Bit 31 set marks the PDO as not valid, so a disabled PDO yields a negative int.
                // Example: node 5, PDO 0, disabled gives 0x80000205.
                MathUtils.setBit(ref id, 31);
            }

            return id;
        }

        /// <summary>
        /// Get transmit PDO's ID.
        /// </summary>
        /// <param name="n">PDO number 0...3.</param>
        /// <param name="driveCANopenID">Slave COB-ID.</param>
        /// <param name="enabled">PDO enabled.</param>
        /// <returns>PDO ID.</returns>
        public static int getCANopenTransmitPDOID(int n, int driveCANopenID, bool enabled)
        {
            // Transmit bases sit 0x80 below the receive bases. Example: node 5 gives 0x185 for
            // transmit PDO 0.
            int id = 0;
            switch (n)
            {
                case 0:
                    id = 0x180 + driveCANopenID;
                    break;

                case 1:
                    id = 0x280 + driveCANopenID;
                    break;

                case 2:
                    id = 0x380 + driveCANopenID;
                    break;

                case 3:
                    id = 0x480 + driveCANopenID;
                    break;
            }
            if (!enabled)
            {
                MathUtils.setBit(ref id, 31);
            }

            return id;
        }
    }
}
