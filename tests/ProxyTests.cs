/*
 * Checks sign-in through a proxy that demands Basic credentials. An in-process CONNECT proxy
 * answers 407 until the right header arrives, the service script runs over https in a child
 * process, and the settings file points the program at both. The Answer hook fills the proxy
 * prompt; the test then expects exactly one prompt, at least one refusal, the registration screen,
 * and the proxy user saved in the user file. The finally block restores the settings and stops
 * both servers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DORDARIO.ECR.ValdeMex;
using Xunit;

/// <summary>J5: a proxy that asks for credentials, in front of the service over https.</summary>
public class ProxyTests
{
    const int ServicePort = 18443;

    /// <summary>
    /// A CONNECT proxy on 127.0.0.1 that answers 407 without the right Basic credentials and
    /// otherwise tunnels to the same port on 127.0.0.1 (the service's host name is not resolved).
    /// </summary>
    static TcpListener StartProxy(string user, string password, Action<bool> seen)
    {
        // Port 0 lets the system pick a free port, read back later from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The expected value is "Basic " plus base64 of user:password, compared exactly with the
        // text after the 21-character "Proxy-Authorization: " prefix.
        string auth = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));
        new Thread(() =>
        {
            try
            {
                // The loop ends when Stop in the test's finally makes AcceptTcpClient throw
                // SocketException, caught below.
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string request = reader.ReadLine(), line;
                    bool authorized = false;
                    // Headers are read up to the blank line or end of stream; any one matching
                    // header authorizes the request.
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                        authorized |= line.StartsWith("Proxy-Authorization: ") && line.Substring(21) == auth;
                    seen(authorized);
                    byte[] answer = Encoding.ASCII.GetBytes(authorized ? "HTTP/1.1 200 Connection established\r\n\r\n"
                        : "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"p\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                    // A refused client is closed and the loop waits for the next connection, where
                    // the credentials are expected.
                    if (!authorized) { client.Close(); continue; }
                    // The port is taken from "CONNECT host:18443 HTTP/1.1" as the second token
                    // after its colon; the host is ignored and the tunnel goes to loopback, so the
                    // test host name never has to resolve.
                    TcpClient server = new TcpClient("127.0.0.1", int.Parse(request.Split(' ')[1].Split(':')[1]));
                    // Two background threads copy bytes each way; an IOException when either side
                    // closes ends that copy quietly.
                    new Thread(() => { try { server.GetStream().CopyTo(stream); } catch (IOException) { } }) { IsBackground = true }.Start();
                    new Thread(() => { try { stream.CopyTo(server.GetStream()); } catch (IOException) { } }) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
        }) { IsBackground = true }.Start();
        return listener;
    }

    [Fact]
    public void J5_ProxyCredentialsAreAskedForUsedAndSaved()
    {
        TestEnv.Reset();
        int asked = 0, refused = 0;
        // seen runs on the proxy thread; refused counts the 407 answers.
        TcpListener proxy = StartProxy("proxyuser", "proxypass", ok => { if (!ok) refused++; });
        Process service = Process.Start(new ProcessStartInfo("python3",
            "stubs/evvelia_service.py --https --port " + ServicePort + " --account " + TestEnv.User + ":" + TestEnv.Password)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = TestEnv.RepositoryRoot });
        string ini = FolderInfo.GetSystemIniFileName();
        try
        {
            // The first line the service prints is taken as its ready signal before the settings
            // point at it.
            service.StandardOutput.ReadLine();
            FolderInfo.WritePrivateProfileString("SYSINFO", "EvveliaServer", "https://hanjo-service.test:" + ServicePort, ini);
            FolderInfo.WritePrivateProfileString("SYSINFO", "SCertificate", "1", ini);
            FolderInfo.WritePrivateProfileString("SYSINFO", "ProxyServer", "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port, ini);
            EvveliaMainFrame main = TestEnv.StartMain();
            using (TestEnv.Answer<InputProxyPassDlg>(d =>
            {
                asked++;
                ((TextBox)TestEnv.Field(d, "userNameTextBox")).Text = "proxyuser";
                ((TextBox)TestEnv.Field(d, "passwordTextBox")).Text = "proxypass";
                TestEnv.Call(d, "okButton_Click", null, EventArgs.Empty);
            }))
            {
                InnerFormLogin login = TestEnv.Shown<InnerFormLogin>(main);
                ((TextBox)TestEnv.Field(login, "textBoxLoginId")).Text = TestEnv.User;
                ((TextBox)TestEnv.Field(login, "textBoxLoginPass")).Text = TestEnv.Password;
                TestEnv.Call(login, "buttonLogin_Click", null, EventArgs.Empty);
            }
            // One prompt only, yet at least one refused request: the credentials entered once must
            // be used for the retry.
            Assert.Equal(1, asked);
            Assert.True(refused > 0);
            Assert.NotNull(TestEnv.Shown<InnerFormRegist>(main));
            string proxyUser = "";
            FolderInfo.GetUserInfo("LOGIN", "ProxyUser", "", FolderInfo.GetUserInfoFileName(), ref proxyUser);
            Assert.Equal("proxyuser", proxyUser);
            main.Close();
        }
        finally
        {
            // Puts back the plain http address on port 18080 and the empty proxy that the other
            // tests use.
            FolderInfo.WritePrivateProfileString("SYSINFO", "EvveliaServer", "http://127.0.0.1:18080", ini);
            FolderInfo.WritePrivateProfileString("SYSINFO", "SCertificate", "0", ini);
            FolderInfo.WritePrivateProfileString("SYSINFO", "ProxyServer", "", ini);
            service.Kill();
            proxy.Stop();
        }
    }
}
