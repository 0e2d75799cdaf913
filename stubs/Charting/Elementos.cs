// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy can't add areas or series):
// the chart's elements and their collections. A change to any of them repaints the chart that holds it.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartElement
    {
        internal ChartElement padre;
        internal Chart grafica;
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        protected T leer<T>(T omision = default, [CallerMemberName] string propiedad = null)
        {
            return valores.TryGetValue(propiedad, out object valor) ? (T)valor : omision;
        }

        protected void poner(object valor, [CallerMemberName] string propiedad = null)
        {
            valores[propiedad] = valor;
            avisar();
        }

        internal void avisar()
        {
            ChartElement elemento = this;
            while (elemento.padre != null)
                elemento = elemento.padre;
            elemento.grafica?.Invalidate();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get => leer<string>(); set => poner(value); }
    }

    /// <summary>
    /// Names are not checked for uniqueness here, so two elements may share a name and the name
    /// indexer returns the first. The library rejects a duplicate name with ArgumentException.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart grafica;

        internal ChartNamedElementCollection(Chart grafica)
        {
            this.grafica = grafica;
        }

        public T this[string name] => this.FirstOrDefault(e => e.Name == name) ?? throw new ArgumentException("No existe el elemento '" + name + "' en la gráfica.");

        protected override void InsertItem(int index, T item)
        {
            item.grafica = grafica;
            base.InsertItem(index, item);
            grafica.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.grafica = grafica;
            base.SetItem(index, item);
            grafica.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grafica.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grafica.Invalidate();
        }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart grafica) : base(grafica)
        {
        }

        public Title Add(string text)
        {
            var titulo = new Title(text);
            Add(titulo);
            return titulo;
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis { padre = this };
            AxisY = new Axis { padre = this };
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }
    }

    public class Axis : ChartElement
    {
        internal Axis()
        {
            LabelStyle = new LabelStyle { padre = this };
        }

        public string Title { get => leer(""); set => poner(value); }

        /// <summary>Every how many categories a label is written; 0 leaves it to the room there is.</summary>
        public double Interval { get => leer(0d); set => poner(value); }

        /// <summary>
        /// This value is only stored, and the drawing in this stub never reads it. The library uses
        /// it to leave a margin at the ends of the axis.
        /// </summary>
        public bool IsMarginVisible { get => leer(true); set => poner(value); }

        public LabelStyle LabelStyle { get; }
    }

    public class LabelStyle : ChartElement
    {
        public string Format { get => leer(""); set => poner(value); }
    }

    /// <summary>
    /// The library's Docking also has Top and Left.
    /// </summary>
    public enum Docking { Right, Bottom }

    public class Legend : ChartNamedElement
    {
        public Legend()
        {
        }

        public Legend(string name)
        {
            Name = name;
        }

        public bool Enabled { get => leer(true); set => poner(value); }

        public Docking Docking { get => leer(Docking.Right); set => poner(value); }

        public StringAlignment Alignment { get => leer(StringAlignment.Near); set => poner(value); }

        public Font Font { get => leer<Font>(); set => poner(value); }
    }

    public class Title : ChartNamedElement
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get => leer(""); set => poner(value); }

        public Font Font { get => leer<Font>(); set => poner(value); }
    }
}

namespace System.Windows.Forms.DataVisualization
{
    // Keeps `using System.Windows.Forms.DataVisualization;` of the program valid; nothing of it is used.
    internal static class Marca { }
}
