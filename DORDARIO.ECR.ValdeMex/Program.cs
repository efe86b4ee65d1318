/*
 * Starts the application as a single instance. Main sets the working directory to the executable's
 * folder and tries a named mutex without waiting. If it gets the mutex, it makes sure an AES IV
 * and key are stored, then creates the main form, tells it whether it runs standalone, and passes
 * its window handle to the interop layer before the message loop starts. If the mutex is already
 * held, it warns the user and brings the earlier instance's window, found by GetPreviousProcess,
 * to the front.
 */
using System;
using System.Windows.Forms;
using DORDARIO.ECR.ValdeMex.Properties;
using System.Threading;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using System.Security.Cryptography;
using System.IO;

namespace DORDARIO.ECR.ValdeMex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string strSetDir = Application.StartupPath;
            // Relative file paths used later resolve against the executable's folder instead of
            // the directory the process was launched from.
            Directory.SetCurrentDirectory(strSetDir);

            Mutex ins_mutex = new Mutex(false, Application.ProductName);

            // A zero timeout makes this a non-blocking test. It is true only when no other process
            // holds the mutex named after the product.
            if(ins_mutex.WaitOne(0, false))
            {
	            // Runs before any form is created, so the stored IV and key exist for the rest of
	            // the session.
	            GenerateIVKey();

                try
                {
                    //コマンドライン引数の取得
                    bool runningAloneMode = true;
                    string[] commandArg = System.Environment.GetCommandLineArgs();
                    // Element 0 is the executable path, so only the first real argument is
                    // checked. Only an exact, case-sensitive "/EcrTool" turns standalone mode off.
                    if (commandArg != null && commandArg.Length > 1)
                    {
                        if (commandArg[1] == "/EcrTool")
                        {
                            runningAloneMode = false;
                        }
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    EvveliaMainFrame main = new EvveliaMainFrame();
                    main.RunningAloneMode = runningAloneMode;
                    // Reading main.Handle creates the form's window handle, so the interop call
                    // gets a real handle before Application.Run shows the form.
                    CV16MFCCS.SetEvveliaKaikeiMode(main.Handle);
                    Application.Run(main);
                }
                catch (Exception ex)
                {
                    // Any exception that escapes the form's run is logged with its stack trace and
                    // HResult, then shown. Main then falls through and closes the mutex.
                    LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                string title = Resources.ResourceManager.GetString("ToolTitle");
                string message = Resources.ResourceManager.GetString("StandUpAlready");

                MessageBox.Show(message,
                                title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                // すでに起動している場合アプリケーションを前面に表示
                System.Diagnostics.Process previousProcess = Program.GetPreviousProcess();
                if (previousProcess != null)
                {
                    IntPtr mainWindowPointer = previousProcess.MainWindowHandle;
                    CmnClsCS.SetForegroundWindowEx(mainWindowPointer, false);
                }
            }
            ins_mutex.Close();
        }

        /// <summary>
        /// 過去起動インスタンスの取得
        /// </summary>
        /// <remarks>パス名で判別</remarks>
        public static System.Diagnostics.Process GetPreviousProcess()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();

            // Processes are matched by name first, then by full executable path compared
            // case-insensitively. The first other process that matches is returned, or null if
            // none does.
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName(current.ProcessName))
            {
                //カレントプロセスは除外する
                if (process.Id != current.Id)
                {
                    // Reading MainModule can throw for a process this one cannot inspect. Such a
                    // process is skipped and the search continues.
                    try
                    {
                        //カレントプロセスのモジュール名と一致するか
                        if (0 == string.Compare(process.MainModule.FileName, current.MainModule.FileName, true/*大文字/小文字を無視する*/))
                        {
                            return process;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// アプリケーション初回起動時に、IVおよびKeyを生成する。
        /// 既に生成している場合は、処理を抜ける。
        /// </summary>
        private static void GenerateIVKey()
        {
            string ivstr = "";
            string keystr = "";

            // A true result means both values are already stored, so nothing is generated.
            bool retVal = FolderInfo.GetRegUserSysInfo(ref ivstr, ref keystr);

            if(!retVal)
            {
                // A 128-bit key and a 128-bit IV are 16 random bytes each, saved as 24-character
                // Base64 strings.
                int BLOCK_SIZE = 128;
                int KEY_SIZE = 128;

                var aesc = new AesCryptoServiceProvider();
                aesc.BlockSize = BLOCK_SIZE;
                aesc.KeySize = KEY_SIZE;
                aesc.Mode = CipherMode.CBC;
                aesc.Padding = PaddingMode.PKCS7;
                aesc.GenerateIV();
                aesc.GenerateKey();

                string ivstring = Convert.ToBase64String(aesc.IV);
                string keystring = Convert.ToBase64String(aesc.Key);

                FolderInfo.SetRegUserSysInfo(ivstring, keystring);
            }
        }
    }
}
