/*
 * Draws a button by hand. OnPaint picks one fill colour from a fixed order of states, outlines the
 * button, draws antialiased text placed from TextAlign, then adds the focus and pressed marks. The
 * mouse and key handlers only set three private flags and call Invalidate, and the Pushed property
 * combines those flags, so every visual change happens through a repaint. When BackColor is
 * Transparent, the fill is skipped. PaintBackgroundTransparent then draws the parent and the
 * overlapping siblings behind the button, and DrawControl renders each sibling through a bitmap.
 * Any colour property left at Color.Empty means that state keeps the normal look.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DORDARIO.ECR.ValdeMex
{
	public class SmoothingButton : Button
	{
		const UInt32 PRF_NONCLIENT = 0x00000002;  /* Draw the non-client area. */
		const UInt32 PRF_CLIENT = 0x00000004;  /* Draw the client area. */
		const UInt32 PRF_ERASEBKGND = 0x00000008;  /* Erase the background. */
		const UInt32 PRF_CHILDREN = 0x00000010;  /* Draw visible children. */

		/// <summary>
		/// Input flags set by the event handlers and read by Pushed and OnPaint. OnMouseLeave
		/// clears _isMouseDown as well, so dragging the pointer out of the button ends the pressed
		/// look.
		/// </summary>
		bool _isMouseDown;
		bool _isSpaceKeyDown;
		bool _isMouseOver;
		bool _onColorSwitch;
		/// <summary>
		/// Color.Empty in any of these fields means no override: OnPaint compares each one with
		/// Color.Empty before using it.
		/// </summary>
		Color _pushedColor = Color.Empty;
		Color _hoverColor = Color.Empty;
		Color _focusedColor = Color.Empty;
		Color _disableColor = Color.Empty;
		Color _pushedLineColor = Color.Empty;
		Color _edgeColor = Color.Empty;
		Color _onCondColor = Color.Empty;

		/// <summary>
		/// Raw window-message call, used only by DrawControl to make another control paint into a
		/// bitmap's device context.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(
			HandleRef hWnd, // 送信先ウィンドウのハンドル
			int Msg, // メッセージ
			IntPtr wParam, // メッセージの最初のパラメータ
			IntPtr lParam // メッセージの 2 番目のパラメータ
		);

		/// <summary>
		/// Hidden from the property grid, so it is set from code. The setter repaints, so the on
		/// colour shows at once. In OnPaint it has the lowest priority.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ボタンのON/OFF状態の状態。")]
		[Category("表示")]
		[DefaultValue(false)]
		[Browsable(false)]
		public bool OnColorSwitch
		{
			get
			{
				return _onColorSwitch;
			}
			set
			{
				this._onColorSwitch = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Fill used while OnColorSwitch is true, but only when no disabled, pushed, focused or
		/// hover fill applies.
		/// </summary>
		[DefaultValue(typeof(Color), "Empty")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ボタンがONのときの色")]
		[Category("表示")]
		public Color OnCondColor
		{
			get
			{
				return this._onCondColor;
			}
			set
			{
				this._onCondColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Drawn only on opaque buttons, and Empty draws no outline.
		/// </summary>
		[DefaultValue(typeof(Color), "Empty")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ボタンの枠線の色")]
		[Category("表示")]
		public Color EdgeColor
		{
			get
			{
				return this._edgeColor;
			}
			set
			{
				this._edgeColor = value;
				Invalidate();
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Empty")]
		[Description("マウスが通過したときの色")]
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
		/// <summary>
		/// Also controls the default pressed outline: when both PushedColor and PushedLineColor are
		/// Empty, a pushed button gets a black line.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Empty")]
		[Description("ボタンが押されたときの色")]
		[Category("表示")]
		public Color PushedColor
		{
			get
			{
				return this._pushedColor;
			}
			set
			{
				this._pushedColor = value;
				Invalidate();
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Empty")]
		[Description("ボタンが押されたときの枠線の色")]
		[Category("表示")]
		public Color PushedLineColor
		{
			get
			{
				return this._pushedLineColor;
			}
			set
			{
				this._pushedLineColor = value;
				Invalidate();
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Empty")]
		[Description("フォーカスがあるときの色")]
		[Category("表示")]
		public Color FocusedColor
		{
			get
			{
				return this._focusedColor;
			}
			set
			{
				this._focusedColor = value;
				Invalidate();
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(Color), "Empty")]
		[Description("無効のときの色")]
		[Category("表示")]
		public Color DisableColor
		{
			get
			{
				return this._disableColor;
			}
			set
			{
				this._disableColor = value;
				Invalidate();
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SmoothingButton
			// 
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Saves the Graphics state first and restores it at the end, so the antialias hint does
		/// not carry over to later painting on the same Graphics.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			System.Drawing.Drawing2D.GraphicsState gs = g.Save();
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			System.Drawing.Rectangle bounds = ClientRectangle;
			Brush brush;

			// Fill priority is disabled, pushed, focused, hover, on. The first state that is
			// active and has a non-Empty colour wins; otherwise BackColor is used. For example, a
			// focused button under the mouse with both FocusedColor and HoverColor set shows
			// FocusedColor.
			if (this.BackColor != Color.Transparent)
			{
				brush = new SolidBrush(this.BackColor);
				if (!this.Enabled && this._disableColor != Color.Empty)
				{
					brush.Dispose();
					brush = new SolidBrush(this._disableColor);
				}
				else if (this.Pushed == true && this._pushedColor != Color.Empty)
				{
					brush.Dispose();
					brush = new SolidBrush(this._pushedColor);
				}
				else if (this.Focused == true && this._focusedColor != Color.Empty)
				{
					brush.Dispose();
					brush = new SolidBrush(this._focusedColor);
				}
				else if (this._isMouseOver == true && this._hoverColor != Color.Empty)
				{
					brush.Dispose();
					brush = new SolidBrush(this._hoverColor);
				}
				else if (this._onColorSwitch == true && this._onCondColor != Color.Empty)
				{
					brush.Dispose();
					brush = new SolidBrush(this._onCondColor);
				}

				g.FillRectangle(brush, bounds);
				brush.Dispose();

				if (this._edgeColor != Color.Empty)
				{
					// Width-1 and Height-1 keep the one-pixel right and bottom lines inside the
					// client area. For a 100x30 button the outline covers x 0..99 and y 0..29.
					System.Drawing.Rectangle eRect = new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1);
					Pen pen = new Pen(this._edgeColor); //境界線の色
					g.DrawRectangle(pen, eRect);
					pen.Dispose();
				}
			}
			else
			{
				// A transparent button gets no state fill and no early outline, only the scene
				// behind it.
				PaintBackgroundTransparent(e);
			}

			StringFormat sf = new StringFormat();
			// The nine ContentAlignment values are split into a vertical and a horizontal
			// StringAlignment. For example, BottomLeft gives LineAlignment Far and Alignment Near,
			// and the middle values fall through to Center.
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

			// With UseMnemonic off, the default StringFormat prefix handling is kept.
			if (UseMnemonic)
			{
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			}

			SolidBrush sb = new SolidBrush(this.ForeColor);
			g.DrawString(this.Text, this.Font, sb, bounds, sf);
			sb.Dispose();
			sf.Dispose();

			if (this.Focused)
			{
				// The focus mark is inset 3 pixels on each side, so it sits inside the one-pixel
				// pressed line.
				System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(3, 3, this.Width - 6, this.Height - 6);
				ControlPaint.DrawFocusRectangle(g, textRect);
			}

			// The pressed line is inset 1 pixel. PushedLineColor is used when set. Otherwise a
			// black line is drawn only when PushedColor is also Empty, so a button with a pushed
			// fill but no line colour shows the fill alone.
			if (Pushed)
			{
				if (this._pushedLineColor != Color.Empty)
				{
					System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(1, 1, this.Width - 3, this.Height - 3);
					using (Pen pen = new Pen(this._pushedLineColor, 1.0F))
					{
						g.DrawRectangle(pen, textRect);
					}
				}
				else if (this._pushedColor == Color.Empty)
				{
					System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(1, 1, this.Width - 3, this.Height - 3);
					using (Pen pen = new Pen(Color.FromArgb(255, 0, 0, 0), 1.0F))
					{
						g.DrawRectangle(pen, textRect);
					}
				}
			}

			// The outline is drawn again on the client area's edge pixels after the text and marks,
			// so it lies on top of them.
			if (this.BackColor != Color.Transparent && this._edgeColor != Color.Empty)
			{
				Pen pen = new Pen(this._edgeColor); //境界線の色
				g.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1));
				pen.Dispose();
			}

			g.Restore(gs);
		}

		/// <summary>
		/// Renders control c into a bitmap of its own size by sending it message 0x317 with the
		/// bitmap's device context and the PRF_ flags. It then copies the bitmap onto this button's
		/// Graphics at c's offset from the button: a sibling at (50,20) behind a button at (40,10)
		/// lands at (10,10). Next it renders c's visible children, last to first, the same way.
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
					// The device context is released before DrawImage reads the bitmap, because
					// GDI+ cannot use a bitmap while its device context is held out.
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
		/// Moves the origin by minus the button's location so the parent's background and paint
		/// code draws in its own coordinates. Only the part under the button shows; the origin is
		/// then moved back.
		/// </summary>
		protected void PaintBackgroundTransparent(PaintEventArgs pevent)
		{
			// Without a parent there is nothing to show through, so the area is left unpainted.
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

			// Walks Parent.Controls from the last index down and stops on reaching this button.
			// Only siblings further back in z-order are drawn, back to front, and only those whose
			// bounds overlap the button.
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

		/// <summary>
		/// Hover and enter both set the flag, so the hover colour appears as soon as the pointer
		/// enters.
		/// </summary>
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);

			this._isMouseOver = true;
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			this._isMouseOver = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			this._isMouseOver = false;
			this._isMouseDown = false;
			Invalidate();
		}

		/// <summary>
		/// While Space is held, Pushed is true whatever the mouse is doing.
		/// </summary>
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
		/// True while Space is held, or while a mouse button is down with the pointer over the
		/// control. For example, pressing and then moving off the button triggers OnMouseLeave,
		/// which clears both mouse flags.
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
