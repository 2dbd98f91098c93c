/*
 * Part of the transfer-function window. It builds the magnitude chart's axes and fixed series,
 * handles dragging, minimizing and maximizing the window, and runs the load and close sequence.
 * That sequence checks for input and output channels, toggles capture, records module usage time
 * and installs a message filter. Changes to the averaging or smoothing selectors are pushed into
 * every channel control, and smoothing changes also redraw each visible capture. Selection
 * handlers keep a most-recent-last history of clicked names and cap the number of visible
 * captures, hiding the oldest first. Processed curves come from GetsResultOfProcessed, which
 * caches smoothed data on each capture and recomputes it only when the chosen smoothing changes.
 */
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Elite.galnoFen.App.Forms;
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;

namespace Elite.galnoFen.App
{
    public partial class FormTF : Form
    {
        #region Initailize
        /// <summary>
        /// Configures the magnitude chart: a primary Y axis for the curve, a secondary Y axis for
        /// coherence, an X axis in band-position units with frequency labels, and four series added
        /// in order (zero, init, frequency, coherence).
        /// </summary>
        void InitializeChartMagnitude()
        {
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            // Scroll bars are enabled but zooming is off, so the visible range stays at the limits
            // set below.
            ChartMagnitude.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            ChartMagnitude.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorX.LineColor = System.Drawing.Color.Gray;
            // Only the vertical cursor line shows; the horizontal one is transparent.
            ChartMagnitude.ChartAreas[0].CursorY.LineColor = System.Drawing.Color.Transparent;
            ChartMagnitude.ChartAreas[0].BackColor = System.Drawing.Color.FromArgb(19, 21, 27);
            System.Windows.Forms.DataVisualization.Charting.Axis chartAreaAxisY = ChartMagnitude.ChartAreas[0].AxisY;
            chartAreaAxisY.MajorGrid.LineColor = MajorLineColor;
            chartAreaAxisY.LabelStyle.ForeColor = ChartLabelForeColor;
            chartAreaAxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            // Primary axis runs from -18 to 18 with a grid line every 3.
            chartAreaAxisY.Interval = 3;
            chartAreaAxisY.Minimum = -18;
            chartAreaAxisY.Maximum = 18;
            chartAreaAxisY.MinorGrid.Enabled = false;
            chartAreaAxisY.MinorTickMark.Enabled = false;
            chartAreaAxisY.MajorTickMark.Enabled = false;

            System.Windows.Forms.DataVisualization.Charting.Axis chartAreaAxisY2 = ChartMagnitude.ChartAreas[0].AxisY2;
            ChartMagnitude.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
            chartAreaAxisY2.MajorGrid.Enabled = false;
            chartAreaAxisY2.LabelStyle.ForeColor = ChartLabelForeColor;
            chartAreaAxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            chartAreaAxisY2.Interval = 20;
            chartAreaAxisY2.Minimum = -140;
            chartAreaAxisY2.Maximum = 100;
            chartAreaAxisY2.MinorGrid.Enabled = false;
            chartAreaAxisY2.MinorTickMark.Enabled = false;
            chartAreaAxisY2.MajorTickMark.Enabled = false;
            // A CustomLabel with only ToPosition set spans from 0 to that position and is drawn at
            // the midpoint, so ToPosition i*40 puts text i*20 at i*20; for example "60" gets 120
            // and sits at 60 on the -140..100 secondary axis.
            string[] CoherenceLabelText = { "0", "20", "40", "60", "80", "100" };
            for (int i = 0; i < CoherenceLabelText.Length; i++)
            {
                CustomLabel cl = new CustomLabel();
                cl.GridTicks = GridTickTypes.TickMark;
                cl.ToPosition = (i * 20 * 2);
                // The first label would span 0 to 0, so it gets 0.01 to give it a nonzero range.
                if (i == 0) { cl.ToPosition = 0.01f; }
                cl.Text = CoherenceLabelText[i];
                chartAreaAxisY2.CustomLabels.Add(cl);
            }

            var axisX = ChartMagnitude.ChartAreas[0].AxisX;
            axisX.Interval = 0.1;
            axisX.Minimum = 1.322;
            // The X range is in label-position units, not hertz; frequencies must be mapped into
            // these units before plotting, as ShowPhaseCapture does for the phase chart with
            // GetDecimalX.
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;
            axisX.MajorGrid.Enabled = true;
            // A grid line every 0.333 units gives three grid lines per label step.
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = MajorLineColor;
            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            axisX.IsLabelAutoFit = false;

            // Same midpoint rule: ToPosition j*2 centres each label at j, so "8" sits at 0 and
            // "31.5" at 2; with the minimum at 1.322, the first two labels fall left of the
            // visible range.
            string[] strs = { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int j = 0; j < strs.Length; j++)
            {
                CustomLabel cl = new CustomLabel();
                cl.GridTicks = GridTickTypes.TickMark;
                cl.ToPosition = (j * 2);
                cl.Text = strs[j];
                axisX.CustomLabels.Add(cl);
            }

            // Clearing first makes this a full rebuild; later code finds series by name with
            // FindByName.
            ChartMagnitude.Series.Clear();
            // add zero line
            var stringLineName = "zero";
            System.Windows.Forms.DataVisualization.Charting.Series zeroline = new System.Windows.Forms.DataVisualization.Charting.Series(stringLineName);
            zeroline.ChartType = SeriesChartType.FastLine;
            zeroline.Color = Color.Gray;
            zeroline.IsVisibleInLegend = false;
            // The zero line spans exactly the X range set above.
            zeroline.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(axisX.Minimum, 0));
            zeroline.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(axisX.Maximum, 0));
            ChartMagnitude.Series.Add(zeroline);

            // add init
            System.Windows.Forms.DataVisualization.Charting.Series initline = new System.Windows.Forms.DataVisualization.Charting.Series("init");
            initline.ChartType = SeriesChartType.FastLine;
            initline.Color = Color.Black;
            initline.IsVisibleInLegend = false;
            initline.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(1, 0));
            ChartMagnitude.Series.Add(initline);

            System.Windows.Forms.DataVisualization.Charting.Series freline = new System.Windows.Forms.DataVisualization.Charting.Series(FrequencyLineName);
            freline.ChartType = SeriesChartType.FastLine;
            freline.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            ChartMagnitude.Series.Add(freline);

            // 相干的y轴采用次坐标系，颜色显示这根线没有关系
            System.Windows.Forms.DataVisualization.Charting.Series coeline = new System.Windows.Forms.DataVisualization.Charting.Series(CoherenceLineName);
            coeline.ChartType = SeriesChartType.FastLine;
            coeline.Color = Color.Red;
            coeline.YAxisType = AxisType.Secondary;
            ChartMagnitude.Series.Add(coeline);
        }

        #region 实现拖动
        private void btClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// MyPoint keeps the press position inside the panel, used by the move handler as the
        /// offset between cursor and window origin.
        /// </summary>
        private void tableLayoutPanel1_MouseDown_1(object sender, MouseEventArgs e)
        {
            MyPoint = new Point(e.X, e.Y);
            MyDown = true;
        }

        private void tableLayoutPanel1_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (MyDown)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point newPosition = System.Windows.Forms.Control.MousePosition;
                    // Subtracting the press offset keeps the grabbed point under the cursor: a
                    // press at (40, 10) with the cursor at screen (500, 300) puts the window at
                    // (460, 290).
                    newPosition.Offset(-MyPoint.X, -MyPoint.Y);
                    this.DesktopLocation = newPosition;
                }
            }
        }

        private void tableLayoutPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            MyDown = false;
        }
        #endregion

        private void btMinimum_Click_1(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void btMaximum_Click(object sender, EventArgs e)
        {
            // From the minimized state neither branch runs.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                btMaximum.BackgroundImage = Properties.Resources.Maximize_1;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // MaximumSize is capped to the working area of the screen holding the form before
                // maximizing, so the maximized window cannot exceed it.
                this.MaximumSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                this.WindowState = FormWindowState.Maximized;
                btMaximum.BackgroundImage = Properties.Resources.maximum;
            }
        }

        private void FormTF_Load(object sender, EventArgs e)
        {
            // Loading needs at least one input channel (IsIn) and one output channel in
            // ChanelInfos; otherwise the form closes before Init runs.
            if (GlobalConfig.instance.ChanelInfos.Count(t => t.IsIn) <= 0)
            {
                MessageForm.Show("请选择输入声卡后再进行测试！", false);
                Close();
                return;
            }

            if (GlobalConfig.instance.ChanelInfos.Count(t => !t.IsIn) <= 0)
            {
                MessageForm.Show("请选择输出声卡后再进行测试！", false);
                Close();
                return;
            }

            m_captureNameRules.Name = GlobalConfig.instance.NameRules.Name;
            m_captureNameRules.InitialAngle = GlobalConfig.instance.NameRules.InitialAngle;
            m_captureNameRules.SteppingAngle = GlobalConfig.instance.NameRules.SteppingAngle;
            Init();
            this.btnCapture.Focus();
            // The start/stop handler toggles capture state once after Init; FormClosing calls the
            // same handler only while UCTFChannelNew1 is running, to stop it.
            btnStartOrStopChannel_Click(null, null);

            //why: 为了和幅频、相位频图表、采集到列表中的数字一致
            tbSignalLevel.IntValue = GlobalConfig.instance.TF_SignalLevel;

            #region 模块使用时间
            // Records the module start time for the current user. The named task below records the
            // end time, and FormClosing closes that task and records the end time itself.
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordStartTime, RecordOperationDurationHelper.ModuleName.TF);

            TaskHelper.CreateTaskOne("FormTFTask", () =>
            {
                RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.TF);
            }, TaskCreationOptions.None, 10000);
            #endregion
            // Added on load and removed first in FormClosing, so the filter is active only while
            // the form is open.
            Application.AddMessageFilter(shiftMessageFilter);
        }

        private void FormTF_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches this form's OnConfigChange handler from the global config so the closed
            // form gets no further notifications, then clears the singleton.
            if (GlobalConfig.instance.OnConfigChange != null) GlobalConfig.instance.OnConfigChange -= OnConfigChange;
            _instance = null;
        }

        private void FormTF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shutdown runs in this order: remove the filter, clear the running flag, stop
            // playback, stop capture, dispose the render timer, then close out usage time.
            Application.RemoveMessageFilter(shiftMessageFilter);
            running = false;
            if (TF_signalGeneratorProcess != null)
            {
                TF_signalGeneratorProcess.StopPlay();
            }

            // The handler is shared with load, so it is invoked only while capture is running,
            // where it stops it.
            if (UCTFChannelNew1 != null && UCTFChannelNew1.IsRunning)
            {
                // 停止采集
                btnStartOrStopChannel_Click(null, null);
            }

            if (timerRender != null)
            {
                timerRender.Dispose();
            }

            TaskHelper.CloseTaskOne("FormTFTask", 10);
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.TF);
        }

        void AddToHistoryClickChannel(string channelName)
        {
            // Keeps each name at most once, with the latest click last. Existing copies are
            // removed, the name is appended (Insert at Count is an append), and the combo box is
            // refreshed from the list.
            int index = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (index >= 0)
            {
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }
            ClickTFChannel.Insert(ClickTFChannel.Count, channelName);
            AddSeriesToCombox();
        }

        void RemoveFromHistoryClickChannel(string channelName)
        {
            // Removes every copy of the name and refreshes the combo box even when nothing was
            // removed.
            int index = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (index >= 0)
            {
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }
            AddSeriesToCombox();
        }

        private void cbAverage_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // Every channel gets the selected average duration; SelectedValue must convert to
                // float.
                item.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
            }

            // Empty charts mean the form is still initializing, so channels get the value but it
            // is not saved to GlobalConfig.
            if (ChartPhase.Series.Count == 0 || ChartMagnitude.Series.Count == 0) return;
            GlobalConfig.instance.TF_AverageTime = cbAverage.SelectedValue.ToString();
        }

        private void cbPhaseSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // The octave comes from the selected text through GetBandingValue, while the saved
                // setting uses SelectedValue.
                item.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
            }

            // why: 在初始化的时候，同样会出发选中事件
            if (ChartPhase.Series.Count == 0) return;
            GlobalConfig.instance.TF_PhaseSmooth = cbPhaseSmooth.SelectedValue.ToString();
            // Only visible captures are redrawn; GetsResultOfProcessed sees the new octave differs
            // from the capture's cached one and recomputes the phase curve.
            foreach (var item in ListOfSelectedCapture)
            {
                if (item.IsVisible)
                {
                    ShowPhaseCapture(item);
                }
            }
        }

        private void ShowPhaseCapture(UCTFCaptureListNew current)
        {
            // Null means no compute data or a failure while processing, and the chart is left
            // unchanged.
            TFProcessedComputeInfo processedComputeInfo = GetsResultOfProcessed(current);
            if (processedComputeInfo == null)
            {
                return;
            }

            string seriesKey = current.ChannelName + "_phase";
            // The key is ChannelName plus "_phase", the same key DelteCaptureChart removes. The
            // series is created on first use and refilled from scratch on later calls.
            System.Windows.Forms.DataVisualization.Charting.Series series = ChartPhase.Series.FindByName(seriesKey);
            if (series == null)
            {
                AddSeries(seriesKey, current.ChannelColor, ChartPhase);
                series = ChartPhase.Series.FindByName(seriesKey);
            }
            series.Points.Clear();
            series.Tag = current.ChannelNo;
            series.ChartType = SeriesChartType.FastLine;
            series.Color = current.ChannelColor;
            for (int i = 0; i < processedComputeInfo.Phase.Count; i++)
            {
                // 20Hz向下不显示
                if (processedComputeInfo.Phase[i].X < 20f)
                {
                    continue;
                }
                // 相位频率线某段先密后疏
                float axisframeX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(processedComputeInfo.Phase[i].X);

                // Phase jumps of 180 or more between neighbouring points, such as 170 followed by
                // -175 (difference 345), get an empty point, so the wrap draws as a gap instead of
                // a near-vertical line.
                if (i > 0 && Math.Abs(processedComputeInfo.Phase[i].Y - processedComputeInfo.Phase[i - 1].Y) >= 180)
                {
                    series.Points.Add(new DataPoint() { IsEmpty = true });
                }
                // Values above the phase axis maximum are drawn at the maximum; only the upper
                // bound is clamped.
                if (processedComputeInfo.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    series.Points.Add(new DataPoint(axisframeX, ChartPhase.ChartAreas[0].AxisY.Maximum));
                }
                else
                {
                    series.Points.Add(new DataPoint(axisframeX, processedComputeInfo.Phase[i].Y));
                }
            }
        }

        private void cbMagSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // Follows the phase-smoothing pattern: channels are updated first, then the
                // setting is saved and visible captures are redrawn through ShowFrequencyChart,
                // skipped while the magnitude chart has no series.
                item.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
            }

            if (ChartMagnitude.Series.Count == 0) return;
            GlobalConfig.instance.TF_OrderSmooth = cbMagSmooth.SelectedValue.ToString();
            foreach (var item in ListOfSelectedCapture)
            {
                if (item.IsVisible)
                {
                    ShowFrequencyChart(item);
                }
            }
        }

        private void btnNewTF_Click(object sender, EventArgs e)
        {
            FormCreateTF fromCreate = new FormCreateTF();
            if (fromCreate.ShowDialog() == DialogResult.OK)
            {
                foreach (var item in ListOfChannels)
                {
                    // A new channel is rejected if its name or its sound device matches any
                    // existing channel.
                    if (string.Equals(fromCreate.result.Name, item.ChannelTFInfo.Name))
                    {
                        ShowInfoTip("该通道名称已存在，请勿重复创建", 2000, true);
                        return;
                    }

                    if (string.Equals(fromCreate.result.SoundDeviceName, item.ChannelTFInfo.SoundDeviceName))
                    {
                        ShowInfoTip("该声卡已创建测试通道，请勿重复创建", 2000, true);
                        return;
                    }
                }

                UCTFChannelNew uCTFChannelNew = new UCTFChannelNew();
                // Controls are named Channel0, Channel1 and so on by creation count.
                uCTFChannelNew.Name = $"Channel{ListOfChannels.Count}";
                // Default colors are taken from the front of DefaultColorList while the channel
                // count is below the remaining list size, and the two numbers move toward each
                // other. With six colors, channels 0, 1 and 2 take defaults (leaving 5, 4, 3), and
                // channel 3 gets RandomColor since 3 < 3 is false.
                if (ListOfChannels.Count < DefaultColorList.Count)
                {
                    uCTFChannelNew.ChannelColor = (Color)DefaultColorList[0];
                    DefaultColorList.RemoveAt(0);
                }
                else
                {
                    uCTFChannelNew.ChannelColor = RandomColor();
                }
                uCTFChannelNew.MySelectedChange += UCTFChannelNew_MySelectedChange;
                uCTFChannelNew.ChannelTFInfo = fromCreate.result;
                // The new channel takes the current averaging and smoothing settings so it matches
                // existing channels.
                uCTFChannelNew.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
                uCTFChannelNew.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
                uCTFChannelNew.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
                uCTFChannelNew.ContextMenuStrip = this.uiContextMenuStrip1;

                ListOfChannels.Add(uCTFChannelNew);
            }
        }

        private void UCTFChannelNew_MySelectedChange(object sender, EventArgs e)
        {
            UCTFChannelNew uc = (UCTFChannelNew)sender;
            // Reads the channel's dB offset by name and passes it back to AddDBOffset on every
            // selection change.
            int value = GetDBOffset(uc.ChannelTFInfo.Name);
            AddDBOffset(uc.ChannelTFInfo.Name, value);

            UCTFChannelNew ucCurrent = (UCTFChannelNew)sender;
            // Keeps one selected channel: a different previously selected UCTFChannelNew is
            // deselected, repainted and dropped from the click history.
            if (LastSelectedCtrl != null && sender != LastSelectedCtrl)
            {
                #region 将上一个选中的移除
                if (LastSelectedCtrl.GetType() == typeof(UCTFChannelNew))
                {
                    UCTFChannelNew uc2 = (UCTFChannelNew)LastSelectedCtrl;
                    uc2.IsSelected = false;
                    uc2.Invalidate();
                    RemoveFromHistoryClickChannel(uc2.ChannelTFInfo.Name);
                }
                #endregion
            }
            // The control becomes LastSelectedCtrl only when selected; deselecting it clears
            // LastSelectedCtrl and removes its name from the history.
            if (ucCurrent.IsSelected)
            {
                AddToHistoryClickChannel(ucCurrent.ChannelTFInfo.Name);
                LastSelectedCtrl = (UCTFChannelNew)sender;
            }
            else
            {
                RemoveFromHistoryClickChannel(ucCurrent.ChannelTFInfo.Name);
                LastSelectedCtrl = null;
            }
        }

        /// <summary>
        /// 当采集列表触发Ctrl+鼠标左键选中采集列表时，选中同一采集位置的所采集的信号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ucCaptureList_IsCtrlSelectDelegate(object sender, System.EventArgs e)
        {
            MyEventArgs evt = e as MyEventArgs;
            UCTFCaptureListNew uCCaptureList = (UCTFCaptureListNew)sender;
            if (uCCaptureList.IsStartRename) return;
            // Captures are grouped by the part of the file name, extension stripped, before the
            // first underscore; for example "P1_0" and "P1_30" share "P1".
            string[] captureName = StringHelper.GetFileNameNoExt(uCCaptureList.ChannelName).Split('_');
            if (captureName.Length == 0) return;
            string basesrcName = captureName[0];
            foreach (var item in ListOfCapture)
            {
                string[] current = StringHelper.GetFileNameNoExt(item.ChannelName).Split('_');
                if (current.Length == 0) continue;

                if (basesrcName.Equals(current[0]))
                {
                    // Matching captures follow Param2 ("True" selects, anything else deselects),
                    // and all others are deselected, so at most one group stays selected.
                    item.Selected = evt.Param2 == "True" ? true : false;
                }
                else
                {
                    item.Selected = false;
                }
            }


        }

        private void ucCaptureList_MyVisbleChange(object sender, EventArgs e)
        {
            UCTFCaptureListNew current = (UCTFCaptureListNew)sender;
            // Visibility changes during a rename are ignored.
            if (current.IsStartRename) return;
            if (current.IsVisible)
            {
                ListOfSelectedCapture.Add(current);
                // Visible captures are capped at MaxSelectedCapture. The oldest, at the front of
                // ListOfSelectedCapture, is hidden, its charts are removed and it leaves the list
                // before the new one is drawn.
                if (ListOfSelectedCapture.Count > MaxSelectedCapture)
                {
                    // If the oldest is not found in ListOfCapture, nothing is removed and the list
                    // stays over the cap.
                    int index = ListOfCapture.FindIndex(x => x.ChannelNo == ListOfSelectedCapture[0].ChannelNo);
                    if (index >= 0)
                    {
                        //关闭最老的那个
                        ListOfCapture[index].IsVisible = false;
                        RemoveFromHistoryClickChannel(ListOfSelectedCapture[0].ChannelNo);
                        DelteCaptureChart(ListOfSelectedCapture[0]);
                        ListOfSelectedCapture.RemoveAt(0);
                    }
                }
                ShowCaptureChart(current);
            }
            else
            {
                DelteCaptureChart(current);
                // Removal matches by ChannelNo, so every entry with that number is removed.
                ListOfSelectedCapture.RemoveAll(t => t.ChannelNo == current.ChannelNo);
                RemoveFromHistoryClickChannel(current.ChannelNo);
            }
            // Runs after both branches, so the delay controls reflect the updated visible set.
            CheckDelayEnable();
        }


        /// <summary>
        /// 删除对应的图表数据
        /// </summary>
        private void DelteCaptureChart(UCTFCaptureListNew current)
        {
            // 先删除已存在的鼠标单击时被选中的数据
            string seriesKey = current.ChannelName + "_fre";
            // Series names combine the capture's ChannelName with "_fre", "_coe" or "_phase";
            // missing series are skipped, so a capture without drawn series leaves the charts
            // unchanged.
            var oldSeries = ChartMagnitude.Series.FindByName(seriesKey);
            if (oldSeries != null)
            {
                oldSeries.Points.Clear();
                ChartMagnitude.Series.Remove(oldSeries);
            }

            // 先删除已存在的鼠标单击时被选中的数据
            string seriesKeycoe = current.ChannelName + "_coe";
            var oldSeriescoe = ChartMagnitude.Series.FindByName(seriesKeycoe);
            if (oldSeriescoe != null)
            {
                oldSeriescoe.Points.Clear();
                ChartMagnitude.Series.Remove(oldSeriescoe);
            }

            string seriesKeyPhase = current.ChannelName + "_phase";
            System.Windows.Forms.DataVisualization.Charting.Series oldSeriesPhase = ChartPhase.Series.FindByName(seriesKeyPhase);

            if (oldSeriesPhase != null)
            {
                oldSeriesPhase.Points.Clear();
                ChartPhase.Series.Remove(oldSeriesPhase);
            }
        }

        /// <summary>
        /// 从幅频相位谱中获得数据
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public TFProcessedComputeInfo GetsResultOfProcessed(UCTFCaptureListNew current)
        {
            try
            {
                // Returns the capture's cached processed object and updates it in place. That
                // object and its Frequency list must be non-null, or the exception path returns
                // null.
                if (current.m_tFComputeInfo == null)
                {
                    return null;
                }
                var processedComputeInfo = current.m_tFProcessedComputeInfo;

                var tfPointsInfos = TFProcess.Instance.TFPointsInfos;

                /// 如果基本谱的数据的个数和采用率或频域转换的点数不一样，则需要重新计算 解决的是连续采集时，需要将之前的数据也要重新平滑计算，使用同样的标准，这样显示才会有同样的光滑度
                if (TFProcess.Instance.TFPointsInfos.Count != processedComputeInfo.Frequency.Count)
                {
                    tfPointsInfos = TFProcess.Instance.GetPointsInfo(current.m_tFComputeInfo.FrequencyArray.Length, 48000, 1000f);
                }
                else
                {
                    tfPointsInfos = TFProcess.Instance.TFPointsInfos;
                }

                int phaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
                // Phase is recomputed only when the selected octave differs from the one cached on
                // the capture, so repeated redraws with the same setting reuse the stored points.
                if (phaseOctave != current.m_phaseOctave)
                {
                    current.m_phaseOctave = phaseOctave;

                    #region Phase
                    if (processedComputeInfo.Phase == null)
                    {
                        processedComputeInfo.Phase = new List<PointF>();
                    }
                    //  重新获取处理后的值
                    processedComputeInfo.Phase.Clear();
                    int result = TFProcess.Instance.PhaseSmoothProcess(current.m_tFComputeInfo.TFArray, current.m_tFComputeInfo.PhaseArray, out float[] afPha, phaseOctave);
                    // A zero result means smoothing succeeded; otherwise the raw phase at the same
                    // indices is used and the error is logged.
                    if (result == 0)
                    {
                        foreach (var item in tfPointsInfos)
                        {
                            processedComputeInfo.Phase.Add(new PointF(item.Frequency, afPha[item.Index]));
                        }
                    }
                    else
                    {
                        foreach (var item in tfPointsInfos)
                        {
                            processedComputeInfo.Phase.Add(new PointF(item.Frequency, current.m_tFComputeInfo.PhaseArray[item.Index]));
                        }
                        Log.Error($"Phase SmoothProcessed Error：Result:{result}");
                    }
                    #endregion
                }

                #region Coherence
                // Coherence is not smoothed and is built only while the list is null; later calls
                // keep it even if the point list changed.
                if (processedComputeInfo.Coherence == null)
                {
                    processedComputeInfo.Coherence = new List<PointF>();
                    foreach (var item in tfPointsInfos)
                    {
                        processedComputeInfo.Coherence.Add(new PointF(item.Frequency, current.m_tFComputeInfo.CoherenceArray[item.Index]));
                    }
                }
                #endregion

                int freOctave = GetBandingValue(cbMagSmooth.SelectedText);
                // Magnitude uses the same caching, keyed on m_freOctave; a nonzero smoothing
                // result falls back to the raw FrequencyArray.
                if (freOctave != current.m_freOctave)
                {
                    current.m_freOctave = freOctave;
                    if (processedComputeInfo.Frequency == null)
                    {
                        processedComputeInfo.Frequency = new List<PointF>();
                    }
                    processedComputeInfo.Frequency.Clear();
                    int result = TFProcess.Instance.SmoothProcess(current.m_tFComputeInfo.TFArray, current.m_tFComputeInfo.FrequencyArray, out float[] afFrq, freOctave);
                    if (result == 0)
                    {
                        foreach (var item in tfPointsInfos)
                        {
                            processedComputeInfo.Frequency.Add(new PointF(item.Frequency, afFrq[item.Index]));
                        }
                    }
                    else
                    {
                        foreach (var item in tfPointsInfos)
                        {
                            processedComputeInfo.Frequency.Add(new PointF(item.Frequency, current.m_tFComputeInfo.FrequencyArray[item.Index]));
                        }
                        Log.Error($"Phase SmoothProcessed Error：Result:{result}");
                    }
                }

                return processedComputeInfo;
            }
            catch (Exception err)
            {
                Log.Error($"UCTFChannelNew.cs/GetsResultOfProcessed() Exception:{Environment.NewLine}{err}");
                return null;
            }
        }


        /// <summary>
        /// 谛听调用方法使用，返回算法平滑处理后的值
        /// </summary>
        /// <param name="ComputeInfo"></param>
        /// <returns></returns>
        public TFProcessedComputeInfo GetsResultOfProcessed(TFComputeInfo ComputeInfo)
        {
            try
            {
                // Unlike the capture overload, this builds a new processed object on every call,
                // with no caching.
                if (ComputeInfo == null)
                {
                    return null;
                }

                TFComputeInfo tFComputeInfo = SmoothProcessed(ComputeInfo);

                List<PointF> DBValue = new List<PointF>();
                List<PointF> PhaseValue = new List<PointF>();
                List<PointF> CoherenceValue = new List<PointF>();

                var tfPointsInfos = TFProcess.Instance.TFPointsInfos;

                // Point info is recomputed when the array length differs from the configured FFT
                // point count; TF_FFTPoints must parse as an integer.
                if (ComputeInfo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                {
                    tfPointsInfos = TFProcess.Instance.GetPointsInfo(ComputeInfo.TFArray.Length, 48000, 1000f, 10);

                }

                // If smoothing yields null, the result holds three empty lists instead of null.
                if (tFComputeInfo != null)
                {
                    foreach (var item in tfPointsInfos)
                    {
                        DBValue.Add(new PointF(item.Frequency, tFComputeInfo.FrequencyArray[item.Index]));
                        PhaseValue.Add(new PointF(item.Frequency, tFComputeInfo.PhaseArray[item.Index]));
                        CoherenceValue.Add(new PointF(item.Frequency, tFComputeInfo.CoherenceArray[item.Index]));
                    }
                }
                TFProcessedComputeInfo newComputeInfo = new TFProcessedComputeInfo() { Frequency = DBValue, Phase = PhaseValue, Coherence = CoherenceValue };
                return newComputeInfo;
            }
            catch (Exception err)
            {
                Log.Error($"UCTFChannelNew.cs/GetsResultOfProcessed() Exception:{Environment.NewLine}{err}");
                return null;
            }
        }
        #endregion


    }
}
