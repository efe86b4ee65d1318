/*
 * Keeps the session with a remote web service. It reads the server address, endpoint paths,
 * certificate flag and proxy from the system ini file, and the user and proxy credentials from the
 * user ini file. Login posts the user name and password as JSON and, on error code 0, hands its
 * cookie container to the main frame, which logout and data sending then reuse, so login must come
 * first. If the proxy answers 407 while a login or logout body is being written, the public
 * wrappers ask for proxy credentials and retry. The error code, proxy flag and proxy authority are
 * fields shared across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex
{
	/// <summary>
	/// Every call resets the shared error fields first, so WebApiErrCode and
	/// ErrorProxyAuthentication describe only the most recent request.
	/// </summary>
	public class EvveliaSerivceManager
	{
		/// <summary>
		/// Settings are read here, so the server, endpoints and stored credentials are fixed for
		/// this instance unless ReadLoginInfo is called again.
		/// </summary>
		public EvveliaSerivceManager(EvveliaMainFrame mainFrame)
		{
			this._evveliaMainFrame = mainFrame;
			this.readSysInfo();
			this.ReadLoginInfo();
		}

		/// <summary>
		/// The stored int maps any non-zero value to true, while the setter only ever writes 0 or
		/// 1, so a value of 5 in the ini reads as true and is saved back as 1.
		/// </summary>
		public bool AutoLoginFlag
		{
			get
			{
				if (this._autoLoginFlag == 0)
				{
					return false;
				}

				return true;
			}

			set
			{
				if (value)
				{
					this._autoLoginFlag = 1;
				}
				else
				{
					this._autoLoginFlag = 0;
				}
			}
		}

		public int WebApiErrCode
		{
			get { return this._webApiErrCode; }
		}

		public bool ErrorProxyAuthentication
		{
			get { return this._errProxyAuthentication; }
		}

		/// <summary>
		/// Only server error code 1001 counts as failed authentication; transport failures throw
		/// instead of setting a code.
		/// </summary>
		public bool IsAuthenticationFailed()
		{
			if (this._webApiErrCode == 1001)
			{
				return true;
			}

			return false;
		}

		private void readSysInfo()
		{
			// One builder is reused for every key; each profile read overwrites its content before
			// ToString copies it out.
			StringBuilder sbuf = new StringBuilder(sizeBuffer);
			string strCommonIni = FolderInfo.GetSystemIniFileName();

			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"EvveliaServer",
				"",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			this.strEvveliaServer = sbuf.ToString();
			// Copied into a static field because the certificate callback is static and has no
			// instance to read from.
			strEvveliaServerForCallback = this.strEvveliaServer;
			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"ULogin",
				"",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			this.strLoginURI = sbuf.ToString();
			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"ULogout",
				"",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			this.strLogoutURI = sbuf.ToString();
			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"URegSales",
				"",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			this.strRegSalesURI = sbuf.ToString();
			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"SCertificate",
				"0",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			string strWork;
			strWork = sbuf.ToString();
			// int.Parse throws if SCertificate is present but not numeric; the "0" default only
			// covers a missing key.
			this.serverCertificateFlag = int.Parse(strWork);
			FolderInfo.GetPrivateProfileString(
				"SYSINFO",
				"ProxyServer",
				"",
				sbuf,
				(uint) sbuf.Capacity,
				strCommonIni
			);
			this.strProxyServer = sbuf.ToString();

			// Only the server address and the three endpoint paths are checked; an empty proxy
			// server is allowed and means the system proxy is used.
			if (this.strEvveliaServer.Length <= 0 ||
			    this.strLoginURI.Length <= 0 ||
			    this.strLogoutURI.Length <= 0 ||
			    this.strRegSalesURI.Length <= 0
			)
			{
				strWork = EvveliaResourceMgr.GetResString("MainErrorConnect");
				strWork = EvveliaResourceMgr.GetResString("SubErrorServerName");
			}

			// The callback is registered process-wide on ServicePointManager, and only if no other
			// callback is set yet, so an earlier registration is never replaced.
			if (this.serverCertificateFlag == 1 && ServicePointManager.ServerCertificateValidationCallback == null)
			{
				ServicePointManager.ServerCertificateValidationCallback =
					new RemoteCertificateValidationCallback(RemoteCertificateValidationCallback);
			}
		}

		/// <summary>
		/// Called by the framework for every TLS connection in the process once registered.
		/// </summary>
		private static bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate,
			X509Chain chain,
			SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == SslPolicyErrors.None)
			{
				return true;
			}

			if (sender is WebRequest)
			{
				WebRequest request = (WebRequest) sender;
				Uri uri = new Uri(strEvveliaServerForCallback);
				if (request.RequestUri.Host == uri.Host)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Missing keys fall back to empty strings, and AutoLogin falls back to "0"; a non-numeric
		/// AutoLogin value makes int.Parse throw.
		/// </summary>
		public void ReadLoginInfo()
		{
			string strWork = "";
			string strUserCommonIni = FolderInfo.GetUserInfoFileName();
			FolderInfo.GetUserInfo("LOGIN", "AutoLogin", "0", strUserCommonIni, ref strWork);
			this._autoLoginFlag = int.Parse(strWork);
			FolderInfo.GetUserInfo("LOGIN", "ProxyUser", "", strUserCommonIni, ref this.strProxyUser);
			FolderInfo.GetUserInfo("LOGIN", "ProxyPass", "", strUserCommonIni, ref this.strProxyPass);
			FolderInfo.GetUserInfo("LOGIN", "ServiceUser", "", strUserCommonIni, ref this.strServiceUser);
			FolderInfo.GetUserInfo("LOGIN", "ServicePass", "", strUserCommonIni, ref this.strServicePass);
		}

		/// <summary>
		/// The file is created first so the writes have a Unicode file to land in; the proxy
		/// credentials are not written here but by WriteProxyLoginInfo.
		/// </summary>
		public void WriteServiceLoginInfo()
		{
			CheckUserIniFile();
			string strUserCommonIni = FolderInfo.GetUserInfoFileName();
			FolderInfo.SetUserInfo("LOGIN", "ServiceUser", strUserCommonIni, this.strServiceUser);
			FolderInfo.SetUserInfo("LOGIN", "ServicePass", strUserCommonIni, this.strServicePass);
			string strWork = this._autoLoginFlag.ToString();
			FolderInfo.SetUserInfo("LOGIN", "AutoLogin", strUserCommonIni, strWork);
		}

		public void WriteProxyLoginInfo()
		{
			string strUserCommonIni = FolderInfo.GetUserInfoFileName();
			// An empty proxy user also clears the stored password, so a password is never kept
			// without its user.
			if (this.strProxyUser.Length == 0)
			{
				FolderInfo.SetUserInfo("LOGIN", "ProxyUser", strUserCommonIni, "");
				FolderInfo.SetUserInfo("LOGIN", "ProxyPass", strUserCommonIni, "");
			}
			else
			{
				FolderInfo.SetUserInfo("LOGIN", "ProxyUser", strUserCommonIni, this.strProxyUser);
				FolderInfo.SetUserInfo("LOGIN", "ProxyPass", strUserCommonIni, this.strProxyPass);
			}
		}

		/// <summary>
		/// Returns at once if the file exists, so an existing file and its entries are never
		/// overwritten.
		/// </summary>
		private void CheckUserIniFile()
		{
			string strFilePath = FolderInfo.GetUserInfoFileName();
			if (File.Exists(strFilePath))
			{
				return;
			}

			string strFolderPath = Path.GetDirectoryName(strFilePath);
			if (!Directory.Exists(strFolderPath))
			{
				if (Directory.CreateDirectory(strFolderPath) == null)
				{
					return;
				}
			}

			// The file starts as UTF-16 with a byte order mark before any key is written, because
			// the Windows profile functions keep writing Unicode only into a file that already
			// begins that way.
			using (StreamWriter sw = new StreamWriter(strFilePath, false, System.Text.Encoding.Unicode))
			{
				string strIni = "; This File is Unicode.";
				sw.WriteLine(strIni);
				sw.WriteLine("");
			}
		}

		/// <summary>
		/// The cookie is cleared first, so a failed or cancelled login leaves the main frame
		/// without a session.
		/// </summary>
		public void LoginEvveliaService()
		{
			this._evveliaMainFrame.CookieEvveliaService = null;
			this._webApiErrCode = 0;
			this._errProxyAuthentication = false;

			while (true)
			{
				int result = this.loginEvveliaServiceNoProxy();
				// Any result other than 1 ends the loop. Since exceptions propagate, only a proxy
				// 407 reaches the dialog.
				if (result != 1)
				{
					break;
				}

				InputProxyPassDlg inputProxyPassDlg = new InputProxyPassDlg();
				inputProxyPassDlg.ProxyUser = this.strProxyUser;
				inputProxyPassDlg.ProxyPass = this.strProxyPass;
				inputProxyPassDlg.UriAuthority = this.strUriAuthority;
				DialogResult dialogResult =
					inputProxyPassDlg.ShowDialog(this._evveliaMainFrame);

				// The dialog's values are copied back even on cancel, so the caller can still save
				// them with WriteProxyLoginInfo.
				this.strProxyUser = inputProxyPassDlg.ProxyUser;
				this.strProxyPass = inputProxyPassDlg.ProxyPass;

				// On cancel the loop stops with ErrorProxyAuthentication still true, which callers
				// can read to tell a cancelled proxy login from a server error.
				if (dialogResult != DialogResult.OK)
				{
					break;
				}
			}
		}

		/// <summary>
		/// JavaScriptSerializer writes its public properties, so the login body sends the service
		/// user and password under the keys Value1 and Value2.
		/// </summary>
		private class Merge<T1, T2>
		{
			private readonly T1 _value1;
			private readonly T2 _value2;

			public Merge(T1 param1, T2 param2)
			{
				this._value1 = param1;
				this._value2 = param2;
			}

			public T1 Value1 => this._value1;

			public T2 Value2 => this._value2;
		}

		/// <summary>
		/// Serializes to an empty JSON object, which is sent as the logout body.
		/// </summary>
		private class EmptyRequest
		{
		}

		/// <summary>
		/// Returns 1 only for a proxy 407 raised while the request body is written; it returns 0
		/// for every completed response, whatever the server's error code.
		/// </summary>
		private int loginEvveliaServiceNoProxy()
		{
			this._evveliaMainFrame.CookieEvveliaService = null;
			this._webApiErrCode = 0;
			IWebProxy webProxy = null;
			this.strUriAuthority = "";
			try
			{
				// An empty ProxyServer setting means the system proxy is used; otherwise the
				// configured address is used as a fixed proxy.
				if (this.strProxyServer.Length <= 0)
				{
					webProxy = WebRequest.GetSystemWebProxy();
				}
				else
				{
					webProxy = new WebProxy(this.strProxyServer);
				}
			}
			catch (Exception ex)
			{
				LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
                throw ex;
			}

			// A new container is used for each attempt, so cookies from a failed login never reach
			// the main frame.
			CookieContainer cookie = new CookieContainer();
			string strUri = this.strEvveliaServer + this.strLoginURI;
			HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(strUri);

			httpWebRequest.ContentType = "application/json";
			httpWebRequest.Method = "POST";
			httpWebRequest.CookieContainer = cookie;

			// Proxy credentials are attached only when a proxy user is set; an empty user leaves
			// the proxy's default credentials in place.
			if (this.strProxyUser.Length > 0)
			{
				webProxy.Credentials = new NetworkCredential(this.strProxyUser, this.strProxyPass);
			}

			httpWebRequest.Proxy = webProxy;
			try
			{
				using (StreamWriter reqStream = new StreamWriter(httpWebRequest.GetRequestStream(), Encoding.UTF8))
				{
					Merge<string, string> merge = new Merge<string, string>(this.strServiceUser, this.strServicePass);
					string reqStr = new JavaScriptSerializer().Serialize(merge);
					reqStream.Write(reqStr);
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
				// Only a protocol error with status 407 is turned into a retry. The proxy
				// authority is saved so the dialog can show which proxy asked. Any other failure
				// is logged and rethrown.
				if (webEx.Status == WebExceptionStatus.ProtocolError)
				{
					HttpWebResponse res = (HttpWebResponse) webEx.Response;
					Uri uri = res.ResponseUri;
					if (res.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
					{
						this.strUriAuthority = uri.Authority;
						this._errProxyAuthentication = true;
						return 1;
					}
				}

                throw webEx;
			}

			RequestLoginResult loginResult;
			try
			{
				using (HttpWebResponse webResponse = (HttpWebResponse) httpWebRequest.GetResponse())
				using (Stream resStream = webResponse.GetResponseStream())
				{
					DataContractJsonSerializer resJson = new DataContractJsonSerializer(typeof(RequestLoginResult));
					loginResult = (RequestLoginResult) resJson.ReadObject(resStream);
					// The server's code is stored before the success check below. A response
					// without an ErrorCode member reads as 0, because the serializer leaves
					// missing members at their default.
					this._webApiErrCode = loginResult.ErrorCode;
					//読み終わったらdisposeメソッド呼び出し
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
				throw webEx;
			}

			// Only error code 0 publishes the cookie container. A code such as 1001 leaves the
			// main frame's cookie null, and IsAuthenticationFailed then returns true.
			if (this._webApiErrCode == 0)
			{
				this._errProxyAuthentication = false;
				this._evveliaMainFrame.CookieEvveliaService = cookie;
			}

			return 0;
		}

		/// <summary>
		/// Unlike login, this does not clear the cookie before the attempt, because the logout
		/// request needs the current session cookie.
		/// </summary>
		public void LogoutEvveliaService()
		{
			this._webApiErrCode = 0;
			this._errProxyAuthentication = false;

			while (true)
			{
				int result = this.logoutEvveliaServiceNoProxy();
				if (result != 1)
				{
					break;
				}

				InputProxyPassDlg inputProxyPassDlg = new InputProxyPassDlg();
				inputProxyPassDlg.ProxyUser = this.strProxyUser;
				inputProxyPassDlg.ProxyPass = this.strProxyPass;
				inputProxyPassDlg.UriAuthority = this.strUriAuthority;
				DialogResult dialogResult =
					inputProxyPassDlg.ShowDialog(this._evveliaMainFrame);

				this.strProxyUser = inputProxyPassDlg.ProxyUser;
				this.strProxyPass = inputProxyPassDlg.ProxyPass;
				if (dialogResult != DialogResult.OK)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Follows the same proxy and 407 handling as the login request, but sends the session
		/// cookie and an empty JSON body.
		/// </summary>
		private int logoutEvveliaServiceNoProxy()
		{
            this._webApiErrCode = 0;
			IWebProxy webProxy = null;
			this.strUriAuthority = "";
			try
			{
				if (this.strProxyServer.Length <= 0)
				{
					webProxy = WebRequest.GetSystemWebProxy();
				}
				else
				{
					webProxy = new WebProxy(this.strProxyServer);
				}
			}
			catch (Exception ex)
			{
				LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
				EvveliaResourceMgr.GetResString("MainErrorProxy");
                throw ex;
			}

			string strUri = this.strEvveliaServer + this.strLogoutURI;
			HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(strUri);

			httpWebRequest.ContentType = "application/json";
			httpWebRequest.Method = "POST";
			// This is the container that login stored. If no login succeeded, it is null and no
			// session cookie is sent.
			httpWebRequest.CookieContainer = this._evveliaMainFrame.CookieEvveliaService;

			if (this.strProxyUser.Length > 0)
			{
				webProxy.Credentials = new NetworkCredential(this.strProxyUser, this.strProxyPass);
			}

			httpWebRequest.Proxy = webProxy;
			try
			{
				using (StreamWriter reqStream = new StreamWriter(httpWebRequest.GetRequestStream(), Encoding.UTF8))
				{
					string reqStr = new JavaScriptSerializer().Serialize(new EmptyRequest());
					reqStream.Write(reqStr);
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
				if (webEx.Status == WebExceptionStatus.ProtocolError)
				{
					HttpWebResponse res = (HttpWebResponse) webEx.Response;
					Uri uri = res.ResponseUri;
					if (res.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
					{
						this.strUriAuthority = uri.Authority;
						this._errProxyAuthentication = true;
						return 1;
					}
				}

                throw webEx;
			}

			RequestLogoutResult logoutResult;
			try
			{
				using (HttpWebResponse webResponse = (HttpWebResponse) httpWebRequest.GetResponse())
				using (Stream resStream = webResponse.GetResponseStream())
				{
					DataContractJsonSerializer resJson = new DataContractJsonSerializer(typeof(RequestLogoutResult));
					logoutResult = (RequestLogoutResult) resJson.ReadObject(resStream);
					this._webApiErrCode = logoutResult.ErrorCode;
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
                throw webEx;
			}

			// The proxy flag is cleared only when the server reports success; a non-zero code
			// leaves it as it was.
			if (this._webApiErrCode == 0)
			{
				this._errProxyAuthentication = false;
			}

			// The session is dropped after any completed logout response, even one with a non-zero
			// error code. If an exception is thrown earlier, the cookie is kept.
			this._evveliaMainFrame.CookieEvveliaService = null;
			return 0;
		}

		/// <summary>
		/// There is no proxy-credential retry loop here; a 407 while sending is rethrown to the
		/// caller like any other web error.
		/// </summary>
		public int SendDataEvveliaService(string jsonPayload, out int errorSubCode)
		{
			this._webApiErrCode = 0;
			this._errProxyAuthentication = false;
			int result = this.sendDataEvveliaServiceNoProxy(jsonPayload, out errorSubCode);
			return result;
		}

		/// <summary>
		/// The caller's JSON is posted unchanged to the sales registration endpoint using the login
		/// session cookie. The server's result comes back only through the return value and
		/// errorSubCode; WebApiErrCode stays 0.
		/// </summary>
		private int sendDataEvveliaServiceNoProxy(string jsonPayload, out int errorSubCode)
		{
            this._webApiErrCode = 0;
			// Set before anything can throw, because an out parameter must be assigned on every
			// path that returns.
			errorSubCode = 0;

			IWebProxy webProxy = null;
			this.strUriAuthority = "";
			try
			{
				if (this.strProxyServer.Length <= 0)
				{
					webProxy = WebRequest.GetSystemWebProxy();
				}
				else
				{
					webProxy = new WebProxy(this.strProxyServer);
				}
			}
			catch (Exception ex)
			{
				LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
				EvveliaResourceMgr.GetResString("MainErrorProxy");
                throw ex;
			}

			string strUri = this.strEvveliaServer + this.strRegSalesURI;
			HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(strUri);

			httpWebRequest.ContentType = "application/json";
			httpWebRequest.Method = "POST";
			httpWebRequest.CookieContainer = this._evveliaMainFrame.CookieEvveliaService;

			if (this.strProxyUser.Length > 0)
			{
				webProxy.Credentials = new NetworkCredential(this.strProxyUser, this.strProxyPass);
			}

			httpWebRequest.Proxy = webProxy;

			try
			{
				using (StreamWriter reqStream = new StreamWriter(httpWebRequest.GetRequestStream(), Encoding.UTF8))
				{
					reqStream.Write(jsonPayload);
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
				throw webEx;
			}

			//統合報告データ登録(Info) ここから
			RequestRegistSalesDataResult res;
			try
			{
				using (HttpWebResponse webResponse = (HttpWebResponse) httpWebRequest.GetResponse())
				using (Stream resStream = webResponse.GetResponseStream())
				{
					DataContractJsonSerializer resJson =
						new DataContractJsonSerializer(typeof(RequestRegistSalesDataResult));
					res = (RequestRegistSalesDataResult) resJson.ReadObject(resStream);
				}
			}
			catch (WebException webEx)
			{
				LogManager.LogOutput(webEx.StackTrace, webEx.Message, webEx.HResult);
				throw webEx;
			}

			//統合報告データ登録(Info) ここまで
			errorSubCode = res.ErrorSubCode;
			return res.ErrorCode;
		}

		/// <summary>
		/// This is part of the login response and reads four boolean members of the Initialized
		/// object.
		/// </summary>
		[DataContract]
		public class Inited
		{
			[DataMember]
			public bool ToDo { get; set; }

			[DataMember]
			public bool Account { get; set; }

			[DataMember]
			public bool Salary { get; set; }

			[DataMember]
			public bool POP { get; set; }
		}

		/// <summary>
		/// Only ErrorCode is used by this class; the other members are deserialized but not read
		/// here.
		/// </summary>
		[DataContract]
		public class RequestLoginResult
		{
			[DataMember]
			public int ErrorCode { get; set; }

			[DataMember]
			public string UserCode { get; set; }

			[DataMember]
			public string UserType { get; set; }

			[DataMember]
			public string SSProp { get; set; }

			[DataMember]
			public string SAProp { get; set; }

			[DataMember]
			public string SSProp2 { get; set; }

			[DataMember]
			public List<string> LimitDate { get; set; }

			[DataMember]
			public Inited Initialized { get; set; }

			[DataMember]
			public string ServerProp { get; set; }

			[DataMember]
			public string AccountProp { get; set; }
		}

		[DataContract]
		public class RequestLogoutResult
		{
			[DataMember]
			public int ErrorCode { get; set; }
		}

		[DataContract]
		public class RequestRegistSalesDataResult
		{
			[DataMember]
			public int ErrorCode { get; set; }

			[DataMember]
			public int ErrorSubCode { get; set; }
		}

		/// <summary>
		/// This is the initial capacity of the builder used for each ini read.
		/// </summary>
		private const int sizeBuffer = 256;
		private int _autoLoginFlag;

		private string strEvveliaServer;
		private string strLoginURI;
		private string strLogoutURI;
		private string strRegSalesURI;
		private string strProxyServer;
		/// <summary>
		/// Only the value 1 registers the certificate callback; 0 and any other number leave
		/// validation to the framework.
		/// </summary>
		private int serverCertificateFlag;
		private string strProxyUser = "";
		private string strProxyPass = "";
		private string strServiceUser = "";
		private string strServicePass = "";

		private int _webApiErrCode;
		private bool _errProxyAuthentication;
		/// <summary>
		/// This holds the authority of the proxy that returned 407 and is passed to the credentials
		/// dialog. Each request clears it first.
		/// </summary>
		private string strUriAuthority = "";

		private static string strEvveliaServerForCallback = "";

		private EvveliaMainFrame _evveliaMainFrame;

		public string ServiceUser
		{
			get => this.strServiceUser;
			set => this.strServiceUser = value;
		}

		public string ServicePass
		{
			get => this.strServicePass;
			set => this.strServicePass = value;
		}
	}

	/// <summary>
	/// This logger is the one called by every catch block in the service manager before the
	/// exception is rethrown.
	/// </summary>
	public class LogManager
	{
		/// <summary>
		/// The location and message are joined with a colon; the error code is appended in
		/// parentheses only when it is non-zero.
		/// </summary>
		public static void LogOutput(string expLoc, string outStr, int noerr)
		{
			if (noerr != 0)
			{
				string str = expLoc + ":" + outStr + "(" + noerr.ToString() + ")";
			}
			else
			{
				string str2 = expLoc + ":" + outStr;
			}
		}
	}
}
