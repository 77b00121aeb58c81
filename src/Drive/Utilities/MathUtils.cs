namespace MotionControlInterface.Drive.Utilities
{
    class MathUtils
    {

        /**
        * checks if a specifc bit in a integer is set
        */
        public static bool isBitSet(int v, int bit)
        {
            return ((v & (1 << bit)) != 0);
        }
        /**
         * sets a specific bit in an integer to 0
         */
        public static void clearBit(ref int v, int bit)
        {
            v &= ~(1 << bit);
        }
        /**
         * sets a specific bit in an integer to 1
         */
        public static void setBit(ref int v, int bit)
        {
            v |= (1 << bit);
        }
        /// <summary>
        /// Reads little-endian. Example: bytes 01 02 00 00 give 0x0201 = 513. Any length other than
        /// 4 returns 0.
        /// </summary>
        public static int getInteger(byte[] b, int start, int length)
        {
            int i = 0;
            if (length == 4)
            {
                i = b[start] | (b[start + 1] << 8) | (b[start + 2] << 16) | (b[start + 3] << 24);
            }
            return i;
        }
    }
}
