using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class UbicacionModelo
    {
        public TipoConexion tipoConexion { get; set; }

        /// <summary>
        /// The active store locations; with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<Ubicacion> catalogo(bool seleccione)
        {
            using (var conexion = Conexion.abrir())
            {
                List<Ubicacion> ubicaciones = conexion.Query<Ubicacion>(
                    @"select idubicacion, claveubicacion, claveubicacion || ' - ' || descripcion as ""textMostrar""
                      from ubicacion where estatus = 0 order by claveubicacion").ToList();
                if (seleccione)
                {
                    ubicaciones.Insert(0, new Ubicacion { idUbicacion = -1, claveUbicacion = "", textMostrar = "SELECCIONE" });
                }
                return ubicaciones;
            }
        }

        public IEnumerable<Ubicacion> catalogo()
        {
            return catalogo(false);
        }

        public Ubicacion ubicacionPorId(long idUbicacion)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.QueryFirstOrDefault<Ubicacion>("select idubicacion, claveubicacion from ubicacion where idubicacion = @idUbicacion", new { idUbicacion });
            }
        }

        public void guardaMigradoDescargado(Ubicacion ubicacion, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("ubicacion", "idubicacion", ubicacion.idUbicacion, tipoMovimiento);
        }
    }
}
