/*
 * Draws the processed transfer-function result of the selected live channel onto the
 * magnitude/coherence chart and the phase chart. ShowCaptureChart receives results for any channel
 * but passes them on only for the selected one. UpdateCompressionInfo sets the compression label,
 * then either clears the three measurement series or rebuilds them point by point. Series named
 * "zero" and "init" are never touched, and points with X below 20 are dropped before X is mapped
 * through the channel's current octave band.
 */
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormTF : System.Windows.Forms.Form
    {
        /// <summary>
        /// 当前选中的实时通道，选中的是历史曲线时为null
        /// </summary>
        private UCControl.UCTFChannelNew CurrentChannel { get { return LastSelectedCtrl as UCControl.UCTFChannelNew; } }

        /// <summary>
        /// 显示实时通道的测量曲线（只画当前选中的通道）
        /// </summary>
        private void ShowCaptureChart(UCControl.UCTFChannelNew channel, TFProcessedComputeInfo info)
        {
            // Results for other channels are discarded, and CurrentChannel is null while a history
            // curve is selected, so nothing is drawn then.
            if (channel == CurrentChannel) UpdateCompressionInfo(info);
        }

        private void UpdateCompressionInfo(TFProcessedComputeInfo info)
        {
            // When info is null the label keeps its previous text.
            if (info != null) lbCompression.Text = $"压缩因子：{info.Compression.ToString("f2")}";
            // With no result, no live channel selected, or the channel hidden, only the
            // measurement series are emptied and the reference series stay in place.
            if ((info == null) || (CurrentChannel == null) || (!CurrentChannelVisble))
            {
                //幅频、相干
                foreach (var sr in ChartMagnitude.Series.ToArray()) if (sr.Name == FrequencyLineName || sr.Name == CoherenceLineName) sr.Points.Clear();
                //相位
                foreach (var sr in ChartPhase.Series.ToArray()) if (sr.Name == PhaseLineName) sr.Points.Clear();
                return;
            }

            //幅频、相干
            ChartMagnitude.Series.SuspendUpdates();
            // Redraws are suspended until ResumeUpdates, so the chart is not repainted for every
            // added point.
            foreach (Series s in ChartMagnitude.Series)
            {
                if (s.Name == "zero" || s.Name == "init") continue;
                else if (s.Name == FrequencyLineName)
                {
                    s.Points.Clear();
                    s.Color = CurrentChannel.ChannelColor;

                    // The offset looked up by the channel's name is added to every magnitude Y
                    // value.
                    int dbOffset = GetDBOffset(CurrentChannel.ChannelTFInfo.Name);

                    for (int i = 0; i < info.Frequency.Count; i++)
                    {
                        if (info.Frequency[i].X < 20) continue;
                        var x = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Frequency[i].X);
                        var y = info.Frequency[i].Y + dbOffset;

                        if (y > ChartMagnitude.ChartAreas[0].AxisY.Maximum) s.Points.Add(new DataPoint(x, y));
                        else s.Points.Add(new DataPoint(x, y));
                    }
                }
                else if (s.Name == CoherenceLineName)
                {
                    s.Points.Clear();

                    for (int i = 0; i < info.Coherence.Count; i++)
                    {
                        if (info.Coherence[i].X < 20) continue;
                        var x = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Coherence[i].X);

                        // Coherence is scaled to percent and capped at the secondary axis maximum:
                        // 0.95 plots as 95, and 1.02 with a maximum of 100 plots as 100.
                        if (info.Coherence[i].Y * 100 > ChartMagnitude.ChartAreas[0].AxisY2.Maximum)
                        {
                            s.Points.Add(new DataPoint(x, ChartMagnitude.ChartAreas[0].AxisY2.Maximum));
                        }
                        else
                        {
                            s.Points.Add(new DataPoint(x, info.Coherence[i].Y * 100));
                        }
                    }
                }
            }
            ChartMagnitude.Series.ResumeUpdates();

            //相位
            ChartPhase.Series.SuspendUpdates();
            foreach (Series s in ChartPhase.Series)
            {
                if (s.Name == "init") continue;
                else if (s.Name == PhaseLineName)
                {
                    s.Points.Clear();
                    s.Color = CurrentChannel.ChannelColor;

                    for (int i = 0; i < info.Phase.Count; i++)
                    {
                        if (info.Phase[i].X < 20) continue;
                        // Before the point, an empty point is inserted when consecutive phase
                        // values differ by 180 or more, such as -170 then 175, so the wrapped
                        // curve breaks instead of drawing a vertical line.
                        var x = CurrentChannel.TFProcess.CurrentOctaveBand.GetDecimalX(info.Phase[i].X);

                        //曲线机械式折叠
                        if (i > 0 && Math.Abs(info.Phase[i].Y - info.Phase[i - 1].Y) >= 180) s.Points.Add(new DataPoint() { IsEmpty = true });

                        //超出范围，保持在最大值范围
                        if (info.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                        {
                            // Only values above the maximum are clamped; values below the minimum
                            // are added unchanged.
                            s.Points.Add(new DataPoint(x, ChartPhase.ChartAreas[0].AxisY.Maximum));
                        }
                        else
                        {
                            s.Points.Add(new DataPoint(x, info.Phase[i].Y));
                        }
                    }
                }
            }
            ChartPhase.Series.ResumeUpdates();
        }
    }
}
