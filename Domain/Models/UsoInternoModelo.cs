namespace Domain.Models
{
    /// <summary>Internal use of goods; the screens only create it.</summary>
    public class UsoInternoModelo
    {
    }
}
