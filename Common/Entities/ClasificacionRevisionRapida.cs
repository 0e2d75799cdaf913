namespace Common.Entities
{
    public class ClasificacionRevisionRapida
    {

    }
}
