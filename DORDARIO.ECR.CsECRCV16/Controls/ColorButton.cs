/*
 * A Button that paints its own face through the native common library and keeps one rendered
 * bitmap for each visual state. Each paint picks a state from the hover, pressed/focus and enabled
 * flags. It draws that state's bitmap if one is stored, otherwise it renders a new one with native
 * face and text calls and stores it. Size, text and back-color changes, and setting TextPos or
 * BoldFont, dispose all four bitmaps so the next paint rebuilds them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DORDARIO.ECR.CsECRCV16.CsInterlop;

namespace DORDARIO.ECR.CsECRCV16.Controls
{
    public class ColorButton : Button
    {
        /// <summary>
        /// Colour of the active-state underline, taken from the common library's palette at
        /// construction; lineWidth is its pen width in pixels.
        /// </summary>
        private Color lineColor = CmnUtility.GetToolsColorData(CmnUtility.EnumColorName.eOrange_LightUp);
        private Int32 lineWidth = 3;

        private CmnClsCS.EnumTextPos eTextPos = CmnClsCS.EnumTextPos.eTextPosCenter;
        private Boolean activeOn = false;
        private Boolean mouseOvered = false;
        private Boolean boldFont = true;
        /// <summary>
        /// Per-state render cache: each slot is null until the first paint in that state, and all
        /// four are disposed and nulled together.
        /// </summary>
        private Bitmap focusBitmap;
        private Bitmap hoverBitmap;
        private Bitmap normalBitmap;
        private Bitmap disableBitmap;

        public ColorButton()
        {
            this.InitializeComponent();
        }

        [Description("表示文字列の横方向の位置を取得または設定します。")]
        [Browsable(true)]
        [Category("DORDARIO.SA")]
        public CmnClsCS.EnumTextPos TextPos
        {
            get
            {
                return eTextPos;
            }
            set
            {
                eTextPos = value;
                //描画済みのビットマップを破棄して再描画します。
                this.Button_TextChanged(this, EventArgs.Empty);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("DORDARIO.SA")]
        [Description("ボタンのアクションが動作中かを取得または設定します。")]
        public Boolean ActiveOn
        {
            get
            {
                return activeOn;
            }
            set
            {
                // No cache reset is needed here, because the underline is drawn over the stored
                // bitmap on every paint rather than drawn into it.
                activeOn = value;
                //ボタンを再描画します。
                this.Invalidate();
            }
        }

        [Description("フォントを太文字にするかを取得又は設定します。")]
        [Category("DORDARIO.SA")]
        [Browsable(true)]
        public Boolean BoldFont
        {
            get
            {
                return boldFont;
            }
            set
            {
                boldFont = value;
                //描画済みのビットマップを破棄して再描画します。
                this.Button_TextChanged(this, EventArgs.Empty);
                this.Invalidate();
            }
        }



        private void DrawItem(object sender, PaintEventArgs e)
        {
            Boolean pressed = false;
            Boolean hovered = false;
            // Focus alone counts as pressed, so a focused button keeps the pressed look even when
            // no mouse button is down.
            if ((this.Capture && ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)) || this.Focused)
            {
                pressed = true;
            }
            if (mouseOvered)
            {
                hovered = true;
            }

            byte gg = this.BackColor.G;
            byte bb = this.BackColor.B;
            byte rr = this.BackColor.R;

            Bitmap tmpBitmap = null;
            // Precedence is hover, then pressed, then disabled, then normal, so a hovered button
            // never shows the disabled bitmap. The same order is repeated when a new bitmap is
            // stored below.
            if (hovered)
            {
                tmpBitmap = this.hoverBitmap;
            }
            else if (pressed)
            {
                tmpBitmap = this.focusBitmap;
            }
            else if (!this.Enabled)
            {
                tmpBitmap = this.disableBitmap;
            }
            else
            {
                tmpBitmap = this.normalBitmap;
            }
            Boolean bDisabled = !this.Enabled;
            // Nothing stored yet for this state, so it is rendered once into an offscreen bitmap
            // the size of the client area. The face colour is BackColor packed as 0x00BBGGRR, e.g.
            // R=255, G=128, B=0 gives 0x0080FF.
            if (tmpBitmap == null)
            {
                //ビットマップの大きさを決定する
                int dColor = CmnClsCS.ColorRGB(rr, gg, bb);
                tmpBitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                Graphics tmpGraphics = Graphics.FromImage(tmpBitmap);
                tmpGraphics.FillRectangle(
                    Brushes.White,
                    new System.Drawing.Rectangle(
                        0,
                        0,
                        this.ClientRectangle.Width,
                        this.ClientRectangle.Height)
                    );

                // While this HDC is held, tmpGraphics must not be used for GDI+ drawing; it is
                // released only after all the native calls.
                IntPtr hDC = tmpGraphics.GetHdc();
                CmnClsCS.RECT rect = new CmnClsCS.RECT(this.ClientRectangle);

                IntPtr hFont = this.Font.ToHfont();
                IntPtr hDesDC = e.Graphics.GetHdc();

                CmnClsCS.DrawButtonFace(hDC, rect, dColor, pressed, hovered, bDisabled);

                // The previous font returned here is selected back before the HDC is released and
                // before hFont is deleted, because GDI objects must not be deleted while selected.
                IntPtr oldFont = Win32CS.SelectObject(hDC, hFont);

                CmnClsCS.SIZE size = new CmnClsCS.SIZE(this.Size);

                string text = this.Text;

                IntPtr hBitmap = tmpBitmap.GetHbitmap();
                // Bold text is placed from the button size and eTextPos; the plain path lays text
                // out in rect and also takes the hover flag.
                if (boldFont)
                {
                    CmnClsCS.DrawButtonBoldText(hDC, size, 0, text, (int)eTextPos, bDisabled, 14, 5);
                }
                else
                {
                    CmnClsCS.DrawButtonText(this.Handle, hDC, rect, text, bDisabled, hovered);
                }

                Win32CS.SelectObject(hDC, oldFont);

                tmpGraphics.ReleaseHdc(hDC);
                e.Graphics.ReleaseHdc(hDesDC);
                Win32CS.DeleteObject(hFont);
                Win32CS.DeleteObject(hBitmap);
                tmpGraphics.Dispose();

                // Stored in the slot that matches the precedence above, so later paints in the
                // same state skip rendering until the cache is reset.
                if (hovered)
                {
                    this.hoverBitmap = tmpBitmap;
                }
                else if (pressed)
                {
                    this.focusBitmap = tmpBitmap;
                }
                else if (!this.Enabled)
                {
                    this.disableBitmap = tmpBitmap;
                }
                else
                {
                    this.normalBitmap = tmpBitmap;
                }
            }

            if (tmpBitmap == null)
            {
                e.Graphics.FillRectangle(
                    System.Drawing.SystemBrushes.ButtonFace,
                    this.ClientRectangle);
            }
            else
            {
                e.Graphics.DrawImage(
                    tmpBitmap,
                    new System.Drawing.Point(0, 0));
            }

            if (activeOn) //ボタン使用中　下に目印描画
            {
                Pen pen = new Pen(lineColor, lineWidth);
                // The mark starts 4 pixels in from each side and sits 5 pixels above the bottom.
                // For a 100x40 client area it runs from (4,35) to (96,35) with a 3-pixel pen.
                Point pt = new Point(this.ClientRectangle.Left + 4, this.ClientRectangle.Bottom - 5);　//線の左右幅・余白決め
                Point pt2 = new Point(this.ClientRectangle.Right - 4, this.ClientRectangle.Bottom - 5);　//線の左右幅・余白決め
                e.Graphics.DrawLine(pen, pt, pt2);
                pen.Dispose();
            }

        }

        /// <summary>
        /// DrawItem reads the hover flag at the next paint; these handlers do not request a repaint
        /// themselves.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            this.mouseOvered = true;
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.mouseOvered = false;
        }

        /// <summary>
        /// Disposing before nulling frees the bitmaps' GDI+ memory; the null slots make DrawItem
        /// render new bitmaps at the new size. The text and back-color handlers below do the same
        /// reset.
        /// </summary>
        private void Button_SizeChanged(object sender, EventArgs e)
        {
            this.focusBitmap?.Dispose();
            this.hoverBitmap?.Dispose();
            this.normalBitmap?.Dispose();
            this.disableBitmap?.Dispose();
            this.focusBitmap = null;
            this.hoverBitmap = null;
            this.normalBitmap = null;
            this.disableBitmap = null;
        }

        private void Button_TextChanged(object sender, EventArgs e)
        {
            this.focusBitmap?.Dispose();
            this.hoverBitmap?.Dispose();
            this.normalBitmap?.Dispose();
            this.disableBitmap?.Dispose();
            this.focusBitmap = null;
            this.hoverBitmap = null;
            this.normalBitmap = null;
            this.disableBitmap = null;
        }

        private void Button_BackColorChanged(object sender, EventArgs e)
        {
            this.focusBitmap?.Dispose();
            this.hoverBitmap?.Dispose();
            this.normalBitmap?.Dispose();
            this.disableBitmap?.Dispose();
            this.focusBitmap = null;
            this.hoverBitmap = null;
            this.normalBitmap = null;
            this.disableBitmap = null;
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorButton
            // 
            this.BackColorChanged += new System.EventHandler(this.Button_BackColorChanged);
            this.SizeChanged += new System.EventHandler(this.Button_SizeChanged);
            this.TextChanged += new System.EventHandler(this.Button_TextChanged);

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawItem);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.ResumeLayout(false);

        }

        #endregion


    }

}
