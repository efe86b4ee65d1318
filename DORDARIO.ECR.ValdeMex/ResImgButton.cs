/*
 * A Button subclass that paints one of five caller-supplied images depending on its state, falling
 * back to the normal image when the state's image is unset. The mouse and key overrides keep flags
 * that feed Pushed and MouseOvered, and each one invalidates the control so OnPaint runs again and
 * picks the new image. Setting the normal image, and every paint, resizes the button to the image
 * height scaled by screen DPI over 96, with the width keeping the image's aspect ratio. With no
 * image, it fills BackColor or, when BackColor is Transparent, repaints the parent and the
 * overlapping siblings beneath it. The caption is then drawn on top, placed according to
 * TextAlign.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    /// Class implementing graphic buttons
    /// </summary>
    public class ResImgButton : Button
    {
        #region Member Variables
        // Shared fields
        private Image   _imageDataNormal;            // Normal state image
        /// <summary>
        /// Shown when the control has focus, unless it is disabled or pushed.
        /// </summary>
        private Image   _imageDataSelect;            // Select state image
        private Image   _imageDataHover;             // When mouser over
        private Image   _imageDataClick;             // Click state image
        private Image   _imageDataDisable;           // Disable state image

        /// <summary>
        /// Combined with _isMouseOver in Pushed, so pressing and then dragging off the button shows
        /// it unpressed.
        /// </summary>
        private bool    _isMouseDown = false;
        /// <summary>
        /// A held Space key counts as pushed wherever the mouse is.
        /// </summary>
        private bool    _isSpaceKeyDown = false;
        private bool    _isMouseOver = false;
        /// <summary>
        /// 96 DPI is the baseline at which one image pixel maps to one screen pixel; the scale
        /// factor is the current DPI divided by this.
        /// </summary>
        const float     _baseDPIX    = 96.0F;
        const float     _baseDPIY    = 96.0F;
        public Form     parentForm = null;

        /// <summary>
        /// Flags for the WM_PRINT lParam that ask a window to draw its non-client area, client
        /// area, background and children.
        /// </summary>
        private const uint PRF_NONCLIENT  = 0x00000002;
        private const uint PRF_CLIENT     = 0x00000004;
        private const uint PRF_ERASEBKGND = 0x00000008;
        private const uint PRF_CHILDREN   = 0x00000010;

        #endregion

        #region Public Property

        /// <summary>
        /// Image for normal.     
        /// </summary>
        [DefaultValue((string)null)]
        [Category("表示")]
        [Description("通常の状態のイメージ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDataNormal
        {
            get{ return _imageDataNormal; }
            set
            {
                // Stored before the null check, so assigning null clears the image but keeps the
                // current size.
                _imageDataNormal = value;
                if (_imageDataNormal != null)
                {
                    Size sizImage = _imageDataNormal.Size;
                    Graphics gdiImage = this.CreateGraphics();
                    Size sizButton = new Size();
                    // For example, a 100x40 image at 120 DPI gives a height of 120/96*40 = 50.
                    sizButton.Height = (int)(gdiImage.DpiY/_baseDPIX*sizImage.Height);
                    // The width follows from the scaled height to keep the aspect ratio: 50*100/40
                    // = 125; fractions are truncated by the int cast.
                    sizButton.Width = (int)(sizButton.Height * sizImage.Width / (float)sizImage.Height);
                    this.Size = sizButton;
                    gdiImage.Dispose();
                }
                
                // Repaints so the new image shows at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Image for select.   	               	
        /// </summary>
        [DefaultValue((string)null)]
        [Category("表示")]
        [Description("選択された状態のイメージ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDataSelect
        {
            get { return _imageDataSelect; }
            set
            {
                if (value != null)
                {
                    _imageDataSelect = value;
                }
                else
                {
                    _imageDataSelect = null;
                }
                // Repaints so a change is visible while the button has focus.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Image for hover.
        /// </summary>
        [DefaultValue((string)null)]
        [Category("表示")]
        [Description("マウスが上に来た状態のイメージ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDataHover
        {
            get { return _imageDataHover; }
            // Used only when the button is enabled, not pushed and not focused.
            set { _imageDataHover = value; this.Invalidate(); }
        }

        /// <summary>
        /// Image for clicked.        	               
        /// </summary>
        [DefaultValue((string)null)]
        [Category("表示")]
        [Description("クリックされた状態のイメージ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDataClick
        {
            get { return _imageDataClick; }
            // Shown while Pushed is true, which overrides focus and hover.
            set {_imageDataClick = value; this.Invalidate();}
        }

        /// <summary>
        /// Image for disable.	        
        /// </summary>
        [DefaultValue((string)null)]
        [Category("表示")]
        [Description("無効な状態のイメージ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDataDisable
        {
            get { return _imageDataDisable; }
            // Takes priority over every other state whenever Enabled is false.
            set { _imageDataDisable = value; this.Invalidate(); }
        }

        /// <summary>
        /// Retrieves Mouse over state.
        /// </summary>
        private bool MouseOvered
        {
            // Set only by OnMouseEnter and OnMouseLeave.
            get { return _isMouseOver; }
        }


        #endregion

        #region Win API

        /// <summary>
        /// Used to send WM_PRINT so that sibling controls render into a bitmap.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        #region Private Method

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }

        /// <summary>
        /// Uses the raw image size with no DPI scaling; the next OnPaint rescales it.
        /// </summary>
        protected override void InitLayout()
        {
            if (_imageDataNormal != null)
            {
                Size sizImage = _imageDataNormal.Size;
                this.Size = sizImage;
            }
            base.InitLayout();
        }
        
        /// <summary>
        /// Overide, Paint the image of button.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Recomputed on each paint, so the size follows the DPI of the control's current
            // graphics.
            if (_imageDataNormal != null)
            {
                Size sizImage = _imageDataNormal.Size;
                Graphics gdiImage = this.CreateGraphics();
                Size sizButton = new Size();
                sizButton.Height = (int)(gdiImage.DpiY / _baseDPIX * sizImage.Height);
                sizButton.Width = (int)(sizButton.Height * sizImage.Width / (float)sizImage.Height);
                this.Size = sizButton;
                gdiImage.Dispose();
            }
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Rectangle rcClient = ClientRectangle;
            bool isImagePainted = false;
            Image img = _imageDataNormal;

            // The priority is disabled, then pushed, then focused, then hovered; a button that is
            // both focused and hovered shows the select image.
            if (!Enabled)
            {
                img = _imageDataDisable;
            }
            else if (Pushed)
            {
                img = _imageDataClick;
            }
            else if (this.Focused)
            {
                img = _imageDataSelect;
            }
            else if (MouseOvered)
            {
                img = _imageDataHover;
            }
            // Covers any state whose image was never set.
            if (img == null)
            {
                img = _imageDataNormal;
            }

            if (img != null)
            {
                // Drawn from the top-left corner, not stretched to ClientRectangle.
                g.DrawImage(img, new PointF(0, 0));
                isImagePainted = true;
            }
            else if (this.BackColor != Color.Transparent)
            {
                Brush brs = new SolidBrush(this.BackColor);
                g.FillRectangle(brs, rcClient);
                brs.Dispose();
            }
            else
            {
                // Reached only when no image is available and BackColor is Transparent.
                PaintBackgroundTransparent(e);
            }

            StringFormat sf = new StringFormat();
            // The Top, Bottom and Middle variants of TextAlign map to Near, Far and Center for the
            // vertical position.
            if (TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopRight)
            {
                sf.LineAlignment = StringAlignment.Near;
            }
            else if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight)
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Center;
            }

            // The Left, Right and Center variants map to Near, Far and Center for the horizontal
            // position.
            if (TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft)
            {
                sf.Alignment = StringAlignment.Near;
            }
            else if (TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.BottomRight)
            {
                sf.Alignment = StringAlignment.Far;
            }
            else
            {
                sf.Alignment = StringAlignment.Center;
            }

            // With UseMnemonic, an '&' in Text is drawn as an underline under the next character;
            // otherwise the default StringFormat setting applies.
            if (UseMnemonic)
            {
                sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            }

            SolidBrush stringForeBrush = new SolidBrush(ForeColor);
            // Drawn after the background, so the caption always appears over the image.
            g.DrawString(Text, Font, stringForeBrush, rcClient, sf);
            stringForeBrush.Dispose();
            sf.Dispose();

            // The focus and pressed cues are drawn only without an image, since the state images
            // already show those states.
            if (!isImagePainted)
            {
                if (this.Focused)
                {
                    // Inset by 2 pixels on each side so the dotted rectangle sits inside the edge.
                    Rectangle rectFocus = new Rectangle(2, 2, (this.Width - 4), (this.Height - 4));
                    ControlPaint.DrawFocusRectangle(g, rectFocus);
                }
                if (Pushed)
                {
                    // Width-1 and Height-1 are needed because DrawRectangle also paints the right
                    // and bottom edge pixels.
                    Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    using (Pen pen = new Pen(Color.FromArgb(255, 0, 0, 0), 1.0f))
                    {
                        g.DrawRectangle(pen, rc);
                    }
                }
            }

            // Restores the TextRenderingHint and any other graphics state changed above.
            g.Restore(gs);
        }

        /// <summary>
        /// Renders c into an offscreen bitmap through WM_PRINT, draws it at c's position relative
        /// to this button, then repeats for c's visible children.
        /// </summary>
        private void DrawControl(Control c, PaintEventArgs pevent)
        {
            const int WM_PRINT = 0x0317;
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                using (Graphics g = System.Drawing.Graphics.FromImage(b))
                {
                    IntPtr hdc = g.GetHdc();
                    SendMessage(new HandleRef(c, c.Handle), WM_PRINT, hdc, (IntPtr)(PRF_CHILDREN | PRF_CLIENT | PRF_ERASEBKGND | PRF_NONCLIENT));
                    g.ReleaseHdc(hdc);
                    pevent.Graphics.DrawImage(b, c.Left - this.Left, c.Top - this.Top);
                }
            }

            // Walks the children from the last index to the first, the reverse of their order in
            // Controls.
            for (int i = c.Controls.Count - 1; i >= 0; i--)
            {
                Control child = c.Controls[i];
                if (child.Visible)
                {
                    DrawControl(child, pevent);
                }
            }
        }

        /// <summary>
        /// Shifts the origin by the button's location, so the parent's background and paint land
        /// where they sit under the button, then draws the overlapping siblings.
        /// </summary>
        protected void PaintBackgroundTransparent(PaintEventArgs pevent)
        {
            // Without a parent there is nothing to show through, and the area is left as it is.
            if (Parent == null)
            {
                return;
            }
            Point p = new Point(this.Left, this.Top);
            // For a button at (30,20), the shift is (-30,-20), so the parent's point (30,20) lands
            // at the button's (0,0).
            pevent.Graphics.TranslateTransform(-p.X, -p.Y);
            InvokePaintBackground(this.Parent, pevent);
            InvokePaint(this.Parent, pevent);
            pevent.Graphics.TranslateTransform(p.X, p.Y);
            // Walks from the highest index down and stops at this button, so only siblings with a
            // higher index than it are drawn, starting with the highest.
            for (int i = this.Parent.Controls.Count - 1; i >= 0; i--)
            {
                Control child = this.Parent.Controls[i];
                if (child == this)
                {
                    return;
                }
                if (child.Visible)
                {
                    // Siblings that don't overlap the button would add nothing to its area.
                    if (child.Bounds.IntersectsWith(Bounds))
                    {
                        DrawControl(child, pevent);
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Feeds both the hover image and the mouse part of Pushed.
            _isMouseOver = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseOver = false;
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            base.OnKeyDown(kevent);
            // Only Space is tracked; other keys never change the pushed look.
            if (kevent.KeyCode == Keys.Space)
            {
                _isSpaceKeyDown = true;
                this.Invalidate();

            }
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Space)
            {
                // Releasing Space ends the pushed look.
                _isSpaceKeyDown = false;
                this.Invalidate();

            }
            base.OnKeyUp(kevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Stays true until MouseUp, even if the pointer leaves the button.
            _isMouseDown = true;
            this.Invalidate();

        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            _isMouseDown = false;
            this.Invalidate();

        }

        /// <summary>
        /// Retrieves Pushed status.
        /// </summary>
        private bool Pushed
        {
            // If the button is pressed and the pointer moves off, this returns false; it returns
            // true again when the pointer re-enters before release.
            get
            {
                if (_isSpaceKeyDown == true) return true;
                if (_isMouseOver == true && _isMouseDown == true) return true;

                return false;
            }
        }

        #endregion

    }
} 
