/*
 * A lock-guarded FIFO of PCAN frames that holds one batch of frames to send in order. Every member
 * takes the same lock, so one thread can push while another pops or counts.
 */
using System;
using System.Collections.Generic;
using Peak.Can.Basic;

namespace MotionControlInterface.Drive.Communication.Drivers.CAN
{
    class CANMsgList
    {
        private Queue<TPCANMsg> msgList = new Queue<TPCANMsg>();
        private Object thisLock = new Object();

        public  void push(TPCANMsg msg) 
		{
            lock (thisLock)
            {
                msgList.Enqueue(msg);
            }
		}

        public TPCANMsg pop()
        {
            // On an empty queue the caller gets this default-constructed message rather than an
            // exception, so callers check empty() first when that matters.
            TPCANMsg msg = new TPCANMsg();
            lock (thisLock)
            {
                if (msgList.Count > 0)
                {
                    msg = msgList.Dequeue();
                }
            }
            return msg;
        }

        public bool empty() 
		{
            int count = 0;
            lock (thisLock)
            {
                count = msgList.Count;
            }
            return count == 0;
		}

        public int size()
        {
            int count = 0;
            lock (thisLock)
            {
                count = msgList.Count;
            }
            return count;
        }

        public void clear()
        {
            lock (thisLock)
            {
                msgList.Clear();
            }
        }
    }
}
