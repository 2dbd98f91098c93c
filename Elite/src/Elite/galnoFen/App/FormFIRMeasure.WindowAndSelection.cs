/*
 * Sets up the magnitude chart, handles opening and closing of the measurement window, and keeps
 * chart series in step with the user's choices. Channel selection events maintain ClickTFChannel
 * as a recency list. Capture visibility events add and remove a capture's _fre, _coe and _phase
 * series while capping how many captures are shown. The averaging and smoothing combo boxes push
 * their values to every channel and redraw visible captures. GetsResultOfProcessed smooths a
 * capture's compute arrays through TFProcess and samples them at the shared point map into point
 * lists for plotting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Serilog;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// FrequencyResponseMeasurement
    /// </summary>
    public partial class FormFIRMeasure : Form
    {
        #region 图表初始化
        /// <summary>
        /// 初始化图表：ChartMagnitude
        /// </summary>
        private void InitializeChartMagnitude()
        {
            //启用滚动条
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            //滚动条是否是绘制在图表区域之内。
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            //禁止能够放大图表
            ChartMagnitude.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            //启用滚动条
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            //Y轴滚动条大小
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            //滚动条是否是绘制在图表区域之内。
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            //禁止能够放大图表
            ChartMagnitude.ChartAreas[0].AxisY.ScaleView.Zoomable = false;

            // Mouse range selection is off on both cursors. Only the X cursor line is drawn,
            // because the Y cursor line is transparent.
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;

            ChartMagnitude.ChartAreas[0].CursorX.LineColor = Color.Gray;
            ChartMagnitude.ChartAreas[0].CursorY.LineColor = Color.Transparent;


            ChartMagnitude.ChartAreas[0].BackColor = Color.FromArgb(19, 21, 27); //坐标背景色
            //Y轴(幅值)
            System.Windows.Forms.DataVisualization.Charting.Axis AxisY = ChartMagnitude.ChartAreas[0].AxisY;
            AxisY.MajorGrid.LineColor = MajorLineColor;
            AxisY.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            // The magnitude axis is fixed at -18 to 18, with labels and grid every 3, giving 13
            // lines.
            AxisY.Interval = 3;
            AxisY.Minimum = -18;
            AxisY.Maximum = 18;
            AxisY.MinorGrid.Enabled = false;
            AxisY.MinorTickMark.Enabled = false;
            AxisY.MajorTickMark.Enabled = false;

            //Y2轴(相位)
            System.Windows.Forms.DataVisualization.Charting.Axis AxisY2 = ChartMagnitude.ChartAreas[0].AxisY2;
            // The secondary axis carries the coherence series added below.
            ChartMagnitude.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            AxisY2.MajorGrid.Enabled = false;
            AxisY2.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisY2.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            // Range is -140 to 100 in steps of 20; the custom labels below relabel the 0 to 100
            // part.
            AxisY2.Interval = 20;
            AxisY2.Minimum = -140;
            AxisY2.Maximum = 100;
            AxisY2.MinorGrid.Enabled = false;
            AxisY2.MinorTickMark.Enabled = false;
            AxisY2.MajorTickMark.Enabled = false;

            #region 坐标--Y2轴(相位)

            string[] customStrsY2 = { "0", "20", "40", "60", "80", "100" };
            for (int i = 0; i < customStrsY2.Length; i++)
            {
                System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
                customLabel.GridTicks = System.Windows.Forms.DataVisualization.Charting.GridTickTypes.TickMark;

                // A custom label is drawn midway between FromPosition, left at 0, and ToPosition.
                // ToPosition i*40 therefore centres label i at i*20: '0' at 0, '20' at 20, up to
                // '100' at 100.
                customLabel.ToPosition = i * 20 * 2;
                if (i == 0)
                {
                    // The first label gets a span of 0.01 instead of zero, which centres it at
                    // 0.005.
                    customLabel.ToPosition = 0 + 0.01f;
                }
                customLabel.Text = customStrsY2[i];
                AxisY2.CustomLabels.Add(customLabel);//添加custom label
            }
            #endregion

            //X轴
            System.Windows.Forms.DataVisualization.Charting.Axis AxisX = ChartMagnitude.ChartAreas[0].AxisX;
            // X is measured in label units, one unit per octave label below, so the 0.333 grid
            // draws about three lines per label. The minimum evaluates to 4 - 1.356 = 2.644.
            AxisX.Interval = 0.1;//跟散点之间的间距有关
            AxisX.Minimum = 4 - 0.678 * 2;
            AxisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            AxisX.MinorGrid.Enabled = false;
            AxisX.MajorTickMark.Enabled = false;
            AxisX.MajorGrid.Enabled = true;
            AxisX.MajorGrid.Interval = 0.333;
            AxisX.MajorGrid.LineColor = MajorLineColor;
            AxisX.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            AxisX.IsLabelAutoFit = false;

            #region 坐标
            string[] customStrs = { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < customStrs.Length; i++)
            {
                System.Windows.Forms.DataVisualization.Charting.CustomLabel customLabel = new System.Windows.Forms.DataVisualization.Charting.CustomLabel();
                customLabel.GridTicks = System.Windows.Forms.DataVisualization.Charting.GridTickTypes.TickMark;

                // Same midpoint rule: ToPosition i*2 centres label i at i, so '8' sits at 0, '1k'
                // at 7 and '32k' at 12. Labels centred below the 2.644 minimum fall outside the
                // visible range.
                customLabel.ToPosition = i * 2;
                customLabel.Text = customStrs[i];
                AxisX.CustomLabels.Add(customLabel);//添加custom label
            }
            #endregion

            // Series are rebuilt from scratch: a grey zero line spanning the whole X range, a
            // one-point 'init' series at (1, 0), the frequency series on the primary axis and the
            // red coherence series on the secondary axis.
            ChartMagnitude.Series.Clear();
            //0轴线
            System.Windows.Forms.DataVisualization.Charting.Series series0 = new System.Windows.Forms.DataVisualization.Charting.Series("zero");
            series0.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series0.Color = Color.Gray;
            series0.IsVisibleInLegend = false;
            series0.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(AxisX.Minimum, 0));
            series0.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(AxisX.Maximum, 0));
            ChartMagnitude.Series.Add(series0);

            //init
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series("init");
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = Color.Black;
            series1.IsVisibleInLegend = false;
            series1.Points.Add(new DataPoint(1, 0));
            ChartMagnitude.Series.Add(series1);

            //频率
            System.Windows.Forms.DataVisualization.Charting.Series FrequencyLine = new System.Windows.Forms.DataVisualization.Charting.Series(FrequencyLineName);
            FrequencyLine.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            FrequencyLine.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            ChartMagnitude.Series.Add(FrequencyLine);

            //相干
            System.Windows.Forms.DataVisualization.Charting.Series CoherenceLine = new System.Windows.Forms.DataVisualization.Charting.Series(CoherenceLineName);
            CoherenceLine.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            CoherenceLine.Color = Color.Red;
            CoherenceLine.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            ChartMagnitude.Series.Add(CoherenceLine);
        }
        #endregion
        #region 窗口项目操作
        private void FormFIRMeasure_Load(object sender, EventArgs e)
        {
            // Form setup runs on Load through Init.
            Init();
        }

        private void FormFIRMeasure_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GlobalConfig.instance.OnConfigChange != null)
            {
                // Removing a new delegate built from the same method and target detaches the
                // handler added earlier, because delegates compare equal by target and method.
                GlobalConfig.instance.OnConfigChange -= new DelegateConfigChange(OnConfigChange);
            }

            // Clears the shared instance reference once the form is gone.
            _instance = null;
        }

        private void FormFIRMeasure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Teardown runs in this order: the message filter is removed, running is cleared,
            // signal playback stops, a running channel is stopped through its own button handler
            // called with null arguments, and then the render timer is disposed.
            Application.RemoveMessageFilter(this.shiftMessageFilter);
            running = false;
            if (TF_signalGeneratorProcess != null)
                TF_signalGeneratorProcess.StopPlay();
            if (UCTFChannelNew1 != null)
            {
                if (UCTFChannelNew1.IsRunning)
                {
                    btnStartOrStopChannel_Click(null, null);
                }
            }
            if (timerRender != null) timerRender.Dispose();
        }

        #endregion  
     
        #region Channel切换

        /// <summary>
        /// 添加Channel到历史队列
        /// </summary>
        /// <param name="channelName"></param>
        private void AddToHistoryClickChannel(string channelName)
        {
            // Keeps each name at most once, with the newest at the end; copies are removed before
            // appending, so adding A to [A, B, C] gives [B, C, A].
            int first = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (first >= 0)
            {
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }

            ClickTFChannel.Insert(ClickTFChannel.Count, channelName);

            // The combo box is refreshed after every change to the history.
            AddSeriesToCombox();
           
        }

        /// <summary>
        /// 移除Channel从历史队列
        /// </summary>
        /// <param name="channelName"></param>
        private void RemoveFromHistoryClickChannel(string channelName)
        {
            int first = ClickTFChannel.FindIndex(t => t.Equals(channelName));
            if (first >= 0)
            {
                // All copies are removed. A name not in the list leaves it unchanged, but the
                // combo box is still refreshed.
                ClickTFChannel.RemoveAll(t => t.Equals(channelName));
            }
            
            AddSeriesToCombox();

        }
#endregion

        private void cbAverage_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // SelectedValue is converted to float and applied to every channel, whether
                // running or not.
                item.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
            }
            // While either chart has no series, the value reaches the channels but is not saved to
            // the configuration.
            if (ChartPhase.Series.Count == 0 || ChartMagnitude.Series.Count == 0) return;
            GlobalConfig.instance.TF_AverageTime =cbAverage.SelectedValue.ToString();

        }


        private void cbPhaseSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // Each channel gets the banding value parsed from the combo's SelectedText.
                item.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
            }
            if (ChartPhase.Series.Count == 0) return;
            GlobalConfig.instance.TF_PhaseSmooth=cbPhaseSmooth.SelectedValue.ToString();

            // Every capture still marked visible is redrawn so its phase uses the new smoothing.
            foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
            {
                if (item.IsVisible)//显示该结果之后
                {
                    ShowPhaseCapture(item);
                }
            }
        }

        private void ShowPhaseCapture(UCTFCaptureListNew current)
        {
            // Smoothed phase is recomputed only if the smoothing choice changed since this capture
            // was last processed. Null means no data or a processing error, and the series is then
            // left as it is.
            TFProcessedComputeInfo result = GetsResultOfProcessed(current);
            if (result == null)
            {
                return;
            }
            

            // Series are keyed by the capture's ChannelName plus a suffix, the same keys
            // DelteCaptureChart removes.
            string phaseName = current.ChannelName + "_phase";
            Series phaseSeries = ChartPhase.Series.FindByName(phaseName);
            if (phaseSeries == null)
            {
                AddSeries(phaseName, current.ChannelColor, ChartPhase);
                phaseSeries = ChartPhase.Series.FindByName(phaseName);
            }

            //直接清数据绘图
            phaseSeries.Points.Clear();
            // Tag links the series back to the capture's ChannelNo.
            phaseSeries.Tag = current.ChannelNo;//关联
            phaseSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            phaseSeries.Color = current.ChannelColor;


            for (int i = 0; i < result.Phase.Count; i++)
            {
                // Points below 20 Hz are not drawn.
                if (result.Phase[i].X < 20f)
                {
                    continue;
                }
                float x = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(result.Phase[i].X);
                if (i > 0)
                {
                    // A step of 180 or more between neighbouring values, as from 170 to -175, is
                    // treated as a wrap, and an empty point is added first to mark a break in the
                    // line. The comparison uses the previous raw point even when that point was
                    // below 20 Hz and skipped.
                    if (Math.Abs(result.Phase[i].Y - result.Phase[i - 1].Y) >= 180)
                        phaseSeries.Points.Add(new DataPoint() { IsEmpty = true });
                }
                // Values above the phase axis maximum are drawn at the maximum; values below the
                // minimum are added unchanged.
                if (result.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    phaseSeries.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(x, ChartPhase.ChartAreas[0].AxisY.Maximum));
                }
                else
                {
                    phaseSeries.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(x, result.Phase[i].Y));
                }

            }
        }

        private void cbMagSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                // Same pattern as phase smoothing: channels get the new banding value, the choice
                // is saved only when the magnitude chart has series, and visible captures are
                // redrawn.
                item.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
            }
            if (ChartMagnitude.Series.Count == 0) return;
            GlobalConfig.instance.TF_OrderSmooth =cbMagSmooth.SelectedValue.ToString();

           foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
            {
                if (item.IsVisible)//显示该结果之后
                {
                    ShowFrequencyChart(item);
                }
            }
        }

        #region Channel项目

        /// <summary>
        /// 新建传函通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewTF_Click(object sender, EventArgs e)
        {
            FormCreateTF  frm = new FormCreateTF();
            // Nothing changes unless the dialog returns OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A new channel is refused if any existing channel already uses the same name or
                // the same sound device; for each channel, the name is checked first.
                foreach (UCTFChannelNew item in ListOfChannels)
                {
                    if (string.Equals(frm.result.Name, item.ChannelTFInfo.Name))
                    {
                        ShowInfoTip("该通道名称已存在，请勿重复创建", 2000, true);
                        return;
                    }
                    if (string.Equals(frm.result.SoundDeviceName, item.ChannelTFInfo.SoundDeviceName))
                    {
                        ShowInfoTip("该声卡已创建测试通道，请勿重复创建", 2000, true);
                        return;
                    }
                }

                UCTFChannelNew ucTFChannel = new UCTFChannelNew();
                // The control name comes from the current count, so the first channel is Channel0.
                ucTFChannel.Name = string.Format("Channel{0}",ListOfChannels.Count);
                // A palette colour is taken from the front of DefaultColorList, and removed from
                // it, while the channel count is below the number of colours remaining; otherwise
                // a random colour is used.
                if (ListOfChannels.Count < DefaultColorList.Count)
                {
                    ucTFChannel.ChannelColor = DefaultColorList[0];
                    DefaultColorList.RemoveAt(0);
                }
                else
                {
                    ucTFChannel.ChannelColor = RandomColor();
                }
                ucTFChannel.MySelectedChange += new EventHandler(UCTFChannelNew_MySelectedChange);
                ucTFChannel.ChannelTFInfo = frm.result;
                // New channels start with the current averaging and smoothing choices from the
                // combo boxes.
                ucTFChannel.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
                ucTFChannel.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
                ucTFChannel.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
                ucTFChannel.ContextMenuStrip = uiContextMenuStrip1;
                ListOfChannels.Add(ucTFChannel);
            }
        }


        private void UCTFChannelNew_MySelectedChange(object sender, EventArgs e)
        {
            //保存旧值加载新值
            UCTFChannelNew tfchannel = (UCTFChannelNew)sender;
            // Reads the channel's offset and writes it back under the same name before the
            // selection state is handled.
            int DbOffset = GetDBOffset(tfchannel.ChannelTFInfo.Name);
            AddDBOffset(tfchannel.ChannelTFInfo.Name, DbOffset);

            //选中状态
            UCTFChannelNew current = ((UCTFChannelNew)sender);

            // Keeps a single selection: a channel selected before is deselected, repainted and
            // dropped from the click history.
            if (LastSelectedCtrl != null && (!sender.Equals(LastSelectedCtrl)))
            {
                //之前的选中改为非选中，之前的channel点击历史清除
                if (LastSelectedCtrl.GetType() == typeof(UCControl.UCTFChannelNew))
                {
                    UCControl.UCTFChannelNew nChannel = (UCControl.UCTFChannelNew)LastSelectedCtrl;
                    nChannel.IsSelected = false;
                    nChannel.Invalidate();
                    RemoveFromHistoryClickChannel(nChannel.ChannelTFInfo.Name);
                }
            }
            // Selecting puts the channel at the end of the history and remembers it; deselecting
            // removes it and leaves nothing remembered.
            if (current.IsSelected)//选中则添加，取消选中则移除
            {
                //channel的选中历史重置
                AddToHistoryClickChannel(current.ChannelTFInfo.Name);
                LastSelectedCtrl =  (UCTFChannelNew)sender;
            }
            else
            {
                RemoveFromHistoryClickChannel(current.ChannelTFInfo.Name);
                LastSelectedCtrl = null;//取消后这些空白区域没有点击对象，应为空
            }
        }

        #endregion

        public void ucCaptureList_IsCtrlSelectDelegate(object sender, EventArgs e)
        {
            MyEventArgs eventArgs = (e as MyEventArgs);
            UCTFCaptureListNew ctrl = (UCTFCaptureListNew)sender;

            // Ignored while a rename is in progress.
            if (ctrl.IsStartRename) 
            {
                //连续的名称变化问题
                return;
            }
            // The prefix is the file name without extension, up to the first underscore. For
            // example, Ch1_003.etf gives Ch1, so Ch1_007 follows the clicked capture's state while
            // Ch2_001 is deselected.
            string[] nameArr = StringHelper.GetFileNameNoExt(ctrl.ChannelName).Split('_');
            if (nameArr.Length == 0)
            {
                return;
            }
            string prefix = nameArr[0];
            foreach (UCTFCaptureListNew item in ListOfCapture)
            {
                string[] nameArr1 = StringHelper.GetFileNameNoExt(item.ChannelName).Split('_');
                if (nameArr1.Length == 0)
                {
                    continue;
                }
                if (prefix.Equals(nameArr1[0]))//前序通道名称相同
                {
                    // Param2 carries the new selected state as text; only the exact string True
                    // selects.
                    item.Selected = eventArgs.Param2 == "True" ? true : false;

                }
                else
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// Channel选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucCaptureList_MyVisbleChange(object sender, EventArgs e)
        {
            UCTFCaptureListNew current = (UCTFCaptureListNew)sender;

            if (current.IsStartRename)
            {
                //连续的名称变化问题
                return;
            }
            if (current.IsVisible)
            {
                // ListOfSelectedCapture keeps the shown captures oldest first.
                ListOfSelectedCapture.Add(current);//列表记录选择用于显示结果
                // Past the limit, the oldest shown capture is hidden, its history entry and series
                // are removed, and it is dropped from the list; with a limit of 3, showing a
                // fourth capture hides the first. The eviction is skipped if that capture is no
                // longer in ListOfCapture.
                if (ListOfSelectedCapture.Count > MaxSelectedCapture)//超过显示数
                {
                    int firstIndex = ListOfCapture.FindIndex(x => x.ChannelNo == ListOfSelectedCapture[0].ChannelNo);
                    if (firstIndex >= 0)//存在该ID
                    {
                        ListOfCapture[firstIndex].IsVisible = false;//置为不可视
                        // The history is keyed here by ChannelNo, while the channel handlers use
                        // channel names.
                        RemoveFromHistoryClickChannel(ListOfSelectedCapture[0].ChannelNo);//清除历史点击
                        DelteCaptureChart(ListOfSelectedCapture[0]);//从图表删除
                        ListOfSelectedCapture.RemoveAt(0);//移除最先显示的
                    }
                }

                ShowCaptureChart(current);//显示

            }
            else
            {
                //删除已显示结果
                DelteCaptureChart(current);
                // Every entry with this ChannelNo is removed, so no duplicate stays behind.
                ListOfSelectedCapture.RemoveAll(t => t.ChannelNo == current.ChannelNo);
                RemoveFromHistoryClickChannel(current.ChannelNo);
            }

            // Runs after every show or hide.
            CheckDelayEnable();

        }


        private void DelteCaptureChart(UCTFCaptureListNew current)
        {
            // Removes the magnitude, coherence and phase series of one capture, skipping any
            // series that is not present.
            string freName = current.ChannelName + "_fre";//与Name和Capture的keyName保持一致

            Series freSeries = ChartMagnitude.Series.FindByName(freName);//这个key只是过程量
            if (freSeries != null)
            {

                freSeries.Points.Clear();
                ChartMagnitude.Series.Remove(freSeries);
            }


            string coeName = current.ChannelName + "_coe";//与Name和Capture的keyName保持一致
            Series coeSeries = ChartMagnitude.Series.FindByName(coeName);//这个key只是过程量
            if (coeSeries != null)
            {
                coeSeries.Points.Clear();
                ChartMagnitude.Series.Remove(coeSeries);
            }

            string phaseName = current.ChannelName + "_phase";//与Name和Capture的keyName保持一致
            Series phaseSeries = ChartPhase.Series.FindByName(phaseName);//这个key只是过程量
            if (phaseSeries != null)
            {
                phaseSeries.Points.Clear();
                ChartPhase.Series.Remove(phaseSeries);
            }
        }

        public TFProcessedComputeInfo GetsResultOfProcessed(UCTFCaptureListNew current)
        {
            try
            {
                // No raw data, so there is nothing to draw.
                if (current.m_tFComputeInfo == null)
                {
                    return null;
                }

                TFProcessedComputeInfo tFPComputeInfo = current.m_tFProcessedComputeInfo;
                List<TFPointsInfo> tFPointsInfo;
                // Reuses the shared point map when its size matches the cached magnitude list;
                // otherwise a map is built for this capture's array length. A null cached result
                // throws here, and the catch returns null.
                if (TFProcess.Instance.TFPointsInfos.Count != tFPComputeInfo.Frequency.Count)
                {
                    tFPointsInfo = TFProcess.Instance.GetPointsInfo(current.m_tFComputeInfo.FrequencyArray.Length, 48000, 1000, 10);
                }
                else
                {
                    tFPointsInfo = TFProcess.Instance.TFPointsInfos;
                }
                int phaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);//三分频
                // Phase is recomputed only when the smoothing choice differs from the one this
                // capture was last processed with; otherwise the cached list is returned as it is.
                if (phaseOctave != current.m_phaseOctave)
                {
                    current.m_phaseOctave = phaseOctave;
                    if (tFPComputeInfo.Phase == null) tFPComputeInfo.Phase = new List<PointF>();
                    tFPComputeInfo.Phase.Clear();
                    float[] phasearray;
                    // Each map point samples the smoothed array at its Index and pairs the value
                    // with its Frequency. A non-zero result falls back to the raw phase and logs
                    // the code.
                    int result = TFProcess.Instance.PhaseSmoothProcess(current.m_tFComputeInfo.TFArray, current.m_tFComputeInfo.PhaseArray, out phasearray, phaseOctave);
                    if (result == 0)
                    {
                        foreach (var point in tFPointsInfo)
                        {
                            tFPComputeInfo.Phase.Add(new PointF(point.Frequency, phasearray[point.Index]));
                        }
                    }
                    else
                    {
                        foreach (var point in tFPointsInfo)
                        {
                            tFPComputeInfo.Phase.Add(new PointF(point.Frequency, current.m_tFComputeInfo.PhaseArray[point.Index]));
                        }
                        Log.Error(string.Format("Phase SmoothProcessed Error：Result:{0}", result));
                    }
                }

                // Coherence is not smoothed here, so it is built once and kept.
                if (tFPComputeInfo.Coherence == null)
                {
                    tFPComputeInfo.Coherence = new List<PointF>();
                    foreach (var point in tFPointsInfo)
                    {
                        tFPComputeInfo.Coherence.Add(new PointF(point.Frequency, current.m_tFComputeInfo.CoherenceArray[point.Index]));
                    }
                }

                int freOctave = GetBandingValue(cbMagSmooth.SelectedText);//三分频
                // Magnitude follows the same cache rule with its own octave setting and falls back
                // to the raw values on a non-zero result.
                if (freOctave != current.m_freOctave)
                {
                    current.m_freOctave = freOctave;
                    if (tFPComputeInfo.Frequency == null) tFPComputeInfo.Frequency = new List<PointF>();
                    tFPComputeInfo.Frequency.Clear();
                    float[] array;
                    int result = TFProcess.Instance.SmoothProcess(current.m_tFComputeInfo.TFArray, current.m_tFComputeInfo.FrequencyArray, out array, freOctave);
                    if (result == 0)
                    {
                        foreach (var point in tFPointsInfo)
                        {
                            tFPComputeInfo.Frequency.Add(new PointF(point.Frequency, array[point.Index]));
                        }
                    }
                    else
                    {
                        foreach (var point in tFPointsInfo)
                        {
                            tFPComputeInfo.Frequency.Add(new PointF(point.Frequency, current.m_tFComputeInfo.FrequencyArray[point.Index]));
                        }
                        Log.Error(string.Format("Phase SmoothProcessed Error：Result:{0}", result));
                    }
                }

                return tFPComputeInfo;
            }
            catch (Exception error)
            {
                Log.Error(string.Format("UCTFChannelNew.cs/GetsResultOfProcessed() Exception:{0}{1}", Environment.NewLine, error));
                return null;
            }
        }

        /// <summary>
        /// Uncached variant that smooths a copy and then samples it at the point map. The shared
        /// map is used unless the array length differs from the configured FFT size, as with 8192
        /// points against a setting of 16384.
        /// </summary>
        public TFProcessedComputeInfo GetsResultOfProcessed(TFComputeInfo ComputeInfo)
        {
            try
            {
                if (ComputeInfo == null)
                {
                    return null;
                }
                TFComputeInfo tFcomputeInfo = SmoothProcessed(ComputeInfo);
                List<PointF> FrequencyList = new List<PointF>();
                List<PointF> phaseList = new List<PointF>();
                List<PointF> coherenceList = new List<PointF>();

                List<TFPointsInfo> tFPointsInfo = TFProcess.Instance.TFPointsInfos;

                if (ComputeInfo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                {
                    tFPointsInfo = TFProcess.Instance.GetPointsInfo(ComputeInfo.TFArray.Length, 48000, 1000, 10);
                }

                // If smoothing failed, a result is still returned, with three empty lists.
                if (tFcomputeInfo != null)
                {
                    foreach (var point in tFPointsInfo)
                    {
                        FrequencyList.Add(new PointF(point.Frequency, tFcomputeInfo.FrequencyArray[point.Index]));
                        phaseList.Add(new PointF(point.Frequency, tFcomputeInfo.PhaseArray[point.Index]));
                        coherenceList.Add(new PointF(point.Frequency, tFcomputeInfo.CoherenceArray[point.Index]));
                    }
                }

                TFProcessedComputeInfo tFProcessedComputeInfo = new TFProcessedComputeInfo()
                {
                    Frequency = FrequencyList,
                    Phase = phaseList,
                    Coherence = coherenceList
                };
                return tFProcessedComputeInfo;
            }
            catch (Exception error)
            {
                Log.Error(string.Format("UCTFChannelNew.cs/GetsResultOfProcessed() Exception:{0}{1}", Environment.NewLine, error));
                return null;
            }
        }

        /// <summary>
        /// 平滑处理传函结果
        /// </summary>
        /// <returns></returns>
        private TFComputeInfo SmoothProcessed(TFComputeInfo computeInfo)
        {
            try
            {
                if (computeInfo == null)
                {
                    return null;
                }
                // Builds a new object referencing the same arrays. Smoothed arrays replace only
                // the copy's fields, so computeInfo's fields are never reassigned.
                TFComputeInfo tFcomputeInfo = new TFComputeInfo()
                {
                    TFArray = computeInfo.TFArray,
                    FrequencyArray = computeInfo.FrequencyArray,
                    PhaseArray = computeInfo.PhaseArray,
                    CoherenceArray = computeInfo.CoherenceArray
                };
                int phaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);//三分频
                // A banding value of 0 leaves that array unsmoothed.
                if (phaseOctave != 0)
                {
                    float[] phasearray;
                    int result = TFProcess.Instance.PhaseSmoothProcess(computeInfo.TFArray, computeInfo.PhaseArray, out phasearray, phaseOctave);
                    if (result == 0)
                    {
                        tFcomputeInfo.PhaseArray = phasearray;
                    }
                    else
                    {
                        tFcomputeInfo.PhaseArray = computeInfo.PhaseArray;
                        Log.Error(string.Format("Phase SmoothProcessed Error：Result:{0}", result));
                    }
                }

                int freOctave = GetBandingValue(cbMagSmooth.SelectedText);//三分频
                if (freOctave != 0)
                {
                    float[] array;
                    int result = TFProcess.Instance.SmoothProcess(computeInfo.TFArray, computeInfo.FrequencyArray, out array, freOctave);
                    if (result == 0)
                    {
                        tFcomputeInfo.FrequencyArray = array;
                    }
                    else
                    {
                        tFcomputeInfo.FrequencyArray = computeInfo.FrequencyArray;
                        Log.Error(string.Format("Frequency SmoothProcessed Error：Result:{0}", result));
                    }
                }

                return tFcomputeInfo;
            }
            catch (Exception error)
            {
                Log.Error(string.Format("UCTFChannelNew.cs/SmoothProcessed() Exception:{0}{1}", Environment.NewLine, error));
                return null;
            }
        }
    }
}
