/*
 * Drives the main frame's sign-in, sign-out, session and exit paths through its real form
 * handlers, reaching private controls and click handlers by name through TestEnv. Each test then
 * checks which screen is shown, the service manager's state, and what lands in the user-info and
 * ini files. Each test starts its own main frame and closes it. The constructor resets the
 * environment first, so no stored login or setting carries over between tests. Several tests store
 * a login first and then start another frame to see how startup reacts to it.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.ValdeMex;
using Xunit;

/// <summary>Sign-in, sign-out, the session and exit against the service stand-in: J3, J4, J6, J12, J13.</summary>
public class ServiceTests
{
    public ServiceTests()
    {
        // xUnit builds a new instance for each test, so this reset runs before every test.
        TestEnv.Reset();
    }

    /// <summary>
    /// Fills the user and password boxes of the login screen now shown and fires its login click
    /// handler directly. It returns that login form so callers can check whether it is still the
    /// one shown afterwards.
    /// </summary>
    static InnerFormLogin TypeAndLogin(EvveliaMainFrame main, string user, string password)
    {
        InnerFormLogin login = TestEnv.Shown<InnerFormLogin>(main);
        ((TextBox)TestEnv.Field(login, "textBoxLoginId")).Text = user;
        ((TextBox)TestEnv.Field(login, "textBoxLoginPass")).Text = password;
        TestEnv.Call(login, "buttonLogin_Click", null, EventArgs.Empty);
        return login;
    }

    [Fact]
    public void J3_SignInOpensRegistrationAndKeepsCredentialsEncrypted()
    {
        EvveliaMainFrame main = TestEnv.StartMain();
        TypeAndLogin(main, TestEnv.User, TestEnv.Password);
        Assert.NotNull(TestEnv.Shown<InnerFormRegist>(main));
        // A non-null cookie marks an open session; the failure tests expect it to be null.
        Assert.NotNull(main.CookieEvveliaService);

        string file = FolderInfo.GetUserInfoFileName();
        // The raw file text must not contain the user name in clear, yet GetUserInfo below must
        // read it back, so the value is stored encoded.
        Assert.DoesNotContain(TestEnv.User, File.ReadAllText(file));
        string user = "";
        FolderInfo.GetUserInfo("LOGIN", "ServiceUser", "", file, ref user);
        Assert.Equal(TestEnv.User, user);
        main.Close();
    }

    [Fact]
    public void J3_WrongPasswordShowsFailureAndClearsPassword()
    {
        EvveliaMainFrame main = TestEnv.StartMain();
        InnerFormLogin login = TypeAndLogin(main, TestEnv.User, "wrong");
        // The same instance means the failed login kept the existing login screen rather than
        // replacing it.
        Assert.Same(login, TestEnv.Shown<InnerFormLogin>(main));
        Assert.True(((Control)TestEnv.Field(login, "labelFailedAuthentication")).Visible);
        // On refusal the password box is emptied, unlike the unreachable-service case below, where
        // the typed password is kept.
        Assert.Equal("", TestEnv.Text(login, "textBoxLoginPass"));
        Assert.True(main.EvveliaSrvMgr.IsAuthenticationFailed());
        Assert.Null(main.CookieEvveliaService);
        main.Close();
    }

    [Fact]
    public void J3_UnreachableServiceWarnsAndStaysOnLogin()
    {
        string ini = FolderInfo.GetSystemIniFileName();
        // Set before the frame starts, so the frame picks up an address where the login call
        // throws WebException, as the next assertion checks.
        FolderInfo.WritePrivateProfileString("SYSINFO", "EvveliaServer", "http://127.0.0.1:9", ini);
        try
        {
            EvveliaMainFrame main = TestEnv.StartMain();
            // Calling the manager directly shows that the network failure surfaces as
            // WebException; the UI path below must then not let it escape the click handler.
            Assert.Throws<WebException>(() => { main.EvveliaSrvMgr.ServiceUser = TestEnv.User; main.EvveliaSrvMgr.LoginEvveliaService(); });
            InnerFormLogin login = TypeAndLogin(main, TestEnv.User, TestEnv.Password);
            Assert.Same(login, TestEnv.Shown<InnerFormLogin>(main));
            // An unreachable service is not treated as an authentication failure: the failure
            // label stays hidden and the password text is kept.
            Assert.False(((Control)TestEnv.Field(login, "labelFailedAuthentication")).Visible);
            Assert.Equal(TestEnv.Password, TestEnv.Text(login, "textBoxLoginPass"));
            main.Close();
        }
        finally
        {
            // Runs even when an assertion fails, so later tests do not inherit the unreachable
            // address.
            FolderInfo.WritePrivateProfileString("SYSINFO", "EvveliaServer", "http://127.0.0.1:18080", ini);
        }
    }

    [Fact]
    public void J4_StaySignedInSignsInAtStart()
    {
        EvveliaMainFrame first = TestEnv.StartMain();
        // With auto-login stored, the next start must skip the login screen and open registration.
        TestEnv.StoreLogin(first, autoLogin: true);
        first.Close();

        EvveliaMainFrame main = TestEnv.StartMain();
        Assert.NotNull(TestEnv.Shown<InnerFormRegist>(main));
        main.Close();

        // After the reset the same start shows the login screen, so the registration screen above
        // came from the stored auto-login.
        TestEnv.Reset();
        EvveliaMainFrame manual = TestEnv.StartMain();
        Assert.NotNull(TestEnv.Shown<InnerFormLogin>(manual));
        manual.Close();
    }

    [Fact]
    public void J4_RefusedAutoSignInLeavesLoginScreenWithFailure()
    {
        EvveliaMainFrame first = TestEnv.StartMain();
        TestEnv.StoreLogin(first, autoLogin: true);
        // Overwrites the stored password so that the automatic sign-in at the next start is
        // refused.
        first.EvveliaSrvMgr.ServicePass = "changed";
        first.EvveliaSrvMgr.WriteServiceLoginInfo();
        first.Close();

        EvveliaMainFrame main = TestEnv.StartMain();
        InnerFormLogin login = TestEnv.Shown<InnerFormLogin>(main);
        Assert.NotNull(login);
        Assert.True(((Control)TestEnv.Field(login, "labelFailedAuthentication")).Visible);
        Assert.Null(TestEnv.Shown<InnerFormRegist>(main));
        main.Close();
    }

    [Fact]
    public void J6_SignOutFromRegistrationAndHistoryEndsSessionAndAutoLogin()
    {
        EvveliaMainFrame main = TestEnv.StartMain();
        TestEnv.StoreLogin(main, autoLogin: true);
        // Each entry opens one screen and returns it, so the same sign-out checks run for both
        // registration and history.
        foreach (Func<Form> screen in new Func<Form>[] {
            () => { main.ShowFormRegist(); return TestEnv.Shown<InnerFormRegist>(main); },
            () => { main.ShowFormHistory(); return TestEnv.Shown<InnerFormHistory>(main); } })
        {
            // Signs in again at the top of each pass, because the previous pass ended the session.
            Assert.True(main.ReCreateLogin());
            TestEnv.Call(screen(), "buttonLogin_Click", null, EventArgs.Empty);
            Assert.Null(main.CookieEvveliaService);
            Assert.NotNull(TestEnv.Shown<InnerFormLogin>(main));
            // Checked on a newly built manager rather than main.EvveliaSrvMgr, so the false flag
            // must come from state outside the frame's own manager.
            Assert.False(new EvveliaSerivceManager(main).AutoLoginFlag);
        }
        main.Close();
    }

    [Fact]
    public void J6_SendingWithoutSessionIsRefused()
    {
        EvveliaMainFrame main = TestEnv.StartMain();
        int sub;
        // No sign-in has been made, so sending must return SessionError; the out value is not
        // checked.
        Assert.Equal(EvveliaResourceMgr.SessionError, main.EvveliaSrvMgr.SendDataEvveliaService("{}", out sub));
        main.Close();
    }

    [Fact]
    public void J13_ExitRestoresActiveStoreLogsOutAndBlanksCredentialsUnlessAutoLogin()
    {
        // Store 2 is active at start. Switching to store 1 while running lets the exit check show
        // that closing puts store 2 back.
        CV16MFCCS.AddNewMachineStoreInfo(1);
        CV16MFCCS.AddNewMachineStoreInfo(2);
        CV16MFCCS.SetActiveStoreNo(2);
        EvveliaMainFrame main = TestEnv.StartMain();
        TestEnv.StoreLogin(main);
        Assert.True(main.ReCreateLogin());
        CV16MFCCS.SetActiveStoreNo(1);
        main.Close();
        Assert.Null(main.CookieEvveliaService);
        Assert.Equal(2, CV16MFCCS.GetActiveStoreNo());
        // Without auto-login the stored user is blank after exit; the second half shows the user
        // is kept when auto-login is on.
        Assert.Equal("", new EvveliaSerivceManager(main).ServiceUser);

        EvveliaMainFrame auto = TestEnv.StartMain();
        TestEnv.StoreLogin(auto, autoLogin: true);
        auto.Close();
        Assert.Equal(TestEnv.User, new EvveliaSerivceManager(auto).ServiceUser);
    }

    [Fact]
    public void J12_LinksMarkTheirOwnLabelVisited()
    {
        EvveliaMainFrame main = TestEnv.StartMain();
        InnerFormLogin login = TestEnv.Shown<InnerFormLogin>(main);
        // Both arguments are null; only the clicked link may become visited, not the
        // privacy-policy link.
        TestEnv.Call(login, "linkForgotPass_LinkClicked", null, null);
        Assert.True(((LinkLabel)TestEnv.Field(login, "linkForgotPass")).LinkVisited);
        Assert.False(((LinkLabel)TestEnv.Field(login, "linkPrivacyPolicy")).LinkVisited);
        main.Close();
    }
}
