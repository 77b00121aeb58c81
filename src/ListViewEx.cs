using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace MotionControlInterface
{
    /* 
     * Derived from ListView (.NET native control)
     * Detects Scrolling and provides scrolling events and handlers.
     */
    public class ListViewEx : ListView
    {
        const int WM_VSCROLL = 0x0115;
        const int WM_MOUSEWHEEL = 0x20A;
        const int SB_THUMBTRACK = 5;
        const int SB_ENDSCROLL = 8;

        // Declares a delegate, events and methods for a Scroll Event 
        // Handlers are added and removed with Interlocked.CompareExchange
        // instead of a lock.
        private BetterListBoxScrollDelegate scrollHandlers;

        public ListViewEx()
        {
            InitializeComponent();
        }

        public event BetterListBoxScrollDelegate Scroll
        {
            // Retries until no other thread has replaced the list between the read and the
            // exchange, so concurrent adds are not lost.
            add { BetterListBoxScrollDelegate a = scrollHandlers; BetterListBoxScrollDelegate b; do { b = a; BetterListBoxScrollDelegate c = (BetterListBoxScrollDelegate)Delegate.Combine(b, value); a = Interlocked.CompareExchange<BetterListBoxScrollDelegate>(ref scrollHandlers, c, b); } while (a != b); return; }
            remove { BetterListBoxScrollDelegate a = scrollHandlers; BetterListBoxScrollDelegate b; do { b = a; BetterListBoxScrollDelegate c = (BetterListBoxScrollDelegate)Delegate.Remove(b, value); a = Interlocked.CompareExchange<BetterListBoxScrollDelegate>(ref scrollHandlers, c, b); } while (a != b); return; }
        }
        public delegate bool BetterListBoxScrollDelegate(object Sender, BetterListBoxScrollArgs e);

        // override the WndProc method, and detect scrolling windows messages
        protected override void WndProc(ref Message m)
        {
            // Stays true for all other messages. A handler returning false drops the scroll
            // message.
            bool b = true;
            if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
            {
                // For WM_VSCROLL the low word of wParam is the scroll request code.
                int Action = (int)(m.WParam.ToInt64() & 0xffff);
                // Line, page and position requests from the scroll bar raise no event; only thumb
                // drag, end of scroll and every wheel message do. Handlers run before the base
                // control scrolls, so Top is the row shown before this message takes effect. With
                // several handlers, only the last one's return value counts.
                if (scrollHandlers != null && (m.Msg != WM_VSCROLL || Action == SB_THUMBTRACK || Action == SB_ENDSCROLL || m.Msg == WM_MOUSEWHEEL))
                {
                    // fire the event if a handler is attached to it
                    b = scrollHandlers(this, new BetterListBoxScrollArgs(TopItem != null ? TopItem.Index : 0,
                    Action == SB_THUMBTRACK));
                }
            }
            // call the base message handler
            if (b) base.WndProc(ref m);
        }
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }

    // class to be passed to any conected event handlers when a scroll is detected.
    public class BetterListBoxScrollArgs
    {
        private int mTop;
        private bool mTracking;
        public BetterListBoxScrollArgs(int top, bool tracking)
        {
            mTop = top;
            mTracking = tracking;
        }
        /// <summary>
        /// 0 when the list has no top item, e.g. when it is empty.
        /// </summary>
        public int Top
        {
            get { return mTop; }
        }
        public bool Tracking
        {
            get { return mTracking; }
        }
    }
}
