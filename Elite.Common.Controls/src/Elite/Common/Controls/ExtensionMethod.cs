/*
 * Runs a delegate on the thread that owns a MsgBox: through Invoke when called from another
 * thread, otherwise directly on the caller.
 */
using System.Windows.Forms;
using System.Media;

namespace Elite.Common.Controls
{
    internal static class ExtensionMethod
    {
        internal delegate void InvokeHandler();
        internal static void SafeInvoke(this MsgBox control, InvokeHandler handler)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(handler);
            }
            else
            {
                handler();
            }
        }
    };
}
