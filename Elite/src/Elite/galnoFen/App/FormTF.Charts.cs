/*
 * Draws transfer-function results onto two charts: magnitude with coherence on a secondary axis,
 * and phase on its own chart. It also runs the cursor readout, per-channel dB offsets and the
 * channel context-menu actions. ShowCaptureChart builds or reuses series named after the channel
 * with the suffixes _fre, _coe and _phase, and skips every point below 20 Hz. Mouse moves on
 * either chart store a band index in CursorAtX and move both X cursors together; MousePointPaint
 * later reads that index back out of the drawn series to fill the readout labels. dB offsets live
 * in FrequencyDbOffsetList keyed by channel name, and the four offset helpers here take
 * dBOffsetMutex around each access.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Serilog;
using Sunny.UI;
using Sunny.UI.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormTF : Form
    {
        /// <summary>
        /// Returns a new TFComputeInfo that shares the input's arrays and swaps in smoothed phase
        /// and magnitude arrays when a band is selected; null input or any exception gives null.
        /// Both smoothing calls read the original computeInfo arrays, so the phase step never sees
        /// an already smoothed magnitude, and the reverse.
        /// </summary>
        private TFComputeInfo SmoothProcessed(TFComputeInfo computeInfo)
        {
            try
            {
                if (computeInfo == null) { return null; }
                // The initializer copies array references, not contents, so until a smoothing step
                // replaces an array the result and the input point at the same data.
                TFComputeInfo result = new TFComputeInfo
                {
                    TFArray = computeInfo.TFArray,
                    FrequencyArray = computeInfo.FrequencyArray,
                    PhaseArray = computeInfo.PhaseArray,
                    CoherenceArray = computeInfo.CoherenceArray,
                };
                // A band of 0 ("None") skips phase smoothing. GetBandingValue maps e.g. "1/3" to
                // 3, and any text outside its list gives -1, which is not 0 and so still reaches
                // the smoothing call.
                int PhaseBand = GetBandingValue(cbPhaseSmooth.SelectedText);
                if (PhaseBand != 0)
                {
                    int res = TFProcess.Instance.PhaseSmoothProcess(computeInfo.TFArray, computeInfo.PhaseArray, out float[] temp_2, PhaseBand);
                    // A return code of 0 means success; any other code keeps the unsmoothed phase
                    // and logs the code, so a failed smoothing never blanks the curve.
                    if (res == 0)
                    {
                        result.PhaseArray = temp_2;
                    }
                    else { 
                        result.PhaseArray = computeInfo.PhaseArray;
                        Serilog.Log.Error($"Phase SmoothProcessed Error：Result:{res}");
                    }
                }

                // Magnitude uses its own combo box, so phase and magnitude can be smoothed at
                // different bands, e.g. phase at 1/12 (12) and magnitude at 1/3 (3).
                int MagSmooth = GetBandingValue(cbMagSmooth.SelectedText);
                if (MagSmooth != 0)
                {
                    float[] temp = null;
                    // temp is filled only through the out parameter and is used only when the call
                    // returns 0.
                    int res = TFProcess.Instance.SmoothProcess(computeInfo.TFArray, computeInfo.FrequencyArray, out temp, MagSmooth);
                    if (res == 0)
                    {
                        result.FrequencyArray = temp;

                    }
                    else { 
                        result.FrequencyArray = computeInfo.FrequencyArray;
                        Serilog.Log.Error($"Frequency SmoothProcessed Error：Result:{res}");
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error($"UCTFChannelNew.cs/SmoothProcessed() Exception:{Environment.NewLine}{ex}");
                return null;
            }
        }

        /// <summary>
        /// Draws one capture onto both charts: magnitude plus its dB offset, coherence as a
        /// percentage when the capture is not a coupling, and phase with breaks at wrap points.
        /// Series are reused by name, so drawing the same channel again replaces its points rather
        /// than adding a second line. Nothing is drawn when GetsResultOfProcessed yields null.
        /// </summary>
        private void ShowCaptureChart(UCTFCaptureListNew current)
        {
            TFProcessedComputeInfo info = GetsResultOfProcessed(current);
            if (info == null)
            {
                return;
            }
            AddToHistoryClickChannel(current.ChannelNo);
            string frequencyChartName = current.ChannelName + "_fre";
            // FindByName returns null for a name not yet on the chart, so the first draw creates
            // the series through AddSeries and then looks it up again.
            Series frequencySeries = ChartMagnitude.Series.FindByName(frequencyChartName);
            if (frequencySeries == null)
            {
                AddSeries(frequencyChartName, current.ChannelColor, ChartMagnitude);
                frequencySeries = ChartMagnitude.Series.FindByName(frequencyChartName);
            }
            frequencySeries.Tag = current.ChannelNo;
            frequencySeries.ChartType = SeriesChartType.FastLine;
            frequencySeries.IsVisibleInLegend = false;
            frequencySeries.YAxisType = AxisType.Primary;
            frequencySeries.Color = current.ChannelColor;
            // Reading the offset and writing it straight back makes sure the channel has an entry
            // in FrequencyDbOffsetList (0 for a new channel). SetDBOffset only changes names that
            // already have an entry, so without this the dB buttons would do nothing for a fresh
            // channel.
            int offset = GetDBOffset(current.ChannelName);
            AddDBOffset(current.ChannelName, offset);
            // Points below 20 Hz are skipped, so the series holds fewer points than the frequency
            // array; MousePointPaint relies on this by aligning the series to the end of the
            // frequency axis.
            frequencySeries.Points.Clear();
            for (int i = 0; i < info.Frequency.Count; i++)
            {
                if (info.Frequency[i].X < 20f)
                {
                    continue;
                }
                // X is plotted through GetDecimalX of the current octave band rather than in raw
                // hertz; the mouse handlers convert pixels back through the same band object, so
                // both sides must use the same mapping.
                float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Frequency[i].X);
                // Example: a point at -12.5 dB with an offset of 3 is plotted at -9.5 dB; the
                // offset is added to every kept point.
                float Y = info.Frequency[i].Y + offset;
                if (Y > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    frequencySeries.Points.Add(new DataPoint(X, Y));
                }
                else
                {
                    frequencySeries.Points.Add(new DataPoint(X, Y));
                }
            }
            // For coupling captures no coherence series is created or updated here.
            if (!current.IsCoupling)
            {
                string CoherenceChartName = current.ChannelName + "_coe";
                Series CoherenceSeries = ChartMagnitude.Series.FindByName(CoherenceChartName);
                if (CoherenceSeries == null)
                {
                    AddSeries(CoherenceChartName, current.ChannelColor, ChartMagnitude);
                    CoherenceSeries = ChartMagnitude.Series.FindByName(CoherenceChartName); ;
                }
                // The series is always refilled, but it is shown only while btnCoherenceEnabled is
                // active.
                CoherenceSeries.Enabled = btnCoherenceEnabled.Active;
                CoherenceSeries.Tag = current.ChannelNo;
                CoherenceSeries.ChartType = SeriesChartType.FastLine;
                CoherenceSeries.IsVisibleInLegend = false;
                // Coherence is drawn against the secondary Y axis and scaled by 100 into a
                // percentage, so 0.87 becomes 87; any value above AxisY2.Maximum is drawn at that
                // maximum.
                CoherenceSeries.YAxisType = AxisType.Secondary;
                CoherenceSeries.Color = current.ChannelColor;
                CoherenceSeries.Points.Clear();
                for (int i = 0; i < info.Coherence.Count; i++)
                {
                    if (info.Coherence[i].X < 20f)
                    {
                        continue;
                    }
                    float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Coherence[i].X);
                    if (info.Coherence[i].Y * 100 > ChartMagnitude.ChartAreas[0].AxisY2.Maximum)
                    {
                        CoherenceSeries.Points.Add(new DataPoint(X, ChartMagnitude.ChartAreas[0].AxisY2.Maximum));
                    }
                    else
                    {
                        CoherenceSeries.Points.Add(new DataPoint(X, info.Coherence[i].Y * 100));
                    }
                }
            }

            // Phase lives on its own chart, so its series is looked up on ChartPhase, not
            // ChartMagnitude.
            string phaseChartName = current.ChannelName + "_phase";
            Series phaseSeries = ChartPhase.Series.FindByName(phaseChartName);
            if (phaseSeries == null)
            {
                AddSeries(phaseChartName, current.ChannelColor, ChartPhase);
                phaseSeries = ChartPhase.Series.FindByName(phaseChartName);
            }
            phaseSeries.Points.Clear();
            phaseSeries.Tag = current.ChannelNo;
            phaseSeries.ChartType = SeriesChartType.FastLine;
            phaseSeries.Color = current.ChannelColor;
            for (int i = 0; i < info.Phase.Count; i++)
            {
                if (info.Phase[i].X < 20f)
                {
                    continue;
                }
                float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Phase[i].X);
                // When two neighbouring samples differ by 180 degrees or more, an empty point is
                // inserted first so FastLine breaks the line instead of drawing a vertical stroke
                // across the wrap. For example, 175 followed by -170 differs by 345 and gets a
                // gap. The comparison uses index i-1 even when that sample was skipped for being
                // below 20 Hz.
                if (i > 0)
                {
                    if (Math.Abs(info.Phase[i].Y - info.Phase[i-1].Y) >= 180f)
                    {
                        phaseSeries.Points.Add(new DataPoint() { IsEmpty = true });
                    }
                }
                // Phase above the chart's Y maximum is clamped to it; values below the minimum are
                // left as they are.
                if (info.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    phaseSeries.Points.Add(new DataPoint(X, ChartPhase.ChartAreas[0].AxisY.Maximum));
                }
                else
                {
                    phaseSeries.Points.Add(new DataPoint(X, info.Phase[i].Y));
                }
            }
        }

        /// <summary>
        /// Creates a FastLine series with the given name and colour and adds it to the chart.
        /// Callers find it again by name and then set its tag, axis and other properties.
        /// </summary>
        private void AddSeries(string seriesName, Color color, Chart chart)
        {
            Series info = new Series(seriesName);
            info.ChartType = SeriesChartType.FastLine;
            info.Color = color;
            info.CustomProperties = "DrawSideBySide=false";
            chart.Series.Add(info);
        }

        // 菜单项 设置颜色
        private void SetColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked item's owner is the channel context menu, and its SourceControl is
                // the channel control the menu was opened on. The cast throws if the menu was
                // opened on any other control, and the catch below then only logs.
                UIContextMenuStrip rmsChannelMenu = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
                UCTFChannelNew CurrentChannel = (UCTFChannelNew)rmsChannelMenu.SourceControl;
                ColorDialog colorFrm = new ColorDialog();
                DialogResult result = colorFrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color selectColor = colorFrm.Color;
                    // A colour already used by another channel is refused with a tip, and the
                    // channel keeps its colour; picking the channel's own current colour is
                    // allowed.
                    foreach (var item in ListOfChannels)
                    {
                        if (selectColor == item.ChannelColor && item != CurrentChannel)
                        {
                            ShowInfoTip("该颜色已被占用，请选择其他颜色", 2000);
                            return;
                        }
                    }
                    CurrentChannel.ChannelColor = selectColor;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormTF.cs/SetColor_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        // 菜单项删除
        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                UIContextMenuStrip rmsChannelMenu = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
                UCTFChannelNew CurrentChannel = (UCTFChannelNew)rmsChannelMenu.SourceControl;
                // Asks for confirmation, naming the channel; the answer is read from
                // fm.IsAccessible after the dialog closes.
                FormMessage fm = new FormMessage("信息提示", "确定要删除通道：" + CurrentChannel.ChannelTFInfo.Name + " 吗？");
                fm.ShowDialog();
                if (!fm.IsAccessible)
                {
                    return;
                }
                // Clearing LastSelectedCtrl first stops TimerCallBack from picking up this control
                // after it is disposed below.
                if (LastSelectedCtrl != null && LastSelectedCtrl.Equals(CurrentChannel))
                {
                    LastSelectedCtrl = null;
                }
                RemoveFromHistoryClickChannel(CurrentChannel.ChannelTFInfo.Name);
                // The freed colour goes back to the front of DefaultColorList, so it becomes that
                // list's first entry.
                DefaultColorList.Insert(0, CurrentChannel.ChannelColor);
                // The control leaves ListOfChannels before Dispose, so GetTFChannel and the colour
                // check in SetColor_Click no longer see it.
                ListOfChannels.Remove(CurrentChannel);
                CurrentChannel.Dispose();
            }
            catch (Exception ex)
            {
                Log.Error($"FormTF.cs/Delete_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        // 菜单项详情
        private void Detail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps a smoothing label to its octave-fraction denominator: "Oct" is 1, "1/3" is 3 and so
        /// on up to "1/48" as 48. "None" is 0 and any other text is -1.
        /// </summary>
        private int GetBandingValue(string key)
        {
            if (key == "None") return 0;
            else if (key == "Oct") return 1;
            else if (key == "1/3") return 3;
            else if (key == "1/6") return 6;
            else if (key == "1/12") return 12;
            else if (key == "1/24") return 24;
            else if (key == "1/48") return 48;
            else return -1;
        }

        /// <summary>
        /// Builds a random colour whose red and green come from two separately seeded generators
        /// and whose blue makes up the rest of a sum of 400, capped at 255; the result is then
        /// darkened. Example: red 100 and green 50 give blue 250; red 50 and green 50 give 300,
        /// capped to 255; red 250 and green 200 exceed 400, so blue is 0.
        /// </summary>
        private Color RandomColor()
        {
            // Each generator gets its own seed from the hash of a new Guid.
            Random r1 = new Random(Guid.NewGuid().GetHashCode());
            Random r2 = new Random(Guid.NewGuid().GetHashCode());
            // Next(255) yields 0 to 254, so red and green never reach 255.
            int rInt = r1.Next(255);
            int gInt = r2.Next(255);
            int bInt = rInt + gInt > 400 ? 0 : 400 - rInt - gInt;
            bInt = bInt > 255 ? 255 : bInt;
            return GetDarkerColor(Color.FromArgb(rInt, gInt, bInt));
        }

        /// <summary>
        /// Subtracts one random amount between 10 and 29 from each of red, green and blue. Math.Abs
        /// turns a negative result positive: a channel at 5 with a factor of 20 gives -15, which is
        /// returned as 15.
        /// </summary>
        public static Color GetDarkerColor(Color color)
        {
            Random r = new Random(Guid.NewGuid().GetHashCode());
            int factor = r.Next(10, 30);
            int red = Math.Abs(Math.Min(color.R - factor, 255));
            int green = Math.Abs(Math.Min(color.G - factor, 255));
            int blue = Math.Abs(Math.Min(color.B - factor, 255));
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Copies changed settings from GlobalConfig into the matching combo boxes. Each entry of
        /// Params names one setting; unknown names are ignored, and duplicates just set the same
        /// value again.
        /// </summary>
        public void OnConfigChange(string[] Params)
        {
            foreach (var param in Params)
            {
                switch (param)
                {
                    case "TF_AverageTime":
                        // Average time is converted to a string before assignment, while the two
                        // smoothing settings are assigned as they are.
                        cbAverage.SelectedValue = GlobalConfig.instance.TF_AverageTime.ToString();
                        break;
                    case "TF_PhaseSmooth":
                        cbPhaseSmooth.SelectedValue = GlobalConfig.instance.TF_PhaseSmooth;
                        break;
                    case "TF_OrderSmooth":
                        cbMagSmooth.SelectedValue = GlobalConfig.instance.TF_OrderSmooth;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows a floating message tip for delay milliseconds, 2000 by default.
        /// </summary>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            UIMessageTip.Show(text, null, delay, floating);
        }

        /// <summary>
        /// Fetches the processed result of the last selected channel on the calling thread, then
        /// queues the drawing onto the UI thread with BeginInvoke. When called on the UI thread,
        /// InvokeRequired is false and nothing is drawn.
        /// </summary>
        private void TimerCallBack(Object state)
        {
            try
            {
                TFProcessedComputeInfo info = null;
                // The cast throws if LastSelectedCtrl holds another control type, and the catch
                // below logs it.
                UCTFChannelNew CurrentChannel = (UCTFChannelNew)LastSelectedCtrl;
                if (CurrentChannel != null)
                {
                    info = CurrentChannel.GetsResultOfProcessed();
                }
                if (this.InvokeRequired)
                {
                    // The delegate captures CurrentChannel and info, so the drawing uses the
                    // values read here even if LastSelectedCtrl changes before it runs. A null
                    // channel is passed on as it is.
                    this.BeginInvoke(new Action(delegate ()
                    {
                        ShowCaptureChart(CurrentChannel, info);
                    }));
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormTF.cs/TimerCallBack() Exception:{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Searches ListOfChannels in order by ChannelTFInfo.Name, and the first match wins. Null
        /// means the name belongs to no live channel; callers then fall back to the captures in
        /// ListOfSelectedCapture.
        /// </summary>
        private UCTFChannelNew GetTFChannel(string name)
        {
            foreach (UCTFChannelNew item in ListOfChannels)
            {
                if (item.ChannelTFInfo.Name == name)
                {
                    return item;
                }
            }
            return null;
        }



        /// <summary>
        /// Returns GetsResultOfProcessed for the capture unchanged.
        /// </summary>
        private TFProcessedComputeInfo GetSmoothInfo(UCTFCaptureListNew current)
        {
            TFProcessedComputeInfo info = GetsResultOfProcessed(current);
            return info;
        }

        /// <summary>
        /// Refreshes the cursor readout for the series picked in cbSelectedSeries by reading values
        /// back out of the drawn chart points at index CursorAtX. All the work is queued onto the
        /// UI thread and the BeginInvoke handle is returned; when already on the UI thread it
        /// returns null and does nothing.
        /// </summary>
        private IAsyncResult MousePointPaint()
        {
            if (this.InvokeRequired)
            {
                IAsyncResult result = this.BeginInvoke(new Action(delegate ()
                {
                    try
                    {
                        TFProcessedComputeInfo info = null;
                        // With no clicked channel in the history there is nothing to read, so the
                        // name label is cleared.
                        if (ClickTFChannel.Count < 1)
                        {
                            label5.Text = String.Empty;
                            return;
                        }
                        string ChannelName = cbSelectedSeries.SelectedValue.ToString();
                        UCTFChannelNew tfChannel = GetTFChannel(ChannelName);
                        int offset = GetDBOffset(ChannelName);
                        String frequencyChartName = String.Empty;
                        String coherenceChartName = String.Empty;
                        String phaseChartName = String.Empty;
                        // Live channels use the global frequency axis and the fixed line names. A
                        // saved capture, found by name among the selected captures, brings its own
                        // FrequencyPoint axis and series names built with the same suffixes as
                        // ShowCaptureChart.
                        float[] tempPoint = TFProcess.Instance.FrequencyXPoint;
                        if (tfChannel == null)
                        {
                            bool isNotInData = true;
                            foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                            {
                                if (item.ChannelName == ChannelName)
                                {
                                    frequencyChartName = ChannelName + "_fre";
                                    coherenceChartName = ChannelName + "_coe";
                                    phaseChartName = ChannelName + "_phase";
                                    label5.Text = Path.GetFileNameWithoutExtension(ChannelName);
                                    isNotInData = false;
                                    int tempOffset = GetDBOffset(ChannelName);
                                    lbdB.Text = tempOffset.ToString();
                                    tempPoint = item.FrequencyPoint;
                                    break;
                                }
                            }
                            // A name that is neither a live channel nor a selected capture clears
                            // the name label and shows an offset of 0.
                            if (isNotInData)
                            {
                                label5.Text = String.Empty;
                                lbdB.Text = "0";
                                return;
                            }
                        }
                        else
                        {
                            frequencyChartName = FrequencyLineName;
                            coherenceChartName = CoherenceLineName;
                            phaseChartName = PhaseLineName;
                            label5.Text = Path.GetFileNameWithoutExtension(tfChannel.ChannelTFInfo.Name);
                            int tempOffset = GetDBOffset(tfChannel.ChannelTFInfo.Name);
                            lbdB.Text = tempOffset.ToString();
                        }
                        Series frequencySeries = ChartMagnitude.Series.FindByName(frequencyChartName);
                        Series coherenceSeries = ChartMagnitude.Series.FindByName(coherenceChartName);
                        Series phaseSeries = ChartPhase.Series.FindByName(phaseChartName);
                        // Four arrays of the axis length are filled so that one index, CursorAtX,
                        // reads frequency, magnitude, coherence and phase for the same band.
                        float[] xValus = new float[tempPoint.Length];
                        float[] fValus = new float[tempPoint.Length];
                        float[] cValus = new float[tempPoint.Length];
                        float[] pValues = new float[tempPoint.Length];
                        // The drawn series dropped every point below 20 Hz from the start of the
                        // axis, so its points are aligned to the end. Example: an axis of 100
                        // points with 5 below 20 Hz gives a series of 95 points and a beginIndex
                        // of 5, so point 0 goes to slot 5 and slots 0 to 4 stay 0.
                        int beginIndex = frequencySeries == null ? 0 : tempPoint.Length - frequencySeries.Points.Count;
                        Array.Copy(tempPoint, xValus, xValus.Length);
                        if (frequencySeries != null)
                        {
                            for (int i = 0; i < frequencySeries.Points.Count; i++)
                            {
                                fValus[i + beginIndex] = (float)frequencySeries.Points[i].YValues[0];
                            }
                        }
                        if (coherenceSeries != null)
                        {
                            for (int i = 0; i < coherenceSeries.Points.Count; i++)
                            {
                                cValus[i + beginIndex] = (float)coherenceSeries.Points[i].YValues[0];
                            }
                        }
                        if (phaseSeries != null)
                        {
                            // The phase series holds empty gap points at wraps; k counts only real
                            // points, so the gap markers do not push later values off their band.
                            int k = 0;
                            for (int i = 0; i < phaseSeries.Points.Count; i++)
                            {
                                if (phaseSeries.Points[i].IsEmpty) { continue; }
                                pValues[k + beginIndex] = (float)phaseSeries.Points[i].YValues[0];
                                k++;
                            }
                        }
                        // Without both a magnitude and a phase series there is no readout, so the
                        // label is cleared even though the arrays were built.
                        if (frequencySeries == null || phaseSeries == null)
                        {
                            label5.Text = String.Empty;
                            return;
                        }

                        try
                        {
                            // CursorAtX is -1 when no band is selected. In that case, and for
                            // bands below 20 Hz, every readout shows "--" and both Y cursors are
                            // moved to -1.
                            if (CursorAtX > -1)
                            {
                                float cxValue = xValus[CursorAtX];
                                float cfValue = fValus[CursorAtX];
                                float cpValue = pValues[CursorAtX];
                                float ccValue = 0f;
                                if (coherenceSeries != null) { ccValue = cValus[CursorAtX]; }
                                // Bands below 20 Hz were never drawn, so their slots hold the
                                // arrays' zeros rather than data, and they are shown as "--".
                                if (cxValue < 20f)
                                {
                                    this.ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                    this.ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                    lbCursorFre.Text = "--";
                                    lbCursorMagnitude.Text = "--";
                                    lbCursorPhase.Text = "--";
                                    lbCursorCoherence.Text = "--";
                                    lbCursorFre.Refresh();
                                    lbCursorMagnitude.Refresh();
                                    lbCursorPhase.Refresh();
                                    lbCursorCoherence.Refresh();
                                    return;
                                }
                                lbCursorFre.Text = Elite.galnoFen.Business.Tools.FromatFrequency(cxValue);
                                // Magnitude is shown with two decimals and dB, and phase with one
                                // decimal and a degree sign. Coherence is already a percentage
                                // from ShowCaptureChart and is shown without decimals, so 86.6
                                // appears as "87%".
                                lbCursorMagnitude.Text = string.Format("{0:0.00}dB", cfValue);
                                lbCursorPhase.Text = string.Format("{0:0.0}°", cpValue);
                                if (coherenceSeries != null)
                                {
                                    lbCursorCoherence.Text = ccValue.ToString("f0") + "%";
                                }
                                else
                                {
                                    lbCursorCoherence.Text = "--";
                                }
                                // Refresh repaints the labels at once instead of waiting for the
                                // next paint.
                                lbCursorFre.Refresh();
                                lbCursorMagnitude.Refresh();
                                lbCursorPhase.Refresh();
                                lbCursorCoherence.Refresh();
                            }
                            else
                            {
                                this.ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                this.ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                lbCursorFre.Text = "--";
                                lbCursorMagnitude.Text = "--";
                                lbCursorPhase.Text = "--";
                                lbCursorCoherence.Text = "--";
                                lbCursorFre.Refresh();
                                lbCursorMagnitude.Refresh();
                                lbCursorPhase.Refresh();
                                lbCursorCoherence.Refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"FormTF.cs/TimerCallBack() 显示光标十字线频率:{Environment.NewLine}{ex}");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"FormTF.cs/MousePointPaint() Exception:{Environment.NewLine}{ex}");
                    }
                }));
                return result;
            }
            return null;
        }

        /// <summary>
        /// Moves a channel's dB offset by exactly 1 up or down and shows the new value. A name with
        /// no entry is left alone, so the entry must first be created by AddDBOffset, as
        /// ShowCaptureChart does.
        /// </summary>
        private void SetDBOffset(String channelName, Boolean isAdd)
        {
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                int offset = (int)FrequencyDbOffsetList[channelName];
                if (isAdd) { offset += 1; }
                else { offset -= 1; }
                lbdB.Text = offset.ToString();
                FrequencyDbOffsetList[channelName] = offset;
            }
            dBOffsetMutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns 0 for an unknown channel name, so a channel that was never drawn behaves as
        /// having no offset.
        /// </summary>
        private int GetDBOffset(String channelName)
        {
            int offset = 0;
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                offset = (int)FrequencyDbOffsetList[channelName];
            }
            dBOffsetMutex.ReleaseMutex();
            return offset;
        }

        /// <summary>
        /// Inserts or overwrites the offset; unlike SetDBOffset, it also works for names not yet in
        /// the list.
        /// </summary>
        private void AddDBOffset(String channelName, int volume)
        {
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                FrequencyDbOffsetList[channelName] = volume;
            }
            else
            {
                FrequencyDbOffsetList.Add(channelName, volume);
            }
            dBOffsetMutex.ReleaseMutex();
        }

        /// <summary>
        /// Removing a name that has no entry does nothing.
        /// </summary>
        private void DeleteDBOffset(String channelName)
        {
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                FrequencyDbOffsetList.Remove(channelName);
            }
            dBOffsetMutex.ReleaseMutex();
        }

        /// <summary>
        /// Lowers the selected series by 1 dB, then redraws it when the name matches a selected
        /// capture. The stored offset changes even when no capture matches; in that case nothing is
        /// redrawn here.
        /// </summary>
        private void btndBReduce_Click(object sender, EventArgs e)
        {
            if (ClickTFChannel.Count < 1)
            {
                label5.Text = String.Empty;
                return;
            }
            string name = cbSelectedSeries.SelectedValue.ToString();
            SetDBOffset(name, false);
            if (ListOfSelectedCapture.Count < 1)
            {
                return;
            }
            UCTFCaptureListNew current = ListOfSelectedCapture.Find(t => t.Name.Equals(name));
            if (current != null)
            {
                ShowFrequencyChart(current);
            }

        }

        /// <summary>
        /// Mirror of btndBReduce_Click that raises the offset by 1 dB; three clicks from 0 give an
        /// offset of 3, which is added to every plotted magnitude point.
        /// </summary>
        private void btndBAdd_Click(object sender, EventArgs e)
        {
            if (ClickTFChannel.Count < 1)
            {
                label5.Text = String.Empty;
                return;
            }
            string name = cbSelectedSeries.SelectedValue.ToString();
            SetDBOffset(name, true);
            if (ListOfSelectedCapture.Count < 1)
            {
                return;
            }
            UCTFCaptureListNew current = ListOfSelectedCapture.Find(t => t.Name.Equals(name));
            if (current != null)
            {
                ShowFrequencyChart(current);
            }
        }

        private void lbdB_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Redraws only the magnitude series of a capture with its current dB offset, leaving
        /// coherence and phase untouched. It acts only when the capture's ChannelName appears in
        /// ListOfCapture and its series already exists on the chart; otherwise nothing changes.
        /// Colour and tag come from the matching item in ListOfCapture.
        /// </summary>
        private void ShowFrequencyChart(UCTFCaptureListNew sender)
        {
            foreach (UCTFCaptureListNew item in ListOfCapture)
            {
                if (item.ChannelName == sender.ChannelName)
                {
                    TFProcessedComputeInfo info = GetsResultOfProcessed(sender);
                    if (info == null)
                    {
                        break;
                    }
                    string frequencyChartName = sender.ChannelName + "_fre";
                    Series frequencySeries = ChartMagnitude.Series.FindByName(frequencyChartName);
                    if (frequencySeries == null)
                    {
                        return;
                    }
                    frequencySeries.Tag = item.ChannelNo;
                    frequencySeries.ChartType = SeriesChartType.FastLine;
                    frequencySeries.IsVisibleInLegend = false;
                    frequencySeries.YAxisType = AxisType.Primary;
                    frequencySeries.Color = item.ChannelColor;
                    frequencySeries.Points.Clear();
                    int offset = GetDBOffset(sender.ChannelName);
                    // Uses the same 20 Hz cut and GetDecimalX mapping as ShowCaptureChart, so the
                    // redrawn series keeps the point count MousePointPaint expects.
                    for (int i = 0; i < info.Frequency.Count; i++)
                    {
                        if (info.Frequency[i].X < 20f)
                        {
                            continue;
                        }
                        float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Frequency[i].X);
                        float Y = info.Frequency[i].Y + offset;
                        if (Y > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                        {
                            frequencySeries.Points.Add(new DataPoint(X, Y));
                        }
                        else
                        {
                            frequencySeries.Points.Add(new DataPoint(X, Y));
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Turns the mouse X pixel into an axis value and maps it through GetTFBandIndex on the
        /// selected series' frequency axis to a band index and a value. The index goes into
        /// CursorAtX for MousePointPaint, and both charts' X cursors move to the value. Any
        /// exception is swallowed, so mouse movement never raises an error.
        /// </summary>
        private void ChartMagnitude_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves over the border strip at the right or bottom edge are ignored.
                if (e.X >= ChartMagnitude.Size.Width - ChartMagnitude.BorderlineWidth || e.Y > ChartMagnitude.Size.Height - ChartMagnitude.BorderlineWidth) { return; }
                //判断折线ChartMagnitude上是否有数据按照ChannelName切换曲线
                if (ChartMagnitude.Series.Count <= 0) { return; }
                if (ClickTFChannel.Count < 1) { return; }
                double v = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                float selectValue;
                float[] tempPoint = TFProcess.Instance.FrequencyXPoint;
                string ChannelName = cbSelectedSeries.SelectedValue.ToString();
                UCTFChannelNew tfChannel = GetTFChannel(ChannelName);
                if (tfChannel == null)
                {
                    foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                    {
                        if (item.ChannelName == ChannelName)
                        {
                            tempPoint = item.FrequencyPoint;
                            break;
                        }
                    }
                }

                // Both charts share one cursor position, so the magnitude and phase readouts refer
                // to the same band.
                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(v, tempPoint, out selectValue, false);

                this.ChartMagnitude.ChartAreas[0].CursorX.Position = selectValue;
                this.ChartPhase.ChartAreas[0].CursorX.Position = selectValue;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like ChartMagnitude_MouseMove but reads pixels from ChartPhase; both handlers set
        /// the same CursorAtX and both X cursors.
        /// </summary>
        private void ChartPhase_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.X >= ChartPhase.Size.Width - ChartPhase.BorderlineWidth || e.Y > ChartPhase.Size.Height - ChartPhase.BorderlineWidth) { return; }
                //判断折线ChartPhase上是否有数据按照ChannelName切换曲线
                if (ChartPhase.Series.Count <= 0) { return; }
                if (ClickTFChannel.Count < 1) { return; }
                double v = ChartPhase.ChartAreas[0].AxisX.PixelPositionToValue(e.X);

                float selectValue;

                float[] tempPoint = TFProcess.Instance.FrequencyXPoint;
                string name = cbSelectedSeries.SelectedValue.ToString();
                UCTFChannelNew tfChannel = GetTFChannel(name);
                if (tfChannel == null)
                {
                    foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                    {
                        if (item.ChannelName == name)
                        {
                            tempPoint = item.FrequencyPoint;
                            break;
                        }
                    }
                }
                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(v, tempPoint, out selectValue, false);

                this.ChartMagnitude.ChartAreas[0].CursorX.Position = selectValue;
                this.ChartPhase.ChartAreas[0].CursorX.Position = selectValue;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the path with the latest creation time, or null for an empty array.
        /// </summary>
        private string GetLastFile(string[] file)
        {
            if (file.Length == 0) { return null; }

            FileInfo fileInfo = new FileInfo(file[0]);
            // Ties keep the earlier file, because only a strictly later time replaces it.
            DateTime newestTime = fileInfo.CreationTime;
            string result = file[0];
            for (int i = 0; i < file.Length; i++)
            {
                FileInfo tempInfo = new FileInfo(file[i]);
                DateTime curTime = tempInfo.CreationTime;
                if (newestTime < curTime)
                {
                    newestTime = curTime;
                    result = file[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Works out the next angle from a capture file name of the form name_number, optionally
        /// followed by a bracketed suffix. It returns the number plus SteppingAngle, or
        /// InitialAngle when the name has no underscore, has another prefix or has no readable
        /// number. Example with Name "A" and SteppingAngle 15: "A_30.wav" and "A_30(2).wav" give
        /// 45, while "B_30.wav" and "A.wav" give InitialAngle.
        /// </summary>
        private int CheckLastCaptureFile(string file, TFCaptureNameRules rule)
        {
            // 正常的格式：xxx_xx 如果存在(的话 要处理下
            string name = Path.GetFileNameWithoutExtension(file);
            string[] names = name.Split('_');
            if (names.Length <= 1)
            {
                return rule.InitialAngle;
            }
            // Only the text before the first underscore is compared, so a rule name that itself
            // contains an underscore never matches.
            if (names[0] != rule.Name)
            {
                return rule.InitialAngle;
            }
            int _num;
            if (names.Length > 1)
            {
                // The last underscore part is the one read, so "A_x_30" also gives 30 plus the
                // step.
                if (int.TryParse(names[names.Length - 1], out _num))
                {
                    return (_num + rule.SteppingAngle);
                }
                else
                {
                    // A part such as "30(2)" is split at the bracket and its leading number used;
                    // a part with no bracket and no number gives InitialAngle.
                    string[] tt = names[names.Length - 1].Split('(');
                    if (tt.Length <= 1)
                    {
                        return rule.InitialAngle;
                    }
                    if (int.TryParse(tt[0], out _num))
                    {
                        return (_num + rule.SteppingAngle);
                    }
                    return rule.InitialAngle;
                }
            }
            return rule.InitialAngle;
        }
    }
}
