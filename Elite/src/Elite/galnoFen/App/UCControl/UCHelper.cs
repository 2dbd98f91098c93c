/*
 * Paints a four-zone level meter for values from -90 to 0 into a rectangle. It paints an outer
 * background, then an anti-aliased rounded panel built by CreateRoundedRectanglePath, then a dark
 * inner bar split into four coloured zones. Zones below the value are filled whole, and the zone
 * containing the value is filled in proportion.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elite.galnoFen.App.UCControl
{
    public class UCHelper
    {
        /// <summary>
        /// 获取圆角矩形路径
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerradius)
        {
            // The path runs clockwise from the top-left corner, alternating quarter arcs of
            // diameter cornerradius*2 with straight edges.
            GraphicsPath roundedRect = new GraphicsPath();

            // Each arc sweeps 90 degrees inside a square of side cornerradius*2 at one corner; for
            // a radius of 2 that square is 4x4 pixels.
            roundedRect.AddArc(rect.X, rect.Y, cornerradius * 2, cornerradius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerradius, rect.Y, rect.Right - cornerradius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerradius * 2, rect.Y, cornerradius * 2, cornerradius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerradius * 2, rect.Right, rect.Y + rect.Height - cornerradius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerradius * 2, rect.Y + rect.Height - cornerradius * 2, cornerradius * 2, cornerradius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerradius * 2, rect.Bottom, rect.X + cornerradius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerradius * 2, cornerradius * 2, cornerradius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerradius * 2, rect.X, rect.Y + cornerradius * 2);
            // CloseFigure joins the left edge back to the start of the first arc so the path can
            // be filled.
            roundedRect.CloseFigure();

            return roundedRect;
        }

        /// <summary>
        /// 绘制音量条
        /// </summary>
        /// <param name="g">绘图区域</param>
        /// <param name="rc">绘制矩形</param>
        /// <param name="nValue">值 取值-90 ~ 0</param>
        /// <param name="backColor">背景颜色</param>
        public static void DrawVolumeBar(Graphics g, Rectangle rc, int nValue, Color backColor, int roundMargin = 2, int barMargin = 2)
        {
            // Index i of this array colours zone i of the bar, matching the order of cuts, values
            // and ranges below.
            Color[] colors = new Color[] { ColorTranslator.FromHtml("#006400"), ColorTranslator.FromHtml("#1DD936"), ColorTranslator.FromHtml("#C28904"), ColorTranslator.FromHtml("#D93C1D") };
            Color lineColor = ColorTranslator.FromHtml("#534B49");
            int nLineWidth = 1;
            Color mainBarBackColor = ColorTranslator.FromHtml("#383838");
            Color mainbackColor = ColorTranslator.FromHtml("#292929");

            //绘制外框背景
            g.FillRectangle(new SolidBrush(backColor), rc);

            #region [绘制内嵌圆角矩形]

            // The smoothing mode is saved here and restored after the fill, so only the rounded
            // panel is anti-aliased.
            var oldSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            var roundRc = rc;
            roundRc.Inflate(-roundMargin, -roundMargin);
            GraphicsPath path = new GraphicsPath();
            // The corner radius equals roundMargin.
            path = CreateRoundedRectanglePath(roundRc, roundMargin);

            g.FillPath(new SolidBrush(mainBarBackColor), path);

            g.SmoothingMode = oldSmoothingMode;

            #endregion [绘制内嵌圆角矩形]

            #region [绘制音量条]

            var baseRc = rc;
            // The bar sits barMargin pixels inside the rounded panel, so it is inset barMargin +
            // roundMargin from rc.
            baseRc.Inflate(-barMargin - roundMargin, -barMargin - roundMargin);
            g.FillRectangle(new SolidBrush(mainbackColor), baseRc);

            // Cuts are percentages of the bar width. Each value is the upper bound of a zone, and
            // each range is that zone's span: -90..-60 is 30, -60..-12 is 48, and the last two
            // zones span 6 each.
            int[] cuts = new int[] { 20, 70, 90, 100 };  //进度条色彩分界线
            int[] values = new int[] { -60, -12, -6, 0 };   //色彩分界线对应的值
            int[] ranges = new int[] { 30, 48, 6, 6 };  //区间范围

            // With a bar 100 pixels wide starting at 0, the dividers fall at x = 20, 70 and 90.
            float fRate = baseRc.Width / 100f; //换算率
            int x1 = (int)(cuts[0] * fRate) + baseRc.Left;
            int x2 = (int)(cuts[1] * fRate) + baseRc.Left;
            int x3 = (int)(cuts[2] * fRate) + baseRc.Left;
            //绘制分界线

            g.DrawLine(new Pen(lineColor, nLineWidth), x1, baseRc.Top, x1, baseRc.Bottom);
            g.DrawLine(new Pen(lineColor, nLineWidth), x2, baseRc.Top, x2, baseRc.Bottom);
            g.DrawLine(new Pen(lineColor, nLineWidth), x3, baseRc.Top, x3, baseRc.Bottom);

            //绘制框内容    
            int nh = baseRc.Height;
            // The four zone rectangles are laid edge to edge, so their widths add up to the full
            // bar width.
            Rectangle[] baseRcs = new Rectangle[4];
            baseRcs[0] = new Rectangle(baseRc.Left, baseRc.Top, x1 - baseRc.Left, nh);
            baseRcs[1] = new Rectangle(baseRcs[0].Right, baseRc.Top, x2 - x1, nh);
            baseRcs[2] = new Rectangle(baseRcs[1].Right, baseRc.Top, x3 - x2, nh);
            baseRcs[3] = new Rectangle(baseRcs[2].Right, baseRc.Top, baseRc.Right - x3, nh);


            // Zones whose upper bound is below nValue are filled whole. The first zone with nValue
            // <= bound is filled partially, and then the loop stops. A value above 0 fills all
            // four zones.
            for (int i = 0; i < values.Length; i++)
            {
                if (nValue <= values[i])
                {
                    int n = ranges[i];
                    int temp = values[0];
                    // temp is how far nValue lies above the lower bound of zone i; the lower bound
                    // of zone 0 is -90.
                    if (i != 0)
                        temp = (nValue - values[i - 1]);
                    else
                        temp = (nValue + 90); //第一段是从-90开始
                    Rectangle rc1 = new Rectangle();
                    rc1.X = baseRcs[i].X;
                    rc1.Y = baseRcs[i].Y;
                    // For nValue = -30 with the 100-pixel example: zone 0 is full, and zone 1 gets
                    // temp = 30, so its width is 50 * 30 / 48 = 31.25, truncated to 31 pixels.
                    rc1.Width = (int)(1.0f * baseRcs[i].Width * (temp) / n);
                    rc1.Height = baseRcs[i].Height;
                    Brush b = new SolidBrush(colors[i]);
                    g.FillRectangle(b, rc1);
                    break;
                }
                else
                {
                    Brush b = new SolidBrush(colors[i]);
                    g.FillRectangle(b, baseRcs[i]);
                }
            }

            #endregion [绘制音量条]
        }
    }
}
