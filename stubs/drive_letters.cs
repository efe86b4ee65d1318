// Stand-in for Windows' drive letters: Mono lists no drive that InnerFormRegist takes for one, so
// its drive list stays empty. This launcher runs ValdeMex's own Program.Main from the same folder
// with the same arguments and, whenever a registration screen has loaded with an empty drive list,
// lists the memory-card folders named in ECR_CARD_DRIVES (separated by ':') and selects the saved
// drive (SETTING DriveLetter). Built beside ValdeMex.exe by scripts/build.sh, used by
// scripts/start.sh when ECR_CARD_DRIVES is set.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DORDARIO.ECR.ValdeMex;

static class DriveLetters
{
    [STAThread]
    static void Main()
    {
        string[] cards = Environment.GetEnvironmentVariable("ECR_CARD_DRIVES").Split(Path.PathSeparator);
        FieldInfo driveList = typeof(InnerFormRegist).GetField("comboBoxDriveLetter", BindingFlags.NonPublic | BindingFlags.Instance);
        Application.Idle += (sender, e) =>
        {
            foreach (Form main in Application.OpenForms.OfType<EvveliaMainFrame>().ToArray())
            {
                foreach (InnerFormRegist regist in main.Controls.OfType<InnerFormRegist>())
                {
                    ComboBox drives = (ComboBox)driveList.GetValue(regist);
                    if (drives.Items.Count == 0)
                    {
                        drives.DataSource = cards;
                        drives.SelectedIndex = Math.Max(0, Array.IndexOf(cards, RegisterInfomation.GetDriveLetter()));
                    }
                }
            }
        };
        typeof(EvveliaMainFrame).Assembly.EntryPoint.Invoke(null, null);
    }
}
