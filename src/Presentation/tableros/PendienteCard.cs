/*
 * Renders one pending item as a fixed 280×154 clickable card with three stacked sections: a
 * colored header (icon, title, priority badge, client strip), a body (read-only description, date,
 * assignee) and a footer with up to three buttons. The constructor stores the item and SetupCard
 * builds every child control once, so the item's fields are read only at construction. Title and
 * button clicks do no work themselves. They raise OmitirClicked, AgregarCodigo, VerPedido or
 * VerReporte, carrying the same item in PendienteCardEventArgs, and the hosting form decides what
 * happens, including removing the card.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.tableros
{
    public class PendienteCard : Panel
    {
        /// <summary>
        /// Item whose fields fill the labels and which every raised event hands back to the
        /// subscriber.
        /// </summary>
        private Pendiente pendiente;
        private Timer hoverTimer;

        /// <summary>
        /// Each setter calls Invalidate so the panel is asked to repaint after the value changes.
        /// </summary>
        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get => borderWidth;
            set { borderWidth = value; Invalidate(); }
        }

        private Color borderColor = Color.Silver;
        private int borderWidth = 1;

        /// <summary>
        /// Size is set before SetupCard because child positions are computed from Width and Height,
        /// e.g. the footer top is Height - 40 = 114 and the priority badge sits at Width - 75 =
        /// 205.
        /// </summary>
        public PendienteCard(Pendiente pendiente)
        {
            this.pendiente = pendiente;
            this.Size = new Size(280, 154);
            this.Margin = new Padding(10);
            this.Cursor = Cursors.Hand;
            SetupCard();
        }

        /// <summary>
        /// Builds header, body and footer, whose vertical ranges do not overlap: header 0–43, body
        /// 45–110, footer 114–154.
        /// </summary>
        private void SetupCard()
        {
            // Establecer color de fondo según tipo de pendiente
            this.BackColor = GetCardColor();
            this.BorderStyle = BorderStyle.FixedSingle;

            // Encabezado con ícono y tipo
            var headerPanel = new Panel
            {
                Size = new Size(this.Width, 43),
                Location = new Point(0, 0),
                BackColor = GetHeaderColor(),
                Padding = new Padding(10, 0, 10, 0)
            };

            // The glyph depends on the item's Tipo through GetIcon; the emoji font lets it render
            // as a pictograph.
            var iconLabel = new Label
            {
                Text = GetIcon(),
                Font = new Font("Segoe UI Emoji", 14),
                Location = new Point(10, 0),
                Size = new Size(28, 28),
                TextAlign = ContentAlignment.MiddleCenter
            };

            var tituloLabel = new Label
            {
                Text = pendiente.Titulo,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                Location = new Point(45, 5),
                Size = new Size(150, 20),
                ForeColor = Color.White
            };
            // Only TALLER cards make the title clickable, raising VerReporte; on every other type
            // the title raises nothing.
            if (pendiente.Tipo == "TALLER")
            {
                tituloLabel.Click += (s, e) =>
                {
                    VerReporte?.Invoke(this, new PendienteCardEventArgs { Pendiente = pendiente });
                };
            }

            // Shown only when the priority's underlying enum value is not zero; its text is the
            // upper-cased enum name and its color comes from GetPrioridadColor.
            var prioridadLabel = new Label
            {
                Text = GetPrioridadText(),
                Font = new Font("Segoe UI", 8, FontStyle.Bold),
                Location = new Point(this.Width - 75, 5),
                Size = new Size(70, 20),
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                BackColor = GetPrioridadColor(),
                Visible = pendiente.Prioridad != 0
            };

            // A null client becomes an empty string; the strip fills the header's bottom 15 pixels
            // (y 28–43) under the icon and title.
            var clienteLabel = new Label
            {
                Text = pendiente.Cliente ?? "",
                Font = new Font("Segoe UI", 8, FontStyle.Bold),
                Location = new Point(0, 28),
                Size = new Size(this.Width - 1, 15),
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                BackColor = Color.Black
            };

            headerPanel.Controls.AddRange(new Control[] { iconLabel, tituloLabel, prioridadLabel, clienteLabel });

            // Cuerpo
            var contentPanel = new Panel
            {
                Size = new Size(this.Width - 20, 65),
                Location = new Point(10, 45),
                BackColor = Color.Transparent,
                BorderStyle = BorderStyle.None
            };
            // A borderless read-only multiline TextBox, rather than a Label, so long descriptions
            // wrap inside 48 pixels. TabStop false keeps it out of keyboard focus order, and its
            // background matches GetCardColor so it blends into the card.
            var descripcionLabel = new TextBox
            {
                Text = pendiente.Descripcion,
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = GetCardColor(),
                Font = new Font("Segoe UI", 11),
                Size = new Size(contentPanel.Width, 48),
                Location = new Point(0, 0),
                ForeColor = Color.FromArgb(60, 60, 60),
                TabStop = false
            };

            // A null FechaLimite shows "Sin fecha límite"; otherwise the date is printed as
            // day/month/year.
            var fechaLabel = new Label
            {
                Text = $"⏰ {pendiente.FechaLimite?.ToString("dd/MM/yyyy") ?? "Sin fecha límite"}",
                Font = new Font("Segoe UI", 8, FontStyle.Bold),
                Location = new Point(0, 50),
                Size = new Size(130, 15),
                ForeColor = Color.FromArgb(100, 100, 100)
            };

            // On the 280-wide card x is 140, so the 120-wide label ends at 260, the content
            // panel's right edge, with its text right-aligned against that edge.
            var responsableLabel = new Label
            {
                Text = $"👤 {pendiente.AsignadoA}",
                Font = new Font("Segoe UI", 8, FontStyle.Bold),
                Location = new Point(this.Width - 140, 50),
                Size = new Size(120, 15),
                TextAlign = ContentAlignment.MiddleRight,
                ForeColor = Color.FromArgb(100, 100, 100)
            };

            contentPanel.Controls.AddRange(new Control[] { descripcionLabel, fechaLabel, responsableLabel });

            // Pie con botones
            var footerPanel = new Panel
            {
                Size = new Size(this.Width, 40),
                Location = new Point(0, this.Height - 40),
                BackColor = Color.FromArgb(250, 250, 250),
                BorderStyle = BorderStyle.FixedSingle
            };
            // Hidden by default for TRANSFERENCIA and TALLER and visible for every other type;
            // whatever its caption, a click raises AgregarCodigo.
            var btnCompletar = new Button
            {
                Text = "✅ Agregar",
                Size = new Size(80, 28),
                Location = new Point(10, 6),
                Font = new Font("Segoe UI", 9),
                BackColor = Color.FromArgb(46, 204, 113),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Visible = pendiente.Tipo != "TRANSFERENCIA" && pendiente.Tipo != "TALLER"
            };
            // A non-blank urlMaps overrides that default for any type: the button becomes visible,
            // is relabeled as a Maps button and narrowed to 58 pixels, yet still raises
            // AgregarCodigo, so the host must tell the two uses apart.
            if (pendiente.urlMaps != null && pendiente.urlMaps.Trim().Length > 0)
            {
                btnCompletar.Visible = true;
                btnCompletar.Text = "📍Maps";
                btnCompletar.Size = new Size(58, 28);
            }
            btnCompletar.FlatAppearance.BorderSize = 0;
            btnCompletar.Click += (s, e) => AgregarCodigo?.Invoke(this, new PendienteCardEventArgs { Pendiente = pendiente });

            // The caption comes from the item's textoVer. For TALLER the button spans 73–193, next
            // to the narrowed 10–68 Maps button; otherwise it spans 97–193, after the 10–90
            // Agregar button. Both layouts end at 193, leaving room for the omit button at
            // 200–270.
            var btnVerDetalle = new Button
            {
                Text = pendiente.textoVer,
                Size = pendiente.Tipo == "TALLER" ? new Size(120, 28) : new Size(96, 28),
                Location = pendiente.Tipo == "TALLER" ? new Point(73, 6) : new Point(97, 6),
                Font = new Font("Segoe UI", 9),
                BackColor = Color.FromArgb(32, 178, 170),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand
            };
            btnVerDetalle.FlatAppearance.BorderSize = 0;
            btnVerDetalle.Click += (s, e) => VerPedido?.Invoke(this, new PendienteCardEventArgs { Pendiente = pendiente });

            var btnOmitir = new Button
            {
                Text = "🚫 Omitir",
                Size = new Size(70, 28),
                Location = new Point(this.Width - 80, 6),
                Font = new Font("Segoe UI", 9),
                BackColor = Color.FromArgb(52, 152, 219),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand
            };
            btnOmitir.FlatAppearance.BorderSize = 0;
            btnOmitir.Click += (s, e) => OmitirClicked?.Invoke(this, new PendienteCardEventArgs { Pendiente = pendiente });

            footerPanel.Controls.AddRange(new Control[] { btnCompletar, btnVerDetalle, btnOmitir });

            // Adding the sections to the card's Controls is what puts them on screen; the card
            // keeps no other reference to the child controls.
            this.Controls.AddRange(new Control[] { headerPanel, contentPanel, footerPanel });
        }

        /// <summary>
        /// Lifts the card 2 pixels and darkens its border while the pointer is over it. On leave it
        /// restores the silver border but moves the card back down only when it still has a parent.
        /// </summary>
        private void SetupHoverEffect()
        {
            bool isHovering = false;

            this.MouseEnter += (s, e) =>
            {
                isHovering = true;
                this.BorderStyle = BorderStyle.FixedSingle;
                this.BorderColor = Color.FromArgb(100, 100, 100);
                this.Location = new Point(this.Location.X, this.Location.Y - 2);
            };

            this.MouseLeave += (s, e) =>
            {
                isHovering = false;
                this.BorderStyle = BorderStyle.FixedSingle;
                this.BorderColor = Color.Silver;
                if (this.Parent != null)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y + 2);
                }
            };
        }

        /// <summary>
        /// The same color is used for the card and for the description box background, so changing
        /// it here keeps the two matched.
        /// </summary>
        private Color GetCardColor() => Color.White;

        /// <summary>
        /// Maps Tipo to a header color; PAGO and TRANSFERENCIA share one color, and TALLER shares
        /// its color with every unlisted type.
        /// </summary>
        private Color GetHeaderColor()
        {
            switch (pendiente.Tipo)
            {
                case "REMISION": return Color.FromArgb(52, 152, 219);
                case "FACTURA": return Color.FromArgb(155, 89, 182);
                case "PAGO": return Color.FromArgb(46, 204, 113);
                case "TRANSFERENCIA": return Color.FromArgb(46, 204, 113);
                case "SOPORTE": return Color.FromArgb(241, 196, 15);
                case "TALLER": return Color.FromArgb(149, 165, 166);
                default: return Color.FromArgb(149, 165, 166);
            }
        }

        /// <summary>
        /// Maps priority to the badge color; Baja and any unlisted value share one color.
        /// </summary>
        private Color GetPrioridadColor()
        {
            switch (pendiente.Prioridad)
            {
                case Common.ValueObjects.Prioridad.Urgente: return Color.FromArgb(231, 76, 60);
                case Common.ValueObjects.Prioridad.Alta: return Color.FromArgb(230, 126, 34);
                case Common.ValueObjects.Prioridad.Media: return Color.FromArgb(241, 196, 15);
                case Common.ValueObjects.Prioridad.Baja: return Color.FromArgb(46, 204, 113);
                default: return Color.FromArgb(46, 204, 113);
            }
        }

        /// <summary>
        /// SOPORTE and TALLER share the tool glyph followed by U+FE0F, which asks for emoji
        /// presentation; TRANSFERENCIA and unlisted types get the default pin.
        /// </summary>
        private string GetIcon()
        {
            switch (pendiente.Tipo)
            {
                case "REMISION": return "📄";
                case "FACTURA": return "🧾";
                case "PAGO": return "💰";
                case "SOPORTE": return "🛠\uFE0F";
                case "TALLER": return "🛠\uFE0F";
                default: return "📌";
            }
        }

        /// <summary>
        /// Upper-cases the enum member name, e.g. Prioridad.Urgente yields "URGENTE".
        /// </summary>
        private string GetPrioridadText() => pendiente.Prioridad.ToString().ToUpper();

        /// <summary>
        /// Payload of all four card events, carrying the card's own item.
        /// </summary>
        public class PendienteCardEventArgs : EventArgs
        {
            public Pendiente Pendiente { get; set; }
        }

        /// <summary>
        /// In every event the sender is this card, which lets the host remove the exact card that
        /// was clicked.
        /// </summary>
        public event EventHandler<PendienteCardEventArgs> OmitirClicked;
        public event EventHandler<PendienteCardEventArgs> AgregarCodigo;
        public event EventHandler<PendienteCardEventArgs> VerPedido;
        public event EventHandler<PendienteCardEventArgs> VerReporte;
    }
}
