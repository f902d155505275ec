// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it hollow): the chart
// area with its axes and cursors. An axis limit of NaN is automatic: RecalculateAxesScale takes it
// from the series of the area, and the getters then return it.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        internal Chart chart;

        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            AxisX2 = new Axis(this, true);
        }

        public string Name { get; set; } = string.Empty;
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        /// <summary>
        /// In this stub only AxisX and AxisY are rescaled, from each point's X and first Y value,
        /// and AxisX2 keeps NaN limits; the library rescales every axis of the area.
        /// </summary>
        public void RecalculateAxesScale()
        {
            AxisX.Recalculate();
            AxisY.Recalculate();
        }

        /// <summary>The plot rectangle: room for the Y values and title left, the X values and title below.</summary>
        internal RectangleF PlotRectangle
        {
            get
            {
                Size s = chart == null ? new Size(300, 200) : chart.ClientSize;
                return new RectangleF(70, 15, Math.Max(1, s.Width - 90), Math.Max(1, s.Height - 65));
            }
        }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool isX;
        private double minimum = double.NaN, maximum = double.NaN, autoMinimum = double.NaN, autoMaximum = double.NaN;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
            ScaleView = new AxisScaleView(this);
        }

        public double Minimum
        {
            get { return double.IsNaN(minimum) ? autoMinimum : minimum; }
            set { minimum = value; area.chart?.Invalidate(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? autoMaximum : maximum; }
            set { maximum = value; area.chart?.Invalidate(); }
        }

        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public string Title { get; set; } = string.Empty;
        public Font TitleFont { get; set; }
        public AxisEnabled Enabled { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        internal void Recalculate()
        {
            double min = double.MaxValue, max = double.MinValue;
            if (area.chart != null)
                foreach (Series s in area.chart.Series)
                    if (s.ChartArea == area.Name)
                        foreach (DataPoint dp in s.Points)
                        {
                            double v = isX ? dp.XValue : dp.YValues[0];
                            min = Math.Min(min, v);
                            max = Math.Max(max, v);
                        }
            if (min > max)
            {
                autoMinimum = autoMaximum = double.NaN;
                return;
            }
            if (IsStartedFromZero && min > 0)
                min = 0;
            autoMinimum = min;
            // The automatic limits here are the bare data extremes, not widened to interval steps
            // as in the library: Y values from 3 to 97 give 0 and 97. Equal extremes give a
            // maximum one above the minimum.
            autoMaximum = max > min ? max : min + 1;
        }

        /// <summary>The effective range for painting and conversions, 0 to 1 while nothing is known.</summary>
        internal void Range(out double min, out double max)
        {
            min = double.IsNaN(Minimum) ? 0 : Minimum;
            max = double.IsNaN(Maximum) || Maximum <= min ? min + 1 : Maximum;
        }

        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF r = area.PlotRectangle;
            Range(out double min, out double max);
            double f = (axisValue - min) / (max - min);
            return isX ? r.Left + f * r.Width : r.Bottom - f * r.Height;
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF r = area.PlotRectangle;
            Range(out double min, out double max);
            double f = isX ? (position - r.Left) / r.Width : (r.Bottom - position) / r.Height;
            return min + f * (max - min);
        }
    }

    public class AxisScaleView
    {
        private readonly Axis axis;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; } = true;
        public bool IsZoomed { get; private set; }
        public double ViewMinimum { get { return axis.Minimum; } }
        public double ViewMaximum { get { return axis.Maximum; } }

        /// <summary>
        /// ZoomReset here only clears IsZoomed, which nothing in this stub sets, and ViewMinimum
        /// and ViewMaximum always return the axis limits; in the library the view follows zooming.
        /// </summary>
        public void ZoomReset()
        {
            IsZoomed = false;
        }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    /// <summary>A label drawn in the middle between FromPosition and ToPosition.</summary>
    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; } = string.Empty;
    }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
        public double IntervalOffset { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public bool AutoScroll { get; set; } = true;
        public Color LineColor { get; set; } = Color.Red;
        public double Position { get; private set; } = double.NaN;
        public double SelectionStart { get; set; } = double.NaN;
        public double SelectionEnd { get; set; } = double.NaN;

        public void SetSelectionPosition(double newStart, double newEnd)
        {
            SelectionStart = newStart;
            SelectionEnd = newEnd;
        }

        public void SetCursorPosition(double newPosition)
        {
            Position = newPosition;
        }

        internal double Snap(double value)
        {
            return Interval > 0 ? Math.Round(value / Interval) * Interval : value;
        }
    }
}
