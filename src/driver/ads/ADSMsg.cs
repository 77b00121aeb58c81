/*
 * Value type holding one message's command, index group, offset, length and data bytes.
 */
using TwinCAT.Ads;

namespace MotionControlInterface.driver.ads {

    public struct ADSMsg {
        public int command;
        public int indexGroup;
        public int indexOffset;
        public int length;
        public byte[] data;
    }
}
