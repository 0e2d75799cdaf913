/*
 * Holds four doubles, costoKM, envio, envioDomingoFestivo and parametro, all defaulting to zero.
 */
namespace Common.Entities
{
    public class ParametroColonia
    {
        public double costoKM { get; set; }
        public double envio { get; set; }
        public double envioDomingoFestivo { get; set; }
        public double parametro { get; set; }
    }
}
