// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws when a ChartArea or Series is
// added): only the members DataTransfer's uc_Measurement uses, drawn through ZedGraph. Series draw as columns, the
// default chart type of the original.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }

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
            var area = ChartAreas.FirstOrDefault() ?? new ChartArea();
            var pane = new GraphPane(new RectangleF(0, 0, Width, Height), "", "", "") { IsFontsScaled = false, Fill = new Fill(BackColor) };
            pane.Title.IsVisible = pane.XAxis.Title.IsVisible = pane.YAxis.Title.IsVisible = pane.Border.IsVisible = false;
            pane.Chart.Fill = new Fill(area.BackColor);
            pane.XAxis.Scale.FontSpec.Size = pane.YAxis.Scale.FontSpec.Size = pane.Legend.FontSpec.Size = 9;
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
            pane.Legend.IsVisible = Legends.Any(l => l.Enabled);
            if (!double.IsNaN(area.AxisY.Minimum)) pane.YAxis.Scale.Min = area.AxisY.Minimum;
            // Every series is drawn as bars in one fixed colour into the first chart area,
            // whatever its ChartArea or Legend property says. The real Chart colours each series
            // from its palette and places it in the named area.
            foreach (var s in Series)
            {
                var bar = pane.AddBar(s.Name, s.Points.Select(p => p.XValue).ToArray(), s.Points.Select(p => p.YValues[0]).ToArray(), Color.FromArgb(65, 140, 240));
                bar.Bar.Fill = new Fill(Color.FromArgb(65, 140, 240));
            }
            pane.AxisChange(e.Graphics);
            pane.Draw(e.Graphics);
        }
    }

    public class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; }
        internal void Changed() => Owner?.Changed();
    }

    /// <summary>
    /// Names are not checked in this stub, while the real collection throws ArgumentException when
    /// an element whose name is already in the collection is added.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Chart chart;
        internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }
        protected override void InsertItem(int index, T item) { item.Owner = chart; base.InsertItem(index, item); chart.Changed(); }
        protected override void SetItem(int index, T item) { this[index].Owner = null; item.Owner = chart; base.SetItem(index, item); chart.Changed(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); chart.Changed(); }
        protected override void ClearItems() { foreach (var x in this) x.Owner = null; base.ClearItems(); chart.Changed(); }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { AxisY = new Axis(this); }
        public Axis AxisY { get; }
        public Color BackColor { get; set; } = Color.Transparent;
    }

    public class Axis
    {
        readonly ChartArea area;
        double minimum = double.NaN;
        internal Axis(ChartArea area) { this.area = area; }
        public double Minimum { get => minimum; set { minimum = value; area.Changed(); } }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
    }

    public class Series : ChartNamedElement
    {
        public Series() { Points = new DataPointCollection(this); }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }
        public int AddXY(double xValue, double yValue) { Add(new DataPoint(xValue, yValue)); return Count - 1; }
        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
