/*
 * Renders a sound-insulation result as a report picture and writes it to a JPEG file. A caller
 * sets the target path with InitImage and fills the page with ShowInsulationCurve before the form
 * is shown. The Shown handler then paints the whole form, child controls included, into one
 * bitmap, saves it and closes the form. AddInsulationSeries is static, so the same curve and
 * reference line can be added to another chart.
 */
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.SI
{
    /// <summary>
    /// 隔声报告图片：曲线、数据表和单值评价量，显示后保存为jpg并关闭
    /// </summary>
    public partial class FormSIImage : Form
    {
        /// <summary>
        /// Target JPEG path; it must be set by InitImage before the form is shown, because the
        /// Shown handler saves to it.
        /// </summary>
        private string m_imageFile;

        public FormSIImage()
        {
            InitializeComponent();
        }

        public void InitImage(string imageFile)
        {
            m_imageFile = imageFile;
        }

        /// <summary>
        /// 按类型(D/Dn/DnT/R')显示隔声曲线
        /// </summary>
        public void ShowInsulationCurve(InsulationBaseInfo info, EnumInsulationType type, InsulationReportInfo result)
        {
            lbInfo.Text = $"声源室体积：{info.volume_sourceRoom} m³    接收室体积：{info.volume_recvRoom} m³    面积：{info.size_insulation} m²    日期：{info.date}";
            // The length of the values array decides the band range: it selects the centre
            // frequencies, and the loop stops at the shorter of the two arrays.
            float[] values = GetValues(type, result, out _, out string name);
            float[] fre = GetFrequency(values.Length);
            // The second column takes the quantity name, e.g. "DnT/dB".
            dgvData.Columns[1].HeaderText = name + "/dB";
            for (int i = 0; i < values.Length && i < fre.Length; i++)
            {
                dgvData.Rows.Add(fre[i], values[i].ToString("F1"));
            }
            AddInsulationSeries(chart, type, result);
            InsulationDatas d = result.datas100_3150;
            // Rows are in D, Dn, DnT, R' order and are picked by the enum's integer value, so this
            // table depends on that enum order; all four use the 100~3150 Hz single-number values.
            float[][] ratings = new float[][] { new[] { d.Dw, d.Dw_C, d.Dw_Ctr }, new[] { d.Dnw, d.Dnw_C, d.Dnw_Ctr }, new[] { d.DnTw, d.DnTw_C, d.DnTw_Ctr }, new[] { d.Rw, d.Rw_C, d.Rw_Ctr } };
            float[] r = ratings[(int)type];
            lbRating.Text = $"单值评价量：{name}w(C;Ctr) = {r[0]}({r[1]};{r[2]}) dB";
        }

        /// <summary>
        /// 添加隔声曲线和参考曲线(D无参考曲线)
        /// </summary>
        public static void AddInsulationSeries(Chart chart, EnumInsulationType type, InsulationReportInfo result)
        {
            float[] values = GetValues(type, result, out float[] standard, out string name);
            float[] fre = GetFrequency(values.Length);
            Series series = new Series(name) { ChartType = SeriesChartType.FastLine, Color = Color.FromArgb(50, 196, 150) };
            Series seriesStd = new Series(name + "参考曲线") { ChartType = SeriesChartType.FastLine, Color = Color.FromArgb(231, 152, 0) };
            // standard is read with the same index as values, so it must line up with the full
            // frequency list, not start at 100 Hz; only entries whose frequency lies in 100..3150
            // Hz are plotted.
            for (int i = 0; i < values.Length && i < fre.Length; i++)
            {
                series.Points.AddXY(fre[i], values[i]);
                // 参考曲线只在100~3150Hz有值
                if (standard != null && fre[i] >= 100 && fre[i] <= 3150) seriesStd.Points.AddXY(fre[i], standard[i]);
            }
            chart.Series.Add(series);
            // D has no reference curve, so its empty reference series is never added.
            if (standard != null) chart.Series.Add(seriesStd);
        }

        /// <summary>
        /// Any type other than Dn, Dnt and R falls to D, which has no reference curve.
        /// </summary>
        private static float[] GetValues(EnumInsulationType type, InsulationReportInfo result, out float[] standard, out string name)
        {
            switch (type)
            {
                case EnumInsulationType.Dn:
                    standard = result.DnStandard; name = "Dn";
                    return result.Dn;
                case EnumInsulationType.Dnt:
                    standard = result.DntStandard; name = "DnT";
                    return result.Dnt;
                case EnumInsulationType.R:
                    standard = result.RStandard; name = "R'";
                    return result.R;
                default:
                    standard = null; name = "D";
                    return result.D;
            }
        }

        /// <summary>
        /// 由频带数得到1/3倍频程中心频率：16(100~3150)、18(100~5000)、19(50~3150)、21(50~5000)
        /// </summary>
        private static float[] GetFrequency(int len)
        {
            // Example: 19 bands gives SIProcess.MinFrequency up to 3150 Hz; a count outside the
            // four listed, such as 17, falls back to 100..3150 Hz.
            float min = len == 19 || len == 21 ? SIProcess.MinFrequency : 100;
            float max = len == 18 || len == 21 ? SIProcess.MaxFrequency : 3150;
            return SIProcess.Instance.GetFrequency(min, max);
        }

        private void FormSIImage_Shown(object sender, EventArgs e)
        {
            // Clearing the selection keeps a highlighted cell out of the picture; DoEvents lets
            // pending layout and painting finish before the capture.
            dgvData.ClearSelection();
            Application.DoEvents();
            // The folder of the target file is created first so the save cannot fail for a missing
            // directory.
            Directory.CreateDirectory(Path.GetDirectoryName(m_imageFile));
            using (Bitmap bmp = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    DrawControl(this, g, Point.Empty);
                }
                bmp.Save(m_imageFile, ImageFormat.Jpeg);
            }
            // The form exists only to produce the image, so it closes once the file is written.
            this.Close();
        }

        /// <summary>
        /// 绘制控件及其子控件（Mono的DrawToBitmap只绘制控件本身）
        /// </summary>
        private static void DrawControl(Control control, Graphics g, Point offset)
        {
            using (Bitmap bmp = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                g.DrawImage(bmp, offset);
            }
            // Children are drawn from the last index to the first; in WinForms a lower index lies
            // higher in the z-order, so controls on top are painted last and cover those beneath.
            // A hidden child is skipped together with all its descendants, and each child's
            // Left/Top is added to the running offset to place it in form coordinates.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible) DrawControl(child, g, new Point(offset.X + child.Left, offset.Y + child.Top));
            }
        }
    }
}
