/*
 * Plain record of a microphone curve file: a file string and name, both starting empty rather than
 * null, plus an integer angle and index.
 */
using Serilog;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 麦克风曲线文件信息
    /// </summary>
    public class MicCurveFileInfo
    {
        public string file = string.Empty;
        public string name = string.Empty;
        public int angle = 0;
        public int index = 0;
    }
}
