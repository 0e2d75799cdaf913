using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.MensajesToast
{
    public static class ToastManager
    {
        /// <summary>
        /// Parent used when Show gets no target form; Form.ActiveForm is the final fallback and can
        /// be null.
        /// </summary>
        private static Form defaultTargetForm;

        // Notificaciones registradas por nombre
        private static Dictionary<string, ToastRequest> allNotifications = new Dictionary<string, ToastRequest>();

        // Toasts actualmente mostrados
        private static List<ToastForm> visibleToasts = new List<ToastForm>();

        // Solicitudes en espera de espacio
        private static Queue<ToastRequest> pendingToasts = new Queue<ToastRequest>();

        /// <summary>
        /// These are shared by every toast and are set by each request to the mini or normal
        /// size and spacing.
        /// </summary>
        private static int TOAST_SPACING = 10;
        private static int TOAST_WIDTH = 350;
        private static int TOAST_HEIGHT = 100;
        private static int MAX_VISIBLE = 6;

        private class ToastRequest
        {
            public string ToastName { get; set; }
            public Form ParentForm { get; set; }
            public string Title { get; set; }
            public string Message { get; set; }
            public ToastType Type { get; set; }
            public bool ReplaceIfExists { get; set; }
            public bool Close { get; set; }
            public bool esMini { get; set; }
            public Action<string, string, ToastType> OnMessageClick { get; set; }
            public bool autoClose { get; set; }
        }

        public static void SetDefaultTargetForm(Form form)
        {
            defaultTargetForm = form;
        }

        public static void Show(
            string title,
            string message,
            ToastType type = ToastType.Info,
            Form targetForm = null,
            bool replaceIfExists = true,
            string toastName = null,
            bool close = false,
            bool esMini = false,
            Action<string, string, ToastType> onMessageClick = null,
            bool autoClose = false) // 🔹 Nuevo parámetro opcional
        {
            // The first explicit form, then the registered default, then whichever form is active.
            Form destination = targetForm ?? defaultTargetForm ?? Form.ActiveForm;
            if (destination == null)
                return;

            if (string.IsNullOrEmpty(toastName))
            {
                // Equal title and message give equal names, so repeating a message hits the
                // existing toast instead of stacking a copy.
                toastName = GenerateToastName(title, message);
            }

            var request = new ToastRequest
            {
                ToastName = toastName,
                ParentForm = destination,
                Title = title,
                Message = message,
                Type = type,
                ReplaceIfExists = replaceIfExists,
                Close = close,
                esMini = esMini,
                OnMessageClick = onMessageClick,
                autoClose = autoClose // 🔹 Se pasa el nuevo parámetro
            };

            if (esMini)
            {
                TOAST_SPACING = 2;
                TOAST_WIDTH = 250;
                TOAST_HEIGHT = 60;
            }
            else
            {
                TOAST_SPACING = 10;
                TOAST_WIDTH = 350;
                TOAST_HEIGHT = 100;
            }

            ProcessToastRequest(request);
        }

        // Forma con nombre de notificación que usa frmPrincipal: icon la muestra reducida, sonido avisa al mostrarla.
        public static void Show(string title, string message, ToastType type, Control parentForm, bool autoClose, string name,
            bool icon = false, bool sonido = false, Action<string, string, ToastType> onMessageClick = null)
        {
            if (sonido)
                System.Media.SystemSounds.Asterisk.Play();
            Show(title, message, type, parentForm as Form, true, name, false, icon, onMessageClick, autoClose);
        }

        private static void ProcessToastRequest(ToastRequest request)
        {
            var existingToast = visibleToasts
                .FirstOrDefault(t => t.Name == request.ToastName
                                && t.ParentForm.Name == request.ParentForm.Name
                                && !t.IsDisposed);

            if (existingToast != null)
            {
                if (request.ReplaceIfExists)
                {
                    // The old toast is fading; its replacement is created 100 ms later, and the
                    // old one's ToastClosed restacks the rest once it closes.
                    existingToast.CloseToast();
                    // Close together with Replace only dismisses the existing toast.
                    if (!request.Close)
                    {
                        Timer timer = new Timer { Interval = 100 };
                        timer.Tick += (s, e) =>
                        {
                            timer.Stop();
                            timer.Dispose();
                            ContinueWithNewToast(request);
                        };
                        timer.Start();
                    }

                }
                else
                {

                    if (request.Close)
                    {
                        existingToast.CloseToast();
                    }
                    else
                    {
                        // Content is only redrawn when something changed, which avoids a pulse
                        // animation for an identical repeat.
                        if (existingToast.CurrentType != request.Type || existingToast.CurrentTitle != request.Title || existingToast.CurrentMessage != request.Message)
                        {
                            existingToast.UpdateContent(request.Title, request.Message, request.Type);
                        }
                    }
                }
            }
            else
            {
                // Registrar la notificación
                allNotifications[request.ToastName] = request;
                if (!request.Close)
                {
                    ContinueWithNewToast(request);
                }
            }
        }

        private static void ContinueWithNewToast(ToastRequest request)
        {
            int visibleCount = visibleToasts
                .Count(t => t.ParentForm == request.ParentForm
                       && t.Visible
                       && !t.IsDisposed);

            // The count only includes visible, live toasts of the same parent, so the limit of six
            // applies per window.
            if (visibleCount >= MAX_VISIBLE)
            {
                pendingToasts.Enqueue(request);
                // The indicator shows the total queue length over all parents, not just this
                // window's share.
                ShowQueueIndicator(request.ParentForm, pendingToasts.Count);
            }
            else
            {
                ShowToastNow(request);
            }
        }

        private static string GenerateToastName(string title, string message)
        {
            string seed = title + "|" + message;
            int hash = seed.GetHashCode();
            // GetHashCode for strings is not guaranteed stable across processes, so generated
            // names are only meaningful within one run.
            return $"TOAST_{Math.Abs(hash)}";
        }

        #region Método original (mantenido por compatibilidad)

        // Mantener el método original por compatibilidad
        public static void Show(Form parent, string title, string message, ToastType type = ToastType.Info)
        {
            // Crear una solicitud normal
            var request = new ToastRequest
            {
                ParentForm = parent,
                Title = title,
                Message = message,
                Type = type
            };

            // Añadir a la cola si no hay espacio
            if (visibleToasts.Count(t => t.ParentForm == parent && t.Visible) >= MAX_VISIBLE)
            {
                pendingToasts.Enqueue(request);
                ShowQueueIndicator(parent, pendingToasts.Count);
                return;
            }

            ShowToastNow(request);
        }

        #endregion

        #region Métodos actualizados para múltiples toasts

        // Modifica estos métodos en ToastManager.cs

        public static void Show(string title, string message, ToastType type = ToastType.Info, Form targetForm = null)
        {
            // Usar el formulario proporcionado o el predeterminado
            Form destination = targetForm ?? defaultTargetForm ?? Form.ActiveForm;

            // Crear una solicitud normal
            var request = new ToastRequest
            {
                ParentForm = destination,
                Title = title,
                Message = message,
                Type = type
            };

            // Añadir a la cola si no hay espacio
            if (visibleToasts.Count(t => t.ParentForm == destination && t.Visible) >= MAX_VISIBLE)
            {
                pendingToasts.Enqueue(request);
                ShowQueueIndicator(destination, pendingToasts.Count);
                return;
            }

            ShowToastNow(request);
        }

        private static void ShowToastNow(ToastRequest request)
        {
            // Crear el toast con esMini pasado desde la solicitud
            var toast = new ToastForm(request.ToastName,request.ParentForm, request.Title, request.Message, request.Type, request.esMini, request.OnMessageClick, request.autoClose);

            // Calcular la posición antes de mostrar
            int stackCount = visibleToasts.Count(t => t.ParentForm == request.ParentForm);
            Point targetPosition = CalculatePosition(request.ParentForm, stackCount);

            // Guardar la ubicación objetivo
            toast.TargetLocation = targetPosition;

            // Registrar el toast como visible
            visibleToasts.Add(toast);

            // Mostrar el toast
            toast.Show();

            // Evento para manejar el cierre
            toast.ToastClosed += (s, e) => OnToastClosed(toast);
        }

        private static void OnToastClosed(ToastForm closedToast)
        {
            // Quitar de la lista de visibles
            visibleToasts.Remove(closedToast);

            // Verificar si aún existe en allNotifications
            if (allNotifications.TryGetValue(closedToast.Name, out var request))
            {
                allNotifications.Remove(closedToast.Name);
            }

            // Reposicionar los toasts restantes SOLO si ParentForm es válido
            if (closedToast.ParentForm != null && !closedToast.ParentForm.IsDisposed)
            {
                RepositionVisibleToasts(closedToast.ParentForm);
            }

            ShowNextFromQueue(closedToast.ParentForm);
        }

        // Calcular la posición de un toast en el stack
        private static Point CalculatePosition(Form parentForm, int index)
        {
            // Posición en coordenadas cliente del formulario padre
            int xClient = parentForm.ClientSize.Width - TOAST_WIDTH - 20; // Margen derecho
            int yClient = parentForm.ClientSize.Height - TOAST_HEIGHT - 20; // Margen inferior

            // Ajustar según el índice
            return new Point(xClient, yClient - index * (TOAST_HEIGHT + TOAST_SPACING));
        }

        private static void OnToastClosed(ToastForm closedToast, Form parent)
        {
            // Quitar de los que están actualmente visibles
            visibleToasts.Remove(closedToast);

            // Reposicionar los toasts visibles
            RepositionVisibleToasts(parent);

            // Mostrar el siguiente de la cola (si aplica)
            ShowNextFromQueue(parent);
        }

        private static void RepositionVisibleToasts(Form parent)
        {
            // Filtrar solo los visibles para este form
            var toastsInWindow = visibleToasts
                .Where(t => t.ParentForm == parent && t.Visible)
                .OrderBy(t => t.CreationTime)
                .ToList();

            for (int i = 0; i < toastsInWindow.Count; i++)
            {
                Point newPosition = CalculatePosition(parent, i);
                toastsInWindow[i].MoveTo(newPosition);
            }
        }

        private static void ShowNextFromQueue(Form parent)
        {
            // Buscar la próxima solicitud en la cola para este form
            var nextRequest = pendingToasts.FirstOrDefault(r => r.ParentForm == parent);
            if (nextRequest != null)
            {
                // La quitamos de la cola
                pendingToasts = new Queue<ToastRequest>(pendingToasts.Where(r => r != nextRequest));

                ShowToastNow(nextRequest);

                // Actualizar indicador pendientes
                ShowQueueIndicator(parent, pendingToasts.Count);
            }
            else
            {
                // Ya no quedan pendientes, ocultar indicador
                HideQueueIndicator(parent);
            }
        }

        private static void ShowQueueIndicator(Form parent, int queueCount)
        {
            // Buscar si ya existe el indicador para este parent
            var indicator = Application.OpenForms.OfType<Form>()
                             .FirstOrDefault(f => f.Name == "QueueIndicator_" + parent.Name);

            if (indicator == null)
            {
                indicator = new Form
                {
                    Name = "QueueIndicator_" + parent.Name,
                    FormBorderStyle = FormBorderStyle.None,
                    Size = new Size(150, 40),
                    StartPosition = FormStartPosition.Manual,
                    ShowInTaskbar = false,
                    BackColor = Color.FromArgb(70, 70, 70),
                    Opacity = 0.8
                };

                var lbl = new Label
                {
                    Text = $"+{queueCount} más...",
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.White,
                    Font = new Font("Segoe UI", 9)
                };
                indicator.Controls.Add(lbl);

                indicator.Location = new Point(
                    parent.Left + parent.ClientSize.Width - 170,
                    parent.Top + 20
                );

                indicator.Show(parent);
            }
            else
            {
                // The label is the only control added, so index 0 is always that label.
                var lbl = (Label)indicator.Controls[0];
                lbl.Text = $"+{queueCount} más...";
            }
        }

        private static void HideQueueIndicator(Form parent)
        {
            var indicator = Application.OpenForms.OfType<Form>()
                             .FirstOrDefault(f => f.Name == "QueueIndicator_" + parent.Name);
            indicator?.Close();
        }

        // Forzar a mostrar todos los que están en cola para un form
        public static void ForceShowAllPending(Form parent)
        {
            // Each pass removes one request, so the loop ends; these toasts go past MAX_VISIBLE.
            while (pendingToasts.Any(r => r.ParentForm == parent))
            {
                var request = pendingToasts.FirstOrDefault(r => r.ParentForm == parent);
                if (request != null)
                {
                    pendingToasts = new Queue<ToastRequest>(pendingToasts.Where(r => r != request));
                    ShowToastNow(request);
                }
            }
            // Ocultar indicador
            HideQueueIndicator(parent);
        }

        public static void ShowSuccess(Form parent, string message)
            => Show(parent, "Éxito", message, ToastType.Success);

        public static void ShowError(Form parent, string message)
            => Show(parent, "Error", message, ToastType.Error);

        public static void ShowWarning(Form parent, string message)
            => Show(parent, "Advertencia", message, ToastType.Warning);

        public static void ShowInfo(Form parent, string message)
            => Show(parent, "Información", message, ToastType.Info);
        #endregion

        #region Métodos para verificar toasts específicos

        /// <summary>
        /// Verifica si un toast con un nombre específico está actualmente visible usando el nombre asignado
        /// </summary>
        /// <param name="toastName">Nombre del toast a verificar</param>
        /// <param name="parentForm">(Opcional) Formulario padre donde debería estar el toast</param>
        /// <returns>True si el toast está visible actualmente</returns>
        public static bool IsToastVisible(string toastName, Form parentForm = null)
        {
            var toast = FindToastByName(toastName, parentForm);
            return toast != null && toast.Visible && !toast.IsDisposed;
        }

        /// <summary>
        /// Verifica si un toast específico existe (visible o en la cola)
        /// </summary>
        /// <param name="toastName">Nombre del toast a verificar</param>
        /// <param name="parentForm">(Opcional) Formulario padre donde debería estar el toast</param>
        /// <returns>True si el toast existe (visible o en cola)</returns>
        public static bool IsToastExists(string toastName, Form parentForm = null)
        {
            // Only looks at the registered names; parentForm is not used, and queued requests
            // count only if they were registered by the named Show.
            return allNotifications.TryGetValue(toastName, out _);
        }

        /// <summary>
        /// Encuentra un toast por su nombre
        /// </summary>
        private static ToastForm FindToastByName(string toastName, Form parentForm = null)
        {
            return visibleToasts.FirstOrDefault(t =>
                t.Name == toastName &&
                (parentForm == null || t.ParentForm == parentForm) &&
                !t.IsDisposed);
        }

        // METODO PARA NOTIFICACIONES DE PENDIENTES
        public static void ShowPendientesNotification(int cantidadPendientes)
        {
            // Usar un nombre fijo para solo mostrar una vez al día
            string toastName = $"PENDIENTES_{DateTime.Now:yyyyMMdd}";

            Show(
                "📋 Pendientes por Atender", 
                $"Tienes {cantidadPendientes} tareas pendientes. Haz clic para ver el tablero.", 
                ToastType.Info, 
                null,
                true, 
                toastName, 
                false, 
                false,
                (name, msg, type) => {
                    // Esta acción se ejecutará cuando se haga clic en el toast
                    OpenTableroPendientes();
                }
            );
        }


        // Método para abrir el TableroPendientesForm en la ventana del TableroPedidosForm
        public static void OpenTableroPendientes()
        {
            // Asumiendo que el TableroPedidosForm es frmPrincipal o similar
            Form tableroPedidos = Application.OpenForms["frmPrincipal"];

            if (tableroPedidos != null)
            {
                // Necesitamos invocar en el hilo UI si estamos en un hilo diferente
                tableroPedidos.Invoke(new Action(() => {
                    // Crear y mostrar el formulario de tablero de pendientes
                    var tableroPendientes = new tableros.TableroPendientesForm();
                    tableroPendientes.Show();
                }));
            }
        }
        #endregion
    }
}
