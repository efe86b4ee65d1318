/*
 * Walks the XZ report folder named by CV16MFCCS through year and month subfolders and handles each
 * Z001_*.CSV file found there. For each file it reads the machine number, Z counter, date and time
 * from the CSV header lines. It checks the file's history entry through RegistHistoryFile and
 * skips files already in a final state. Otherwise it builds a payload with RegistDataProduce,
 * sends it through the service manager, and records the result. _beAbort is checked after each
 * file, month and year. driveLetter and the tax fields must be set before RegistFileLists, because
 * each payload copies them.
 */
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using Microsoft.VisualBasic.FileIO;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;

namespace DORDARIO.ECR.ValdeMex
{
    public class RegistSalesFileMgr
    {
        /// <summary>
        /// 日次レポートファイル更新時間とレジ締めデータ．日付範囲が許容できるように，暫定で 10 分に設定 <para/>
        /// この 10 分の制限を解除したい場合は，システム設定ファイル内の [SYSINFO] に NOPINVAILDDIFFTIME=ON と記述するとよい
        /// </summary>
        private const int _invalidDiffMinutes = 10;
        /// <summary>
        /// Capacity of the buffer that receives the ini value in checkInvalidTime; the same
        /// capacity is passed as the read limit.
        /// </summary>
        private const int sizeBuffer = 256;

        EvveliaMainFrame _evveliaMainFrame;
        /// <summary>
        /// Holds each Z001 file's send result; it is read to skip finished files and written after
        /// each attempt.
        /// </summary>
        RegistHistoryFile _registHistoryFile;
        EvveliaSerivceManager _evveliaSrvMgr;
        IProgress<RegistHistoryFile.RegistHistoryInfo> _textProgress;

        /// <summary>
        /// Copied unchanged into every RegistDataProduce before its payload is built, so it must be
        /// assigned before RegistFileLists runs.
        /// </summary>
        public uint	dwTaxRate1;
        public uint	dwTaxRate2;
        public uint	dwTaxRate3;
        public uint	dwTaxRate4;
        public uint dwTaxType1;
        public uint  dwTaxType2;
        public uint	dwTaxType3;
        public uint	dwTaxType4;

        /// <summary>
        /// ドライブ名
        /// </summary>
        public string driveLetter;

        /// <summary>
        /// Reset at the start of each run; after one session error has triggered a login and
        /// resend, it stays true, so later session errors in the same run are only recorded, with
        /// no new login.
        /// </summary>
        bool retryLoginFlag;

        /// <summary>
        /// Set from outside through BeAbort; it is checked only between files, months and years, so
        /// a send already in progress always completes first.
        /// </summary>
        bool _beAbort;
        public bool BeAbort { set { _beAbort = value; } }
        /// <summary>
        /// Optional sink; when null, results are still written to the history file but nothing is
        /// reported.
        /// </summary>
        public IProgress<RegistHistoryFile.RegistHistoryInfo> TextProgress { set { _textProgress = value; } }

        /// <summary>
        /// "ReceiptTransactions_検証機リリース用_20210324"で追加．POS機の識別名
        /// </summary>
        private string _ecrIdentName = "";

        public RegistSalesFileMgr(EvveliaMainFrame mainFrame, EvveliaSerivceManager evveliaSrvMgr, string ecrIdentName)
        {
            _ecrIdentName = ecrIdentName;
            _evveliaMainFrame = mainFrame;
            _evveliaSrvMgr = evveliaSrvMgr;
            _registHistoryFile = new RegistHistoryFile();
        }

        /// <summary>
        /// XZ集計ファイル読み込み，登録伝票ファイルとして登録データ作成
        /// </summary>
        public void RegistFileLists()
        {
            // Allows one login retry per run.
            retryLoginFlag = false;

            // The buffer and the length passed to GetXZReportPath are both MAX_PATH, and the call
            // fills the buffer with the folder path.
            StringBuilder xzReportPath = new StringBuilder(CV16MFCCS.MAX_PATH); // XZ読込データのフォルダー名
            CV16MFCCS.GetXZReportPath(xzReportPath, CV16MFCCS.MAX_PATH);
            string folderXZ = xzReportPath.ToString();

            DirectoryInfo xzFolder = new DirectoryInfo(folderXZ);
            // GetDirectories throws if the folder does not exist, and nothing here catches that,
            // so the exception reaches the caller.
            DirectoryInfo[] subFolders = xzFolder.GetDirectories();
            int yearVal;
            foreach (var year in subFolders)
            {
                try
                {
                    // Folder names that do not parse as integers are skipped through the catch, as
                    // are values below 2000; a folder named 2000 or higher is scanned.
                    yearVal = int.Parse(year.Name);
                    if (yearVal < 2000)
                        continue;
                }
                catch (Exception)
                {
                    continue;
                }

                fileListOfYear(year.FullName);
                if (_beAbort)
                    return;
            }
        }

        /// <summary>
        /// 年フォルダごとの，フォルダー一覧
        /// </summary>
        /// <param name="folderYear">年のフォルダー名</param>
        private void fileListOfYear(string folderYear)
        {
            DirectoryInfo yearFolder = new DirectoryInfo(folderYear);
            DirectoryInfo[] monthFolders = yearFolder.GetDirectories();
            string yearText;
            string monthText;
            int monthVal;
            foreach (var month in monthFolders)
            {
                // The parent folder's name is passed on exactly as spelled and becomes part of
                // ZFilePath.
                yearText = month.Parent.Name;
                monthText = month.Name;
                try
                {
                    // The name must parse to a value from 1 to 12, so "3" and "03" both pass and
                    // "13" is skipped; monthText keeps the original spelling for the history
                    // lookups.
                    monthVal = int.Parse(monthText);
                    if (monthVal < 1 || monthVal > 12)
                        continue;
                }
                catch (Exception)
                {
                    continue;
                }

                fileListOfMonth(month.FullName, yearText, monthText);
                if (_beAbort)
                    return;
            }
        }

        /// <summary>
        /// 月フォルダーごとの，ファイル一覧
        /// </summary>
        /// <param name="regMonthFolder">月を表すフルパス名</param>
        /// <param name="yearText">年のフォルダー名</param>
        /// <param name="monthText">月の表記，2桁</param>
        private void fileListOfMonth(string regMonthFolder, string yearText, string monthText)
        {
            DirectoryInfo monthFolder = new DirectoryInfo(regMonthFolder);
            // Only files directly in the month folder are matched; subfolders are not searched.
            var z001s = monthFolder.EnumerateFiles("Z001_*.CSV", System.IO.SearchOption.TopDirectoryOnly);

            foreach (var z001 in z001s)
            {
                OutputFileData(yearText, monthText, z001.FullName);
                if (_beAbort)
                    break;
            }
        }

        /// <summary>
        /// 読み込みCSVから Version 2 登録データ作成
        /// </summary>
        /// <param name="yearText">登録伝票ファイルの年</param>
        /// <param name="monthText">登録伝票ファイルの登録月</param>
        /// <param name="fileRegistName">登録伝票ファイルのフルパス名</param>
        private void OutputFileData(string yearText, string monthText, string fileRegistName)
        {
            try
            {
                // The last write time is taken before parsing and is later compared with the
                // report time in checkInvalidTime.
                DateTime fileUpdate = System.IO.File.GetLastWriteTime(fileRegistName);

                // The CSV is decoded as Shift-JIS.
                using (TextFieldParser parser = new TextFieldParser(fileRegistName, System.Text.Encoding.GetEncoding("shift-jis")))
                {
                    if (parser == null)
                    {
                        parser.Close();
                        return;
                    }

                    // フィールドが区切り文字で区切られているとする
                    parser.TextFieldType = FieldType.Delimited;
                    // フィールドを区切る文字は , とする
                    parser.SetDelimiters(",");
                    // フィールドは " で囲まれている場合がある
                    parser.HasFieldsEnclosedInQuotes = true;
                    // 行頭と行末の空白は取り除かない
                    parser.TrimWhiteSpace = false;

                    RegistHistoryFile.RegistHistoryInfo registInfo = new RegistHistoryFile.RegistHistoryInfo();
                    // lineNo counts only rows with at least two fields, and the value is always
                    // the second field; rows with fewer fields are skipped without advancing it.
                    int lineNo = 0;
                    while (!parser.EndOfData)
                    {
                        string lineText = "";
                        string[] fields = parser.ReadFields();
                        if (fields.Length > 1)
                        {
                            lineText = fields[1];
                            switch (lineNo)
                            {
                            case 0:
                                registInfo.machineNo = lineText;
                                break;
                            case 3: // Z回数
                                registInfo.zCounter = lineText;
                                break;
                            case 4:
                                registInfo.dateText = lineText;
                                break;
                            case 5: // 発行時刻
                                registInfo.timeText = lineText;
                                break;
                            }
                            // Reading stops after counted row 5, the time, so the rest of the file
                            // is never parsed.
                            if (lineNo == 5)
                                break;
                            lineNo++;
                        }
                    }
                    parser.Close();

                    string filePureName = System.IO.Path.GetFileName(fileRegistName); // パス無しファイル名
                    // The first four characters are replaced, so "Z001_X.CSV" gives "Z002_X.CSV".
                    string z002Name = "Z002" + filePureName.Substring(4); // Z002ファイル名

                    registInfo.Z001FName = filePureName;
                    registInfo.Z002FName = z002Name;
                    // Relative folder key in the form year\month, built from the folder names.
                    registInfo.ZFilePath = yearText + "\\" + monthText;
                    DateTime regDateTime = DateTime.Now;
                    // Local time at processing, with milliseconds, recorded as the write time of
                    // this attempt.
                    string regDateTimeText = regDateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    registInfo.writeDateTime = regDateTimeText;

                    string xzDateText = registInfo.dateText;
                    string xzTimeText = registInfo.timeText;
                    char[] splitChar = { '-' };
                    char[] splitColon = { ':' };
                    // The date is expected as year-month-day separated by hyphens, and the time as
                    // hour:minute, with seconds ignored; too few parts or non-numeric text throws
                    // into the outer catch.
                    string[] xzDates = xzDateText.Split(splitChar);
                    string[] xzTimes = xzTimeText.Split(splitColon);
                    string xzDate1 = xzDates[0];
                    string xzDate2 = xzDates[1];
                    string xzDate3 = xzDates[2];
                    string xzTime1 = xzTimes[0];
                    string xzTime2 = xzTimes[1];

                    // 伝票・登録管理ファイルに，伝票ファイルが存在していないか，判定
                    bool isRegistData = true;
                    DateTime zReportTime = new DateTime(int.Parse(xzDate1), int.Parse(xzDate2), int.Parse(xzDate3), int.Parse(xzTime1), int.Parse(xzTime2), 0);
                    // registInfo is passed by ref and its sendResult is read afterwards; only the
                    // four listed results count as final, and any other recorded result, such as a
                    // session error, lets the file be sent again.
                    if (_registHistoryFile.CheckExistHistoryFile(yearText, monthText, ref registInfo))
                    {
                        var sendResult = registInfo.sendResult;
                        if (sendResult == EvveliaResourceMgr.Success || sendResult == EvveliaResourceMgr.DuplicateError || sendResult == EvveliaResourceMgr.NotFoundZ002 || sendResult == EvveliaResourceMgr.InvalidDataError)
                            isRegistData = false;
                        else
                            isRegistData = true;
                    }

                    if (isRegistData)
                    {
                        // A time mismatch is recorded as InvalidDataError, which is one of the
                        // final states, so the file is not tried again on later runs.
                        if (!checkInvalidTime(fileUpdate, zReportTime, registInfo))
                        {
                            // 日付の差異が大きすぎるので，日付不整合
                            registInfo.sendResult = EvveliaResourceMgr.InvalidDataError;
                            registInfo.sendSubResult = 0;
                            if (_textProgress != null)
                            {
                                _textProgress.Report(registInfo);
                                Thread.Sleep(0);
                            }
                            _registHistoryFile.WriteHistoryFile(yearText, monthText, registInfo);
                            return;
                        }

                        // This is overwritten by the service result after the send; it applies
                        // only if the loop exits some other way.
                        registInfo.sendResult = EvveliaResourceMgr.Success;
                        registInfo.sendSubResult = 0;
                        // Runs at most twice per file: once normally, and once more after a login
                        // when the first send returned SessionError and no retry has been used in
                        // this run.
                        while (true)
                        {
                            // 登録データ作成
                            RegistDataProduce dataProduce = new RegistDataProduce(fileRegistName, registInfo, _ecrIdentName);
                            // A missing Z002 file is recorded as NotFoundZ002, another final
                            // state, so nothing is sent for this file.
                            if (!File.Exists(dataProduce.Z002FileName))
                            {
                                registInfo.sendResult = EvveliaResourceMgr.NotFoundZ002; // Z002 ファイルが存在しない
                                registInfo.sendSubResult = 0;
                                if (_textProgress != null)
                                {
                                    _textProgress.Report(registInfo);
                                    Thread.Sleep(0);
                                }
                                _registHistoryFile.WriteHistoryFile(yearText, monthText, registInfo);
                                return;
                            }
                            dataProduce.driveLetter = driveLetter;
                            dataProduce.dwTaxRate1 = dwTaxRate1;
                            dataProduce.dwTaxRate2 = dwTaxRate2;
                            dataProduce.dwTaxRate3 = dwTaxRate3;
                            dataProduce.dwTaxRate4 = dwTaxRate4;
                            dataProduce.dwTaxType1 = dwTaxType1;
                            dataProduce.dwTaxType2 = dwTaxType2;
                            dataProduce.dwTaxType3 = dwTaxType3;
                            dataProduce.dwTaxType4 = dwTaxType4;
                            // The tax and drive settings must be assigned before the JSON payload
                            // is built.
                            string jsonZ002 = dataProduce.GetJsonPayLoadData();
                            // 登録データ送信
                            int resultSendEx = 0;
                            // The return value becomes sendResult and the out value becomes
                            // sendSubResult; both are stored in the history entry.
                            int result = _evveliaSrvMgr.SendDataEvveliaService(jsonZ002, out resultSendEx);
                            registInfo.sendResult = result;
                            registInfo.sendSubResult = resultSendEx;

                            // Example: the first send returns SessionError while the flag is
                            // false, so the code records it, logs in and sends again; the second
                            // result ends the loop whatever it is, because the flag is now true.
                            if (retryLoginFlag || result != EvveliaResourceMgr.SessionError)
                                break;
                            // トークンロック時は，ログイン要求，そして 1 回リトライ
                            if (_textProgress != null)
                            {
                                _textProgress.Report(registInfo);
                                Thread.Sleep(0);
                            }
                            // The session error is written before the login, so the history holds
                            // it even if the login call throws.
                            _registHistoryFile.WriteHistoryFile(yearText, monthText, registInfo);
                            retryLoginFlag = true;
                            _evveliaSrvMgr.LoginEvveliaService();
                        }
                        // Reports and records the final outcome of the send, or of the resend
                        // after a login.
                        if (_textProgress != null)
                        {
                            _textProgress.Report(registInfo);
                            Thread.Sleep(0);
                        }
                        _registHistoryFile.WriteHistoryFile(yearText, monthText, registInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Any error from parsing, date conversion or sending is shown in a message box,
                // and processing goes on with the next file; if no history entry was written, the
                // file is read again on the next run.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 時間差異判定
        /// </summary>
        /// <param name="fileUpdateTime">日次レポートファイルの更新日時</param>
        /// <param name="zReportTime">日次レポートの時間</param>
        /// <param name="registInfo">登録管理ファイルに書き込むデータ</param>
        /// <returns></returns>
        private bool checkInvalidTime(DateTime fileUpdateTime, DateTime zReportTime, RegistHistoryFile.RegistHistoryInfo registInfo)
        {
            // The ini file is read on every call, so a changed setting applies to the next file.
            bool noCheck = false;
            string fileName = FolderInfo.GetSystemIniFileName();
            StringBuilder wk = new StringBuilder(sizeBuffer);
            // Only the exact value "ON" turns the check off; an empty, missing or other value
            // keeps it on.
            uint size = FolderInfo.GetPrivateProfileString("SYSINFO", "NOPINVAILDDIFFTIME", "", wk, (uint)(wk.Capacity), fileName);
            if (size > 0 && (wk.ToString() == "ON"))
                noCheck = true;

            // Only a file written later than the report time can fail: with a report at 10:00, a
            // write at 10:15 gives 15 minutes, which exceeds 10 and fails; exactly 10 minutes, or
            // a write earlier than the report, passes.
            TimeSpan ts = fileUpdateTime.Subtract(zReportTime);
            double diffMinutes = ts.TotalMinutes;
            if (!noCheck && diffMinutes > _invalidDiffMinutes)
                return false; // 時差が 10 分を超えたので，日付不整合
            return true;
        }
    }
}
