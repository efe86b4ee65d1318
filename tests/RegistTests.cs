/*
 * Drives memory-card registration end to end. Each test starts from TestEnv.Reset, builds a Card
 * with program files and daily reports, signs in with stored credentials, points the frame at the
 * card and runs RegistAllRegister or the registration screen's button. Dialogs are answered by
 * timer hooks, and results are read from the result screens, the lines the service records, the
 * monthly history file and the remembered settings.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.ValdeMex;
using Microsoft.Win32;
using Xunit;

/// <summary>Registering sales from the memory card: J7 to J11.</summary>
public class RegistTests
{
    /// <summary>
    /// Report times derive from this value, so history is read back under its year and month.
    /// </summary>
    static readonly DateTime Day = new DateTime(2026, 12, 1, 21, 30, 0);

    public RegistTests()
    {
        // xUnit makes a new instance per test, so each test starts from a reset state.
        TestEnv.Reset();
    }

    static EvveliaMainFrame SignedIn(Card card, bool runningAlone = true)
    {
        EvveliaMainFrame main = TestEnv.StartMain(runningAlone);
        TestEnv.StoreLogin(main);
        // The card folder serves as the drive; J7 checks that it is then saved as the remembered
        // drive.
        main.DriveLetter = card.Folder;
        return main;
    }

    [Fact]
    public void J7_EachRegisterSendsItsNewReportsOnceAndKeepsHistory()
    {
        // Two models with their own machine numbers; TE400's first tax rate 85000 is expected in
        // the sent report as 8.5, the stored value divided by 10000.
        Card card = new Card().Model("TE400", 274, rate1: 85000).Report("TE400", "0001", "0012", Day)
                              .Model("TE2700", 294).Report("TE2700", "0002", "0040", Day);
        // One store exists beforehand, and the count is expected to reach 2 after registering.
        CV16MFCCS.AddNewMachineStoreInfo(1);
        // The service record persists across tests, so only lines added after this count are
        // compared.
        int before = TestEnv.Registered().Length;
        EvveliaMainFrame main = SignedIn(card);
        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        {
            bool found = false;
            Assert.True(main.RegistAllRegister(ref found));
            Assert.True(found);
            Assert.Equal(2, CV16MFCCS.GetStoreCnt());

            InnerFormResult first = TestEnv.FinishedResult(main);
            Assert.Contains("0001", TestEnv.Text(first, "textBoxResultRegistEvvelia"));
            // Going back from the first result moves on to the next register, whose result is a
            // different screen instance.
            TestEnv.Call(first, "buttonBackToRegist_Click", null, EventArgs.Empty);
            InnerFormResult second = TestEnv.FinishedResult(main);
            Assert.NotSame(first, second);
            Assert.Contains("0002", TestEnv.Text(second, "textBoxResultRegistEvvelia"));
            Assert.False(main.IsExistNextRegister);

            string[] sent = TestEnv.Registered().Skip(before).ToArray();
            Assert.Equal(2, sent.Length);
            Assert.Contains("\"terminalId\": \"0001\"", sent[0]);
            Assert.Contains("\"taxRate\": 8.5", sent[0]);
            // A sendResult of 0 is expected for the sent report's history entry.
            Assert.Equal(0, new RegistHistoryFile().GetHistoryList("2026", "12").Single().sendResult);
            Assert.Equal(card.Folder, RegisterInfomation.GetDriveLetter());

            // The same card again: nothing is sent twice.
            bool again = false;
            // The unchanged card still returns true, but the record grows only by the two earlier
            // lines.
            Assert.True(main.RegistAllRegister(ref again));
            TestEnv.Call(TestEnv.FinishedResult(main), "buttonBackToRegist_Click", null, EventArgs.Empty);
            TestEnv.FinishedResult(main);
            Assert.Equal(before + 2, TestEnv.Registered().Length);
        }
        main.Close();
    }

    [Fact]
    public void J7_CardWithoutReportFolderFindsNothing()
    {
        // A model folder without an XZ report folder gives false, found stays false and no store
        // is added.
        Card card = new Card().Model("TE400", 274);
        EvveliaMainFrame main = SignedIn(card);
        bool found = false;
        Assert.False(main.RegistAllRegister(ref found));
        Assert.False(found);
        Assert.Equal(0, CV16MFCCS.GetStoreCnt());
        main.Close();
    }

    [Fact]
    public void J7_MissingZ002AndLateReportFileAreRecordedNotSent()
    {
        // Counter 0013 has no Z002 and counter 0014 is written 11 minutes after its report time;
        // both messages appear in the result, nothing is sent, and history gets the codes 99998
        // and 99999, compared after sorting.
        Card card = new Card().Model("TE400", 274)
            .Report("TE400", "0001", "0013", Day, withZ002: false)
            .Report("TE400", "0001", "0014", Day.AddDays(1), writtenAfterMinutes: 11);
        int before = TestEnv.Registered().Length;
        EvveliaMainFrame main = SignedIn(card);
        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        {
            bool found = false;
            Assert.True(main.RegistAllRegister(ref found));
            string text = TestEnv.Text(TestEnv.FinishedResult(main), "textBoxResultRegistEvvelia");
            Assert.Contains(EvveliaResourceMgr.GetResString("ErrorMessageNotFoundZ002"), text);
            Assert.Contains(EvveliaResourceMgr.GetResString("ErrorMessageInvalidDate"), text);
        }
        Assert.Equal(before, TestEnv.Registered().Length);
        int[] results = new RegistHistoryFile().GetHistoryList("2026", "12").Select(h => h.sendResult).OrderBy(r => r).ToArray();
        Assert.Equal(new[] { 99998, 99999 }, results);
        main.Close();
    }

    [Fact]
    public void J7_ReportWithUnreadableAmountIsNotSent()
    {
        Card card = new Card().Model("TE400", 274).Report("TE400", "0001", "0015", Day);
        // Turning the amount 123,456 into 12x is expected to raise exactly one message box and
        // send nothing.
        card.Edit("TE400", "\"123,456\"", "\"12x\"");
        int before = TestEnv.Registered().Length, boxes = 0;
        EvveliaMainFrame main = SignedIn(card);
        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        using (TestEnv.CloseMessageBoxes(() => boxes++))
        {
            bool found = false;
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.FinishedResult(main);
        }
        Assert.Equal(1, boxes);
        Assert.Equal(before, TestEnv.Registered().Length);
        main.Close();
    }

    [Fact]
    public void J8_EcrToolRegistersTheActiveRegisterOfTheSettingTool()
    {
        Card card = new Card().Model("TE400", 274).Report("TE400", "0003", "0001", Day)
                              .Model("TE2700", 294).Report("TE2700", "0004", "0001", Day);
        CV16MFCCS.AddNewMachineStoreInfo(1);
        CV16MFCCS.AddNewMachineStoreInfo(2);
        // Writes the setting tool's current branch, register and store; with runningAlone false
        // the frame takes store 2 as active, so the screen shows TE-2700 and the second store's
        // name.
        RegistryKey cv16 = Registry.CurrentUser.CreateSubKey(@"Software\DORDARIO\ECRCV16\SYSTEM");
        cv16.SetValue("CURRENTBRANCH", "1");
        cv16.SetValue("CURRENTREGISTER", "1");
        cv16.SetValue("CURRENTSTORE", "2");
        cv16.Close();
        int before = TestEnv.Registered().Length;

        EvveliaMainFrame main = SignedIn(card, runningAlone: false);
        Assert.Equal(2, CV16MFCCS.GetActiveStoreNo());
        main.ShowFormRegist();
        InnerFormRegist regist = TestEnv.Shown<InnerFormRegist>(main);
        // The labels are filled after the screen loads, so pumping waits for the type label.
        TestEnv.Pump(() => TestEnv.Text(regist, "labelECRType") != "");
        Assert.Equal("TE-2700", TestEnv.Text(regist, "labelECRType"));
        Assert.Equal("店舗2", TestEnv.Text(regist, "labelECRName"));

        ((ComboBox)TestEnv.Field(regist, "comboBoxDriveLetter")).DataSource = new ArrayList { card.Folder };
        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        {
            TestEnv.Call(regist, "buttonRegist_Click", null, EventArgs.Empty);
            TestEnv.FinishedResult(main);
        }
        Assert.Contains("\"terminalId\": \"0004\"", TestEnv.Registered().Skip(before).Single());
        main.Close();
    }

    [Fact]
    public void J9_TaxDialogCancelStopsAndDontShowHoldsUntilTheProgramFileChanges()
    {
        Card card = new Card().Model("TE400", 274).Report("TE400", "0005", "0001", Day);
        int before = TestEnv.Registered().Length, shown = 0;
        EvveliaMainFrame main = SignedIn(card);
        bool found = false;
        // Cancel stops before sending; PumpFor gives any late send time to show up before the
        // count is checked.
        using (TestEnv.Answer<RegisterSettingForm>(d => { shown++; d.DialogResult = DialogResult.Cancel; }))
        {
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.Pump(() => shown == 1);
            TestEnv.PumpFor(500);
        }
        Assert.Equal(before, TestEnv.Registered().Length);

        using (TestEnv.Answer<RegisterSettingForm>(d =>
        {
            shown++;
            ((CheckBox)TestEnv.Field(d, "checkBoxNextShowWnd")).Checked = true;
            d.DialogResult = DialogResult.OK;
        }))
        {
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.FinishedResult(main);
            Assert.Equal(2, shown);
            Assert.True(RegisterInfomation.GetNextShowWnd());
            Assert.Equal(before + 1, TestEnv.Registered().Length);

            // "Don't show" with the same program file: straight to sending.
            card.Report("TE400", "0005", "0002", Day.AddDays(1));
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.FinishedResult(main);
            Assert.Equal(2, shown);
            Assert.Equal(before + 2, TestEnv.Registered().Length);

            // A changed program file shows the dialog again.
            card.Model("TE400", 274, timeStamp: "20261210120000");
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.FinishedResult(main);
            Assert.Equal(3, shown);
        }
        main.Close();
    }

    [Fact]
    public void J10_DuplicateRegistersOfOneModelOfferTheRememberedOne()
    {
        Card card = new Card().Model("TE400", 274).Report("TE400", "0006", "0001", Day);
        // Two stores for one model; with 2 remembered for TE400, the entry whose storeNo is 2 is
        // expected at list index 1.
        CV16MFCCS.AddNewMachineStoreInfo(1);
        CV16MFCCS.AddNewMachineStoreInfo(1);
        RegisterInfomation.SetECRNoOfECRType("TE400", 2);
        EvveliaMainFrame main = SignedIn(card);
        int preselected = -1;
        bool found = false;
        // Cancel in the selection dialog makes RegistAllRegister return false.
        using (TestEnv.Answer<SelectDupliateECRForm>(d => d.DialogResult = DialogResult.Cancel))
            Assert.False(main.RegistAllRegister(ref found));

        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        using (TestEnv.Answer<SelectDupliateECRForm>(d =>
        {
            ListBox list = (ListBox)TestEnv.Field(d, "listBoxECR");
            preselected = list.SelectedIndex;
            // Choosing index 0 makes store 1 active and remembered for TE400.
            list.SelectedIndex = 0;
            TestEnv.Call(d, "buttonOK_Click", null, EventArgs.Empty);
        }))
        {
            Assert.True(main.RegistAllRegister(ref found));
            TestEnv.FinishedResult(main);
        }
        Assert.Equal(1, preselected);
        Assert.Equal(1, CV16MFCCS.GetActiveStoreNo());
        Assert.Equal(1, RegisterInfomation.GetECRNoOfECRType("TE400"));
        main.Close();
    }

    [Fact]
    public void J11_HistoryShowsEachSendAndTotalsAndRestoresTheActiveStore()
    {
        CV16MFCCS.AddNewMachineStoreInfo(1);
        CV16MFCCS.AddNewMachineStoreInfo(2);
        EvveliaMainFrame main = TestEnv.StartMain();
        CV16MFCCS.SetActiveStoreNo(1);
        RegistHistoryFile history = new RegistHistoryFile();
        foreach (int result in new[] { 0, 2004, 1003 })
        {
            // result % 7 + 1 gives day digits 1, 3 and 3 for results 0, 2004 and 1003.
            RegistHistoryFile.RegistHistoryInfo info = new RegistHistoryFile.RegistHistoryInfo("0007", "2026-12-0" + (result % 7 + 1), "21:30", "0001", "Z001_a.CSV", "Z002_a.CSV", "");
            info.sendResult = result;
            history.WriteHistoryFile("2026", "12", info);
        }

        main.ShowFormHistory();
        InnerFormHistory form = TestEnv.Shown<InnerFormHistory>(main);
        ((ComboBox)TestEnv.Field(form, "comboBoxRegistYearMonth")).SelectedIndex = (2026 - 2000) * 12 + 11;
        string text = TestEnv.Text(form, "textBoxResultRegistEvvelia");
        // Each history entry is a line starting with a tab, one per written result.
        Assert.Equal(3, text.Split('\n').Count(l => l.StartsWith("\t")));
        Assert.Contains(EvveliaResourceMgr.GetHanWebAPIErrMsg(2004), text);
        // 1003 is expected as the raw code with subErr 0, while 2004 shows its service error
        // message.
        Assert.Contains("(err=1003, subErr=0)", text);
        string count = EvveliaResourceMgr.GetResString("ColonSign") + "1" + EvveliaResourceMgr.GetResString("CountText");
        Assert.Contains(EvveliaResourceMgr.GetResString("EndNormal") + count + EvveliaResourceMgr.GetResString("CommaSign")
            + EvveliaResourceMgr.GetResString("EndWarning") + count + EvveliaResourceMgr.GetResString("CommaSign")
            + EvveliaResourceMgr.GetResString("EndError") + count, text);

        ((ComboBox)TestEnv.Field(form, "comboBoxSelectECR")).SelectedIndex = 1;
        Assert.Equal(2, CV16MFCCS.GetActiveStoreNo());
        Assert.DoesNotContain("0007", TestEnv.Text(form, "textBoxResultRegistEvvelia"));
        main.ShowFormRegist();
        Assert.Equal(1, CV16MFCCS.GetActiveStoreNo());
        main.Close();
    }
}
