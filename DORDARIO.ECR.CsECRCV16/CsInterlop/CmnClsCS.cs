using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
    //インタロップアセンブリ：CsInterlop.dll の作成
    public class CmnClsCS
    {
        const string CV16CmnCls = "CV16CmnCls.dll";
        /* EnumColorName の Enum項目 */
        public enum EnumColorName : long
        {
            eControl          = 0,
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

        /* EnumTextPos の Enum項目 */
        public enum EnumTextPos : long
        {
            eTextPosCenter   = 0,
            eTextPosLeft     ,
            eTextPosRight    
        };

        /* EnumBtnCond の Enum項目 */
        public enum EnumBtnCond : long 
        {
            eBtnCondNormal   = 0,
            eBtnCondForcus   = 1,
            eBtnCondSel      = 2,
            eBtnCondDisabled = 3
        };


        /*　以下　メッセージボックス用 */
        public enum IDMBRet: Int32
        {
            IDOK = 1,
            IDCANCEL = 2,
            IDABORT = 3,
            IDRETRY = 4,
            IDIGNORE = 5,
            IDYES = 6,
            IDNO = 7,
        };

        public enum MBType : UInt64
        {
            MB_OK = 0x0,
            MB_OKCANCEL = 0x1,
            MB_ABORTRETRYIGNORE = 0x2,
            MB_YESNOCANCEL = 0x3,
            MB_YESNO = 0x4,
            MB_RETRYCANCEL = 0x5,
            MB_ICONERROR = 0x10L,
            MB_ICONQUESTION = 0x20L,
            MB_ICONWARNING = 0x30L,
            MB_ICONINFORMATION = 0x40L,
        };

        /* 以上　メッセージボックス用 */

        /* 構造体定義 */
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public RECT(RECT rect)
            {
                top = rect.top;
                left = rect.left;
                bottom = rect.bottom;
                right = rect.right;
            }

            public RECT(Rectangle rc)
            {
                top = rc.Top;
                left = rc.Left;
                bottom = rc.Bottom;
                right = rc.Right;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct SIZE
        {
            public int width;
            public int height;

            public SIZE(Size size)
            {
                width = size.Width;
                height = size.Height;
            }
        }




        /// <summary>
        /// ボタンフェースの描画
        /// </summary>
        /// <param name="hDC"> IN デバイスコンテキスト</param>
        /// <param name="rcDst"> IN 描画する矩形領域</param>
        /// <param name="dspColor"> IN 描画色</param>
        /// <param name="bFocus"> IN フォーカス状態</param>
        /// <param name="bHover"> IN ボタンがホバー状態かどうか</param>
        /// <param name="bDisabled"> IN 不活性かどうか</param>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern void DrawButtonFace(IntPtr hDC, RECT rcDst, int dspColor, bool bFocus, bool bHover,
            bool bDisabled);

        /// <summary>
        /// ボタンテキスト描画
        /// </summary>
        /// <param name="hWnd"> IN </param>
        /// <param name="hDC"> IN </param>
        /// <param name="rcDst"> IN </param>
        /// <param name="lpszText"> IN </param>
        /// <param name="bDisabled"> IN </param>
        /// <param name="bHover"> IN </param>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern void DrawButtonText(
        IntPtr hWnd,
        IntPtr hDC,
        RECT rcDst,
        [MarshalAs(UnmanagedType.LPStr)]
        string lpszText,
        bool bDisabled,
        bool bHover
        );




        /// <summary>
        /// ボタン太字テキスト描画
        /// </summary>
        /// <param name="hDC"> IN </param>
        /// <param name="sizeBtn"> IN </param>
        /// <param name="eBtnCond"> IN </param>
        /// <param name="lpszTestID"> IN </param>
        /// <param name="eTextPos"> IN </param>
        /// <param name="bDarkColor"> IN </param>
        /// <param name="nFontSize"> IN </param>
        /// <param name="nMultiply"> IN </param>
        /// <returns> 描画できたか</returns>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool DrawButtonBoldText(
            IntPtr hDC,
            SIZE sizeBtn,
            int eBtnCond,
            [MarshalAs(UnmanagedType.LPStr)]
            string lpszTestID, 
            int eTextPos,
            bool bDarkColor,
            int nFontSize,
            int nMultiply
        );

        /// <summary>
        /// カレントウィンドウとする
        /// </summary>
        /// <param name="hWnd"> IN </param>
        /// <param name="bShow"> IN </param>
        /// <returns> 成功 = true</returns>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool SetForegroundWindowEx(
            IntPtr hWnd,
            bool bShow);

        /// <summary>
        /// 共通ライブラリで管理する色を取得する
        /// </summary>
        /// <param name="eColorType"> IN EnumColorNameのどれか</param>
        /// <param name="pRed"> Red ＜out＞</param>
        /// <param name="pGrn"> Green ＜out＞</param>
        /// <param name="pBlu"> Blue ＜out＞</param>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern void GetToolsColor(
            int eColorType,
            ref int pRed,
            ref int pGrn,
            ref int pBlu);



        /// <summary>
        /// メッセージボックス
        /// </summary>
        /// <param name="hParent"> IN 親ウィンドウ</param>
        /// <param name="lpszText"> IN メッセージ</param>
        /// <param name="lpszCaption"> IN キャプション</param>
        /// <param name="nType"> IN MB_***</param>
        /// <returns> ID***</returns>
        [DllImport(CV16CmnCls, CallingConvention = CallingConvention.Cdecl,
              CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern IDMBRet CmnClsMessageBox(
            IntPtr hParent,
            [MarshalAs(UnmanagedType.LPStr)]
            string lpszText,
            [MarshalAs(UnmanagedType.LPStr)]
            string lpszCaption,
            MBType nType);






        /// <summary>
        /// RGB組み合わせ
        /// </summary>
        /// <param name="red"> 組み合わせる赤色</param>
        /// <param name="green"> 組み合わせる緑色</param>
        /// <param name="blue"> 組み合わせる青色</param>
        /// <returns> ＲＧＢ値</returns>
        public static int ColorRGB(byte red, byte green, byte blue)
        {
            int color = (int)red | (int)(green << 8) | (int)(blue << 16);
            return color;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CmnClsCS()
        {
        }
    }
}
