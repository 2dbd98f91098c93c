using System.Drawing;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// What the details dialog shows of a saved TF capture: its name, curve colour, the settings
    /// text the caller writes out, and its remark.
    /// </summary>
    public class SmaartFileInfo
    {
        public string FileName { get; set; }
        public string FileComment { get; set; }
        public string DetailInfo { get; set; }
        public Color LineColor { get; set; }
    }
}
