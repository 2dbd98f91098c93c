/*
 * Shows one chart that works either as a frequency-response plot or as a distortion plot. A caller
 * picks the mode with InitCurve, which runs InitTFChart or InitTHDChart. Those methods set the
 * axes, grid, custom labels and title on the chart's single area and seed a placeholder point.
 * Data then goes in through ShowResponseChart or ShowTHDChart, which clear the first series and
 * refill it. Both modes share the X scale: each frequency is turned into an axis position by
 * GetDecimalX on the current octave band of TFProcess or THDProcess. The X labels sit on that same
 * scale.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormSSQECurve : FormBase
    {
        public FormSSQECurve()
        {
            InitializeComponent();
        }
        #region 初始化频率表
        /// <summary>
        /// Sets up the frequency-response layout: a linear left Y axis from -18 to 18 in steps of
        /// 3, plus a right Y2 axis from -140 to 100 in steps of 20 that carries its own text
        /// labels.
        /// </summary>
        void InitTFChart()
        {
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            // Scroll bars are shown on both axes, but zooming by user selection is turned off on
            // both, so the view stays at the fixed ranges set below.
            ChartMagnitude.ChartAreas[0].AxisX.ScaleView.Zoomable = false;

            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            ChartMagnitude.ChartAreas[0].AxisY.ScaleView.Zoomable = false;

            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorX.LineColor = Color.Gray;
            ChartMagnitude.ChartAreas[0].CursorY.LineColor = Color.Transparent;//隐藏Y轴

            ChartMagnitude.ChartAreas[0].BackColor = Color.FromArgb(19, 21, 27);

            var yaxis = ChartMagnitude.ChartAreas[0].AxisY;
            yaxis.MajorGrid.LineColor = MajorLineColor;
            yaxis.LabelStyle.ForeColor = ChartLabelForeColor;
            yaxis.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            yaxis.IsLogarithmic = false;
            yaxis.Interval = 3;
            yaxis.Minimum = -18;
            yaxis.Maximum = 18;
            yaxis.MinorGrid.Enabled = false;
            yaxis.MinorTickMark.Enabled = false;
            yaxis.MajorTickMark.Enabled = false;

            var y2axis = ChartMagnitude.ChartAreas[0].AxisY2;
            ChartMagnitude.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
            y2axis.MajorGrid.Enabled = false;
            y2axis.LabelStyle.ForeColor = ChartLabelForeColor;
            y2axis.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            y2axis.Interval = 20;
            y2axis.Minimum = -140;
            y2axis.Maximum = 100;
            y2axis.MinorGrid.Enabled = false;
            y2axis.MinorTickMark.Enabled = false;
            y2axis.MajorTickMark.Enabled = false;

            // Each Y2 label's ToPosition is i * 40, so "20" ends at 40 and "40" ends at 80. The
            // first one is set to 0.01 rather than 0, so its range is not empty against the
            // FromPosition it keeps by default.
            var y2labels = new string[] { "0", "20", "40", "60", "80", "100" };
            for (int i = 0; i < y2labels.Length; i++)
            {
                CustomLabel customLabel = new CustomLabel();
                customLabel.GridTicks = GridTickTypes.TickMark;
                customLabel.ToPosition = i * 20 * 2;
                if (i == 0)
                    customLabel.ToPosition = 0.01f;
                customLabel.Text = y2labels[i];
                y2axis.CustomLabels.Add(customLabel);
            }

            var axis = ChartMagnitude.ChartAreas[0].AxisX;
            #region 横坐标设置
            axis.Interval = 0.1;
            axis.Minimum = 1.322;
            // The upper X limit follows the length of the octave band tick table, minus 1.678; the
            // lower limit is the fixed 1.322. A grid interval of 0.333 puts about three grid lines
            // in each axis unit.
            axis.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axis.MinorGrid.Enabled = false;
            axis.MajorTickMark.Enabled = false;
            axis.MajorGrid.Enabled = true;
            axis.MajorGrid.Interval = 0.333;
            axis.MajorGrid.LineColor = MajorLineColor;
            axis.LabelStyle.ForeColor = ChartLabelForeColor;
            axis.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axis.IsLabelAutoFit = false;
            #endregion

            // Labels are placed two axis units apart (ToPosition = i * 2), so "8" ends at 0, "1k"
            // (i = 7) at 14 and "32k" at 24. Data X values must come from GetDecimalX on this same
            // scale.
            var labels = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < labels.Length; i++)
            {
                CustomLabel customLabel = new CustomLabel();
                customLabel.GridTicks = GridTickTypes.TickMark;
                customLabel.ToPosition = i * 2;
                customLabel.Text = labels[i];
                axis.CustomLabels.Add(customLabel);
            }

            var serie = ChartMagnitude.Series[0];
            ChartMagnitude.Titles[0].Text = "频响";
            // A single point at (1, 0) keeps the series from being empty until a Show method
            // clears it.
            serie.Points.Add(new DataPoint(1, 0));
        }

        /// <summary>
        /// Rebuilds the series from frequency/value pairs. Points with X below 20 are skipped; the
        /// rest are mapped with TFProcess's current octave band, and Y is kept as given. The chart
        /// type is switched to FastLine here.
        /// </summary>
        public void ShowResponseChart(List<PointF> Response)
        {
            Series serie = ChartMagnitude.Series[0];
            if (serie == null)
            {
                return;
            }
            serie.ChartType = SeriesChartType.FastLine;
            serie.IsVisibleInLegend = false;
            serie.YAxisType = AxisType.Primary;

            serie.Points.Clear();
            for (int i = 0; i < Response.Count; i++)
            {
                if (Response[i].X < 20)
                {
                    continue;
                }
                float x = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(Response[i].X);
                float y = Response[i].Y;
                // All three branches add the same point, so Y values beyond the axis limits are
                // added as well.
                if (y > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
                else if (y < ChartMagnitude.ChartAreas[0].AxisY.Minimum)
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
                else
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
            }
        }
        #endregion

        #region 初始化THD
        /// <summary>
        /// Sets up the distortion layout: a logarithmic left Y axis from 0.0001 to 100 with a
        /// percent format, so 0.5 is shown as "0.5%". Only the Y2 and zoom settings that
        /// InitTFChart changes are left as they are.
        /// </summary>
        void InitTHDChart()
        {
            ChartMagnitude.ChartAreas[0].BackColor = Color.FromArgb(19, 21, 27);
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;

            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;

            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorX.LineColor = Color.Gray;
            ChartMagnitude.ChartAreas[0].CursorY.LineColor = Color.Transparent;//隐藏Y轴


            var yaxis = ChartMagnitude.ChartAreas[0].AxisY;
            yaxis.MajorGrid.LineColor = MajorLineColor;
            yaxis.LabelStyle.ForeColor = ChartLabelForeColor;
            yaxis.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            // A logarithmic axis cannot hold zero or negative values, so the minimum is a small
            // positive number.
            yaxis.Minimum = 0.0001;
            yaxis.Maximum = 100;
            yaxis.IsLogarithmic = true;
            yaxis.MinorGrid.Enabled = false;
            yaxis.MinorTickMark.Enabled = false;
            yaxis.MajorTickMark.Enabled = false;
            yaxis.IntervalOffset = 1;
            yaxis.LabelStyle.Format = "{0.###}%";

            var axis = ChartMagnitude.ChartAreas[0].AxisX;
            #region 横坐标设置
            axis.Interval = 0.1;
            axis.Minimum = 1.322;
            axis.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axis.MinorGrid.Enabled = false;
            axis.MajorTickMark.Enabled = false;
            axis.MajorGrid.Enabled = true;
            axis.MajorGrid.Interval = 0.333;
            axis.MajorGrid.LineColor = MajorLineColor;
            axis.LabelStyle.ForeColor = ChartLabelForeColor;
            axis.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axis.IsLabelAutoFit = false;
            #endregion

            var labels = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < labels.Length; i++)
            {
                CustomLabel customLabel = new CustomLabel();
                customLabel.GridTicks = GridTickTypes.TickMark;
                customLabel.ToPosition = i * 2;
                customLabel.Text = labels[i];
                axis.CustomLabels.Add(customLabel);
            }
            var serie = ChartMagnitude.Series[0];
            // The same seeded point (1, 0) is used here, on the logarithmic axis.
            ChartMagnitude.Titles[0].Text = "失真度";
            serie.Points.Add(new DataPoint(1, 0));

        }

        /// <summary>
        /// Rebuilds the series from frequency/ratio pairs, keeping only frequencies strictly
        /// between 19 and 20000. Each ratio is scaled to a percent, so 0.005 becomes 0.5. The chart
        /// type is not set here, so the series keeps whatever type it already has: Spline from the
        /// designer, or FastLine if ShowResponseChart ran before.
        /// </summary>
        public void ShowTHDChart(List<PointF> Thd)
        {
            Series serie = ChartMagnitude.Series[0];
            if (serie == null)
            {
                return;
            }
            serie.IsVisibleInLegend = false;
            serie.YAxisType = AxisType.Primary;

            serie.Points.Clear();
            for (int i = 0; i < Thd.Count; i++)
            {
                if (Thd[i].X <= 19 || Thd[i].X >= 20000)
                {
                    continue;
                }
                float x = THDProcess.Instance.CurrentOctaveBand.GetDecimalX(Thd[i].X);
                float y = Thd[i].Y * 100;
                // A zero value cannot be placed on the logarithmic axis. It is added as an empty
                // point at its X position, so the line shows a gap there instead of a value.
                if (y == 0)
                {
                    serie.Points.Add(new DataPoint(x, y) { IsEmpty = true });
                    continue;
                }
                // As in ShowResponseChart, every branch adds the point unchanged, whatever its Y
                // value.
                if (y > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
                else if (y < ChartMagnitude.ChartAreas[0].AxisY.Minimum)
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
                else
                {
                    serie.Points.Add(new DataPoint(x, y));
                }
            }
        }
        #endregion

        /// <summary>
        /// Does nothing; the chart layout is set only when a caller runs InitCurve.
        /// </summary>
        private void FormSSQECurve_Load(object sender, EventArgs e)
        {
        }
        #region 初始化曲线
        /// <summary>
        /// Chooses the chart layout. Any CurveType other than TF or THD leaves the chart as
        /// InitializeComponent built it.
        /// </summary>
        public void InitCurve(CurveType type)
        {
            switch (type)
            {
                case CurveType.TF:
                    InitTFChart();
                    break;
                case CurveType.THD:
                    InitTHDChart();
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
