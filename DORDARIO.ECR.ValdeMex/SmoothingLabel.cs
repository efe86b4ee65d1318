/*
 * A label that paints itself with antialiased text. It fills the client area with BackColor, maps
 * TextAlign to StringFormat alignment, and draws Text in ForeColor, with & shown as a mnemonic
 * underline when UseMnemonic is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex
{
	public class SmoothingLabel : Label
	{

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			System.Drawing.Drawing2D.GraphicsState gs = g.Save();
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			// BackColor is filled directly; the parent-and-siblings step used by the button and
			// check box is not done here.
			Brush brush = new SolidBrush(this.BackColor);

			System.Drawing.Rectangle bounds = ClientRectangle;
			g.FillRectangle(brush, bounds);
			brush.Dispose();

			StringFormat sf = new StringFormat();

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

			if (UseMnemonic)
			{
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			}

			SolidBrush sb = new SolidBrush(this.ForeColor);
			g.DrawString(this.Text, this.Font, sb, bounds, sf);
			sb.Dispose();
			sf.Dispose();

			// Restores the saved state so the antialias hint does not carry over to later
			// painting.
			g.Restore(gs);

		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SmoothingLabel
			// 
			this.ResumeLayout(false);

		}

	}
}
