/*
 * Reads a message's first two bytes as a big-endian index group, e.g. 0xF3, 0x02 gives 0xF302.
 */
using MotionControlInterface.driver;

namespace MotionControlInterface.utils.ads
{
    class ADSUtils
    {
        public static void getIndexGroupFromMessage(CommMessage msg, ref int indexGroup)
        {
            indexGroup = ((msg.bytes[0] << 8) | msg.bytes[1]);
        }
    }
}
