/*
 * Checks what the first start leaves behind: a key pair that later starts reuse, an environment
 * ini copied into place, and the login screen shown. It also checks that user info and register
 * settings read back what was written. The library's button, check box and tab drawing is tested
 * by rendering into bitmaps and sampling pixels. Those assertions therefore depend on exact
 * colours and dark-pixel thresholds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.Controls;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.ValdeMex;
using Microsoft.Win32;
using Xunit;

/// <summary>Start (J1), the settings the jobs keep, and the library's drawing (L1, L2).</summary>
public class StartAndDrawingTests
{
    public StartAndDrawingTests()
    {
        // xUnit creates one instance per test, so the environment is reset before each test.
        TestEnv.Reset();
    }

    [Fact]
    public void J1_StartMakesKeyPairOnceCopiesEnvironmentAndShowsLogin()
    {
        // The environment folder is the system info path with HANJOKAIKEI replaced by ECRCV16; the
        // ini copied at start must appear there.
        string env = FolderInfo.GetSystemInfoPath().Replace("HANJOKAIKEI", "ECRCV16");
        EvveliaMainFrame main = TestEnv.StartMain();
        string iv = "", key = "";
        Assert.True(FolderInfo.GetRegUserSysInfo(ref iv, ref key));
        // The stored IV must decode from Base64 to exactly 16 bytes.
        Assert.Equal(16, Convert.FromBase64String(iv).Length);
        Assert.True(File.Exists(Path.Combine(env, "ECRCV16.ini")));
        Assert.NotNull(TestEnv.Shown<InnerFormLogin>(main));
        main.Close();

        // A second start must leave the key unchanged, so the pair is created only once.
        TestEnv.StartMain().Close();
        string iv2 = "", key2 = "";
        FolderInfo.GetRegUserSysInfo(ref iv2, ref key2);
        Assert.Equal(key, key2);
    }

    [Fact]
    public void UserInfoKeepsTheLongestLoginValueEncrypted()
    {
        TestEnv.StartMain().Close();
        string file = FolderInfo.GetUserInfoFileName();
        // A 220-character value is used as the longest login value. The file is first rewritten
        // with only a Unicode header line, so the write starts from a known file.
        string longUser = new string('u', 220);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "; This File is Unicode.\r\n", System.Text.Encoding.Unicode);
        FolderInfo.SetUserInfo("LOGIN", "ServiceUser", file, longUser);
        string read = "";
        FolderInfo.GetUserInfo("LOGIN", "ServiceUser", "", file, ref read);
        Assert.Equal(longUser, read);
        // The file is read as UTF-16 to match how it was written, and no run of the plain
        // characters may appear in it.
        Assert.DoesNotContain("uuuu", File.ReadAllText(file, System.Text.Encoding.Unicode));
    }

    [Fact]
    public void RegisterSettingsSurviveWriteAndRead()
    {
        CV16MFCCS.AddNewMachineStoreInfo(1);
        RegisterInfomation.SetNextShowWnd(true);
        RegisterInfomation.SetDriveLetter("/media/card");
        RegisterInfomation.SetECRNoOfECRType("TE400", 3);
        RegisterInfomation.SetFile092TimeStamp("20261201090000");
        Assert.True(RegisterInfomation.GetNextShowWnd());
        Assert.Equal("/media/card", RegisterInfomation.GetDriveLetter());
        Assert.Equal(3, RegisterInfomation.GetECRNoOfECRType("TE400"));
        // An ECR type that was never set reads back as -1.
        Assert.Equal(-1, RegisterInfomation.GetECRNoOfECRType("TK400"));
        Assert.Equal("20261201090000", RegisterInfomation.GetFile092TimeStamp());
        // Setting false after true checks that the flag is overwritten, not only ever set.
        RegisterInfomation.SetNextShowWnd(false);
        Assert.False(RegisterInfomation.GetNextShowWnd());
    }

    [Fact]
    public void L1_ColorButtonPaintsItsFaceAndText()
    {
        ColorButton button = new ColorButton { BackColor = Color.FromArgb(198, 212, 255), Size = new Size(180, 38), Text = "登録" };
        Form form = new Form();
        form.Controls.Add(button);
        form.Show();
        Func<int> textLeft = () =>
        {
            Bitmap bitmap = new Bitmap(180, 38);
            button.DrawToBitmap(bitmap, new Rectangle(0, 0, 180, 38));
            Assert.Equal(Color.FromArgb(198, 212, 255).ToArgb(), bitmap.GetPixel(90, 5).ToArgb());
            // Takes the leftmost column with a pixel whose red is below 60, in rows 8 to 29, as
            // the text's left edge; the face colour is sampled at (90, 5), above that band.
            return Enumerable.Range(0, 180).First(x => Enumerable.Range(8, 22).Any(y => bitmap.GetPixel(x, y).R < 60));
        };
        int centred = textLeft();
        // A new text position shows at once.
        button.TextPos = CmnClsCS.EnumTextPos.eTextPosRight;
        // No explicit Invalidate is called, so the TextPos setter alone must bring the redraw;
        // right placement must move the edge more than 20 pixels.
        Assert.True(textLeft() > centred + 20);
        form.Close();
    }

    [Fact]
    public void CheckBoxTextAlignedRightOrLeftShowsWhole()
    {
        Form form = new Form();
        int[] spans = new[] { ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight }.Select(align =>
        {
            SmoothingCheckBox box = new SmoothingCheckBox { BackColor = Color.White, ForeColor = Color.Black, Size = new Size(200, 24), Text = "MMMMMM", TextAlign = align };
            form.Controls.Add(box);
            Bitmap bitmap = new Bitmap(200, 24);
            box.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 24));
            // Columns 20 to 199 holding any pixel whose red is below 100 count as text; the span
            // is the distance from the first such column to the last.
            int[] text = Enumerable.Range(20, 180).Where(x => Enumerable.Range(0, 24).Any(y => bitmap.GetPixel(x, y).R < 100)).ToArray();
            return text.Last() - text.First();
        }).ToArray();
        // The right-aligned span must be within one pixel of the left-aligned one, so neither
        // alignment cuts off part of the text.
        Assert.InRange(spans[1], spans[0] - 1, spans[0] + 1);
        form.Dispose();
    }

    [Fact]
    public void L2_TabsPaintInToolColoursAndPrefixesNameOutputs()
    {
        TabControl tabs = new TabControl { Size = new Size(200, 100) };
        tabs.TabPages.Add("A");
        Bitmap bitmap = new Bitmap(200, 100);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            // Draws tab 0 twice: selected into (0,0,80,20) and unselected into (100,0,80,20). Each
            // state's fill can then be sampled at (10,5) and (110,5).
            CmnUtility.TabControl_DrawItem(tabs, new DrawItemEventArgs(g, SystemFonts.DefaultFont, new Rectangle(0, 0, 80, 20), 0, DrawItemState.Selected));
            CmnUtility.TabControl_DrawItem(tabs, new DrawItemEventArgs(g, SystemFonts.DefaultFont, new Rectangle(100, 0, 80, 20), 0, DrawItemState.None));
        }
        Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0xC1).ToArgb(), bitmap.GetPixel(10, 5).ToArgb());
        Assert.Equal(Color.FromArgb(0xDC, 0xEC, 0xC3).ToArgb(), bitmap.GetPixel(110, 5).ToArgb());
        // Each output kind maps to one letter followed by an underscore.
        Assert.Equal("P_", CmnUtility.GetOutputFilePrefix(CmnUtility.EmunOutputFilePrefix.ePeriod));
        Assert.Equal("M_", CmnUtility.GetOutputFilePrefix(CmnUtility.EmunOutputFilePrefix.eMonth));
        Assert.Equal("C_", CmnUtility.GetOutputFilePrefix(CmnUtility.EmunOutputFilePrefix.eCombine));
    }
}
