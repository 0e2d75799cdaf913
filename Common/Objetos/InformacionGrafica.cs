namespace Common.Objetos
{
    public class InformacionGrafica
    {

    }
}
