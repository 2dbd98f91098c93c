/*
 * Builds, shows, saves and exports coupling curves from captured transfer-function files on the
 * measurement form. CouplingProcess reads the two visible captures from disk with BinaryFormatter
 * and orders them by the sign of the delay. It makes their lengths match and asks TFProcess for a
 * joined curve. The forward and reverse eye buttons draw the results held in CouplingInfoForward
 * and CouplingInfoReverse through ShowConnectingCurve and ShowConnectingChart, or clear them
 * again; the matching save buttons are enabled only while a curve is shown and write it as a
 * numbered .etf file. The form also turns a mouse drag on the magnitude chart into start and end
 * Hz text values, and exports a capture as an FIR filter file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Sunny.UI;

namespace Elite.galnoFen.App
{
    public partial class FormFIRMeasure : Form
    {
        #region 玄轴测量事件
        /// <summary>
        /// 功能：开关：是否显示相干性曲线
        /// </summary>
        private void btnCoherenceEnabled_ActiveChanged(object sender, EventArgs e)
        {
            // Walks every series on the magnitude chart, but only the shared coherence line and
            // the per-channel series ending in "_coe" follow the switch, so the "_fre" magnitude
            // curves stay visible either way.
            foreach (Series series in ChartMagnitude.Series)
            {
                if (series.Name.Equals(CoherenceLineName) || series.Name.EndsWith("_coe") == true)
                { 
                // Enabled hides the series without deleting its points, so switching back shows
                // the same curve with no recomputation.
                series.Enabled = btnCoherenceEnabled.Active;
                }
            }
        }

        /// <summary>
        /// 功能：清除曲线
        /// </summary>
        /// <param name="ChanelName">通道名称</param>
        private void ClearConnectingChart(string ChanelName)
        {
            // The channel's stored dB offset entry is removed along with its points.
            DeleteDBOffset(ChanelName);

            // Series names are the channel name plus a suffix, the same convention
            // ShowConnectingChart uses: "_fre" and "_coe" on ChartMagnitude, "_phase" on
            // ChartPhase. Series are emptied, not removed, so a later ShowConnectingChart reuses
            // them.
            string magSeriesName = ChanelName + "_fre";
            Series serMag = this.ChartMagnitude.Series.FindByName(magSeriesName);
            if (serMag != null)
            {
                serMag.Points.Clear();
            }
            string cohSeriesName = ChanelName + "_coe";
            Series sercoh = this.ChartMagnitude.Series.FindByName(cohSeriesName);
            if (sercoh != null)
            {
                sercoh.Points.Clear();
            }

            string phaseSeriesName = ChanelName + "_phase";
            // Phase lives on its own chart, so it is looked up in ChartPhase rather than
            // ChartMagnitude.
            Series serPhase = this.ChartPhase.Series.FindByName(phaseSeriesName);
            if (serPhase != null)
            {
                serPhase.Points.Clear();
            }
        }
        /// <summary>
        /// 功能：显示曲线
        /// </summary>
        /// <param name="tfInfo">计算结果</param>
        /// <param name="ChanelName">通道名称</param>
        /// <param name="LineColor">曲线颜色</param>
        private void ShowConnectingChart(TFComputeInfo tfInfo, string ChanelName, System.Drawing.Color LineColor)
        {
            // A null processed result means nothing is drawn, and any existing series for this
            // channel keep their old points.
            TFProcessedComputeInfo processedComputeInfo = GetsResultOfProcessed(tfInfo);
            if (processedComputeInfo == null)
            {
                return;
            }

            string magSeriesName = ChanelName + "_fre";
            Series serMag = this.ChartMagnitude.Series.FindByName(magSeriesName);
            // The series is created on first display; it is fetched again by name because the
            // return value of AddSeries is not used.
            if (serMag == null)
            {
                AddSeries(magSeriesName, LineColor, this.ChartMagnitude);
                serMag = this.ChartMagnitude.Series.FindByName(magSeriesName);
            }
            serMag.Tag = ChanelName;
            serMag.ChartType = SeriesChartType.FastLine;
            serMag.IsVisibleInLegend = false;
            serMag.YAxisType = AxisType.Primary;
            serMag.Color = LineColor;

            // The offset for this channel is written back with AddDBOffset and then added to every
            // magnitude value below, so a -6 dB bin with an offset of 3 is plotted at -3.
            int curDBOffset = GetDBOffset(ChanelName);
            AddDBOffset(ChanelName, curDBOffset);
            // Clearing before the refill keeps repeated displays from appending a second copy of
            // the curve.
            serMag.Points.Clear();
            for (int t = 0; t < processedComputeInfo.Frequency.Count; t++)
            {
                // Bins below 20 Hz are left out, matching the 20 Hz lower bound of the drag
                // selection.
                if (processedComputeInfo.Frequency[t].X < 20)
                {
                    continue;
                }

                // Hz is converted to a position on the chart's X axis by the current octave band,
                // so the axis is not linear in Hz.
                float px = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(processedComputeInfo.Frequency[t].X);

                float py = processedComputeInfo.Frequency[t].Y + curDBOffset;
                if (py > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    serMag.Points.Add(new DataPoint(px, py));
                }
                else
                {
                    serMag.Points.Add(new DataPoint(px, py));
                }
            }

            #region Phase ****
            string phaseSeriesName = ChanelName + "_phase";
            Series serPhase = this.ChartPhase.Series.FindByName(phaseSeriesName);
            if (serPhase == null)
            {
                AddSeries(phaseSeriesName, LineColor, this.ChartPhase);
                serPhase = this.ChartPhase.Series.FindByName(phaseSeriesName);
            }
            // Same reuse pattern as the magnitude series: an existing phase series is emptied and
            // refilled rather than recreated.
            serPhase.Points.Clear();
            serPhase.Tag = ChanelName;
            serPhase.ChartType = SeriesChartType.FastLine;
            serPhase.Color = LineColor;

            // The loop runs over the Phase list's own count, which is indexed separately from
            // Frequency.
            for (int t = 0; t < processedComputeInfo.Phase.Count; t++)
            {
                if (processedComputeInfo.Phase[t].X < 20)
                {
                    continue;
                }

                float px = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(processedComputeInfo.Phase[t].X);
                //如果间断点则，则设置为空
                if (t > 0 && Math.Abs(processedComputeInfo.Phase[t].Y - processedComputeInfo.Phase[t - 1].Y) >= 180)
                {
                    // An empty point breaks the FastLine, so a wrap such as +170 to -175 (a jump
                    // of 345) is not drawn as a vertical stroke across the chart. The check uses
                    // the previous index even when that bin was skipped for being below 20 Hz.
                    serPhase.Points.Add(new DataPoint { IsEmpty = true });
                }
                // Values above the axis maximum are clamped to it so the curve stays inside the
                // plot; values below the minimum are passed through unchanged.
                if (processedComputeInfo.Phase[t].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    serPhase.Points.Add(new DataPoint(px, ChartPhase.ChartAreas[0].AxisY.Maximum));
                }
                else
                {
                    serPhase.Points.Add(new DataPoint(px, processedComputeInfo.Phase[t].Y));
                }
            }
            #endregion
        }

        /// <summary>
        /// 功能：获取玄轴线曲线
        /// </summary>
        /// <param name="direction">玄轴方向</param>
        private bool ShowConnectingCurve(bool direction)
        {
            // false selects the reverse result and true the forward one. Each side uses a fixed
            // series name, which is the same name its eye button clears, and a fixed colour
            // (orange for reverse, blue for forward).
            if (direction == false)
            {
                if (CouplingInfoReverse == null)
                {
                    // A missing result shows a tip and returns false, so the calling toggle does
                    // not switch on.
                    ShowInfoTip("反相耦合曲线计算失败!", 2000, true);
                    return false;
                }
                string chanelName = "反向延时";
                System.Drawing.Color clr = System.Drawing.Color.FromArgb(255, 200, 0);
                ShowConnectingChart(CouplingInfoReverse, chanelName, clr);
            }
            else
            {
                if (CouplingInfoForward == null)
                {
                    ShowInfoTip("同相耦合曲线计算失败!", 2000, true);
                    return false;
                }
                string chanelName = "正向延时";
                System.Drawing.Color clr = System.Drawing.Color.FromArgb(0, 113, 255);
                ShowConnectingChart(CouplingInfoForward, chanelName, clr);
            }
            return true;
        }

        /// <summary>
        /// 功能：正向延时计算开关
        /// </summary>
        private void pbForward_Click(object sender, EventArgs e)
        {
            // m_forwardCheck records whether the forward curve is shown. Turning it off greys the
            // save button and clears the series under the same name that ShowConnectingCurve(true)
            // draws.
            if (m_forwardCheck)
            {
                pbForward.Image = Properties.Resources.diseye;
                pbForwardSave.Image = Properties.Resources.saveIcon;
                this.pbForwardSave.Enabled = false;
                ClearConnectingChart("正向延时");
                m_forwardCheck = false;

            }
            else
            {
                // On failure the method returns before the images, the save button and the flag
                // change, so the toggle stays off.
                if (ShowConnectingCurve(true) == false) //向前计算偏差值
                { 
                    return;
                }
                pbForward.Image = Properties.Resources.Frame_2x;
                pbForwardSave.Image = Properties.Resources.saveIcon2;
                this.pbForwardSave.Enabled = true;
                m_forwardCheck = true;
            }
        }

        /// <summary>
        /// 功能：反向延时计算开关
        /// </summary>
        private void pbReverse_Click(object sender, EventArgs e)
        {
            // Mirrors pbForward_Click for the reverse result, clearing the series named "反向延时".
            if (m_reverseCheck)
            {
                pbReverse.Image = Properties.Resources.diseye;
                pbReverseSave.Image = Properties.Resources.saveIcon;
                this.pbReverseSave.Enabled = false;
                ClearConnectingChart("反向延时");
                m_reverseCheck = false;
            }
            else
            {
                if (ShowConnectingCurve(false) == false) //向前计算偏差值
                {
                    return;
                }
                pbReverse.Image = Properties.Resources.Frame_2x;
                pbReverseSave.Image = Properties.Resources.saveIcon2;
                this.pbReverseSave.Enabled = true;
                m_reverseCheck = true;
            }
        }

        /// <summary>
        /// Returns a joined curve built from exactly two visible captures, or null when the count
        /// is not two or when any step throws (the exception is logged). direction selects m_delay
        /// when true and m_reDelay when false.
        /// </summary>
        private TFComputeInfo CouplingProcess(bool direction)
        {
            TFComputeInfo tFComputeInfo;
            try
            {
                //选择计算目标：同时存在两个时
                if (ListOfCapture.Count(t => t.IsVisible == true) == 2)
                {
                    //初始化：滤波参数
                    float cLimit, mLimit;
                    // If a config value does not parse, TryParse leaves 0 in that limit, and 0 is
                    // then passed to DelayCalculateInit.
                    float.TryParse(MyConfigHelper.GetAppConfig("CoeThreshold"), out cLimit);
                    float.TryParse(MyConfigHelper.GetAppConfig("MagDifThreshold"), out mLimit);
                    TFProcess.Instance.DelayCalculateInit(cLimit, mLimit);

                    //获取选中的测试文件
                    List<UCControl.UCTFCaptureListNew> selList = new List<UCControl.UCTFCaptureListNew>();
                    // FindAll keeps list order, so selList[0] and selList[1] follow their order in
                    // ListOfCapture.
                    selList = ListOfCapture.FindAll(t => t.IsVisible == true);

                    //创建频率、幅值、相位数据
                    float[][] fTF = new float[selList.Count][];
                    float[][] fFre = new float[selList.Count][];
                    float[][] fPhase = new float[selList.Count][];
                    float[][] fCoherence = new float[selList.Count][];
                    //读取文件数据
                    for (int i = 0; i < selList.Count; i++)
                    {
                        // Each capture is stored at CapturePath\TF\ChannelName with no extension
                        // and read back as a TFSaveFileInfo.
                        string captureFile = Path.Combine(GlobalConfig.instance.CapturePath, "TF", selList[i].ChannelName);
                        FileStream fs = new FileStream(captureFile, FileMode.Open, FileAccess.Read);
                        System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        TFSaveFileInfo captureInfo = iFormatter.Deserialize(fs) as TFSaveFileInfo;
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();

                        //检测存储区数量
                        if (captureInfo.FFTPoint == captureInfo.Phase.Length)
                        {
                            fTF[i] = new float[captureInfo.FFTPoint];
                            //重新计算2-24kHz，标准版本最高24kHz
                            for (int j = 0; j < captureInfo.FFTPoint; j++)
                            {
                                fTF[i][j] = (float)Math.Round(j * 1.0 * captureInfo.SampleRate / captureInfo.FFTPoint, 6, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            fTF[i] = new float[captureInfo.Fre.Length];
                            Array.Copy(captureInfo.Fre, fTF[i], captureInfo.Fre.Length);
                        }

                        fFre[i] = new float[captureInfo.Frequency.Length];
                        Array.Copy(captureInfo.Frequency, fFre[i], captureInfo.Frequency.Length);

                        fPhase[i] = new float[captureInfo.Phase.Length];
                        fCoherence[i] = new float[captureInfo.Coherence.Length];
                        Array.Copy(captureInfo.Phase, fPhase[i], captureInfo.Phase.Length);
                        Array.Copy(captureInfo.Coherence, fCoherence[i], captureInfo.Coherence.Length);
                    }

                    TFComputeInfo computeRstNorm = new TFComputeInfo();
                    TFComputeInfo computeRstOppo = new TFComputeInfo();
                    // The sign of the delay decides which capture is the reference. A value of
                    // zero or more keeps capture 0 as computeRstNorm and capture 1 as
                    // computeRstOppo; a negative value swaps them, and only the magnitude is
                    // passed on. For example, -1.5 makes capture 1 the reference and passes 1.5.
                    float delayParma = m_delay;
                    if(direction==false)
                    {
                        delayParma = m_reDelay;

                    }
                    if (delayParma >= 0)
                    {
                        int iLen = fFre[0].Length;
                        int iLenOppo = fFre[1].Length;

                        // CoherenceArray is only allocated here and stays zero-filled; only the
                        // TF, Frequency and Phase arrays are copied in.
                        computeRstNorm.TFArray = new float[iLen];
                        computeRstNorm.FrequencyArray = new float[iLen];
                        computeRstNorm.PhaseArray = new float[iLen];
                        computeRstNorm.CoherenceArray = new float[iLen];

                        computeRstOppo.TFArray = new float[iLenOppo];
                        computeRstOppo.FrequencyArray = new float[iLenOppo];
                        computeRstOppo.PhaseArray = new float[iLenOppo];
                        computeRstOppo.CoherenceArray = new float[iLenOppo];

                        Array.Copy(fTF[0], computeRstNorm.TFArray, iLen);
                        Array.Copy(fFre[0], computeRstNorm.FrequencyArray, iLen);
                        Array.Copy(fPhase[0], computeRstNorm.PhaseArray, iLen);

                        Array.Copy(fTF[1], computeRstOppo.TFArray, iLenOppo);
                        Array.Copy(fFre[1], computeRstOppo.FrequencyArray, iLenOppo);
                        Array.Copy(fPhase[1], computeRstOppo.PhaseArray, iLenOppo);
                    }
                    else
                    {
                        int iLen = fFre[0].Length;
                        int iLenOppo = fFre[1].Length;

                        computeRstNorm.TFArray = new float[iLenOppo];
                        computeRstNorm.FrequencyArray = new float[iLenOppo];
                        computeRstNorm.PhaseArray = new float[iLenOppo];
                        computeRstNorm.CoherenceArray = new float[iLenOppo];

                        computeRstOppo.TFArray = new float[iLen];
                        computeRstOppo.FrequencyArray = new float[iLen];
                        computeRstOppo.PhaseArray = new float[iLen];
                        computeRstOppo.CoherenceArray = new float[iLen];

                        Array.Copy(fTF[1], computeRstNorm.TFArray, iLenOppo);
                        Array.Copy(fFre[1], computeRstNorm.FrequencyArray, iLenOppo);
                        Array.Copy(fPhase[1], computeRstNorm.PhaseArray, iLenOppo);

                        Array.Copy(fTF[0], computeRstOppo.TFArray, iLen);
                        Array.Copy(fFre[0], computeRstOppo.FrequencyArray, iLen);
                        Array.Copy(fPhase[0], computeRstOppo.PhaseArray, iLen);
                    }

                    // When the lengths differ, only one side is converted with GetCurveChange. The
                    // reference is checked first: if it does not have the configured TF_FFTPoints
                    // it is converted; otherwise the opposite side is converted if it does not
                    // match. For example, 8192 against a configured 4096 converts the reference.
                    if (computeRstNorm.TFArray.Length != computeRstOppo.TFArray.Length)
                    {
                        if (computeRstNorm.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                        {
                            computeRstNorm = TFProcess.Instance.GetCurveChange(computeRstNorm);
                        }
                        else if (computeRstOppo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                        {
                            computeRstOppo = TFProcess.Instance.GetCurveChange(computeRstOppo);
                        }
                    }
                    
                    // The pair, the absolute delay and the direction go to GetConnectingCurve,
                    // whose result is returned unchanged.
                    TFComputeInfo rst = TFProcess.Instance.GetConnectingCurve(computeRstNorm, computeRstOppo, Math.Abs(delayParma), direction);

                    return rst;
                }
                else
                {
                    ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
                    tFComputeInfo = null;
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormFIRMeasure.cs/CouplingProcess() Exception:{Environment.NewLine}{ex}");
                tFComputeInfo = null;
            }
            return tFComputeInfo;
        }

        /// <summary>
        /// 功能：保存正向延时计算结果
        /// </summary>
        private void pbForwardSave_Click(object sender, EventArgs e)
        {
            // Nothing happens when no forward result exists.
            if (CouplingInfoForward != null)
                SaveCouplingFile(CouplingInfoForward, true);
        }

        /// <summary>
        /// 功能：保存延时连接曲线
        /// </summary>
        private void SaveCouplingFile(TFComputeInfo info, bool ForwardOrReverse)
        {
            try
            {
                //生成文件名
                string[] fileNames = Directory.GetFiles(GlobalConfig.instance.CapturePath + "\\TF", "*.etf");

                // 目标文件存在判断
                string target = "计算结果";
                // The prefix depends on direction; the initial value is always overwritten.
                if (ForwardOrReverse == true)
                {
                    target = "同相结果";
                }
                else
                {
                    target = "反相结果";
                }
                //test result list
                string newfileName;
                int i = 1;
                // Searches for the first unused index with an exact file-name comparison: if
                // "同相结果-1.etf" and "同相结果-2.etf" exist, the new file is "同相结果-3.etf".
                while (true)
                {
                    newfileName = target + "-" + i + ".etf";

                    bool flag = true;
                    for (int j = 0; j < fileNames.Length; j++)
                    {
                        string fileName = Path.GetFileName(fileNames[j]);
                        if (newfileName == fileName)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag == true)
                    {
                        break;
                    }
                    i++;
                }

                // 创建文件夹
                string dic = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                if (Directory.Exists(dic) == false)
                {
                    Directory.CreateDirectory(dic); 
                }

                // 计算结果文件
                int FFTPoints = Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints);
                if (info.TFArray.Length != FFTPoints)
                {
                    FFTPoints = Convert.ToInt32(EnumHelper.GetFFTType(info.TFArray.Length));
                }
                // Fre takes TFArray, the same field CouplingProcess reads back as the bin axis,
                // and IsCoupling marks the file as a joined result. The line colour is random.
                TFSaveFileInfo tfFileInfo = new TFSaveFileInfo()
                {
                    IsAverage = true,
                    Fre = info.TFArray,
                    Frequency = info.FrequencyArray,
                    Phase = info.PhaseArray,
                    Coherence = info.CoherenceArray,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = FFTPoints,
                    Window = GlobalConfig.instance.DataWindow.ToString(),
                    LineColor = Tools.GetRandomColor(),
                    VersionInfo = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    Remark = "",
                    Filename = newfileName,
                    IsCoupling = true,
                    CreateTime = DateTime.Now
                };
                System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                string name = dic + "\\" + newfileName;
                // FileMode.Create would overwrite, but the name chosen above does not match any
                // file listed.
                FileStream fs = new FileStream(name, FileMode.Create, FileAccess.Write);
                iFormatter.Serialize(fs, tfFileInfo);
                fs.Flush();
                fs.Close();
                fs.Dispose();

                // Reloads the capture list so the new file shows up.
                LoadCaptureList();
            }
            catch (Exception ex)
            {
                // The failure is written to the log and shown to the user with the exception
                // message.
                string message = "FormFIRMeasure.cs/SaveCouplingFile()失败，" + ex.Message;
                Serilog.Log.Error(message);
                ShowInfoTip(message, 2000, true);
            }
        }

        /// <summary>
        /// 功能：保存反向延时计算结果
        /// </summary>
        private void pbReverseSave_Click(object sender, EventArgs e)
        {
            if (CouplingInfoReverse != null)
                SaveCouplingFile(CouplingInfoReverse, false);
        }

        /// <summary>
        /// 功能：命令规则设置
        /// </summary>
        private void btnNameRules_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current global rules. On OK the global rules are replaced
            // and the name, initial angle and stepping angle are copied into m_captureNameRules so
            // both copies match; on cancel neither changes.
            Elite.galnoFen.App.TF.NamingOfCurve curveInfo = new Elite.galnoFen.App.TF.NamingOfCurve(GlobalConfig.instance.NameRules);
            DialogResult dr = curveInfo.ShowDialog();
            if (dr == DialogResult.OK)
            {
                GlobalConfig.instance.NameRules = curveInfo.captureNameRules;
                m_captureNameRules.Name = GlobalConfig.instance.NameRules.Name;
                m_captureNameRules.InitialAngle = GlobalConfig.instance.NameRules.InitialAngle;
                m_captureNameRules.SteppingAngle = GlobalConfig.instance.NameRules.SteppingAngle;
            }
        }
        #region 鼠标拖动选择区域
        /// <summary>
        /// 功能：绘制频谱图的鼠标按下事件
        /// </summary>
        private void ChartMagnitude_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is always recorded, but drag selection starts only when manual delay
            // is selected and delay is enabled.
            MouseDownPoint = new System.Drawing.Point(e.X, e.Y);
            if (btnManualDelay.Selected == true && btnDelayEnable.Active == true)
            {
                IsMouseDown = true;
                // A small cursor interval lets the selection move in fine steps along the decimal
                // X axis.
                ChartMagnitude.ChartAreas[0].CursorX.Interval = 0.001; //20200116 间距值可调
                System.Drawing.Rectangle ChartRect = ChartMagnitude.RectangleToScreen(ChartMagnitude.ClientRectangle);
                // Confines the mouse pointer to the chart's screen rectangle during the drag;
                // MouseUp releases it.
                System.Windows.Forms.Cursor.Clip = ChartRect;
            }
        }

        /// <summary>
        /// 功能：绘制频谱图的鼠标松开事件
        /// </summary>
        private void ChartMagnitude_MouseUp(object sender, MouseEventArgs e)
        {
            if (btnManualDelay.Selected == true && btnDelayEnable.Active == true && IsMouseDown)
            {
                // Drags of 10 pixels or fewer are treated as clicks and leave the text boxes
                // unchanged.
                if (Math.Abs(MouseDownPoint.X - e.X) > 10)
                {
                    // The 20 Hz and 20 kHz limits are converted to axis positions so both ends of
                    // the drag can be clamped on that axis.
                    double MinValue = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(20f);
                    double MaxValue = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(20000f);
                    float fNearIndex;
                    double StartPoint = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(MouseDownPoint.X);
                    if (StartPoint < MinValue) StartPoint = MinValue;//限定延时框的范围20-20000
                    else if (StartPoint > MaxValue) StartPoint = MaxValue;//限定延时框的范围20-20000
                    // The default X points come from TFProcess. When the selected name is not a
                    // live channel, the frequency points of the captured list control with that
                    // name are used instead.
                    float[] fTFXPoint = TFProcess.Instance.FrequencyXPoint;
                    string s = cbSelectedSeries.SelectedValue.ToString();
                    UCControl.UCTFChannelNew tfChanel = this.GetTFChannel(s);
                    if(tfChanel == null)
                    {
                        foreach (UCControl.UCTFCaptureListNew ctrl in ListOfSelectedCapture)
                        {
                            if (ctrl.ChannelName == s)
                            {
                                fTFXPoint = ctrl.FrequencyPoint;
                                break;
                            }
                        }
                    }
                    // The value GetTFBandIndex writes to fNearIndex replaces StartPoint, and it is
                    // that value that goes into the Hz text box.
                    TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(StartPoint, fTFXPoint, out fNearIndex, true);
                    StartPoint = fNearIndex;

                    double EndPoint = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                    if (EndPoint < MinValue) EndPoint = MinValue;//限定延时框的范围20-20000
                    else if (EndPoint > MaxValue) EndPoint = MaxValue;//限定延时框的范围20-20000
                    TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(EndPoint, fTFXPoint, out fNearIndex, true);
                    EndPoint = fNearIndex;
                    // Start and end are swapped when needed so a right-to-left drag still gives
                    // start ≤ end; "0" formatting drops decimals.
                    if (StartPoint > EndPoint)
                    {
                        tbStartHz.Text = EndPoint.ToString("0");
                        tbEndHz.Text = StartPoint.ToString("0");
                    }
                    else
                    {
                        tbStartHz.Text = StartPoint.ToString("0");
                        tbEndHz.Text = EndPoint.ToString("0");
                    }
                }
            }
            // Cleanup always runs, even when no drag was active: it clears the selection highlight
            // and releases the pointer clip.
            IsMouseDown = false;
            ChartMagnitude.ChartAreas[0].CursorX.SetSelectionPosition(0, 0);
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }
        #endregion
        #region 导出FIR滤波器
        /// <summary>
        /// 功能：导出FIR滤波器
        /// </summary>
        private void miExportFIR_Click(object sender, EventArgs e)
        {
            // The control the context menu was opened on; its file is found by ChannelNo under
            // CapturePath\TF.
            UCControl.UCTFCaptureListNew ctrl = muCaptureList.SourceControl as UCControl.UCTFCaptureListNew; //#
            string filePath = GlobalConfig.instance.CapturePath + "\\TF\\" + ctrl.ChannelNo;
            if (!File.Exists(filePath))
            {
                ShowInfoTip($"文件{ctrl.ChannelNo}不存在！", 2000, true);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The initial folder is StartupPath joined as a string with the current directory.
            string dir = Application.StartupPath + Directory.GetCurrentDirectory();
            saveFileDialog.InitialDirectory = dir;
            saveFileDialog.Filter = "导出FIR滤波器(*.wav)|*.wav";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                TFSaveFileInfo info = iFormatter.Deserialize(fs) as TFSaveFileInfo;
                info.Filename = ctrl.ChannelNo;
                TFComputeInfo tFComputeInfo = new TFComputeInfo();
                //点数不等则重新计算2K 到24K，标准版本最高24K
                if (info.FFTPoint != info.Phase.Length)
                {
                    tFComputeInfo.TFArray = new float[info.Fre.Length];
                    Array.Copy(info.Fre, tFComputeInfo.TFArray, info.Fre.Length);
                }
                else
                {
                    tFComputeInfo.TFArray = new float[info.FFTPoint];
                    for (int j = 0; j < info.FFTPoint; j++)
                    {
                        tFComputeInfo.TFArray[j] = (float)Math.Round(j * 1.0 * info.SampleRate / info.FFTPoint, 6, MidpointRounding.AwayFromZero);
                    }
                }
                tFComputeInfo.FrequencyArray = new float[info.Frequency.Length];
                tFComputeInfo.PhaseArray = new float[info.Phase.Length];
                tFComputeInfo.CoherenceArray = new float[info.Coherence.Length];
                Array.Copy(info.Frequency, tFComputeInfo.FrequencyArray, info.Frequency.Length);
                Array.Copy(info.Phase, tFComputeInfo.PhaseArray, info.Phase.Length);
                Array.Copy(info.Coherence, tFComputeInfo.CoherenceArray, info.Coherence.Length);
                // SmoothProcessed returns a replacement result that is used from here on; the
                // source stream is closed only after this.
                tFComputeInfo = SmoothProcessed(tFComputeInfo);//频率计数的平滑： 0.1的平滑算法， 不采用0.05的平滑（有缺陷）
                fs.Flush();
                fs.Close();
                fs.Dispose();

                // === 生成FIR文件
                TF.FormFirInfo formFirInfo = new TF.FormFirInfo();
                formFirInfo.ShowDialog();
                // Export runs only when the dialog sets IsAccessible. The FIR is built from
                // FrequencyArray and the dialog's FirInfo and written to the chosen path, and
                // FirProcess's return value picks the message.
                if (formFirInfo.IsAccessible)
                {
                    string filePathNew = saveFileDialog.FileName;
                    FirInfo firInfo = formFirInfo.firInfo;

                    if (!TFProcess.Instance.FirProcess(tFComputeInfo.FrequencyArray, firInfo, filePathNew))
                    {
                        Forms.MessageForm.Show("导出FIR滤波器失败！", false);
                    }
                    else
                    {
                        Forms.MessageForm.Show("导出FIR滤波器成功！", false);
                    }
                }
            }
            // Restores the list control's menu state whether or not the save dialog was accepted;
            // the early return for a missing file skips this.
            ctrl.Recover(true); //还原右键菜单UCTFCaptureList
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container, when there is one, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
