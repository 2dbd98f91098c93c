/*
 * Extends the test form with the channel selector refresh, keyboard shortcuts, mouse control of
 * the magnitude chart and the coupling workflow. For coupling, CouplingProcess reads the two
 * visible captures from their saved files. It orders them by the sign of the forward or reverse
 * delay, brings them to a common length and asks TFProcess for a connecting curve. The
 * CouplingInfoForward and CouplingInfoReverse results are drawn by ShowConnectingChart as
 * name-suffixed series, shown or hidden by the two eye boxes, and written by SaveCouplingFile as
 * numbered .etf files, after which the capture list is reloaded. Shared state includes the Y
 * window offset m_tfYRange, the m_forwardCheck and m_reverseCheck toggles, and the drag fields
 * MouseDownPoint and IsMouseDown, which turn a mouse drag into a start and end frequency.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Elite.galnoFen.Business;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.TF;
using System.Drawing.Printing;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.App.UCControl;

namespace Elite.galnoFen.App
{
    public partial class FormTF : Form
    {
        /// <summary>
        /// Rebuilds the measure and reference channel lists from every GlobalConfig channel that is
        /// both selected and IsIn, as pairs of DeviceChannelNO and a display label built from
        /// ChannelNO. Both selectors get the same list. When the channel control is running, the
        /// start/stop handler is called once before and once after the update, so the new lists are
        /// applied between the two calls. Any exception is logged and swallowed, so callers never
        /// see a failure.
        /// </summary>
        public void UpdateChannels()
        {
            try
            {
                if (UCTFChannelNew1.IsRunning)
                {
                    btnStartOrStopChannel_Click(null, null);
                    List<KeyValuePair<string, string>> chList = new List<KeyValuePair<string, string>>();
                    foreach (ChanelInfo Info in GlobalConfig.instance.ChanelInfos)
                    {
                        if (Info.IsSelected && Info.IsIn)
                        {
                            chList.Add(new KeyValuePair<string, string>(Info.DeviceChannelNO, $"通道{Info.ChannelNO}"));
                        }
                    }
                    // Both selectors share one list instance, so their entries and order are
                    // identical.
                    UCTFChannelNew1.MeasureChannelSource = chList;
                    UCTFChannelNew1.RefChannelSource = chList;
                    // Passes indices 0 and 1 of the list just assigned to the channel control.
                    UCTFChannelNew1.SetChannelIndex(0, 1);
                    // Takes the first input audio card flagged IsSelected as the capture device.
                    UCTFChannelNew1.ChannelTFInfo.SoundDeviceName = GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected == true).DeviceName;
                    // Second call to the start/stop handler, pairing with the call at the start of
                    // this branch.
                    btnStartOrStopChannel_Click(null, null);
                }
                else
                {
                    List<KeyValuePair<string, string>> chList = new List<KeyValuePair<string, string>>();
                    foreach (ChanelInfo Info in GlobalConfig.instance.ChanelInfos)
                    {
                        if (Info.IsSelected && Info.IsIn)
                        {
                            chList.Add(new KeyValuePair<string, string>(Info.DeviceChannelNO, $"通道{Info.ChannelNO}"));
                        }
                    }
                    UCTFChannelNew1.MeasureChannelSource = chList;
                    UCTFChannelNew1.RefChannelSource = chList;
                    UCTFChannelNew1.SetChannelIndex(0, 1);
                    UCTFChannelNew1.ChannelTFInfo.SoundDeviceName = GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected == true).DeviceName;
                }
            }
            catch (Exception ee)
            {
                Serilog.Log.Error($"FormTF.cs/UpdateChannels() Exception:{Environment.NewLine}{ee}");
            }
        }

        /// <summary>
        /// Empty handler; shortcut keys are handled in ProcessCmdKey instead.
        /// </summary>
        private void FormTF_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Returning true marks a key as handled and stops WinForms from routing it further;
        /// returning false lets normal processing continue. Focus inside any TextBoxBase falls
        /// through to the base class, so letters such as G, D, F, Q, Space and Delete still type
        /// text there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ///当重命名文件名时，快捷键应当失效
            if (m_isStartRename)
            {
                return false;
            }
            if (Control.FromHandle(msg.HWnd) is TextBoxBase)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Switches on the message's key code in WParam rather than on keyData, so modifier
            // keys are ignored in every case except Q, where keyData is checked explicitly. For
            // example, Shift+D still toggles the delay.
            switch (msg.WParam.ToInt32())
            {
                // Up and Down move the 36-wide Y window by 3 per press; UpdateTFYRange clamps the
                // result. Focus then moves to the chart so the arrow keys do not move focus among
                // other controls.
                case (int)Keys.Up:
                    m_tfYRange += 3;
                    UpdateTFYRange();
                    ChartMagnitude.Focus();
                    break;

                case (int)Keys.Down:
                    m_tfYRange -= 3;
                    UpdateTFYRange();
                    ChartMagnitude.Focus();
                    break;

                // Only Ctrl+Q clears the Selected flag on every capture. A plain Q reaches the
                // break and is still reported as handled, so it does nothing else.
                case (int)Keys.Q:
                    if (keyData == (Keys.Q | Keys.Control))
                    {
                        foreach (var tfmeasure in ListOfCapture)
                        {
                            tfmeasure.Selected = false;
                        }
                    }
                    break;

                case (int)Keys.G: //按G键切换 Manual选择
                    if (!btnSignalSwitch.Active)
                    {
                        cbSignal.SelectedIndex = 0; //如果是Log, 那么切到manual 时， 初始选择 gen
                    }
                    btnSignalSwitch.Active = !btnSignalSwitch.Active;
                    break;

                // Toggles the delay switch only while that button is enabled, and starts the delay
                // calculation only when the switch becomes active. A disabled button still
                // swallows the key.
                case (int)Keys.D:
                    if (btnDelayEnable.Enabled)
                    {
                        btnDelayEnable.Active = !btnDelayEnable.Active;
                        if (btnDelayEnable.Active)
                        {
                            btnStartCalculateDelay_Click(null, null);
                        }
                    }
                    break;

                // F asks the channel control to search for the delay.
                case (int)Keys.F:
                    if (UCTFChannelNew1 != null)
                    {
                        UCTFChannelNew1.FindDelay();
                    }
                    break;

                // Space and Delete reuse the capture button and delete menu handlers, passing null
                // sender and event arguments.
                case (int)Keys.Space:
                    btnCapture_Click(null, null);
                    break;

                case (int)Keys.Delete:
                    miCaptureDelete_Click(null, null);
                    break;

                // Any other key is left unhandled so normal processing such as Tab navigation
                // still works.
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// The wheel changes the Y window offset only while the pointer is inside a rectangle built
        /// from the chart's Location plus the Location offsets of two layout panels.
        /// ChartAreas[0].Position is in percent of the chart size, hence the division by 100. For
        /// example, with Height 400, Position.Y 5 and Bottom 85, the vertical band is 20 to 340
        /// plus the panel offsets.
        /// </summary>
        private void ChartMagnitude_MouseWheel(object sender, MouseEventArgs e)
        {
            // chart绘图区在空白部分对应的横纵横标判断，和原图中的并不一致
            // 可能与 Cursor 显示了bug，或者有横轴的偏移量没有加上
            //顾增加判断
            var ChartArea_X = ChartMagnitude.Location.X + tableLayoutPanel2.Location.X + tableLayoutPanel4.Location.X;
            var ChartArea_X_Right = ChartArea_X + (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100)) + 10;
            var ChartArea_Y = ChartMagnitude.Location.Y + tableLayoutPanel2.Location.Y + tableLayoutPanel4.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100);
            var ChartArea_Y_End = ChartMagnitude.Location.Y + tableLayoutPanel2.Location.Y + tableLayoutPanel4.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100);

            if (e.Location.X > ChartArea_X && e.Location.X < ChartArea_X_Right &&
                e.Location.Y > ChartArea_Y && e.Location.Y < ChartArea_Y_End)
            {
                // Each wheel notch shifts the window by 1, upward for a positive Delta. A Delta of
                // zero changes nothing.
                if (e.Delta > 0)
                {
                    m_tfYRange++;
                    UpdateTFYRange();
                }
                else if (e.Delta < 0)
                {
                    m_tfYRange--;
                    UpdateTFYRange();
                }
            }
        }

        /// <summary>
        /// A double-click inside the plot area resets the Y window to its default of -18 to 18.
        /// These bounds use only chart-relative values, with no layout panel offsets, unlike the
        /// wheel handler.
        /// </summary>
        private void ChartMagnitude_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var ChartArea_X = 0;
            var ChartArea_X_Right = (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100)) + 10;
            var ChartArea_Y = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100);
            var ChartArea_Y_End = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100);

            if (e.Location.X > ChartArea_X && e.Location.X < ChartArea_X_Right &&
               e.Location.Y > ChartArea_Y && e.Location.Y < ChartArea_Y_End)
            {
                m_tfYRange = 0;
                UpdateTFYRange();
            }
        }

        /// <summary>
        /// Sets the magnitude Y axis to a 36-wide window centred on m_tfYRange. If either end
        /// passes Const.TF_ChartYMin or TF_ChartYMax, the window is pinned to that limit and
        /// m_tfYRange is rewritten to the pinned centre, so repeated presses past a limit do not
        /// build up a hidden offset. For example, if the minimum were -60 and m_tfYRange were -50,
        /// start would be -68, then pinned to -60, giving end -24 and m_tfYRange -42.
        /// </summary>
        private void UpdateTFYRange()
        {
            int start = -18 + m_tfYRange;
            int end = 18 + m_tfYRange;
            if (start < Const.TF_ChartYMin)
            {
                start = Const.TF_ChartYMin;
                end = start + 36;
                m_tfYRange = start + 18;
            }
            else if (end > Const.TF_ChartYMax)
            {
                end = Const.TF_ChartYMax;
                start = end - 36;
                m_tfYRange = end - 18;
            }

            ChartMagnitude.ChartAreas[0].AxisY.Minimum = start;
            ChartMagnitude.ChartAreas[0].AxisY.Maximum = end;
        }

        /// <summary>
        /// Shows or hides every magnitude series that is either the main coherence line or named
        /// with the "_coe" suffix. All other series are left untouched.
        /// </summary>
        private void btnCoherenceEnabled_ActiveChanged(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.DataVisualization.Charting.Series s in ChartMagnitude.Series)
            {
                if (s.Name.Equals(CoherenceLineName) || s.Name.EndsWith("_coe"))
                {
                    s.Enabled = btnCoherenceEnabled.Active;
                }
            }
        }

        /// <summary>
        /// Removes the dB offset registered for the name and empties the three name-suffixed
        /// series. The series objects stay in the charts, so ShowConnectingChart can find and
        /// refill them by name. Any series that is missing is simply skipped.
        /// </summary>
        private void ClearConnectingChart(string ChanelName)
        {
            DeleteDBOffset(ChanelName);
            string lineName = ChanelName + "_fre";
            System.Windows.Forms.DataVisualization.Charting.Series series = ChartMagnitude.Series.FindByName(lineName);
            if (series != null)
            {
                series.Points.Clear();
            }
            string lineName1 = ChanelName + "_coe";
            System.Windows.Forms.DataVisualization.Charting.Series series1 = ChartMagnitude.Series.FindByName(lineName1);
            if (series1 != null)
            {
                series1.Points.Clear();
            }
            string lineName2 = ChanelName + "_phase";
            System.Windows.Forms.DataVisualization.Charting.Series series2 = ChartPhase.Series.FindByName(lineName2);
            if (series2 != null)
            {
                series2.Points.Clear();
            }
        }

        /// <summary>
        /// Draws a computed curve as two series: magnitude on ChartMagnitude as name + "_fre" and
        /// phase on ChartPhase as name + "_phase". The suffixes must match those cleared in
        /// ClearConnectingChart. When GetsResultOfProcessed returns null, nothing is drawn and the
        /// existing series stay as they were.
        /// </summary>
        private void ShowConnectingChart(Elite.galnoFen.Business.TFComputeInfo tfInfo, string ChanelName, System.Drawing.Color LineColor)
        {
            Elite.galnoFen.Business.TFProcessedComputeInfo tfProcessed = GetsResultOfProcessed(tfInfo);

            if (tfProcessed == null)
            {
                return;
            }
            #region 幅频曲线
            string lineName = ChanelName + "_fre";
            System.Windows.Forms.DataVisualization.Charting.Series series = ChartMagnitude.Series.FindByName(lineName);
            if (series == null)
            {
                // AddSeries does not return the new series, so it is looked up again by name.
                AddSeries(lineName, LineColor, ChartMagnitude);
                series = ChartMagnitude.Series.FindByName(lineName);
            }
            series.Tag = ChanelName;
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series.IsVisibleInLegend = false;
            series.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            series.Color = LineColor;
            // The offset from GetDBOffset is registered under the channel name and added to every
            // magnitude value. ClearConnectingChart removes it again through DeleteDBOffset.
            int DBOffset = GetDBOffset(ChanelName);
            AddDBOffset(ChanelName, DBOffset);
            series.Points.Clear();
            // Bins below 20 Hz are skipped. X is mapped through the current octave band's
            // GetDecimalX, so the chart's X axis is not raw hertz. Magnitude values above the axis
            // maximum are added unchanged, unlike phase values, which are clamped below.
            for (int i = 0; i < tfProcessed.Frequency.Count; i++)
            {
                if (tfProcessed.Frequency[i].X < 20f)
                { continue; }
                float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(tfProcessed.Frequency[i].X);
                float dBySignalPower = tfProcessed.Frequency[i].Y + DBOffset;
                if (dBySignalPower > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    series.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(decimalX, dBySignalPower));
                    continue;
                }
                series.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(decimalX, dBySignalPower));
            }
            #endregion
            #region 相位图
            string LineName1 = ChanelName + "_phase";
            System.Windows.Forms.DataVisualization.Charting.Series PhaseSeries = ChartPhase.Series.FindByName(LineName1);

            if (PhaseSeries == null)
            {
                AddSeries(LineName1, LineColor, ChartPhase);
                PhaseSeries = ChartPhase.Series.FindByName(LineName1);
            }
            // The phase series is emptied before refilling, so repeated calls replace the curve
            // rather than append to it.
            PhaseSeries.Points.Clear();
            PhaseSeries.Tag = ChanelName;
            PhaseSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            PhaseSeries.Color = LineColor;

            for (int i = 0; i < tfProcessed.Phase.Count; i++)
            {
                if (tfProcessed.Phase[i].X < 20f)
                { continue; }
                float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(tfProcessed.Phase[i].X);
                // A jump of 180 or more between consecutive phase samples inserts an empty point,
                // which breaks the line instead of drawing a vertical wrap. For example, 170
                // followed by -175 differs by 345 and produces a gap. The comparison uses sample
                // i-1 even when that sample was skipped for being below 20 Hz.
                if (i > 0)
                {
                    if (Math.Abs(tfProcessed.Phase[i].Y - tfProcessed.Phase[i - 1].Y) >= 180)
                        PhaseSeries.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint() { IsEmpty = true });//中断
                }
                // Phase values above the axis maximum are drawn at the maximum itself.
                if (tfProcessed.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    PhaseSeries.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(decimalX, ChartPhase.ChartAreas[0].AxisY.Maximum));
                    continue;
                }
                PhaseSeries.Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(decimalX, tfProcessed.Phase[i].Y));
            }
            #endregion
        }


        /// <summary>
        /// A false direction selects the reverse result and true selects the forward result. If the
        /// chosen result is null, a tip is shown for 2000 ms and false is returned, so the calling
        /// click handler leaves its toggle and icons unchanged. The series names used here must
        /// match those passed to ClearConnectingChart in pbForward_Click and pbReverse_Click.
        /// </summary>
        private bool ShowConnectingCurve(bool direction)
        {
            if (direction == false)
            {
                if (CouplingInfoReverse == null)
                {
                    ShowInfoTip("反相耦合曲线计算失败!", 2000, true);
                    return false;
                }
                else
                {
                    string reverseName = "反向延时";
                    System.Drawing.Color reverseColor = System.Drawing.Color.FromArgb(255, 200, 0);
                    ShowConnectingChart(CouplingInfoReverse, reverseName, reverseColor);
                }
            }
            else
            {
                if (CouplingInfoForward == null)
                {
                    ShowInfoTip("同相耦合曲线计算失败!", 2000, true);
                    return false;
                }
                else
                {
                    string forwardName = "正向延时";
                    System.Drawing.Color forwardColor = System.Drawing.Color.FromArgb(0, 113, 255);
                    ShowConnectingChart(CouplingInfoForward, forwardName, forwardColor);
                }
            }
            return true;
        }

        /// <summary>
        /// Toggles the forward coupling curve. m_forwardCheck records whether it is shown. Hiding
        /// switches the icons, disables saving and clears the series. Showing changes the icons and
        /// enables saving only when ShowConnectingCurve succeeds.
        /// </summary>
        private void pbForward_Click(object sender, EventArgs e)
        {
            if (m_forwardCheck)
            {
                pbForward.Image = Resources.diseye;
                pbForwardSave.Image = Resources.saveIcon;
                pbForwardSave.Enabled = false;
                ClearConnectingChart("正向延时");
                m_forwardCheck = false;
            }
            else
            {
                if (ShowConnectingCurve(true))
                {
                    pbForward.Image = Resources.Frame_2x;
                    pbForwardSave.Image = Resources.saveIcon2;
                    pbForwardSave.Enabled = true;
                    m_forwardCheck = true;
                }
            }
        }

        /// <summary>
        /// Mirrors pbForward_Click for the reverse curve, using m_reverseCheck and the reverse
        /// series name.
        /// </summary>
        private void pbReverse_Click(object sender, EventArgs e)
        {
            if (m_reverseCheck)
            {
                pbReverse.Image = Resources.diseye;
                pbReverseSave.Image = Resources.saveIcon;
                pbReverseSave.Enabled = false;
                ClearConnectingChart("反向延时");
                m_reverseCheck = false;
            }
            else
            {
                if (ShowConnectingCurve(false))
                {
                    pbReverse.Image = Resources.Frame_2x;
                    pbReverseSave.Image = Resources.saveIcon2;
                    pbReverseSave.Enabled = true;
                    m_reverseCheck = true;
                }
            }
        }

        /// <summary>
        /// Builds a coupling curve from exactly two visible captures; any other count shows a tip
        /// and returns null. Each capture is read from its saved file. The two captures are ordered
        /// by the sign of the chosen delay, and the pair is passed with the delay magnitude to
        /// TFProcess.GetConnectingCurve. Any exception, such as a missing or unreadable file, is
        /// logged and returns null.
        /// </summary>
        private Elite.galnoFen.Business.TFComputeInfo CouplingProcess(bool direction)
        {
            try
            {
                if (ListOfCapture.Count(t => t.IsVisible == true) == 2)
                {
                    // TryParse leaves a threshold at 0 when the config key is missing or not a
                    // number. Both thresholds must be set through DelayCalculateInit before the
                    // curve is computed.
                    float.TryParse(MyConfigHelper.GetAppConfig("CoeThreshold"), out float CoeThreshold);
                    float.TryParse(MyConfigHelper.GetAppConfig("MagDifThreshold"), out float MagDifThreshold);
                    TFProcess.Instance.DelayCalculateInit(CoeThreshold, MagDifThreshold);

                    List<UCTFCaptureListNew> VisibleCaptured = ListOfCapture.FindAll(t => (t.IsVisible == true));
                    float[][] floatArray = new float[VisibleCaptured.Count][];
                    float[][] floatArray2 = new float[VisibleCaptured.Count][];
                    float[][] floatArray3 = new float[VisibleCaptured.Count][];
                    float[][] floatArray4 = new float[VisibleCaptured.Count][];
                    for (int i = 0; i < VisibleCaptured.Count; i++)
                    {
                        #region 读取数据
                        // Each capture's data lives in the TF subfolder of CapturePath under its
                        // ChannelName and is read back with BinaryFormatter as a TFSaveFileInfo.
                        string fileNameWithTFPath = Path.Combine(GlobalConfig.instance.CapturePath, "TF", VisibleCaptured[i].ChannelName);
                        FileStream fileStream = new FileStream(fileNameWithTFPath, FileMode.Open, FileAccess.Read);
                        IFormatter formatter = new BinaryFormatter();
                        TFSaveFileInfo info = formatter.Deserialize(fileStream) as TFSaveFileInfo;
                        fileStream.Flush();
                        fileStream.Close();
                        fileStream.Dispose();
                        #endregion
                        #region
                        // floatArray ends up in TFArray, the same field SaveCouplingFile writes
                        // back to Fre. When FFTPoint equals the phase length, it is regenerated as
                        // bin frequencies j*SampleRate/FFTPoint rounded to six decimals. For
                        // example, 48000 and 4096 give 11.71875 for bin 1. Otherwise the stored
                        // Fre array is copied as is.
                        if (info.FFTPoint == info.Phase.Length) //系统量测的FFT点数与曲线相等
                        {
                            floatArray[i] = new float[info.FFTPoint];
                            for (int j = 0; j < info.FFTPoint; j++)
                            {
                                floatArray[i][j] = (float)Math.Round(((j * 1.0) * info.SampleRate) / info.FFTPoint, 6, MidpointRounding.AwayFromZero);
                            }
                        }
                        else  //其他点数
                        {
                            floatArray[i] = new float[info.Fre.Length];
                            Array.Copy(info.Fre, floatArray[i], info.Fre.Length);
                        }


                        floatArray2[i] = new float[info.Frequency.Length];
                        Array.Copy(info.Frequency, floatArray2[i], info.Frequency.Length);

                        floatArray3[i] = new float[info.Phase.Length];
                        floatArray4[i] = new float[info.Coherence.Length];
                        Array.Copy(info.Phase, floatArray3[i], info.Phase.Length);
                        Array.Copy(info.Coherence, floatArray4[i], info.Coherence.Length);
                        #endregion
                    }
                    Elite.galnoFen.Business.TFComputeInfo tfComputeInfo = new Elite.galnoFen.Business.TFComputeInfo();
                    Elite.galnoFen.Business.TFComputeInfo tfComputeInfo2 = new Elite.galnoFen.Business.TFComputeInfo();
                    // Forward uses m_delay and reverse uses m_reDelay. A delay of zero or more
                    // keeps the first visible capture as curve 1. A negative delay swaps the two
                    // captures, and only the absolute value is passed on. Copy lengths come from
                    // each capture's Frequency array, and CoherenceArray is allocated at that
                    // length but left zero-filled.
                    float num = m_delay;
                    if (direction == false)
                    {
                        num = m_reDelay;
                    }
                    if (num >= 0f)
                    {
                        int num2 = floatArray2[0].Length;
                        int num3 = floatArray2[1].Length;
                        tfComputeInfo.TFArray = new float[num2];
                        tfComputeInfo.FrequencyArray = new float[num2];
                        tfComputeInfo.PhaseArray = new float[num2];
                        tfComputeInfo.CoherenceArray = new float[num2];
                        tfComputeInfo2.TFArray = new float[num3];
                        tfComputeInfo2.FrequencyArray = new float[num3];
                        tfComputeInfo2.PhaseArray = new float[num3];
                        tfComputeInfo2.CoherenceArray = new float[num3];
                        Array.Copy(floatArray[0], tfComputeInfo.TFArray, num2);
                        Array.Copy(floatArray2[0], tfComputeInfo.FrequencyArray, num2);
                        Array.Copy(floatArray3[0], tfComputeInfo.PhaseArray, num2);
                        Array.Copy(floatArray[1], tfComputeInfo2.TFArray, num3);
                        Array.Copy(floatArray2[1], tfComputeInfo2.FrequencyArray, num3);
                        Array.Copy(floatArray3[1], tfComputeInfo2.PhaseArray, num3);
                    }
                    else
                    {
                        int num4 = floatArray2[0].Length;
                        int num5 = floatArray2[1].Length;
                        tfComputeInfo.TFArray = new float[num5];
                        tfComputeInfo.FrequencyArray = new float[num5];
                        tfComputeInfo.PhaseArray = new float[num5];
                        tfComputeInfo.CoherenceArray = new float[num5];
                        tfComputeInfo2.TFArray = new float[num4];
                        tfComputeInfo2.FrequencyArray = new float[num4];
                        tfComputeInfo2.PhaseArray = new float[num4];
                        tfComputeInfo2.CoherenceArray = new float[num4];
                        Array.Copy(floatArray[1], tfComputeInfo.TFArray, num5);
                        Array.Copy(floatArray2[1], tfComputeInfo.FrequencyArray, num5);
                        Array.Copy(floatArray3[1], tfComputeInfo.PhaseArray, num5);
                        Array.Copy(floatArray[0], tfComputeInfo2.TFArray, num4);
                        Array.Copy(floatArray2[0], tfComputeInfo2.FrequencyArray, num4);
                        Array.Copy(floatArray3[0], tfComputeInfo2.PhaseArray, num4);
                    }
                    // When the two curves differ in length, the first one not at the configured
                    // TF_FFTPoints is resampled through GetCurveChange. Curve 1 is checked first,
                    // so at most one curve is changed.
                    if (tfComputeInfo.TFArray.Length != tfComputeInfo2.TFArray.Length)
                    {
                        if (tfComputeInfo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                        {
                            tfComputeInfo = TFProcess.Instance.GetCurveChange(tfComputeInfo); //输出长度变化的Curve1
                        }
                        else if (tfComputeInfo2.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                        {
                            tfComputeInfo2 = TFProcess.Instance.GetCurveChange(tfComputeInfo2);
                        }
                    }
                    Elite.galnoFen.Business.TFComputeInfo connectingCurve = TFProcess.Instance.GetConnectingCurve(tfComputeInfo, tfComputeInfo2, Math.Abs(num), direction);
                    return connectingCurve;
                }
                else
                {
                    ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
                    return null;
                }

            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormTF.cs/CouplingProcess() Exception:{Environment.NewLine}{ex}");
                return null;
            }
        }

        /// <summary>
        /// Saving is a no-op until a forward result exists.
        /// </summary>
        private void pbForwardSave_Click(object sender, EventArgs e)
        {
            if (CouplingInfoForward != null)
            {
                SaveCouplingFile(CouplingInfoForward, true);
            }
        }

        /// <summary>
        /// Writes a coupling result as a new .etf file in CapturePath\TF, named with a prefix for
        /// the direction and the lowest unused suffix number. For example, if "-1" and "-2" already
        /// exist, the file gets "-3". The file is marked IsCoupling and IsAverage, and the capture
        /// list is reloaded afterwards so it appears. Failures are logged and shown as a tip.
        /// </summary>
        private void SaveCouplingFile(TFComputeInfo info, bool ForwardOrReverse)
        {
            try
            {
                string[] fileList = Directory.GetFiles(GlobalConfig.instance.CapturePath + "\\TF", "*.etf");
                string fileName = "计算结果";
                if (ForwardOrReverse)
                {
                    fileName = "同相结果";
                }
                else
                {
                    fileName = "反相结果";
                }
                string ConfigfileName;
                int resultNameIndex = 1;
                // Compares candidate names against the file names listed once before the loop,
                // incrementing the index until no file matches.
                while (true)
                {
                    ConfigfileName = fileName + "-" + resultNameIndex.ToString() + ".etf";
                    bool flag = true;
                    for (int i = 0; i < fileList.Length; i++)
                    {
                        string fileStr = Path.GetFileName(fileList[i]);
                        if (ConfigfileName == fileStr)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                    else
                    {
                        resultNameIndex++;
                    }
                }
                string dirTemp = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                if (!Directory.Exists(dirTemp))
                {
                    Directory.CreateDirectory(dirTemp);
                }
                // FFTPoint is the configured point count unless the array length differs, in which
                // case EnumHelper.GetFFTType maps the actual length.
                int num = Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints);
                if (info.TFArray.Length != num)
                {
                    num = Convert.ToInt32(EnumHelper.GetFFTType(info.TFArray.Length));
                }
                TFSaveFileInfo value = new TFSaveFileInfo
                {
                    IsAverage = true,
                    Fre = info.TFArray,
                    Frequency = info.FrequencyArray,
                    Phase = info.PhaseArray,
                    Coherence = info.CoherenceArray,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = num,
                    Window = GlobalConfig.instance.DataWindow.ToString(),
                    LineColor = Tools.GetRandomColor(),
                    VersionInfo = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    Remark = string.Empty,
                    Filename = ConfigfileName,
                    IsCoupling = true,
                    CreateTime = DateTime.Now
                };
                IFormatter formatter = new BinaryFormatter();
                string fileNameWithPath = dirTemp + "\\" + ConfigfileName;
                FileStream fileStream = new FileStream(fileNameWithPath, FileMode.Create, FileAccess.Write);
                formatter.Serialize(fileStream, value);
                fileStream.Flush();
                fileStream.Close();
                fileStream.Dispose();
                // Reloads the capture list so the new file shows up alongside the other captures.
                LoadCaptureList(); //加载数据
            }
            catch (Exception e)
            {
                string str = "FormTF.cs/SaveCouplingFile()失败，" + e.Message;
                Serilog.Log.Error(str);
                ShowInfoTip(str, 2000, true);
            }
        }

        /// <summary>
        /// Saving is a no-op until a reverse result exists.
        /// </summary>
        private void pbReverseSave_Click(object sender, EventArgs e)
        {
            if (CouplingInfoReverse != null)
            {
                SaveCouplingFile(CouplingInfoReverse, false);
            }
        }

        /// <summary>
        /// On OK, the dialog's rules replace GlobalConfig.NameRules, and Name, InitialAngle and
        /// SteppingAngle are copied field by field into m_captureNameRules.
        /// </summary>
        private void btnNameRules_Click(object sender, EventArgs e)
        {
            NamingOfCurve namingOfCurve = new NamingOfCurve(GlobalConfig.instance.NameRules);
            if (namingOfCurve.ShowDialog() == DialogResult.OK)
            {
                GlobalConfig.instance.NameRules = namingOfCurve.captureNameRules;
                m_captureNameRules.Name = GlobalConfig.instance.NameRules.Name;
                m_captureNameRules.InitialAngle = GlobalConfig.instance.NameRules.InitialAngle;
                m_captureNameRules.SteppingAngle = GlobalConfig.instance.NameRules.SteppingAngle;
            }
        }

        /// <summary>
        /// Always records the press point. A drag selection starts only when manual delay mode is
        /// selected and the delay switch is active. The cursor is then clipped to the chart's
        /// screen rectangle so the drag cannot leave the chart.
        /// </summary>
        private void ChartMagnitude_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownPoint = new Point(e.X, e.Y);
            if (btnManualDelay.Selected && btnDelayEnable.Active)
            {
                IsMouseDown = true;
                ChartMagnitude.ChartAreas[0].CursorX.Interval = 0.001; //防止四舍五入 影响计算客户选择的范围
                Rectangle rect = ChartMagnitude.RectangleToScreen(ChartMagnitude.ClientRectangle);
                Cursor.Clip = rect;
            }
        }

        /// <summary>
        /// A drag wider than 10 px becomes a frequency range; shorter movements count as clicks and
        /// change nothing. Both ends are clamped to the decimal X of 20 Hz and 20 kHz, then snapped
        /// by GetTFBandIndex to a key frequency in hertz from the chosen frequency grid. They are
        /// written to tbStartHz and tbEndHz as whole numbers, with the lower value always in the
        /// start box, so right-to-left drags work too.
        /// </summary>
        private void ChartMagnitude_MouseUp(object sender, MouseEventArgs e)
        {
            if (btnManualDelay.Selected && btnDelayEnable.Active && IsMouseDown)
            {
                if (Math.Abs(MouseDownPoint.X - e.X) > 10)
                {
                    double start = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(20f); //只对20-20k
                    double end = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(20000);
                    double startPoint = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(MouseDownPoint.X);
                    if (startPoint < start)
                        startPoint = start;
                    else if (startPoint > end)
                        startPoint = end;

                    //开始能量频率选定
                    float[] tempFre = TFProcess.Instance.FrequencyXPoint;
                    // Uses TFProcess's frequency grid by default. When the selected name is not a
                    // live channel, the grid of the selected capture with that name is used
                    // instead.
                    string selectedName = cbSelectedSeries.SelectedValue.ToString();
                    var SelecCpature = GetTFChannel(selectedName);
                    if (SelecCpature == null)///测量通道选择了cplt_time 
                    {
                        foreach (UCTFCaptureListNew UC in ListOfSelectedCapture)
                        {
                            if (UC.ChannelName == selectedName)
                            {
                                tempFre = UC.FrequencyPoint;
                                break;
                            }
                        }
                    }
                    TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex((float)startPoint, tempFre, out float startKeyFre, true);

                    startPoint = startKeyFre; //防止超越界限
                    double endPoint = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                    if (endPoint < start)
                        endPoint = start;
                    else if (endPoint > end)
                        endPoint = end;
                    TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex((float)endPoint, tempFre, out float endFreKey, true);
                    endPoint = endFreKey;
                    //程序容错 用户反方向划动模式
                    if (startPoint > endPoint)
                    {
                        tbStartHz.Text = endPoint.ToString("0");
                        tbEndHz.Text = startPoint.ToString("0");
                    }
                    else
                    {
                        tbStartHz.Text = startPoint.ToString("0");
                        tbEndHz.Text = endPoint.ToString("0");
                    }
                }
            }
            // Runs on every mouse-up, started drag or not: clears the drag flag, removes the chart
            // selection and releases the cursor clip set in ChartMagnitude_MouseDown.
            IsMouseDown = false;
            ChartMagnitude.ChartAreas[0].CursorX.SetSelectionPosition(0, 0);
            Cursor.Clip = Rectangle.Empty;
        }
    }
}
