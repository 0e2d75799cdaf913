namespace Common.Entities
{
    public class LugarRevision
    {

    }
}
