/*
 * Keeps a per-month history of send records in Shift_JIS CSV files named prefix + year + month +
 * ".csv" in the send-history folder, with an in-memory cache of those files. The cache is two
 * parallel lists: a file name at index i in _historyFileNameArray owns the record list at index i
 * in _historyCsvDataArray, so every add must go to both lists together. GetHistoryList and
 * CheckExistHistoryFile load a month's file on first request and then serve it from the cache.
 * WriteHistoryFile appends one row to the file, then either loads that whole month into the cache
 * or adds the record to the month already cached. Duplicate detection compares machine number,
 * date, time and Z counter only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using DORDARIO;
using Microsoft.VisualBasic.FileIO;


namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    ///  登録履歴ファイル管理クラス
    /// </summary>
    public class RegistHistoryFile
    {
        /** 言語エンコード */
        private Encoding languageEncoding = Encoding.GetEncoding("Shift_JIS");
        /** 先頭識別子 */
        private string _preFix = "HK";

        /** 履歴ファイル名リスト */
        private List<string> _historyFileNameArray = new List<string>();
        /** 履歴CSVファイルデータ */
        private List<List<RegistHistoryInfo>> _historyCsvDataArray = new List<List<RegistHistoryInfo>>();

        /// <summary>
        ///  登録履歴情報クラス
        /// </summary>
        public class RegistHistoryInfo
        {
            /** 台番号 */
            public string machineNo;
            /** 営業日 */
            public string dateText;
            /** 時間 */
            public string timeText;
            /** Zレポート回数 */
            public string zCounter;
            /** Z001Fファイル名 */
            public string Z001FName;
            /** Z002Fファイル名 */
            public string Z002FName;
            /** Zファイル名 */
            public string ZFilePath;
            /** 履歴書出時間 */
            public string writeDateTime;
            /** 送信結果 */
            public int sendResult;
            /** 送信副結果 */
            public int sendSubResult;
            /** RegistHistoryInfoメンバ数 */
            public static int memberCnt = 10;

            /// <summary>
            ///  登録履歴情報書込用コンストラクタ
            /// </summary>
            public RegistHistoryInfo(string machineNoArg, string dateTextArg, string timeTextArg, string zCounterArg,
                                     string Z001FNameArg, string Z002FNameArg, string writeDateTimeArg)
            {
                // Only the seven write-time fields are set; ZFilePath stays null and both results
                // stay 0, so a row written from this object has an empty ZFilePath column and "0"
                // for both results.
                this.machineNo = machineNoArg;
                this.dateText = dateTextArg;
                this.timeText = timeTextArg;
                this.zCounter = zCounterArg;
                this.Z001FName = Z001FNameArg;
                this.Z002FName = Z002FNameArg;
                this.writeDateTime = writeDateTimeArg;
            }

            /// <summary>
            ///  登録履歴情報コンストラクタ
            /// </summary>
            public RegistHistoryInfo()
            {
            }

            /// <summary>
            ///  送信結果含む情報一致確認
            /// </summary>
            /// <returns>true : 一致あり false : 一致なし</returns>
            public bool IsMatchAndResultCopy(List<RegistHistoryInfo> compData)
            {
                // Every entry is scanned, with no early exit. If several rows match, the results
                // of the last one are the ones kept; an empty list returns false and leaves this
                // object's results unchanged.
                bool isMatch = false;
                foreach (RegistHistoryInfo info in compData)
                {
                    if (this.machineNo == info.machineNo &&
                        this.dateText == info.dateText &&
                        this.timeText == info.timeText &&
                        this.zCounter == info.zCounter)
                    {
                        // 送信結果を退避
                        this.sendResult = info.sendResult;
                        // Copying the results lets the caller see how the earlier send of the same
                        // record ended.
                        this.sendSubResult = info.sendSubResult;
                        // 一致あり
                        isMatch = true;
                    }
                }
                return isMatch;
            }


            /// <summary>
            ///  その他情報一致確認
            /// </summary>
            /// <returns>true : 一致あり false : 一致なし</returns>
            public bool IsMatch(RegistHistoryInfo compRegInfoData)
            {
                // Uses the same four key fields as IsMatchAndResultCopy but copies nothing, so it
                // is a pure comparison.
                if (this.machineNo != compRegInfoData.machineNo)
                {
                    return false;
                }

                if (this.dateText != compRegInfoData.dateText)
                {
                    return false;
                }

                if (this.timeText != compRegInfoData.timeText)
                {
                    return false;
                }

                if (this.zCounter != compRegInfoData.zCounter)
                {
                    return false;
                }

                // All four keys are equal as strings; file names, path, write time and results are
                // not compared.
                return true;
            }
        }

        /// <summary>
        ///  書き出し履歴ファイル取得
        /// </summary>
        public List<RegistHistoryInfo> GetHistoryList(string year, string month)
        {
            // 履歴ファイル名生成
            string historyListName = this._preFix + year + month + ".csv";

            // 書き出し済みリスト確認
            int idxHistoryCsv = this._historyFileNameArray.IndexOf(historyListName);

            // 書き出し済みリストに当月分なければ、ファイル読込み
            if (idxHistoryCsv < 0 && !ReadHistoryFile(year, month))
            {
                // ファイル読み込みエラー
                return null;
            }

            // 書き出し済みリストのインデックス再取得
            idxHistoryCsv = this._historyFileNameArray.IndexOf(historyListName);
            // Second lookup because ReadHistoryFile appends to the cache, and the new index is
            // only known after that load. The returned list is the cached object itself, so a
            // caller that changes it also changes the cache.
            if (idxHistoryCsv < 0)
            {
                // 書き出し済みリストにデータ存在なし
                // ファイル読込み失敗時に発生
                return null;
            }

            // 書き出し済みリスト取得
            List<RegistHistoryInfo> registHistoryList = this._historyCsvDataArray[idxHistoryCsv];

            return registHistoryList;
        }


        /// <summary>
        ///  書き出し履歴ファイル確認
        /// </summary>
        public bool CheckExistHistoryFile(string year, string month, ref RegistHistoryInfo registInfo)
        {
            // 履歴ファイル名生成
            string historyListName = this._preFix + year + month + ".csv";

            // 書き出し済みリスト確認
            int idxHistoryCsv = this._historyFileNameArray.IndexOf(historyListName);

            // 書き出し済みリストに当月分なければ、ファイル読込み
            if (idxHistoryCsv < 0 && !ReadHistoryFile(year, month))
            {
                // ファイル読み込みエラー
                return false;
            }

            // 書き出し済みリストのインデックス再取得
            idxHistoryCsv = this._historyFileNameArray.IndexOf(historyListName);
            // The name is built by plain concatenation, so readers and writers must format year
            // and month the same way, or the cache and file lookups will miss.
            if (idxHistoryCsv < 0)
            {
                // 書き出し済みリストにデータ存在なし
                // ファイル読込み失敗時に発生
                return false;
            }

            // 書き出し済みリスト取得
            List<RegistHistoryInfo> registHistoryList = this._historyCsvDataArray[idxHistoryCsv];

            // 重複存在確認 ※レジ台番号、日付、時刻、Zレポート回数が一致するかどうか
            bool isExistHistory = registInfo.IsMatchAndResultCopy(registHistoryList);

            // True means an equal record is already in the month's history; registInfo now carries
            // that record's send results because it was passed by reference.
            return isExistHistory;
        }

        /// <summary>
        ///  送信履歴ファイル書込み処理
        /// </summary>
        public void WriteHistoryFile(string year, string month, RegistHistoryInfo registInfo)
        {
            // 履歴ファイル保存パス
            string sendHistoryPath = FolderInfo.GetSendHistoryPath();

            // 履歴ファイル名生成
            string sendHistoryFileName = this._preFix + year + month + ".csv";

            // 履歴ファイル保存パス
            string sendHistoryFilePath = sendHistoryPath + sendHistoryFileName;

            // 履歴ファイル保存フォルダ確認
            try
            {
                // A failure to create the folder is swallowed here, so any problem surfaces at the
                // append that follows.
                if (!Directory.Exists(sendHistoryPath))
                {
                    Directory.CreateDirectory(sendHistoryPath);
                }
            }
            catch (Exception)
            {
                // 念のため何もなにしない
            }

            // 送信履歴CSV書込み
            writeHistoryFileOfOneTransaction(sendHistoryFilePath, sendHistoryFileName, registInfo);

            //  書き出し済みリストに当月分なければ、ファイル読込み
            // 書き出し済みリスト確認
            int idxHistoryCsv = this._historyFileNameArray.IndexOf(sendHistoryFileName);
            // When the month is not yet cached, the whole file is read back after the append. The
            // new row is then already in the loaded list, so it must not also be added to the list
            // by hand.
            if (idxHistoryCsv < 0)
            {
                // 今月の書き出し済みリスト取得
                List<RegistHistoryInfo> monthHistoryFile = readHistoryFileOfMonth(sendHistoryFilePath);
                // A null result leaves both cache lists untouched, keeping them the same length.
                if (monthHistoryFile == null)
                {
                    // ファイルが存在しないはず
                    return;
                }

                // 書き出し済みリストに追加（読込んだファイルに今回の記録は含まれている）
                this._historyCsvDataArray.Add(monthHistoryFile);
                this._historyFileNameArray.Add(sendHistoryFileName);
                return;
            }

            // 書き出し済みリストからファイル取得
            idxHistoryCsv = this._historyFileNameArray.IndexOf(sendHistoryFileName);
            // Re-lookup of the same name; the cache has not changed since the check above, so this
            // finds the same index.
            if (idxHistoryCsv < 0)
            {
                return;
            }

            // 書き出し済みリストからファイル取得
            List<RegistHistoryInfo> registHistoryList = this._historyCsvDataArray[idxHistoryCsv];

            // 新規リストに追加
            registHistoryList.Add(registInfo);
        }


        /// <summary>
        ///  送信履歴ファイル読込み処理
        /// </summary>
        /// <returns>true : 読込み成功 false : 読込み失敗</returns>
        public bool ReadHistoryFile(string year, string month)
        {
            // 履歴ファイル保存パス
            string sendHistoryPath = FolderInfo.GetSendHistoryPath();

            // 履歴ファイルパス確認
            if (!Directory.Exists(sendHistoryPath))
            {
                // 記録ファイルなし
                return false;
            }

            // 履歴ファイル名生成
            string sendHistoryFileName = this._preFix + year + month + ".csv";

            // 履歴ファイル保存パス
            string sendHistoryFilePath = sendHistoryPath + sendHistoryFileName;

            // 履歴ファイル確認
            if (!File.Exists(sendHistoryFilePath))
            {
                // 履歴ファイルなし
                return false;
            }

            // 月リスト取得
            List<RegistHistoryInfo> monthHistoryFile = readHistoryFileOfMonth(sendHistoryFilePath);

            // Adds without checking whether the name is already cached. GetHistoryList and
            // CheckExistHistoryFile call this only after IndexOf has returned -1.
            if (monthHistoryFile != null)
            {
                // 履歴読込リストに追加
                this._historyCsvDataArray.Add(monthHistoryFile);
                this._historyFileNameArray.Add(sendHistoryFileName);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  月次リスト取得
        /// </summary>
        private List<RegistHistoryInfo> readHistoryFileOfMonth(string sendHistoryFilePath)
        {
            // An empty file yields an empty list rather than null, and an empty list still counts
            // as a successful load.
            List<RegistHistoryInfo> retList = new List<RegistHistoryInfo>();

            using (TextFieldParser tfp = new TextFieldParser(sendHistoryFilePath, this.languageEncoding))
            {
                if (tfp == null)
                {
                    tfp.Close();
                    return retList;
                }

                // Quoted, comma-delimited parsing matches writeColumn, which wraps every value in
                // double quotes; the parser strips those quotes on read.
                tfp.TextFieldType = FieldType.Delimited;
                tfp.SetDelimiters(",");
                tfp.HasFieldsEnclosedInQuotes = true;
                // Spaces inside fields are kept, so the key strings compared by IsMatch are
                // exactly the ones that were written.
                tfp.TrimWhiteSpace = false;

                while (!tfp.EndOfData)
                {
                    string[] csv_fields = tfp.ReadFields();
                    // Rows with fewer than ten fields are skipped silently. Extra fields past the
                    // tenth are ignored.
                    if (csv_fields.Length < RegistHistoryInfo.memberCnt)
                    {
                        continue;
                    }

                    RegistHistoryInfo registInfo = new RegistHistoryInfo();

                    int colCnt = 0;

                    // Column order must stay the same as in writeHistoryFileOfOneTransaction;
                    // colCnt runs from 0 to 9 across the ten fields.
                    registInfo.machineNo     = csv_fields[colCnt]; colCnt ++;
                    registInfo.dateText      = csv_fields[colCnt]; colCnt ++;
                    registInfo.timeText      = csv_fields[colCnt]; colCnt ++;
                    registInfo.zCounter      = csv_fields[colCnt]; colCnt ++;
                    registInfo.Z001FName     = csv_fields[colCnt]; colCnt ++;
                    registInfo.Z002FName     = csv_fields[colCnt]; colCnt ++;
                    registInfo.ZFilePath     = csv_fields[colCnt]; colCnt ++;
                    registInfo.writeDateTime = csv_fields[colCnt]; colCnt ++;
                    string sendResult        = csv_fields[colCnt] ; colCnt ++;
                    // int.Parse throws on a non-numeric or empty field, and nothing here catches
                    // it, so one bad row aborts the whole read.
                    registInfo.sendResult    = int.Parse(sendResult);
                    string sendSubResult     = csv_fields[colCnt] ; colCnt ++;
                    registInfo.sendSubResult = int.Parse(sendSubResult);

                    retList.Add(registInfo);
                }
                tfp.Close();
            }

            return retList;
        }
        
        /// <summary>
        ///  送信履歴列書込み処理
        /// </summary>
        private void writeColumn(StreamWriter textWriter, string columnData, bool lastComma)
        {
            // Each value is wrapped in double quotes, and a null value writes nothing between
            // them. For example, a null ZFilePath becomes "" and is read back as an empty string,
            // not null.
            textWriter.Write("\"");
            textWriter.Write(columnData);
            textWriter.Write("\"");
            // Only the final column passes false, so a row has nine separating commas and no
            // trailing one.
            if(lastComma)
            {
                textWriter.Write(",");
            }
        }

        /// <summary>
        ///  送信履歴ファイル書込み処理
        /// </summary>
        private void writeHistoryFileOfOneTransaction(string sendHistoryFilePath, string sendHistoryFileName, RegistHistoryInfo registInfo)
        {
            // The true argument opens the file in append mode and creates it if it does not exist,
            // so every call adds exactly one row.
            using (StreamWriter textWriter = new StreamWriter(sendHistoryFilePath, true, this.languageEncoding))
            {
                if (textWriter == null)
                {
                    // 記録ファイル作成エラー
                    return ;
                }

                writeColumn(textWriter, registInfo.machineNo,     true);
                writeColumn(textWriter, registInfo.dateText,      true);
                writeColumn(textWriter, registInfo.timeText,      true);
                writeColumn(textWriter, registInfo.zCounter,      true);
                writeColumn(textWriter, registInfo.Z001FName,     true);
                writeColumn(textWriter, registInfo.Z002FName,     true);
                writeColumn(textWriter, registInfo.ZFilePath,     true);
                writeColumn(textWriter, registInfo.writeDateTime, true);
                // The results are written as decimal text, which is the form
                // readHistoryFileOfMonth parses back with int.Parse.
                writeColumn(textWriter, registInfo.sendResult.ToString(),    true);
                writeColumn(textWriter, registInfo.sendSubResult.ToString(), false);

                // A CRLF ends each record, so the next call's append starts on a fresh line.
                textWriter.Write("\r\n") ;

                textWriter.Close();
            }
        }

    }
}
