/*
 * Filled by Utils.periodoNominaCalcular: fecha is the date, atras is the day offset back to Sunday
 * and adelante is the offset forward to Saturday.
 */
using System;

namespace Common.Objetos
{
    public class ProcesoDiasPeriodoNomina
    {
        public int adelante { get; set; }
        public double atras { get; set; }
        public DateTime fecha { get; set; }
    }
}
