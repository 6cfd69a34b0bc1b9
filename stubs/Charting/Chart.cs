// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono's build is a shell): a control
// that draws its line series with GDI+. Visible chart areas are stacked from top to bottom under the legend;
// each has a Y axis with 5 labelled intervals, an X axis, optional titles and the lines of its series.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private const int Intervals = 5;

        // The first colours of the real chart's default palette (BrightPastel), for series without a Color.
        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105)
        };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>();
            Series = new ChartNamedElementCollection<Series>();
            Legends = new ChartNamedElementCollection<Legend>();
            BackColor = Color.White;
            BorderlineColor = Color.White;
            BorderlineWidth = 1;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedElementCollection<Series> Series { get; private set; }
        public ChartNamedElementCollection<Legend> Legends { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }

        /// <summary>
        /// The real chart forgets the axis ranges it computed so that the next paint computes them again.
        /// Here the automatic ranges are computed at each paint and never stored, so there is nothing to forget.
        /// </summary>
        public void ResetAutoValues()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle box = ClientRectangle;
            Fill(g, box, BackColor, BackGradientStyle);
            box.Inflate(-BorderlineWidth - 2, -BorderlineWidth - 2);

            List<ChartArea> areas = new List<ChartArea>();
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible)
                {
                    areas.Add(area);
                }
            }

            int legendHeight = DrawLegend(g, box, areas);
            box.Y += legendHeight;
            box.Height -= legendHeight;

            for (int i = 0; i < areas.Count; i++)
            {
                int top = box.Y + box.Height * i / areas.Count;
                int bottom = box.Y + box.Height * (i + 1) / areas.Count;
                DrawArea(g, areas[i], new Rectangle(box.X, top, box.Width, bottom - top));
            }

            if (BorderlineDashStyle != ChartDashStyle.NotSet && BorderlineWidth > 0)
            {
                using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
                {
                    float half = BorderlineWidth / 2f;
                    g.DrawRectangle(pen, half, half, Width - BorderlineWidth, Height - BorderlineWidth);
                }
            }
            base.OnPaint(e);
        }

        // The series drawn in this area: enabled, and naming it (or naming none when it is the first area).
        private List<Series> SeriesOf(ChartArea area)
        {
            List<Series> list = new List<Series>();
            foreach (Series series in Series)
            {
                bool inArea = series.ChartArea == area.Name || (string.IsNullOrEmpty(series.ChartArea) && ChartAreas.IndexOf(area) == 0);
                if (series.Enabled && inArea)
                {
                    list.Add(series);
                }
            }
            return list;
        }

        private Color ColorOf(Series series)
        {
            return series.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.Color;
        }

        // The first enabled legend lists the drawn series that name it (or name none) in a row at the top.
        private int DrawLegend(Graphics g, Rectangle box, List<ChartArea> areas)
        {
            Legend legend = null;
            foreach (Legend candidate in Legends)
            {
                if (candidate.Enabled)
                {
                    legend = candidate;
                    break;
                }
            }
            if (legend == null)
            {
                return 0;
            }
            List<Series> listed = new List<Series>();
            foreach (ChartArea area in areas)
            {
                foreach (Series series in SeriesOf(area))
                {
                    if (series.Legend == legend.Name || string.IsNullOrEmpty(series.Legend))
                    {
                        listed.Add(series);
                    }
                }
            }
            if (listed.Count == 0)
            {
                return 0;
            }
            int height = legend.Font.Height + 6;
            float width = 0;
            foreach (Series series in listed)
            {
                width += 28 + g.MeasureString(series.Name, legend.Font).Width + 12;
            }
            // The legend is always a centred row above the areas; the real chart docks a legend at
            // the right of the chart by default.
            float x = box.X + Math.Max(0, (box.Width - width) / 2);
            Fill(g, new Rectangle((int)x, box.Y, (int)width, height), legend.BackColor, GradientStyle.None);
            float middle = box.Y + height / 2f;
            foreach (Series series in listed)
            {
                using (Pen pen = new Pen(ColorOf(series), Math.Max(2, series.BorderWidth)))
                {
                    g.DrawLine(pen, x + 4, middle, x + 24, middle);
                }
                g.DrawString(series.Name, legend.Font, Brushes.Black, x + 28, middle - legend.Font.Height / 2f);
                x += 28 + g.MeasureString(series.Name, legend.Font).Width + 12;
            }
            return height;
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle box)
        {
            List<Series> drawn = SeriesOf(area);
            int count = 0;
            double low = double.MaxValue;
            double high = double.MinValue;
            foreach (Series series in drawn)
            {
                count = Math.Max(count, series.Points.Count);
                foreach (DataPoint point in series.Points)
                {
                    low = Math.Min(low, point.YValues[0]);
                    high = Math.Max(high, point.YValues[0]);
                }
            }
            if (low > high)
            {
                low = 0;
                high = 1;
            }
            if (area.AxisY.IsStartedFromZero)
            {
                low = Math.Min(low, 0);
                high = Math.Max(high, 0);
            }
            double yMin, yMax, xMin, xMax;
            Range(area.AxisY, low, high, out yMin, out yMax);
            Range(area.AxisX, 1, Math.Max(2, count), out xMin, out xMax);

            Font yFont = area.AxisY.LabelStyle.Font;
            Font xFont = area.AxisX.LabelStyle.Font;
            float labelWidth = Math.Max(g.MeasureString(Label(area.AxisY, yMin), yFont).Width,
                                        g.MeasureString(Label(area.AxisY, yMax), yFont).Width);
            int yTitle = string.IsNullOrEmpty(area.AxisY.Title) ? 0 : yFont.Height + 2;
            int xTitle = string.IsNullOrEmpty(area.AxisX.Title) ? 0 : xFont.Height + 2;
            int left = box.X + yTitle + (int)labelWidth + 6;
            int top = box.Y + yFont.Height / 2 + 2;
            int right = box.Right - 12;
            int bottom = box.Bottom - xFont.Height - xTitle - 4;
            if (right - left < 10 || bottom - top < 10)
            {
                return;
            }
            Rectangle plot = Rectangle.FromLTRB(left, top, right, bottom);
            Fill(g, plot, area.BackColor, area.BackGradientStyle);

            using (Pen grid = new Pen(Color.FromArgb(96, Color.Gray)))
            {
                for (int i = 0; i <= Intervals; i++)
                {
                    double y = yMin + (yMax - yMin) * i / Intervals;
                    float py = Y(plot, y, yMin, yMax);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    string text = Label(area.AxisY, y);
                    SizeF size = g.MeasureString(text, yFont);
                    g.DrawString(text, yFont, Brushes.Black, plot.Left - 3 - size.Width, py - size.Height / 2);

                    double x = xMin + (xMax - xMin) * i / Intervals;
                    float px = X(plot, x, xMin, xMax);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    text = Label(area.AxisX, x);
                    size = g.MeasureString(text, xFont);
                    g.DrawString(text, xFont, Brushes.Black, Math.Min(px - size.Width / 2, box.Right - size.Width), plot.Bottom + 2);
                }
            }
            if (yTitle > 0)
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(box.X, (plot.Top + plot.Bottom) / 2f);
                g.RotateTransform(-90);
                SizeF size = g.MeasureString(area.AxisY.Title, yFont);
                g.DrawString(area.AxisY.Title, yFont, Brushes.Black, -size.Width / 2, 0);
                g.Restore(state);
            }
            if (xTitle > 0)
            {
                SizeF size = g.MeasureString(area.AxisX.Title, xFont);
                g.DrawString(area.AxisX.Title, xFont, Brushes.Black, (plot.Left + plot.Right - size.Width) / 2, plot.Bottom + xFont.Height + 2);
            }

            g.SetClip(plot);
            // Every series is drawn as a polyline, or as a small circle when it has one point,
            // whatever chart type it was given; the real chart draws each series according to its
            // ChartType.
            foreach (Series series in drawn)
            {
                PointF[] line = new PointF[series.Points.Count];
                for (int i = 0; i < line.Length; i++)
                {
                    // A point's X position is its index plus one, and only its first Y value is
                    // used, so points 0, 1, 2 land at X = 1, 2, 3; the real chart can place points
                    // by their X values instead.
                    line[i] = new PointF(X(plot, i + 1, xMin, xMax), Y(plot, series.Points[i].YValues[0], yMin, yMax));
                }
                using (Pen pen = new Pen(ColorOf(series), series.BorderWidth))
                {
                    if (line.Length > 1)
                    {
                        g.DrawLines(pen, line);
                    }
                    else if (line.Length == 1)
                    {
                        g.DrawEllipse(pen, line[0].X - 2, line[0].Y - 2, 4, 4);
                    }
                }
            }
            g.ResetClip();

            using (Pen axis = new Pen(Color.Black))
            {
                g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            if (area.BorderDashStyle != ChartDashStyle.NotSet)
            {
                using (Pen border = new Pen(area.BorderColor))
                {
                    g.DrawRectangle(border, plot);
                }
            }
        }

        // The axis range: Minimum / Maximum where set, else the points' range widened to whole steps of a round
        // interval (1, 2 or 5 times a power of ten) so that the 5 labels are round numbers.
        private static void Range(Axis axis, double low, double high, out double min, out double max)
        {
            bool autoMin = double.IsNaN(axis.Minimum);
            bool autoMax = double.IsNaN(axis.Maximum);
            min = autoMin ? low : axis.Minimum;
            max = autoMax ? high : axis.Maximum;
            if (max <= min)
            {
                if (autoMax)
                {
                    max = min + 1;
                }
                else
                {
                    min = max - 1;
                }
            }
            if (autoMin || autoMax)
            {
                double decade = Math.Pow(10, Math.Floor(Math.Log10((max - min) / Intervals)));
                double[] factors = { 1d, 2d, 5d };
                for (int k = 0; ; k++)
                {
                    double step = decade * factors[k % 3] * Math.Pow(10, k / 3);
                    double tryMin = autoMin ? Math.Floor(min / step) * step : min;
                    double tryMax = autoMax ? Math.Ceiling(max / step) * step : max;
                    if (tryMax - tryMin <= step * Intervals * (1 + 1e-9))
                    {
                        min = tryMin;
                        max = autoMin && autoMax ? tryMin + step * Intervals : tryMax;
                        return;
                    }
                }
            }
        }

        private static string Label(Axis axis, double value)
        {
            return string.IsNullOrEmpty(axis.LabelStyle.Format) ? Math.Round(value, 6).ToString() : value.ToString(axis.LabelStyle.Format);
        }

        private static float X(Rectangle plot, double x, double min, double max)
        {
            return (float)(plot.Left + (x - min) / (max - min) * plot.Width);
        }

        private static float Y(Rectangle plot, double y, double min, double max)
        {
            return (float)(plot.Bottom - (y - min) / (max - min) * plot.Height);
        }

        private static void Fill(Graphics g, Rectangle box, Color color, GradientStyle style)
        {
            if (color.IsEmpty || color.A == 0 || box.Width <= 0 || box.Height <= 0)
            {
                return;
            }
            if (style == GradientStyle.TopBottom)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(box, color, Color.White, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, box);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, box);
                }
            }
        }
    }
}
