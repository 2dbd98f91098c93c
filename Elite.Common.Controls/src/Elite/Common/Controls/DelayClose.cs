using System.Threading;

namespace Elite.Common.Controls
{
    /// <summary>
    /// Closes a message box after a delay, on the box's own thread.
    /// </summary>
    internal class DelayClose
    {
        private Timer timer;

        public void DelayCloseMsg(int milliseconds, MsgBox box)
        {
            timer = new Timer(_ =>
            {
                timer.Dispose();
                if (box.IsHandleCreated && !box.IsDisposed)
                    box.SafeInvoke(box.Close);
            }, null, milliseconds, Timeout.Infinite);
        }
    }
}
