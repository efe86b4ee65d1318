/*
 * Stores and reads user settings as INI key/value pairs under the section SETTING, through
 * FolderInfo's profile-string helpers. The display switch, drive letter and per-type register
 * numbers go to the file named by FolderInfo.GetSystemIniFileName, while File092TimeStamp goes to
 * the file from FolderInfo.GetEcrEvveliaInfoPath. Each reader fills a StringBuilder of sizeBuffer
 * capacity and treats a return count of 0 as no stored value. The two private helpers build
 * localized tax text from EvveliaResourceMgr resource strings.
 */
using System.Text;

namespace DORDARIO.ECR.ValdeMex
{
    public class RegisterInfomation
    {
        // 文字列バッファのバイトサイズ
        const int sizeBuffer = 256;

        /// <summary>
        /// ユーザー表示ウィンドウを表示するかどうかの設定を書き込む
        /// </summary>
        public static void SetNextShowWnd(bool nextShowSwitch)
        {
            string iniFileName;
            string stampString = "";

            iniFileName = FolderInfo.GetSystemIniFileName();

            // The flag is stored as the text "1" or "0", which GetNextShowWnd reads back.
            if (nextShowSwitch)
            {
                stampString = "1";
            }
            else
            {
                stampString = "0";
            }

            FolderInfo.WritePrivateProfileString("SETTING", "ShowNextRegInfoWnd", stampString, iniFileName);
        }

        /// <summary>
        /// ユーザー表示ウィンドウを表示するかどうかの設定を読み込む
        /// </summary>
        public static bool GetNextShowWnd()
        {
            StringBuilder hint = new StringBuilder(sizeBuffer);
            string iniFileName;

            iniFileName = FolderInfo.GetSystemIniFileName();
            uint nRet = FolderInfo.GetPrivateProfileString("SETTING", "ShowNextRegInfoWnd", "", hint, (uint)hint.Capacity, iniFileName);

            // nRet is unsigned, so this is true only when the read returns 0 characters.
            if (nRet <= 0)
            {
                return false;
            }

            string value = hint.ToString();
            // Only the exact text "0" means off; any other non-empty value, such as "1" or "yes",
            // returns true.
            if (value == "0")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// File092TimeStampを書き込む
        /// </summary>
        public static void SetFile092TimeStamp(string timeStamp)
        {
            string iniFileName;
            
            // This key lives in a different INI file from the other settings in this class, so
            // readers and writers must both use GetEcrEvveliaInfoPath.
            iniFileName = FolderInfo.GetEcrEvveliaInfoPath();
            FolderInfo.WritePrivateProfileString("SETTING", "File092TimeStamp", timeStamp, iniFileName);
        }

        /// <summary>
        /// File092TimeStampを読み込む
        /// </summary>
        public static string GetFile092TimeStamp()
        {
            StringBuilder hint = new StringBuilder(sizeBuffer);
            string iniFileName;

            iniFileName = FolderInfo.GetEcrEvveliaInfoPath();
            uint nRet = FolderInfo.GetPrivateProfileString("SETTING", "File092TimeStamp", "", hint, (uint)hint.Capacity, iniFileName);

            if (nRet <= 0)
            {
                // An empty string stands for a timestamp that has never been written.
                return "";
            }

            string value = hint.ToString();

            return value;
        }

        /// <summary>
        /// ドライブレターの設定を書き込む
        /// </summary>
        public static void SetDriveLetter(string driveLetter)
        {
            string iniFileName;

            iniFileName = FolderInfo.GetSystemIniFileName();
            FolderInfo.WritePrivateProfileString("SETTING", "DriveLetter", driveLetter, iniFileName);
        }

        /// <summary>
        /// ドライブレターの設定を読み込む
        /// </summary>
        public static string GetDriveLetter()
        {
            StringBuilder hint = new StringBuilder(sizeBuffer);
            string iniFileName;

            iniFileName = FolderInfo.GetSystemIniFileName();
            uint nRet = FolderInfo.GetPrivateProfileString("SETTING", "DriveLetter", "", hint, (uint)hint.Capacity, iniFileName);

            if (nRet <= 0)
            {
                return "";
            }

            string value = hint.ToString();

            return value;
        }

        /// <summary>
        /// レジタイプごとに選択したレジ番号を書き込む
        /// </summary>
        public static void SetECRNoOfECRType(string ecrType, int ecrNo)
        {
            string iniFileName;

            iniFileName = FolderInfo.GetSystemIniFileName();

            // Each register type gets its own key; for ecrType "A" and ecrNo 3, this writes
            // SelectECRNoA=3.
            string key = "SelectECRNo" + ecrType;
            string value = ecrNo.ToString();

            FolderInfo.WritePrivateProfileString("SETTING", key, value, iniFileName);
        }

        /// <summary>
        /// レジタイプごとに選択したレジ番号を読み込む
        /// </summary>
        public static int GetECRNoOfECRType(string ecrType)
        {
            StringBuilder hint = new StringBuilder(sizeBuffer);
            string iniFileName;

            iniFileName = FolderInfo.GetSystemIniFileName();
            string key = "SelectECRNo" + ecrType;

            int ecrNo = -1;
            uint nRet = FolderInfo.GetPrivateProfileString("SETTING", key, "", hint, (uint)hint.Capacity, iniFileName);

            if (nRet <= 0)
            {
                // -1 means no register number has been stored for this type.
                return -1;
            }

            string strEcrNo = hint.ToString();
            // int.Parse throws FormatException if the stored text is not an integer, for example
            // after a manual edit of the INI file.
            ecrNo = int.Parse(strEcrNo);


            return ecrNo;
        }

        /// <summary>
        /// Maps a two-digit code to a localized label: "02" gives TaxExcluded, "03" gives
        /// TaxIncluded, and any other code, null included, gives NoneSetting.
        /// </summary>
        private static string getTaxTypeString(string taxTypeNo)
        {
            string ret = EvveliaResourceMgr.GetResString("NoneSetting");
            switch (taxTypeNo)
            {
                case "02":
                    ret = EvveliaResourceMgr.GetResString("TaxExcluded");
                    break;
                case "03":
                    ret = EvveliaResourceMgr.GetResString("TaxIncluded");
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds one line of tax text. For taxNo 2, taxRate "10" and taxType "T", the result is
        /// TAX2, space, ColonSign, space, TaxRate, space, EqualSign, " 10", TaxRateSymbol,
        /// CommaSign, space, TaxType, EqualSign, " T".
        /// </summary>
        private static string getTaxInfomationString(int taxNo, string taxRate, string taxType)
        {
            string ret = "";
            string str = "";
            switch (taxNo)
            {
                case 1:
                    str = EvveliaResourceMgr.GetResString("TAX1");
                    break;
                case 2:
                    str = EvveliaResourceMgr.GetResString("TAX2");
                    break;
                case 3:
                    str = EvveliaResourceMgr.GetResString("TAX3");
                    break;
                case 4:
                    str = EvveliaResourceMgr.GetResString("TAX4");
                    break;
            }
            // For a taxNo outside 1 to 4, str is still empty, so the result begins with the space
            // before ColonSign.
            ret = str;
            str = EvveliaResourceMgr.GetResString("ColonSign");
            ret = ret + " " + str;
            str = EvveliaResourceMgr.GetResString("TaxRate");
            ret = ret + " " + str;

            str = EvveliaResourceMgr.GetResString("EqualSign");
            ret = ret + " " + str;

            ret = ret + " " + taxRate;

            str = EvveliaResourceMgr.GetResString("TaxRateSymbol");
            ret += str;

            str = EvveliaResourceMgr.GetResString("CommaSign");
            ret += str;

            str = EvveliaResourceMgr.GetResString("TaxType");
            ret = ret + " " + str;

            str = EvveliaResourceMgr.GetResString("EqualSign");
            // Unlike the EqualSign after TaxRate, this one gets no leading space.
            ret += str;

            ret = ret + " " + taxType;

            return ret;
        }
    }
}
