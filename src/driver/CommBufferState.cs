/*
 * Snapshot filled by getCommStatus: driver buffer bytes, average reply ms, unanswered requests.
 */
namespace MotionControlInterface.driver
{
    public class CommBufferState
    {
        public int bytesToTransmit;
        public int bytesToReceive;
        public int replyTime;
        public int replyPending;
    }
}
