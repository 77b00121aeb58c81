/*
 * Transport-neutral contract the drive code talks to: connect with a connection string, send PDO
 * frames or SDO requests through the write overloads, poll link health with getCommStatus, and
 * receive replies through registered listeners.
 */
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;

namespace MotionControlInterface.driver
{
    public abstract class CommInterface
    {
        public abstract CommPortState connect(string connection, bool logCommunication, ref string errorMessage);
        public abstract void close();

        // send messages to bus
        public abstract void write(int id, int len, byte[] msg);
        public abstract void write(int id, int command, int key, int val);
        public abstract void write(int id, int command, int key, byte[] values);

        // message handling
        public abstract void setTimeout(int timeoutMS);
        public abstract bool getCommStatus(ref CommBufferState state);
        public abstract void clearMessageQueue();
        public abstract void resetPacketCounter();
        public abstract int getPacketCounter();
        public abstract void registerListener(CANListenerItf l);
    }
}
