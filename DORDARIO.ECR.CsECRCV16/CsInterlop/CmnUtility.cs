/*
 * Supplies Windows Forms helpers that rely on the tool's color table. GetToolsColorData turns a
 * color enum value into a Color through CmnClsCS.GetToolsColor. TabControl_DrawItem paints
 * owner-drawn tab headers with those colors. GetOutputFilePrefix maps an output kind to a
 * file-name prefix. The static color fields call GetToolsColor during type initialization, so it
 * must already work when the class is first touched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
    public class CmnUtility
    {
        /// <summary>
        /// Read once when the type initializes and reused for every selected-tab underline.
        /// </summary>
        private static Color lineColor = CmnUtility.GetToolsColorData(CmnUtility.EnumColorName.eOrange_LightUp);
        private static Int32 lineWidth = 2;
        private static Color BlueReportView = CmnUtility.GetToolsColorData(EnumColorName.eBlue_RepView);

        /// <summary>
        /// Combiineの出力ファイル種別用
        /// </summary>
        public enum EmunOutputFilePrefix : Int64
        {
            ePeriod = 0,
            eMonth = 1,
            eCombine = 2,
        }

        #region 色列挙

        /// <summary>
        /// Enum※CmnCls.cppに合わせる
        ///'//COLOR_名称定義
        /// </summary>
        public enum EnumColorName : Int64
        {
            /// <summary>
            /// Members take consecutive values from 0, so eOrange_LightUp is 11 and
            /// eLightGreen_TabNoSelected is 13; GetToolsColor receives this integer, so inserting
            /// or reordering members changes which color each name gets.
            /// </summary>
            eControl = 0,
            eLightBlue_OK,
            eLightRed_CancelExit,
            eLightPurple_Help,
            eLightGreen_SetBtn,
            eLightOrange_RegSetBtn,
            ePink_ReserveBtn,
            eBlue_RepView,
            eGreen_FeatureBtn,
            eLightLightYellow_PgmFile,
            eLightLightPink_LogoFile,
            eOrange_LightUp,
            eLightYellow_TabSelected,
            eLightGreen_TabNoSelected,
        };

        #endregion

        #region C共通ライブラリの色取得

        /// <summary> 
        /// ツールで管理している色を返す
        /// </summary>
        /// <param name="eColorType"> 色種別—EnumColorName項目</param>
        /// <returns>Color</returns>
        public static Color GetToolsColorData(EnumColorName eColorType)
        {
            // Starts from white, so unless GetToolsColor writes the ref values the result is
            // white.
            int red = 255; int grn = 255; int blu = 255;
            CmnClsCS.GetToolsColor((int)eColorType, ref red, ref grn, ref blu);

            // FromArgb with three components gives an opaque color and throws ArgumentException if
            // any value is outside 0 to 255.
            return Color.FromArgb(red, grn, blu);
        }

        #endregion


        /// <summary>
        /// Meant for a TabControl's DrawItem event; any other sender type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tbControl = (TabControl)sender;
            string tabName = tbControl.TabPages[e.Index].Text;
            Rectangle tabRect = e.Bounds;

            Brush backBrush;
            Brush foreBrush = Brushes.Black;

            #region 各タブの背景と文字の色を分ける

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                Color lightYellow = CmnUtility.GetToolsColorData(EnumColorName.eLightYellow_TabSelected);      // FFFFC1
                backBrush = new SolidBrush(lightYellow);
            }
            else
            {
                Color lightGreen = CmnUtility.GetToolsColorData(EnumColorName.eLightGreen_TabNoSelected);     // DCECC3
                backBrush = new SolidBrush(lightGreen);
            }

            //ディセーブルの時だけ個別に色を変える
            if (!tbControl.Enabled)
            {
                Color lightGray = Color.LightGray;
                // Disposes the selected or unselected brush before replacing it, so only the gray
                // brush reaches the fill.
                backBrush.Dispose();
                backBrush = new SolidBrush(lightGray);
                foreBrush = Brushes.Gray;
            }

            #endregion
            #region 文字の配置

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            #endregion

            #region タブを塗る

            //中のarea
            Rectangle innerTabRect = e.Bounds;
            Rectangle innerRect = e.Bounds;

            //先に外をシステムカラーで塗る
            e.Graphics.FillRectangle(SystemBrushes.Control, innerTabRect);

            // Example: with bounds X=0, Y=0, Width=80, this gives X=1, Width=78. A selected tab
            // then narrows to X=3, Width=74. The Y shift keeps the height, so the bottom edge also
            // moves down 1.
            innerTabRect.Inflate(-1, 0);
            innerTabRect.Y += 1;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                innerTabRect.Inflate(-2, 0);
            }
            e.Graphics.FillRectangle(backBrush, innerTabRect);
            backBrush.Dispose();

            //選択中のタブに線をつける
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                Pen pen = new Pen(lineColor, lineWidth);
                // Continuing that example, the line runs from x=6 to x=74, drawn 4 pixels above
                // the bottom of the filled area.
                Point pt = new Point(innerTabRect.Left + 3, innerTabRect.Bottom - 4);　//線の左右幅・余白決め
                Point pt2 = new Point(innerTabRect.Right - 3, innerTabRect.Bottom - 4);　//線の左右幅・余白決め
                e.Graphics.DrawLine(pen, pt, pt2);
                pen.Dispose();
            }

            //文字の場所を調整する
            if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                // Unselected tabs draw their text 2 pixels lower than selected ones.
                innerRect.Y += 2;
            }
            
            // 文字を描画
            e.Graphics.DrawString(tabName, e.Font, foreBrush, innerRect, sf);
            sf.Dispose();


            #endregion

        }

        /// <summary>
        /// Values outside the three members fall through the switch, so for example
        /// (EmunOutputFilePrefix)3 returns an empty string.
        /// </summary>
        public static string GetOutputFilePrefix(EmunOutputFilePrefix ePrefix)
        {
            string _prefix = "";
            switch (ePrefix)
            {
                case CmnUtility.EmunOutputFilePrefix.ePeriod:
                    _prefix = "P_";//期間
                    break;
                case CmnUtility.EmunOutputFilePrefix.eMonth:
                    _prefix = "M_";//月
                    break;
                case CmnUtility.EmunOutputFilePrefix.eCombine:
                    _prefix = "C_";//合算
                    break;
            }
            return _prefix;
        }
    }
}
