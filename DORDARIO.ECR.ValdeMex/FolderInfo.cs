/*
 * Resolves the folders and INI files the tool uses, and keeps per-user INI values encrypted. Paths
 * come from Windows special folders, or from the data folder that
 * CV16MFCCS.GetEcrDatasFolderOfCurrentPath writes into a buffer, with fixed tokens appended.
 * GetUserInfo and SetUserInfo pass values through DecryptTextData and EncryptTextData. Those two
 * take the AES IV and key from two current-user registry values. SetRegUserSysInfo must have
 * stored those values first, deflated and hex-encoded by ConvertToHexData, and GetRegUserSysInfo
 * reads them back through ConvertToString. Every member is static, so the class keeps no state of
 * its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using Microsoft.Win32;
using DORDARIO.ECR.CsECRCV16.CsInterlop;

namespace DORDARIO.ECR.ValdeMex
{
    public class FolderInfo
    {
        // iniファイルを扱うためのアプリケーション定義
        // （Windows共通：システム定義ファイル、共通ユーザ定義ファイル）
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        public static extern UInt32 GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            UInt32 nSize,
            string lpFileName);

        // iniファイルを扱うためのアプリケーション定義
        // （21世紀版用：ECRデータフォルダ定義ファイル）
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        public static extern UInt32 GetPrivateProfileStringByByteArray(
           string lpAppName,
           string lpKeyName,
           string lpDefault,
           byte[] lpReturnedString,
           UInt32 nSize,
           string lpFileName);

        // iniファイルを扱うためのアプリケーション定義
        // （Windows共通：システム定義ファイル、共通ユーザ定義ファイル）
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        public static extern UInt32 WritePrivateProfileString(string lpAppName
            , string lpKeyName, string lpString, string lpFileName);

        // iniファイルを扱うためのアプリケーション定義
        // （Windows共通：システム定義ファイル、共通ユーザ定義ファイル）
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileIntW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        public static extern UInt32 GetPrivateProfileInt(
            string lpAppName,
            string lpKeyName,
            int nDefault,
            string lpFileName);

        private const string _programToken = @"\DORDARIO\HANJOKAIKEI\";                // ファイルパス用トークン


        private const string _evveliaKaikei = @"\HANJOKAIKEI\";                     // Datasファイル配下用トークン
        private const string _sendHistoryToken = @"SendHistory\";
        private const string _systemFile = @"SYSTEM.ini";                         // システム定義ファイル名
        private const string _userInfoFile = @"USERINFO.ini";                     // ユーザフォルダ配下用ユーザー情報定義ファイル名
        private const string _evveliaECRInfoFile = @"HANJOECRINFO.ini";                     // ECRDatas配下用情報定義ファイル名
        private const string _regSysKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\DORDARIO\HANJOKAIKEI\SYSTEM"; // レジストリ定義[Machine]
        private const string _regUserKey = @"HKEY_CURRENT_USER\SOFTWARE\DORDARIO\HANJOKAIKEI\SYSTEM";    // レジストリ定義[User]      

        /// <summary>
        /// This is the capacity in characters of the buffer that GetUserInfo passes to
        /// GetPrivateProfileString. It holds the stored text of the longest value the login boxes
        /// take (220 characters encrypt to 600 Base64 characters).
        /// </summary>
        private const int sizeBuffer = 1024;

        /// <summary>
        /// Builds the data folder plus \HANJOKAIKEI\SendHistory\, so the result ends in a
        /// backslash. Unlike GetEcrEvveliaInfoPath, it neither checks for nor creates the folder on
        /// disk.
        /// </summary>
        static public string GetSendHistoryPath()
        {
            StringBuilder folderPath = new StringBuilder(CV16MFCCS.MAX_PATH);
            CV16MFCCS.GetEcrDatasFolderOfCurrentPath(folderPath, CV16MFCCS.MAX_PATH);
            string stringPath = folderPath.ToString();
            stringPath += _evveliaKaikei + _sendHistoryToken;

            return stringPath;
        }

        /// <summary>
        /// Makes sure the INI file exists. An existing file is left untouched; otherwise the
        /// missing folder is created and a new file is written, so later profile reads and writes
        /// have a file to work on.
        /// </summary>
        static private void CheckEcrEvvelia(string evveliaEcrInfoPath)
        {
            // 存在チェック
            if (File.Exists(evveliaEcrInfoPath))
            {
                return;
            }

            // 新規作成処理
            string directoryName = System.IO.Path.GetDirectoryName(evveliaEcrInfoPath);

            if (!System.IO.Directory.Exists(directoryName))
            {
                if (System.IO.Directory.CreateDirectory(directoryName) == null)
                {
                    return;
                }
            }

            //ファイルを作成して、使用後は閉じる
            using (StreamWriter sw = new StreamWriter(evveliaEcrInfoPath, false, System.Text.Encoding.Unicode))
            {
                // Encoding.Unicode writes a UTF-16LE byte-order mark first, and the Windows
                // profile functions keep a file in UTF-16 when it starts with that mark. The
                // leading semicolon makes this line an INI comment.
                string unicodeExp = "; This File is Unicode.";
                sw.WriteLine(unicodeExp);
                sw.WriteLine("");
            }
        }

        /// <summary>
        /// Returns the path of HANJOECRINFO.ini under the data folder's HANJOKAIKEI folder. On the
        /// first call, CheckEcrEvvelia creates the folder and an empty Unicode file.
        /// </summary>
        static public string GetEcrEvveliaInfoPath()
        {
            string stringPath;

            // 実行モジュールが動いているドライブから21世紀版フォルダを取得
            StringBuilder folderPath = new StringBuilder(CV16MFCCS.MAX_PATH);
            CV16MFCCS.GetEcrDatasFolderOfCurrentPath(folderPath, CV16MFCCS.MAX_PATH);

            stringPath = folderPath.ToString();
            stringPath += _evveliaKaikei + _evveliaECRInfoFile;

            CheckEcrEvvelia(stringPath);

            return stringPath;
        }

        // ユーザー用フォルダの取得
        static public string GetCommonDocumentsPath()
        {
            string path = System.Environment.GetFolderPath(
                Environment.SpecialFolder.CommonDocuments);
            return path + _programToken;
        }

        // 共通ユーザーのアプリケーションデータフォルダ共通情報フォルダ(システム定義値用)を取得
        static public string GetSystemInfoPath()
        {
            // CommonApplicationData is shared by all users on the machine, so SYSTEM.ini below it
            // holds machine-wide values.
            string path = System.Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData);
            return path + _programToken;
        }

        // システム定義ファイル名を取得
        static public string GetSystemIniFileName()
        {
            return GetSystemInfoPath() + _systemFile;
        }

        // 共通ユーザーのアプリケーションデータフォルダ共通情報フォルダ情報(ユーザー定義値用)を取得
        static public string GetUserInfoPath()
        {
            // LocalApplicationData is separate for each Windows user, so each user gets an own
            // USERINFO.ini.
            string path = System.Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData);
            return path + _programToken;
        }

        // ユーザ定義ファイル名を取得
        static public string GetUserInfoFileName()
        {
            return GetUserInfoPath() + _userInfoFile;
        }

        //暗号化
        static string EncryptTextData(string sourceText)
        {
            // Encrypts with AES-128 in CBC mode with PKCS7 padding and returns Base64 text. The IV
            // comes from SysInfo1 and the key from SysInfo2. Any exception is logged and turns
            // into an empty string.
            try
            {
                string sysInit1 = "";
                string sysKey1 = "";
                FolderInfo.GetRegUserSysInfo(ref sysInit1, ref sysKey1);

                Byte[] initVector = Convert.FromBase64String(sysInit1);
                Byte[] encKey = Convert.FromBase64String(sysKey1);

                AesCryptoServiceProvider aesedText = new AesCryptoServiceProvider();
                aesedText.BlockSize = 128;
                aesedText.KeySize = 128;
                aesedText.IV = initVector;
                aesedText.Key = encKey;
                aesedText.Mode = CipherMode.CBC;
                aesedText.Padding = PaddingMode.PKCS7;

                // UTF-16 gives two bytes per character. For example, a 5-character text is 10
                // bytes, PKCS7 pads it to one 16-byte block, and Base64 turns that block into 24
                // characters.
                Byte[] strBytes = System.Text.Encoding.Unicode.GetBytes(sourceText);
                using (var ict = aesedText.CreateEncryptor())
                {
                    var encryptText = ict.TransformFinalBlock(strBytes, 0, strBytes.Length);
                    return Convert.ToBase64String(encryptText);
                }
            }
            catch (Exception e)
            {
                LogManager.LogOutput(e.StackTrace, e.ToString(), e.HResult);
            }
            return "";
        }

        //暗号解除
        static string DecryptTextData(string signedText)
        {
            // Reverses EncryptTextData with the same registry IV and key: Base64 decode, AES-CBC
            // decrypt, then UTF-16 decode. Input that is not Base64, was made with another key, or
            // has bad padding raises an exception. That exception is logged and returned as an
            // empty string, so callers cannot tell a failure from an empty value.
            try
            {
                string sysInit1 = "";
                string sysKey1 = "";
                FolderInfo.GetRegUserSysInfo(ref sysInit1, ref sysKey1);

                Byte[] initVector = Convert.FromBase64String(sysInit1);
                Byte[] encKey = Convert.FromBase64String(sysKey1);

                AesCryptoServiceProvider aesedText = new AesCryptoServiceProvider();
                aesedText.BlockSize = 128;
                aesedText.KeySize = 128;
                aesedText.IV = initVector;
                aesedText.Key = encKey;
                aesedText.Mode = CipherMode.CBC;
                aesedText.Padding = PaddingMode.PKCS7;

                Byte[] encText = Convert.FromBase64String(signedText);
                using (var ict = aesedText.CreateDecryptor())
                {
                    var plain = ict.TransformFinalBlock(encText, 0, encText.Length);
                    return System.Text.Encoding.Unicode.GetString(plain);
                }
            }
            catch (Exception e)
            {
                LogManager.LogOutput(e.StackTrace, e.ToString(), e.HResult);
            }
            return "";
        }

        /// <summary>
        /// Stores the IV (first argument) and the key (second argument) as SysInfo1 and SysInfo2
        /// under the current-user key, each passed through ConvertToHexData. Registry.SetValue
        /// creates the key if needed. Errors are logged and not rethrown.
        /// </summary>
        public static void SetRegUserSysInfo(string sysInfo1Arg, string sysInfo2Arg)
        {
            try
            {
                String sysInfo1Str = ConvertToHexData(sysInfo1Arg);
                String sysInfo2Str = ConvertToHexData(sysInfo2Arg);
                Registry.SetValue(_regUserKey, "SysInfo1", sysInfo1Str);
                Registry.SetValue(_regUserKey, "SysInfo2", sysInfo2Str);

            }
            catch (Exception e)
            {
                LogManager.LogOutput(e.StackTrace, e.ToString(), e.HResult);
            }
        }

        public static bool GetRegUserSysInfo(ref string sysInfo1Arg, ref string sysInfo2Arg)
        {
            try
            {
                string sysInfo1Str = null;
                string sysInfo2Str = null;

                // Registry.GetValue yields null when the key is absent, and also when the value is
                // absent, because the default passed here is null. A value of another type makes
                // the cast throw, which ends in the catch and returns false.
                sysInfo1Str = (string)Registry.GetValue(_regUserKey, "SysInfo1", sysInfo1Str);
                sysInfo2Str = (string)Registry.GetValue(_regUserKey, "SysInfo2", sysInfo2Str);

                if (sysInfo1Str == null || sysInfo2Str == null)
                {
                    return false;
                }

                // The ref arguments are assigned here, before the emptiness check, so after a
                // false return they may already hold a decoded value.
                sysInfo1Arg = ConvertToString(sysInfo1Str);
                sysInfo2Arg = ConvertToString(sysInfo2Str);

                if (sysInfo1Arg.Length <= 0 || sysInfo2Arg.Length <= 0)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                LogManager.LogOutput(e.StackTrace, e.ToString(), e.HResult);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes the text as UTF-8, compresses it with raw Deflate and returns the bytes as
        /// uppercase hex, two digits per byte. ConvertToString reverses this.
        /// </summary>
        public static string ConvertToHexData(String st)
        {
            byte[] dataByte = Encoding.UTF8.GetBytes(st);
            MemoryStream msWrite = new MemoryStream();
            DeflateStream deflateStr = new DeflateStream(msWrite, CompressionMode.Compress, true);
            deflateStr.Write(dataByte, 0, dataByte.Length);
            // Closing the DeflateStream flushes the last compressed block. Because leaveOpen is
            // true, msWrite stays usable, so ToArray after this sees the complete output.
            deflateStr.Close();

            Byte[] byteOutput = msWrite.ToArray();
            string hexData = convertByteToStr(byteOutput);

            return hexData;
        }

        /// <summary>
        /// Expects output of ConvertToHexData. Input that is not valid hex, or not Deflate data,
        /// makes a call throw, and GetRegUserSysInfo catches that exception.
        /// </summary>
        public static string ConvertToString(String st)
        {
            byte[] inputByte = convertStrToByte(st);
            MemoryStream msRead = new MemoryStream(inputByte);
            MemoryStream msWrite = new MemoryStream();
            DeflateStream deflateStr = new DeflateStream(msRead, CompressionMode.Decompress);
            int dataByte;
            while (true)
            {
                dataByte = deflateStr.ReadByte();
                if (dataByte == -1)
                {
                    break;
                }
                else
                {
                    msWrite.WriteByte((byte)dataByte);
                }
            }
            string outputString = Encoding.UTF8.GetString(msWrite.ToArray());

            return outputString;
        }

        static string convertByteToStr(byte[] inbyte)
        {
            string result = "";
            string wkData;
            foreach (byte val in inbyte)
            {
                // X2 pads each byte to two uppercase digits, so byte 10 becomes 0A and the array
                // {255, 1} becomes FF01.
                wkData = String.Format("{0,2:X2}", val);
                result += wkData;
            }

            return result;
        }

        /// <summary>
        /// Parses pairs of hex digits back into bytes: FF01 has length 4 and gives the 2-byte array
        /// {255, 1}. The input needs an even length, since an odd length makes inStr[i + 1] run
        /// past the end.
        /// </summary>
        static byte[] convertStrToByte(string inStr)
        {
            int strLen = inStr.Length;
            int i = 0;

            byte[] outByte = new byte[strLen / 2];

            for (i = 0; i < strLen; i += 2)
            {
                char strWk1 = inStr[i];
                char strWk2 = inStr[i + 1];
                string convStr = strWk1.ToString() + strWk2.ToString();

                outByte[i / 2] = byte.Parse(
                    convStr, System.Globalization.NumberStyles.HexNumber);
            }

            return outByte;
        }

        // マルチロジン用ユーザ定義値の取得
        static public uint GetUserInfo(
            string sectionName, string keyName, string defaultString, string iniFile, ref string getValue)
        {

            StringBuilder valueBuffer = new StringBuilder(sizeBuffer);
            UInt32 ret = 0;

            // The entry is read from iniFile. A missing entry yields defaultString, which then goes
            // through decryption like stored text.
            ret = GetPrivateProfileString(
                sectionName, keyName, defaultString, valueBuffer, (uint)(valueBuffer.Capacity), iniFile);

            string sRetValue = valueBuffer.ToString();
            getValue = FolderInfo.DecryptTextData(sRetValue);
            // An empty decryption result, from a failure or from an empty stored value, falls back
            // to defaultString.
            if (string.IsNullOrEmpty(getValue))
            {
                getValue = defaultString;
            }
            ret = (uint)(getValue.Length);
            return ret;
        }

        // マルチロジン ユーザ定義値の記録
        static public uint SetUserInfo(
            string sectionName, string keyName, string iniFile, string setValue)
        {

            UInt32 ret = 0;

            // The INI gets only Base64 ciphertext; if encryption fails, an empty string is
            // written. The method returns the plain value's length, whatever
            // WritePrivateProfileString reported.
            string sEncryptString = FolderInfo.EncryptTextData(setValue);
            ret = WritePrivateProfileString(sectionName, keyName, sEncryptString, iniFile);
            ret = (uint)(setValue.Length);
            return ret;
        }
    }
}
