// Stand-in for the DevExpress XtraCharts ChartControl: keeps series of numeric points, draws them
// as simple polylines with their annotation texts, and exports the points to .xlsx (as CSV text)
// and .html (a table). Diagram, label, view and title settings are plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }

    public class ChartElement : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The designer's range, scroll bar and marker settings.</summary>
    public class ChartOptions
    {
        public bool Auto { get; set; }
        public bool AutoSideMargins { get; set; }
        public bool YAxisScrollBarVisible { get; set; }
        public int Size { get; set; }
    }

    public class XYDiagramPane
    {
        public ChartOptions ScrollBarOptions { get; } = new ChartOptions();
    }

    public class Axis
    {
        public ChartOptions WholeRange { get; } = new ChartOptions();
        public ChartOptions VisualRange { get; } = new ChartOptions();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class Diagram : ChartElement
    {
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        /// <summary>
        /// Scrolling and zooming are only stored in this stub. OnPaint scales every point into one
        /// fixed range, while DevExpress lets the user scroll and zoom the X axis when these are
        /// on.
        /// </summary>
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
    }

    public class PointSeriesLabel : ChartElement
    {
        /// <summary>
        /// Connector-line and marker settings are only stored in this stub. OnPaint always draws a
        /// 2-pixel line with 5-pixel dots, whatever these settings say.
        /// </summary>
        public DefaultBoolean LineVisibility { get; set; }
    }

    public class LineSeriesView : ChartElement
    {
        public ChartOptions LineMarkerOptions { get; } = new ChartOptions();
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class TextAnnotation
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool LabelMode { get; set; }
    }

    public class AnnotationCollection : List<TextAnnotation>
    {
        internal Action Changed;

        public TextAnnotation AddTextAnnotation(string name, string text)
        {
            Add(new TextAnnotation { Name = name, Text = text });
            Changed?.Invoke();
            return this.Last();
        }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, double value)
        {
            Argument = argument;
            Value = value;
        }

        public object Argument { get; }
        public double Value { get; }
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        /// <summary>
        /// Every argument is read as a number, so a text or date argument makes painting throw in
        /// this stub, which ignores ArgumentScaleType. DevExpress charts also lay out qualitative
        /// and date-time arguments.
        /// </summary>
        internal double X => Convert.ToDouble(Argument, CultureInfo.InvariantCulture);
        internal string Notes => string.Join(" ", Annotations.Select(a => a.Text));
    }

    /// <summary>A series' points; every change repaints the chart. Points may come from a timer thread.</summary>
    public class SeriesPointCollection
    {
        private readonly List<SeriesPoint> _points = new List<SeriesPoint>();
        internal Action Changed;

        public int Count => _points.Count;

        internal List<SeriesPoint> Items
        {
            get { lock (_points) { return _points.ToList(); } }
        }

        public SeriesPoint GetElementByIndex(int index)
        {
            lock (_points)
            {
                return _points[index];
            }
        }

        public int Add(SeriesPoint point)
        {
            lock (_points)
            {
                _points.Add(point);
            }
            point.Annotations.Changed = Changed;
            Changed?.Invoke();
            return _points.Count - 1;
        }

        public void RemoveRange(int index, int count)
        {
            lock (_points)
            {
                _points.RemoveRange(index, count);
            }
            Changed?.Invoke();
        }
    }

    public class SeriesBase : ChartElement
    {
        public ScaleType ArgumentScaleType { get; set; }
        public PointSeriesLabel Label { get; set; }
        public LineSeriesView View { get; set; }
    }

    public class Series : SeriesBase
    {
        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series GetElementByIndex(int index) => this[index];
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen };

        public ChartControl()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Diagram Diagram { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();

        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set
            {
                Series.Clear();
                Series.AddRange(value);
                value.ToList().ForEach(s => s.Points.Changed = Repaint);
                Repaint();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Repaint();
        }

        /// <summary>Writes the points as CSV text (a stand-in has no real workbook writer).</summary>
        public void ExportToXlsx(string filePath)
        {
            // This stub writes comma-separated text lines to the given path, not the XLSX workbook
            // of the chart that DevExpress writes.
            IEnumerable<string> rows = Series.SelectMany(s => s.Points.Items.Select(p => string.Format(CultureInfo.InvariantCulture, "\"{0}\",{1},{2},\"{3}\"", s.Name, p.Argument, p.Value, p.Notes)));
            File.WriteAllLines(filePath, new[] { "Series,Argument,Value,Annotations" }.Concat(rows));
        }

        public void ExportToHtml(string filePath)
        {
            // The HTML holds the titles and a table of point values per series, where DevExpress
            // exports a picture of the drawn chart.
            IEnumerable<string> lines = Titles.Select(t => "<h1>" + WebUtility.HtmlEncode(t.Text) + "</h1>").Concat(Series.SelectMany(s =>
                new[] { "<table border=\"1\"><caption>" + WebUtility.HtmlEncode(s.Name) + "</caption>", "<tr><th>Argument</th><th>Value</th><th>Annotations</th></tr>" }
                .Concat(s.Points.Items.Select(p => string.Format(CultureInfo.InvariantCulture, "<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", p.Argument, p.Value, WebUtility.HtmlEncode(p.Notes))))
                .Concat(new[] { "</table>" })));
            File.WriteAllLines(filePath, new[] { "<html><body>" }.Concat(lines).Concat(new[] { "</body></html>" }));
        }

        private void Repaint()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            string title = string.Join(" ", Titles.Select(t => t.Text));
            g.DrawString(title, Font, Brushes.Black, (Width - g.MeasureString(title, Font).Width) / 2, 4);
            Rectangle plot = new Rectangle(50, 24, Width - 70, Height - 50);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            g.DrawRectangle(Pens.Gray, plot);
            List<SeriesPoint> all = Series.SelectMany(s => s.Points.Items).ToList();
            double minX = all.Count > 0 ? all.Min(p => p.X) : 0, maxX = all.Count > 0 ? all.Max(p => p.X) : 1;
            double maxY = Math.Max(1, all.Count > 0 ? all.Max(p => p.Value) : 1);
            g.DrawString(maxY.ToString("0.##"), Font, Brushes.Gray, 2, plot.Top);
            g.DrawString(minX.ToString("0.##") + " .. " + maxX.ToString("0.##"), Font, Brushes.Gray, plot.Left, plot.Bottom + 2);
            for (int s = 0; s < Series.Count; s++)
            {
                List<SeriesPoint> points = Series[s].Points.Items;
                PointF[] xy = points.Select(p => new PointF(
                    plot.Left + (float)(maxX > minX ? (p.X - minX) / (maxX - minX) : 0.5) * plot.Width,
                    plot.Bottom - (float)(p.Value / maxY) * plot.Height)).ToArray();
                using (Pen pen = new Pen(Palette[s % Palette.Length], 2))
                using (SolidBrush brush = new SolidBrush(pen.Color))
                {
                    g.DrawString(Series[s].Name, Font, brush, plot.Left + 4, plot.Top + 4 + s * Font.Height);
                    if (xy.Length > 1)
                    {
                        g.DrawLines(pen, xy);
                    }
                    for (int i = 0; i < xy.Length; i++)
                    {
                        g.FillEllipse(brush, xy[i].X - 2, xy[i].Y - 2, 5, 5);
                        string notes = points[i].Notes;
                        if (notes.Length > 0)
                        {
                            SizeF size = g.MeasureString(notes, Font);
                            RectangleF box = new RectangleF(Math.Min(xy[i].X + 4, Width - size.Width - 2), Math.Max(xy[i].Y - size.Height - 4, 0), size.Width, size.Height);
                            g.FillRectangle(Brushes.LightYellow, box);
                            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                            g.DrawString(notes, Font, Brushes.Black, box.Location);
                        }
                    }
                }
            }
        }
    }
}
