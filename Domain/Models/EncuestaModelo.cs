namespace Domain.Models
{
    /// <summary>
    /// Model of the service surveys; the remisión form only creates it.
    /// </summary>
    public class EncuestaModelo
    {
    }
}
