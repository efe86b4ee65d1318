/*
 * Draws the link label entirely itself, in one pass. OnPaint first fills BackColor, or, when
 * BackColor is Transparent, copies the parent's painting and the overlapping siblings behind the
 * label into its own surface. It then draws the text anti-aliased in ForeColor or HoverColor, and
 * a focus frame around the measured text. OnMouseEnter and OnMouseLeave only flip _isMouseOver and
 * invalidate; that flag is the one piece of state they share with OnPaint. The background step has
 * to come before the text because it covers the whole client area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DORDARIO.ECR.ValdeMex
{
	public class SmoothingLinkLabel : LinkLabel
	{

        #region Win32API Setting
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(HandleRef hWnd, int Msg, IntPtr wParam, IntPtr lParam);
		private const uint PRF_NONCLIENT = 0x00000002;
		private const uint PRF_CLIENT = 0x00000004;
		private const uint PRF_ERASEBKGND = 0x00000008;
		private const uint PRF_CHILDREN = 0x00000010;
        #endregion

        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave; OnPaint reads it to pick HoverColor over
        /// ForeColor.
        /// </summary>
        private bool _isMouseOver;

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
            // Invalidate makes a new colour appear at once, even while the pointer is already
            // resting on the label.
            set { _hoverColor = value; Invalidate(); }
        }
        Color _hoverColor = Color.Blue;
        #endregion

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Saved so that Restore at the end undoes the text hint set below and hands the
            // Graphics back as it arrived.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();

            //アンチエイリアス
            g.TextRenderingHint = TextRenderingHint.AntiAlias;

            //背景の描画
            Rectangle rc = ClientRectangle;

            
            //SmoothingLinkLabelの表示背景が透明だった場合の処置
            //SmoothingLinkLabel.BackColorが無効であったため、ここを追加しましいた。
            if (this.BackColor != Color.Transparent)
            {
                // Only the exact Transparent colour takes the copying path; any other BackColor is
                // painted as a solid fill over the full client rectangle.
                Brush br = new SolidBrush(this.BackColor);
                g.FillRectangle(br, rc);
                br.Dispose();
            }
            else
            {
                //透明だったら透明の処置をします。
                PaintBackgroundTransparent(e);
            }

            //文字列の描画
            StringFormat sf = new StringFormat();
            // TextAlign is split into the two StringFormat axes: the Top/Middle/Bottom part sets
            // LineAlignment and the Left/Center/Right part sets Alignment, so MiddleRight becomes
            // Center vertically and Far horizontally.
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

            // The whole Text is drawn in one colour chosen by _isMouseOver; LinkColor and LinkArea
            // play no part in this painting.
            SolidBrush foreBrush = null;
            if (_isMouseOver == false)
            {
                foreBrush = new SolidBrush(ForeColor);
            }
            else
            {
                foreBrush = new SolidBrush(_hoverColor);
            }
            // With UseMnemonic an ampersand underlines the next character instead of being
            // printed; otherwise the default format prints it as is.
            if (UseMnemonic == true)
            {
                sf.HotkeyPrefix = HotkeyPrefix.Show;
            }
            g.DrawString(Text, Font, foreBrush, rc, sf);
            foreBrush.Dispose();

            //フォーカスの表示
            if (Focused == true)
            {
                // The frame hugs the drawn text rather than the control: the text is measured with
                // the same StringFormat, so alignment and mnemonic handling match what DrawString
                // produced.
                CharacterRange[] ranges = new CharacterRange[] { new CharacterRange(0, Text.Length) };
                sf.SetMeasurableCharacterRanges(ranges);

                RectangleF layout = new RectangleF(rc.X, rc.Y, rc.Right, rc.Bottom);
                Region[] regions = g.MeasureCharacterRanges(Text, Font, layout, sf);

                RectangleF rectF = regions[0].GetBounds(g);

                ControlPaint.DrawFocusRectangle(g, Rectangle.Round(rectF));
                foreach (Region region in regions)
                {
                    region.Dispose();
                }
            }
            sf.Dispose();

            g.Restore(gs);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The base runs first so MouseEnter subscribers still fire, then the repaint switches the
        /// text to HoverColor.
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
                    // The control gets the bitmap's device context through SendMessage with the
                    // client, non-client, children and erase-background flags; the HDC must be
                    // released before the bitmap is drawn, since the Graphics cannot be used while
                    // GetHdc is held.
                    IntPtr hDC = g.GetHdc();
                    SendMessage(new HandleRef(c, c.Handle), 0x0317, hDC,
                        (IntPtr)(PRF_CLIENT | PRF_NONCLIENT | PRF_CHILDREN | PRF_ERASEBKGND));
                    g.ReleaseHdc(hDC);
                    // For a sibling of the label both positions are in the parent's coordinates,
                    // so c.Left - Left and c.Top - Top place the copy where that sibling sits
                    // relative to the label.
                    pevent.Graphics.DrawImage(bmp, c.Left - Left, c.Top - Top);
                }
            }
            // Higher indexes lie further back in the z-order, so walking down from the last index
            // paints back to front and nearer controls cover farther ones.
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
            // With no parent there is nothing behind the label to copy, so the text is drawn over
            // whatever the surface already holds.
            if (Parent == null)
            {
                return;
            }
            //子コントロールのPaintEventArgsのGraphicsオブジェクトの原点は
            //子コントロールの左上隅であることに注意。それを補正する。
            Point p = new Point(Left, Top);
            // Shifting by the label's own position makes the parent paint in its own coordinates
            // while only the part under the label lands in this Graphics; a label at (40, 10) sees
            // the parent's pixel (40, 10) at its origin.
            pevent.Graphics.TranslateTransform(-p.X, -p.Y);
            //親コントロールのPaintBackgroundを呼び出して親コントロールを描画する
            InvokePaintBackground(Parent, pevent);
            // Background first, then the parent's Paint, so anything the parent draws over its
            // background shows through as well.
            InvokePaint(Parent, pevent);
            //座標を元に戻しておく
            pevent.Graphics.TranslateTransform(p.X, p.Y);

            //親コントロールのコントロールのうち、自分より後ろの
            //コントロールを、自身に描画する
            for (int i = Parent.Controls.Count - 1; i >= 0; i--)
            {
                Control c = Parent.Controls[i];
                // The walk stops on reaching this label, so only siblings behind it are copied;
                // those in front paint themselves.
                if (c == this)
                {
                    break;
                }
                //SmoothingLinkLabelとコントロールが重なっていなければ描画しない
                if (c.Visible)
                {
                    // Siblings that do not overlap are skipped, since their copies would fall
                    // wholly outside the client area.
                    if (c.Bounds.IntersectsWith(Bounds))
                    {
                        DrawControl(c, pevent);
                    }
                }
            }
        }
        #endregion

    }
}
