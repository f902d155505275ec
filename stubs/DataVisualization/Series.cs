// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it hollow): series,
// their data points and the legend, with the members the viewer calls.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        internal Chart chart;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; } = string.Empty;
        public string LegendText { get; set; } = string.Empty;
        public string ChartArea { get; set; } = string.Empty;
        public string Legend { get; set; } = string.Empty;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; }
    }

    public class DataPoint
    {
        internal DataPointCollection owner;
        private double xValue;

        public DataPoint()
        {
            YValues = new double[] { 0 };
        }

        public DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue
        {
            get { return xValue; }
            set { xValue = value; owner?.series.chart?.Invalidate(); }
        }

        public double[] YValues { get; set; }
        public string LegendText { get; set; } = string.Empty;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>The point with the largest first Y value, null when there is none.</summary>
        public DataPoint FindMaxByValue()
        {
            DataPoint max = null;
            foreach (DataPoint dp in this)
                if (max == null || dp.YValues[0] > max.YValues[0])
                    max = dp;
            return max;
        }

        /// <summary>
        /// In this stub only insertion sets the owner and repaints; removing or clearing points
        /// does not invalidate the chart, unlike the library, which repaints on those changes too.
        /// </summary>
        protected override void InsertItem(int index, DataPoint item)
        {
            item.owner = this;
            base.InsertItem(index, item);
            series.chart?.Invalidate();
        }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
        public LegendStyle LegendStyle { get; set; }
    }
}
