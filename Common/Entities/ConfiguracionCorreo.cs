namespace Common.Entities
{
    public class ConfiguracionCorreo
    {
        public string servidor { get; set; }
        public int puerto { get; set; }
        public bool ssl { get; set; }
        public string usuario { get; set; }
        public string password { get; set; }
        public string correo { get; set; }
    }
}
