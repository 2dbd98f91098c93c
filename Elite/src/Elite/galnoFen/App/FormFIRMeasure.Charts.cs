/*
 * Draws transfer-function results for live channels and saved capture files on two charts:
 * magnitude, with coherence on a secondary axis, and phase. It also drives the crosshair readout
 * and the saving of captures. Series are keyed by channel name plus a suffix (_fre, _coe, _phase),
 * so a redraw reuses and clears an existing series instead of adding a new one. Mouse moves on
 * either chart store a frequency-bin index in CursorAtX and move both X cursors; MousePointPaint
 * later reads that index to fill the readout labels from the plotted points. A per-channel dB
 * offset table, guarded by dBOffsetMutex, shifts magnitude curves, is stepped by the ± buttons and
 * is passed on when a capture is saved.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.SSQE;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormFIRMeasure : Form
    {
        /// <summary>
        /// 将通道滤波后的实时数据显示到Chart上
        /// </summary>
        /// <param name="current">实时数据的通道</param>
        private void ShowCaptureChart(UCTFCaptureListNew current)
        {
            // A null result means nothing has been computed for this channel yet, so nothing is
            // drawn and the click history is left unchanged.
            TFProcessedComputeInfo ret = GetsResultOfProcessed(current);
            if (ret == null)
                return;

            // Recording the channel here makes ClickTFChannel non-empty, which the mouse handlers
            // and the dB buttons require before they do anything.
            AddToHistoryClickChannel(current.ChannelNo);

            string seriesMagnitudeName = current.ChannelName + "_fre";
            // Looking the series up by name lets repeated calls redraw the same curve. AddSeries
            // is only reached the first time a channel is drawn, and the series is fetched again
            // afterwards because AddSeries returns nothing.
            Series seriseMagnitude = ChartMagnitude.Series.FindByName(seriesMagnitudeName);
            if (seriseMagnitude == null)
            {
                AddSeries(seriesMagnitudeName, current.ChannelColor, ChartMagnitude);
                seriseMagnitude = ChartMagnitude.Series.FindByName(seriesMagnitudeName);
            }
            seriseMagnitude.Tag = current.ChannelNo;
            seriseMagnitude.ChartType = SeriesChartType.FastLine;
            seriseMagnitude.IsVisibleInLegend = false;
            seriseMagnitude.YAxisType = AxisType.Primary;
            seriseMagnitude.Color = current.ChannelColor;

            // GetDBOffset yields 0 for a name not yet in the table, and writing that value
            // straight back registers the channel. SetDBOffset only changes existing entries, so
            // this registration is what lets the dB buttons step this channel later.
            int offset = GetDBOffset(current.ChannelName);
            AddDBOffset(current.ChannelName, offset);
            seriseMagnitude.Points.Clear();
            for (int i = 0; i < ret.Frequency.Count; i++)
            {
                // Bins below 20 Hz are dropped, so the series ends up with fewer points than the
                // frequency array; MousePointPaint relies on this difference to realign points
                // with bins.
                if (ret.Frequency[i].X < 20)
                    continue;

                // GetDecimalX converts the frequency in Hz to the X coordinate used by the chart's
                // octave-band axis.
                float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(ret.Frequency[i].X);
                // The offset is a whole number of dB added to every point, e.g. a bin at -12.5 dB
                // with offset 3 is drawn at -9.5 dB.
                float val = ret.Frequency[i].Y + offset;
                if (val > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    seriseMagnitude.Points.Add(new DataPoint(decimalX, val));
                }
                else
                {
                    seriseMagnitude.Points.Add(new DataPoint(decimalX, val));
                }
            }

            // Coupling channels get no coherence curve. For the others, coherence shares the
            // magnitude chart but is plotted on the secondary Y axis.
            if (!current.IsCoupling)
            {
                string seriesCoherence = current.ChannelName + "_coe";
                Series seriesCoh = ChartMagnitude.Series.FindByName(seriesCoherence);
                if (seriesCoh == null)
                {
                    AddSeries(seriesCoherence, current.ChannelColor, ChartMagnitude);
                    seriesCoh = ChartMagnitude.Series.FindByName(seriesCoherence);
                }
                // When the coherence toggle is off the series is kept but disabled, so its points
                // are still refreshed on each call.
                seriesCoh.Enabled = btnCoherenceEnabled.Active;
                seriesCoh.Tag = current.ChannelNo;
                seriesCoh.ChartType = SeriesChartType.FastLine;
                seriesCoh.IsVisibleInLegend = false;
                seriesCoh.YAxisType = AxisType.Secondary;
                seriesCoh.Color = current.ChannelColor;
                seriesCoh.Points.Clear();
                for (int i = 0; i < ret.Coherence.Count; i++)
                {
                    if (ret.Coherence[i].X < 20)
                        continue;

                    float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(ret.Coherence[i].X);
                    // Coherence is scaled to percent, e.g. 0.95 becomes 95, and any value above
                    // the secondary axis maximum is drawn at that maximum.
                    if (ret.Coherence[i].Y * 100 > ChartMagnitude.ChartAreas[0].AxisY2.Maximum)
                    {
                        seriesCoh.Points.Add(new DataPoint(decimalX, ChartMagnitude.ChartAreas[0].AxisY2.Maximum));
                    }
                    else
                    {
                        seriesCoh.Points.Add(new DataPoint(decimalX, ret.Coherence[i].Y * 100));
                    }
                }
            }

            string seriesPhaseName = current.ChannelName + "_phase";
            Series seriesPhase = ChartPhase.Series.FindByName(seriesPhaseName);
            if (seriesPhase == null)
            {
                AddSeries(seriesPhaseName, current.ChannelColor, ChartPhase);
                seriesPhase = ChartPhase.Series.FindByName(seriesPhaseName);
            }
            seriesPhase.Points.Clear();
            seriesPhase.Tag = current.ChannelNo;
            seriesPhase.ChartType = SeriesChartType.FastLine;
            seriesPhase.Color = current.ChannelColor;
            for (int i = 0; i < ret.Phase.Count; i++)
            {
                if (ret.Phase[i].X < 20)
                    continue;

                float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(ret.Phase[i].X);
                // A jump of 180 degrees or more between neighbouring samples, such as a wrap from
                // 179 to -179, gets an empty point before it. This makes FastLine break the line
                // instead of drawing a vertical stroke, and MousePointPaint skips these empty
                // points when reading phase back.
                if (i > 0)
                    if (Math.Abs(ret.Phase[i].Y - ret.Phase[i - 1].Y) >= 180)
                        seriesPhase.Points.Add(new DataPoint() { IsEmpty = true });

                // Phase values above the axis maximum are pinned to it; values below the axis
                // minimum are added unchanged.
                if (ret.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    seriesPhase.Points.Add(new DataPoint(decimalX, ChartPhase.ChartAreas[0].AxisY.Maximum));
                }
                else
                {
                    seriesPhase.Points.Add(new DataPoint(decimalX, ret.Phase[i].Y));
                }
            }
        }

        /// <summary>
        /// Creates a FastLine series with the given name and color, sets the DrawSideBySide custom
        /// property to false and adds it to the chart. Callers look it up again by name and set its
        /// axis, tag and points themselves.
        /// </summary>
        private void AddSeries(string seriesName, Color color, Chart chart)
        {
            var newSeries = new Series(seriesName);
            newSeries.ChartType = SeriesChartType.FastLine;
            newSeries.Color = color;
            newSeries.CustomProperties = "DrawSideBySide=false";
            chart.Series.Add(newSeries);
        }

        private void SetColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The context menu's SourceControl is the channel control the menu was opened on,
                // so this one handler serves every channel.
                UIContextMenuStrip parent = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
                UCTFChannelNew c = (UCTFChannelNew)parent.SourceControl;

                ColorDialog colorDialog = new ColorDialog();
                DialogResult result = colorDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color color = colorDialog.Color;
                    //添加去重
                    foreach (var item in ListOfChannels)
                    {
                        // A color already held by a different channel is refused, so no two
                        // channels share a color; picking the channel's own current color is
                        // allowed.
                        if (color == item.ChannelColor && item != c)
                        {
                            ShowInfoTip("该颜色已被占用，请选择其他颜色", 2000);
                            return;
                        }
                    }
                    c.ChannelColor = color;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a sender that is not a menu item, is logged and the color
                // is left as it was.
                Serilog.Log.Error(string.Format("{0}{1}", "FormFIRMeasure.cs/SetColor_Click() Exception:", Environment.NewLine + ex));
            }
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                UIContextMenuStrip parent = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
                UCTFChannelNew c = (UCTFChannelNew)parent.SourceControl;

                FormMessage f = new FormMessage("信息提示", $"确定要删除通道：{c.ChannelTFInfo.Name} 吗？");
                f.ShowDialog();
                // The dialog's IsAccessible property is read back as the confirmation result; when
                // it is false the channel is kept.
                if (!f.IsAccessible)
                {
                    return;
                }

                // Clearing LastSelectedCtrl when it points at the channel being removed stops
                // btnCapture_Click from saving from a disposed control.
                if (LastSelectedCtrl != null)
                {
                    if (LastSelectedCtrl.Equals(c))
                    {
                        LastSelectedCtrl = null;
                    }

                }

                RemoveFromHistoryClickChannel(c.ChannelTFInfo.Name);
                // The freed color is put back at the front of DefaultColorList so it becomes
                // available again.
                DefaultColorList.Insert(0, c.ChannelColor);
                // The control is removed from ListOfChannels before it is disposed, so lookups
                // such as GetTFChannel no longer find it.
                ListOfChannels.Remove(c);
                c.Dispose();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("{0}{1}", "FormFIRMeasure.cs/Delete_Click() Exception:", Environment.NewLine + ex));
            }
        }

        private void Detail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps a smoothing label to its fractional-octave denominator, e.g. "1/6" gives 6, "Oct"
        /// gives 1 and "None" gives 0; any other text returns -1.
        /// </summary>
        private int GetBandingValue(string key)
        {
            if (key == "None")
                return 0;
            if (key == "Oct")
                return 1;
            if (key == "1/3")
                return 3;
            if (key == "1/6")
                return 6;
            if (key == "1/12")
                return 12;
            if (key == "1/24")
                return 24;
            if (key == "1/48")
                return 48;
            return -1;
        }

        private Color RandomColor()
        {
            // Seeding each generator from a fresh GUID hash code gives independent sequences even
            // when several generators are created within the same clock tick.
            Random si = new Random(Guid.NewGuid().GetHashCode());
            Random _Random = new Random(Guid.NewGuid().GetHashCode());
            // Next(255) gives 0 to 254. Blue makes up the remainder to a sum of 400 and is clamped
            // to 0..255: R=100, G=120 gives B=180; R=250, G=200 gives B=0; R=50, G=30 gives 320,
            // which is clamped to 255.
            int R = si.Next(255);
            int G = _Random.Next(255);
            int b = R + G > 400 ? 0 : 400 - R - G;
            b = b > 255 ? 255 : b;
            return GetDarkerColor(Color.FromArgb(R, G, b));
        }

        public static Color GetDarkerColor(Color color)
        {
            // A random step of 10 to 29 is taken from every component. Math.Abs turns a negative
            // difference positive, e.g. a component of 15 with a step of 20 gives -5 and ends up
            // as 5.
            int darkerStep = new Random(Guid.NewGuid().GetHashCode()).Next(10, 30);
            int r = Math.Abs(Math.Min(color.R - darkerStep, 255));
            int g = Math.Abs(Math.Min(color.G - darkerStep, 255));
            int b = Math.Abs(Math.Min(color.B - darkerStep, 255));
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Applies changed configuration keys to the matching combo boxes. Each entry of Params is
        /// a key name, and names not handled here are ignored. The average time is converted to a
        /// string before it is selected, while the two smoothing values are assigned as they are
        /// stored.
        /// </summary>
        public void OnConfigChange(string[] Params)
        {
            foreach (string param in Params)
            {
                switch (param)
                {
                    case "TF_AverageTime":
                        cbAverage.SelectedValue = GlobalConfig.instance.TF_AverageTime.ToString();
                        break;
                    case "TF_PhaseSmooth":
                        cbPhaseSmooth.SelectedValue = GlobalConfig.instance.TF_PhaseSmooth;
                        break;
                    case "TF_OrderSmooth":
                        cbMagSmooth.SelectedValue = GlobalConfig.instance.TF_OrderSmooth;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows a Sunny.UI message tip for delay milliseconds (default 2000), floating unless told
        /// otherwise.
        /// </summary>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true) => UIMessageTip.Show(text, null, delay, floating);


        private void TimerCallBack(object state)
        {
            try
            {
                // Runs on a timer thread: TimerCompute_Tick reads the current channel's result
                // and queues the drawing on the UI thread.
                if (this.InvokeRequired)
                {
                    TimerCompute_Tick(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged here so none escapes the timer thread.
                Serilog.Log.Error(string.Format("{0}{1}", "FormFIRMeasure.cs/TimerCallBack() Exception:", Environment.NewLine + e));
            }
        }

        /// <summary>
        /// Linear search of the live channels by ChannelTFInfo.Name. Null means the name belongs to
        /// no live channel, which callers take to mean a loaded capture is selected.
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
        /// 加载记录文件的窗口平滑处理
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        private TFProcessedComputeInfo GetSmoothInfo(UCTFCaptureListNew current)
        {
            // Uses the same GetsResultOfProcessed call as ShowCaptureChart, so live and loaded
            // data are processed alike.
            TFProcessedComputeInfo ret = GetsResultOfProcessed(current);
            return ret;
        }
        /// <summary>
        /// 显示十字线
        /// </summary>
        /// <returns></returns>
        private IAsyncResult MousePointPaint()
        {
            // Does work only when called off the UI thread: Paint is queued with BeginInvoke, and
            // the returned IAsyncResult lets the caller wait for it. Called on the UI thread
            // itself, the method returns null and paints nothing.
            if (this.InvokeRequired)
            {
                IAsyncResult result = this.BeginInvoke(new Action(Paint));
                void Paint()
                {
                    try
                    {
                        TFProcessedComputeInfo info = null;
                        if (ClickTFChannel.Count < 1)
                        {
                            this.label5.Text = string.Empty;
                            return;
                        }
                        // The selected name is either a live channel or a capture. A live channel
                        // reads the fixed FrequencyLineName, CoherenceLineName and PhaseLineName
                        // series over TFProcess.Instance.FrequencyXPoint. A capture's series carry
                        // its name plus a suffix, and its bins come from its own FrequencyPoint.
                        string selectedChannelName = cbSelectedSeries.SelectedValue.ToString();
                        UCTFChannelNew TF = GetTFChannel(selectedChannelName);
                        int offset = GetDBOffset(selectedChannelName);
                        string seriesMagnitudeName = string.Empty;
                        string seriesCoherence = string.Empty;
                        string seriesPhaseName = string.Empty;
                        float[] _fre = TFProcess.Instance.FrequencyXPoint;
                        if (TF == null)
                        {
                            bool isNotInData = true;
                            foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                            {
                                if (item.ChannelName == selectedChannelName)
                                {
                                    seriesMagnitudeName = selectedChannelName + "_fre";
                                    seriesCoherence = selectedChannelName + "_coe";
                                    seriesPhaseName = selectedChannelName + "_phase";
                                    this.label5.Text = Path.GetFileNameWithoutExtension(selectedChannelName);
                                    isNotInData = false;
                                    int dBOffset = GetDBOffset(selectedChannelName);
                                    this.lbdB.Text = dBOffset.ToString();
                                    _fre = item.FrequencyPoint;
                                    break;
                                }
                            }
                            // A name that matches neither a live channel nor a selected capture
                            // clears the readout and shows a 0 dB offset.
                            if (isNotInData)
                            {
                                this.label5.Text = string.Empty;
                                this.lbdB.Text = "0";
                                return;
                            }
                        }
                        else
                        {
                            seriesMagnitudeName = FrequencyLineName;
                            seriesCoherence = CoherenceLineName;
                            seriesPhaseName = PhaseLineName;
                            this.label5.Text = Path.GetFileNameWithoutExtension(TF.ChannelTFInfo.Name);
                            int dBOffset = GetDBOffset(TF.ChannelTFInfo.Name);
                            this.lbdB.Text = dBOffset.ToString();
                        }
                        /**************曲线上鼠标位置列表数据********************/
                        Series seriseMagnitude = ChartMagnitude.Series.FindByName(seriesMagnitudeName);
                        Series seriesCoh = ChartMagnitude.Series.FindByName(seriesCoherence);
                        Series seriesPhase = ChartPhase.Series.FindByName(seriesPhaseName);

                        // Points are copied into arrays indexed by frequency bin, so the single
                        // CursorAtX index can address frequency, magnitude, coherence and phase
                        // together.
                        var fre2 = new float[_fre.Length];
                        var mag2 = new float[_fre.Length];
                        var cge2 = new float[_fre.Length];
                        var pge2 = new float[_fre.Length];

                        // sub counts the bins dropped below 20 Hz: with 1000 bins and 970 plotted
                        // points, sub is 30, so point 0 lands in bin 30 and bins 0 to 29 stay
                        // zero.
                        int sub = seriseMagnitude == null ? 0 : _fre.Length - seriseMagnitude.Points.Count;

                        Array.Copy(_fre, fre2, fre2.Length);
                        if (seriseMagnitude != null)
                        {
                            for (int i = 0; i < seriseMagnitude.Points.Count; i++)
                            {
                                mag2[i + sub] = (float)seriseMagnitude.Points[i].YValues[0];
                            }
                        }
                        if (seriesCoh != null)
                        {
                            for (int i = 0; i < seriesCoh.Points.Count; i++)
                            {
                                cge2[i + sub] = (float)seriesCoh.Points[i].YValues[0];
                            }
                        }
                        if (seriesPhase != null)
                        {
                            int index = 0;
                            // index counts only real points and skips the gap markers inserted at
                            // phase wraps, so phase values line up with the same bins as
                            // magnitude.
                            for (int i = 0; i < seriesPhase.Points.Count; i++)
                            {
                                if (seriesPhase.Points[i].IsEmpty) continue;
                                pge2[index + sub] = (float)seriesPhase.Points[i].YValues[0];
                                index++;
                            }
                        }

                        // Magnitude and phase are required for a readout; coherence is optional
                        // and is shown as -- when its series is missing.
                        if (seriseMagnitude == null || seriesPhase == null)
                        {
                            this.label5.Text = string.Empty;
                            return;
                        }
                        try
                        {
                            // CursorAtX is set by the mouse-move handlers; -1 means no bin is
                            // under the cursor, and the readout is blanked.
                            if (CursorAtX > -1)
                            {
                                float lbCursorFre = fre2[CursorAtX];
                                float lbCursorMagnitude = mag2[CursorAtX];
                                float lbCursorPhase = pge2[CursorAtX];
                                float lbCursorCoherence = 0;
                                if (seriesCoh != null)
                                {
                                    lbCursorCoherence = cge2[CursorAtX];
                                }
                                // Bins under 20 Hz were never plotted, so their array entries are
                                // zero. The readout shows -- instead, and the horizontal cursors
                                // are hidden by setting them to -1.
                                if (lbCursorFre < 20)
                                {
                                    ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                    ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                    this.lbCursorFre.Text = "--";
                                    this.lbCursorMagnitude.Text = "--";
                                    this.lbCursorPhase.Text = "--";
                                    this.lbCursorCoherence.Text = "--";
                                    // Refresh repaints the labels at once instead of waiting for
                                    // the next paint message.
                                    this.lbCursorFre.Refresh();
                                    this.lbCursorMagnitude.Refresh();
                                    this.lbCursorPhase.Refresh();
                                    this.lbCursorCoherence.Refresh();
                                    return;
                                }
                                this.lbCursorFre.Text = Tools.FromatFrequency(lbCursorFre);
                                this.lbCursorMagnitude.Text = $"{lbCursorMagnitude:0.00}dB";
                                this.lbCursorPhase.Text = $"{lbCursorPhase:0.0}°";
                                if (seriesCoh != null)
                                {
                                    // Coherence is already stored as percent, so it is printed
                                    // with no decimals, e.g. 87.6 becomes 88%.
                                    this.lbCursorCoherence.Text = $"{lbCursorCoherence.ToString("f0")}%";
                                }
                                else this.lbCursorCoherence.Text = "--";
                                this.lbCursorFre.Refresh();
                                this.lbCursorMagnitude.Refresh();
                                this.lbCursorPhase.Refresh();
                                this.lbCursorCoherence.Refresh();
                            }
                            else
                            {
                                ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                this.lbCursorFre.Text = "--";
                                this.lbCursorMagnitude.Text = "--";
                                this.lbCursorPhase.Text = "--";
                                this.lbCursorCoherence.Text = "--";
                                this.lbCursorFre.Refresh();
                                this.lbCursorMagnitude.Refresh();
                                this.lbCursorPhase.Refresh();
                                this.lbCursorCoherence.Refresh();
                            }
                        }
                        catch (Exception x)
                        {
                            Serilog.Log.Error(string.Format("{0}{1}", "FormFIRMeasure.cs/TimerCallBack() 显示光标十字线频率:", Environment.NewLine + x));
                        }
                    }
                    catch (Exception e)
                    {
                        Serilog.Log.Error(string.Format("{0}{1}", "FormFIRMeasure.cs/MousePointPaint() Exception:", Environment.NewLine + e));
                    }

                }
                return result;
            }
            return null;
        }

        #region 点位偏移 hashtable
        /// <summary>
        /// Steps a channel's offset by exactly 1 dB and shows the new value in lbdB. A name missing
        /// from the table is left alone, so AddDBOffset must have registered it first. Each of the
        /// four accessors holds dBOffsetMutex while it touches FrequencyDbOffsetList.
        /// </summary>
        private void SetDBOffset(string channelName, bool isAdd)
        {
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                int value = (int)FrequencyDbOffsetList[channelName];
                if (isAdd)
                {
                    value++;
                }
                else
                {
                    value--;
                }
                lbdB.Text = value.ToString();
                FrequencyDbOffsetList[channelName] = value;
            }
            dBOffsetMutex.ReleaseMutex();
        }

        private int GetDBOffset(string channelName)
        {
            // Starts at 0 so a channel with no entry is drawn without a shift.
            int ret = 0;
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                ret = (int)FrequencyDbOffsetList[channelName];
            }
            dBOffsetMutex.ReleaseMutex();
            return ret;
        }

        /// <summary>
        /// Inserts the channel's offset, or overwrites it if the channel is already present.
        /// </summary>
        private void AddDBOffset(string channelName, int volume)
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
        /// Removing a name that is not in the table does nothing.
        /// </summary>
        private void DeleteDBOffset(string channelName)
        {
            dBOffsetMutex.WaitOne();
            if (FrequencyDbOffsetList.Contains(channelName))
            {
                FrequencyDbOffsetList.Remove(channelName);
            }
            dBOffsetMutex.ReleaseMutex();
        }

        private void btndBReduce_Click(object sender, EventArgs e)
        {
            // Nothing has been drawn yet, so there is no series to shift; the channel label is
            // cleared instead.
            if (ClickTFChannel.Count < 1)
            {
                this.label5.Text = string.Empty;
                return;
            }
            string name = cbSelectedSeries.SelectedValue.ToString();
            // The offset is stored first. A capture is only redrawn when one in
            // ListOfSelectedCapture has a Name equal to the selected name; otherwise nothing is
            // redrawn here.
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
        /// Raises the selected series by 1 dB, mirroring btndBReduce_Click.
        /// </summary>
        private void btndBAdd_Click(object sender, EventArgs e)
        {
            if (ClickTFChannel.Count < 1)
            {
                this.label5.Text = string.Empty;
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
        /// Redraws only the magnitude curve of a capture already on the chart, using its current dB
        /// offset; coherence and phase are left as they are. Nothing changes if no capture in
        /// ListOfCapture shares the channel name, if no result is computed, or if the _fre series
        /// does not exist yet.
        /// </summary>
        private void ShowFrequencyChart(UCTFCaptureListNew sender)
        {
            foreach (UCTFCaptureListNew item in ListOfCapture)
            {
                if (item.ChannelName == sender.ChannelName)
                {
                    //计算历史数据的滤波情况
                    TFProcessedComputeInfo ret = GetSmoothInfo(sender);

                    if (ret == null)
                        break;

                    string seriesMagnitudeName = sender.ChannelName + "_fre";
                    Series seriseMagnitude = ChartMagnitude.Series.FindByName(seriesMagnitudeName);
                    if (seriseMagnitude == null)
                        return;

                    // Tag and color are taken from the matching entry of ListOfCapture rather than
                    // from sender.
                    seriseMagnitude.Tag = item.ChannelNo;
                    seriseMagnitude.ChartType = SeriesChartType.FastLine;
                    seriseMagnitude.IsVisibleInLegend = false;
                    seriseMagnitude.YAxisType = AxisType.Primary;
                    seriseMagnitude.Color = item.ChannelColor;
                    seriseMagnitude.Points.Clear();
                    int offset = GetDBOffset(sender.ChannelName);
                    for (int i = 0; i < ret.Frequency.Count; i++)
                    {
                        if (ret.Frequency[i].X < 20)
                            continue;

                        float decimalX = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(ret.Frequency[i].X);
                        float val = ret.Frequency[i].Y + offset;
                        if (val > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                        {
                            seriseMagnitude.Points.Add(new DataPoint(decimalX, val));
                        }
                        else
                        {
                            seriseMagnitude.Points.Add(new DataPoint(decimalX, val));
                        }
                    }

                    break;
                }
            }
        }
        #endregion
        #region 鼠标滑过刷新十字线
        /// <summary>
        /// Turns the mouse position into a frequency bin. The pixel is converted to an X-axis
        /// value, and GetTFBandIndex finds the bin in the selected channel's frequency array and
        /// returns its X position through temp. Both charts' vertical cursors then move to that
        /// position, so the crosshair stays in step across the two charts.
        /// </summary>
        private void ChartMagnitude_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Positions on or beyond the right or bottom border are ignored.
                if (e.X >= ChartMagnitude.Size.Width - ChartMagnitude.BorderlineWidth || e.Y > ChartMagnitude.Size.Height - ChartMagnitude.BorderlineWidth)
                {
                    return;
                }
                if (!(ChartMagnitude.Series.Count > 0))
                {
                    return;
                }
                if (ClickTFChannel.Count < 1) //历史点击集合
                {
                    return;
                }
                double DXValue = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(e.X); //当前鼠标的位置
                float temp;
                float[] fre = TFProcess.Instance.FrequencyXPoint;
                string sselectedChannelName = cbSelectedSeries.SelectedValue.ToString();
                UCTFChannelNew TF = GetTFChannel(sselectedChannelName);
                // For a capture, the bins come from its own FrequencyPoint rather than the live
                // frequency array.
                if (TF == null)
                {
                    foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                    {
                        if (item.ChannelName == sselectedChannelName)
                        {
                            fre = item.FrequencyPoint;
                            break;
                        }
                    }
                }

                // CursorAtX is only stored here; MousePointPaint reads it later to fill the
                // readout.
                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(DXValue, fre, out temp, false); //设置十字线的X值
                ChartMagnitude.ChartAreas[0].CursorX.Position = temp;
                ChartPhase.ChartAreas[0].CursorX.Position = temp;
            }
            catch
            {
            }
        }
        #endregion

        #region 鼠标滑过刷新十字线
        /// <summary>
        /// Same as ChartMagnitude_MouseMove, but measured on the phase chart, so hovering over
        /// either chart moves the shared crosshair.
        /// </summary>
        private void ChartPhase_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.X >= ChartPhase.Size.Width - ChartPhase.BorderlineWidth || e.Y > ChartPhase.Size.Height - ChartPhase.BorderlineWidth)
                {
                    return;
                }
                if (!(ChartPhase.Series.Count > 0))
                {
                    return;
                }
                if (ClickTFChannel.Count < 1)
                {
                    return;
                }
                double DXValue = ChartPhase.ChartAreas[0].AxisX.PixelPositionToValue(e.X);

                float temp;
                float[] fre = TFProcess.Instance.FrequencyXPoint;
                string selectedChannelName = cbSelectedSeries.SelectedValue.ToString();
                UCTFChannelNew TF = GetTFChannel(selectedChannelName);
                if (TF == null)
                {
                    foreach (UCTFCaptureListNew item in ListOfSelectedCapture)
                    {
                        if (item.ChannelName == selectedChannelName)
                        {
                            fre = item.FrequencyPoint;
                            break;
                        }
                    }
                }

                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(DXValue, fre, out temp, false);
                ChartMagnitude.ChartAreas[0].CursorX.Position = temp;
                ChartPhase.ChartAreas[0].CursorX.Position = temp;
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
        /// <summary>
        /// Returns the path with the latest creation time, or null for an empty array. On equal
        /// times the earlier entry wins, because only a strictly later time replaces it.
        /// </summary>
        private string GetLastFile(string[] file)
        {
            if (file.Length == 0) { return null; }
            FileInfo info = new FileInfo(file[0]);
            DateTime stamp = info.CreationTime;
            string result = file[0];
            for (int i = 0; i < file.Length; i++)
            {
                FileInfo infoT = new FileInfo(file[i]);

                DateTime stampT = infoT.CreationTime;
                if (stamp < stampT)
                {
                    stamp = stampT;
                    result = file[i];
                }
            }

            return result;
        }

        /// <summary>
        /// Works out the angle for the next capture name from the last file's name. The part before
        /// the first underscore must equal rule.Name, and the part after the last underscore must
        /// start with a number; that number plus SteppingAngle is returned. E.g. with Name "Rot"
        /// and SteppingAngle 15, "Rot_30" and "Rot_30(1)" both give 45. Any other shape returns
        /// InitialAngle.
        /// </summary>
        private int CheckLastCaptureFile(string file, TFCaptureNameRules rule)
        {
            string fileName = Path.GetFileNameWithoutExtension(file);
            string[] fileNameArray = fileName.Split('_');
            if (fileNameArray.Length <= 1)
            {
                return rule.InitialAngle;
            }
            if (fileNameArray[0] == rule.Name)
            {
                if (fileNameArray.Length > 1)
                {
                    int value;
                    if (int.TryParse(fileNameArray[fileNameArray.Length - 1], out value))
                    {
                        return value + rule.SteppingAngle;
                    }
                    else
                    {
                        // A numbered duplicate such as "30(1)" fails int parsing, so the angle is
                        // read from the text before the parenthesis.
                        string[] subfileNameArray = fileNameArray[fileNameArray.Length - 1].Split('(');
                        if (subfileNameArray.Length <= 1)
                        {
                            return rule.InitialAngle;
                        }
                        if (int.TryParse(subfileNameArray[0], out value))
                        {
                            return value + rule.SteppingAngle;
                        }
                        return rule.InitialAngle;
                    }
                }
            }
            else
            {
                return rule.InitialAngle;
            }
            return rule.InitialAngle;
        }
        /// <summary>
        /// Saves the selected live channel's data to a new .etf file in the TF capture folder and
        /// loads it as a capture. In sound-evaluation mode it may then hand the capture back and
        /// close the form.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (LastSelectedCtrl == null)
            {
                this.ShowInfoTip("请先选中需要保存数据的测量通道！");
                return;
            }
            UCTFChannelNew c = (UCTFChannelNew)LastSelectedCtrl;
            string name = c.ChannelTFInfo.Name + ".etf";
            if (string.IsNullOrEmpty(name))
            {
                this.ShowInfoTip("抓取失败！通道名称为空！");
                return;
            }

            // The folder listing is read once and used both to find the newest capture and to
            // avoid name clashes.
            string[] file = Directory.GetFiles(GlobalConfig.instance.CapturePath + "\\TF", "*.etf");

            string capName = "测量结果"; //可更改：数据自动累加命名仍然是从这个命令开始
            int captureAngle = m_captureNameRules.InitialAngle;
            // With naming rules active, the base name is the rule name plus an angle that advances
            // by SteppingAngle from the newest file, e.g. "Rot_45"; otherwise the fixed default
            // name is used.
            if (switchNameRules.Active) //数据自动累加命名是否使用
            {
                string lastFile = GetLastFile(file);
                if (lastFile != null)
                {
                    captureAngle = CheckLastCaptureFile(lastFile, m_captureNameRules);
                }
                capName = m_captureNameRules.Name + "_" + captureAngle.ToString(); //构建新文件名
            }


            int Index = 1;
            string stringNewName = string.Empty;
            // Tries candidates until one is not in the folder listing. With rules active they run
            // base.etf, base(1).etf, base(2).etf and so on; without rules, base-1.etf, base-2.etf
            // and so on. The comparison is by exact file name.
            while (true) //保存的数据自动生成文件命名：是否有重名
            {
                stringNewName = capName + "-" + Index.ToString() + ".etf";
                if (switchNameRules.Active)
                {
                    int Index2 = Index - 1;
                    if (Index2 == 0)
                    {
                        stringNewName = capName + ".etf";
                    }
                    else
                    {
                        stringNewName = capName + "(" + Index2.ToString() + ").etf";
                    }
                }

                bool issuccess = true;
                for (int i = 0; i < file.Length; i++)
                {
                    string listName = Path.GetFileName(file[i]);
                    if (stringNewName == listName)
                    {
                        issuccess = false;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                if (issuccess)
                {
                    break;
                }
                Index++;
            }

            // The channel's current dB offset is passed to SaveDataToFile; a false return is
            // reported to the user as no test data.
            int offset = GetDBOffset(c.ChannelTFInfo.Name);
            if (!c.SaveDataToFile(stringNewName, offset))
            {
                this.ShowInfoTip("暂无测试数据！");
            }
            else
            {
                // Reloading the list makes the new file appear in ListOfCapture, where it is found
                // by exact name and its visibility handler is invoked as if it had been clicked.
                LoadCaptureList(); //加载捕获数据文件
                UCTFCaptureListNew savedCapture = ListOfCapture.Find(t => t.Name.Equals(stringNewName)); //将捕获数据文件的一个文件添加进去

                savedCapture.pbVisible_Click(null, null); //保存数据后刷新测量数据文件
                // With TF_AutoStopPlay set, the signal switch is turned off after a successful
                // save.
                if (GlobalConfig.instance.TF_AutoStopPlay)
                {
                    btnSignalSwitch.Active = false;
                }

                // In sound-evaluation mode the user decides whether this capture becomes the
                // objective evaluation data. On OK the form reports success through IsAccessible,
                // exposes the capture's computed info through TFComputeInfo and closes; otherwise
                // IsAccessible is set to false and the form stays open.
                if (m_isSoundEvaluation)
                {
                    FormSSQEMessage form = new FormSSQEMessage("是否将该条数据\r\n作为评价客观数据", "");

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.IsAccessible = true;
                        TFComputeInfo = savedCapture.m_tFProcessedComputeInfo;
                        m_isSoundEvaluation = false;
                        this.Close();
                    }
                    else
                    {
                        this.IsAccessible = false;
                    }
                }

            }
        }
    }
}
