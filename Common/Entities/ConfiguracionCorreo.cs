namespace Common.Entities
{
    // Cuenta SMTP con la que se envían los correos (facturas, cobros).
    public class ConfiguracionCorreo
    {
        public string codigo { get; set; }
        public string servidor { get; set; }
        public int puerto { get; set; }
        public bool ssl { get; set; }
        public string usuario { get; set; }
        public string password { get; set; }
        public string correo { get; set; }
        public string nombre { get; set; }
    }
}
