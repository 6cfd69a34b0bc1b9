// Stands in for System.Windows.Forms.DataVisualization.Charting, whose Mono build is a shell (Series.Add and
// ChartAreas.Add throw NotImplementedException, Series.Points is null): the chart's elements with only the
// members that SmartVU's windows call (frmDPG, frmScreen), keeping the real defaults. Chart.cs draws them.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle
    {
        None = 0,
        TopBottom = 2
    }

    public enum ChartDashStyle
    {
        NotSet = 0,
        Solid = 5
    }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
        IncreaseFont = 1,
        DecreaseFont = 2,
        LabelsAngleStep30 = 8,
        WordWrap = 64
    }

    public enum DateTimeIntervalType
    {
        Auto = 0,
        Number = 1
    }

    /// <summary>FixedCount: the axis is divided into a fixed number of intervals (5 here).</summary>
    public enum IntervalAutoMode
    {
        FixedCount = 0
    }

    /// <summary>Only line charts are drawn.</summary>
    public enum SeriesChartType
    {
        Line = 3
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>The chart's areas, series or legends, also found by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("The chart has no element named '" + name + "'.");
            }
        }
    }

    /// <summary>A plot area with its two axes; the areas of a chart are stacked from top to bottom.</summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            BorderColor = Color.Black;
            Visible = true;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        /// <summary>Drawn only with a shadow offset, which is 0 by default (so never here).</summary>
        public Color ShadowColor { get; set; }
        public bool Visible { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
            IsStartedFromZero = true;
            LabelStyle = new LabelStyle();
            MinorGrid = new Grid();
            MinorTickMark = new TickMark();
            LabelAutoFitMaxFontSize = 10;
            LabelAutoFitMinFontSize = 6;
        }

        public string Title { get; set; }
        /// <summary>NaN (the default): taken from the points.</summary>
        public double Minimum { get; set; }
        /// <summary>NaN (the default): taken from the points.</summary>
        public double Maximum { get; set; }
        public bool IsStartedFromZero { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        /// <summary>The minor grid and tick marks are disabled by default in the real chart and are not drawn.</summary>
        public Grid MinorGrid { get; private set; }
        public TickMark MinorTickMark { get; private set; }
        /// <summary>Label auto-fitting is not done: the labels are drawn in LabelStyle.Font.</summary>
        public int LabelAutoFitMaxFontSize { get; set; }
        public int LabelAutoFitMinFontSize { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
    }

    public class LabelStyle
    {
        public LabelStyle()
        {
            Font = new Font("Microsoft Sans Serif", 8f);
            Format = "";
        }

        public Font Font { get; set; }
        /// <summary>The .NET format of the numbers (for example "N0"); empty: general format.</summary>
        public string Format { get; set; }
        /// <summary>0 (the default): automatic.</summary>
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool TruncatedLabels { get; set; }
    }

    public class Grid
    {
        public double Interval { get; set; }
    }

    public class TickMark : Grid
    {
        public Color LineColor { get; set; }
        public float Size { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Legend()
        {
            Enabled = true;
            Font = new Font("Microsoft Sans Serif", 8f);
            IsTextAutoFit = true;
        }

        public Color BackColor { get; set; }
        public bool Enabled { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection();
            BorderWidth = 1;
            ChartType = SeriesChartType.Line;
            Enabled = true;
            ChartArea = "";
            Legend = "";
        }

        /// <summary>The name of the area it is drawn in; empty: the first area.</summary>
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>The line's colour; empty: the next colour of the chart's palette.</summary>
        public Color Color { get; set; }
        /// <summary>Not used by a line chart (the line takes Color).</summary>
        public Color BorderColor { get; set; }
        /// <summary>The line's width.</summary>
        public int BorderWidth { get; set; }
        /// <summary>The name of the legend that lists it; empty: the first legend.</summary>
        public string Legend { get; set; }
        public bool Enabled { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>The points of a series; points added with AddY are drawn at x = 1, 2, 3 ... in their order.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddY(double yValue)
        {
            Add(new DataPoint(0d, yValue));
            return Count - 1;
        }
    }
}
