/*
 * Installs an application-wide message filter that turns Ctrl+M into a call to
 * GlobalFunction.OpenHome. Init registers the filter and hooks ApplicationExit, so the same filter
 * instance is removed when the application ends.
 */
using System;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ComboBox = System.Windows.Forms.ComboBox;
using TreeView = System.Windows.Forms.TreeView;
using TextBox = System.Windows.Forms.TextBox;

namespace Elite.galnoFen.App.Utility
{
    public class HotKeyHelper
    {
        /// <summary>
        /// A single shared instance lets the exit handler remove exactly the filter that Init
        /// added.
        /// </summary>
        static MyMessageFilter msgFilter = new MyMessageFilter();
        public static void Init()
        {
            Application.ApplicationExit += new EventHandler(Form_OnExit);
            Application.AddMessageFilter(msgFilter);
        }

        static void Form_OnExit(Object sender, EventArgs evArgs)
        {
            Application.RemoveMessageFilter(msgFilter);
        }
    }

    public class MyMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Set by a Ctrl key-down and cleared by a Ctrl key-up or after the hotkey fires.
        /// </summary>
        private bool _isCtrl = false;
        public bool PreFilterMessage(ref Message m)
        {

            if (m.Msg == 0x0100) //WM_KEYDOWN
            {
                // 77 is the virtual-key code of M, carried in WParam.
                if ((int)m.WParam == 77)   //M键
                {
                    if (_isCtrl)
                    {
                        GlobalFunction.OpenHome();
                        _isCtrl = false;
                        // Returning true consumes the M keystroke so the focused control never
                        // gets it. The flag is cleared, so pressing M again needs a fresh Ctrl
                        // key-down.
                        return true;
                    }
                }
                if ((int)m.WParam == 0x11) //Ctrl
                {
                    _isCtrl = true;
                }
            }
            else if (m.Msg == 0x0101) //WM_KEYUP
            {
                if ((int)m.WParam == 0x11) //Ctrl
                {
                    _isCtrl = false;
                }
            }
            // Every other message passes through untouched.
            return false;
        }
    }
}
