/*
 * Builds the JSON payload for one sales report from two comma-separated, Shift-JIS report files.
 * The constructor records the first file's path, the report's history record and a machine-type
 * code, and builds the second file's path from the first file's folder. GetJsonPayLoadData reads
 * row codes and amounts from the first file into fields. It then sums cash receipts and payments
 * from the second file, using function-code lists fetched through the interop layer, converts the
 * tax settings and serializes the result. The public tax fields and driveLetter must be assigned
 * before that call, since it reads them directly; all parse and read errors propagate to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Script.Serialization;

namespace DORDARIO.ECR.ValdeMex
{
    public class RegistDataProduce
    {
        /// <summary>
        /// Raw tax rates, divided by 10000.0 in GetJsonPayLoadData, so 80000 becomes 8.0.
        /// </summary>
        public uint dwTaxRate1;
        public uint dwTaxRate2;
        public uint dwTaxRate3;
        public uint dwTaxRate4;
        /// <summary>
        /// Raw tax calculation codes, formatted as at least two digits, so 1 becomes "01".
        /// </summary>
        public uint dwTaxType1;
        public uint dwTaxType2;
        public uint dwTaxType3;
        public uint dwTaxType4;

        /// <summary>
        /// Passed to the interop call that returns the receipt and payment function codes; it must
        /// be set before GetJsonPayLoadData.
        /// </summary>
        public string driveLetter;                              //メモリカードのドライブ名

        //Z001ファイルのディレクトリパス＋ファイル名
        private string _Z001FileName;
        private string _Z002FileName;

        /// <summary>
        /// Supplies the date, time, machine number, counter and second file name used by the
        /// constructor and the JSON builders.
        /// </summary>
        RegistHistoryFile.RegistHistoryInfo _registInfo;

        // Z001から取得するデータ
        private int _NetSales;
        /// <summary>
        /// Filled row by row from the first file. A field whose row code never appears keeps its
        /// previous value, which is zero on a new instance.
        /// </summary>
        private int _TaxableAmount1;
        private int _TaxAmount1;
        private double _TaxRate1;
        private int _TaxableAmount2;
        private int _TaxAmount2;
        private double _TaxRate2;
        private int _TaxableAmount3;
        private int _TaxAmount3;
        private double _TaxRate3;
        private int _TaxableAmount4;
        private int _TaxAmount4;
        private double _TaxRate4;
        private int _Number;
        private int _CreditAmount;
        private int _LoanAmount;
        private int _CouponAmount;
        private int _Round;
        private int _CashReceipt;
        private int _CashPayment;
        private int _GuestCount;

        /// <summary>
        /// Function codes for cash receipts and payments; rebuilt on every getCashReceiptPayment
        /// call.
        /// </summary>
        private List<string> _CashReceiptList = new List<string>();
        private List<string> _CashPaymentList = new List<string>();

        private string _DateText = "";
        private string _TimeText = "";
        private string _MachineType = "";
        /// <summary>
        /// The "00" defaults are replaced in GetJsonPayLoadData before serialization.
        /// </summary>
        private string _TaxType1 = "00";
        private string _TaxType2 = "00";
        private string _TaxType3 = "00";
        private string _TaxType4 = "00";

        //機種ごとの所定の項目
        private const string _MachineTypeTE400 = "TE400";     // EX-274C
        /// <summary>
        /// These are compared with the machine-type code given to the constructor.
        /// _MachineTypeTE2700 and _MachineTypeTK400 share one parser and one JSON layout,
        /// _MachineTypeTE400 has its own, and any other code yields an empty payload.
        /// </summary>
        private const string _MachineTypeTE2700 = "TE2700";   // EX-294JP
        private const string _MachineTypeTK400 = "TK400";     // EX-294JP

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Z001FName">Z001の対象ファイル名(フルパス)</param>
        /// <param name="registInfo">合計報告書情報</param>
        /// <param name="ecrIdentName">機種ごとの識別名</param>
        public RegistDataProduce(string Z001FName, RegistHistoryFile.RegistHistoryInfo registInfo, string ecrIdentName)
        {
            _Z001FileName = Z001FName;
            _registInfo = registInfo;
            _MachineType = ecrIdentName;

            // GetDirectoryName drops the file name, so the second file must sit in the same folder
            // as the first: a first file "dir\a.csv" with Z002FName "b.csv" gives "dir\b.csv".
            string FileDir = System.IO.Path.GetDirectoryName(Z001FName);
            //Z002の対象フルパスを作る
            _Z002FileName = FileDir +@"\"+ registInfo.Z002FName;
        }

        public string Z002FileName
        {
            get
            {
                return _Z002FileName;
            }
        }

        /// <summary>
        /// Z001ファイルを読み込み、htmlのpostで送るJSON形式の値を作って返す
        /// </summary>
        /// <returns>javascriptオブジェクトのJSON形式文字列</returns>
        public string GetJsonPayLoadData()
        {
            _DateText = _registInfo.dateText;
            _TimeText = _registInfo.timeText;

            // The date loses its hyphens and first two characters, so a YYYY-MM-DD value becomes
            // YYMMDD. The time loses its colons, so HH:mm:ss becomes HHmmss.
            _DateText = _DateText.Replace("-", "");
            _DateText = _DateText.Substring(2);
            _TimeText = _TimeText.Replace(":", "");

            try
            {
                //
                // Z001のデータの取得
                //
                using (Microsoft.VisualBasic.FileIO.TextFieldParser tfp = new Microsoft.VisualBasic.FileIO.TextFieldParser(_Z001FileName, Encoding.GetEncoding("shift-jis")))
                {
                    tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    //区切り文字はコンマを使用
                    tfp.SetDelimiters(",");
                    //カンマで分けることができる文字を、"で囲む
                    tfp.HasFieldsEnclosedInQuotes = true;
                    //空行がTrimStrningで文字列になった場合、エラーとなる。これを防ぐオプション
                    tfp.TrimWhiteSpace = false;

                    //先頭行（ヘッダー行）を読み飛ばす
                    int i = 0;
                    // Reads and discards records until seven have been consumed (i runs from 0
                    // through 6), so data starts at the eighth record. A shorter file just ends
                    // the loop.
                    while (!tfp.EndOfData)
                    {
                        //一行読み込み
                        tfp.ReadFields();
                        if (i == 6)
                        {
                            break;
                        }
                        i++;
                    }

                    //項目名の行以外を配列に格納する
                    while (!tfp.EndOfData)
                    {
                        string[] fields = tfp.ReadFields();

                        // Rows supply the code in column 0, the count in column 2 and the amount
                        // in column 3, so rows with fewer columns are skipped instead of indexed.
                        if (fields.Length < 4)
                        {
                            continue;
                        }

                        // For an unknown machine type, every row is read but nothing is stored.
                        switch (_MachineType)
                        {
                            case _MachineTypeTE400:
                                getZ001DataOfEX274C(fields[0], fields[3], fields[2]);
                                break;
                            case _MachineTypeTE2700:
                                getZ001DataOfEX294JP(fields[0], fields[3], fields[2]);
                                break;
                            case _MachineTypeTK400:
                                getZ001DataOfEX294JP(fields[0], fields[3], fields[2]);
                                break;
                            default:
                                //現在は機械でまだ分け所がない
                                break;
                        }

                    }
                    tfp.Close();
                }
            }
            catch (Exception)
            {
                // 読めない報告書は送らない：呼び出し元がメッセージを表示する
                throw;
            }

            // 現金受け・現金払いはfunction.datから取得する
            getCashReceiptPayment(_MachineType);

            //
            // 受け渡し前処理
            //
            _TaxRate1 = dwTaxRate1 / 10000.0;
            _TaxRate2 = dwTaxRate2 / 10000.0;
            _TaxRate3 = dwTaxRate3 / 10000.0;
            _TaxRate4 = dwTaxRate4 / 10000.0;

            // D2 pads to at least two digits; values of 100 or more print in full, so 123 stays
            // "123".
            _TaxType1 = String.Format("{0:D2}", dwTaxType1);
            _TaxType2 = String.Format("{0:D2}", dwTaxType2);
            _TaxType3 = String.Format("{0:D2}", dwTaxType3);
            _TaxType4 = String.Format("{0:D2}", dwTaxType4);


            //JSONのデータの作成
            String jsonData = "";

            // Only the three known machine types produce JSON. Any other returns the empty string,
            // even though both files were read.
            switch (_MachineType)
            {
                case _MachineTypeTE400:
                    jsonData = getJsonStringOfEX274C();
                    break;
                case _MachineTypeTE2700:
                    jsonData = getJsonStringOfEX294JP();
                    break;
                case _MachineTypeTK400:
                    jsonData = getJsonStringOfEX294JP();
                    break;
                default:
                    //現在は機械でまだ分け所がない
                    break;
            }


            return jsonData;
        }

        /// <summary>
        /// Maps first-file row codes to fields for the _MachineTypeTE400 layout. Codes match as
        /// exact strings, so "2" does not match "0002", and if a code repeats, the last row wins.
        /// Only "0002" also reads the count column, into _Number.
        /// </summary>
        private void getZ001DataOfEX274C(string key, string value, string count)
        {
            switch (key)
            {
                case "0002":
                    //正売上
                    _NetSales                = stringToInt32(value);
                    _Number                  = stringToInt32(count);
                    break;
                case "0006":
                    _TaxableAmount1          = stringToInt32(value);
                    break;
                case "0007":
                    _TaxAmount1              = stringToInt32(value);
                    break;
                case "0008":
                    _TaxableAmount2          = stringToInt32(value);
                    break;
                case "0009":
                    _TaxAmount2              = stringToInt32(value);
                    break;
                case "0010":
                    _TaxableAmount3          = stringToInt32(value);
                    break;
                case "0011":
                    _TaxAmount3              = stringToInt32(value);
                    break;
                case "0012":
                    _TaxableAmount4          = stringToInt32(value);
                    break;
                case "0013":
                    _TaxAmount4              = stringToInt32(value);
                    break;
                case "0005":
                    _CreditAmount            = stringToInt32(value);
                    break;
                case "0004":
                    _CouponAmount            = stringToInt32(value);
                    break;
                case "0017":
                    _Round                   = stringToInt32(value);
                    break;
            }
        }

        /// <summary>
        /// Same kind of mapping for the shared layout, but with different codes. The tax slots
        /// start at "0011" instead of "0006", rounding is "0022", and "0004" fills _LoanAmount,
        /// with "0005" filling _CouponAmount. Code "0028" reads only the count column, into
        /// _GuestCount.
        /// </summary>
        private void getZ001DataOfEX294JP(string key, string value, string count)
        {
            switch (key)
            {
                case "0002":
                    //正売上
                    _NetSales                = stringToInt32(value);
                    _Number                  = stringToInt32(count);
                    break;
                case "0011":
                    _TaxableAmount1          = stringToInt32(value);
                    break;
                case "0012":
                    _TaxAmount1              = stringToInt32(value);
                    break;
                case "0013":
                    _TaxableAmount2          = stringToInt32(value);
                    break;
                case "0014":
                    _TaxAmount2              = stringToInt32(value);
                    break;
                case "0015":
                    _TaxableAmount3          = stringToInt32(value);
                    break;
                case "0016":
                    _TaxAmount3              = stringToInt32(value);
                    break;
                case "0017":
                    _TaxableAmount4          = stringToInt32(value);
                    break;
                case "0018":
                    _TaxAmount4              = stringToInt32(value);
                    break;
                case "0006":
                    _CreditAmount            = stringToInt32(value);
                    break;
                case "0004":
                    _LoanAmount              = stringToInt32(value);
                    break;
                case "0005":
                    _CouponAmount            = stringToInt32(value);
                    break;
                case "0022":
                    _Round                   = stringToInt32(value);
                    break;
                case "0028":
                    _GuestCount = stringToInt32(count);
                    break;
            }
        }

        private void getCashReceiptPayment(string machineType)
        {
            // Totals and lists are reset first, so a repeated call does not add to earlier
            // results.
            _CashReceipt = 0;
            _CashPayment = 0;
            _CashReceiptList = new List<string>();
            _CashPaymentList = new List<string>();

            // StringBuilders with an initial capacity of 1024, handed to the interop call, which
            // fills them with comma-separated function codes.
            StringBuilder buff_rcptdata = new StringBuilder(1024);
            StringBuilder buff_pickdata = new StringBuilder(1024);
            CsECRCV16.CsInterlop.CV16MFCCS.GetFunctionCodes(driveLetter, buff_rcptdata, buff_pickdata);

            string ReceiptData = buff_rcptdata.ToString();
            string PickUpData = buff_pickdata.ToString();

            char[] delimiterChars = { ',' };

            // Empty entries from doubled or trailing commas are dropped below, so "A,,B," yields A
            // and B.
            string[] ReceiptList = ReceiptData.Split(delimiterChars);
            string[] PickUpList = PickUpData.Split(delimiterChars);

            foreach (string receipt in ReceiptList)
            {
                if (receipt != string.Empty)
                {
                    _CashReceiptList.Add(receipt);
                }
            }

            foreach (string pick in PickUpList)
            {
                if (pick != string.Empty)
                {
                    _CashPaymentList.Add(pick);
                }
            }

            try
            {
                using (Microsoft.VisualBasic.FileIO.TextFieldParser tfp = new Microsoft.VisualBasic.FileIO.TextFieldParser(_Z002FileName, Encoding.GetEncoding("shift-jis")))
                {
                    tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    //区切り文字はコンマを使用
                    tfp.SetDelimiters(",");
                    //カンマで分けることができる文字を、"で囲む
                    tfp.HasFieldsEnclosedInQuotes = true;
                    //空行がTrimStrningで文字列になった場合、エラーとなる。これを防ぐオプション
                    tfp.TrimWhiteSpace = false;

                    //先頭行（ヘッダー行）を読み飛ばす
                    int i = 0;
                    while (!tfp.EndOfData)
                    {
                        //一行読み込み
                        tfp.ReadFields();
                        if (i == 6)
                        {
                            break;
                        }
                        i++;
                    }

                    //項目名の行以外を集計する
                    while (!tfp.EndOfData)
                    {
                        string[] fields = tfp.ReadFields();

                        if (fields.Length < 4)
                        {
                            continue;
                        }

                        // Each row's code is compared with every listed code. A code listed twice
                        // adds its amount twice, and a code in both lists counts toward both
                        // totals.
                        foreach (string receipt in _CashReceiptList){
                            if(fields[0] == receipt){
                                // The amount column goes through stringToInt32, so "1,500" adds
                                // 1500.
                                _CashReceipt += stringToInt32(fields[3]);
                            }
                        }

                        foreach (string pick in _CashPaymentList){
                            if (fields[0] == pick)
                            {
                                _CashPayment += stringToInt32(fields[3]);
                            }
                        }
                    }

                    tfp.Close();
                }
            }
            catch (Exception)
            {
                // 読めない報告書は送らない：呼び出し元がメッセージを表示する
                throw;
            }
        }

        /// <summary>
        /// JavaScriptSerializer uses the anonymous object's property names as JSON keys, so
        /// renaming a property changes the payload. Rates go out as numbers and tax codes as quoted
        /// strings.
        /// </summary>
        private string getJsonStringOfEX274C()
        {
            var serializer = new JavaScriptSerializer();
            string json = "";

            json = serializer.Serialize(new
            {
                //台帳番号、方式番号、発行番号、発行年月日、発行時間
                terminalId = _registInfo.machineNo,
                recordingMediaDivision = _registInfo.zCounter,
                issuedNumber = _DateText,
                issuedDate = _TimeText,
                // 総売上金額（返品金額相殺後の正味売上金額、税抜き）- 非課税売上のみの場合、非課税売上が入る
                drTotalAmount  = _NetSales,
                //一課税対象金額
                taxableAmount = _TaxableAmount1,
                //一課税消費税額
                taxAmount = _TaxAmount1,
                //一課税消費税率
                taxRate = _TaxRate1,
                //一課消費税計算方式
                tax_round_option = _TaxType1,
                //二課税対象金額
                taxableAmountPlus = _TaxableAmount2,
                //二課税消費税額
                taxAmountPlus = _TaxAmount2,
                //二課税消費税率
                taxRatePlus = _TaxRate2,
                //二課消費税計算方式
                tax_round_option_plus = _TaxType2,
                //三課税対象金額
                taxableAmountPlusPlus = _TaxableAmount3,
                //三課税消費税額
                taxAmountPlusPlus = _TaxAmount3,
                //三課税消費税率
                taxRatePlusPlus = _TaxRate3,
                //三課消費税計算方式
                tax_round_optionPlusPlus = _TaxType3,
                //四課税対象金額
                taxableAmountEmpty = _TaxableAmount4,
                //四課税消費税額
                taxAmountEmpty = _TaxAmount4,
                //四課税消費税率
                taxRateEmpty = _TaxRate4,
                //四課消費税計算方式
                tax_round_optionEmpty = _TaxType4,

                //カード等支払金額
                cardsPaymentAmount  = _CreditAmount,
                //カード等支払後送金額 （ﾎﾝｼﾞｮｰｶｰﾄﾞ支払金）
                paymentAfterRemittanceAmount  = _CouponAmount,

                //多債権追加金額
                transcountAmount  = _Round,
                //現金等受取金 Ｚ２－ＦＵＮＣＳＹＳ参照
                cashReceiptsAmount  = _CashReceipt,
                //現金等支払金 Ｚ２－ＦＵＮＣＳＹＳ参照
                salesCashPayment  = _CashPayment,
                //正売上回数
                salesCount = _Number,
            });

            return json;
        }

        /// <summary>
        /// Differs from the other layout: salesCashPayment carries _LoanAmount, the cash payment
        /// total goes out as bonusres, and guestCount is added.
        /// </summary>
        private string getJsonStringOfEX294JP()
        {

            var serializer = new JavaScriptSerializer();
            string json = "";

            json = serializer.Serialize(new
            {
                //台帳番号、方式番号、発行番号、発行年月日、発行時間
                terminalId = _registInfo.machineNo,
                recordingMediaDivision = _registInfo.zCounter,
                issuedNumber = _DateText,
                issuedDate = _TimeText,
                // 総売上金額（返品金額相殺後の正味売上金額、税抜き）- 非課税売上のみの場合、非課税売上が入る
                drTotalAmount  = _NetSales,
                //一課税対象金額
                taxableAmount = _TaxableAmount1,
                //一課税消費税額
                taxAmount = _TaxAmount1,
                //一課税消費税率
                taxRate = _TaxRate1,
                //一課消費税計算方式
                tax_round_option = _TaxType1,
                //二課税対象金額
                taxableAmountPlus = _TaxableAmount2,
                //二課税消費税額
                taxAmountPlus = _TaxAmount2,
                //二課税消費税率
                taxRatePlus = _TaxRate2,
                //二課消費税計算方式
                tax_round_option_plus = _TaxType2,
                //三課税対象金額
                taxableAmountPlusPlus = _TaxableAmount3,
                //三課税消費税額
                taxAmountPlusPlus = _TaxAmount3,
                //三課税消費税率
                taxRatePlusPlus = _TaxRate3,
                //三課消費税計算方式
                tax_round_optionPlusPlus = _TaxType3,
                //四課税対象金額
                taxableAmountEmpty = _TaxableAmount4,
                //四課税消費税額
                taxAmountEmpty = _TaxAmount4,
                //四課税消費税率
                taxRateEmpty = _TaxRate4,
                //四課消費税計算方式
                tax_round_optionEmpty = _TaxType4,


                //カード等支払金額
                cardsPaymentAmount  = _CreditAmount,
                //不足金受取金額	 functiion.dat
                salesCashPayment  = _LoanAmount,

                //カード等支払後送金額 （ﾎﾝｼﾞｮｰｶｰﾄﾞ支払金）
                paymentAfterRemittanceAmount  = _CouponAmount,
                //多債権追加金額
                transcountAmount  = _Round,
                //現金等受取金 Ｚ２－ＦＵＮＣＳＹＳ参照
                cashReceiptsAmount  = _CashReceipt,
                //現金等支払金 Ｚ２－ＦＵＮＣＳＹＳ参照
                bonusres = _CashPayment,
                //正売上回数
                salesCount = _Number,
                //客数
                guestCount = _GuestCount,
            });

            return json;
        }

        private int stringToInt32(string textData)
        {
            int value = 0;
            // Commas are removed before int.Parse, so "1,234" gives 1234 and "-1,234" gives -1234.
            // An empty field throws FormatException and a value beyond int range throws
            // OverflowException, and either one ends GetJsonPayLoadData.
            string cleartext = textData.Replace(",", "");

            //カンマは数値に変換できないので、先に外す
            value = int.Parse(cleartext);

            return value;
        }
    }
}
