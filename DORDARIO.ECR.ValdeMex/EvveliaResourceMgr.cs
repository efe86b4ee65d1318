/*
 * Turns result codes from the accounting service into messages read from the project resources,
 * and tallies each sent file as a normal, warning or error end. GetResultMessage picks the message
 * source by code. For service codes it goes through GetHanWebAPIErrMsg, which maps the code to a
 * resource name before the lookup.
 */
using System;
using DORDARIO.ECR.ValdeMex.Properties;
namespace DORDARIO.ECR.ValdeMex {

    public class EvveliaResourceMgr {
        public const int Success = 0;               // 正常
        public const int InvalidDataError = 99999;  // データ不正エラー
        public const int NotFoundZ002 = 99998;      // Z/002電文取得エラー
        public const int SessionError = 1002;       // セッションエラー
        public const int DuplicateError = 2004;      // 重複データエラー
    
        /// <summary>
        /// Returns null when the resources hold no entry with that name, as
        /// ResourceManager.GetString does.
        /// </summary>
        public static string GetResString(string resName) {
            return Resources.ResourceManager.GetString(resName);
        }

        public static string GetHanWebAPIErrMsg(int apiArrCode)
        {
            // D4 pads to four digits, so code 1 gives ErrorHanService0001 and code 2004 gives
            // ErrorHanService2004. Any code not listed below falls back to the ErrorHanService9999
            // text, for example 3000, 99999 or a negative value.
            string apiString = string.Format("ErrorHanService{0:D4}", apiArrCode);
            string apiErrCode = "ErrorHanService9999";

            // The switch only checks that the name has its own resource; every listed case passes
            // the name through unchanged.
            switch(apiString)
            {
                case "ErrorHanService0001":
                    apiErrCode = "ErrorHanService0001";
                    break;

                case "ErrorHanService1001":
                    apiErrCode = "ErrorHanService1001";
                    break;

                case "ErrorHanService1002":
                    apiErrCode = "ErrorHanService1002";
                    break;

                case "ErrorHanService1003":
                    apiErrCode = "ErrorHanService1003";
                    break;

                case "ErrorHanService1004":
                    apiErrCode = "ErrorHanService1004";
                    break;

                case "ErrorHanService1005":
                    apiErrCode = "ErrorHanService1005";
                    break;

                case "ErrorHanService1006":
                    apiErrCode = "ErrorHanService1006";
                    break;

                case "ErrorHanService2001":
                    apiErrCode = "ErrorHanService2001";
                    break;
                case "ErrorHanService2002":
                    apiErrCode = "ErrorHanService2002";
                    break;

                case "ErrorHanService2003":
                    apiErrCode = "ErrorHanService2003";
                    break;

                case "ErrorHanService2004":
                    apiErrCode = "ErrorHanService2004";
                    break;


                default:
                    apiErrCode = "ErrorHanService9999";
                    break;
            }

            return Resources.ResourceManager.GetString(apiErrCode);
        }

        /// <summary>
        /// 結果通知電文作成時のエラーメッセージ取得
        /// </summary>
        /// <param name="regHistoryInfo">送信結果</param>
        /// <param name="appendText">エラーメッセージ</param>
        public static void GetResultMessage(RegistHistoryFile.RegistHistoryInfo regHistoryInfo, ref string appendText, ref int errorEndFile, ref int warningEndFile, ref int normalEndFile) {
            // Z/002電文が取得できなかった際に付けるエラーメッセージ
            if (regHistoryInfo.sendResult == NotFoundZ002) {
                // Exactly one counter goes up per call. appendText is replaced, not added to, and
                // it stays untouched on success. The Z/002 and invalid-data codes use fixed
                // resources; other codes go through the service message table.
                appendText = "  ->  ";
                String errMsg = GetResString("ErrorMessageNotFoundZ002");
                appendText = appendText + errMsg;
                errorEndFile++;
            }
            // 日付不正エラーの場合に付けるエラーメッセージ
            else if (regHistoryInfo.sendResult == InvalidDataError) {
                appendText = "  ->  ";
                String errMsg = GetResString("ErrorMessageInvalidDate");
                appendText = appendText + errMsg;
                errorEndFile++;
            }
            else if (regHistoryInfo.sendResult == DuplicateError)
            {
                // Duplicate data (2004) counts as a warning and shows only the service message,
                // without the code suffix.
                appendText = "  ->  ";
                String errMsg = GetHanWebAPIErrMsg(regHistoryInfo.sendResult);
                appendText = appendText + errMsg;
                warningEndFile++;
            }
            else if (regHistoryInfo.sendResult != Success)
            {
                appendText = "  ->  ";
                //なんらかのエラーだったらエラー終了ファイル数をインクリメント
                String errMsg = GetHanWebAPIErrMsg(regHistoryInfo.sendResult);
                // Adds the raw codes for tracing: sendResult 1002 with sendSubResult 3 gives the
                // message followed by (err=1002, subErr=3).
                errMsg = errMsg + "(err=" + regHistoryInfo.sendResult.ToString("D")
                             + ", subErr=" + regHistoryInfo.sendSubResult.ToString("D") + ")";
                appendText = appendText + errMsg;
                errorEndFile++;
            }
            else { 
                //成功ならフラグだけ保持
                normalEndFile++;
                return; 
            }
            return;
        }
    }
}
