/*
 * Draws a check box by hand. OnPaint either fills the background or makes it transparent, picks a
 * themed check glyph from the Checked, Enabled, hover and pushed state, and draws the glyph at the
 * left. It then draws antialiased text to the right in ForeColor, or in HoverColor while the
 * pointer is over the control. The input handlers set private flags and invalidate, and Pushed
 * combines those flags. The transparent path and DrawControl draw the parent and the overlapping
 * siblings behind the control, the same way as in SmoothingButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace DORDARIO.ECR.ValdeMex
{
	public class SmoothingCheckBox : CheckBox
	{
		const UInt32 PRF_NONCLIENT = 0x00000002;  /* Draw the non-client area. */
		const UInt32 PRF_CLIENT = 0x00000004;  /* Draw the client area. */
		const UInt32 PRF_ERASEBKGND = 0x00000008;  /* Erase the background. */
		const UInt32 PRF_CHILDREN = 0x00000010;  /* Draw visible children. */

		bool _isMouseDown;
		bool _isSpaceKeyDown;
		bool _isMouseOver;
	    /// <summary>
	    /// Defaults to Blue rather than Empty, and is always applied to the text while the pointer
	    /// is over the control.
	    /// </summary>
	    Color _hoverColor = Color.Blue;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(
			HandleRef hWnd, // 送信先ウィンドウのハンドル
			int Msg, // メッセージ
			IntPtr wParam, // メッセージの最初のパラメータ
			IntPtr lParam // メッセージの 2 番目のパラメータ
		);
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Blue")]
		[Description("マウスが文字列の上を通過したときの色")]
		[Category("表示")]
		public Color HoverColor
		{
			get
			{
				return this._hoverColor;
			}
			set
			{
				this._hoverColor = value;
				Invalidate();
			}
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SmoothingCheckBox
			// 
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Only a plain BackColor fill or the transparent background is drawn here; there are no
		/// state fills or edge colours.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			System.Drawing.Drawing2D.GraphicsState gs = g.Save();
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			System.Drawing.Rectangle bounds = ClientRectangle;
			Brush brush;
			if (this.BackColor != Color.Transparent)
			{
				brush = new SolidBrush(this.BackColor);
				g.FillRectangle(brush, bounds);
				brush.Dispose();
			}
			else
			{
				PaintBackgroundTransparent(e);
			}

			VisualStyleElement element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedNormal;
			
			// The order is disabled, then hover, then pushed. A mouse press needs hover, and hover
			// is tested first, so a mouse press shows the hot glyph. The pressed glyph appears
			// only while Space is held and the pointer is elsewhere.
			if (this.Checked)
			{
				if (!this.Enabled)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedDisabled;
				}
				else if (this._isMouseOver)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedHot;
				}
				else if (this.Pushed)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedPressed;
				}
				else
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedNormal;
				}
			}
			else
			{
				if (!this.Enabled)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedDisabled;
				}
				else if (this._isMouseOver)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedHot;
				}
				else if (this.Pushed)
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedPressed;
				}
				else
				{
					element = System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedNormal;
				}
			}

			VisualStyleRenderer renderer = null;
			// Creating the renderer requires visual styles to be active. The part's themed draw
			// size gives the glyph width.
			renderer = new VisualStyleRenderer(element);
			Size s = renderer.GetPartSize(g, ThemeSizeType.Draw);

			// The glyph rectangle grows to the control's height while keeping the themed width.
			// For example, a 13x13 part in a control 24 pixels high gives the rectangle
			// (2,0,13,24).
			if(bounds.Height>s.Height)
			{
				s.Height = bounds.Height;
			}

			Rectangle r = new Rectangle(2, 0, s.Width, s.Height);
			renderer.DrawBackground(e.Graphics, r);

			StringFormat sf = new StringFormat();
			if (this.TextAlign == ContentAlignment.TopCenter || this.TextAlign == ContentAlignment.TopLeft || this.TextAlign == ContentAlignment.TopRight)
			{
				sf.LineAlignment = StringAlignment.Near;
			}
			else if (this.TextAlign == ContentAlignment.BottomCenter || this.TextAlign == ContentAlignment.BottomLeft || this.TextAlign == ContentAlignment.BottomRight)
			{
				sf.LineAlignment = StringAlignment.Far;
			}
			else
			{
				sf.LineAlignment = StringAlignment.Center;
			}

			if (this.TextAlign == ContentAlignment.TopLeft || this.TextAlign == ContentAlignment.MiddleLeft || this.TextAlign == ContentAlignment.BottomLeft)
			{
				sf.Alignment = StringAlignment.Near;
			}
			else if (this.TextAlign == ContentAlignment.TopRight || this.TextAlign == ContentAlignment.MiddleRight || this.TextAlign == ContentAlignment.BottomRight)
			{
				sf.Alignment = StringAlignment.Far;
			}
			else
			{
				sf.Alignment = StringAlignment.Center;
			}

			// Text starts after the glyph, plus a third of its width, plus 2. With a 13-pixel
			// glyph that is 13+4+2 = 19. The text rectangle still ends at the control's right edge.
			bounds.X = s.Width + s.Width / 3 + 2;
			bounds.Width -= bounds.X;

			SolidBrush sb = null;
			
			if (!this._isMouseOver)
			{
				sb = new SolidBrush(this.ForeColor);
			}
			else
			{
				sb = new SolidBrush(this._hoverColor);
			}

			if (UseMnemonic)
			{
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			}

			g.DrawString(this.Text, this.Font, sb, bounds, sf);
			sb.Dispose();
			sf.Dispose();

			// The focus mark is inset 2 pixels on each side.
			if (this.Focused)
			{
				System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(2, 2, this.Width - 4, this.Height - 4);
				ControlPaint.DrawFocusRectangle(g, textRect);
			}

			// The pressed outline is black and sits on the control's own edge.
			if (Pushed)
			{
				System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1);
				using (Pen pen = new Pen(Color.FromArgb(255, 0, 0, 0), 1.0F))
				{
					g.DrawRectangle(pen, textRect);
				}
			}

			g.Restore(gs);
		}

		/// <summary>
		/// Same rendering as SmoothingButton.DrawControl: message 0x317 with the PRF_ flags into a
		/// bitmap, which is copied at c's offset from this control, followed by c's visible
		/// children.
		/// </summary>
		private void DrawControl(Control c, PaintEventArgs pevent)
		{
			using (Bitmap b = new Bitmap(c.Width, c.Height))
			{
				using (Graphics memoryGraphics = Graphics.FromImage(b))
				{
					IntPtr dc = memoryGraphics.GetHdc();

					SendMessage(
						new HandleRef(c, c.Handle),
						0x317,
						dc,
						(IntPtr)(PRF_CLIENT | PRF_NONCLIENT | PRF_ERASEBKGND | PRF_CHILDREN)
					);
					memoryGraphics.ReleaseHdc(dc);
					pevent.Graphics.DrawImage(b, c.Left - Left, c.Top - Top);
				}
			}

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
		/// Same scheme as SmoothingButton: paint the parent under a shifted origin, then the
		/// overlapping siblings that lie further back in z-order.
		/// </summary>
		protected void PaintBackgroundTransparent(PaintEventArgs pevent)
		{
			if (this.Parent == null)
			{
				return;
			}

			Point location = new Point(this.Left, this.Top);
			// Translate Transform to our location (the person at our back moves)
			pevent.Graphics.TranslateTransform(-location.X, -location.Y);
			this.InvokePaintBackground(this.Parent, pevent);
			this.InvokePaint(this.Parent, pevent);
			pevent.Graphics.TranslateTransform(location.X, location.Y);

			for (int i = this.Parent.Controls.Count - 1; i >= 0; i--)
			{
				Control child = this.Parent.Controls[i];
				if ((object)child == (object)this)
				{
					return;
				}
				if (child.Visible)
				{
					if (child.Bounds.IntersectsWith(this.Bounds))
					{
						DrawControl(child, pevent);
					}
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			this._isMouseOver = true;
			Invalidate();
		}

		/// <summary>
		/// Only the hover flag is cleared here. _isMouseDown stays set until OnMouseUp.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			this._isMouseOver = false;
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			base.OnKeyDown(kevent);

			if (kevent.KeyCode == Keys.Space)
			{
				this._isSpaceKeyDown = true;
				Invalidate();
			}
		}

		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			if (kevent.KeyCode == System.Windows.Forms.Keys.Space)
			{
				this._isSpaceKeyDown = false;
				Invalidate();
			}
			base.OnKeyUp(kevent);
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);

			this._isMouseDown = true;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);

			this._isMouseDown = false;
			Invalidate();
		}

		/// <summary>
		/// True while Space is held, or while the mouse is down over the control.
		/// </summary>
		private bool Pushed
		{
			get
			{
				if (this._isSpaceKeyDown)
				{
					return true;
				}

				if (this._isMouseOver && this._isMouseDown)
				{
					return true;
				}

				return false;
			}
		}
	}
}
