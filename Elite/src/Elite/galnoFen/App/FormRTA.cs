/*
 * Runs a real-time spectrum view: selected sound-card channels become UcChannelPlay controls in
 * plChannel, and saved capture files under CapturePath\RTA become UCCaptureList items in
 * plCapList. Both kinds are drawn as series in chartRTA. A 150 ms thread-pool timer pulls
 * per-channel band data from RTAProcess, marshals it to the UI thread with BeginInvoke, and
 * rebuilds the points of every live series with its dB offset. Capture series are rebuilt only
 * when shown, recoloured, offset or re-banded. The order of chartRTA.Series is the z-order: the
 * last enabled series is the "front" one, and it decides whether the peak and cursor readouts
 * follow live or captured data. A 200 ms timer updates the volume meters, and an optional 500 ms
 * timer polls howl points; all three are disposed in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elite.Common.Controls;
using System.IO;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.UcControl;
using Elite.galnoFen.Business;
using System.Configuration;
using Elite.galnoFen.App.Utility;
using System.Drawing;
using Elite.galnoFen.Common;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.TF;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Sunny.UI;

namespace Elite.galnoFen.App
{
    public partial class FormRTA : frmBaseUI
    {
        /// <summary>
        /// Last constructed form, published through Instance; FormRTA_Closed sets it back to null.
        /// </summary>
        private static FormRTA _instance;
        /// <summary>
        /// Created in the constructor on the capture panel, but only registered with Application in
        /// FormRTA_Load and removed again in FormRTA_FormClosing.
        /// </summary>
        ShiftMessageFilter shiftMessageFilter;
        /// <summary>
        /// Fires TimerCallBack every 150 ms on a pool thread, starting as soon as Init runs in the
        /// constructor.
        /// </summary>
        private System.Threading.Timer timerRender;
        /// <summary>
        /// Fires TimerVolumeEvent every 200 ms on a pool thread.
        /// </summary>
        private System.Threading.Timer timerVolume;
        /// <summary>
        /// Negated press point inside the title bar; added to the screen cursor position while
        /// dragging so the grabbed point stays under the cursor.
        /// </summary>
        private System.Drawing.Point mouseOff;
        /// <summary>
        /// True between a left press and release on the title bar; only while it is set does
        /// tableHead_MouseMove move the form.
        /// </summary>
        private bool leftFlag;
        /// <summary>
        /// Howl polling timer; it exists only while noise detection is switched on and is null
        /// until the first time it is.
        /// </summary>
        public System.Threading.Timer timerHowl;

        /// <summary>
        /// Gives other code access to the open form, or null before construction and after close.
        /// </summary>
        public static FormRTA Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The constructor already subscribes OnConfigChange, so each call here adds one more
        /// subscription and the handler then runs once per subscription.
        /// </summary>
        public void AddGlobalConfig()
        {
            GlobalConfig.instance.OnConfigChange += OnConfigChange;
        }

        /// <summary>
        /// Removes one subscription; it pairs with AddGlobalConfig or with the constructor's own
        /// subscription.
        /// </summary>
        public void DelGlobalConfig()
        {
            // With no subscribers the event field is null, so there is nothing to remove.
            if (GlobalConfig.instance.OnConfigChange != null)
            {
                GlobalConfig.instance.OnConfigChange -= OnConfigChange;
            }
        }

        /// <summary>
        /// 当前图表的X坐标点的索引
        /// </summary>
        int CursorAtX = -1;
        /// <summary>
        /// Channel control that currently carries the highlight, kept so the previous one can be
        /// unhighlighted when another is selected.
        /// </summary>
        UcChannelPlay LastSelectedChannel = null;
        UCCaptureList LastSelectedCapture = null;
        /// <summary>
        /// Vertical shift added to every plotted dB value: 100 when not calibrated and -20 when
        /// calibrated. TimerCallBack, ShowFrequency, chartRTA_Paint and the capture loaders each
        /// set it again before they use it.
        /// </summary>
        int YZero = 100;
        private int ChannelColorIdx = -1;
        /// <summary>
        /// While true, ProcessCmdKey lets every key through so keyboard shortcuts do not fire
        /// during a rename.
        /// </summary>
        public bool m_isStartRename = false;

        /// <summary>
        /// The order of calls matters: InitCharRTA must create the eight Y custom labels before
        /// SetChartYRange replaces them by index, and RTAProcess must be configured before Init
        /// starts the timers that read from it.
        /// </summary>
        public FormRTA()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            // Original form size and the per-control layout tags that setControls later scales
            // from; FormRTA_Load records them again.
            X = this.Width;
            Y = this.Height;
            // Stores each child control's geometry and font size in its Tag.
            setTag(this);
            _instance = this;

            // Axis setup is done first because SetChartYRange assigns into the CustomLabels that
            // InitCharRTA adds.
            InitCharRTA();
            SetChartYRange();
            int nDeviceNO = 0;
            Int32.TryParse(ConfigurationManager.AppSettings["DeviceNO"], out nDeviceNO);
            // Drops the three series from the designer, so only series added at run time (and
            // "init" in Load) remain.
            chartRTA.Series.Clear();
            RTAProcess.Instance.IsPeakLocked = GlobalConfig.instance.RTA_IsPeakLocked;
            RTAProcess.Instance.IsPeakStarted = GlobalConfig.instance.RTA_IsPeakStarted;
            RTAProcess.Instance.PeakLockedTime = GlobalConfig.instance.RTA_PeakLockTime;
            // Starting banding value before InitRTA; the later assignment to
            // cbBanding.SelectedValue can change it through cbBanding_SelectedIndexChanged.
            RTAProcess.Instance.Banding = 12;
            RTAProcess.Instance.InitRTA();
            RTAProcess.Instance.CaptureTime = 100;
            // Binds the combo boxes and starts both timers, so callbacks may be queued before the
            // form has loaded.
            Init();

            // Keeps the controls in step with later configuration changes; FormRTA_Closed removes
            // this subscription.
            GlobalConfig.instance.OnConfigChange += OnConfigChange;

            // Combo data sources were bound in Init, so these values select items by key and raise
            // the change handlers, which push the values into RTAProcess.
            cbBanding.SelectedValue = GlobalConfig.instance.RTA_Banding;
            cbAverageTime.SelectedValue = GlobalConfig.instance.RTA_AverageTime.ToString();
            swPeakLocked.Active = GlobalConfig.instance.RTA_IsPeakLocked;
            swPeakStarted.Active = GlobalConfig.instance.RTA_IsPeakStarted;

            // When Shift is held, the filter can report a range of capture items; the handler
            // turns that into the checked set.
            shiftMessageFilter = new ShiftMessageFilter(plCapList.Panel);
            // 把在其中按住Shift会导致选中监听列表中部分通道的事件提取出来
            shiftMessageFilter.ShiftSelectEvent += ShiftMessageFilter_ShiftSelectEvent;
        }

        /// <summary>
        /// Replaces the checked set instead of adding to it. First every capture item is unchecked,
        /// then exactly the controls carried in the event's Param1 are checked.
        /// </summary>
        private void ShiftMessageFilter_ShiftSelectEvent(object sender, EventArgs e)
        {
            MyEventCtrlArgs arg = (MyEventCtrlArgs)e;
            // The cast assumes that the capture panel holds only UCCaptureList controls.
            foreach (Control element in plCapList.Panel.Controls)
            {
                ((UCCaptureList)element).Checked = false;
            }
            foreach (Control element in arg.Param1)
            {
                ((UCCaptureList)element).Checked = true;
            }
        }
        /// <summary>
        /// 配置变更时刷新对应的界面值
        /// </summary>
        /// <param name="Params"></param>
        public void OnConfigChange(string[] Params)
        {
            // Handles each changed key in turn; keys not listed here are ignored.
            foreach (var s in Params)
            {
                switch (s)
                {
                    case "RTA_Banding":
                        cbBanding.SelectedValue = GlobalConfig.instance.RTA_Banding;
                        break;
                    case "RTA_AverageTime":
                        cbAverageTime.SelectedValue = GlobalConfig.instance.RTA_AverageTime.ToString();
                        break;
                    case "RTA_IsPeakLocked":
                        swPeakLocked.Active = GlobalConfig.instance.RTA_IsPeakLocked;
                        break;
                    case "RTA_IsPeakStarted":
                        swPeakStarted.Active = GlobalConfig.instance.RTA_IsPeakStarted;
                        break;
                    case "RTA_PeakLockTime":
                        RTAProcess.Instance.PeakLockedTime = GlobalConfig.instance.RTA_PeakLockTime;
                        break;
                    // Window and weighting changes need the analyser rebuilt, not just a control
                    // updated.
                    case "RTA_WindowsType":
                        RTAProcess.Instance.InitRTA();
                        break;
                    case "RTA_WeightingType":
                        RTAProcess.Instance.InitRTA();
                        break;
                    // Calibration moves the Y labels and YZero, so SetChartYRange relabels the
                    // axis and redraws visible captures.
                    case "RTA_Calibration":
                        SetChartYRange();
                        break;
                }
            }
        }

        /// <summary>
        /// 初始化UI界面
        /// </summary>
        private void Init()
        {
            // Keys are the banding strings that Tools.getBandingValue converts into
            // RTAProcess.Banding; the values are what the list shows, with "1" shown as "Oct".
            var source = new List<KeyValuePair<string, string>>();
            source.Add(new KeyValuePair<string, string>("1", "Oct"));
            source.Add(new KeyValuePair<string, string>("1/3", "1/3"));
            source.Add(new KeyValuePair<string, string>("1/6", "1/6"));
            source.Add(new KeyValuePair<string, string>("1/12", "1/12"));
            source.Add(new KeyValuePair<string, string>("1/24", "1/24"));
            source.Add(new KeyValuePair<string, string>("1/48", "1/48"));

            // DisplayMember and ValueMember are set before DataSource, so SelectedValue returns
            // the key string.
            cbBanding.DisplayMember = "Value";
            cbBanding.ValueMember = "Key";
            cbBanding.DataSource = source;

            // Keys are the Const average values; cbAverageTime_SelectedIndexChanged parses them
            // with int.Parse, so they must be integer strings.
            source = new List<KeyValuePair<string, string>>();
            source.Add(new KeyValuePair<string, string>(Const.RTA_AverageFast, "快"));
            source.Add(new KeyValuePair<string, string>(Const.RTA_AverageMid, "中"));
            source.Add(new KeyValuePair<string, string>(Const.RTA_AverageSlow, "慢"));
            cbAverageTime.DisplayMember = "Value";
            cbAverageTime.ValueMember = "Key";
            cbAverageTime.DataSource = source;

            // Both switches show the same text at start; swPeakStarted_ValueChanged and
            // swPeakLocked_ValueChanged do not change it.
            swPeakLocked.Text = "关";
            swPeakStarted.Text = "关";

            muCaptureList.BackColor = System.Drawing.Color.FromArgb(37, 86, 70);
            muCaptureList.ForeColor = System.Drawing.Color.White;
            // A due time of 0 means the first callbacks fire at once, even before the window
            // handle exists. Until then InvokeRequired is false and the callbacks do nothing.
            timerRender = new System.Threading.Timer(TimerCallBack, null, 0, 150); //图表刷新定时器
            timerVolume = new System.Threading.Timer(TimerVolumeEvent, null, 0, 200); //音量刷新定时器
        }

        /// <summary>
        /// 图表刷新定时器的事件
        /// </summary>
        /// <param name="state"></param>
        void TimerCallBack(object state)
        {
            // octaveBand is not used below.
            var octaveBand = RTAProcess.Instance.CurrentOctaveBand.GetBandCenterFrequency();

            // 这个数据有点耗时
            var dictDatas = RTAProcess.Instance.GetRTAData();
            // Reassigned for each series inside the UI delegate.
            float fdBOffset = 0f;
            // A null result means there is no data this tick, so nothing is marshalled.
            if (dictDatas == null) return;

            // This catch only covers scheduling the delegate. Exceptions thrown inside it happen
            // later on the UI thread, outside this try.
            try
            {
                // Runs only once the window handle exists, since InvokeRequired is false before
                // that.
                if (InvokeRequired)
                {
                    // BeginInvoke does not wait, so the pool thread returns while the UI thread
                    // redraws.
                    BeginInvoke(new Action(() =>
                    {
                        // Becomes true once any live series was drawn, or once the selected
                        // channel is visible; ShowFrequency uses it to clear or fill the readouts.
                        var b = false;
                        // Every live series is cleared and refilled from dictDatas. Capture series
                        // keep their points and are skipped.
                        foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chartRTA.Series)
                        {
                            var tag = s.Tag.ToType<ChartSeriesTag>();
                            // The placeholder series added in FormRTA_Load has no channel data.
                            if (s.Name == "init")
                            {
                                continue;
                            }

                            if (tag.IsCapture)//当前显示数据为抓取的曲线
                            {
                                continue;
                            }

                            // Points are cleared before the data check, so a live channel with no
                            // data this tick shows an empty series.
                            s.Points.Clear();
                            // dictDatas is keyed by device channel number, and so are the series
                            // tags.
                            if (!dictDatas.ContainsKey(tag.DeviceChannelNo))
                            {
                                continue;
                            }

                            var fYData = dictDatas[tag.DeviceChannelNo];
                            // Fixed +7 dB is added to every live level; when calibrated, the
                            // channel's microphone offset is added on top.
                            var micConst = 7f;

                            // Writes the shared MicOffset for this channel, so after the loop it
                            // holds the value of the last channel processed, which ShowFrequency
                            // then reads.
                            if (GlobalConfig.instance.Calibration_Z.ContainsKey(tag.DeviceChannelNo))
                            {
                                GlobalConfig.instance.MicOffset = GlobalConfig.instance.Calibration_Z[tag.DeviceChannelNo];
                            }

                            // Calibrated data is shown with YZero -20 and uncalibrated data with
                            // YZero 100.
                            if (GlobalConfig.instance.IsRTACalibration)
                            {
                                YZero = -20;
                                micConst += GlobalConfig.instance.MicOffset;
                            }
                            else
                            {
                                YZero = 100;
                            }

                            // Total shift for this series. Example: user offset 2, micConst 7,
                            // YZero 100 gives 109, so a band at -60 is drawn at 49.
                            fdBOffset = RTAProcess.Instance.GetdBOffset(s.Name) + micConst + YZero;
                            // If the peak buffer's length differs from the data length (the band
                            // count changed), the series stays empty this tick so the peak arrays
                            // are never indexed past their end.
                            if (fYData.Length != RTAProcess.Instance.PeakDatas[tag.DeviceChannelNo].Length)
                            {
                                continue;
                            }

                            // Each band index i maps to a decimal X position on the log-frequency
                            // axis through the current octave band.
                            for (int i = 0; i < fYData.Length; i++)
                            {
                                var x = RTAProcess.Instance.CurrentOctaveBand.GetDecimalXByIndex(i);
                                var y0 = fYData[i] + fdBOffset;
                                s.Points.Add(new DataPoint(x, y0));

                                // Peak hold is only drawn for the selected channel's series.
                                if (RTAProcess.Instance.IsPeakLocked
                                        && RTAProcess.Instance.SelectedChannel != null
                                        && RTAProcess.Instance.SelectedChannel.Name == s.Name)
                                {
                                    // Two Y values 2 dB apart at the held peak; on a RangeColumn
                                    // series this is drawn as a thin bar above the live bar.
                                    double[] yData = { (RTAProcess.Instance.PeakDatas[tag.DeviceChannelNo][i].Value + fdBOffset),
                                                        RTAProcess.Instance.PeakDatas[tag.DeviceChannelNo][i].Value + fdBOffset+2 };
                                    s.Points.Add(new DataPoint(x, yData));
                                }
                            }
                            // Marks that at least one live series has fresh points.
                            b = true;
                        }

                        // Live readouts are only updated while a live series, not a capture, is in
                        // front.
                        if (!IsCaptureFrontest() && RTAProcess.Instance.SelectedChannel != null)
                        {
                            float[] datas = null;
                            // Channel controls are named after their channels, so the control is
                            // found by the selected channel's name.
                            var ctl = plChannel.Controls[RTAProcess.Instance.SelectedChannel.Name];
                            if (ctl != null)
                            {
                                UcChannelPlay uc = ctl as UcChannelPlay;
                                // A hidden selected channel skips the readout update entirely;
                                // this return leaves only the delegate.
                                if (!uc.IsVisible)
                                {
                                    return;
                                }

                                b = true;
                            }

                            // Peak search and readouts run only when the selected channel
                            // delivered data this tick; otherwise they are reset below.
                            if (dictDatas.ContainsKey(RTAProcess.Instance.SelectedChannel.DeviceChannelNO))
                            {
                                // GetFrequencyMax fills FrequencyMaxValue and FrequencyMaxIndex in
                                // RTAProcess, and ShowFrequency and chartRTA_Paint read them.
                                if (datas == null) datas = dictDatas[RTAProcess.Instance.SelectedChannel.DeviceChannelNO];
                                RTAProcess.Instance.GetFrequencyMax(datas);
                                ShowFrequency(b, false, datas);
                            }
                            else
                            {
                                // -1 for the index and the cursor position mean "no peak" and "no
                                // horizontal cursor" to the readers of these values.
                                lbMaxFre.Text = lbCursorFre.Text = "";
                                RTAProcess.Instance.FrequencyMaxIndex = -1;
                                RTAProcess.Instance.FrequencyMaxValue = -9999;
                                chartRTA.ChartAreas[0].CursorY.Position = -1;
                            }
                        }
                    }));
                }
            }
            catch
            {
                /* 啥都不做 */
            }
        }

        /// <summary>
        /// Writes the peak and cursor labels and places the horizontal cursor. IsCaptrue chooses
        /// the source: the front capture's stored values and maximum, or the live maximum found by
        /// RTAProcess. fYDatas must be indexed by band.
        /// </summary>
        private void ShowFrequency(bool bIsOneStarted, bool IsCaptrue, float[] fYDatas)
        {
            // With nothing running, both labels are blanked and the cursor is left where it is.
            if (!bIsOneStarted)
            {
                lbMaxFre.Text = "";
                lbCursorFre.Text = "";
            }
            else
            {
                // Recomputes micConst and YZero the same way TimerCallBack does, using the shared
                // MicOffset.
                var micConst = 7f;
                if (GlobalConfig.instance.IsRTACalibration)
                {
                    micConst += GlobalConfig.instance.MicOffset;
                    YZero = -20;
                }
                else
                {
                    YZero = 100;
                }

                float fdBOffset = 0;
                // For a capture, micConst is left out because RefreshCapture stores capture values
                // with micConst already added.
                if (IsCaptrue)
                {
                    // The offset is looked up by the capture's ChannelName.
                    fdBOffset = RTAProcess.Instance.GetdBOffset(LastSelectedCapture.ChannelName) + YZero;
                }
                else
                {
                    fdBOffset = RTAProcess.Instance.GetdBOffset(RTAProcess.Instance.SelectedChannel.Name) + micConst + YZero;
                }

                // Peak text is only refreshed while peak tracking is on.
                if (chartRTA.Series.Count > 0 && RTAProcess.Instance.IsPeakStarted)
                {
                    float fMax = 0;
                    int bMaxIndex = 1;
                    if (IsCaptrue)
                    {
                        fMax = RTAProcess.Instance.CaptureDatas[LastSelectedCapture.ChannelName].MaxValue;
                        bMaxIndex = RTAProcess.Instance.CaptureDatas[LastSelectedCapture.ChannelName].MaxIndex;
                    }
                    else
                    {
                        fMax = RTAProcess.Instance.FrequencyMaxValue;
                        bMaxIndex = RTAProcess.Instance.FrequencyMaxIndex;
                    }

                    // YZero is added through fdBOffset and then subtracted again, so the label
                    // shows true dB. Example: maximum -40, user offset 0, micConst 7 gives -40 +
                    // 107 - 100 = -33.00dB.
                    var fMaxValue = fMax + fdBOffset;
                    var fMaxFre = RTAProcess.Instance.CurrentOctaveBand.GetBandCenterFrequency(bMaxIndex);
                    // Removes the display shift so the label shows the level, not the plot
                    // position.
                    fMaxValue -= YZero;
                    lbMaxFre.Text = $"{Tools.FromatFrequency(fMaxFre)} {fMaxValue:0.00}dB";

                }

                // CursorAtX is the band index under the mouse, set by chartRTA_MouseMove; -1 means
                // the cursor is off the plot.
                if (CursorAtX > -1)
                {
                    var fFre = RTAProcess.Instance.CurrentOctaveBand.GetBandCenterFrequency(CursorAtX);
                    // Bands outside 19 Hz to 21 kHz lie outside the X axis range, so the labels
                    // keep their previous text.
                    if (fFre < 19 || fFre > 21000)
                        return;

                    // The horizontal cursor goes to the plotted height; the label then shows the
                    // same value without YZero.
                    var fYData = fYDatas[CursorAtX] + fdBOffset;
                    chartRTA.ChartAreas[0].CursorY.Position = fYData;
                    // Example: stored -30, offset 107 puts the cursor at 77 and the label at
                    // -23.00dB.
                    fYData -= YZero;
                    lbCursorFre.Text = $"{Tools.FromatFrequency(fFre)} {fYData:0.00}dB";
                }
                else
                {
                    // Both cursors are parked at -1; a capture's peak label is blanked too,
                    // because it is only refreshed from mouse movement.
                    chartRTA.ChartAreas[0].CursorY.Position = -1;
                    chartRTA.ChartAreas[0].CursorX.Position = -1;
                    lbCursorFre.Text = "";
                    if (IsCaptrue) lbMaxFre.Text = "";
                }
            }
        }

        //显示声音大小
        void TimerVolumeEvent(object state)
        {
            // Volume is polled only while at least one channel is enabled.
            var channelEnableds = RTAProcess.Instance.Chanels.Where(a => a.IsEnabled).ToList();
            if (channelEnableds.Count == 0) return;
            // Like TimerCallBack, this does nothing until the window handle exists.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {

                    // Each control is handled in its own try, so one failure is logged and the
                    // rest still update.
                    foreach (Control ctl in plChannel.Controls)
                    {
                        try
                        {
                            UcChannelPlay uc = ctl as UcChannelPlay;
                            // Stopped channels keep their last meter value.
                            if (!uc.IsRunning)
                            {
                                continue;
                            }
                            // The volume from RTAProcess is rounded to an integer percentage for
                            // the meter.
                            var percentage = Convert.ToInt32(RTAProcess.Instance.GetVolume(uc.ChannelNo));
                            uc.Percent = percentage;
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error("显示声音大小失败" + ex.Message);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// 界面图表的初始化, 耗时12毫秒
        /// </summary>
        private void InitCharRTA()
        {
            // Scroll bars are enabled here and disabled again further down, so the later lines
            // decide.
            chartRTA.ChartAreas[0].AxisX.ScrollBar.Enabled = true;//图的X轴滑块
            chartRTA.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            chartRTA.ChartAreas[0].AxisY.ScrollBar.Enabled = true;//图的Y轴滑块
            chartRTA.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            chartRTA.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            //启用X轴和Y轴的外观缩放滚动条
            chartRTA.ChartAreas["ChartArea1"].CursorX.IsUserSelectionEnabled = true;
            chartRTA.ChartAreas["ChartArea1"].CursorY.IsUserSelectionEnabled = true;
            chartRTA.ChartAreas["ChartArea1"].CursorX.IsUserEnabled = true;
            chartRTA.ChartAreas["ChartArea1"].CursorX.LineColor = Color.Gray;
            chartRTA.ChartAreas["ChartArea1"].CursorY.LineColor = Color.Gray;
            // Zooming and scrolling end up off, so the axis range set below stays fixed; user
            // selection is also turned off a few lines later.
            chartRTA.ChartAreas["ChartArea1"].AxisX.ScrollBar.Enabled = false;
            chartRTA.ChartAreas["ChartArea1"].AxisY.ScrollBar.Enabled = false;
            chartRTA.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoomable = false;
            chartRTA.ChartAreas["ChartArea1"].AxisY.ScaleView.Zoomable = false;
            chartRTA.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            chartRTA.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            // Plot background; the designer's chart area colour is replaced.
            chartRTA.ChartAreas["ChartArea1"].BackColor = Color.FromArgb(19, 21, 27);
            var yAxis = chartRTA.ChartAreas[0].AxisY;
            yAxis.MajorGrid.LineColor = Color.FromArgb(18, 255, 255, 255);
            // Y runs from 0 to YZero (100 at construction) with one unit per interval. Shifted dB
            // values fall into this range and the custom labels show real dB.
            yAxis.Interval = 1;
            yAxis.Minimum = 0;
            // YZero is 100 here because no method has changed it yet.
            yAxis.Maximum = YZero;

            yAxis.MinorGrid.Enabled = false;
            yAxis.MinorTickMark.Enabled = false;
            yAxis.MajorTickMark.Enabled = false;

            var xAxis = chartRTA.ChartAreas[0].AxisX;
            // X is in the octave band's decimal units, clamped to the positions of 19 Hz and 21
            // kHz.
            xAxis.Interval = 0.1;
            xAxis.Minimum = RTAProcess.Instance.CurrentOctaveBand.GetDecimalX(19f);
            xAxis.Maximum = RTAProcess.Instance.CurrentOctaveBand.GetDecimalX(21000f);

            xAxis.MinorGrid.Enabled = false;
            xAxis.MajorTickMark.Enabled = false;
            xAxis.MajorGrid.Enabled = true;
            // One major grid line every 0.333 X units.
            xAxis.MajorGrid.Interval = 0.333;
            xAxis.MajorGrid.LineColor = Color.FromArgb(18, 255, 255, 255);
            xAxis.IsLabelAutoFit = false;

            // Thirteen frequency labels, placed at ToPosition 0, 2, 4 … 24 on the decimal X axis.
            string[] strLabels = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < strLabels.Length; i++)
            {
                CustomLabel CL = new CustomLabel();
                CL.GridTicks = GridTickTypes.TickMark;
                // Only ToPosition is set, so each label ends at i*2; FromPosition is left at its
                // default.
                CL.ToPosition = i * 2;
                CL.Text = strLabels[i];
                xAxis.CustomLabels.Add(CL);
            }

            // Adds eight Y labels, -96, -84 … -12, whose ToPosition values are 8, 32, 56 … 176.
            // SetChartYRange later overwrites exactly these eight by index.
            int j = 0;
            for (int i = -96; i < 0; i += 12) //y轴单位长度
            {
                CustomLabel CL = new CustomLabel();
                CL.GridTicks = GridTickTypes.Gridline;
                // Example: j = 1 gives (4 + 12) * 2 = 32 for the "-84" label.
                CL.ToPosition = (4 + j * 12) * 2;
                CL.Text = i.ToString();
                yAxis.CustomLabels.Add(CL);
                j++;
            }
        }

        //根据校准值设置初始Y轴
        private void SetChartYRange()
        {
            // Uncalibrated labels are -96 … -12 in steps of 12; calibrated ones are 24 … 108. Both
            // give eight labels, matching the ones InitCharRTA created.
            int start = -96;
            int end = 0;
            int span = 12;
            int pos = 4;
            // Calibrated data is shown as sound pressure level, so the label range moves up by
            // 120.
            if (GlobalConfig.instance.IsRTACalibration)
            {
                start = 24;
                end = 120;
            }
            int j = 0;
            var yAxis = chartRTA.ChartAreas[0].AxisY;
            for (int i = start; i < end; i += span)
            {
                CustomLabel CL = new CustomLabel();
                CL.GridTicks = GridTickTypes.Gridline;
                CL.ToPosition = (pos + j * span) * 2;
                CL.Text = i.ToString();
                // Replaces by index instead of adding, so the label count stays eight. This needs
                // InitCharRTA to have run first, or the index is out of range.
                yAxis.CustomLabels[j] = CL;
                j++;
            }

            // Visible captures are redrawn so they use the YZero and offsets that match the new
            // calibration state.
            RefreshCapList();
        }

        /// <summary>
        /// Moves the named series to the end of the collection. It is then drawn last, on top, and
        /// counts as the front series for readouts and dB buttons.
        /// </summary>
        private void SeriesBringToFront(string sSeriesName)
        {
            var series = System.Linq.Enumerable.Where(chartRTA.Series, (s) => s.Name == sSeriesName).FirstOrDefault();
            // If no series has that name, the dB display falls back to 0.
            if (series == null)
            {
                lbdB.Text = "0";
            }
            else
            {
                // Removing and re-adding is how the series reaches the last slot; its points and
                // tag stay with it.
                chartRTA.Series.Remove(series);
                chartRTA.Series.Add(series);//刷新置前,放在尾上表示置前
            }
        }

        /// <summary>
        /// 当前最前面显示的是否为抓捕的数据
        /// </summary>
        /// <returns></returns>
        public bool IsCaptureFrontest()
        {
            //正在显示的数据
            var lastEnableSeirs = chartRTA.Series.Where(s => s.Enabled).LastOrDefault();
            // Only the last enabled series counts. The untagged "init" series or an empty chart
            // gives false, which means live.
            if (lastEnableSeirs != null && lastEnableSeirs.Tag != null)
            {
                return (lastEnableSeirs.Tag as ChartSeriesTag).IsCapture;
            }
            return false;
        }

        /// <summary>
        /// 设置通道，如声卡掉电，pin变化重新渲染
        /// </summary>
        public void UpdateChannels()
        {
            // Each channel control removes its channel from RTAProcess and its series from the
            // chart before the controls are cleared.
            foreach (UcChannelPlay uc in plChannel.Controls)
            {
                var chanel = RTAProcess.Instance.GetChanelByName(uc.ChannelName);
                RTAProcess.Instance.Chanels.Remove(chanel);
                var index = chartRTA.Series.IndexOf(uc.ChannelName);
                if (index > -1) chartRTA.Series.RemoveAt(index);
            }

            // Selection is cleared first, so the timers do not look up a channel that no longer
            // exists.
            LastSelectedChannel = null;
            RTAProcess.Instance.SelectedChannel = null;
            lbMaxFre.Text = string.Empty;
            plChannel.Controls.Clear();

            // The device is closed and the analyser re-initialised before LoadAudioChannel reopens
            // the cards from configuration.
            RTAProcess.Instance.CloseSoundDevice(null);
            RTAProcess.Instance.InitRTA();

            RTAProcess.Instance.CaptureTime = 100;
            // Rebuilds channels and controls from the current configuration.
            LoadAudioChannel();
        }

        /// <summary>
        /// 创建基础通道
        /// </summary>
        private void CreateChannels()
        {
            //根据设备pin对系统中的声道排序
            var list = RTAProcess.Instance.Chanels.OrderBy(x => x.Name).ToList();
            // Channels are created in name order, which sets the vertical order of their controls.
            for (int i = 0; i < list.Count; i++)
            {
                CreateChannel(list[i]);
            }
        }

        /// <summary>
        /// 创建通道,并加入界面区域中
        /// </summary>
        /// <param name="chanelInfo"></param>
        private void CreateChannel(ChanelInfo chanelInfo)
        {
            // One control stands for each pair of device and direction: a second channel from the
            // same device and direction only raises the existing control's ChannelCount.
            UcChannelPlay uc = null;
            foreach (Control ctl in plChannel.Controls)
            {
                uc = ctl as UcChannelPlay;
                // The match uses direction and device number, not channel name.
                if (uc.IsIn == chanelInfo.IsIn && uc.DevID == chanelInfo.DeviceNO)
                {
                    uc.ChannelCount++;
                    return;
                }
            }
            // A new control starts at ChannelCount 1 and takes the channel's name as its control
            // Name, which lookups by channel name rely on.
            uc = new UcChannelPlay();
            uc.ChannelCount++;
            uc.ChannelColor = chanelInfo.Color;
            uc.IsIn = chanelInfo.IsIn;
            uc.ChannelName = chanelInfo.Name;
            uc.SoundCardName = chanelInfo.DeviceName;
            uc.ChannelNo = chanelInfo.DeviceChannelNO;
            uc.Name = chanelInfo.Name;
            uc.DeviceName = chanelInfo.DeviceName;
            uc.DevID = chanelInfo.DeviceNO;
            uc.MyPlayClick += new System.EventHandler(ucChannelPlay1_MyPlayClick);
            uc.MySelectedChange += new System.EventHandler(ucChannelPlay1_MySelectedChange);
            uc.MyVisibleClick += new System.EventHandler(ucChannelPlay1_MyVisibleClick);
            uc.MyChannelChange += new System.EventHandler(ucChannelPlay1_MyChannelChange);
            uc.ContextMenuStrip = muPlayList;//右键菜单
            // Stacked 76 px apart by the current control count. Example: the third control gets
            // Top 152.
            uc.SetBounds(4, plChannel.Controls.Count * 76, 170, 70);
            uc.Parent = plChannel;
            plChannel.Controls.Add(uc);
        }

        /// <summary>
        /// 加载已抓取的曲线文件
        /// </summary>
        private void LoadCaptrueList()
        {
            // Adds items for new capture files and re-stacks existing ones. Items are keyed by
            // file name, so a file already listed is never added twice.
            var lstRTA = RTAProcess.Instance.GetCaptrueList();
            if (lstRTA == null) return;
            // i counts the rows placed in this pass. nHeight carries the offset of rows scrolled
            // above the view.
            int i = 0, nHeight = 0;
            foreach (var item in lstRTA)
            {
                UCCaptureList uc = null;
                // Control Name, ChannelNo and the series name are all the file name with its
                // extension; ChannelName is the name without extension.
                if (!plCapList.Panel.Controls.ContainsKey(item.filename))
                {
                    // Scroll is reset so that rows placed at i * 34 are not shifted by the current
                    // scroll position.
                    plCapList.Panel.VerticalScroll.Value = 0;
                    plCapList.SetVBarValue = 0;
                    uc = new UCCaptureList();
                    uc.Name = item.filename;
                    uc.ChannelName = Path.GetFileNameWithoutExtension(item.filename);
                    uc.ChannelNo = item.filename;
                    uc.ChannelColor = item.color;
                    uc.BackColor = Color.Transparent;
                    uc.MySelectedChange += new System.EventHandler(ucCaptureList_MySelectedChange);
                    uc.MyVisibleClick += new System.EventHandler(ucCaptureList1_MyVisibleClick);
                    // Rows are 32 px high at a 34 px pitch.
                    uc.SetBounds(0, i * 34, 152, 32);
                    uc.Parent = plCapList.Panel;
                    uc.ContextMenuStrip = muCaptureList;//右键菜单
                    plCapList.Panel.Controls.Add(uc);
                    i++;
                }
                else
                {
                    // An existing row above the view (negative Y) is left in place, and the next
                    // row is placed after it.
                    uc = plCapList.Panel.Controls[item.filename] as UCCaptureList;
                    // Example: rows at -68 and -34 set nHeight to -34 and then 0, so the next
                    // visible row goes to 0 * 34 + 0 = 0.
                    if (uc.Location.Y < 0)
                    {
                        nHeight = uc.Location.Y + 34;
                    }
                    else
                    {
                        // Rows in view are re-stacked from the top, following any scrolled-off
                        // rows.
                        uc.Location = new Point(0, i * 34 + nHeight);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Redraws only visible captures, so hidden ones keep stale points until they are shown
        /// again.
        /// </summary>
        private void RefreshCapList()
        {
            foreach (UCCaptureList uc in plCapList.Panel.Controls)
            {
                if (uc.IsVisible)
                {
                    RefreshCapture(uc);
                }
            }
        }

        /// <summary>
        /// 获取当前最前面显示的Series
        /// </summary>
        /// <returns></returns>
        private Series GetFrontSeries()
        {
            // Scans from the end, because the last series is drawn on top; the "init" series and
            // disabled series are skipped.
            int i = chartRTA.Series.Count - 1;
            while (i > -1)
            {
                var series = chartRTA.Series[i];
                // Returns null when no user series is enabled; btnAdd_Click then does nothing.
                if (series.Name == "init" || !series.Enabled)
                {
                    i--;
                    continue;
                }
                else
                {
                    return series;
                }
            }
            return null;
        }

        /// <summary>
        /// 当删除当前选中通道时，找出下一个可选中的通道、捕获
        /// </summary>
        /// <param name="pl">当前通道列表的panel控件</param>
        /// <param name="ctl">当前选中控制控件</param>
        /// <param name="IsCapture">是否为capture</param>
        /// <param name="searchNum"></param>
        private void SetNextVisibleSelected(Panel pl, Control ctl, bool IsCapture, int searchNum = 0)
        {
            // After the current item was hidden, picks the topmost enabled series of the same kind
            // (capture or live) and highlights its list control. If there is none, it clears that
            // kind's selection and, on the first call only, tries the other kind.
            var idx = -1;
            // Stops before index 0, where FormRTA_Load put the untagged "init" series, so no tag
            // is read from it.
            for (int i = chartRTA.Series.Count - 1; i > 0; i--)//从最后一个开始往前查找
            {
                if ((chartRTA.Series[i].Tag as ChartSeriesTag).IsCapture == IsCapture)
                {
                    if (chartRTA.Series[i].Enabled)
                    {
                        idx = i;
                        break;
                    }
                }
            }
            // No enabled series of this kind remains.
            if (idx == -1)
            {
                // With nothing chosen in cbSelectedSeries, the dB display is reset to 0.
                if (cbSelectedSeries.SelectedValue == null)
                {
                    lbdB.Text = "0";
                }
                // Live case: clears the live selection and peak label, then falls back to the last
                // selected capture, if there is one.
                if (!IsCapture)
                {
                    LastSelectedChannel = null;
                    RTAProcess.Instance.SelectedChannel = null;
                    lbMaxFre.Text = "";
                    if (LastSelectedCapture == null) return;
                    // searchNum 1 marks the fallback call, so the two kinds cannot keep calling
                    // each other.
                    if (searchNum == 0)
                    {
                        SetNextVisibleSelected(plCapList.Panel, LastSelectedCapture, true, 1);
                    }
                }
                else
                {
                    LastSelectedCapture = null;
                    lbMaxFre.Text = "";
                    if (LastSelectedChannel == null) return;
                    if (searchNum == 0)
                    {
                        SetNextVisibleSelected(plChannel, LastSelectedChannel, false, 1);
                    }
                }
            }
            else
            {
                // Capture controls are found by file name (tag.DeviceChannelNo) and live controls
                // by channel name (tag.Text).
                var tag = chartRTA.Series[idx].Tag as ChartSeriesTag;
                if (IsCapture)
                {
                    // The item may have left the list, so a missing control just ends the search.
                    UCCaptureList uc = pl.Controls[tag.DeviceChannelNo] as UCCaptureList;
                    if (uc == null)
                    {
                        return;
                    }

                    uc.IsSelected = true;
                    uc.Invalidate();
                    LastSelectedCapture = uc;
                }
                else
                {
                    // Live controls are named after their channel, which the tag's Text mirrors.
                    UcChannelPlay uc = pl.Controls[tag.Text] as UcChannelPlay;
                    if (uc == null)
                    {
                        return;
                    }

                    uc.IsSelected = true;
                    uc.Invalidate();
                    LastSelectedChannel = uc;
                    // Keeps RTAProcess's selected channel in step with the highlighted control.
                    RTAProcess.Instance.SelectedChannel = RTAProcess.Instance.GetChanelByName(uc.Name);
                }
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="seriesName"></param>
        /// <param name="color"></param>
        private void AddSeries(string seriesName, Color color)
        {
            // The series name is the key for every later lookup: the channel name for live series
            // and the file name for captures. Callers set Tag afterwards.
            var series = new Series(seriesName);

            // RangeColumn draws bars and accepts the two-value peak points that TimerCallBack
            // adds.
            series.ChartType = SeriesChartType.RangeColumn;
            series.Color = color;
            // Pixel width of one band: the distance from X = 0 to X = 1/BandWidth, minus a 2 px
            // gap.
            var decimalX = 1 / RTAProcess.Instance.CurrentOctaveBand.BandWidth;
            var width = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(decimalX);
            var x0 = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(0);
            // DrawSideBySide=false lets overlapping series draw at the same X instead of being
            // split into narrow columns.
            series.CustomProperties = "DrawSideBySide=false";
            // Example: 1/BandWidth maps to pixel 140 and 0 maps to 120, so the width is 18 and
            // PixelPointWidth=18 is set.
            var pointWidth = width - x0 - 2;

            // Below 1 px, a relative PointWidth of 1 is used instead of a pixel width.
            if (pointWidth < 1)
                series.CustomProperties += ",PointWidth=1";
            else
                series.CustomProperties += ",PixelPointWidth=" + pointWidth;

            chartRTA.Series.Add(series);
        }

        /// <summary>
        /// 刷新图表
        /// </summary>
        private void RefreshChartRTA()
        {
            // Width recalculation after a zoom or resize also hides the cursor crosshair.
            CursorAtX = -1; //取消十字架

            // banding要判断设定值是否已经为当前值，否则可能出现，当设置值、图表轴开始刻度、banding都设为0（如：1/3Oct宽 2/3oct均划为当前值）时捕捉到的值是原始值。
            if (cbBanding.SelectedValue == null) return;
            // Pushes the combo's banding into RTAProcess before the width is computed, so the bar
            // width matches the current band width.
            string strBanding = cbBanding.SelectedValue.ToString();
            int nBandingValue = Tools.getBandingValue(strBanding);
            // Banding is only assigned when it changed.
            if (nBandingValue != RTAProcess.Instance.Banding)
            {
                RTAProcess.Instance.Banding = nBandingValue;
            }

            // No series means there is nothing to resize.
            if (chartRTA.Series == null) return;
            if (chartRTA.Series.Count == 0) return;

            // Same width rule as AddSeries, applied to every series, including captures and
            // "init".
            var customProperties = "DrawSideBySide=false";
            var decimalX = 1 / RTAProcess.Instance.CurrentOctaveBand.BandWidth;
            var width = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(decimalX);
            var x0 = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(0);
            var pointWidth = width - x0 - 2;
            if (pointWidth < 1)
                customProperties += ",PointWidth=1";
            else
                customProperties += ",PixelPointWidth=" + pointWidth;
            foreach (Series sr in chartRTA.Series)
            {
                sr.CustomProperties = customProperties;
            }
        }

        #region 控件事件

        /// <summary>
        /// 点击增加通道事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddChannel_Click(object sender, EventArgs e)
        {
            // The dialog receives the current channels, and the chosen channel is added to
            // RTAProcess, to the peak buffers and as a control.
            var form = new DlgSelectChannel();
            form.ExistedChannels = RTAProcess.Instance.Chanels;
            if (DialogResult.OK == form.ShowDialog())
            {
                var chanelInfo = form.SelectedChannel;
                // Input channels get the first channel colour and output channels the second, as
                // in LoadAudioChannel.
                if (chanelInfo.IsIn)
                {
                    chanelInfo.Color = Const.ChanelColor[0];
                }
                else
                {
                    chanelInfo.Color = Const.ChanelColor[1];
                }
                chanelInfo.Name = form.SelectedChannel.Name;
                // Peak buffers are set up before the control exists, so the render timer finds
                // matching buffers.
                RTAProcess.Instance.Chanels.Add(chanelInfo);
                RTAProcess.Instance.InitPeakDatasSingle(chanelInfo);
                CreateChannel(chanelInfo);
            }
        }

        /// <summary>
        /// 准备启动通道中某一个具体的通道界面变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucChannelPlay1_MyPlayClick(object sender, EventArgs e)
        {
            // Param1 is the channel name and Param2 is "True" when starting.
            var arg = (MyEventArgs)e;
            // Starting creates the series the first time; stopping only clears IsEnabled and keeps
            // the series.
            if (arg.Param2  == "True") //是启动运行
            {
                // The series is created on first start and tagged with the device channel number,
                // which TimerCallBack uses to find its data.
                if (chartRTA.Series.FindByName(arg.Param1) == null)
                {
                    var chanel = RTAProcess.Instance.GetChanelByName(arg.Param1);
                    chanel.IsEnabled = true;
                    AddSeries(chanel.Name, chanel.Color);
                    var series = chartRTA.Series.FindByName(arg.Param1);
                    // IsCapture = false keeps the render timer refilling this series.
                    series.Tag = new ChartSeriesTag() { Text = chanel.Name, IsCapture = false, DeviceChannelNo = chanel.DeviceChannelNO };
                }
                else
                {
                    var chanel = RTAProcess.Instance.GetChanelByName(arg.Param1);
                    chanel.IsEnabled = true;
                }
            }
            else
            {
                // A channel that never started has no series and is left alone.
                if (chartRTA.Series.FindByName(arg.Param1) != null)
                {
                    var chanel = RTAProcess.Instance.GetChanelByName(arg.Param1);
                    chanel.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 采集数据的选择与否
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucCaptureList_MySelectedChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 变更选定的噪声通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucChannelPlay1_MySelectedChange(object sender, EventArgs e)
        {
            // Only a change to "selected" is acted on, and deselecting does nothing. Otherwise the
            // previous control is unhighlighted, the series is brought to front, and the channel
            // becomes RTAProcess's selection and the newest history entry.
            var tmp = sender as UcChannelPlay;
            // Unselect events return before the event data is read.
            if (tmp.IsSelected)
            {
                if (LastSelectedChannel != null)
                {
                    // Reselecting the same control leaves its highlight alone.
                    if (LastSelectedChannel != sender)
                    {
                        LastSelectedChannel.IsSelected = false;
                        LastSelectedChannel.Invalidate();
                    }
                }
                LastSelectedChannel = sender as UcChannelPlay;
            }
            else
            {
                return;
            }
            // Param1 holds the channel name that the series, the RTAProcess channel and the
            // history entry share.
            var arg = (MyEventArgs)e;
            // Moving to the end makes this series the front one, so the readouts switch to it.
            SeriesBringToFront(arg.Param1);
            RTAProcess.Instance.SelectedChannel = RTAProcess.Instance.GetChanelByName(arg.Param1);
            AddToHistoryClickChannel(arg.Param1);
        }

        /// <summary>
        /// 显示与隐藏点击选择通道事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucChannelPlay1_MyVisibleClick(object sender, EventArgs e)
        {
            var uc = sender as UcChannelPlay;
            var arg = (MyEventArgs)e;

            // Shows or hides a live channel. The first click creates the series enabled by
            // default; later clicks switch Enabled according to Param2.
            if (chartRTA.Series.FindByName(arg.Param1) == null)
            {
                var chanel = RTAProcess.Instance.GetChanelByName(arg.Param1);
                AddSeries(chanel.Name, chanel.Color);
                var series = chartRTA.Series.FindByName(arg.Param1);
                series.Tag = new ChartSeriesTag() { Text = chanel.Name, IsCapture = false, DeviceChannelNo = chanel.DeviceChannelNO };
            }
            else
            {
                // Only an existing series is switched; a newly created one stays enabled whatever
                // Param2 says.
                chartRTA.Series[arg.Param1].Enabled = arg.Param2 == "True";
            }
            // Showing makes the channel the selected front series. Hiding removes it from history
            // and hands the selection to the next visible series.
            if (arg.Param2 == "True")
            {
                AddToHistoryClickChannel(arg.Param1);
                SeriesBringToFront(arg.Param1);
                RTAProcess.Instance.SelectedChannel = RTAProcess.Instance.GetChanelByName(arg.Param1);
                if (LastSelectedChannel != null)
                {
                    if (LastSelectedChannel != sender)
                    {
                        LastSelectedChannel.IsSelected = false;
                        LastSelectedChannel.Invalidate();
                    }
                }
                LastSelectedChannel = sender as UcChannelPlay;
            }
            else
            {
                // History is updated before the next series is chosen, so the drop-down no longer
                // lists the hidden series.
                RemoveFromHistoryClickChannel(arg.Param1);
                SetNextVisibleSelected(plChannel, sender as Control, false);
            }
        }

        /// <summary>
        /// 通道变更后，改变相应的界面值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucChannelPlay1_MyChannelChange(object sender, EventArgs e)
        {
            // Param1 is the old channel name, Param2 the new name and Param3 the new device
            // channel number.
            var arg = (MyEventArgs)e;

            // The old name leaves the history; the new one is added only while the control is
            // visible.
            RemoveFromHistoryClickChannel(arg.Param1);
            var arg1 = (sender as UcChannelPlay);
            if (arg1.IsVisible) AddToHistoryClickChannel(arg.Param2);

            // The control is renamed so that later lookups by channel name find it.
            plChannel.Controls[arg.Param1].Name = arg.Param2;
            // The tag and the series name are updated together, so the render timer reads the new
            // device channel's data.
            if (chartRTA.Series.FindByName(arg.Param1) != null)
            {
                var tag = chartRTA.Series[arg.Param1].Tag as ChartSeriesTag;
                tag.Text = arg.Param2;
                tag.DeviceChannelNo = arg.Param3;
                chartRTA.Series[arg.Param1].Name = arg.Param2;
                RTAProcess.Instance.SelectedChannel = RTAProcess.Instance.GetChanelByName(arg.Param2);
                SeriesBringToFront(arg.Param2);
            }

            // While howl detection is on, the panel shows the new channel and starts an empty
            // list.
            if (swNoiseDetection.Active)
            {
                lcChannelName.Text = arg.Param2;
                listNoiseDetection.Items.Clear();
            }
        }
        #endregion

        #region 界面绘画事件

        /// <summary>
        /// Draws the peak crosshair straight onto the chart. The vertical line runs from the X axis
        /// through the peak band, and the horizontal line crosses at the peak level.
        /// </summary>
        private void chartRTA_Paint(object sender, PaintEventArgs e)
        {
            // The crosshair is only drawn while peak tracking is on.
            if (!RTAProcess.Instance.IsPeakStarted) return;
            float fMax = 0;
            int iMaxIndex = 0;
            bool bOneStarted = false; //是否有通道开始播放

            // A front capture uses its stored maximum; a front live series uses RTAProcess's
            // maximum.
            var iscature = IsCaptureFrontest();
            float dboffset = 0;
            if (LastSelectedCapture != null & iscature)
            {
                bOneStarted = true;
                fMax = RTAProcess.Instance.CaptureDatas[LastSelectedCapture.ChannelName].MaxValue;
                iMaxIndex = RTAProcess.Instance.CaptureDatas[LastSelectedCapture.ChannelName].MaxIndex;
                dboffset = RTAProcess.Instance.GetdBOffset(LastSelectedCapture.Name);
            }
            // A hidden selected channel draws nothing.
            if (LastSelectedChannel != null && !iscature)
            {
                bOneStarted = true;
                fMax = RTAProcess.Instance.FrequencyMaxValue;
                iMaxIndex = RTAProcess.Instance.FrequencyMaxIndex;
                if (RTAProcess.Instance.SelectedChannel != null)
                {
                    var ctl = plChannel.Controls[RTAProcess.Instance.SelectedChannel.Name];
                    if (ctl != null)
                    {
                        UcChannelPlay uc = ctl as UcChannelPlay;
                        if (!uc.IsVisible) return;
                    }
                }
            }
            // -1 is the "no peak" index that TimerCallBack sets when the selected channel has no
            // data.
            if (!bOneStarted || iMaxIndex == -1) return;

            var micConst = 7f;
            if (GlobalConfig.instance.IsRTACalibration)
            {
                YZero = -20;
                micConst += GlobalConfig.instance.MicOffset;
            }
            else
            {
                YZero = 100;
            }

            // Same as iscature above; the capture or live branch is chosen again from this value.
            var iscapture = IsCaptureFrontest();

            // Capture maxima get YZero and the capture offset but no micConst; live maxima also
            // get micConst and the selected channel's offset.
            var yMax = fMax;
            if (iscapture)
                yMax = fMax + YZero + dboffset;
            else
            {
                if (RTAProcess.Instance.SelectedChannel == null) return;
                yMax += RTAProcess.Instance.GetdBOffset(RTAProcess.Instance.SelectedChannel.Name) + micConst + YZero;
            }

            // Converts the band index and level into pixels on the current axes.
            var decimalXAux = RTAProcess.Instance.CurrentOctaveBand.GetDecimalXByIndex(iMaxIndex);
            var pixelXAux = chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(decimalXAux);
            var pixelYAux = chartRTA.ChartAreas[0].AxisY.ValueToPixelPosition(yMax);
            var x0 = chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(0);
            var y0 = chartRTA.ChartAreas[0].AxisY.ValueToPixelPosition(0);
            // Vertical line from the X axis baseline up to 3% of the chart height.
            e.Graphics.DrawLine(Pens.Gray, (int)pixelXAux, (int)y0, (int)pixelXAux, (int)(chartRTA.Height * 0.03));
            // Horizontal line from 12% past the axis origin to 96.8% of the chart width, at the
            // peak's pixel height.
            e.Graphics.DrawLine(Pens.Gray, (int)(x0 + chartRTA.Width * 0.12), (int)pixelYAux, (int)(chartRTA.Width * 0.968), (int)pixelYAux);
        }
        #endregion

        #region 界面控件自适应
        //窗体原始宽度
        private float X;
        //窗体原始高度
        private float Y;
        //自适应分辨率
        /// <summary>
        /// 将界面控件的大小信息存起，为界面自适应调整大小做准备
        /// </summary>
        /// <param name="cons"></param>
        private void setTag(Control cons)
        {
            // Writes "width:height:left:top:fontSize" into each child's Tag, recursing into
            // containers. This replaces any Tag the control had. Controls that fail are skipped
            // silently.
            foreach (Control con in cons.Controls)
            {
                try
                {
                    // Example: cbSelectedSeries stores "124:25:555:39:9".
                    con.Tag = con.Width + ":" + con.Height + ":" + con.Left + ":" + con.Top + ":" + con.Font.Size;
                    if (con.Controls.Count > 0)
                        setTag(con);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 根据当前窗口放大缩小调整控件的大小和位置
        /// </summary>
        /// <param name="newx"></param>
        /// <param name="newy"></param>
        /// <param name="cons"></param>
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                try
                {
                    // The chart is not scaled by this method.
                    if (con.Name == "chartRTA")
                    {
                        continue;
                    }
                    // Expects the setTag format; controls added later have no such tag and are
                    // skipped through the catch.
                    string[] mytag = con.Tag.ToString().Split(new char[] { ':' });
                    float a = Convert.ToSingle(mytag[0]) * newx;
                    con.Width = (int)a;
                    a = Convert.ToSingle(mytag[1]) * newy;
                    con.Height = (int)a;
                    a = Convert.ToSingle(mytag[2]) * newx;
                    con.Left = (int)a;
                    a = Convert.ToSingle(mytag[3]) * newy;
                    con.Top = (int)a;
                    // Font size follows the vertical factor only. Example: tag "124:25:555:39:9"
                    // with factors 1.5 and 1.2 gives width 186, height 30, left 832, top 46 and
                    // font size 10.8.
                    Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                    con.Font = new System.Drawing.Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        setControls(newx, newy, con);
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// 加载界面，加载界面控件大小信息，加载音频通道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormRTA_Load(object sender, EventArgs e)
        {
            //检查当前设备能否使用，如果没有已选择的声道则弹出提示，并且关闭窗体
            if (!(GlobalConfig.instance.ChanelInfos.Count > 0))
            {
                // With no channels configured, the form closes before any chart or device setup.
                MessageForm.Show("请选择声卡后再进行测试！", false);
                this.Close();
                return;
            }

            lbCursorFre.Text = "";
            lbMaxFre.Text = "";
            // The placeholder "init" series with one point at (1, 0) sits at index 0 and is
            // skipped by every loop that reads series tags.
            var seires = new Series("init");
            seires.Points.Add(new DataPoint(1, 0));
            chartRTA.Series.Add(seires);
            // Size and tags are recorded again once the form has loaded.
            X = this.Width;
            Y = this.Height;
            setTag(this);
            //历史数据
            LoadCaptrueList();

            // Captures are loaded before channels, and the sound devices are opened at the end of
            // LoadAudioChannel.
            LoadAudioChannel();

            //记录模块启动\结束运行时间
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordStartTime, RecordOperationDurationHelper.ModuleName.RTA);

            // Schedules the end-time record under the task name that FormRTA_FormClosing closes
            // with CloseTaskOne.
            TaskHelper.CreateTaskOne("FormRTATask", () =>
            {
                RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone,
                    RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.RTA);
            }, TaskCreationOptions.None, 10000);
            // The Shift filter starts receiving messages here and is removed in FormClosing.
            Application.AddMessageFilter(shiftMessageFilter);
        }

        /// <summary>
        /// 加载音频通道配置信息
        /// </summary>
        private void LoadAudioChannel()
        {
            // Rebuilds RTAProcess.Chanels from configuration. A channel is taken only when its
            // card is selected and its own entry is selected, and device number and name both
            // match.
            RTAProcess.Instance.Chanels.Clear();
            //输入通道信息
            foreach (var item in GlobalConfig.instance.InputAudioCard)
            {
                // Unselected input cards are neither scanned nor opened.
                if (!item.IsSelected) continue;
                //加入到chanel中
                foreach (var chanel in GlobalConfig.instance.ChanelInfos)
                {
                    if (chanel.IsIn)
                    {
                        // Both number and name must match to tie a channel to its card.
                        if (item.DeviceNO == chanel.DeviceNO && item.DeviceName == chanel.DeviceName)
                        {
                            if (chanel.IsSelected)
                            {
                                var chanelinfo = chanel;
                                chanelinfo.Color = Const.ChanelColor[0];
                                chanelinfo.Name = chanel.Name;
                                chanelinfo.IsEnabled = false;
                                RTAProcess.Instance.Chanels.Add(chanelinfo);
                                RTAProcess.Instance.InitPeakDatasSingle(chanelinfo);
                                CreateChannel(chanelinfo);
                            }
                        }
                    }
                }
                // Each selected card is opened even if none of its channels were added.
                RTAProcess.Instance.OpenSoundDevice(item, false, 1000);
                RTAProcess.Instance.IsDataBufferInSelf = false;
            }
            //输出通道信息
            foreach (var item in GlobalConfig.instance.OutputAudioCard)
            {
                // Output cards are skipped when unselected or when IsAsio is set.
                if (!item.IsSelected || item.IsAsio) continue;
                //加入到chanel中
                foreach (var chanel in GlobalConfig.instance.ChanelInfos)
                {
                    if (!chanel.IsIn)
                    {
                        if (item.DeviceNO == chanel.DeviceNO && item.DeviceName == chanel.DeviceName)
                        {
                            if (chanel.IsSelected)
                            {
                                var chanelinfo = chanel;
                                chanelinfo.Color = Const.ChanelColor[1];
                                chanelinfo.Name = chanel.Name;
                                chanelinfo.IsEnabled = false;
                                RTAProcess.Instance.Chanels.Add(chanelinfo);
                                RTAProcess.Instance.InitPeakDatasSingle(chanelinfo);
                                CreateChannel(chanelinfo);
                            }
                        }
                    }
                }
                RTAProcess.Instance.OpenSoundDevice(item, false, 1000);
                RTAProcess.Instance.IsDataBufferInSelf = false;
            }
        }

        /// <summary>
        /// Undoes the constructor's subscription, closes the sound devices and clears Instance. The
        /// timers were already disposed in FormClosing.
        /// </summary>
        private void FormRTA_Closed(object sender, FormClosedEventArgs e)
        {
            if (GlobalConfig.instance.OnConfigChange != null)
            {
                GlobalConfig.instance.OnConfigChange -= OnConfigChange;
            }

            RTAProcess.Instance.CloseSoundDevice(null);
            _instance = null;
        }
        /// <summary>
        /// Reads the switch state and refreshes the lock time from configuration before persisting
        /// the flag.
        /// </summary>
        private void swPeakLocked_ValueChanged(object sender, bool value)
        {
            RTAProcess.Instance.IsPeakLocked = swPeakLocked.Active;
            RTAProcess.Instance.PeakLockedTime = GlobalConfig.instance.RTA_PeakLockTime;
            GlobalConfig.instance.RTA_IsPeakLocked = swPeakLocked.Active;

        }
        /// <summary>
        /// The peak label is only shown while peak tracking is on.
        /// </summary>
        private void swPeakStarted_ValueChanged(object sender, bool value)
        {
            RTAProcess.Instance.IsPeakStarted = value;
            lbMaxFre.Visible = RTAProcess.Instance.IsPeakStarted;
            GlobalConfig.instance.RTA_IsPeakStarted = value;
        }

        /// <summary>
        /// Applies a new banding and resizes every bar to the new band width. Then it saves the
        /// setting and redraws visible captures so they match the new banding.
        /// </summary>
        private void cbBanding_SelectedIndexChanged(object sender, EventArgs e)
        {
            CursorAtX = -1; //取消十字架
            // The selected key, for example "1/3", is what is saved to configuration.
            string strBanding = cbBanding.SelectedValue.ToString();
            int nBandingValue = Tools.getBandingValue(strBanding);
            if (nBandingValue != RTAProcess.Instance.Banding)
            {
                RTAProcess.Instance.Banding = nBandingValue;
            }
            // An empty chart still gets the banding value, but neither the save nor the capture
            // redraw happens.
            if (chartRTA.Series.Count == 0) return;

            // Same width rule as AddSeries and RefreshChartRTA.
            var customProperties = "DrawSideBySide=false";
            var decimalX = 1 / RTAProcess.Instance.CurrentOctaveBand.BandWidth;
            var width = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(decimalX);
            var x0 = (int)chartRTA.ChartAreas[0].AxisX.ValueToPixelPosition(0);
            var pointWidth = width - x0 - 2;
            if (pointWidth < 1)
                customProperties += ",PointWidth=1";
            else
                customProperties += ",PixelPointWidth=" + pointWidth;
            foreach (Series sr in chartRTA.Series)
            {
                sr.CustomProperties = customProperties;
            }

            // Persisted after the widths are updated.
            GlobalConfig.instance.RTA_Banding = strBanding;
            // Captures are re-read so their points follow the new banding.
            RefreshCapList();
        }

        /// <summary>
        /// The key is parsed as an integer into RTAProcess.AverageTime, and saved to configuration
        /// only once the chart has series.
        /// </summary>
        private void cbAverageTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAverageTime.SelectedValue == null) return;
            // Throws if the key is not an integer string.
            RTAProcess.Instance.AverageTime = int.Parse(cbAverageTime.SelectedValue.ToString());
            try
            {
                // The try only covers reading the series count.
                if (chartRTA.Series.Count == 0) return;
            }
            catch { return; }
            // Persisting here can send RTA_AverageTime back through OnConfigChange when
            // configuration raises it.
            GlobalConfig.instance.RTA_AverageTime = RTAProcess.Instance.AverageTime;
        }

        /// <summary>
        /// Reloads one capture file and replaces its series points. It also refreshes the stored
        /// maximum and the per-band values that ShowFrequency reads for the cursor.
        /// </summary>
        private void RefreshCapture(UCCaptureList uc)
        {
            int count;
            float MicOffset;
            int MaxIndex = -1;
            float fMax = -1;
            // ChannelNo is the capture's file name, and also its series name and CaptureDatas key.
            var YDatas = RTAProcess.Instance.OpenCapture(uc.ChannelNo, out MicOffset, out count, out MaxIndex, out fMax);
            if (YDatas == null)
            {
                return;
            }
            // Only a capture that already has a series is redrawn; ucCaptureList1_MyVisibleClick
            // creates the series.
            var series = chartRTA.Series.FindByName(uc.ChannelNo);
            if (series == null)
            {
                return;
            }

            // User dB offset for this capture, adjusted with the dB buttons.
            var fdBoffset = RTAProcess.Instance.GetdBOffset(uc.ChannelNo); //当前通道的补偿
            // The series follows the item's visibility.
            series.Enabled = uc.IsVisible; //是否显示
            series.Points.Clear();
            // CaptureDatas entries are created on demand and then overwritten.
            if (!RTAProcess.Instance.CaptureDatas.ContainsKey(uc.ChannelNo))
                RTAProcess.Instance.CaptureDatas[uc.ChannelNo] = new CaptureDataInfo();
            RTAProcess.Instance.CaptureDatas[uc.ChannelNo].MaxIndex = MaxIndex;
            RTAProcess.Instance.CaptureDatas[uc.ChannelNo].MaxValue = fMax;
            RTAProcess.Instance.CaptureDatas[uc.ChannelNo].Values = new float[YDatas.Length];
            var micConst = 7f;

            if (GlobalConfig.instance.IsRTACalibration)
            {
                YZero = -20;
                micConst += MicOffset;
            }
            else
            {
                YZero = 100;
            }
            for (int i = 0; i < YDatas.Length; i++)
            {
                var x = RTAProcess.Instance.CurrentOctaveBand.GetDecimalXByIndex(i);
                // Plotted value: raw + offset + micConst + YZero. Example: raw -50, offset 2,
                // micConst 7, YZero 100 gives 59.
                var y0 = YDatas[i] + fdBoffset + micConst + YZero;
                // The stored value keeps micConst but not the offset or YZero; with the numbers
                // above it is -43.
                RTAProcess.Instance.CaptureDatas[uc.ChannelNo].Values[i] = YDatas[i] + micConst;
                series.Points.Add(new DataPoint(x, y0));
            }
        }

        /// <summary>
        /// 图中采集数据点的选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucCaptureList1_MyVisibleClick(object sender, EventArgs e)
        {
            // Shows or hides a capture. Its series is created on first use, and its points and
            // stored values are reloaded on every call. The front selection then moves to this
            // capture or away from it.
            var arg = (MyEventArgs)e;
            int count;
            float MicOffset;
            int MaxIndex = -1;
            float fMax = -1;
            // Param1 is the file name and Param2 is "True" when showing.
            var YDatas = RTAProcess.Instance.OpenCapture(arg.Param1, out MicOffset, out count, out MaxIndex, out fMax);
            if (YDatas == null)
            {
                MessageForm.Show("加载显示图像失败！", false);
                return;
            }

            var name = arg.Param1;
            var series = chartRTA.Series.FindByName(name);
            var tmp = sender as UCCaptureList;
            var fdBoffset = RTAProcess.Instance.GetdBOffset(arg.Param1);

            // A new series takes the item's colour, and its tag Text is the file name up to the
            // last dot.
            if (series == null)
            {
                AddSeries(name, tmp.ChannelColor);
                series = chartRTA.Series.FindByName(name);
                // Example: "room.ert" gives the text "room"; a name without a dot is used whole.
                var index = name.LastIndexOf(".");
                string text = index > -1 ? name.Substring(0, index) : name;
                series.Tag = new ChartSeriesTag() { IsCapture = true, Text = text, DeviceChannelNo = name };
            }
            // The colour is reapplied each time, so a changed item colour reaches the series.
            series.Color = tmp.ChannelColor;
            series.Enabled = arg.Param2 == "True";
            series.Points.Clear();
            if (!RTAProcess.Instance.CaptureDatas.ContainsKey(name))
                RTAProcess.Instance.CaptureDatas[name] = new CaptureDataInfo();
            RTAProcess.Instance.CaptureDatas[name].MaxIndex = MaxIndex;
            RTAProcess.Instance.CaptureDatas[name].MaxValue = fMax;
            RTAProcess.Instance.CaptureDatas[name].Values = new float[YDatas.Length];

            var micConst = 7f;
            if (GlobalConfig.instance.IsRTACalibration)
            {
                YZero = -20;
                micConst += MicOffset;
            }
            else
            {
                YZero = 100;
            }

            for (int j = 0; j < YDatas.Length; j++)
            {
                var x = RTAProcess.Instance.CurrentOctaveBand.GetDecimalXByIndex(j);
                var y1 = YDatas[j] + fdBoffset + micConst + YZero;
                RTAProcess.Instance.CaptureDatas[arg.Param1].Values[j] = YDatas[j] + micConst;
                series.Points.Add(new DataPoint(x, y1));
            }
            // Shown: the series moves to the front, the item is highlighted, and the name becomes
            // the newest history entry.
            if (series.Enabled)
            {
                SeriesBringToFront(series.Name);
                LastSelectedCapture = sender as UCCaptureList;
                if (tmp != null)
                {
                    tmp.IsSelected = true;
                    tmp.Invalidate();
                }
                AddToHistoryClickChannel(series.Name);
            }
            else
            {
                RemoveFromHistoryClickChannel(series.Name);
            }
            // Handles the previous highlight. If this item was the selection and is now hidden,
            // the next visible capture is chosen; if another item was selected and this one is now
            // visible, the old highlight is cleared.
            if (LastSelectedCapture != null)
            {
                // LastSelectedCapture was just set to sender when showing, so this branch covers
                // both hiding the current item and reselecting it.
                if (LastSelectedCapture == sender)
                {
                    if (!tmp.IsVisible)
                    {
                        tmp.IsSelected = false;
                        tmp.Invalidate();
                        SetNextVisibleSelected(plCapList.Panel, tmp, true, 0);
                    }
                }
                else
                {
                    // Only a newly visible item takes the highlight from the previous one.
                    if (tmp != null && tmp.IsVisible)
                    {
                        LastSelectedCapture.IsSelected = false;
                        LastSelectedCapture.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Snaps the vertical cursor to the band under the mouse and records its index in
        /// CursorAtX. Live readouts pick it up on the next render tick; a front capture's readouts
        /// are updated at once.
        /// </summary>
        private void chartRTA_MouseMove(object sender, MouseEventArgs e)
        {
            CursorAtX = -1; //取消十字架
            // Points on the chart border are ignored and leave CursorAtX at -1.
            if (e.X >= chartRTA.Size.Width - chartRTA.BorderlineWidth || e.Y > chartRTA.Size.Height - chartRTA.BorderlineWidth)
            {
                return;
            }
            try
            {
                if (chartRTA.Series.Count > 0)
                {
                    // Converts the pixel to a decimal X; positions outside the axis range clear
                    // the cursor index.
                    double X = chartRTA.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                    if (X > chartRTA.ChartAreas[0].AxisX.Maximum || X < chartRTA.ChartAreas[0].AxisX.Minimum)
                    {
                        CursorAtX = -1;
                        return;
                    }
                    float newX = 0;
                    // GetXBandIndex returns the band index and, through newX, the band's X
                    // position where the cursor line is placed.
                    CursorAtX = RTAProcess.Instance.CurrentOctaveBand.GetXBandIndex(X, out newX);
                    chartRTA.ChartAreas[0].CursorX.Position = newX;
                    // A capture does not change between ticks, so its readouts are computed here
                    // from its stored values.
                    if (IsCaptureFrontest() && LastSelectedCapture != null)
                    {
                        ShowFrequency(true, true, RTAProcess.Instance.CaptureDatas[LastSelectedCapture.ChannelName].Values);
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"chartRTA_MouseMove异常:{ex.Message}");
            }
        }

        //增加dB
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Both dB buttons share this handler and act on the front series; nothing happens when
            // no user series is enabled.
            var series = GetFrontSeries();
            if (series == null) return;
            // The step direction comes from the sender's name: btnAdd adds 1 dB, and any other
            // sender subtracts 1 dB.
            bool Add = ((Control)sender).Name == btnAdd.Name;
            RTAProcess.Instance.AdddBOffset(series.Name, Add, 1);
            lbdB.Text = RTAProcess.Instance.GetdBOffset(series.Name).ToString();
            // Captures are not refreshed by the render timer, so the visibility handler is re-run
            // to redraw the capture with its new offset.
            if (series.Tag.ToType<ChartSeriesTag>().IsCapture) ucCaptureList1_MyVisibleClick(LastSelectedCapture, new MyEventArgs() { Param1 = series.Name, Param2 = "True" });
        }

        /// <summary>
        /// Saves the current data under a new capture file, reloads the list, and shows the new
        /// item.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Needs a selected live channel to name the capture; the Space shortcut also lands
            // here.
            if (LastSelectedChannel == null) return;
            // A null name means no capture is available, and the user is told that capturing
            // failed.
            string sSaveFileName = RTAProcess.Instance.GetCaptureFileName();
            if (sSaveFileName == null)
            {
                MessageForm.Show("抓取失败！", false);
                return;
            }
            // The channel name is passed along, or an empty string when it is null.
            string sSaveFileName_ = LastSelectedChannel.ChannelName ?? "";
            if (!RTAProcess.Instance.SaveDataToFile(sSaveFileName, LastSelectedChannel.SoundCardName, sSaveFileName_))
            {
                MessageForm.Show("保存失败！", false);
                return;
            }
            // Reloading adds a list item keyed by the saved file name.
            LoadCaptrueList();
            //寻找加入后选中状态
            if (plCapList.Panel.Controls.ContainsKey(sSaveFileName))
            {
                // Simulates a click on the item's visibility button, so the new capture is drawn
                // and brought to front the same way as a user click.
                var tmp = plCapList.Panel.Controls[sSaveFileName] as UCCaptureList;
                tmp.pbVisible_Click(null, null);
            }
        }

        private void chartRTA_PrePaint(object sender, ChartPaintEventArgs e)
        {
        }
        /// <summary>
        /// Changes a capture's colour in the list, on its series if shown, and in the saved file.
        /// </summary>
        private void miSetColor_Click(object sender, EventArgs e)
        {
            try
            {
                // SourceControl is the list item that was right-clicked.
                UCCaptureList selectListItem = (UCCaptureList)muCaptureList.SourceControl;
                //文件路径
                var fileName = Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA\\" + selectListItem.ChannelNo;
                if (!System.IO.File.Exists(fileName))
                {
                    Elite.galnoFen.App.Forms.MessageForm.Show("文件不存在！", false);
                    return;
                }
                var dlg = new ColorDialog();
                var result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var color = dlg.Color;
                    selectListItem.ChannelColor = color;
                    // A hidden capture gets the new colour from the item the next time it is
                    // shown.
                    if (selectListItem.IsVisible)
                    {
                        foreach (Series item in chartRTA.Series.ToArray())
                        {
                            if (item.Name == selectListItem.ChannelNo)
                            {
                                item.Color = color;
                            }
                        }
                    }
                    // The file is read in full and closed before it is reopened for writing the
                    // updated object.
                    FileStream readStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                    System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new RTAProcess.CaptureFileBinder() };
                    RTASaveFileInfo saveInfo = formatter.Deserialize(readStream) as RTASaveFileInfo;
                    saveInfo.filename = selectListItem.ChannelNo;
                    saveInfo.color = color;
                    readStream.Flush();
                    readStream.Close();
                    readStream.Dispose();
                    // Writes the updated object back into the same file.
                    FileStream writeStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Write);
                    formatter.Serialize(writeStream, saveInfo);
                    writeStream.Flush();
                    writeStream.Close();
                    writeStream.Dispose();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormRTA.cs/miSetColor_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Toggles the right-clicked channel; muPlayList_Opening labels the item accordingly.
        /// </summary>
        private void miRun_Click(object sender, EventArgs e)
        {
            var tmp = (UcChannelPlay)muPlayList.SourceControl;
            tmp.Run();
        }

        /// <summary>
        /// The menu text is set from the running state just before the menu opens.
        /// </summary>
        private void muPlayList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var tmp = (UcChannelPlay)muPlayList.SourceControl;
            miRun.Text = tmp.IsRunning ? "停止" : "运行";
        }

        /// <summary>
        /// The colour reaches the control, its series (when one exists) and the RTAProcess channel;
        /// the control's colour is the one copied on.
        /// </summary>
        private void miColor_Click(object sender, EventArgs e)
        {
            var tmp = (UcChannelPlay)muPlayList.SourceControl;
            var dlg = new ColorDialog();
            var result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                tmp.SetColor(dlg.Color);
                // A channel that never started has no series, so only the control and the channel
                // change.
                if (chartRTA.Series.IndexOf(tmp.ChannelName) > -1) chartRTA.Series[tmp.ChannelName].Color = tmp.ChannelColor;
                RTAProcess.Instance.GetChanelByName(tmp.ChannelName).Color = tmp.ChannelColor;
            }
        }

        /// <summary>
        /// Removes a channel from RTAProcess, the panel and the chart, then re-stacks the remaining
        /// controls.
        /// </summary>
        private void miPlayDelete_Click(object sender, EventArgs e)
        {
            var uc = (UcChannelPlay)muPlayList.SourceControl;
            var form = new FormMessage("信息提示", "确定要删除通道：" + uc.ChannelName + " 吗？");
            form.ShowDialog();
            // Returns unless the message form's IsAccessible is true after the dialog closes.
            if (form.IsAccessible == false)
            {
                return;
            }

            // The channel, its control and its series are all found through the channel name.
            var channel = RTAProcess.Instance.GetChanelByName(uc.ChannelName);
            RTAProcess.Instance.Chanels.Remove(channel);
            plChannel.Controls.Remove(uc);

            var index = chartRTA.Series.IndexOf(uc.ChannelName);
            if (index > -1) chartRTA.Series.RemoveAt(index);

            // If the deleted control was selected, the selection and peak label are cleared so the
            // timers stop reading it.
            if (LastSelectedChannel == uc)
            {
                LastSelectedChannel = null;
                RTAProcess.Instance.SelectedChannel = null;
                lbMaxFre.Text = string.Empty;
            }
            // Remaining controls are ordered by device channel number and placed 66 px apart.
            // Example: the second one gets Top 66.
            var list = RTAProcess.Instance.Chanels.Where(x => plChannel.Controls.ContainsKey(x.Name)).OrderBy(x => x.DeviceChannelNO).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                plChannel.Controls[list[i].Name].Top = i * 66;
            }
        }

        /// <summary>
        /// Reads the capture file and shows its details, with the name shown without its extension.
        /// </summary>
        private void miDetail_Click(object sender, EventArgs e)
        {
            UCCaptureList selectListItem = (UCCaptureList)muCaptureList.SourceControl;
            //文件路径
            var fileName = Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA\\" + selectListItem.ChannelNo;
            if (!System.IO.File.Exists(fileName))
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("文件不存在！", false);
                return;
            }
            FileStream readStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new RTAProcess.CaptureFileBinder() };
            RTASaveFileInfo saveInfo = formatter.Deserialize(readStream) as RTASaveFileInfo;
            // Only the copy in memory is changed for display; the file keeps its stored name.
            saveInfo.filename = Path.GetFileNameWithoutExtension(selectListItem.ChannelNo);
            readStream.Flush();
            readStream.Close();
            readStream.Dispose();
            var dlgResult = new DlgRTADetailInfo();
            dlgResult.SetRTADetailInfo(saveInfo);
            dlgResult.ShowDialog();
            // Called after the dialog closes.
            selectListItem.Recover();
        }

        /// <summary>
        /// Renames a capture file and updates the item so its Name, ChannelNo and ChannelName
        /// follow the same scheme as LoadCaptrueList.
        /// </summary>
        private void miRename_Click(object sender, EventArgs e)
        {
            UCCaptureList uc = muCaptureList.SourceControl as UCCaptureList;
            if (uc == null)
            {
                return;
            }
            // Visible captures have a series named after the file, so they cannot be renamed.
            if (uc.IsVisible)
            {
                Elite.galnoFen.App.Forms.MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }
            // The source path is built from ChannelName, which is the file name without extension.
            uc.CapturePath = Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA";
            var orgName = uc.CapturePath + "\\" + uc.ChannelName;
            var renameForm = new FormTFRename(orgName);
            if (renameForm.ShowDialog() == DialogResult.OK)
            {
                string destName = uc.CapturePath + "\\" + renameForm.ReName + ".ert";
                try
                {
                    File.Move(orgName, destName);
                }
                catch (Exception ex)
                {
                    MessageForm.Show(ex.Message, false);
                    return;
                }
                // Name and ChannelNo keep the ".ert" extension, and ChannelName does not.
                uc.ChannelName = renameForm.ReName;
                uc.ChannelNo = renameForm.ReName + ".ert";
                uc.Name = renameForm.ReName + ".ert";
            }
        }

        /// <summary>
        /// Copies a capture's data to a path the user picks; the RTA folder is created first so the
        /// dialog can start there.
        /// </summary>
        private void miSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "erf files (*.ert)|*.ert";
            dlg.InitialDirectory = Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;
            // The dialog starts in the RTA capture folder.
            string savepath = dlg.InitialDirectory;
            if (!Directory.Exists(savepath))
            {
                Directory.CreateDirectory(savepath);
            }
            UCCaptureList uc = muCaptureList.SourceControl as UCCaptureList;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string pathOut = dlg.FileName;
                // SaveDataToFileAS takes the capture's file name and the chosen output path.
                if (!RTAProcess.Instance.SaveDataToFileAS(uc.ChannelNo, pathOut))
                {
                    Elite.galnoFen.App.Forms.MessageForm.Show("另存为失败！", false);
                    return;
                }
            }
            // Runs whether or not the dialog was confirmed.
            uc.Recover();
        }

        /// <summary>
        /// Opens Explorer with the capture file selected.
        /// </summary>
        private void miFileLocation_Click(object sender, EventArgs e)
        {
            UCCaptureList uc = muCaptureList.SourceControl as UCCaptureList;
            ProcessStartInfo info = new ProcessStartInfo("Explorer.exe");
            // Quotes are removed from the file name so it cannot end the quoted path argument
            // early.
            info.Arguments = "/e,/select,\"" + Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA\\" + uc.ChannelNo.Replace("\"", string.Empty) + "\"";
            Process.Start(info);
            uc.Recover();
        }

        /// <summary>
        /// Deletes checked captures, or the right-clicked one when no hidden capture is checked.
        /// Visible captures are refused by name, and the list is re-stacked afterwards even after
        /// an error.
        /// </summary>
        private void miCaptureDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The candidates come from the saved files and are matched to list items by file
                // name.
                var lst = RTAProcess.Instance.GetCaptrueList();
                if (lst == null) return;
                FormMessage form = new FormMessage("信息提示", "确定删除吗？");
                form.ShowDialog();
                // Returns unless the message form's IsAccessible is true after the dialog closes.
                if (form.IsAccessible == false)
                {
                    return;
                }
                var lstDel = new List<UCCaptureList>();
                var lstVisibleDel = new List<UCCaptureList>();
                foreach (RTASaveFileInfo item in lst)
                {
                    UCCaptureList uc = null;
                    // Files with no list item are skipped.
                    if (plCapList.Panel.Controls.ContainsKey(item.filename))
                    {
                        uc = plCapList.Panel.Controls[item.filename] as UCCaptureList;
                    }
                    if (uc != null)
                    {
                        // Only checked items are candidates.
                        if (!uc.Checked)
                        {
                            continue;
                        }
                        // Visible items are collected for the message instead of being deleted.
                        if (uc.IsVisible)
                        {
                            lstVisibleDel.Add(uc);
                            continue;
                        }
                        lstDel.Add(uc);
                    }
                }
                // If no checked item can be deleted, the right-clicked item is used; from the
                // Delete key, SourceControl may be no item at all.
                if (lstDel.Count == 0)
                {
                    var uc = muCaptureList.SourceControl as UCCaptureList;
                    if (uc != null)
                    {
                        if (uc.IsVisible)
                        {
                            lstVisibleDel.Add(uc);
                        }
                        else
                        {
                            lstDel.Add(uc);
                        }
                    }
                }
                // Names at most two visible items. Example: a, b and c visible gives "a，b，...".
                if (lstVisibleDel.Count > 0)
                {
                    var names = string.Empty;
                    var idx = 0;
                    foreach (var uc in lstVisibleDel)
                    {
                        // Names are shown without extension.
                        if (idx == 0) names += Path.GetFileNameWithoutExtension(uc.ChannelNo);
                        else if (idx == 1) names += "，" + Path.GetFileNameWithoutExtension(uc.ChannelNo);
                        else
                        {
                            names += "，...";
                            break;
                        }
                        idx++;
                    }
                    Elite.galnoFen.App.Forms.MessageForm.Show("数据\"" + names + "\"正在显示，无法删除！", false);
                }
                // Each deletion removes the series, the file, the list item and the stored dB
                // offset.
                foreach (var uc in lstDel)
                {
                    var index = chartRTA.Series.IndexOf(uc.ChannelNo);
                    if (index > -1) chartRTA.Series.RemoveAt(index);
                    // The file path is built from the item's file name in the RTA folder.
                    File.Delete(Elite.galnoFen.Business.GlobalConfig.instance.CapturePath + "\\RTA\\" + uc.ChannelNo);
                    plCapList.Panel.Controls.Remove(uc);
                    RTAProcess.Instance.RemoveDbOffset(uc.ChannelNo);
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormTF.cs/miCaptureDelete_Click() Exception:{Environment.NewLine}{ex}");
                ShowInfoTip(ex.Message);
            }
            // Runs after success or error: scroll goes back to the top and the list is re-stacked.
            plCapList.Panel.AutoScrollPosition = new System.Drawing.Point(0, 0);
            plCapList.SetVBarValue = 0;
            LoadCaptrueList();
        }
        /// <summary>
        /// 显示提示，提示是最顶层窗口弹簧框
        /// </summary>
        /// <param name="text"></param>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true) => UIMessageTip.Show(text, null, delay, floating);
        private void FormRTA_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Stops the message filter and all timers before the form is destroyed, then closes the
        /// record task and writes the end time.
        /// </summary>
        private void FormRTA_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removed here to match the AddMessageFilter call in FormRTA_Load.
            Application.RemoveMessageFilter(shiftMessageFilter);
            timerRender.Dispose();
            timerVolume.Dispose();
            timerHowl?.Dispose();

            // Closes the task scheduled in FormRTA_Load before writing the end time directly.
            TaskHelper.CloseTaskOne("FormRTATask", 10);
            RecordOperationDurationHelper
                .RecordStartOrEndTime(GlobalData.CurrentUser.Phone,
                    RecordOperationDurationHelper.ModifyType.RecordEndTime,
                    RecordOperationDurationHelper.ModuleName.RTA);
        }

        /// <summary>
        /// Bar widths are recalculated only for a selection with non-zero width.
        /// </summary>
        private void chartRTA_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            var width = e.NewSelectionEnd - e.NewSelectionStart;
            if (width != 0)
            {
                RefreshChartRTA();
            }
        }

        private void chartRTA_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bar widths depend on the pixel scale, so any view change recalculates them.
        /// </summary>
        private void chartRTA_AxisViewChanged(object sender, ViewEventArgs e)
        {
            RefreshChartRTA();
        }

        /// <summary>
        /// Resizing changes the pixel scale, so bar widths are recalculated.
        /// </summary>
        private void chartRTA_Resize(object sender, EventArgs e)
        {
            RefreshChartRTA();
        }

        /// <summary>
        /// 加载曲线数据,导入功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miImportData_Click(object sender, EventArgs e)
        {
            // Copies the chosen .ert files into CapturePath\RTA under new names and reloads the
            // list. Errors are logged, and the list is not reloaded then.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "erf files (*.ert)|*.ert";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (openFileDialog.ShowDialog() == DialogResult.Cancel) return;

            try
            {
                // The RTA folder is created on demand.
                var path = Path.Combine(GlobalConfig.instance.CapturePath, "RTA");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Each file is imported separately, and the folder is listed again for each one.
                foreach (var file in openFileDialog.FileNames)
                {
                    var filename = Path.GetFileNameWithoutExtension(file);
                    // Re-listing per file means two imports of the same name in one pass get
                    // different suffixes.
                    var filesinpath = Directory.GetFiles(path, "*.ert");
                    var index = 1;
                    string destFile;
                    // Finds the smallest index from 1 up whose name is free. Example: with
                    // room-1.ert present, room.ert is copied as room-2.ert.
                    while (true)
                    {
                        destFile = filename + "-" + index.ToString() + ".ert";
                        var notexist = true;
                        for (int i = 0; i < filesinpath.Length; i++)
                        {
                            var nameinpath = Path.GetFileName(filesinpath[i]);
                            if (destFile == nameinpath)
                            {
                                notexist = false;
                                break;
                            }
                        }
                        if (notexist)
                        {
                            break;
                        }
                        index++;
                    }
                    // The suffix is always added, even when the plain name is free.
                    File.Copy(file, Path.Combine(path, destFile));
                }
                // New files appear in the list; nothing is shown on the chart.
                LoadCaptrueList();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"导入数据失败 FormRTA.cs/miImportData_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Writes each checked capture as a tab-separated text file in the chosen folder, one line
        /// per band from 19 Hz to 21 kHz.
        /// </summary>
        private void miExportData_Click(object sender, EventArgs e)
        {
            // Items are matched to list controls by file name; unchecked items are skipped.
            var lst = RTAProcess.Instance.GetCaptrueList();
            if (lst == null)
            {
                ShowInfoTip("请选择需要导出曲线的文件！");
                return;
            }
            if (dlgFolder.ShowDialog() != DialogResult.OK) return;
            try
            {
                UCCaptureList uc;
                string filePath;
                FileStream fs;
                IFormatter formatter;
                float micOffset;
                int count;
                int maxIndex;
                float maxValue;
                foreach (RTASaveFileInfo item in lst)
                {
                    uc = null;
                    if (plCapList.Panel.Controls.ContainsKey(item.filename))
                    {
                        uc = plCapList.Panel.Controls[item.filename] as UCCaptureList;
                    }
                    // Only checked items whose file still exists are exported.
                    if (uc == null || !uc.Checked) continue;
                    filePath = $"{GlobalConfig.instance.CapturePath}\\RTA\\{uc.ChannelNo}";
                    if (!File.Exists(filePath)) continue;
                    fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Data is loaded by the item's ChannelName.
                    var YDatas = RTAProcess.Instance.OpenCapture(uc.ChannelName, out micOffset, out count, out maxIndex, out maxValue);
                    fs.Close();
                    if (YDatas == null)
                    {
                    }
                    else
                    {
                        // Frequencies come from the current banding, so band i matches YDatas[i].
                        var octaveBand = RTAProcess.Instance.CurrentOctaveBand.GetBandCenterFrequency();
                        var data = $"{dlgFolder.SelectedPath}\\{uc.ChannelNo}";
                        // Output file: the chosen folder plus the capture's file name with ".txt".
                        // Example: a.ert becomes a.txt.
                        data = Path.ChangeExtension(data, ".txt");
                        var exportFile = File.Create(data);
                        var sw = new StreamWriter(exportFile);//将StreamWriter对象化
                        // Header row; each data row is the frequency with six decimals and the
                        // level with two.
                        sw.WriteLine("Frequency (Hz)\tRTA (dB)");
                        for (int i = 0; i < octaveBand.Length; i++)
                        {
                            // Assumes the band centres rise, so the first band above 21 kHz ends
                            // the file.
                            if (octaveBand[i] > 21000) break;
                            if (octaveBand[i] < 19) continue;
                            // Adds the same fixed 7 dB as the chart, with no user offset.
                            sw.WriteLine($"{octaveBand[i]:F6}\t{(YDatas[i] + 7f):F2}");
                        }
                        sw.Close();
                        sw.Dispose();
                        exportFile.Close();
                        uc.Recover();
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"导出数据失败 miExportData_Click：{ex.Message}");
                ShowInfoTip(ex.Message);
                this.ShowInTaskbar = false;
            }
        }

        private void cbBanding_Click(object sender, EventArgs e)
        {

        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized; //最小化
        }

        private void pbMin_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbMin.BackgroundImage = Resources.minisize;
            this.pbMin.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbMin_MouseHover(object sender, EventArgs e)
        {
            this.pbMin.BackgroundImage = Resources.minisize;
            this.pbMin.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbMin_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pbMin_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Toggles between maximised and normal. Before maximising, MaximumSize is capped to the
        /// working area so the borderless window stays within it.
        /// </summary>
        private void pbMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // The cap is taken from the screen the form is on at the time of the click.
                this.MaximumSize = new System.Drawing.Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                this.WindowState = FormWindowState.Maximized;
                this.pbMax.BackgroundImage = Resources.maximum;
                this.pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.pbMax.BackgroundImage = Resources.Maximize_1;
                this.pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        private void pbMax_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pbMax_MouseHover(object sender, EventArgs e)
        {
        }

        private void pbMax_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.pbMax.BackgroundImage = Resources.maximum;
                this.pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.pbMax.BackgroundImage = Resources.maximum;
                this.pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        private void pbMax_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pbExit_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbExit.BackgroundImage = Resources.close_home;
            this.pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbExit_MouseHover(object sender, EventArgs e)
        {
            this.pbExit.BackgroundImage = Resources.close_home;
            this.pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbExit_MouseLeave(object sender, EventArgs e)
        {
            this.pbExit.BackgroundImage = Resources.close_home;
            this.pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbExit_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbExit.BackgroundImage = Resources.close_home;
            this.pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        /// <summary>
        /// Starts a title-bar drag and records the press point inside the bar as a negated offset.
        /// </summary>
        private void tableHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (40, 10) stores (-40, -10).
                mouseOff = new System.Drawing.Point(-e.X, -e.Y); //得到变量的值  
                leftFlag = true;                  //点击左键按下时标注为true;  

            }
        }

        /// <summary>
        /// Also wired to the title label, so dragging from either moves the form.
        /// </summary>
        private void tableHead_MouseMove(object sender, MouseEventArgs e)
        {

            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置  
                // Example: cursor at screen (500, 300) with offset (-40, -10) puts the form at
                // (460, 290).
                Location = mouseSet;

            }
        }

        private void tableHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;  
            }
        }

        /// <summary>
        /// Title-label version of the press handler; it shares leftFlag and mouseOff with the table
        /// handlers.
        /// </summary>
        private void pbHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is moved 6 more pixels than for the table.
                mouseOff = new System.Drawing.Point(-e.X - 6, -e.Y - 6); //得到变量的值  
                leftFlag = true;                  //点击左键按下时标注为true;  
            }
        }

        private void pbHead_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void pbHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;  
            }
        }

        private void FormRTA_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides every visible capture through its own visibility button, so each goes through the
        /// usual hide path.
        /// </summary>
        private void btnHideAll_Click(object sender, EventArgs e)
        {
            foreach (UCCaptureList uc in plCapList.Panel.Controls)
            {
                if (uc.IsVisible)
                {
                    // Each click runs ucCaptureList1_MyVisibleClick, which updates history and the
                    // selection.
                    uc.pbVisible_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 往频谱界面SelectedSeries下拉列表中添加Series
        /// </summary>
        private void AddSeriesToCombox()
        {
            // Rebuilds the drop-down from the history on every call, most recent last, showing
            // names without extension.
            var list = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < ClickTFChannel.Count; i++)
            {
                list.Add(new KeyValuePair<string, string>(ClickTFChannel[i], StringHelper.GetFileNameNoExt(ClickTFChannel[i])));
            }

            cbSelectedSeries.DisplayMember = "Value";
            cbSelectedSeries.ValueMember = "Key";
            // A new DataSource replaces the items and can raise SelectedValueChanged, which
            // updates lbdB.
            cbSelectedSeries.DataSource = list;

            //如果有，默认选中
            if (ClickTFChannel.Count > 0)
            {
                // The newest entry is selected, so the drop-down follows the last shown or
                // selected series.
                cbSelectedSeries.SelectedItem = list[ClickTFChannel.Count - 1];
            }
        }
        //点击过的通道名称
        List<string> ClickTFChannel = new List<string>();
        /// <summary>
        /// Counts howl polls in a row without a qualifying frequency; TimeHowlEvent clears the list
        /// once it passes 11.
        /// </summary>
        int RefreshTime = 0;
        /// <summary>
        /// Moves the name to the end of the history, so the list is kept most recent last. Example:
        /// [A, B, C] with B gives [A, C, B].
        /// </summary>
        private void AddToHistoryClickChannel(string channelName)
        {
            var idx = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (idx >= 0)
            {
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }
            // Inserting at Count appends.
            ClickTFChannel.Insert(ClickTFChannel.Count, channelName);
            AddSeriesToCombox();
        }
        /// <summary>
        /// Removes every copy of the name, then rebuilds the drop-down.
        /// </summary>
        private void RemoveFromHistoryClickChannel(string channelName)
        {
            var idx = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (idx >= 0)
            {
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }
            AddSeriesToCombox();
        }
        /// <summary>
        /// Brings the chosen series to front and makes it the current capture or live channel.
        /// </summary>
        private void cbSelectedSeries_DropDownClosed(object sender, EventArgs e)
        {
            if (cbSelectedSeries.SelectedValue == null)
                return;

            var name = cbSelectedSeries.SelectedValue.ToString();
            // Bringing a series to front changes which readouts apply on the next tick.
            SeriesBringToFront(name);

            var series = System.Linq.Enumerable.Where(chartRTA.Series, (s) => s.Name == name).FirstOrDefault();
            if (series != null)
            {
                var tag = chartRTA.Series[name].Tag as ChartSeriesTag;
                if (tag != null)
                {
                    // Captures are found in the list by file name; live channels are set through
                    // RTAProcess by name.
                    if (tag.IsCapture)
                    {
                        //当前选中
                        UCCaptureList uc = plCapList.Panel.Controls[tag.DeviceChannelNo] as UCCaptureList;
                        LastSelectedCapture = uc;
                    }
                    else
                    {
                        //当前选中
                        RTAProcess.Instance.SelectedChannel = RTAProcess.Instance.GetChanelByName(name);
                    }
                }
            }
        }

        /// <summary>
        /// Hides both cursor lines and clears the band index, so the next tick blanks the cursor
        /// label.
        /// </summary>
        private void chartRTA_MouseLeave(object sender, EventArgs e)
        {
            CursorAtX = -1; //取消十字架
            chartRTA.ChartAreas[0].CursorX.Position = -1;
            chartRTA.ChartAreas[0].CursorY.Position = -1;
        }

        private void FormRTA_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // During a rename every key is passed on unhandled so it can be typed.
            if (m_isStartRename)
            {
                return false;
            }

            // The key is read from the message's WParam, so I, O, Space and Delete fire with or
            // without modifiers.
            var key = msg.WParam.ToInt32();
            switch (key)
            {
                // ctrl+q: 取消所有选定监听通道
                case (int)Keys.Q:
                    // Only Ctrl+Q clears the checks, but a plain Q still reaches the break and is
                    // consumed.
                    if (keyData == (Keys.Control | Keys.Q))
                    {
                        foreach (UCCaptureList element in plCapList.Panel.Controls)
                        {
                            element.Checked = false;
                        }
                    }
                    break;
                // I：输入通道运行或停止
                case (int)Keys.I:
                    // Toggles the first input control only.
                    RunInputPlay(true);
                    break;
                // O: 输出通道运行或停止
                case (int)Keys.O:
                    RunInputPlay(false);
                    break;
                // space: 捕获数据
                case (int)Keys.Space:
                    btnSave_Click(null, null);
                    break;
                // del：删除监听数据
                case (int)Keys.Delete:
                    miCaptureDelete_Click(null, null);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Toggles the first control in the panel whose direction matches.
        /// </summary>
        private void RunInputPlay(bool isIn)
        {
            foreach (UcChannelPlay ctl in plChannel.Controls)
            {
                if (ctl.IsIn == isIn)
                {
                    // Later controls of the same direction are not touched.
                    ctl.Run();
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the chosen series' dB offset, or 0 when nothing is chosen.
        /// </summary>
        private void cbSelectedSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbSelectedSeries.SelectedValue == null)
            {
                lbdB.Text = "0";
                return;
            }
            else
            {
                var name = cbSelectedSeries.SelectedValue.ToString();
                lbdB.Text = RTAProcess.Instance.GetdBOffset(name).ToString();
            }
        }

        /// <summary>
        /// Starts or stops howl detection. Starting also shows the detection panel and starts a 500
        /// ms poll; stopping closes it, hides the panel and disposes the poll timer.
        /// </summary>
        private void swNoiseDetection_ValueChanged(object sender, bool value)
        {
            try
            {
                if (swNoiseDetection.Active)
                {
                    //传递一个阈值给初始化啸叫方法
                    float threshold;
                    // The threshold is parsed from the THD setting's text; if parsing fails it
                    // stays 0.
                    float.TryParse(GlobalConfig.instance.THDThreshold.ToString(), out threshold);
                    //初始化啸叫
                    RTAProcess.Instance.HowlInit(threshold);
                    if (plChannel.Controls.Count > 0)
                    {
                        bool isHave = false;
                        string channelName = string.Empty;
                        // The last input control in the panel supplies the name shown above the
                        // list.
                        foreach (UcChannelPlay ctl in plChannel.Controls)
                        {
                            if (ctl.IsIn)
                            {
                                isHave = true;
                                channelName = ctl.ChannelName;
                            }
                        }

                        // Without an input channel the switch is turned off, but the panel is
                        // still shown and the timer still starts.
                        swNoiseDetection.Active = isHave;
                        listNoiseDetection.Items.Clear();
                        IsHidden(true);
                        lcChannelName.Text = channelName;
                        // A new timer is created each time detection starts.
                        timerHowl = new System.Threading.Timer(TimeHowlEvent, null, 0, 500);
                    }
                    else
                    {
                        swNoiseDetection.Active = false;
                    }
                }
                else
                {
                    // Detection is closed in RTAProcess before the panel is hidden and the timer
                    // disposed.
                    RTAProcess.Instance.CloseHowl();
                    IsHidden(false);
                    timerHowl?.Dispose();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormRTA.cs/swNoiseDetection_ValueChanged() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// 处理获取啸叫数据的定时器回调
        /// </summary>
        /// <param name="state"></param>
        void TimeHowlEvent(object state)
        {
            // Lists frequencies above 55 Hz reported for input channels. If none are reported, the
            // shown list is kept until 12 polls in a row come back empty.
            var list = RTAProcess.Instance.GetHowlInfo();
            if (list == null) return;
            if (InvokeRequired)
            {
                //在控件上执行委托
                BeginInvoke(new Action(() =>
                {
                    // Howl data is keyed by device channel number, which input controls carry as
                    // ChannelNo.
                    foreach (Control ctl in plChannel.Controls)
                    {
                        try
                        {
                            UcChannelPlay uc = ctl as UcChannelPlay;
                            //判断是否为输入通道
                            if (!uc.IsIn)
                            {
                                continue;
                            }

                            //该通道是否有啸叫点信息
                            if (!list.ContainsKey(uc.ChannelNo))
                            {
                                continue;
                            }

                            // Only the first howl.num entries of fre are valid.
                            var howl = list[uc.ChannelNo];
                            bool flag = false;
                            for (int i = 0; i < howl.num; i++)
                            {
                                // Frequencies of 55 Hz or below are ignored.
                                if (howl.fre[i] > 55)
                                {
                                    flag = true;
                                    break;
                                }
                            }

                            // Any qualifying frequency resets the empty-poll count and replaces
                            // the list.
                            if (flag)
                            {
                                RefreshTime = 0;
                                listNoiseDetection.Items.Clear();
                                for (int i = 0; i < howl.num; i++)
                                {
                                    if (howl.fre[i] > 55)
                                    {
                                        listNoiseDetection.Items.Add($"{howl.fre[i]:f2}Hz");
                                    }
                                }
                            }
                            else
                            {
                                // The count is shared by all input channels, so each channel
                                // without hits adds to it.
                                RefreshTime++;
                                // After 12 empty polls (about 6 s at 500 ms) the list is cleared
                                // and counting starts again.
                                if (RefreshTime > 11)
                                {
                                    listNoiseDetection.Items.Clear();
                                    RefreshTime = 0;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error($"显示啸叫点失败{ex.Message}");
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Shows or hides the channel label and the howl list together.
        /// </summary>
        public void IsHidden(bool flag)
        {
            lcChannelName.Visible = flag;
            listNoiseDetection.Visible = flag;
        }
        #endregion
    }
}
