// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart control),
// built instead of it off Windows, where Mono's assembly of that name is an empty shell. It keeps the
// chart areas, legends and series with their points as the utility sets them, and paints them
// plainly: a box over the area's axis range (or the data range when an end is not set), each series
// as a line, step line, filled area or markers in its color, and the legend texts at the bottom.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AreaAlignmentOrientations { Horizontal }
    public enum BreakLineStyle { Straight, None }
    public enum ChartColorPalette { Excel }
    public enum ChartDashStyle { NotSet, Dash, DashDot }
    public enum ChartValueType { Double, Time, Int32 }
    public enum DateTimeIntervalType { Hours, Minutes }
    public enum Docking { Bottom }
    public enum GradientStyle { DiagonalRight, TopBottom }
    [Flags]
    public enum LabelAlignmentStyles { Center = 1, Left = 2, Bottom = 4, BottomLeft = 8, BottomRight = 16 }
    public enum LabelOutsidePlotAreaStyle { Yes }
    public enum LineAnchorCapStyle { Round }
    public enum MarkerStyle { Circle }
    public enum SeriesChartType { Line, Spline, Area, Point, StepLine }

    public class ChartNamedElement
    {
        internal Chart chart;
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T FindByName(string name)
        {
            foreach (T item in this)
                if (item.Name == name) return item;
            return null;
        }

        /// <summary>
        /// Adds without checking names in this stub, so two elements may share a name and
        /// FindByName returns the first. The library's collection throws ArgumentException when the
        /// name is already in use.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public bool IsEndLabelVisible { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid
    {
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; }
    }

    public class AxisScrollBar
    {
        public Color LineColor { get; set; }
        public double Size { get; set; }
    }

    public class StripLine
    {
    }

    public class Axis
    {
        // NaN means the end follows the data.
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public double Crossing { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public float MaximumAutoSize { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
        public Color InterlacedColor { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
        public Color ShadowColor { get; set; }
        public Color TitleSeparatorColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class SmartLabelStyle
    {
        public bool IsMarkerOverlappingAllowed { get; set; }
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; }
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        public Color Color { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public string Label { get; set; }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Returns nothing in this stub, while the library's AddXY returns the index of the new
        /// point.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.chart?.Invalidate();
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; }
        /// <summary>
        /// Defaults to Line here, the enum's first member. The library's Series defaults to Column,
        /// which this enum lacks.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public ChartValueType XValueType { get; set; }
        public string CustomProperties { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public Font Font { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; }
        public Color LabelForeColor { get; set; }
        public string LabelToolTip { get; set; }
        public string ToolTip { get; set; }
        public Color MarkerBorderColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // A transparent chart is filled with the first opaque back color above it; painting the
        // parent itself would run its Paint handlers, which redraw the chart again.
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Control c = this;
            while (c.BackColor.A == 0 && c.Parent != null) c = c.Parent;
            using (Brush b = new SolidBrush(c.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = ClientRectangle;
            bounds.Height -= DrawLegend(e.Graphics);
            foreach (ChartArea area in ChartAreas)
            {
                // Every auto-positioned area gets all the space above the legend in this stub, so
                // several of them overlap, and the insets are fixed. The library lays auto areas
                // out apart and fits the plot to its labels.
                Rectangle rect = area.Position.Auto ? bounds : new Rectangle(
                    (int)(area.Position.X * Width / 100), (int)(area.Position.Y * Height / 100),
                    (int)(area.Position.Width * Width / 100), (int)(area.Position.Height * Height / 100));
                DrawArea(e.Graphics, area, Rectangle.FromLTRB(rect.Left + 45, rect.Top + 18, rect.Right - 10, rect.Bottom - 32));
            }
        }

        // Writes one entry per series shown in an enabled legend along the bottom edge and returns
        // the height it took.
        private int DrawLegend(Graphics g)
        {
            float x = 4;
            // The legend always goes along the bottom edge here, whatever its Docking, Alignment
            // or Position. The library docks a legend at the right by default.
            int top = ClientSize.Height - Font.Height - 2;
            foreach (Series s in Series)
            {
                Legend legend = Legends.FindByName(s.Legend);
                if (legend == null || !legend.Enabled || !s.IsVisibleInLegend) continue;
                string text = s.LegendText ?? s.Name;
                Font font = legend.Font ?? Font;
                using (Brush brush = new SolidBrush(SeriesColor(s)))
                    g.FillRectangle(brush, x, top + 4, 10, 8);
                g.DrawString(text, font, Brushes.Black, x + 12, top);
                x += g.MeasureString(text, font).Width + 24;
            }
            return x > 4 ? Font.Height + 4 : 0;
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle plot)
        {
            if (plot.Width <= 0 || plot.Height <= 0) return;
            double xMin = area.AxisX.Minimum, xMax = area.AxisX.Maximum;
            double yMin = area.AxisY.Minimum, yMax = area.AxisY.Maximum;
            bool time = false;
            foreach (Series s in Series)
            {
                if (s.ChartArea != area.Name) continue;
                time |= s.XValueType == ChartValueType.Time;
                foreach (DataPoint p in s.Points)
                {
                    // An unset end takes the exact data extreme in this stub. The library widens
                    // an automatic range to round interval steps.
                    if (double.IsNaN(area.AxisX.Minimum) && !(p.XValue >= xMin)) xMin = p.XValue;
                    if (double.IsNaN(area.AxisX.Maximum) && !(p.XValue <= xMax)) xMax = p.XValue;
                    if (double.IsNaN(area.AxisY.Minimum) && !(p.YValues[0] >= yMin)) yMin = p.YValues[0];
                    if (double.IsNaN(area.AxisY.Maximum) && !(p.YValues[0] <= yMax)) yMax = p.YValues[0];
                }
            }
            if (double.IsNaN(xMin)) xMin = 0;
            if (double.IsNaN(yMin)) yMin = 0;
            if (!(xMax > xMin)) xMax = xMin + 1;
            if (!(yMax > yMin)) yMax = yMin + 1;

            Font labelFont = area.AxisX.LabelStyle.Font ?? Font;
            using (Pen xPen = new Pen(area.AxisX.LineColor))
            using (Pen yPen = new Pen(area.AxisY.LineColor))
            using (Brush xBrush = new SolidBrush(area.AxisX.LabelStyle.ForeColor))
            using (Brush yBrush = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            {
                // Only a frame and the two end values are drawn here. By default the library also
                // draws major grid lines and labels at each interval.
                g.DrawLine(xPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(xPen, plot.Left, plot.Top, plot.Right, plot.Top);
                g.DrawLine(yPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(yPen, plot.Right, plot.Top, plot.Right, plot.Bottom);
                g.DrawString(AxisText(xMin, time), labelFont, xBrush, plot.Left, plot.Bottom + 2);
                string text = AxisText(xMax, time);
                g.DrawString(text, labelFont, xBrush, plot.Right - g.MeasureString(text, labelFont).Width, plot.Bottom + 2);
                text = AxisText(yMin, false);
                g.DrawString(text, labelFont, yBrush, plot.Left - g.MeasureString(text, labelFont).Width, plot.Bottom - labelFont.Height);
                text = AxisText(yMax, false);
                g.DrawString(text, labelFont, yBrush, plot.Left - g.MeasureString(text, labelFont).Width, plot.Top);
                if (area.AxisX.Title != null)
                    g.DrawString(area.AxisX.Title, area.AxisX.TitleFont ?? Font, Brushes.Black, plot.Left + plot.Width / 3, plot.Bottom + 2);
                if (area.AxisY.Title != null)
                    g.DrawString(area.AxisY.Title, area.AxisY.TitleFont ?? Font, Brushes.Black, plot.Left, plot.Top - Font.Height - 2);
            }

            g.SetClip(plot);
            foreach (Series s in Series)
            {
                if (s.ChartArea != area.Name || s.Points.Count == 0) continue;
                PointF[] pts = new PointF[s.ChartType == SeriesChartType.StepLine ? 2 * s.Points.Count - 1 : s.Points.Count];
                for (int i = 0, j = 0; i < s.Points.Count; i++)
                {
                    PointF p = new PointF(
                        (float)(plot.Left + (s.Points[i].XValue - xMin) / (xMax - xMin) * plot.Width),
                        (float)(plot.Bottom - (s.Points[i].YValues[0] - yMin) / (yMax - yMin) * plot.Height));
                    // A step line holds the previous level up to the next point's x.
                    if (s.ChartType == SeriesChartType.StepLine && i > 0)
                    {
                        pts[j] = new PointF(p.X, pts[j - 1].Y);
                        j++;
                    }
                    pts[j++] = p;
                }
                // Spline series are joined by straight segments here, not curves as in the
                // library.
                using (Pen pen = new Pen(SeriesColor(s), s.BorderWidth))
                using (Brush brush = new SolidBrush(SeriesColor(s)))
                {
                    if (s.ChartType == SeriesChartType.Point)
                        foreach (PointF p in pts)
                            g.FillEllipse(brush, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                    else if (s.ChartType == SeriesChartType.Area && pts.Length > 1)
                    {
                        PointF[] fill = new PointF[pts.Length + 2];
                        pts.CopyTo(fill, 0);
                        fill[pts.Length] = new PointF(pts[pts.Length - 1].X, plot.Bottom);
                        fill[pts.Length + 1] = new PointF(pts[0].X, plot.Bottom);
                        g.FillPolygon(brush, fill);
                    }
                    else if (pts.Length > 1)
                        g.DrawLines(pen, pts);
                }
            }
            g.ResetClip();
        }

        private static Color SeriesColor(Series s)
        {
            // Every series without a color is royal blue in this stub, whatever Palette says. The
            // library gives such series successive colors from the chart's palette.
            return s.Color.IsEmpty ? Color.RoyalBlue : s.Color;
        }

        private static string AxisText(double value, bool time)
        {
            return time ? DateTime.FromOADate(value).ToString("HH:mm") : value.ToString("0.##");
        }
    }
}
