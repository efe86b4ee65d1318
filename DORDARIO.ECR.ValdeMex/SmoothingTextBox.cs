/*
 * Sets anti-aliased text rendering on the paint Graphics, lets TextBox do all the drawing, then
 * restores the Graphics so the hint ends with this paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace DORDARIO.ECR.ValdeMex
{
    public class SmoothingTextBox : TextBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();

            //アンチエイリアス
            g.TextRenderingHint = TextRenderingHint.AntiAlias;

            //描画処理は親に任せる
            base.OnPaint(e);

            g.Restore(gs);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

    }
}
