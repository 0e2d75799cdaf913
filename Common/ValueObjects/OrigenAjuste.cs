/*
 * Has no members; its only values are integer casts, such as default 0.
 */
namespace Common.ValueObjects
{
    public enum OrigenAjuste
    {
    }
}
