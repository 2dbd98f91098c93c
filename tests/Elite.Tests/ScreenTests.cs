/*
 * Opens two windows and checks what they render. The about box must show its title and a version
 * label with text after its prefix. The curve window, given a three-point response, must paint
 * enough strongly red pixels inside its chart area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.App.Main;
using Elite.galnoFen.App.SSQE;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Xunit;

namespace Elite.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            using (var form = new FormAbout())
            {
                form.Show();
                Application.DoEvents();
                var labels = Tools.GetAllControls(form).OfType<Label>().Select(l => l.Text).ToList();
                Assert.Contains("关于", labels);
                Assert.Contains(labels, t => t.StartsWith("版本：") && t.Length > 3);
            }
        }

        [Fact]
        public void CurveChartDrawsTheResponseInsideItsArea()
        {
            using (var form = new FormSSQECurve())
            {
                form.InitCurve(CurveType.TF);
                form.ShowResponseChart(new List<PointF> { new PointF(100, -6), new PointF(1000, 0), new PointF(10000, 6) });
                form.Show();
                Application.DoEvents();
                var chart = Tools.GetAllControls(form).OfType<Chart>().Single();
                var p = chart.ChartAreas[0].Position;
                // ChartArea.Position is in percent of the chart, so each value is scaled by the
                // chart size over 100; for example, X 10 on a 600-pixel-wide chart gives 60.
                var area = Rectangle.Round(new RectangleF(p.X * chart.Width / 100, p.Y * chart.Height / 100, p.Width * chart.Width / 100, p.Height * chart.Height / 100));
                using (var bmp = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bmp, new Rectangle(Point.Empty, chart.Size));
                    // Counts pixels with R over 200 and G and B under 60 inside the area. More
                    // than a quarter of the area's width in such pixels counts as a drawn curve.
                    var red = Enumerable.Range(area.Left, area.Width).SelectMany(x => Enumerable.Range(area.Top, area.Height).Select(y => bmp.GetPixel(x, y)))
                        .Count(c => c.R > 200 && c.G < 60 && c.B < 60);
                    Assert.True(red > area.Width / 4, red + " red pixels");
                }
            }
        }
    }
}
