/*
 * Declares the Gdi32 and User32 calls and window-message numbers that the managed code uses for
 * native drawing and messaging. ColorButton uses SelectObject to swap a font handle into a device
 * context and restore the previous one, then frees the font with DeleteObject. SendMessage and
 * PostMessage take eWindowMessage values.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;


namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
    public class Win32CS
    {

        #region WIN32API

        //--- メッセージ定義 ---
        public enum eWindowMessage : uint
        {
            WM_CLOSE = 0x0010,
            WM_APP = 0x8000,

            /// <summary>
            /// Private application messages are offsets from WM_APP: this one is 0x8000 + 1001 =
            /// 0x83E9, and each following dialog message adds one.
            /// </summary>
            WM_DoSectionSettingDlg = (WM_APP + 1001),
            WM_DoPLUSettingDlg = (WM_APP + 1002),
            WM_DoStampSettingDlg = (WM_APP + 1003),
            WM_DoReceiptSettingDlg = (WM_APP + 1004),
            WM_DoTaxSettingDlg = (WM_APP + 1005),
            WM_DoScanPLUSettingDlg = (WM_APP + 1006),
        }


        [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall,
             CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr SelectObject(
            IntPtr hDC,
            IntPtr selObj
        );

        [DllImport("Gdi32.dll", CallingConvention = CallingConvention.StdCall,
             CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool DeleteObject(
            IntPtr hObject
        );

        /// <summary>
        /// SendMessage returns only after the target window has processed the message; PostMessage
        /// queues it and returns at once.
        /// </summary>
        [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall,
          CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr SendMessage(
            IntPtr hWnd,
            eWindowMessage message,
            IntPtr wParam,
            IntPtr lParam);


        [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall,
         CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr PostMessage(
             IntPtr hWnd,
             eWindowMessage message,
             IntPtr wParam,
             IntPtr lParam);

        #endregion
    }
}
