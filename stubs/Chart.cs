// Stand-in for System.Windows.Forms.DataVisualization's chart, which Mono leaves unimplemented
// (it throws NotImplementedException once a ChartArea is added). It has only the members that
// the program calls: each series is drawn as a light line across the client area, between the
// axes' Minimum and Maximum (an unset axis spans the points), and PixelPositionToValue inverts
// that.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public List<Series> Series { get; } = new List<Series>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            Axis axisX = ChartAreas[0].AxisX;
            Axis axisY = ChartAreas[0].AxisY;
            foreach (Series series in Series.Where(s => s.Points.Count > 1))
            {
                double minX = axisX.Range(series.Points.Min(p => p.XValue), series.Points.Max(p => p.XValue), out double spanX);
                double minY = axisY.Range(series.Points.Min(p => p.YValues[0]), series.Points.Max(p => p.YValues[0]), out double spanY);
                // Points here fill the whole client area with no axes, labels or margins drawn.
                // The library instead places the plot inside the chart area beside its axis
                // labels.
                PointF[] line = series.Points.Select(p => new PointF(
                    (float)((p.XValue - minX) / spanX * ClientSize.Width),
                    (float)((1 - (p.YValues[0] - minY) / spanY) * (ClientSize.Height - 1)))).ToArray();
                using (Pen pen = new Pen(Color.Gainsboro, 2f))
                {
                    e.Graphics.DrawLines(pen, line);
                }
            }
        }
    }

    public sealed class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.AxisX.chart = chart;
            item.AxisY.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis(false);
        public Axis AxisY { get; } = new Axis(true);
    }

    public class Axis
    {
        internal Chart chart;
        private readonly bool vertical;

        internal Axis(bool vertical)
        {
            this.vertical = vertical;
        }

        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>
        /// The axis' lowest value and its span; an unset end falls back to the given data ends,
        /// and an empty span to 1.
        /// </summary>
        internal double Range(double dataMinimum, double dataMaximum, out double span)
        {
            double low = double.IsNaN(Minimum) ? dataMinimum : Minimum;
            span = (double.IsNaN(Maximum) ? dataMaximum : Maximum) - low;
            if (!(span > 0))
            {
                span = 1;
            }
            return low;
        }

        public double PixelPositionToValue(double position)
        {
            // An unset end falls back to 0 or 1 here, not to the data range that painting uses.
            // The library converts with the scale it computed from the data.
            double low = Range(0, 1, out double span);
            double fraction = vertical ? 1 - position / (chart.ClientSize.Height - 1) : position / chart.ClientSize.Width;
            return low + fraction * span;
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
    }

    public enum SeriesChartType
    {
        Line
    }

    public class Series
    {
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public sealed class DataPointCollection : List<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
