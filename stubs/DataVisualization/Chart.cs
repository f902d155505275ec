// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it hollow): a plain
// chart control. It paints the first chart area with its axes, series (lines or columns),
// custom labels and annotations, lets a left drag select an X range or move a movable vertical
// line, and finds the data point under the mouse.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private VerticalLineAnnotation moving;
        private bool selecting;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Annotations = new AnnotationCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public AnnotationCollection Annotations { get; }
        /// <summary>
        /// Legends are kept here but never drawn, unlike the library chart, which paints its
        /// legends.
        /// </summary>
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        /// <summary>
        /// Palette is stored but never used: a series without a colour is drawn black, where the
        /// library assigns palette colours.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The data point within 5 pixels of (x, y) nearest to it, if any.</summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            // ignoreTransparent and requestedElement are ignored here. Only data points are
            // searched, within a 5-pixel square, and a miss gives an empty array. The library
            // instead honours the requested element types.
            HitTestResult hit = null;
            double best = 5;
            foreach (Series s in Series)
            {
                ChartArea area = Area(s);
                if (area == null)
                    continue;
                foreach (DataPoint dp in s.Points)
                {
                    double d = Math.Max(Math.Abs(area.AxisX.ValueToPixelPosition(dp.XValue) - x), Math.Abs(area.AxisY.ValueToPixelPosition(dp.YValues[0]) - y));
                    if (d < best)
                    {
                        best = d;
                        hit = new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = dp, ChartArea = area };
                    }
                }
            }
            return hit == null ? new HitTestResult[0] : new[] { hit };
        }

        private ChartArea Area(Series s)
        {
            foreach (ChartArea a in ChartAreas)
                if (a.Name == s.ChartArea)
                    return a;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ChartAreas.Count > 0)
            {
                ChartArea area = ChartAreas[0];
                foreach (Annotation a in Annotations)
                    if (a is VerticalLineAnnotation line && line.AllowMoving && line.Visible && Math.Abs(line.PixelX() - e.X) <= 3)
                    {
                        moving = line;
                        break;
                    }
                // No selection or annotation events are raised while dragging, unlike the library,
                // which raises SelectionRangeChanged and AnnotationPositionChanged.
                if (moving == null && area.CursorX.IsUserSelectionEnabled && area.PlotRectangle.Contains(e.Location))
                {
                    selecting = true;
                    area.CursorX.SelectionStart = area.CursorX.SelectionEnd = area.CursorX.Snap(area.AxisX.PixelPositionToValue(e.X));
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (moving != null)
                moving.X = moving.AxisX.PixelPositionToValue(e.X);
            else if (selecting)
            {
                ChartArea area = ChartAreas[0];
                RectangleF r = area.PlotRectangle;
                double x = area.AxisX.PixelPositionToValue(Math.Max(r.Left, Math.Min(r.Right, e.X)));
                area.CursorX.SelectionEnd = area.CursorX.Snap(x);
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            moving = null;
            selecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;
            Graphics g = e.Graphics;
            // Only the first chart area is painted, whereas the library draws every chart area of
            // the control.
            ChartArea area = ChartAreas[0];
            area.RecalculateAxesScale();
            RectangleF r = area.PlotRectangle;

            PaintAxis(g, area.AxisX, r, true);
            PaintAxis(g, area.AxisY, r, false);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);

            GraphicsState state = g.Save();
            g.SetClip(r);
            PaintSeries(g, area);
            Cursor c = area.CursorX;
            if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd) && c.SelectionStart != c.SelectionEnd && c.SelectionStart >= 0)
            {
                float x1 = (float)area.AxisX.ValueToPixelPosition(Math.Min(c.SelectionStart, c.SelectionEnd));
                float x2 = (float)area.AxisX.ValueToPixelPosition(Math.Max(c.SelectionStart, c.SelectionEnd));
                using (Brush b = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                    g.FillRectangle(b, x1, r.Top, x2 - x1, r.Height);
            }
            g.Restore(state);

            foreach (Annotation a in Annotations)
                if (a.Visible && a.AxisX != null)
                    a.Paint(g, r);
        }

        private void PaintAxis(Graphics g, Axis axis, RectangleF r, bool isX)
        {
            axis.Range(out double min, out double max);
            Font font = axis.LabelStyle.Font ?? Font;
            using (Pen grid = new Pen(axis.MajorGrid.LineColor))
            {
                if (isX && axis.CustomLabels.Count > 0)
                {
                    foreach (CustomLabel l in axis.CustomLabels)
                    {
                        float px = (float)axis.ValueToPixelPosition((l.FromPosition + l.ToPosition) / 2);
                        SizeF sz = g.MeasureString(l.Text, font);
                        g.DrawString(l.Text, font, Brushes.Black, px - sz.Width / 2, r.Bottom + 3);
                    }
                }
                else
                {
                    double step = axis.Interval > 0 ? axis.Interval : NiceStep(max - min);
                    for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step)
                    {
                        float p = (float)axis.ValueToPixelPosition(v);
                        string text = Math.Round(v, 6).ToString();
                        SizeF sz = g.MeasureString(text, font);
                        if (isX)
                        {
                            if (axis.MajorGrid.Enabled) g.DrawLine(grid, p, r.Top, p, r.Bottom);
                            g.DrawString(text, font, Brushes.Black, p - sz.Width / 2, r.Bottom + 3);
                        }
                        else
                        {
                            if (axis.MajorGrid.Enabled) g.DrawLine(grid, r.Left, p, r.Right, p);
                            g.DrawString(text, font, Brushes.Black, r.Left - sz.Width - 3, p - sz.Height / 2);
                        }
                    }
                }
            }

            Font titleFont = axis.TitleFont ?? Font;
            SizeF ts = g.MeasureString(axis.Title, titleFont);
            if (isX)
                g.DrawString(axis.Title, titleFont, Brushes.Black, r.Left + (r.Width - ts.Width) / 2, r.Bottom + 22);
            else
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(2, r.Top + (r.Height + ts.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(axis.Title, titleFont, Brushes.Black, 0, 0);
                g.Restore(state);
            }
        }

        private static double NiceStep(double range)
        {
            double raw = range / 8;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (double f in new double[] { 1, 2, 5, 10 })
                if (raw <= f * mag)
                    return f * mag;
            return 10 * mag;
        }

        private void PaintSeries(Graphics g, ChartArea area)
        {
            List<Series> columns = new List<Series>();
            foreach (Series s in Series)
                if (s.ChartArea == area.Name && s.ChartType == SeriesChartType.Column)
                    columns.Add(s);

            foreach (Series s in Series)
            {
                if (s.ChartArea != area.Name)
                    continue;
                Color color = s.Color.IsEmpty ? Color.Black : s.Color;
                if (s.ChartType == SeriesChartType.Column)
                {
                    double width = 0.8 / columns.Count;
                    int k = columns.IndexOf(s);
                    float zero = (float)area.AxisY.ValueToPixelPosition(0);
                    using (Brush b = new SolidBrush(color))
                        foreach (DataPoint dp in s.Points)
                        {
                            float x1 = (float)area.AxisX.ValueToPixelPosition(dp.XValue - 0.4 + k * width);
                            float x2 = (float)area.AxisX.ValueToPixelPosition(dp.XValue - 0.4 + (k + 1) * width);
                            float y = (float)area.AxisY.ValueToPixelPosition(dp.YValues[0]);
                            g.FillRectangle(b, x1, Math.Min(y, zero), Math.Max(1, x2 - x1), Math.Abs(zero - y));
                        }
                }
                else if (s.Points.Count > 1)
                {
                    PointF[] line = new PointF[s.Points.Count];
                    for (int i = 0; i < line.Length; i++)
                        line[i] = new PointF((float)area.AxisX.ValueToPixelPosition(s.Points[i].XValue), (float)area.AxisY.ValueToPixelPosition(s.Points[i].YValues[0]));
                    using (Pen p = new Pen(color, s.BorderWidth))
                        g.DrawLines(p, line);
                }
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A series added without a chart area name is put into the first chart area.</summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series FindByName(string name)
        {
            foreach (Series s in this)
                if (s.Name == name)
                    return s;
            return null;
        }

        protected override void InsertItem(int index, Series item)
        {
            if (FindByName(item.Name) != null)
                throw new ArgumentException("A series named '" + item.Name + "' is already in the chart.");
            if (string.IsNullOrEmpty(item.ChartArea) && chart.ChartAreas.Count > 0)
                item.ChartArea = chart.ChartAreas[0].Name;
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].chart = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (Series s in this)
                s.chart = null;
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class AnnotationCollection : Collection<Annotation>
    {
        private readonly Chart chart;

        internal AnnotationCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Annotation item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }
}
