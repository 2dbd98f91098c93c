/*
 * Runs a reverberation-time measurement, shows it per octave band, and keeps saved captures. Start
 * arms capture in RTProcess, and for the sweep mode it also plays a pink sweep. A 100 ms timer
 * then polls the process, refreshes the background-noise row while capture is allowed, and once
 * capture ends computes the result, fills the grid and draws the "current" curve. Saved .ertf
 * files are listed as controls in plCapList. Toggling one of those controls adds or removes its
 * curve and loads its values into the grid. _instance and IsRunning tie the form's lifetime to the
 * running measurement, and closing stops it.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.RT
{
    /// <summary>
    /// 混响时间测量：扫频或脉冲激励，按倍频程显示 T20/T30，抓取结果保存为 .ertf
    /// </summary>
    public partial class FormRT : FormBase
    {
        /// <summary>
        /// Set by the constructor and cleared in FormClosing, so Instance is null once the form has
        /// closed.
        /// </summary>
        private static FormRT _instance;
        public static FormRT Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 测量进行中
        /// </summary>
        public bool IsRunning { get; private set; }

        public bool m_isStartRename = false;

        /// <summary>
        /// 最近一次测量结果；SSQE 模式下点击确定后由调用者读取
        /// </summary>
        public ReverbTime reverbTime;

        //显示顺序 63 … 8k，值为测量结果中的下标（63Hz 在结果中排最后）
        private static readonly int[] BandOrder = { 7, 0, 1, 2, 3, 4, 5, 6 };
        private static readonly string[] BandNames = { "63", "125", "250", "500", "1k", "2k", "4k", "8k" };
        private const string CurrentSeries = "当前测量";

        /// <summary>
        /// True when the form is opened for evaluation. Only then is btnApply shown, which lets the
        /// caller take reverbTime.
        /// </summary>
        private readonly bool m_isSoundEvaluation;
        private readonly RTSignalGeneratorProcess generator = new RTSignalGeneratorProcess();
        /// <summary>
        /// Milliseconds since the last noise refresh, advanced by the timer interval on each tick
        /// that does noise work.
        /// </summary>
        private int elapsed;
        /// <summary>
        /// Guards timerRT_Tick against re-entry. The awaits inside it yield to the message loop
        /// while the timer keeps firing.
        /// </summary>
        private bool computing;

        public FormRT(bool isSSQE)
        {
            InitializeComponent();
            // tableLayoutPanel1, lbTitle and SetTitleLeft come from FormBase. The panel is sent
            // back so the designer controls stay on top.
            tableLayoutPanel1.SendToBack();
            lbTitle.Text = "混响时间";
            SetTitleLeft();
            _instance = this;
            m_isSoundEvaluation = isSSQE;
            btnApply.Visible = isSSQE;

            InitChart();
            InitResultGrid();
            // Only channels that are both selected and inputs are offered. The key is the device
            // channel number and the text shows the logical channel number.
            List<KeyValuePair<string, string>> channelSource = new List<KeyValuePair<string, string>>();
            foreach (ChanelInfo info in GlobalConfig.instance.ChanelInfos)
            {
                if (info.IsSelected && info.IsIn)
                {
                    channelSource.Add(new KeyValuePair<string, string>(info.DeviceChannelNO, string.Format("通道{0}", info.ChannelNO)));
                }
            }
            ucRTChannel.MeasureChannelSource = channelSource;
            ucRTChannel.SetChannelIndex(0);
            LoadCaptureList();
        }

        private void InitChart()
        {
            Axis axisX = chartRT.ChartAreas[0].AxisX;
            for (int i = 0; i < BandNames.Length; i++)
            {
                //标签居中于 0 与 ToPosition 之间，即 x = i + 1
                axisX.CustomLabels.Add(new CustomLabel { ToPosition = (i + 1) * 2, Text = BandNames[i], GridTicks = GridTickTypes.TickMark });
            }
            // The title is fixed when the form is built, but ShownValue reads the setting on every
            // call.
            chartRT.Titles.Add(new Title { Text = ThresholdName() + " (s)", ForeColor = Color.White });
        }

        /// <summary>
        /// Grid layout: column 0 holds the row name and columns 1–8 hold the bands in BandNames
        /// order. Row 0 is T20, row 1 is T30 and row 2 is noise, and the Show methods write by
        /// these indexes.
        /// </summary>
        private void InitResultGrid()
        {
            dgvResult.Columns.Add("name", "Hz");
            foreach (string band in BandNames)
            {
                dgvResult.Columns.Add(band, band);
            }
            dgvResult.Rows.Add("T20 (s)");
            dgvResult.Rows.Add("T30 (s)");
            dgvResult.Rows.Add("噪声 (dB)");
            foreach (DataGridViewColumn column in dgvResult.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 设置中选择的 T20/T30 决定曲线显示哪一个
        /// </summary>
        private static string ThresholdName()
        {
            return GlobalConfig.instance.RT_SignalThreshold == GlobalConfig.RT_Threshold.T20 ? "T20" : "T30";
        }

        private static float ShownValue(SignalReverb band)
        {
            return GlobalConfig.instance.RT_SignalThreshold == GlobalConfig.RT_Threshold.T20 ? band.t20 : band.t30;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The same button stops a running measurement.
            if (IsRunning)
            {
                StopMeasure();
                lbState.Text = "测量已停止";
                return;
            }
            SoundDeviceInfo output = GlobalConfig.instance.OutputAudioCard.FirstOrDefault(t => t.IsSelected);
            // A measuring device is needed in both modes. An output card is needed only for the
            // sweep, because pulse mode plays nothing.
            if (RTProcess.Instance.MeasureDeviceKey == null || (rbSweep.Checked && output == null))
            {
                MessageForm.Show("请选择声卡！", false);
                return;
            }
            RTProcess process = RTProcess.Instance;
            process.TestType = rbSweep.Checked ? RTTestType.Sweep : RTTestType.Pulse;
            process.InitRT();
            process.OldRTA = process.RTA;
            process.MeasureAudio.Clear();
            process.RtaAudio.Clear();
            // Takes a snapshot of the selected input channels into a new list.
            process.Chanels = new List<ChanelInfo>(GlobalConfig.instance.ChanelInfos.Where(t => t.IsSelected && t.IsIn));
            // Creates RT/Audio under the capture path, which may already exist, before capture
            // starts.
            Directory.CreateDirectory(Path.Combine(GlobalConfig.instance.CapturePath, "RT", "Audio"));
            process.StartCapture();
            process.AllowCapture(true);
            if (process.TestType == RTTestType.Sweep)
            {
                generator.SetProcess(process);
                generator.SetSoundDeviceInfo(output);
                // Converts the dB volume setting to a linear gain. Example: -6 dB gives 10^(-0.3)
                // ≈ 0.501. The length argument is the duration setting times 1024, so a setting of
                // 8 gives 8192.
                generator.SetSignal(EnumSignalType.PinkSweep, (float)Math.Pow(10, GlobalConfig.instance.Rt_SweepVolume / 20.0),
                    Convert.ToInt32(GlobalConfig.instance.RT_SweepDuration) * 1024, process.playNum);
                generator.StartPlay();
            }
            IsRunning = true;
            elapsed = 0;
            // Locks the channel and mode choice until StopMeasure re-enables it.
            ucRTChannel.ChannelSelectEnabled = rbSweep.Enabled = rbPulse.Enabled = false;
            btnStart.Text = "停止测量";
            lbState.Text = process.TestType == RTTestType.Sweep ? "正在播放扫频信号…" : "等待脉冲信号…";
            timerRT.Start();
        }

        private void StopMeasure()
        {
            // The timer is stopped first so that no tick runs against a capture being torn down.
            timerRT.Stop();
            RTProcess.Instance.AllowCapture(false);
            RTProcess.Instance.StopCapture();
            // Relies on TestType still being the mode set at start, so the generator is stopped
            // only after a sweep.
            if (RTProcess.Instance.TestType == RTTestType.Sweep)
            {
                generator.StopPlay();
            }
            IsRunning = false;
            ucRTChannel.ChannelSelectEnabled = rbSweep.Enabled = rbPulse.Enabled = true;
            btnStart.Text = "开始测量";
        }

        private async void timerRT_Tick(object sender, EventArgs e)
        {
            if (computing) return;
            RTProcess process = RTProcess.Instance;
            ucRTChannel.Volume = process.GetVolume(process.MeasureDeviceKey);
            // An overdrive check aborts the measurement before any computation.
            if (process.IsCheckOverdrive)
            {
                StopMeasure();
                MessageForm.Show("信号过载，请降低音量后重新测量！", false);
                return;
            }
            computing = true;
            try
            {
                if (process.GetAllowCapture())
                {
                    //背景噪声按设置的平均时间刷新
                    elapsed += timerRT.Interval;
                    // Example: an average time of 1000 ms refreshes the noise every 10 ticks. The
                    // refresh is also held off while a pulse or sweep is being checked. elapsed is
                    // reset only when a refresh actually runs.
                    if (elapsed < Convert.ToInt32(GlobalConfig.instance.RT_NoiseAverageTime) || process.IsCheckPulse || process.IsCheckSweep) return;
                    elapsed = 0;
                    float[] rta = new float[8], max = new float[8];
                    // A return value of 0 means success. Only then does the previous RTA move to
                    // OldRTA and the new band levels replace it.
                    if (await process.ReverbRTA(rta, rta.Length, Convert.ToInt32(GlobalConfig.instance.FFTPoints), max) == 0)
                    {
                        process.OldRTA = process.RTA;
                        process.RTA = rta;
                        ShowNoise(rta);
                    }
                    return;
                }
                //采集完成，计算混响时间
                timerRT.Stop();
                lbState.Text = "正在计算…";
                float[] audio = process.MeasureAudio.ToArray();
                // A sweep passes its play count and a pulse passes 0.
                int res = await process.GetRT(audio, audio.Length, process.TestType == RTTestType.Sweep ? process.playNum : 0);
                // Stops capture whether or not GetRT succeeded.
                StopMeasure();
                if (res != 0)
                {
                    lbState.Text = "测量失败";
                    return;
                }
                reverbTime = process.reverbTime;
                ShowResult(reverbTime, process.RTA);
                ShowSeries(CurrentSeries, reverbTime, Color.FromArgb(6, 191, 141));
                lbState.Text = "测量完成";
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormRT.cs/timerRT_Tick() Exception:{0}{1}", Environment.NewLine, ex));
            }
            finally
            {
                computing = false;
            }
        }

        private void ShowNoise(float[] rta)
        {
            for (int i = 0; i < BandOrder.Length; i++)
            {
                // A band index beyond the array length shows "--". Example: a 7-element rta leaves
                // 63 Hz (index 7) as "--".
                dgvResult.Rows[2].Cells[i + 1].Value = BandOrder[i] < rta.Length ? rta[BandOrder[i]].ToString("f1") : "--";
            }
        }

        private void ShowResult(ReverbTime rt, float[] rta)
        {
            for (int i = 0; i < BandOrder.Length; i++)
            {
                // Reads reverb indexes 0–7, so rt.reverb must hold at least 8 bands. A value of 0
                // or less means no result and is shown as "--".
                SignalReverb band = rt.reverb[BandOrder[i]];
                dgvResult.Rows[0].Cells[i + 1].Value = band.t20 > 0 ? band.t20.ToString("f2") : "--";
                dgvResult.Rows[1].Cells[i + 1].Value = band.t30 > 0 ? band.t30.ToString("f2") : "--";
            }
            // A null rta leaves the noise row as it was.
            if (rta != null) ShowNoise(rta);
        }

        /// <summary>
        /// 按倍频程画出一条混响时间曲线，同名曲线先移除
        /// </summary>
        private void ShowSeries(string name, ReverbTime rt, Color color)
        {
            HideSeries(name);
            Series series = new Series(name) { ChartType = SeriesChartType.FastLine, Color = color };
            for (int i = 0; i < BandOrder.Length; i++)
            {
                float value = ShownValue(rt.reverb[BandOrder[i]]);
                // A value of 0 or less becomes an empty point, so the line has a gap there instead
                // of dropping to zero.
                series.Points.Add(new DataPoint(i + 1, value) { IsEmpty = value <= 0 });
            }
            chartRT.Series.Add(series);
        }

        private void HideSeries(string name)
        {
            Series old = chartRT.Series.FindByName(name);
            if (old != null) chartRT.Series.Remove(old);
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (IsRunning) return;
            // The name has second resolution, so two captures within one second get the same name.
            string fileName = "RT_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".ertf";
            // A false return means there was nothing to save.
            if (!RTProcess.Instance.SaveDataToFile(fileName, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()))
            {
                MessageForm.Show("暂无测试数据！", false);
                return;
            }
            // After the reload the new file's control is found by name and toggled visible through
            // its click handler. If no control has that name, the null-conditional call does
            // nothing.
            LoadCaptureList();
            (plCapList.Controls[fileName] as UCRTCaptureList)?.pbVisible_Click(null, null);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "混响时间文件|*.ertf", Multiselect = true };
            if (dlg.ShowDialog() != DialogResult.OK) return;
            string rtPath = Path.Combine(GlobalConfig.instance.CapturePath, "RT");
            Directory.CreateDirectory(rtPath);
            foreach (string file in dlg.FileNames)
            {
                // Each file is checked by deserializing it. Files that fail are reported and
                // skipped.
                if (ReadCapture(file) == null)
                {
                    MessageForm.Show("文件格式错误：" + Path.GetFileName(file), false);
                    continue;
                }
                string target = Path.Combine(rtPath, Path.GetFileName(file));
                // Copying a file onto itself throws, so a file already in the RT folder is left in
                // place. Other files overwrite any file with the same name.
                if (Path.GetFullPath(file) != Path.GetFullPath(target)) File.Copy(file, target, true);
            }
            LoadCaptureList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<UCRTCaptureList> selected = plCapList.Controls.OfType<UCRTCaptureList>().Where(t => t.Selected).ToList();
            if (selected.Count == 0)
            {
                MessageForm.Show("请先选择要删除的数据！", false);
                return;
            }
            FormMessage confirm = new FormMessage("删除", "确定删除选中的 " + selected.Count + " 条数据？");
            confirm.ShowDialog();
            // FormMessage marks confirmation through IsAccessible, the same flag btnApply sets on
            // this form.
            if (!confirm.IsAccessible) return;
            foreach (UCRTCaptureList uc in selected)
            {
                // ChannelName holds the file name, so it serves as both the file to delete and the
                // series name.
                File.Delete(Path.Combine(GlobalConfig.instance.CapturePath, "RT", uc.ChannelName));
                HideSeries(uc.ChannelName);
                plCapList.Controls.Remove(uc);
                uc.Dispose();
            }
            // Re-lays out the remaining controls at 34 px spacing.
            LoadCaptureList();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Requires at least 8 bands, the same indexes ShowResult reads.
            if (reverbTime == null || reverbTime.reverb == null || reverbTime.len < 8)
            {
                MessageForm.Show("暂无测试数据！", false);
                return;
            }
            // IsAccessible = true signals acceptance to the caller before the form closes.
            this.IsAccessible = true;
            this.Close();
        }

        private static RTSaveFileInfo ReadCapture(string file)
        {
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    // Returns null for any read or deserialization error, or for content that is
                    // not an RTSaveFileInfo.
                    return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() }.Deserialize(stream) as RTSaveFileInfo;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormRT.cs/ReadCapture() Exception:{0}{1}", Environment.NewLine, ex));
                return null;
            }
        }

        /// <summary>
        /// 装载 RT 目录下的 .ertf 抓取列表，已显示的保持不变
        /// </summary>
        private void LoadCaptureList()
        {
            string rtPath = Path.Combine(GlobalConfig.instance.CapturePath, "RT");
            if (!Directory.Exists(rtPath)) return;
            int i = 0;
            // Files are ordered by creation time. Controls that already exist are only
            // repositioned and are not re-read. Unreadable files are skipped and take no slot.
            foreach (string file in Directory.GetFiles(rtPath, "*.ertf").OrderBy(t => File.GetCreationTime(t)))
            {
                string name = Path.GetFileName(file);
                UCRTCaptureList uc = plCapList.Controls[name] as UCRTCaptureList;
                if (uc == null)
                {
                    RTSaveFileInfo info = ReadCapture(file);
                    if (info == null) continue;
                    uc = new UCRTCaptureList
                    {
                        Name = name,
                        ChannelName = name,
                        ChannelNo = name,
                        ChannelColor = info.LineColor,
                        reverbTime = info.reverbTime,
                        RTA = info.RTA,
                        MaxValue = info.MaxValue
                    };
                    uc.IsVisible = false;
                    uc.MyVisibleChange += ucRTCaptureList_MyVisibleChange;
                    plCapList.Controls.Add(uc);
                }
                // AutoScrollPosition.Y is zero or negative when the panel is scrolled, so this
                // converts to scrolled coordinates. Example: scrolled 68 px, item 2 lands at 68 −
                // 68 = 0.
                uc.Location = new Point(0, i * 34 + plCapList.AutoScrollPosition.Y);
                i++;
            }
        }

        private void ucRTCaptureList_MyVisibleChange(object sender, EventArgs e)
        {
            UCRTCaptureList uc = (UCRTCaptureList)sender;
            // Always removes the old curve first, so a capture has at most one series. Its values
            // are re-added only when it is visible.
            HideSeries(uc.ChannelName);
            if (uc.IsVisible)
            {
                ShowSeries(uc.ChannelName, uc.reverbTime, uc.ChannelColor);
                // Overwrites the grid with the capture's stored values.
                ShowResult(uc.reverbTime, uc.RTA);
            }
        }

        private void FormRT_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsRunning) StopMeasure();
            _instance = null;
        }
    }
}
