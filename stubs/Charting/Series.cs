// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy can't add areas or series):
// a series and its data points.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line, Doughnut }

    public enum MarkerStyle { None, Circle }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> propiedades = new Dictionary<string, string>();

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public SeriesChartType ChartType { get => leer(SeriesChartType.Column); set => poner(value); }

        /// <summary>The chart draws every series in its first area, whatever area this names.</summary>
        public string ChartArea { get => leer(""); set => poner(value); }

        /// <summary>The legend that lists the series; empty, or a name no legend has, is the chart's first legend.</summary>
        public string Legend { get => leer(""); set => poner(value); }

        public DataPointCollection Points { get; }

        public Color Color { get => leer(Color.Empty); set => poner(value); }

        public int BorderWidth { get => leer(1); set => poner(value); }

        public MarkerStyle MarkerStyle { get => leer(MarkerStyle.None); set => poner(value); }

        public int MarkerSize { get => leer(5); set => poner(value); }

        public bool IsValueShownAsLabel { get => leer(false); set => poner(value); }

        public bool IsVisibleInLegend { get => leer(true); set => poner(value); }

        public Font Font { get => leer<Font>(); set => poner(value); }

        public Color LabelForeColor { get => leer(Color.Black); set => poner(value); }

        public string LabelFormat { get => leer(""); set => poner(value); }

        /// <summary>Shown over a point; #AXISLABEL and #VALY are replaced by the point's label and value.</summary>
        public string ToolTip { get => leer(""); set => poner(value); }

        /// <summary>Drawing settings by name: PointWidth, PixelPointWidth, DoughnutRadius, PieStartAngle, PieLabelStyle.</summary>
        public string this[string name]
        {
            get => propiedades.TryGetValue(name, out string valor) ? valor : null;
            set { propiedades[name] = value; avisar(); }
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series serie;

        internal DataPointCollection(Series serie)
        {
            this.serie = serie;
        }

        /// <summary>Adds a point and gives its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var punto = new DataPoint();
            punto.SetValueXY(xValue, yValue);
            Add(punto);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.padre = serie;
            base.InsertItem(index, item);
            serie.avisar();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            item.padre = serie;
            base.SetItem(index, item);
            serie.avisar();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            serie.avisar();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            serie.avisar();
        }
    }

    public class DataPoint : ChartElement
    {
        public double[] YValues { get; private set; } = { 0 };

        /// <summary>The X value written under the point: a string X value is the axis label.</summary>
        public string AxisLabel { get => leer(""); set => poner(value); }

        public Color Color { get => leer(Color.Empty); set => poner(value); }

        /// <summary>Text written at the point instead of its value.</summary>
        public string Label { get => leer(""); set => poner(value); }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            // Un texto se lee como número o importe con moneda en la cultura actual ("$4,024.00").
            YValues = yValue.Select(y => y is string texto ? double.Parse(texto, NumberStyles.Currency) : Convert.ToDouble(y)).ToArray();
            AxisLabel = Convert.ToString(xValue);
        }
    }
}
