using System.Collections.Generic;
using System.Linq;
using Common.Catalogs;
using Common.Entities;
using Dapper;

namespace Domain.Models
{
    public class MunicipioModelo
    {
        /// <summary>
        /// Municipalities of a state (0: of every state); with seleccione a first row with id -1.
        /// </summary>
        public IEnumerable<CatalogoMunicipio> catalogo(int idEstado, bool seleccione)
        {
            List<CatalogoMunicipio> municipios = consultar(idEstado).ToList();
            if (seleccione)
            {
                municipios.Insert(0, new CatalogoMunicipio { idMunicipio = -1, idEstado = idEstado, descripcion = "SELECCIONE" });
            }
            return municipios;
        }

        /// <summary>
        /// Every municipality with its state's name and its status, for the catalogue grid.
        /// </summary>
        public IEnumerable<CatalogoMunicipio> catalogo()
        {
            return consultar(0);
        }

        /// <summary>
        /// Inserts a new municipality (id 0) or updates it; returns its id.
        /// </summary>
        public int guardar(Municipio municipio)
        {
            var valores = new { municipio.idMunicipio, municipio.descripcion, municipio.estado.idEstado, estatus = (int)municipio.estatus };
            using (var conexion = Conexion.abrir())
            {
                if (municipio.idMunicipio > 0)
                {
                    conexion.Execute("update municipio set descripcion = @descripcion, idestado = @idEstado, estatus = @estatus where idmunicipio = @idMunicipio", valores);
                    return municipio.idMunicipio;
                }
                return conexion.ExecuteScalar<int>("insert into municipio (descripcion, idestado, estatus) values (@descripcion, @idEstado, @estatus) returning idmunicipio", valores);
            }
        }

        private IEnumerable<CatalogoMunicipio> consultar(int idEstado)
        {
            using (var conexion = Conexion.abrir())
            {
                return conexion.Query<CatalogoMunicipio>(
                    @"select m.idmunicipio, m.descripcion, m.idestado as ""idEstado"", m.estatus, e.descripcion as estado
                      from municipio m join estado e on e.idestado = m.idestado
                      where (@idEstado = 0 or m.idestado = @idEstado) order by m.descripcion", new { idEstado }).ToList();
            }
        }
    }
}
