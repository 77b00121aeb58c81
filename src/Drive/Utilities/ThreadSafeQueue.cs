/*
 * Wraps a generic queue so that threads can push, pop, clear and test for emptiness under one
 * shared lock object.
 */
using System;
using System.Collections.Generic;

namespace MotionControlInterface.Drive.Utilities
{
    class ThreadSafeQueue<T>
    {
        private Queue<T> queue;
        private Object thisLock = new Object();
        public ThreadSafeQueue()
        {
            queue = new Queue<T>();
        }

        public void push(T o)
        {
            lock (thisLock)
            {
                queue.Enqueue(o);
            }
        }

        public T pop()
        {
            // An empty queue returns default(T) instead of throwing, so for reference types a null
            // result usually means nothing was queued, although a pushed null looks the same.
            T o = default(T);
            lock (thisLock)
            {
                if (queue.Count > 0)
                {
                    o = queue.Dequeue();
                }
            }
            return o;
        }          

        public int size()
        {
            return queue.Count;
        }

        public void clear()
        {
            lock (thisLock)
            {
                queue.Clear();
            }
        }

        public bool empty()
        {
            int count = 0;
            lock (thisLock)
            {
                count = queue.Count;
            }
            return count == 0;
        }

    }
    
}
