/*
 * Shared support for the UI tests, which run one at a time because they share data folders, the
 * settings file and the message loop. Reset clears stored data and remembered choices, and
 * StartMain builds and loads the main frame. Pump, PumpFor and the timer hooks Answer and
 * CloseMessageBoxes keep the UI thread processing messages while reacting to dialogs. Field and
 * Call reach private members by reflection. Card writes memory-card folders holding model program
 * files and Shift-JIS report files with set write times.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.ValdeMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: a clean ECR data state per test, the main frame started as Program.Main
/// starts it, message pumping, private members, the service stand-in's record, memory cards.
/// </summary>
static class TestEnv
{
    public const string User = "test@hanjo.test";
    public const string Password = "secret";
    public static string Home => Environment.GetEnvironmentVariable("HOME");
    public static string DataRoot => Path.Combine(Home, "DORDARIO", "ECRDatas");
    public static string RepositoryRoot => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

    /// <summary>No stores, no history, no user file, the shipped SYSTEM.ini settings.</summary>
    public static void Reset()
    {
        // Deletes both the ECR data root and the per-user data folder under .local/share,
        // recursively.
        foreach (string dir in new[] { DataRoot, Path.Combine(Home, ".local", "share", "DORDARIO") })
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        string ini = FolderInfo.GetSystemIniFileName();
        // Empties remembered choices that later tests read back (drive, duplicate-register choice,
        // dialog flag) and LASTREGIST, so one test's choices don't leak into the next.
        foreach (string key in new[] { "ShowNextRegInfoWnd", "DriveLetter", "SelectECRNoTE400" })
            FolderInfo.WritePrivateProfileString("SETTING", key, "", ini);
        FolderInfo.WritePrivateProfileString("INFOMATION", "LASTREGIST", "", ini);
    }

    /// <summary>The main frame as Program.Main starts it, loaded.</summary>
    public static EvveliaMainFrame StartMain(bool runningAlone = true)
    {
        // Program is not public, so its Type is passed; Call then invokes GenerateIVKey as a
        // static method before the frame is built.
        Call(typeof(EvveliaMainFrame).Assembly.GetType("DORDARIO.ECR.ValdeMex.Program"), "GenerateIVKey");
        EvveliaMainFrame main = new EvveliaMainFrame();
        main.RunningAloneMode = runningAlone;
        // Reading Handle creates the frame's window before Show, so the mode call gets a real
        // handle.
        CV16MFCCS.SetEvveliaKaikeiMode(main.Handle);
        main.Show();
        // Returns only once loading has created EvveliaSrvMgr, which StoreLogin and the tests use
        // straight away.
        Pump(() => main.EvveliaSrvMgr != null);
        return main;
    }

    /// <summary>Credentials stored as a successful sign-in leaves them.</summary>
    public static void StoreLogin(EvveliaMainFrame main, bool autoLogin = false)
    {
        main.EvveliaSrvMgr.ServiceUser = User;
        main.EvveliaSrvMgr.ServicePass = Password;
        main.EvveliaSrvMgr.AutoLoginFlag = autoLogin;
        main.EvveliaSrvMgr.WriteServiceLoginInfo();
    }

    public static T Shown<T>(EvveliaMainFrame main) where T : Form
    {
        // Picks the most recently added visible inner form of type T, or null if none is visible.
        return main.Controls.OfType<T>().LastOrDefault(f => f.Visible);
    }

    public static void Pump(Func<bool> until, int timeoutMs = 30000)
    {
        // The condition is checked before each round, so one that is already true returns at once;
        // past the deadline the Assert fails the test with "timed out".
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (!until())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static void PumpFor(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>Acts on each modal dialog of type T as soon as it is shown; Dispose stops it.</summary>
    public static IDisposable Answer<T>(Action<T> act) where T : Form
    {
        // A WinForms timer ticks on the UI thread, and modal loops also dispatch its ticks, so the
        // hook runs while a dialog is open; disposing the returned timer stops it.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        Form last = null;
        timer.Tick += (s, e) =>
        {
            // Skipping the last handled form keeps one dialog from being acted on again on later
            // ticks while it closes; a new instance of T is handled.
            T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != last);
            if (dlg == null) return;
            last = dlg;
            act(dlg);
        };
        timer.Start();
        return timer;
    }

    /// <summary>Closes each message box that the program shows with MessageBox.Show, from any thread, once its window exists.</summary>
    public static IDisposable CloseMessageBoxes(Action closed)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Message boxes are found by their runtime type name; ToArray copies the open forms
            // first because closing changes that collection.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray().Where(f => f.Visible && f.IsHandleCreated && f.GetType().Name == "MessageBoxForm"))
            {
                // Invoke runs Hide and Close on the thread that owns the box's window, as the box
                // may come from another thread.
                box.Invoke((Action)box.Hide);
                box.Invoke((Action)box.Close);
                closed();
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>The result screen shown now, once it has finished its register.</summary>
    public static InnerFormResult FinishedResult(EvveliaMainFrame main)
    {
        // The result screen only counts as finished once its title shows the normal or the error
        // end text; any other title keeps pumping.
        string normal = EvveliaResourceMgr.GetResString("EndTitleNormal"), error = EvveliaResourceMgr.GetResString("EndTitleError");
        InnerFormResult form = null;
        Pump(() => (form = Shown<InnerFormResult>(main)) != null && ((Control)Field(form, "labelResultTitle")).Text is string t && (t == normal || t == error));
        return form;
    }

    public static string Text(Form form, string control)
    {
        return ((Control)Field(form, control)).Text;
    }

    public static object Field(object o, string name)
    {
        // Searches public and non-public instance fields of the runtime type; an unknown name
        // makes GetField return null and GetValue then throws.
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        // A Type argument means a static call on that type; any other object gets an instance
        // call.
        Type t = o as Type ?? o.GetType();
        return t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .Invoke(o is Type ? null : o, args);
    }

    /// <summary>The reports the service stand-in has taken, one JSON object a line.</summary>
    public static string[] Registered()
    {
        string store = Environment.GetEnvironmentVariable("EVVELIA_STORE");
        // EVVELIA_STORE names the file the service process appends to; with no file yet the result
        // is empty, so counts taken before sending start at zero.
        return File.Exists(store) ? File.ReadAllLines(store) : new string[0];
    }
}

/// <summary>A memory card folder as the CV16 stand-in reads it (stubs/README.md).</summary>
class Card
{
    static readonly Encoding ShiftJis = Encoding.GetEncoding("shift-jis");
    /// <summary>
    /// Each Card gets its own new folder under the temp path.
    /// </summary>
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "card" + Guid.NewGuid().ToString("N"));

    public Card Model(string ident, int machineCode, string timeStamp = "20261201090000", int rate1 = 100000, int rate2 = 80000)
    {
        Directory.CreateDirectory(Path.Combine(Folder, ident));
        // The program file holds the machine code, a timestamp and two tax rates; RegistTests
        // changes the timestamp to make the program file count as changed.
        File.WriteAllText(Path.Combine(Folder, ident, "F092.PGM"),
            "[PGM]\r\nMachineCode=" + machineCode + "\r\nTimeStamp=" + timeStamp + "\r\n" +
            "[TAX]\r\nRate1=" + rate1 + "\r\nType1=2\r\nRate2=" + rate2 + "\r\nType2=3\r\n" +
            "[FUNCTION]\r\nReceipt=0101,0102\r\nPayment=0201\r\n");
        return this;
    }

    /// <summary>A daily report Z001 (and Z002) written a minute after its report time, or later.</summary>
    public Card Report(string ident, string machineNo, string zCounter, DateTime reportTime, bool withZ002 = true, int writtenAfterMinutes = 1)
    {
        // Reports go under ident/XZ/year/month of the report time; for machine "0001" and counter
        // "0012" the name is Z001_00010012.CSV, plus Z002_00010012.CSV.
        string month = Path.Combine(Folder, ident, "XZ", reportTime.ToString("yyyy"), reportTime.ToString("MM"));
        Directory.CreateDirectory(month);
        string name = "_" + machineNo + zCounter + ".CSV";
        string head = "\"機械番号\",\"" + machineNo + "\"\r\n\"店舗\",\"テスト店\"\r\n\"種別\",\"Z001\"\r\n\"Z回数\",\"" + zCounter + "\"\r\n" +
            "\"日付\",\"" + reportTime.ToString("yyyy-MM-dd") + "\"\r\n\"時刻\",\"" + reportTime.ToString("HH:mm") + "\"\r\n\"コード\",\"名称\",\"回数\",\"金額\"\r\n";
        // The write time is the report time plus writtenAfterMinutes; RegistTests passes 11 to get
        // a late file.
        Write(Path.Combine(month, "Z001" + name), head + "\"0002\",\"純売上\",\"25\",\"123,456\"\r\n\"0006\",\"課税1\",\"0\",\"100000\"\r\n", reportTime.AddMinutes(writtenAfterMinutes));
        if (withZ002)
            Write(Path.Combine(month, "Z002" + name), head + "\"0101\",\"入金\",\"1\",\"5000\"\r\n\"0201\",\"出金\",\"1\",\"700\"\r\n", reportTime.AddMinutes(writtenAfterMinutes));
        return this;
    }

    /// <summary>Replaces text in the model's Z001 report, keeping its write time.</summary>
    public Card Edit(string ident, string from, string to)
    {
        // Single throws unless the model has exactly one Z001 file.
        string z001 = Directory.GetFiles(Path.Combine(Folder, ident), "Z001*.CSV", SearchOption.AllDirectories).Single();
        Write(z001, File.ReadAllText(z001, ShiftJis).Replace(from, to), File.GetLastWriteTime(z001));
        return this;
    }

    static void Write(string path, string text, DateTime time)
    {
        File.WriteAllText(path, text, ShiftJis);
        // Set after writing, since writing itself moves the write time to now.
        File.SetLastWriteTime(path, time);
    }
}
