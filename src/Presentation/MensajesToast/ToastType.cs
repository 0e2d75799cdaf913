namespace Presentation.MensajesToast
{
    // Tipo de notificación: define los colores del toast (ToastForm.GetBackgroundColor).
    public enum ToastType
    {
        Info,
        Success,
        Warning,
        Error,
        Label
    }
}
