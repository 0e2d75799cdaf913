namespace Domain.Models
{
    /// <summary>
    /// Model of the phone extensions board; the workshop board only creates it.
    /// </summary>
    public class ExtensionModelo
    {
    }
}
