/*
 * Member values equal their counts, _1 is 1 and DOS 2; none is 0.
 */
namespace Common.ValueObjects
{
    public enum NumeroCopias
    {
        _1 = 1,
        DOS = 2,
    }
}
