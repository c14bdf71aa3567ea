// Stand-in for ComponentOne's C1Chart (a renderer, not served by any registry): only the members the project
// calls. It keeps its header, chart area, legend and series (X and Y read by DataField from the DataSource
// table, or Y set directly), and paints them plainly: each point in an equal slot as a bar, a line point or a
// pie slice, with the X values under them. CoordToPointIndex gives the point under a position (a pie's slices
// are series of one point each), or -1 off the plot.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot, Pie, Bar, Area, Polar, Radar, Bubble, HiLo, HiLoOpenClose, Candle, Gantt, Step }
    public enum PlotElementEnum { Points, Lines, Series, SeriesLabel, Legend, Header, Footer, AxisX, AxisY, AxisY2, ChartArea, PlotArea, InvalidPlotElement, BarSum }
    public enum LabelCompassEnum { North, South, East, West, NorthEast, NorthWest, SouthEast, SouthWest, Center, Auto, Radial, RadialText, Orthogonal }
    public enum AlignVertEnum { Top, Center, Bottom }
    public enum FormatEnum { NumericGeneral, Decimal0, CustomDecimalDef, DateManual }
    public enum FitTypeEnum { Line, Spline, Beziers }
    public enum BarAppearanceEnum { Standard, Cylinder, Cone, Pyramid }
    public enum SymbolShapeEnum { None, Dot, Box, Tri, Diamond, Star }
    public enum LinePatternEnum { Solid, Dash, Dot, DashDot, DashDotDot, Empty }
    public enum ColorGeneration { Standard, CustomPallete }
    public enum BorderStyleEnum { None, Solid, Inset, Raised }
    public enum HatchStyleEnum { None, Percent20 }

    public class Rounding
    {
        public int All { get; set; }
    }

    public class Border
    {
        public BorderStyleEnum BorderStyle { get; set; }
        public Rounding Rounding { get; } = new Rounding();
        public int Thickness { get; set; }
        public Color Color { get; set; }
    }

    public class Style
    {
        public Color BackColor { get; set; } = Color.WhiteSmoke;
        public Color BackColor2 { get; set; }
        public HatchStyleEnum HatchStyle { get; set; }
        public Border Border { get; } = new Border();
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
        public bool Autowrap { get; set; }
        public AlignVertEnum VerticalAlignment { get; set; }
    }

    public class Title
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; }
        public Style Style { get; } = new Style();
    }

    public class Axis
    {
        public bool AutoMax { get; set; }
        public bool AutoMin { get; set; }
        public bool AutoOrigin { get; set; }
        public int Thickness { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; }
        /// <summary>
        /// AnnoFormat and AnnoFormatString are only stored here: OnPaint writes DateTime X values
        /// as dd-MM-yyyy and other values with Convert.ToString, while C1Chart formats axis
        /// annotations by them.
        /// </summary>
        public FormatEnum AnnoFormat { get; set; }
        public string AnnoFormatString { get; set; }
        public int AnnotationRotation { get; set; }
    }

    public class View3D
    {
        public int Depth { get; set; }
        public int Elevation { get; set; }
    }

    public class PlotArea
    {
        public Color BackColor { get; set; } = Color.White;
        public View3D View3D { get; } = new View3D();
    }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Style Style { get; } = new Style();
        public PlotArea PlotArea { get; } = new PlotArea();
        /// <summary>
        /// Inverted is only stored in this stub and OnPaint ignores it, whereas in C1Chart it swaps
        /// the X and Y axes.
        /// </summary>
        public bool Inverted { get; set; }
    }

    public class Legend
    {
        public bool Visible { get; set; }
    }

    public class ChartToolTip
    {
        /// <summary>
        /// Enabled is only stored here, so no tooltip is ever shown and no ShowTooltip event is
        /// raised, while C1Chart shows the series' tooltip text when it is enabled.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class FillStyle
    {
        public Color Color1 { get; set; }
    }

    public class LineStyle
    {
        public int Thickness { get; set; } = 2;
        public LinePatternEnum Pattern { get; set; }
    }

    public class SymbolStyle
    {
        public SymbolShapeEnum Shape { get; set; }
    }

    public class DataLabel
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
        public LabelCompassEnum Compass { get; set; }
        public int Offset { get; set; }
        public bool Connected { get; set; }
        public Style Style { get; } = new Style();
    }

    public class PointData
    {
        public int Length { get; set; }
    }

    public class ChartDataArray
    {
        private readonly List<object> values = new List<object>();

        public string DataField { get; set; }

        public object this[int Index]
        {
            get { return Index < values.Count ? values[Index] : null; }
            set
            {
                while (values.Count <= Index)
                    values.Add(null);
                values[Index] = value;
            }
        }

        internal int Count { get { return values.Count; } }
    }

    public class ChartDataSeries
    {
        public FillStyle FillStyle { get; } = new FillStyle();
        public PointData PointData { get; } = new PointData();
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        public string TooltipText { get; set; }
        public DataLabel DataLabel { get; } = new DataLabel();
        public string Label { get; set; } = "";
        public bool LegendEntry { get; set; }
        public FitTypeEnum FitType { get; set; }
        public SymbolStyle SymbolStyle { get; } = new SymbolStyle();
        public LineStyle LineStyle { get; } = new LineStyle();
        public int Offset { get; set; }

        // The series' points: read by DataField from the chart's table, else the values set directly.
        internal List<object> Values(ChartDataArray Array, DataTable Table)
        {
            if (Table != null && Table.Columns.Contains(Array.DataField ?? ""))
                return Table.Rows.Cast<DataRow>().Select(dr => dr[Array.DataField]).ToList();
            return Enumerable.Range(0, Array.Count).Select(n => Array[n]).ToList();
        }
    }

    public class ChartDataSeriesCollection : Collection<ChartDataSeries>
    {
        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries s = new ChartDataSeries();
            Add(s);
            return s;
        }
    }

    public class ChartData
    {
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
    }

    public class Bar
    {
        public BarAppearanceEnum Appearance { get; set; }
        public bool MultiRow { get; set; }
    }

    public class Pie
    {
        public int InnerRadius { get; set; }
    }

    public class ChartGroup
    {
        internal C1Chart Chart;
        private Chart2DTypeEnum chartType = Chart2DTypeEnum.Bar;

        public Chart2DTypeEnum ChartType
        {
            get { return chartType; }
            set { chartType = value; Chart.Invalidate(); }
        }
        /// <summary>
        /// Use3D, Stacked and Is100Percent are only stored here. OnPaint always draws flat bars
        /// side by side within 80% of a slot, whereas C1Chart draws a 3D view, stacks the series or
        /// scales them to 100% when these are set.
        /// </summary>
        public bool Use3D { get; set; }
        public bool Stacked { get; set; }
        public bool Is100Percent { get; set; }
        public Bar Bar { get; } = new Bar();
        public Pie Pie { get; } = new Pie();
        public ChartData ChartData { get; } = new ChartData();

        public bool CoordToPointIndex(int X, int Y, PlotElementEnum Element, int Series, ref int PointIndex, ref int SeriesIndex)
        {
            Rectangle plot = Chart.PlotRectangle;
            int slots = Chart.SlotCount();
            PointIndex = SeriesIndex = -1;
            if (slots == 0 || !plot.Contains(X, Y))
                return false;
            int slot = (X - plot.Left) * slots / plot.Width;
            PointIndex = ChartType == Chart2DTypeEnum.Pie ? 0 : slot;
            SeriesIndex = ChartType == Chart2DTypeEnum.Pie ? slot : Series;
            return true;
        }
    }

    public class ChartGroups
    {
        private readonly ChartGroup[] groups;

        internal ChartGroups(C1Chart Chart)
        {
            groups = new ChartGroup[] { new ChartGroup { Chart = Chart }, new ChartGroup { Chart = Chart } };
        }

        public ChartGroup this[int Index] { get { return groups[Index]; } }
        public ChartGroup Group0 { get { return groups[0]; } }
    }

    public class ShowTooltipEventArgs : EventArgs
    {
        public int PointIndex { get; set; }
        public string TooltipText { get; set; }
    }

    public class C1Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Pallete = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.CadetBlue, Color.OliveDrab };
        private object dataSource;

        public C1Chart()
        {
            DoubleBuffered = true;
            Reset();
        }

        /// <summary>
        /// PropBag is a plain string in this stub that nothing reads; setting it on C1Chart loads
        /// the saved chart layout.
        /// </summary>
        public string PropBag { get; set; }
        public bool AutoScroll { get; set; }
        public Title Header { get; private set; }
        public Area ChartArea { get; private set; }
        public Legend Legend { get; private set; }
        public ChartGroups ChartGroups { get; private set; }
        public Style Style { get; private set; }
        public ChartToolTip ToolTip { get; private set; }
        public ColorGeneration ColorGeneration { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        public void Reset()
        {
            Header = new Title();
            ChartArea = new Area();
            Legend = new Legend();
            ChartGroups = new ChartGroups(this);
            Style = new Style();
            ToolTip = new ChartToolTip();
            Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }

        private ChartGroup Group { get { return ChartGroups.Group0; } }
        private bool IsPie { get { return Group.ChartType == Chart2DTypeEnum.Pie; } }

        internal Rectangle PlotRectangle
        {
            get { return Rectangle.FromLTRB(50, 40, Math.Max(51, Width - (Legend.Visible ? 130 : 10)), Math.Max(41, Height - 50)); }
        }

        // A pie has a slot a series (each one slice); other charts a slot a point.
        internal int SlotCount()
        {
            if (IsPie)
                return Group.ChartData.SeriesList.Count;
            return Group.ChartData.SeriesList.Select(s => s.Values(s.Y, dataSource as DataTable).Count).DefaultIfEmpty(0).Max();
        }

        private static double ToDouble(object Value)
        {
            return Value == null || Value == DBNull.Value ? 0 : Convert.ToDouble(Value);
        }

        private static string XText(object Value)
        {
            return Value is DateTime ? ((DateTime)Value).ToString("dd-MM-yyyy") : Convert.ToString(Value);
        }

        private Color SeriesColor(int Index)
        {
            Color c = Group.ChartData.SeriesList[Index].FillStyle.Color1;
            return c.IsEmpty ? Pallete[Index % Pallete.Length] : c;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Style.BackColor);
            Font font = Font;
            if (Header.Visible)
                TextRenderer.DrawText(g, Header.Text, Header.Style.Font, new Rectangle(0, 0, Width, 38), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            Rectangle plot = PlotRectangle;
            using (SolidBrush b = new SolidBrush(ChartArea.Style.BackColor))
                g.FillRectangle(b, 4, 38, Width - 8, Height - 42);
            using (SolidBrush b = new SolidBrush(ChartArea.PlotArea.BackColor))
                g.FillRectangle(b, plot);
            g.DrawRectangle(Pens.Gray, plot);
            TextRenderer.DrawText(g, ChartArea.AxisY.Text, font, new Point(2, plot.Top - 16), Color.Black);
            TextRenderer.DrawText(g, ChartArea.AxisX.Text, font, new Rectangle(plot.Left, Height - 18, plot.Width, 16), Color.Black, TextFormatFlags.HorizontalCenter);

            ChartDataSeriesCollection list = Group.ChartData.SeriesList;
            DataTable table = dataSource as DataTable;
            int slots = SlotCount();
            if (slots == 0)
                return;
            float slot = (float)plot.Width / slots;
            List<List<double>> ys = list.Select(s => s.Values(s.Y, table).Select(ToDouble).ToList()).ToList();
            // Here a pie gives each series one slot and one slice from its first Y value alone.
            // For example, Y values 1 and 3 sweep 90 and 270 degrees from -90, and each slice is
            // drawn in its own slot. C1Chart instead joins the slices of all series into one pie
            // for each point index.
            if (IsPie)
            {
                double total = ys.Sum(v => v.DefaultIfEmpty(0).First());
                float d = Math.Min(slot, plot.Height - 20) - 6;
                float angle = -90;
                for (int n = 0; n < slots; n++)
                {
                    float sweep = total == 0 ? 0 : (float)(ys[n].DefaultIfEmpty(0).First() / total * 360);
                    using (SolidBrush b = new SolidBrush(SeriesColor(n)))
                        g.FillPie(b, plot.Left + n * slot + (slot - d) / 2, plot.Top + 3, d, d, angle, sweep);
                    angle += sweep;
                    TextRenderer.DrawText(g, list[n].Label, font, new Rectangle((int)(plot.Left + n * slot), plot.Bottom + 2, (int)slot, 30), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                }
            }
            else
            {
                double max = Math.Max(1, ys.SelectMany(v => v).DefaultIfEmpty(0).Max());
                TextRenderer.DrawText(g, max.ToString("N2"), font, new Point(2, plot.Top), Color.Black);
                List<object> xs = list.Count > 0 ? list[0].Values(list[0].X, table) : new List<object>();
                for (int n = 0; n < slots; n++)
                    TextRenderer.DrawText(g, n < xs.Count ? XText(xs[n]) : "", font, new Rectangle((int)(plot.Left + n * slot), plot.Bottom + 2, (int)slot, 30), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                for (int s = 0; s < ys.Count; s++)
                {
                    PointF[] points = ys[s].Select((v, n) => new PointF(plot.Left + (n + 0.5f) * slot, plot.Bottom - (float)(v / max * (plot.Height - 10)))).ToArray();
                    using (SolidBrush b = new SolidBrush(SeriesColor(s)))
                    using (Pen p = new Pen(SeriesColor(s), 2))
                    {
                        if (Group.ChartType == Chart2DTypeEnum.Bar)
                        {
                            float w = slot * 0.8f / ys.Count;
                            foreach (PointF pt in points)
                                g.FillRectangle(b, pt.X - slot * 0.4f + s * w, pt.Y, w, plot.Bottom - pt.Y);
                        }
                        else if (Group.ChartType == Chart2DTypeEnum.Area && points.Length > 1)
                            g.FillPolygon(b, points.Concat(new[] { new PointF(points.Last().X, plot.Bottom), new PointF(points[0].X, plot.Bottom) }).ToArray());
                        else if (points.Length > 1)
                            g.DrawLines(p, points);
                        for (int n = 0; n < points.Length; n++)
                        {
                            g.FillEllipse(b, points[n].X - 3, points[n].Y - 3, 6, 6);
                            if (list[s].DataLabel.Visible)
                                TextRenderer.DrawText(g, ys[s][n].ToString("0.##"), font, new Point((int)points[n].X - 10, (int)points[n].Y - 16), Color.Black);
                        }
                    }
                }
            }
            if (Legend.Visible)
                for (int s = 0; s < list.Count; s++)
                {
                    using (SolidBrush b = new SolidBrush(SeriesColor(s)))
                        g.FillRectangle(b, plot.Right + 8, plot.Top + s * 18, 12, 12);
                    TextRenderer.DrawText(g, list[s].Label, font, new Point(plot.Right + 24, plot.Top + s * 18), Color.Black);
                }
        }
    }
}
