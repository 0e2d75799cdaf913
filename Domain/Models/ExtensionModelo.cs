using System.Data;
using Common.ValueObjects;
using Dapper;

namespace Domain.Models
{
    /// <summary>
    /// Model of the phone extensions board; the workshop board only creates it.
    /// </summary>
    public class ExtensionModelo
    {
        /// <summary>The branch's active employees with a phone (their extension) or a mobile, by name.</summary>
        public DataTable extensiones(long idSucursal)
        {
            using (var conexion = Conexion.abrir())
            {
                var tabla = new DataTable();
                tabla.Load(conexion.ExecuteReader($@"select trim({EmpleadoModelo.nombreEmpleado}) as ""empleado"", coalesce(e.telefono, '') as ""extension"",
                    coalesce(e.celular, '') as ""celular""
                    from empleado e left join persona p on p.idPersona = e.idPersona
                    where e.idSucursal = @idSucursal and e.estatus = @activo and (coalesce(e.telefono, '') <> '' or coalesce(e.celular, '') <> '')
                    order by 1", new { idSucursal, activo = (int)EstatusEmpleado.ACTIVO }));
                return tabla;
            }
        }
    }
}
