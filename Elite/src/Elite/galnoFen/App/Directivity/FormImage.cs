/*
 * Renders directivity curves off screen into a JPEG, then closes itself. The caller names the file
 * with InitImage, adds each curve with ShowDirectivityCurve, and then shows the window. All
 * drawing and saving happen in OnShown, which combines the chart with a legend drawn by hand
 * showing each curve's colour and frequency. The curves are also kept in m_listCurve so that the
 * legend can be drawn later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 导出指向性图像：InitImage names the .jpg, ShowDirectivityCurve adds each curve; once shown the
    /// window draws the polar plot with a frequency legend, saves it and closes.
    /// </summary>
    public class FormImage : Form
    {
        private readonly Chart chartImage = new Chart();
        /// <summary>
        /// Curves in the order they were added; each becomes one legend row.
        /// </summary>
        private readonly List<ImageCurveInfo> m_listCurve = new List<ImageCurveInfo>();
        /// <summary>
        /// Stays empty unless InitImage runs before the window is shown; saving to an empty path
        /// throws in OnShown, where the error is only logged.
        /// </summary>
        private string m_file = "";

        public FormImage()
        {
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(900, 760);
            BackColor = Color.FromArgb(24, 26, 25);

            ChartArea area = new ChartArea();
            area.BackColor = Color.Transparent;
            Axis axisX = area.AxisX;
            axisX.Minimum = 0;
            axisX.Maximum = 360;
            axisX.Interval = 30;
            axisX.MajorGrid.LineColor = axisX.LineColor = Color.FromArgb(1, 77, 11);
            axisX.LabelStyle.ForeColor = Color.FromArgb(158, 158, 158);
            Axis axisY = area.AxisY;
            axisY.Minimum = -30;
            axisY.Maximum = 0;
            axisY.Interval = 5;
            axisY.MajorGrid.LineColor = axisY.LineColor = Color.FromArgb(1, 77, 11);
            axisY.LabelStyle.ForeColor = Color.FromArgb(158, 158, 158);
            // Labels as on the directivity window: angles above 180° read negative, radius in dB.
            for (int i = 0; i < 12; i++)
            {
                // Only ToPosition is set, so each label spans from 0 to twice its angle and is
                // centred on the angle itself: i = 7 spans 0 to 420 and shows -150° at 210.
                axisX.CustomLabels.Add(new CustomLabel { ToPosition = i * 2 * 30, Text = (i <= 6 ? i * 30 : i * 30 - 360) + "°", GridTicks = GridTickTypes.TickMark });
            }
            for (int i = 1; i <= 6; i++)
            {
                // The radius labels use the same centring: -20 dB spans -40 to 0. For 0 dB a
                // 0-to-0 span would have no width, so -1 is used and the label sits at -0.5.
                axisY.CustomLabels.Add(new CustomLabel { ToPosition = i == 6 ? -1 : (i * 5 - 30) * 2, Text = (i * 5 - 30) + "dB", GridTicks = GridTickTypes.TickMark });
            }
            chartImage.ChartAreas.Add(area);
            chartImage.BackColor = BackColor;
            // The chart fills the left 760 px of the 900 px client area; the strip to its right
            // holds the legend drawn in OnShown.
            chartImage.Bounds = new Rectangle(0, 0, 760, 760);
            Controls.Add(chartImage);
        }

        /// <param name="file">the .jpg to write</param>
        public void InitImage(string file)
        {
            m_file = file;
        }

        /// <summary>
        /// 添加曲线：the measured side as stored, mirrored for a half curve as the directivity window draws it
        /// </summary>
        public void ShowDirectivityCurve(ImageCurveInfo info)
        {
            Series series = new Series(info.curveF.ToString("f2"));
            series.ChartType = SeriesChartType.Polar;
            series.Color = info.curveColor;
            int len = info.curveX.Length;
            // For a left half, the mirrored points come first, from the last angle back to index
            // 1, so the angle-0 point is not doubled: angles 0, 90, 180 give the path 180, 270, 0,
            // 90, 180.
            if (info.curveType == CurveType.TYPE_LEFT)
            {
                for (int i = len - 1; i > 0; i--) series.Points.AddXY(360f - info.curveX[i], info.curveY[i]);
            }
            for (int i = 0; i < len; i++) series.Points.AddXY(info.curveX[i], info.curveY[i]);
            if (info.curveType == CurveType.TYPE_CYCLE)
            {
                // A full circle is closed by repeating its first point.
                series.Points.AddXY(info.curveX[0], info.curveY[0]);
            }
            else if (info.curveType == CurveType.TYPE_RIGHT)
            {
                // For a right half, the mirror is appended after the measured side: 0, 90, 180
                // becomes 0, 90, 180, 180, 270, 360, ending where it began.
                for (int i = len - 1; i >= 0; i--) series.Points.AddXY(360f - info.curveX[i], info.curveY[i]);
            }
            chartImage.Series.Add(series);
            m_listCurve.Add(info);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                // The whole client area is drawn into one bitmap, so the chart and legend end up
                // in the same image.
                using (Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(BackColor);
                        using (Bitmap chart = new Bitmap(chartImage.Width, chartImage.Height))
                        {
                            // The chart is rendered through DrawToBitmap and pasted at its own
                            // location, rather than captured from the screen.
                            chartImage.DrawToBitmap(chart, new Rectangle(0, 0, chart.Width, chart.Height));
                            g.DrawImage(chart, chartImage.Location);
                        }
                        // Legend: one line per curve, colour and frequency.
                        using (Font font = new Font("Microsoft Sans Serif", 10))
                        {
                            for (int i = 0; i < m_listCurve.Count; i++)
                            {
                                ImageCurveInfo info = m_listCurve[i];
                                // Rows are 22 px apart, starting at y = 30; the colour line sits 9
                                // px lower so it lines up with the text.
                                int y = 30 + i * 22;
                                using (Pen pen = new Pen(info.curveColor, 3)) g.DrawLine(pen, 780, y + 9, 810, y + 9);
                                // For example, 1500 Hz reads "1.5kHz" and 125 Hz reads "125Hz".
                                string text = info.curveF >= 1000 ? (info.curveF / 1000).ToString("0.##") + "kHz" : info.curveF.ToString("0.##") + "Hz";
                                g.DrawString(text, font, Brushes.White, 818, y);
                            }
                        }
                    }
                    bmp.Save(m_file, ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("FormImage.cs/OnShown() Exception:{0}{1}", Environment.NewLine, ex));
            }
            // Runs after a failure as well, so the window never stays open.
            Close();
        }
    }
}
