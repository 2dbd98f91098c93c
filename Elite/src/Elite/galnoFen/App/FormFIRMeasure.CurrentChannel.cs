/*
 * Refreshes the measurement form's magnitude, coherence and phase charts from the latest result of
 * the selected live channel. Each tick fetches the result on the calling thread, then queues the
 * chart work on the UI thread through BeginInvoke. If no live channel is selected, it is hidden,
 * or no result comes back, the three measurement series are cleared instead. Points below 20 Hz
 * are dropped, and X values are mapped through the channel's current octave band.
 */
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Serilog;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormFIRMeasure : Form
    {
        /// <summary>
        /// 当前选中的实时通道，选中的是历史曲线时为null
        /// </summary>
        private UCTFChannelNew CurrentChannel { get { return LastSelectedCtrl as UCTFChannelNew; } }

        #region 测量
        #region 计算
        /// <summary>
        /// 没有反馈多少秒，则报错
        /// </summary>
        int ErrorComputeResultSecond = 5;
        /// <summary>
        /// 定时去反馈测量算法执行结果，以更新界面（由timerRender的TimerCallBack调用）
        /// </summary>
        private void TimerCompute_Tick(object sender, EventArgs e)
        {
            #region 获取测量结果并更新图表
            // info stays null unless a live channel is selected and visible; a null value sends
            // the UI step to the clearing branch.
            TFProcessedComputeInfo info = null;
            if (CurrentChannel != null && this.CurrentChannelVisble)
            {
                info = CurrentChannel.TFProcess.GetCurrentMeasureData();
            }
            // BeginInvoke returns without waiting, so the lambda checks CurrentChannel and
            // visibility again, because the selection can change before it runs.
            this.BeginInvoke(new Action(() =>
            {
                if (info != null)
                {
                    // The compression label updates whenever a result exists, even if the chart
                    // condition below fails; "f2" gives two decimals, so 1.234 shows as 1.23.
                    this.lbCompression.Text = "压缩因子：" + info.Compression.ToString("f2");
                }
                if (info != null && CurrentChannel != null && this.CurrentChannelVisble)//如果满足更新图表的条件则执行下面
                {
                    {
                        // SuspendUpdates must be paired with the ResumeUpdates after the loop, so
                        // the chart redraws once rather than for every added point.
                        this.ChartMagnitude.Series.SuspendUpdates();
                        foreach (var item in this.ChartMagnitude.Series)
                        {
                            // The "zero" and "init" series are reference lines and are never
                            // rebuilt here.
                            if (item.Name == "zero" || item.Name == "init")
                            {
                                continue;
                            }
                            if (item.Name == FrequencyLineName)
                            {
                                item.Points.Clear();
                                item.Color = CurrentChannel.ChannelColor;
                                // The per-channel dB offset is added to every magnitude value; for
                                // example, Y = -12.5 with an offset of 3 plots at -9.5.
                                int dbOffset = this.GetDBOffset(CurrentChannel.ChannelTFInfo.Name);
                                for (int i = 0; i < info.Frequency.Count; i++)
                                {
                                    // Bins under 20 Hz are skipped, so the plotted curve starts at
                                    // 20 Hz.
                                    if (info.Frequency[i].X < 20f)
                                        continue;

                                    // GetDecimalX converts the raw frequency into the chart's X
                                    // coordinate for the current octave band.
                                    float finalX = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Frequency[i].X);
                                    float finalY = info.Frequency[i].Y + dbOffset;
                                    // Both branches add the offset value as it is, so magnitude
                                    // points above the Y axis maximum are not clamped.
                                    if (finalY > this.ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                                    {
                                        item.Points.Add(new DataPoint(finalX, finalY));
                                    }
                                    else
                                    {
                                        item.Points.Add(new DataPoint(finalX, finalY));
                                    }
                                }
                            }
                            else if (item.Name == CoherenceLineName)
                            {
                                item.Points.Clear();
                                for (int i = 0; i < info.Coherence.Count; i++)
                                {
                                    if (info.Coherence[i].X < 20f)
                                        continue;

                                    float finalX = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Coherence[i].X);

                                    // Coherence is scaled to a percentage on the secondary axis
                                    // and capped at its maximum; 0.97 plots as 97, and with a
                                    // maximum of 100, a value of 1.005 plots as 100.
                                    if (info.Coherence[i].Y * 100 > this.ChartMagnitude.ChartAreas[0].AxisY2.Maximum)
                                    {
                                        item.Points.Add(new DataPoint(finalX, this.ChartMagnitude.ChartAreas[0].AxisY2.Maximum));
                                    }
                                    else
                                    {
                                        item.Points.Add(new DataPoint(finalX, info.Coherence[i].Y * 100));
                                    }
                                }
                            }
                        }
                        this.ChartMagnitude.Series.ResumeUpdates();
                        this.ChartPhase.Series.SuspendUpdates();
                        foreach (var item in this.ChartPhase.Series)
                        {
                            if (item.Name == "init")
                            {
                                continue;
                            }
                            if (item.Name == PhaseLineName)
                            {
                                item.Points.Clear();
                                item.Color = CurrentChannel.ChannelColor;
                                for (int i = 0; i < info.Phase.Count; i++)
                                {
                                    if (info.Phase[i].X < 20f)
                                        continue;

                                    float finalX = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Phase[i].X);
                                    // When neighbouring phase values differ by 180 degrees or more
                                    // (for example 170 then -175, a gap of 345), an empty point
                                    // breaks the line so the wrap is not drawn as a vertical
                                    // stroke. The comparison uses the previous raw bin even if
                                    // that bin was skipped for being under 20 Hz.
                                    if (i > 0)
                                    {
                                        if (Math.Abs(info.Phase[i].Y - info.Phase[i - 1].Y) >= 180)
                                            item.Points.Add(new DataPoint() { IsEmpty = true });
                                    }
                                    // Phase is capped only at the axis maximum; values below the
                                    // minimum are added unchanged.
                                    if (info.Phase[i].Y > this.ChartPhase.ChartAreas[0].AxisY.Maximum)
                                    {
                                        item.Points.Add(new DataPoint(finalX, this.ChartPhase.ChartAreas[0].AxisY.Maximum));
                                    }
                                    else
                                    {
                                        item.Points.Add(new DataPoint(finalX, info.Phase[i].Y));
                                    }
                                }
                            }
                        }
                        this.ChartPhase.Series.ResumeUpdates();
                    }
                }
                else
                {
                    //清空图形
                    foreach (var item in this.ChartMagnitude.Series.ToArray())
                    {
                        // Only the three measurement series are emptied; the reference series keep
                        // their points, and ToArray iterates over a copy of the series collection.
                        if (item.Name == FrequencyLineName || item.Name == CoherenceLineName)
                        {
                            item.Points.Clear();
                            continue;
                        }
                    }
                    foreach (var item in this.ChartPhase.Series.ToArray())
                    {
                        if (item.Name == PhaseLineName)
                        {
                            item.Points.Clear();
                            continue;
                        }
                    }
                }
            }));
            #endregion
        }
        #endregion
        #endregion
    }
}
