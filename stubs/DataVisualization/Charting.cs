// Stand-in for Charting (System.Windows.Forms.DataVisualization.Charting): Mono's copy throws
// NotImplementedException. It holds only what BurstMode and Graph use, and paints the plot frame,
// the axis titles, each axis's lowest and highest value and every enabled series as a line.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine }

    /// <summary>
    /// The stub stores this mode on Axis but never reads it when painting. In the library,
    /// VariableCount changes how many Y-axis intervals are labelled as the chart is resized.
    /// </summary>
    public enum IntervalAutoMode { VariableCount }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public bool IsMarksNextToAxis { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public bool IsSameFontSizeForAllAxes { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        /// <summary>
        /// This stub never draws a legend, whatever Enabled holds. The library draws an enabled
        /// legend beside the chart area.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Chart;

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    public class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public Color Color { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsXValueIndexed { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle frame = new Rectangle(60, 10, Math.Max(Width - 75, 1), Math.Max(Height - 60, 1));
            g.DrawRectangle(Pens.Black, frame);
            // Only the first chart area is painted here. The library paints every area in
            // ChartAreas.
            ChartArea area = ChartAreas.FirstOrDefault() ?? new ChartArea();
            DataPoint[] points = Series.Where(s => s.Enabled).SelectMany(s => s.Points).ToArray();
            double xMin = 0, xMax = 1, yMin = 0, yMax = 1;
            if (points.Length > 0)
            {
                xMin = points.Min(p => p.XValue);
                xMax = points.Max(p => p.XValue);
                yMin = points.Min(p => p.YValues[0]);
                yMax = points.Max(p => p.YValues[0]);
            }
            if (area.AxisX.IsStartedFromZero) xMin = Math.Min(xMin, 0);
            if (area.AxisY.IsStartedFromZero) yMin = Math.Min(yMin, 0);
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;

            g.DrawString(xMin.ToString(area.AxisX.LabelStyle.Format), Font, Brushes.Black, frame.Left, frame.Bottom + 2);
            g.DrawString(xMax.ToString(area.AxisX.LabelStyle.Format), Font, Brushes.Black, frame.Right - 40, frame.Bottom + 2);
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, frame.Left + frame.Width / 2 - 40, frame.Bottom + 20);
            g.DrawString(yMax.ToString(area.AxisY.LabelStyle.Format), Font, Brushes.Black, 2, frame.Top);
            g.DrawString(yMin.ToString(area.AxisY.LabelStyle.Format), Font, Brushes.Black, 2, frame.Bottom - 12);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 2, frame.Top + frame.Height / 2);

            foreach (Series series in Series.Where(s => s.Enabled && s.Points.Count > 1))
            {
                PointF[] line = series.Points.Select(p => new PointF(
                    (float)(frame.Left + (p.XValue - xMin) / (xMax - xMin) * frame.Width),
                    (float)(frame.Bottom - (p.YValues[0] - yMin) / (yMax - yMin) * frame.Height))).ToArray();
                using (Pen pen = new Pen(series.Color))
                    g.DrawLines(pen, line);
            }
        }
    }
}
