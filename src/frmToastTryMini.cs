/*
 * Shows a compact 250 by 60 borderless toast with a title, a message and a colour chosen by
 * ToastType, and fades it out when clicked. The three-argument constructor sizes the window,
 * builds the controls in code and then attaches the handlers, in that order. The parameterless
 * constructor uses the designer layout, which adds btnAceptar, and attaches events on Load.
 * CloseToast fades the window on a timer before closing it, and ToastClosed is raised from
 * FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Presentation.MensajesToast;

namespace Presentation.Formularios
{
    public partial class frmToastTryMini : Form
    {
        // Constantes para tamańo y estilos
        private const int TOAST_WIDTH = 250;

        private const int TOAST_HEIGHT = 60;
        /// <summary>
        /// Assigned by the designer in the parameterless path and by SetupControls in the
        /// three-argument path.
        /// </summary>
        private Panel mainPanel;
        private Button btnClose;
        /// <summary>
        /// Never assigned in the three-argument path, because SetupControls declares a local with
        /// the same name; the same holds for txtMessage.
        /// </summary>
        private Label lblTitle;
        private Label txtMessage;
        /// <summary>
        /// Exists only in the designer layout; the three-argument path never creates it.
        /// </summary>
        private Button btnAceptar;
        private string toastTitle;
        private string toastMessage;
        /// <summary>
        /// Picks the colours in SetupControls; it is not set in the parameterless path.
        /// </summary>
        private ToastType toastType;
        public event EventHandler ToastClosed;

        public frmToastTryMini()
        {
            // Designer layout only; events are attached when Load runs frmToastTry_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Takes title, message and type and sets the window up with them.
        /// </summary>
        public frmToastTryMini(string title, string message, ToastType type)
        {
            // InitializeComponent is not called in this path, so the designer controls and the
            // Load handler are not created.
            toastTitle = title;
            toastMessage = message;
            toastType = type;
            // The size must come first because SetupControls reads this.Width, and SetupEvents
            // needs the btnClose built by SetupControls.
            InitializeForm();
            SetupControls();
            SetupEvents();
        }

        /// <summary>
        /// A click on the form, on its direct children or on the close button starts the fade-out.
        /// </summary>
        private void SetupEvents()
        {
            // Cierre al hacer clic en cualquier parte
            Click += (s, e) => CloseToast();
            // Only direct children are visited, which is mainPanel in either path; controls inside
            // the panel are not reached.
            foreach (Control control in Controls)
            {
                control.Click += (s, e) => CloseToast();
            }

            // Eventos de los botones
            btnClose.Click += (s, e) => CloseToast();

            // Runs on any close; with no subscribers the null-conditional call does nothing.
            FormClosing += (s, e) =>
            {
                // Notificar que se cerró
                ToastClosed?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// The local lblTitle and txtMessage shadow the fields of the same names.
        /// </summary>
        private void SetupControls()
        {
            // Panel principal
            mainPanel = new Panel()
            {
                Dock = DockStyle.Fill,
                BackColor = GetBackgroundColor(toastType)
            };

            // Botón cerrar (X)
            btnClose = new Button()
            {
                Text = "✕",
                Font = new Font("Arial", 14F, FontStyle.Bold),
                ForeColor = Color.White,
                BackColor = Color.Transparent,
                FlatStyle = FlatStyle.Flat,
                Size = new Size(30, 30),
                Location = new Point(this.Width - 45, 5),
                Cursor = Cursors.Hand,
                TextAlign = ContentAlignment.MiddleCenter
            };
            // The initializer above placed the 30-pixel button at this.Width - 45, which is x =
            // 205 for the 250-pixel width set by InitializeForm.
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
            btnClose.Click += (s, e) => CloseToast();

            // Titulo
            Label lblTitle = new Label()
            {
                Text = toastTitle,
                Font = new Font("Segoe UI", 11F, FontStyle.Bold),
                ForeColor = GetTextColor(toastType),
                Location = new Point(10, 10),
                Size = new Size(280, 25),
                TextAlign = ContentAlignment.MiddleLeft
            };

            // Mensaje
            var txtMessage = new TextBox()
            {
                Text = toastMessage,
                Font = new Font("Segoe UI", 9F),
                ForeColor = GetTextColor(toastType),
                Location = new Point(10, 40),
                Size = new Size(280, 45),
                BorderStyle = BorderStyle.None,
                BackColor = GetBackgroundColor(toastType),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
            };

            // Agregar controles al panel
            mainPanel.Controls.AddRange(new Control[] { btnClose, lblTitle, txtMessage });
            // Docked to fill, so the panel colour covers the whole window.
            this.Controls.Add(mainPanel);
        }

        private Color GetTextColor(ToastType type)
        {
            // Black text only for Warning's orange background; all other values get white.
            return type == ToastType.Warning ? Color.Black : Color.White;
        }

        private Color GetBackgroundColor(ToastType type)
        {
            // Values without an arm of their own get dark grey (33, 33, 33).
            return type switch
            {
                ToastType.Success => Color.FromArgb(46, 125, 50),    // #2E7D32
                ToastType.Error => Color.FromArgb(211, 47, 47),      // #D32F2F
                ToastType.Warning => Color.FromArgb(237, 108, 2),    // #ED6C02
                ToastType.Info => Color.FromArgb(21, 101, 192),      // #1565C0
                _ => Color.FromArgb(33, 33, 33)                      // #212121
            };
        }

        /// <summary>
        /// A new timer is created on each call; Close runs only after Opacity reaches zero.
        /// </summary>
        private void CloseToast()
        {
            // Timer para animación de cierre
            Timer fadeOutTimer = new Timer
            {
                Interval = 20
            };
            fadeOutTimer.Tick += (s, e) =>
            {
                // From 1.0 at 0.05 per 20 ms tick, about 20 ticks, roughly 400 ms, reach zero
                // before the else branch runs.
                if (this.Opacity > 0)
                    this.Opacity -= 0.05;
                else
                {
                    // Stopping before Close keeps further ticks from running on the closed form.
                    fadeOutTimer.Stop();
                    this.Close();
                }
            };
            fadeOutTimer.Start();
        }

        /// <summary>
        /// TOAST_WIDTH 250 and TOAST_HEIGHT 60 become the size that the close button position is
        /// computed from.
        /// </summary>
        private void InitializeForm()
        {
            // Configuración básica del form
            this.Size = new Size(TOAST_WIDTH, TOAST_HEIGHT);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
        }

        private void frmToastTry_Load(object sender, EventArgs e)
        {
            // Reached only through the designer's Load wiring, so it uses the designer's btnClose.
            SetupEvents();
        }
    }
}
