using System;
using System.Linq;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.ValdeMex;
using Xunit;

/// <summary>Registering sales from the memory card: J7 to J11.</summary>
public class RegistTests
{
    static readonly DateTime Day = new DateTime(2026, 12, 1, 21, 30, 0);

    public RegistTests()
    {
        TestEnv.Reset();
    }

    [Fact]
    public void J7_EachRegisterSendsItsNewReportsOnceAndKeepsHistory()
    {
        Card card = new Card().Model("TE400", 274).Report("TE400", "0001", "0012", Day)
                              .Model("TE2700", 294).Report("TE2700", "0002", "0040", Day);
        int before = TestEnv.Registered().Length;
        EvveliaMainFrame main = TestEnv.StartMain();
        TestEnv.StoreLogin(main);
        main.DriveLetter = card.Folder;
        using (TestEnv.Answer<RegisterSettingForm>(d => d.DialogResult = DialogResult.OK))
        {
            bool found = false;
            Assert.True(main.RegistAllRegister(ref found));
            Assert.True(found);
            Assert.Equal(2, CV16MFCCS.GetStoreCnt());

            InnerFormResult first = TestEnv.FinishedResult(main);
            Assert.Contains("0001", TestEnv.Text(first, "textBoxResultRegistEvvelia"));
            TestEnv.Call(first, "buttonBackToRegist_Click", null, EventArgs.Empty);
            InnerFormResult second = TestEnv.FinishedResult(main);
            Assert.NotSame(first, second);
            Assert.Contains("0002", TestEnv.Text(second, "textBoxResultRegistEvvelia"));
            Assert.False(main.IsExistNextRegister);

        string[] sent = TestEnv.Registered().Skip(before).ToArray();
        Assert.Equal(2, sent.Length);
        Assert.Contains("\"terminalId\": \"0001\"", sent[0]);
        Assert.Contains("\"taxRate\": 10", sent[0]);
        Assert.Equal(0, new RegistHistoryFile().GetHistoryList("2026", "12").Single().sendResult);
        Assert.NotEqual("", RegisterInfomation.GetDriveLetter());

        // The same card again: nothing is sent twice.
        bool again = false;
        Assert.True(main.RegistAllRegister(ref again));
        TestEnv.Call(TestEnv.FinishedResult(main), "buttonBackToRegist_Click", null, EventArgs.Empty);
        TestEnv.FinishedResult(main);
        Assert.Equal(before + 2, TestEnv.Registered().Length);
        }
        main.Close();
    }
}
