/*
 * Wraps a List so that add, get and clear run under one shared lock; size reads Count without
 * taking it.
 */
using System;
using System.Collections.Generic;

namespace MotionControlInterface.Drive.Utilities
{
    class ThreadSafeList<T>
    {
        private List<T> list;
        private Object thisLock = new Object();

        public ThreadSafeList()
        {
            this.list = new List<T>();
        }

        public void add(T o)
        {
            lock (this.thisLock)
                this.list.Add(o);
        }

        public T get(int i)
        {
            // On an empty list get returns default(T) for any i; on a non-empty list an
            // out-of-range i throws from the indexer.
            T result = default(T);
            lock (this.thisLock)
                if (this.list.Count > 0) {
                    result = this.list[i]; }
                

            return result;
        }

        public int size()
        {
            return this.list.Count;
        }

        public void clear()
        {
            lock (this.thisLock)
                this.list.Clear();
        }
    }
}
