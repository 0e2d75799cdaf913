/*
 * Stores and reads a person's phone numbers in the telefono table with one short statement per
 * call, and passes a phone's id with the movement to Replica.guardar.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    public class TelefonoModelo
    {
        public TipoConexion tipoConexion { get; set; }

        public List<Telefono> telefonosPersona(long idPersona)
        {
            using (var conexion = Conexion.abrir())
            {
                // Phones come back in id order; an unknown person gives an empty list.
                return conexion.Query<Telefono>("select * from telefono where idpersona = @idPersona order by idtelefono", new { idPersona }).ToList();
            }
        }

        public long guardar(Telefono telefono)
        {
            using (var conexion = Conexion.abrir())
            {
                // Returns the id the database generated; the object passed in is not given it.
                return conexion.ExecuteScalar<long>("insert into telefono (idpersona, numero) values (@idPersona, @numero) returning idtelefono",
                    new { telefono.idPersona, telefono.numero });
            }
        }

        public int eliminar(long idTelefono)
        {
            using (var conexion = Conexion.abrir())
            {
                // Returns the rows deleted, 0 when no phone has that id.
                return conexion.Execute("delete from telefono where idtelefono = @idTelefono", new { idTelefono });
            }
        }

        public Telefono telefonoPorId(long idTelefono)
        {
            using (var conexion = Conexion.abrir())
            {
                // Only the id is read, so other fields keep their defaults; null when the phone
                // does not exist.
                return conexion.QueryFirstOrDefault<Telefono>("select idtelefono from telefono where idtelefono = @idTelefono", new { idTelefono });
            }
        }

        public void guardaMigradoDescargado(Telefono telefono, TipoMovimiento tipoMovimiento)
        {
            Replica.guardar("telefono", "idtelefono", telefono.idTelefono, tipoMovimiento);
        }
    }
}
