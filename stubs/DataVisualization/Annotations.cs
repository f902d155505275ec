// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it hollow): the text
// and vertical line annotations of the viewer, placed at an X value of their axis. Y is a
// percentage of the chart height, as for annotations without a Y axis.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class Annotation
    {
        internal Chart chart;
        private double x;

        public string Name { get; set; }
        public Axis AxisX { get; set; }
        public double Y { get; set; }
        public bool Visible { get; set; } = true;
        public string ClipToChartArea { get; set; }
        public bool AllowMoving { get; set; }
        public bool AllowAnchorMoving { get; set; }
        public object Tag { get; set; }
        public Color ForeColor { get; set; } = Color.Black;

        public double X
        {
            get { return x; }
            set { x = value; chart?.Invalidate(); }
        }

        internal float PixelX()
        {
            return (float)AxisX.ValueToPixelPosition(X);
        }

        internal abstract void Paint(Graphics g, RectangleF plot);
    }

    public class TextAnnotation : Annotation
    {
        public string Text { get; set; } = string.Empty;

        /// <summary>The text is measured when painted, so there is nothing to resize here.</summary>
        public void ResizeToContent()
        {
        }

        internal override void Paint(Graphics g, RectangleF plot)
        {
            using (Brush b = new SolidBrush(ForeColor))
                g.DrawString(Text, chart.Font, b, PixelX(), (float)(Y / 100 * chart.ClientSize.Height));
        }
    }

    public class VerticalLineAnnotation : Annotation
    {
        public bool IsInfinitive { get; set; }
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;

        internal override void Paint(Graphics g, RectangleF plot)
        {
            using (Pen p = new Pen(LineColor, LineWidth))
                g.DrawLine(p, PixelX(), plot.Top, PixelX(), plot.Bottom);
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public object Object { get; set; }
        public ChartArea ChartArea { get; set; }
    }
}
