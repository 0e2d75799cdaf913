/*
 * Holds a single bool saying whether something was authorized.
 */
namespace Common.Entities
{
    public class Autorizacion
    {
        public bool autorizado { get; set; }
    }
}
