/*
 * Turns hotkey window messages into events. Once added to the application's message loop,
 * PreFilterMessage checks each message against the ids in the shared hotKeyCollection and raises
 * OnHotkey with the matching entry. The user32 imports expose hotkey registration and key state,
 * and KeyFlags names the modifier bits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    public class Hotkey : IMessageFilter, IDisposable
    {
        /// <summary>
        /// Static, so every Hotkey instance searches the same list of entries.
        /// </summary>
        private static List<HotKeyEventArgs> hotKeyCollection = new List<HotKeyEventArgs>();
        private HotkeyEventHandler hotkeyEvent;
        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        private bool isDisposed = false;

        [DllImport("user32.dll")]
        public static extern uint RegisterHotKey(IntPtr hWnd, uint id, uint fsModifiers, uint vk);
        [DllImport("user32.dll")]
        public static extern uint UnregisterHotKey(IntPtr hWnd, uint id);
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern short GetKeyState(int keyCode);

        public delegate void HotkeyEventHandler(object sender, HotKeyEventArgs e);
        /// <summary>
        /// Add and remove build a new delegate and swap it in with CompareExchange. If another
        /// thread changed hotkeyEvent between the read and the swap, the comparison fails and the
        /// loop retries with the newer value, so no subscription is lost.
        /// </summary>
        public event HotkeyEventHandler OnHotkey
        {
            add
            {
                HotkeyEventHandler handler;
                HotkeyEventHandler comparand;
                do
                {
                    handler = this.hotkeyEvent;
                    comparand = handler;
                    handler = (HotkeyEventHandler)Delegate.Combine(comparand, value);
                }
                while (System.Threading.Interlocked.CompareExchange<HotkeyEventHandler>(ref this.hotkeyEvent, handler, comparand) != comparand);
            }
            remove
            {
                HotkeyEventHandler handler;
                HotkeyEventHandler comparand;
                do
                {
                    handler = this.hotkeyEvent;
                    comparand = handler;
                    handler = (HotkeyEventHandler)Delegate.Remove(comparand, value);
                }
                while (System.Threading.Interlocked.CompareExchange<HotkeyEventHandler>(ref this.hotkeyEvent, handler, comparand) != comparand);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // With no subscribers it returns false at once, letting the message pass on.
            if (this.hotkeyEvent != null)
            {
                List<HotKeyEventArgs>.Enumerator enumerator = hotKeyCollection.GetEnumerator();
                try
                {
                    // Only a message whose Msg equals 0x312 is compared; any other returns false.
                    if (m.Msg == 0x312)
                    {
                        while (enumerator.MoveNext())
                        {
                            HotKeyEventArgs e = enumerator.Current;
                            // The first entry whose id equals WParam raises the event and returns
                            // true, which stops the message from being dispatched further.
                            if (((uint)((int)m.WParam)) == e.HotKeyId)
                            {
                                this.hotkeyEvent(this, e);
                                return true;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs on both the early return and the fall-through.
                    enumerator.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Only sets isDisposed and suppresses finalization; it leaves hotKeyCollection and any
        /// registration untouched.
        /// </summary>
        public void Dispose()
        {
            if (!this.isDisposed)
            {
                this.isDisposed = true;
                GC.SuppressFinalize(this);
            }
        }
        public class HotKeyEventArgs : EventArgs
        {
            private uint hotKeyId;
            private KeyFlags keyFlags;
            private Keys keys;
            public uint HotKeyId
            {
                get
                {
                    return this.hotKeyId;
                }
            }
            public KeyFlags KeyFlags
            {
                get
                {
                    return this.keyFlags;
                }
            }
            public Keys Keys
            {
                get
                {
                    return this.keys;
                }
            }
        }

        /// <summary>
        /// Each modifier is a separate bit, so they combine by OR; for example, Ctrl_Shift is 0x02
        /// | 0x04 = 0x06.
        /// </summary>
        public enum KeyFlags
        {
            None = 0x00,
            Alt = 0x01,
            Ctrl = 0x02,
            Shift = 0x04,
            Win = 0x08,
            Alt_Ctrl = Alt | Ctrl,
            Alt_Shift = Alt | Shift,
            Ctrl_Shift = Ctrl | Shift,
            Alt_Ctrl_Shift = Alt | Ctrl | Shift
        }


    }

}
