/*
 * Lists the five kinds a toast message can be, from Success to Label.
 */
namespace Presentation.MensajesToast
{
    public enum ToastType
    {
        Success,
        Error,
        Warning,
        Info,
        Label,
    }
}
