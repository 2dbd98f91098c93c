using System;
using System.Windows.Forms;

namespace Elite.galnoFen.Common
{
    /// <summary>
    /// Event data of the capture lists and channel strips: up to three values as text.
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
    }

    /// <summary>
    /// Event data naming the controls of a Shift range selection.
    /// </summary>
    public class MyEventCtrlArgs : EventArgs
    {
        public Control[] Param1 { get; set; }
    }
}
