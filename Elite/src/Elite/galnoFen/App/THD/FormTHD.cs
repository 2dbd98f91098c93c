/*
 * Runs a stepped-sine distortion measurement through the THDProcess singleton and plots each
 * result as percent against frequency. On load the form lists the input channels that are both
 * selected and inputs, measures on the first one, starts capture, and lists the saved captures.
 * The 100 ms timer refreshes the level meter and ends a measurement. The timer treats the button
 * text "停止测量" as the sign that a measurement is running; once the process reports it is no longer
 * measuring, the timer stops it and draws the result. Saved captures appear as list items whose
 * file name is also the name of their chart series. Showing an item loads its file and draws it;
 * hiding it removes the series. Closing the form stops the timer and the capture.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.THD
{
    /// <summary>
    /// 失真测量：输出步进正弦，采集测量通道，显示各频率的总谐波失真；捕获保存为 .edf
    /// </summary>
    public partial class FormTHD : frmBaseUI
    {
        /// <summary>
        /// Set by the constructor and cleared in FormTHD_FormClosing, so Instance is null whenever
        /// no form is open.
        /// </summary>
        private static FormTHD _instance = null;
        public static FormTHD Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 听音评价(SSQE)打开时选中的捕获，IsAccessible 为 true 时有效
        /// </summary>
        public UCTHDCaptureList m_thdCapture = null;
        public bool m_isStartRename = false;
        private bool m_isSoundEvaluation = false;
        /// <summary>
        /// Series name of the live result; ShowTHDCurve reuses a series with this name, so each new
        /// measurement replaces the previous curve.
        /// </summary>
        private const string MeasureLineName = "THD";
        /// <summary>
        /// Drag state: mouseOff is the negated cursor offset inside the header at left-button down,
        /// and leftFlag is true until mouse up.
        /// </summary>
        private Point mouseOff;
        private bool leftFlag;

        /// <summary>
        /// isSSQE turns on the mode in which btnSave_Click offers the saved capture as evaluation
        /// data.
        /// </summary>
        public FormTHD(bool isSSQE)
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            _instance = this;
            m_isSoundEvaluation = isSSQE;
            InitChartTHD();

            // 绑定数据源会选中第一项，先记下当前频程
            string band = THDProcess.Instance.CurrentOctaveBand.BandWidth.ToString();
            List<KeyValuePair<string, string>> init = new List<KeyValuePair<string, string>>();
            init.Add(new KeyValuePair<string, string>("1", "1/1 倍频程"));
            init.Add(new KeyValuePair<string, string>("3", "1/3 倍频程"));
            cbBanding.DisplayMember = "Value";
            cbBanding.ValueMember = "Key";
            cbBanding.DataSource = init;
            // Restores the remembered band, for example "3" puts the combo back on "1/3 倍频程".
            cbBanding.SelectedValue = band;
        }

        /// <summary>
        /// X is measured in label units. Each label spans FromPosition 0 to ToPosition 2i, so it is
        /// centred at i; "1k" (i = 7) spans 0..14 and sits at 7. A grid interval of 0.333 draws
        /// three grid lines per label step.
        /// </summary>
        private void InitChartTHD()
        {
            ChartArea area = chartTHD.ChartAreas[0];
            Axis axisX = area.AxisX;
            axisX.Minimum = 1.322;
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = Color.FromArgb(60, 60, 70);
            axisX.MajorTickMark.Enabled = false;
            string[] labels = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < labels.Length; i++)
            {
                // 标签 i 落在 x = i
                axisX.CustomLabels.Add(new CustomLabel() { GridTicks = GridTickTypes.TickMark, ToPosition = i * 2, Text = labels[i] });
            }

            // THD 以百分比显示在对数坐标上：0.01% .. 100%
            Axis axisY = area.AxisY;
            axisY.IsLogarithmic = true;
            axisY.Minimum = 0.01;
            axisY.Maximum = 100;
            axisY.MajorGrid.LineColor = Color.FromArgb(60, 60, 70);
            axisY.MajorTickMark.Enabled = false;
            // ShowTHDCurve has already multiplied the ratios by 100, so the axis values are
            // percentages.
            axisY.LabelStyle.Format = "{0.##}%";
        }

        private void FormTHD_Load(object sender, EventArgs e)
        {
            List<KeyValuePair<string, string>> channelSource = new List<KeyValuePair<string, string>>();
            foreach (ChanelInfo info in GlobalConfig.instance.ChanelInfos)
            {
                // Only channels that are both selected and inputs are offered. The key is the
                // device channel number and the text shows "通道" plus the channel number.
                if (info.IsSelected && info.IsIn)
                {
                    channelSource.Add(new KeyValuePair<string, string>(info.DeviceChannelNO, string.Format("通道{0}", info.ChannelNO)));
                }
            }
            ucTHDChannel1.MeasureChannelSource = channelSource;
            ucTHDChannel1.SetChannelIndex(0);
            // With no channels, SetChannel is never called; MeasureDeviceKey then stays as it was,
            // and btnStart_Click refuses to start while it is empty.
            if (channelSource.Count > 0)
            {
                THDProcess.Instance.SetChannel(channelSource[0].Key);
            }
            // Capture runs for the form's whole life and feeds the level meter; StopCapture in
            // FormTHD_FormClosing ends it.
            THDProcess.Instance.StartCapture();
            LoadCaptureList();
            timerMeasure.Interval = 100;
            timerMeasure.Start();
        }

        private void cbBanding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a string value passes, so SetBandWidth gets 1 or 3 from the combo's keys.
            if (cbBanding.SelectedValue is string band)
            {
                THDProcess.Instance.CurrentOctaveBand.SetBandWidth(Convert.ToInt32(band));
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The same button starts and stops. A running measurement is stopped here without
            // computing a curve.
            if (THDProcess.Instance.IsMeasuring)
            {
                THDProcess.Instance.StopMeasure();
                SetMeasuring(false);
                return;
            }
            if (string.IsNullOrEmpty(THDProcess.Instance.MeasureDeviceKey))
            {
                MessageForm.Show("请选择测量通道！", false);
                return;
            }
            // The first selected output card plays the sine. A missing card and a false return
            // from StartMeasure both show the same message.
            SoundDeviceInfo output = GlobalConfig.instance.OutputAudioCard.FirstOrDefault(t => t.IsSelected);
            if (output == null || !THDProcess.Instance.StartMeasure(output))
            {
                MessageForm.Show("请选择声卡！", false);
                return;
            }
            SetMeasuring(true);
        }

        private void SetMeasuring(bool measuring)
        {
            // The button text doubles as the flag that timerMeasure_Tick reads, so it must change
            // together with the measuring state.
            btnStart.Text = measuring ? "停止测量" : "开始测量";
            ucTHDChannel1.ChannelSelectEnabled = !measuring;
            cbBanding.Enabled = !measuring;
            // Channel, band and saving are locked while a measurement runs.
            btnSave.Enabled = !measuring;
        }

        private void timerMeasure_Tick(object sender, EventArgs e)
        {
            THDProcess process = THDProcess.Instance;
            if (!string.IsNullOrEmpty(process.MeasureDeviceKey))
            {
                // The meter bottoms out at -90, for example a reading of -120 shows as -90.
                ucTHDChannel1.Volume = Math.Max(-90, process.GetVolume(process.MeasureDeviceKey));
            }
            // 采集够长度：停止播放，计算并显示
            if (btnStart.Text == "停止测量" && !process.IsMeasuring)
            {
                process.StopMeasure();
                SetMeasuring(false);
                // A curve is drawn only when the capture is complete and GetTHD returns 0.
                // Otherwise the measurement ends with no new curve and the old one stays.
                if (process.IsCaptureFinished() && process.GetTHD() == 0)
                {
                    ShowTHDCurve(MeasureLineName, process.THD, Color.FromArgb(6, 191, 141));
                }
            }
        }

        /// <summary>
        /// 画一条 THD 曲线（Y 为比值，按百分比显示）
        /// </summary>
        private void ShowTHDCurve(string name, List<PointF> thd, Color color)
        {
            // A series is found or created by name, and its points are cleared and refilled, so
            // redrawing a name replaces its curve.
            Series series = chartTHD.Series.FindByName(name);
            if (series == null)
            {
                series = new Series(name) { ChartType = SeriesChartType.FastLine, ChartArea = chartTHD.ChartAreas[0].Name };
                chartTHD.Series.Add(series);
            }
            series.Color = color;
            series.Points.Clear();
            foreach (PointF p in thd)
            {
                // Maps the frequency to the axis position of the band that is currently chosen.
                float x = THDProcess.Instance.CurrentOctaveBand.GetDecimalX(p.X);
                // The ratio becomes a percent, for example 0.005 becomes 0.5.
                float y = p.Y * 100f;
                // 对数坐标放不下 0：不画这一点
                if (y > 0)
                {
                    series.Points.Add(new DataPoint(x, y));
                }
            }
        }

        private void RemoveCurve(string name)
        {
            Series series = chartTHD.Series.FindByName(name);
            if (series != null)
            {
                chartTHD.Series.Remove(series);
            }
        }

        /// <summary>
        /// 装载 THD 目录下的捕获
        /// </summary>
        private void LoadCaptureList()
        {
            // Items are found by control Name, which is the file name. Existing items are reused
            // and only new files get a control. Every listed item is then placed 34 px below the
            // previous one. Items whose files are no longer listed are not removed here;
            // miCaptureDelete_Click removes them itself.
            int i = 0;
            foreach (THDSaveFileInfo item in THDProcess.Instance.GetCaptrueList())
            {
                UCTHDCaptureList uc = plCapList.Panel.Controls[item.Filename] as UCTHDCaptureList;
                if (uc == null)
                {
                    uc = new UCTHDCaptureList();
                    uc.Name = item.Filename;
                    uc.ChannelName = item.Filename;
                    uc.ChannelNo = item.Filename;
                    uc.ChannelColor = item.LineColor;
                    uc.THDInfo = item.THD;
                    uc.BackColor = Color.Transparent;
                    uc.MyVisibleChange += new EventHandler(ucCaptureList_MyVisibleChange);
                    uc.ContextMenuStrip = muCaptureList;
                    plCapList.Panel.Controls.Add(uc);
                }
                uc.SetBounds(0, i * 34, 152, 32);
                i++;
            }
        }

        private void ucCaptureList_MyVisibleChange(object sender, EventArgs e)
        {
            UCTHDCaptureList uc = (UCTHDCaptureList)sender;
            if (uc.IsVisible)
            {
                // ChannelNo holds the file name, so the file is read from the THD folder under
                // CapturePath. On failure nothing is drawn.
                THDSaveFileInfo info = THDProcess.Instance.LoadDataFromFile(Path.Combine(GlobalConfig.instance.CapturePath, "THD", uc.ChannelNo));
                if (info == null)
                {
                    MessageForm.Show("打开失败！", false);
                    return;
                }
                uc.THDInfo = info.THD;
                ShowTHDCurve(uc.ChannelNo, info.THD, info.LineColor);
            }
            else
            {
                RemoveCurve(uc.ChannelNo);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            THDProcess process = THDProcess.Instance;
            if (process.THD.Count == 0)
            {
                ShowInfoTip("暂无测试数据！");
                return;
            }
            // FirstOrDefault on a key/value pair yields a pair with a null Value when no key
            // matches, so the name falls back to "THD".
            string channelName = ucTHDChannel1.MeasureChannelSource.FirstOrDefault(t => t.Key == process.MeasureDeviceKey).Value ?? "THD";
            string fileName = process.GetCaptureFileName(channelName);
            if (!process.SaveDataToFile(fileName, Application.ProductVersion))
            {
                MessageForm.Show("保存失败！", false);
                return;
            }
            // The list is reloaded so the new file gets an item, which is then switched to visible
            // to draw the saved curve.
            LoadCaptureList();
            UCTHDCaptureList uc = plCapList.Panel.Controls[fileName] as UCTHDCaptureList;
            uc.pbVisible_Click(null, null);

            if (m_isSoundEvaluation)
            {
                FormMessage form = new FormMessage("信息提示", "是否将该条数据\r\n作为评价客观数据");
                form.ShowDialog();
                // The dialog's answer is copied to this form's IsAccessible, so callers can tell
                // whether m_thdCapture was chosen.
                this.IsAccessible = form.IsAccessible;
                if (form.IsAccessible)
                {
                    m_thdCapture = uc;
                    this.Close();
                }
            }
        }

        private void miRename_Click(object sender, EventArgs e)
        {
            // SourceControl is the list item that opened the context menu.
            UCTHDCaptureList uc = muCaptureList.SourceControl as UCTHDCaptureList;
            if (uc == null)
            {
                return;
            }
            // A shown curve's series is named after the old file name, and RemoveCurve looks it up
            // by ChannelNo, so renaming is refused while the curve is shown.
            if (uc.IsVisible)
            {
                MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }
            string path = Path.Combine(GlobalConfig.instance.CapturePath, "THD");
            FormTFRename form = new FormTFRename(Path.Combine(path, uc.ChannelNo));
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.Move(Path.Combine(path, uc.ChannelNo), Path.Combine(path, form.ReName + ".edf"));
                }
                catch (Exception ex)
                {
                    // If the move fails, the item keeps its old names.
                    MessageForm.Show(ex.Message, false);
                    return;
                }
                uc.ChannelName = form.ReName;
                uc.ChannelNo = form.ReName + ".edf";
                // The control Name follows the new file name so that LoadCaptureList and
                // btnSave_Click can still find the item.
                uc.Name = form.ReName + ".edf";
            }
        }

        private void miCaptureDelete_Click(object sender, EventArgs e)
        {
            // Items ticked as selected are deleted together; if none are ticked, only the item
            // under the context menu is deleted.
            List<UCTHDCaptureList> lstDel = plCapList.Panel.Controls.OfType<UCTHDCaptureList>().Where(t => t.Selected).ToList();
            if (lstDel.Count == 0 && muCaptureList.SourceControl is UCTHDCaptureList source)
            {
                lstDel.Add(source);
            }
            if (lstDel.Count == 0)
            {
                return;
            }
            FormMessage form = new FormMessage("信息提示", "确定删除吗？");
            form.ShowDialog();
            if (form.IsAccessible == false)
            {
                return;
            }
            foreach (UCTHDCaptureList uc in lstDel)
            {
                // Each item is handled on its own, so a failure is logged and shown and the loop
                // continues with the next item.
                try
                {
                    RemoveCurve(uc.ChannelNo);
                    File.Delete(Path.Combine(GlobalConfig.instance.CapturePath, "THD", uc.ChannelNo));
                    plCapList.Panel.Controls.Remove(uc);
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error($"FormTHD.cs/miCaptureDelete_Click() Exception:{Environment.NewLine}{ex}");
                    ShowInfoTip(ex.Message);
                }
            }
            // Relays the remaining items so the gaps left by deleted ones close.
            LoadCaptureList();
        }

        public void ShowInfoTip(string text, int delay = 2000, bool floating = true) => UIMessageTip.Show(text, null, delay, floating);

        private void FormTHD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before capture ends so no tick polls a stopped process.
            timerMeasure.Stop();
            THDProcess.Instance.StopCapture();
            _instance = null;
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void pbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tableHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Location becomes the screen cursor plus this offset, which keeps the grab point
                // under the cursor. Pressing at (20, 10) inside the header with the cursor at
                // (500, 300) gives (480, 290).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void tableHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void tableHead_MouseUp(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }
    }
}
