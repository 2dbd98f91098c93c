/*
 * Holds one directivity curve for drawing: its type, X and Y point arrays, a single frequency
 * value and a color, with green as the default.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 指向性曲线信息
    /// </summary>
    public class ImageCurveInfo
    {
        public CurveType curveType = CurveType.TYPE_CYCLE;//绘制的指向性曲线信息：1周方向性曲线、2180度指向性曲线、3180度模型曲线
        /// <summary>
        /// Both point arrays start null and are not allocated here.
        /// </summary>
        public float[] curveX = null;
        public float[] curveY = null;
        public float curveF = 0;
        public Color curveColor = Color.Green;
    }
}
