using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.MensajesToast
{
    /// <summary>
    /// Borderless notification window owned by a parent form; fades in on show, fades out before
    /// closing, and raises ToastClosed from FormClosing so the manager can restack.
    /// </summary>
    public class ToastForm : Form
    {
        // Usaremos el parent como owner, evitando Main.Parent.
        public Form ParentForm { get; private set; }

        // Ubicación relativa al parent.
        public Point TargetLocation { get; set; }

        public DateTime CreationTime { get; private set; }
        public ToastType CurrentType { get; private set; }
        public string CurrentTitle { get; private set; }
        public string CurrentMessage { get; private set; }

        // Evento que se dispara cuando el toast se cierra.
        public event EventHandler ToastClosed;
        private Label lblTitle;
        private Label lblMessage;
        private Panel mainPanel;
        /// <summary>
        /// Instance copy of the size; InitializeForm overwrites it for mini toasts before the
        /// controls are laid out.
        /// </summary>
        private int TOAST_WIDTH = 350;    // Ancho de cada toast (ej., 350, 400 o 450)
        private int TOAST_HEIGHT = 100;
        private bool autoClose = false;   // Controla si debe cerrarse por inactividad
        private int autoCloseDelay = 5000; // 5 segundos por defecto (ajustable)

        // Nuevo constructor con esMini
        public ToastForm(string toastName, Form parent, string title, string message, ToastType type, bool esMini = false, Action<string, string, ToastType> onMessageClick = null, bool autoClose = false)
        {
            this.Name = toastName;
            this.autoClose = autoClose;
            this.ParentForm = parent;
            this.CurrentTitle = title;
            this.CurrentMessage = message;
            this.CurrentType = type;
            this.CreationTime = DateTime.Now;
            this.messageClickAction = onMessageClick;

            // InitializeForm must run before SetupControls, because the close button position is
            // computed from this.Width, which is only correct once Size is set.
            InitializeForm(esMini);
            SetupControls(title, message, type, esMini); // Pasamos esMini
            SetupEvents();
            
            // Configurar auto-cierre si está habilitado
            if (autoClose) {
                SetupAutoCloseTimer();
            }
        }

        private Timer autoCloseTimer;
        private Action<string, string, ToastType> messageClickAction;

        private void SetupAutoCloseTimer()
        {
            autoCloseTimer = new Timer();
            autoCloseTimer.Interval = autoCloseDelay;
            autoCloseTimer.Tick += (s, e) =>
            {
                autoCloseTimer.Stop();
                // Solo cerrar si el mouse no está sobre el toast
                if (!this.Bounds.Contains(Cursor.Position)) {
                    CloseToast();
                } else {
                    // Si el mouse está encima, reiniciar el timer
                    autoCloseTimer.Interval = 1000; // Segundo intento rápido
                    autoCloseTimer.Start();
                }
            };
            
            // Iniciar el timer cuando se muestra
            Shown += (s, e) => {
                if (autoClose) {
                    autoCloseTimer.Start();
                }
            };
            
            // Detener el timer si el mouse entra en el toast
            this.MouseEnter += (s, e) => {
                // MouseEnter on the form fires only when the pointer is over the form itself, not
                // over the panel that fills it, so hovering the labels does not pause the timer
                // here.
                if (autoClose && autoCloseTimer != null) {
                    autoCloseTimer.Stop();
                }
            };
            
            // Reiniciar el timer cuando el mouse sale
            this.MouseLeave += (s, e) => {
                // The Enabled check keeps a running countdown from being shortened to 2 s; a
                // stopped timer restarts with a 2000 ms interval, which then also applies to later
                // ticks.
                if (autoClose && autoCloseTimer != null && !autoCloseTimer.Enabled) {
                    autoCloseTimer.Interval = 2000; // Cerrar después de 2s de salir el mouse
                    autoCloseTimer.Start();
                }
            };
        }

        #region Setup de apariencia y posición fija

        private void InitializeForm(bool esMini = false)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = false; // No queremos que se salga del área del parent.


            if (esMini)
            {
                TOAST_WIDTH = 250;        // Ancho máspequeño
                TOAST_HEIGHT = 60;        // Alto más pequeño
            }
            
            Size = new Size(TOAST_WIDTH, TOAST_HEIGHT);

            // Starts fully transparent so OnShown can fade it in without a visible flash.
            Opacity = 0;

            if (ParentForm != null)
            {
                // With an Owner the toast stays above the parent and minimizes with it without
                // needing TopMost.
                Owner = ParentForm;
            }

        }

        // Modifica el método SetupControls para aceptar el parámetro esMini
        private void SetupControls(string title, string message, ToastType type, bool esMini = false)
        {
            // Tamaños y posiciones normales
            Size buttonSize = new Size(30, 30);
            Size labelTitleSize = new Size(280, 25);
            Size labelMessageSize = new Size(328, 45);
            
            // Fuentes normales
            Font closeFont = new Font("Arial", 14, FontStyle.Bold);
            Font titleFont = new Font("Segoe UI", 11, FontStyle.Bold);
            Font messageFont = new Font("Segoe UI", 9);
            
            // Posiciones normales
            Point closeButtonLoc = new Point(this.Width - 45, 5);
            Point titleLoc = new Point(10, 10);
            Point messageLoc = new Point(10, 40);
            
            // Si es mini, ajusta todos los tamaños y posiciones
            if (esMini)
            {
                buttonSize = new Size(20, 20);              // Botón de cierre más pequeño
                labelTitleSize = new Size(192, 20);         // Título más pequeño
                labelMessageSize = new Size(200, 26);       // Mensaje más pequeño
                
                // Fuentes más pequeñas
                closeFont = new Font("Arial", 10, FontStyle.Bold);
                titleFont = new Font("Segoe UI", 10, FontStyle.Bold);
                messageFont = new Font("Segoe UI", 8);
                
                // Posiciones ajustadas
                closeButtonLoc = new Point(this.Width - 27, 2);      // Más cerca de la esquina
                titleLoc = new Point(2, 2);                        // Más cerca de la esquina
                messageLoc = new Point(2, 27);                     // Debajo del título
            }

            mainPanel = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = GetBackgroundColor(type),
                Padding = new Padding(5)
            };

            var btnClose = new Button
            {
                Text = "✕",
                Font = closeFont,
                ForeColor = GetTextColor(type),
                BackColor = Color.Transparent,
                FlatStyle = FlatStyle.Flat,
                Size = buttonSize,
                Location = closeButtonLoc,
                Cursor = Cursors.Hand,
                TextAlign = ContentAlignment.MiddleCenter
            };
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
            btnClose.Click += (s, e) => CloseToast();

            lblTitle = new Label
            {
                Text = title,
                Font = titleFont,
                ForeColor = GetTextColor(type),
                Location = titleLoc,
                Size = labelTitleSize,
                TextAlign = ContentAlignment.MiddleLeft,
                Cursor = Cursors.Hand // Cursor de mano para indicar que es clickeable
            };
            
            // Añadir evento de clic al título
            lblTitle.Click += (s, e) => {
                // Ejecutar la acción de click si existe
                messageClickAction?.Invoke(Name, CurrentMessage, CurrentType);
                // Closing starts only after the action returns, so an action that throws leaves
                // the toast open.
                CloseToast(); // Cerrar después de ejecutar la acción
            };

            lblMessage = new Label
            {
                Text = message,
                Font = messageFont,
                ForeColor = GetTextColor(type),
                Location = messageLoc,
                Size = labelMessageSize,
                BorderStyle = BorderStyle.None,
                BackColor = GetBackgroundColor(type),
                Cursor = Cursors.Hand // Cursor de mano para indicar que es clickeable
            };
            
            // También añadir evento de clic al mensaje
            lblMessage.Click += (s, e) => {
                // Ejecutar la acción de click si existe
                messageClickAction?.Invoke(Name, CurrentMessage, CurrentType);
                CloseToast(); // Cerrar después de ejecutar la acción
            };

            mainPanel.Controls.AddRange(new Control[] { btnClose, lblTitle, lblMessage });
            
            // Solo añadir botón de remisión si es mini
            if (esMini)
            {
                var btnRemision = new Button
                {
                    Text = "A",
                    Font = closeFont,
                    ForeColor = GetTextColor(type),
                    BackColor = Color.Transparent,
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(30, 26),
                    Location = new Point(213, 27),
                    Cursor = Cursors.Hand,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                btnRemision.Click += (s, e) => abrirRemision();
                mainPanel.Controls.Add(btnRemision);
            }
            
            Controls.Add(mainPanel);
        }

        private void abrirRemision()
        {
            var pedido = new Formularios.frmRemision();
            pedido.Show(this);
        }

        // Método para actualizar el contenido de un toast existente
        public void UpdateContent(string newTitle, string newMessage, ToastType newType)
        {
            // Can be called from a worker thread; the call is marshalled to the UI thread before
            // the labels are touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateContent(newTitle, newMessage, newType)));
                return;
            }

            // Guardar valores actuales
            CurrentTitle = newTitle;
            CurrentMessage = newMessage;
            CurrentType = newType;

            // ACTUALIZAR LA INTERFAZ EXISTENTE
            lblTitle.Text = newTitle;
            lblMessage.Text = newMessage;
            // The message label has its own BackColor set at creation and it is not updated here,
            // so after a type change it keeps the old background.
            mainPanel.BackColor = GetBackgroundColor(newType);
            lblTitle.ForeColor = GetTextColor(newType);
            lblMessage.ForeColor = GetTextColor(newType);

            AnimateUpdate(); // Opcional: Animación visual
        }

        private void AnimateUpdate()
        {
            // Five ticks of 50 ms alternate opacity 1.0 and 0.9 for about a quarter second, always
            // ending at 1.0.
            Timer animationTimer = new Timer { Interval = 50 };
            int steps = 5;
            int currentStep = 0;

            animationTimer.Tick += (s, e) =>
            {
                currentStep++;
                // Efecto de pulso sutil
                if (currentStep % 2 == 0)
                    Opacity = 0.9f;
                else
                    Opacity = 1.0;

                if (currentStep >= steps)
                {
                    animationTimer.Stop();
                    Opacity = 1.0;
                }
            };

            animationTimer.Start();
        }

        /// <summary>
        /// Warning is the only type drawn on orange, which is why GetTextColor switches to black
        /// text for it alone.
        /// </summary>
        private Color GetBackgroundColor(ToastType type) => type switch
        {
            ToastType.Success => Color.FromArgb(46, 125, 50),      // Verde
            ToastType.Error => Color.FromArgb(211, 47, 47),        // Rojo/Anaranjado
            ToastType.Warning => Color.FromArgb(237, 108, 2),      // Amarillo/Naranja
            ToastType.Info => Color.FromArgb(21, 101, 192),        // Azul oscuro
            _ => Color.FromArgb(33, 33, 33)
        };

        private Color GetTextColor(ToastType type) => type == ToastType.Warning ? Color.Black : Color.White;

        // Cuando se muestra el toast, se ubica en TargetLocation (relativa al parent) y se anima
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Establece la posición absoluta del toast según el parent y TargetLocation
            if (!TargetLocation.IsEmpty && ParentForm != null)
            {
                // TargetLocation is relative to the parent's outer corner, so the parent's
                // Left/Top are added here; an empty point (0,0) leaves the location set by the
                // caller.
                Location = new Point(ParentForm.Left + TargetLocation.X, ParentForm.Top + TargetLocation.Y);
            }
            AnimateShow();

            // Iniciar el timer de auto-cierre después de que el toast sea visible
            if (autoClose)
            {
                // The auto-close timer may also be started by the Shown handler from
                // SetupAutoCloseTimer; this delayed Start on an already running timer keeps it
                // running.
                Timer delayTimer = new Timer { Interval = 100 }; // Delay de 100ms para que la animación se complete
                delayTimer.Tick += (s, ev) => {
                    delayTimer.Stop();
                    autoCloseTimer?.Start();
                };
                delayTimer.Start();
            }
        }

        private void SetupEvents()
        {
            // Clicking the form background closes it, and OnClick below also calls CloseToast, so
            // a single click starts two fade-out timers.
            Click += (s, e) => CloseToast();
            FormClosing += (s, e) =>
            {
                // Raised for every close, whether from fade-out, owner closing or the system, so
                // the manager's list is always cleaned up.
                ToastClosed?.Invoke(this, EventArgs.Empty);
            };
        }
        #endregion

        #region Manejo de movimiento y animaciones

        // Mueve el toast a su ubicación objetivo. Se asume que el Location pasado es relativo al parent.
        public void MoveTo(Point location)
        {
            if (ParentForm != null && !ParentForm.IsDisposed)
            {
                Point absoluteLocation = new Point(ParentForm.Left + location.X, ParentForm.Top + location.Y);
                // A hidden toast, or one already in place, is placed directly with no animation.
                if (Visible && Location != absoluteLocation)
                {
                    Timer moveTimer = new Timer { Interval = 10 };
                    Point start = this.Location;
                    int steps = 15;
                    int currentStep = 0;

                    moveTimer.Tick += (s, e) =>
                    {
                        currentStep++;
                        float progress = (float)currentStep / steps;
                        // Smoothstep curve 3p² - 2p³: at step 5 of 15, p = 0.333 eases to 0.259,
                        // so motion starts and ends slowly.
                        progress = progress * progress * (3 - 2 * progress);
                        int newX = (int)(start.X + (absoluteLocation.X - start.X) * progress);
                        int newY = (int)(start.Y + (absoluteLocation.Y - start.Y) * progress);
                        this.Location = new Point(newX, newY);
                        if (currentStep >= steps)
                        {
                            moveTimer.Stop();
                            // Snaps to the exact target so integer truncation in the steps leaves
                            // no offset.
                            this.Location = absoluteLocation;
                        }
                    };
                    moveTimer.Start();
                }
                else
                {
                    this.Location = absoluteLocation;
                }
            }
        }

        private Timer fadeTimer;

        private void AnimateShow()
        {
            Opacity = 0;
            fadeTimer = new Timer { Interval = 20 };
            fadeTimer.Tick += (s, e) =>
            {
                if (this.IsDisposed)
                {
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                }
                else if (Opacity < 1)
                {
                    // Steps of 0.05 every 20 ms reach full opacity in about 20 ticks, roughly 0.4
                    // s.
                    Opacity = Math.Min(1, Opacity + 0.05);
                }
                else
                {
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                    fadeTimer = null;
                }
            };

            fadeTimer.Start();
        }

        /// <summary>
        /// Stops the fade-in timer so it does not tick against a form being closed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Detener y liberar el timer antes de cerrar
            if (fadeTimer != null)
            {
                fadeTimer.Stop();
                fadeTimer.Dispose();
                fadeTimer = null;
            }

            base.OnFormClosing(e);
        }

        public void CloseToast()
        {
            // Detener el timer de auto-cierre cuando se cierra manualmente
            autoCloseTimer?.Stop();
            
            Timer fadeOutTimer = new Timer { Interval = 20 };
            fadeOutTimer.Tick += (s, e) =>
            {
                // Fade-out mirrors the fade-in: about 0.4 s before Close runs.
                if (Opacity > 0) Opacity -= 0.05;
                else
                {
                    fadeOutTimer.Stop();
                    Close();
                }
            };
            fadeOutTimer.Start();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            CloseToast();
        }
        #endregion

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ToastForm
            // 
            ClientSize = new Size(284, 261);
            Name = "ToastForm";
            ResumeLayout(false);
        }
    }
}
