// Stand-in for the charting library (System.Windows.Forms.DataVisualization.Charting): Mono's copy
// throws NotImplementedException once a ChartArea is added. This file holds the chart elements the
// program uses (areas, axes, grids, labels, cursors, series, points, titles and their collections);
// a change to the data, ranges or cursors redraws the owning Chart (Chart.cs draws them).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Auto and True exist here; the library's AxisEnabled also has False.
    /// </summary>
    public enum AxisEnabled { Auto, True }
    public enum AxisType { Primary, Secondary }
    /// <summary>
    /// The library's GridTickTypes also has All (TickMark | Gridline); this stub lacks it.
    /// </summary>
    [Flags] public enum GridTickTypes { None = 0, TickMark = 1, Gridline = 2 }
    /// <summary>
    /// The library also offers InsideArea and AcrossAxis tick mark styles; this stub has only these
    /// two.
    /// </summary>
    public enum TickMarkStyle { None, OutsideArea }
    /// <summary>
    /// Only these six chart types exist in this stub, while the library defines many more.
    /// </summary>
    public enum SeriesChartType { Column, FastLine, Spline, RangeColumn, Bubble, Polar }

    public class ChartElement
    {
        internal ChartElement Parent;
        internal Chart Owner;
        public object Tag { get; set; }
        internal Chart GetChart() => Owner ?? Parent?.GetChart();
        internal void Changed() => GetChart()?.Changed();
    }

    public class ChartNamedElement : ChartElement
    {
        public string Name { get; set; }
    }

    /// <summary>A collection whose changes redraw the chart; items learn their owner when added.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal ChartElement OwnerElement;
        internal Chart OwnerChart;
        internal Chart GetChart() => OwnerChart ?? OwnerElement?.GetChart();
        protected override void InsertItem(int index, T item) { Attach(item); base.InsertItem(index, item); GetChart()?.Changed(); }
        protected override void SetItem(int index, T item) { Attach(item); base.SetItem(index, item); GetChart()?.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); GetChart()?.Changed(); }
        protected override void ClearItems() { base.ClearItems(); GetChart()?.Changed(); }
        void Attach(T item) { item.Parent = OwnerElement; item.Owner = OwnerChart; }
        public void SuspendUpdates() => GetChart()?.Suspend(true);
        public void ResumeUpdates() => GetChart()?.Suspend(false);
    }

    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        public T this[string name] => FindByName(name) ?? throw new ArgumentException($"A chart element with the name '{name}' could not be found.");
        public T FindByName(string name)
        {
            // Names are not checked when items are added, so two items can share a name and the
            // first one wins here; the library throws ArgumentException when an item with a name
            // already in the collection is added.
            foreach (var item in this) if (item.Name == name) return item;
            return null;
        }
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++) if (this[i].Name == name) return i;
            return -1;
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
    public class SeriesCollection : ChartNamedElementCollection<Series> { }
    public class TitleCollection : ChartNamedElementCollection<Title> { }
    public class CustomLabelsCollection : ChartElementCollection<CustomLabel> { }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public DataPoint Add(params double[] y)
        {
            var point = new DataPoint(0, y);
            Add(point);
            return point;
        }
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Bottom => Y + Height;
    }

    public class Title : ChartNamedElement
    {
        string text = "";
        public string Text { get => text; set { text = value; Changed(); } }
        public Color ForeColor { get; set; } = Color.Black;
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false, false);
            AxisX2 = new Axis(this, false, true);
            AxisY = new Axis(this, true, false);
            AxisY2 = new Axis(this, true, true);
            CursorX = new Cursor { Parent = this };
            CursorY = new Cursor { Parent = this };
        }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        internal RectangleF Plot;
    }

    public class Grid
    {
        internal Grid(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; }
    }

    public class TickMark : Grid
    {
        internal TickMark(bool enabled) : base(enabled) { }
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = Chart.DefaultChartFont;
        public string Format { get; set; } = "";
    }

    public class CustomLabel : ChartElement
    {
        public string Text { get; set; } = "";
        public double ToPosition { get; set; }
        public GridTickTypes GridTicks { get; set; }
        internal double FromPosition;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
        public bool IsPositionedInside { get; set; } = true;
        public double Size { get; set; } = 14;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    public class AxisScaleBreakStyle
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class Axis : ChartElement
    {
        internal readonly ChartArea Area;
        internal readonly bool Vertical, Secondary;
        double minimum = double.NaN, maximum = double.NaN, interval;
        internal double Min = double.NaN, Max = double.NaN; // range in use, set or worked out from the data

        internal Axis(ChartArea area, bool vertical, bool secondary)
        {
            Area = area; Parent = area; Vertical = vertical; Secondary = secondary;
            CustomLabels = new CustomLabelsCollection { OwnerElement = this };
        }
        public AxisEnabled Enabled { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsLogarithmic { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public Color TitleForeColor { get; set; } = Color.Black;
        public double Minimum { get => double.IsNaN(minimum) ? Min : minimum; set { minimum = value; Changed(); } }
        public double Maximum { get => double.IsNaN(maximum) ? Max : maximum; set { maximum = value; Changed(); } }
        public double Interval { get => interval; set { interval = value; Changed(); } }
        public double IntervalOffset { get; set; }
        public Grid MajorGrid { get; } = new Grid(true);
        public Grid MinorGrid { get; } = new Grid(false);
        public TickMark MajorTickMark { get; } = new TickMark(true);
        public TickMark MinorTickMark { get; } = new TickMark(false);
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public CustomLabelsCollection CustomLabels { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();

        internal bool HasSetRange => !double.IsNaN(minimum) && !double.IsNaN(maximum);
        internal double SetMinimum => minimum;
        internal double SetMaximum => maximum;
        internal double Scale(double v) => IsLogarithmic ? Math.Log10(v) : v;
        internal double Unscale(double t) => IsLogarithmic ? Math.Pow(10, t) : t;

        /// <summary>Fraction 0..1 of the range at which the value lies (outside for values off the range).</summary>
        internal double Fraction(double v)
        {
            double lo = Scale(Min), hi = Scale(Max);
            return hi == lo ? 0 : (Scale(v) - lo) / (hi - lo);
        }

        public double ValueToPixelPosition(double axisValue)
        {
            GetChart()?.Layout(Area);
            return Pixel(axisValue);
        }

        /// <summary>Pixel of a value on the plot laid out last.</summary>
        internal double Pixel(double v)
        {
            var f = Fraction(v);
            var p = Area.Plot;
            return Vertical ? p.Bottom - f * p.Height : p.Left + f * p.Width;
        }

        public double PixelPositionToValue(double position)
        {
            GetChart()?.Layout(Area);
            var p = Area.Plot;
            double f = Vertical ? (p.Bottom - position) / p.Height : (position - p.Left) / p.Width;
            double lo = Scale(Min), hi = Scale(Max);
            return Unscale(lo + f * (hi - lo));
        }

        /// <summary>The label or grid step: the one set, else a round step giving about five intervals.</summary>
        internal double Step(double set)
        {
            if (set > 0) return set;
            if (interval > 0) return interval;
            if (IsLogarithmic) return 1;
            return Chart.RoundStep((Max - Min) / 5);
        }

        /// <summary>Positions (axis values) every step; linear steps fall on multiples of the step plus the offset,
        /// logarithmic ones (in decades) start at the minimum plus the offset.</summary>
        internal IEnumerable<double> Steps(double step, double offset)
        {
            double lo = Scale(Min), hi = Scale(Max);
            if (!(step > 0) || double.IsNaN(lo) || double.IsNaN(hi) || (hi - lo) / step > 2000) yield break;
            double start = IsLogarithmic ? lo + offset : Math.Ceiling((lo - offset) / step - 1e-9) * step + offset;
            for (int i = 0; start + i * step <= hi + step * 1e-9; i++) yield return Unscale(start + i * step);
        }

        internal string Format(double v)
        {
            v = Math.Round(v, 9);
            var f = LabelStyle.Format;
            if (string.IsNullOrEmpty(f)) return v.ToString();
            if (f.Contains("{")) return Regex.Replace(f, @"\{([^}]*)\}", m => v.ToString(m.Groups[1].Value));
            return v.ToString(f);
        }
    }

    public class Cursor : ChartElement
    {
        double position = double.NaN;
        internal double SelectionStart = double.NaN, SelectionEnd = double.NaN;
        internal bool Dragging;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public double Interval { get; set; } = 1;
        public double Position { get => position; set { position = value; Changed(); } }
        public void SetSelectionPosition(double newStart, double newEnd)
        {
            SelectionStart = newStart; SelectionEnd = newEnd; Changed();
        }
        internal double Snap(double v) => Interval > 0 ? Math.Round(v / Interval) * Interval : v;
    }

    public class SmartLabelStyle
    {
        public Color CalloutLineColor { get; set; } = Color.Black;
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        Color color = Color.Empty;
        string customProperties = "";
        public Color Color { get => color; set { color = value; Changed(); } }
        public string CustomProperties { get => customProperties; set { customProperties = value ?? ""; Changed(); } }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }

        /// <summary>Value of one "Name=value" entry of CustomProperties, or null.</summary>
        internal string CustomProperty(string name)
        {
            foreach (var pair in customProperties.Split(','))
            {
                var kv = pair.Split('=');
                if (kv.Length == 2 && kv[0].Trim() == name) return kv[1].Trim();
            }
            return null;
        }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public double XValue { get; set; }
        public DataPoint() { YValues = new double[1]; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public DataPoint(double xValue, double[] yValues) { XValue = xValue; YValues = yValues; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
    }

    public class Series : DataPointCustomProperties
    {
        SeriesChartType chartType = SeriesChartType.Column;
        bool enabled = true;
        public Series() : this("") { }
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection { OwnerElement = this };
        }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get => chartType; set { chartType = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public string Legend { get; set; } = "";
        public AxisType YAxisType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    }

    public class CursorEventArgs : EventArgs
    {
        internal CursorEventArgs(double start, double end) { NewSelectionStart = start; NewSelectionEnd = end; }
        public double NewSelectionStart { get; }
        public double NewSelectionEnd { get; }
    }

    /// <summary>
    /// These event arguments carry nothing in this stub, unlike the library, where they give the
    /// axis, chart area and new view position and size.
    /// </summary>
    public class ViewEventArgs : EventArgs { }

    /// <summary>
    /// These event arguments are empty in this stub, unlike the library, where they give the chart,
    /// graphics, element and position being painted.
    /// </summary>
    public class ChartPaintEventArgs : EventArgs { }
}
