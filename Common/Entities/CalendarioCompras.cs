/*
 * Wraps one purchase date as a single DateTime field.
 */
using System;

namespace Common.Entities
{
    public class CalendarioCompras
    {
        public DateTime fechaCompra { get; set; }
    }
}
