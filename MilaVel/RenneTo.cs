namespace MilaVel
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ICTest;

    /// <summary>
    /// Marks Click as the default event, so double-clicking the control in the designer wires this
    /// Click.
    /// </summary>
    [DefaultEvent("Click")]
    public class RenneTo : UserControl
    {
        /// <summary>
        ///     Event raised when we detect a mouse/touch down event on top of our button.
        /// </summary>
        public event EventHandler Click = null;

        /// <summary>
        ///     Sets the image we will show when in a non-interacting mode.
        /// </summary>
        public Image ImageNormal
        {
            set
            {
                if (value != null)
                {
                    // The control takes on the size of the normal image, so the text rectangle and
                    // any blank fallback bitmap match it.
                    Size = value.Size;                    
                }

                m_imgNormal = value;
                // The image and text are redrawn right away; a null image draws the text on a
                // blank bitmap the size of the control.
                this.Draw_Image(value);
            }

            get
            {
                return m_imgNormal;
            }
        }
        private Image m_imgNormal;

        /// <summary>
        ///     Sets the image we will show when in interacting mode.
        /// </summary>
        public Image ImagePushed
        {
            set
            {
                m_imgPushed = value;
            }

            get
            {
                return m_imgPushed;
            }
        }
        private Image m_imgPushed;

        /// <summary>
        ///     Sets the image to be used for an inactive control.
        /// </summary>
        public Image ImageDisabled
        {
            set
            {
                m_imgDisabled = value;
            }

            get
            {
                return m_imgDisabled;
            }
        }
        private Image m_imgDisabled;

        private Image m_imgSetImage;

        /// <summary>
        ///     Enables or disables the button.
        /// </summary>
        public bool Enabled
        {
            set
            {
                m_isEnabled = value;

                if (!m_isEnabled)
                {
                    // With no disabled image set, the previous image stays on screen; only the
                    // flag changes.
                    if (m_imgDisabled != null)
                    {
                        this.Draw_Image(m_imgDisabled);
                    }
                }
                else
                {
                    // Re-enabling always returns to the normal image, even if it was pressed when
                    // disabled.
                    this.Draw_Image(m_imgNormal);
                }

            }

            get
            {
                return m_isEnabled;
            }
        }
        private bool m_isEnabled = true;

        /// <summary>
        ///     Sets the padding.
        /// </summary>
        public System.Windows.Forms.Padding Padding
        {
            set
            {
                this.m_padding = value;
            }

            get
            {
                return m_padding;
            }
        }
        private Padding m_padding;

        /// <summary>
        ///     Sets the text used in graphics.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            set
            {
                m_strText = value;

                // Retrieve the image.
                Image imgSetImage = Enabled ? this.ImageNormal : this.ImageDisabled;

                // The text is baked into the background bitmap, so every text change must redraw
                // the current state's image.
                Draw_Image(imgSetImage);
            }

            get
            {
                // Like every Control's text, never null: Mono's window creation reads it as the
                // caption and fails on null.
                return m_strText ?? string.Empty;
            }
        }
        private string m_strText;

        /// <summary>
        ///     Sets the font to be used.
        /// </summary>
        public override Font Font
        {
            set
            {
                m_font = value;
                // Also passed to the base so inherited font behaviour stays in step with the font
                // used for drawing.
                base.Font = m_font;

                Invalidate();

                Image imgSetImage = Enabled ? ImageNormal : ImageDisabled;

                Draw_Image(imgSetImage);
            }

            get
            {
                return m_font;
            }
        }
        private Font m_font;

        /// <summary>
        ///     Sets the Color
        /// </summary>
        public override Color ForeColor
        {
            set
            {
                m_foreColor = value;
                base.ForeColor = m_foreColor;

                Invalidate();

                // A disabled button without a disabled image redraws onto a blank bitmap here.
                Image imgSetImage = Enabled ? this.ImageNormal : this.ImageDisabled;

                Draw_Image(imgSetImage);
            }

            get
            {
                return m_foreColor;
            }
        }
        private Color m_foreColor;

        /// <summary>
        ///     Constructs a new RenneTo
        /// </summary>
        public RenneTo() : base()
        {
            // Seeds the fields from the base values so drawing, and the font scaling that
            // InitializeComponent's layout may run, have a font and colour before either property
            // is set.
            m_font = base.Font;
            m_foreColor = base.ForeColor;

            this.InitializeComponent();

            // Set after InitializeComponent, which turns on font scaling; turning it off keeps the
            // size taken from the images.
            this.AutoScaleMode = AutoScaleMode.None;

            // StandardClick lets the base control raise MouseClick, which is routed to the Click
            // event.
            SetStyle(ControlStyles.StandardClick, true);
        }

        /// <summary>
        ///     Handle pointer events to simulate button click events.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (int) Win32.WM.WM_POINTERUPDATE:
                case (int) Win32.WM.WM_POINTERDOWN:
                case (int) Win32.WM.WM_POINTERUP:
                // The pointer-capture-changed message goes to this switch but matches no action
                // below, so it never reaches the base.
                case 0x024C: // WM_POINTERCAPTURECHANGED
                    break;
                default:
                    // Every message other than the pointer ones goes through normal Windows Forms
                    // handling.
                    base.WndProc(ref m);
                    return;
            }

            // Pointer messages are turned into left-button mouse arguments at the pointer's client
            // position, so touch and mouse share one path.
            int pointerId = Win32.GET_POINTER_ID(m.WParam);
            Win32.POINTER_INFO pointerInfo = new Win32.POINTER_INFO();

            if (!Win32.GetPointerInfo(pointerId, ref pointerInfo))
            {
                Win32.CheckLastError();
            }

            System.Drawing.Point clientPoint = this.PointToClient(pointerInfo.PtPixelLocation.ToPoint());
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, clientPoint.X, clientPoint.Y, 0);

            switch (m.Msg)
            {
                case (int)Win32.WM.WM_POINTERDOWN:
                    Button_MouseDown(this, e);
                    break;
                case (int)Win32.WM.WM_POINTERUP:
                    Button_MouseUp(this, e);
                    // On pointer up, release and click are handled together, so a touch raises
                    // Click without a separate click message.
                    RenneTo_MouseClick(this, e);
                    break;
            }
        }

        /// <summary>
        ///     Sets the tool tip.
        /// </summary>
        public void SetToolTip(string strText)
        {
            this.toolTip1.SetToolTip(this, strText);
        }

        /// <summary>
        ///     Enters pushed state.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_isEnabled)
            {
                // This flag makes the next draw nudge the text one pixel down and right, and that
                // draw clears it, so the offset shows only in the pushed image.
                m_blPush = true;

                this.Draw_Image(m_imgPushed);
            }
        }

        /// <summary>
        ///     Returns to normal state.
        /// </summary>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isEnabled)
            {
                this.Draw_Image(m_imgNormal);
            }
        }

        /// <summary>
        ///     Draws the current image and text state.
        /// </summary>
        private void Draw_Image(Image imgSetImage)
        {
            m_imgSetImage = imgSetImage;

            Bitmap backBitmap;

            if (imgSetImage != null)
            {
                // The source image is copied, so the text is drawn onto the copy and the stored
                // image is left as it is.
                backBitmap = new Bitmap(imgSetImage);
            }
            else
            {
                backBitmap = new Bitmap(Width, Height);
            }

            try
            {
                Graphics graphics = Graphics.FromImage(backBitmap);

                StringFormat stringFormat = new StringFormat();

                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Center;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // The text is centred in this rectangle, which is moved right and down by the left
                // and top padding.
                Rectangle textRect = new Rectangle(m_padding.Left, m_padding.Top, Width - m_padding.Left, Height);

                if (m_blPush)
                {
                    textRect = new Rectangle(m_padding.Left + 1, m_padding.Top + 1, Width - m_padding.Left, Height);
                    m_blPush = false;
                }

                // A disabled button draws its text in the same colour at alpha 100 of 255, so it
                // looks faded.
                Color drawColor = m_isEnabled ? m_foreColor : Color.FromArgb(100, m_foreColor.R, m_foreColor.G, m_foreColor.B);

                using (SolidBrush brush = new SolidBrush(drawColor))
                {
                    graphics.DrawString(m_strText,
                        m_font,
                        brush,
                        textRect,
                        stringFormat);
                }
                stringFormat.Dispose();

                // The result is shown as the background image; the paint handler draws nothing
                // itself. The bitmap it replaces is released.
                Image oldBitmap = BackgroundImage;
                BackgroundImage = backBitmap;
                if (oldBitmap != null) oldBitmap.Dispose();

                graphics.Dispose();

                return;
            }
            catch (NullReferenceException nullReferenceException)
            {
                Console.WriteLine(nullReferenceException.Message);
            }
        }

        /// <summary>
        ///     Handles window resize events.
        /// </summary>
        private void RenneTo_Resize(object sender, EventArgs e)
        {
            // Resizing redraws the last image, so a blank fallback bitmap is rebuilt at the new
            // size.
            Draw_Image(m_imgSetImage);
        }

        /// <summary>
        ///     Handles window load events.
        /// </summary>
        private void RenneTo_Load(object sender, EventArgs e)
        {
            Draw_Image(m_imgSetImage);
        }

        /// <summary>
        ///     Handles mouse click events.
        /// </summary>
        private void RenneTo_MouseClick(object sender, MouseEventArgs e)
        {
            // Click is raised only while enabled and only if a handler is attached.
            if (m_isEnabled)
            {
                if (Click != null)
                    Click(sender, e);
            }
        }

        /// <summary>
        ///     Handles paint events.
        /// </summary>
        private void RenneTo_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        ///     Remember to dispose of objects when we are done.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip that was created in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Private function we use to set up the resources for this component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // RenneTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "RenneTo";
            this.Size = new System.Drawing.Size(200, 60);
            this.Load += new System.EventHandler(this.RenneTo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RenneTo_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RenneTo_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.Resize += new System.EventHandler(this.RenneTo_Resize);
            this.ResumeLayout(false);

        }

        private bool m_blPush = false;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
    }
}
