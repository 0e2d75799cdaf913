using System.Collections.Generic;
using System.Data;

namespace Common.Entities
{
    public class Reporte
    {
        public string Columns { get; set; }
        public bool mostrarProductosReferenciados { get; set; }
        public bool muestraExistencia { get; set; }
        public object PrimaryKey { get; set; }
        public List<DataRow> Rows { get; set; }
        public Sucursal sucursal { get; set; }
        public Ubicacion ubicacion { get; set; }
    }
}
