// Stand-in for DevExpress.XtraCharts (commercial, not served): the chart types and members the Refractometer forms use,
// drawn through ZedGraph. The chart reads its series, points and ranges when it paints; every change repaints it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using ZedGraph;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Line, Point }

    public enum DashStyle { Solid, DashDot }

    public class ChartControl : System.Windows.Forms.Control, ISupportInitialize
    {
        static readonly System.Drawing.Color[] Palette = { System.Drawing.Color.FromArgb(68, 114, 196), System.Drawing.Color.FromArgb(237, 125, 49),
            System.Drawing.Color.FromArgb(112, 173, 71), System.Drawing.Color.FromArgb(255, 192, 0), System.Drawing.Color.FromArgb(91, 155, 213), System.Drawing.Color.FromArgb(165, 165, 165) };
        Diagram diagram;

        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
            Diagram = new XYDiagram();
        }

        public SeriesCollection Series { get; }
        public Diagram Diagram { get => diagram; set { diagram = value; if (value != null) value.Chart = this; Changed(); } }
        public Legend Legend { get; } = new Legend();
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); foreach (var s in value) Series.Add(s); } }

        public void RefreshData() => Changed();
        public void BeginInit() { }
        public void EndInit() => Changed();

        internal void Changed()
        {
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 20 || Height < 20) return;
            var pane = new GraphPane(new System.Drawing.RectangleF(0, 0, Width, Height), "", "", "") { IsFontsScaled = false, Fill = new Fill(BackColor) };
            pane.Title.IsVisible = pane.XAxis.Title.IsVisible = pane.YAxis.Title.IsVisible = pane.Border.IsVisible = false;
            pane.XAxis.Scale.FontSpec.Size = pane.YAxis.Scale.FontSpec.Size = pane.Legend.FontSpec.Size = 9;
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
            pane.Legend.IsVisible = Legend.Visibility != DefaultBoolean.False;
            pane.Legend.Position = LegendPos.Right;
            int n = 0;
            foreach (var s in Series.ToArray())
            {
                var color = s.View.Color.IsEmpty ? Palette[n % Palette.Length] : s.View.Color;
                n++;
                if (!s.Visible) continue;
                var pts = new PointPairList();
                // Arguments are converted to double with the invariant culture, so only numeric
                // arguments can be plotted and a non-numeric string argument throws while
                // painting; DevExpress also accepts text arguments on a qualitative axis.
                pts.AddRange(s.Points.ToArray().Select(p => new PointPair(Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture), p.Values[0])));
                if (s.View is LineSeriesView line)
                {
                    // A line view joins its points in the order of their arguments.
                    pts.Sort();
                    var curve = pane.AddCurve(s.Name, pts, color, SymbolType.None);
                    curve.Line.Width = line.LineStyle.Thickness;
                    curve.Line.Style = line.LineStyle.DashStyle == DashStyle.DashDot ? System.Drawing.Drawing2D.DashStyle.DashDot : System.Drawing.Drawing2D.DashStyle.Solid;
                    curve.Line.IsAntiAlias = true;
                }
                else
                {
                    var curve = pane.AddCurve(s.Name, pts, color, SymbolType.Circle);
                    curve.Line.IsVisible = false;
                    curve.Symbol.Fill = new Fill(color);
                    curve.Symbol.Size = 6;
                }
            }
            if (Diagram is XYDiagram d)
            {
                d.AxisX.WholeRange.Apply(pane.XAxis.Scale);
                d.AxisY.WholeRange.Apply(pane.YAxis.Scale);
            }
            pane.AxisChange(e.Graphics);
            pane.Draw(e.Graphics);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly ChartControl chart;
        internal SeriesCollection(ChartControl chart) { this.chart = chart; }
        protected override void InsertItem(int index, Series item) { item.Chart = chart; base.InsertItem(index, item); chart.Changed(); }
        protected override void SetItem(int index, Series item) { item.Chart = chart; base.SetItem(index, item); chart.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Changed(); }
        protected override void ClearItems() { base.ClearItems(); chart.Changed(); }
    }

    public class Series : ISupportInitialize
    {
        internal ChartControl Chart;
        bool visible = true;
        SeriesViewBase view;

        public Series() : this(null, ViewType.Line) { }
        public Series(string name, ViewType viewType)
        {
            Name = name;
            view = viewType == ViewType.Point ? new PointSeriesView() : new LineSeriesView();
            Points = new SeriesPointCollection(this);
        }

        public string Name { get; set; }
        public int SeriesID { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public SeriesViewBase View { get => view; set { view = value; Changed(); } }
        public SeriesPointCollection Points { get; }

        internal void Changed() => Chart?.Changed();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        readonly Series series;
        internal SeriesPointCollection(Series series) { this.series = series; }
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) Items.Add(p); series.Changed(); }
        protected override void InsertItem(int index, SeriesPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, SeriesPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public object Argument { get; set; }
        public double[] Values { get; set; }
    }

    public class SeriesViewBase
    {
        public System.Drawing.Color Color { get; set; }
    }

    public class PointSeriesView : SeriesViewBase { }

    public class LineSeriesView : PointSeriesView, ISupportInitialize
    {
        public LineStyle LineStyle { get; } = new LineStyle();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; }
        public int Thickness { get; set; } = 2;
        /// <summary>
        /// LineJoin is stored but never read when the curve is drawn, so it has no effect here,
        /// whereas DevExpress applies it to the corners of the line.
        /// </summary>
        public System.Drawing.Drawing2D.LineJoin LineJoin { get; set; }
    }

    public class Diagram
    {
        internal ChartControl Chart;
    }

    public class XYDiagram : Diagram, ISupportInitialize
    {
        public XYDiagram() { AxisX = new Axis(this); AxisY = new Axis(this); }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        /// <summary>
        /// These scrolling and zooming flags are stored but never read, so this chart neither
        /// scrolls nor zooms; DevExpress lets the user scroll and zoom an axis when its flags are
        /// set.
        /// </summary>
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Axis
    {
        internal Axis(Diagram diagram) { WholeRange = new WholeAxisRange(diagram); }
        public WholeAxisRange WholeRange { get; }
        public string VisibleInPanesSerializable { get; set; }
    }

    /// <summary>The fixed range of an axis; while either end is unset the axis is ranged from the data.</summary>
    public class WholeAxisRange
    {
        readonly Diagram diagram;
        object minValue, maxValue;
        internal WholeAxisRange(Diagram diagram) { this.diagram = diagram; }
        public object MinValue { get => minValue; set { minValue = value; diagram.Chart?.Changed(); } }
        public object MaxValue { get => maxValue; set { maxValue = value; diagram.Chart?.Changed(); } }

        internal void Apply(Scale scale)
        {
            if (minValue == null || maxValue == null) return;
            double min = Convert.ToDouble(minValue, CultureInfo.InvariantCulture), max = Convert.ToDouble(maxValue, CultureInfo.InvariantCulture);
            if (min < max) { scale.Min = min; scale.Max = max; }
        }
    }

    public class Legend
    {
        public int LegendID { get; set; }
        public string Name { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }

    public class SeriesTemplate
    {
        public bool ShowInLegend { get; set; } = true;
    }
}
