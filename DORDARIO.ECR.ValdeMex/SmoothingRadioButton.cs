/*
 * Replaces all of the radio button's drawing. OnPaint fills BackColor, or, when BackColor is
 * Transparent, copies the parent and the overlapping siblings behind the control. It then draws a
 * themed glyph chosen from Checked, Enabled, hover and pressed state, then anti-aliased text to
 * the glyph's right, a focus frame and, while pressed, a black border. The mouse and key overrides
 * only record _isMouseOver, _isMouseDown and _isSpaceKeyDown and invalidate. Pushed combines those
 * flags, and OnPaint reads all of them, so each input change is followed by a full repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;

namespace DORDARIO.ECR.ValdeMex
{
    public class SmoothingRadioButton : RadioButton
    {
        #region Win32API Settings
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        private const uint PRF_NONCLIENT = 0x00000002;
        private const uint PRF_CLIENT = 0x00000004;
        private const uint PRF_ERASEBKGND = 0x00000008;
        private const uint PRF_CHILDREN = 0x00000010;
        #endregion

        #region フィールド

        /// <summary>
        /// _isMouseDown and _isSpaceKeyDown feed only Pushed; _isMouseOver also selects the hot
        /// glyph and HoverColor.
        /// </summary>
        private bool _isMouseDown;
        private bool _isSpaceKeyDown;
        private bool _isMouseOver;

        #endregion

        #region プロパティ

        /// <summary>
        /// 文字列の上にマウスが来たときの色
        /// </summary>
        [Description("マウスが文字列の上を通過したときの色"),
        Category("表示"),
        DefaultValue(typeof(Color), "Blue"),
        RefreshProperties(RefreshProperties.Repaint)]
        public Color HoverColor
        {
            get { return _hoverColor; }
            // Invalidate shows the new colour immediately, even while the pointer is already over
            // the control.
            set { _hoverColor = value; Invalidate(); }
        }
        private Color _hoverColor = Color.Blue;

        #endregion


        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            /*-----------------
             * ラジオボタン部分（丸いもの）
            /*-----------------*/

            Graphics g = e.Graphics;
            // Restore at the end returns the Graphics to this saved state, so the text hint set
            // below does not outlive this paint.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();

            //アンチエイリアス
            g.TextRenderingHint = TextRenderingHint.AntiAlias;

            //背景の描画
            Rectangle rc = ClientRectangle;

            //SmoothingRadioButtonの表示背景が透明だった場合の処置
            //以前描画したSmoothingRadioButtonの描画が残った状態になるので、
            //SmoothingRadioButton.BackColorが有効になるように処置を変更しました。
            if (this.BackColor != Color.Transparent)
            {
                // Only Color.Transparent switches to copying what lies behind; any other BackColor
                // repaints the whole client rectangle, so nothing drawn in an earlier paint stays
                // visible.
                Brush br = new SolidBrush(this.BackColor);
                g.FillRectangle(br, rc);
                br.Dispose();
            }
            else
            {
                //透明だったら透明の処置をします。
                PaintBackgroundTransparent(e);
            }

            // This starting value is always replaced by one of the branches below.
            VisualStyleElement element = VisualStyleElement.Button.RadioButton.CheckedNormal;
            if (Checked == true)
            {
                // Inside each Checked branch the tests run in a fixed priority: disabled, then
                // hover, then pressed, then normal. A disabled button never shows hot, and a
                // hovered one shows hot even while Pushed is true.
                if (Enabled == false)
                {
                    element = VisualStyleElement.Button.RadioButton.CheckedDisabled;
                }
                else if (_isMouseOver == true)
                {
                    element = VisualStyleElement.Button.RadioButton.CheckedHot;
                }
                else if (Pushed == true)
                {
                    element = VisualStyleElement.Button.RadioButton.CheckedPressed;
                }
                else
                {
                    element = VisualStyleElement.Button.RadioButton.CheckedNormal;
                }
            }
            else
            {
                if (Enabled == false)
                {
                    element = VisualStyleElement.Button.RadioButton.UncheckedDisabled;
                }
                else if (_isMouseOver == true)
                {
                    element = VisualStyleElement.Button.RadioButton.UncheckedHot;
                }
                else if (Pushed == true)
                {
                    element = VisualStyleElement.Button.RadioButton.UncheckedPressed;
                }
                else
                {
                    element = VisualStyleElement.Button.RadioButton.UncheckedNormal;
                }
            }

            VisualStyleRenderer renderer = null;
            renderer = new VisualStyleRenderer(element);

            //ラジオボタン（丸いもの描画）
            Size glyphSize = renderer.GetPartSize(g, ThemeSizeType.Draw);

            // Only the height is stretched to the client height when the control is taller; the
            // width stays the theme's. A 13x13 part in a 24-pixel-tall button gives bounds (2, 0,
            // 13, 24).
            if (rc.Height > glyphSize.Height)
            {
                glyphSize.Height = rc.Height;
            }

            //ラジオボタンの表示サイズ
            Rectangle glyphbounds = new Rectangle(2, 0, glyphSize.Width, glyphSize.Height);
            // The glyph always sits 2 pixels from the left edge whatever TextAlign says; alignment
            // applies only to the text.
            renderer.DrawBackground(e.Graphics, glyphbounds);

            /*-----------------
             * ラジオボタンの文字列（Text）の描画
             *-----------------*/

            StringFormat sf = new StringFormat();
            // The vertical part of TextAlign picks LineAlignment and the horizontal part picks
            // Alignment; BottomLeft, for instance, gives Far and Near.
            if (TextAlign == System.Drawing.ContentAlignment.TopCenter || TextAlign == System.Drawing.ContentAlignment.TopLeft || TextAlign == System.Drawing.ContentAlignment.TopRight)
            {
                sf.LineAlignment = StringAlignment.Near;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.BottomCenter || TextAlign == System.Drawing.ContentAlignment.BottomLeft || TextAlign == System.Drawing.ContentAlignment.BottomRight)
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Center;
            }

            if (TextAlign == System.Drawing.ContentAlignment.TopLeft || TextAlign == System.Drawing.ContentAlignment.MiddleLeft || TextAlign == System.Drawing.ContentAlignment.BottomLeft)
            {
                sf.Alignment = StringAlignment.Near;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.TopRight || TextAlign == System.Drawing.ContentAlignment.MiddleRight || TextAlign == System.Drawing.ContentAlignment.BottomRight)
            {
                sf.Alignment = StringAlignment.Far;
            }
            else
            {
                sf.Alignment = StringAlignment.Center;
            }

            int wk = glyphSize.Width;
            // The text starts past the glyph plus a third of its width plus 2 pixels; a 13-pixel
            // glyph gives 13 + 4 + 2 = 19, the third rounding down through integer division. The
            // text rectangle still ends at the control's right edge.
            rc.X = wk + wk / 3 + 2;
            rc.Width -= rc.X;

            SolidBrush foreBrush = null;
            // The hover colour changes the text only; the glyph shows hover through its hot theme
            // state instead.
            if (_isMouseOver == false)
            {
                foreBrush = new SolidBrush(ForeColor);
            }
            else
            {
                foreBrush = new SolidBrush(_hoverColor);
            }
            // With UseMnemonic an ampersand underlines the next character rather than being
            // printed.
            if (UseMnemonic == true)
            {
                sf.HotkeyPrefix = HotkeyPrefix.Show;
            }
            g.DrawString(Text, Font, foreBrush, rc, sf);
            foreBrush.Dispose();
            sf.Dispose();

            //フォーカス用の枠を描画
            if (Focused == true)
            {
                // The frame is inset 2 pixels on every side and surrounds the glyph and text
                // together.
                Rectangle focusRect = new Rectangle(2, 2, Width - 4, Height - 4);
                ControlPaint.DrawFocusRectangle(g, focusRect);
            }

            //ボタンが押された時は境界線を描画する
            if (Pushed == true)
            {
                // DrawRectangle covers one pixel more than the given width and height, so Width -
                // 1 and Height - 1 keep the right and bottom edges inside the client area.
                Rectangle focusRect = new Rectangle(0, 0, Width - 1, Height - 1);
                using (Pen pen = new Pen(Color.FromArgb(255, 0, 0, 0), 1))
                {
                    g.DrawRectangle(pen, focusRect);
                }
            }

            g.Restore(gs);
        }

        #region 透明

        /// <summary>
        /// コントロールを再帰的に描画する
        /// </summary>
        private void DrawControl(Control c, PaintEventArgs pevent)
        {
            //コントロールの描画
            using (Bitmap bmp = new Bitmap(c.Width, c.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // SendMessage passes the bitmap's device context with the client, non-client,
                    // children and erase-background flags; ReleaseHdc must come before DrawImage,
                    // because the bitmap's Graphics is unusable while the HDC is held.
                    IntPtr hDC = g.GetHdc();
                    SendMessage(new HandleRef(c, c.Handle), 0x0317, hDC,
                        (IntPtr)(PRF_CLIENT | PRF_NONCLIENT | PRF_CHILDREN | PRF_ERASEBKGND));
                    g.ReleaseHdc(hDC);
                    // Both positions are in the parent's coordinates for a sibling, so the
                    // difference places its image at the sibling's spot within this button.
                    pevent.Graphics.DrawImage(bmp, c.Left - Left, c.Top - Top);
                }
            }
            // Walking down from the last index goes from the back of the z-order to the front, so
            // nearer controls are painted over farther ones.
            for (int i = c.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = c.Controls[i];
                if (ctrl.Visible)
                {
                    DrawControl(ctrl, pevent);
                }
            }
        }

        /// <summary>
        /// 親コントロールを描画し、親コントロールのコントロールのうち
        /// 自分より後ろにあるコントロールを再帰的に描画する
        /// </summary>
        protected void PaintBackgroundTransparent(PaintEventArgs pevent)
        {
            // Without a parent nothing is copied, and the glyph and text go over the surface as it
            // stands.
            if (Parent == null)
            {
                return;
            }
            //子コントロールのPaintEventArgsのGraphicsオブジェクトの原点は
            //子コントロールの左上隅であることに注意。それを補正する。
            Point p = new Point(Left, Top);
            // Moving the origin by minus this button's position lets the parent paint in its own
            // coordinates, while only the area under the button falls inside this Graphics; for a
            // button at (8, 30), the parent's point (8, 30) lands at (0, 0).
            pevent.Graphics.TranslateTransform(-p.X, -p.Y);
            //親コントロールのPaintBackgroundを呼び出して親コントロールを描画する
            InvokePaintBackground(Parent, pevent);
            // The parent's Paint runs after its background, so whatever it draws on top also
            // appears behind the button.
            InvokePaint(Parent, pevent);
            //座標を元に戻しておく
            pevent.Graphics.TranslateTransform(p.X, p.Y);

            //親コントロールのコントロールのうち、自分より後ろの
            //コントロールを、自身に描画する
            for (int i = Parent.Controls.Count - 1; i >= 0; i--)
            {
                Control c = Parent.Controls[i];
                // Reaching this button ends the walk: only siblings behind it are copied, and
                // those in front draw themselves afterwards.
                if (c == this)
                {
                    break;
                }
                //SmoothingRadioButtonとコントロールが重なっていなければ描画しない
                if (c.Visible)
                {
                    // Hidden siblings, and those whose bounds do not touch this button, are left
                    // out.
                    if (c.Bounds.IntersectsWith(Bounds))
                    {
                        DrawControl(c, pevent);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The base runs first so MouseEnter subscribers still fire; the repaint then brings in the
        /// hot glyph and HoverColor.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isMouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseOver = false;
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Only Space is tracked, and the base sees the key before the repaint.
            base.OnKeyDown(kevent);
            if (kevent.KeyCode == Keys.Space)
            {
                _isSpaceKeyDown = true;
                Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // The flag is cleared before the base call, so any repaint caused by the base's
            // handling already sees the key as released.
            if (kevent.KeyCode == Keys.Space)
            {
                _isSpaceKeyDown = false;
                Invalidate();
            }
            base.OnKeyUp(kevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Any mouse button sets the flag; it counts as pressed only while the pointer is also
            // over the control.
            base.OnMouseDown(mevent);
            _isMouseDown = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Cleared on release of any button, which ends the pressed look together with the
            // black border.
            _isMouseDown = false;
            Invalidate();
        }

        /// <summary>
        /// スペース・キーが押されているとき、もしくはマウスを操作したとき
        /// ラジオボタンの状態が変わるのでそのときTrue
        /// </summary>
        private bool Pushed
        {
            // Space alone is enough, but a mouse press needs the pointer inside as well, so
            // dragging off the button drops the pressed look until the pointer returns.
            get
            {
                if (_isSpaceKeyDown == true)
                {
                    return true;
                }
                if ((_isMouseOver == true) && (_isMouseDown == true))
                {
                    return true;
                }
                return false;
            }
        }

    }
}
