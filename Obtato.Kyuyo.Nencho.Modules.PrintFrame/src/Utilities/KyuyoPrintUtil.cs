/*
 * Static helpers for the print module. They apply an action to each print ticket held by the
 * writers, turn page-offset text into a number from 1 to 9999, and check that a date lies within
 * fixed bounds. They also record My Number viewing and printing logs through an IKyuyoService
 * resolved from the given Unity container on every call. The log methods differ only in what they
 * send along with the screen or report name: the employee's name and code, a city name, or nothing
 * more.
 */
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Nencho.Obtato.Kyuyo.ServiceContract;
using System;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities
{
    /// <summary>
    /// 印刷メッセージ表示などをするユーティリティ
    /// </summary>
    public static class KyuyoPrintUtil
    {
        /// <summary>ページオフセットのMin</summary>
        public const int MinPageOffset = 1;
        /// <summary>ページオフセットのMAX</summary>
        public const int MaxPageOffset = 9999;
        /// <summary>
        /// Inclusive bounds used by CheckIsValidateDate.
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1871, 02, 01);
        public static readonly DateTime MaxDate = new DateTime(2048, 12, 31);

        /// <summary>印刷に関わるPrintTicketすべてに対しActionを実行する</summary>
        /// <param name="action"></param>
        public static void ForEachTickets(Action<PrintTicket> action)
        {
            // Writers with no device info, or whose InternalObject is not a PrintTicket, are
            // skipped. The action only ever receives actual tickets.
            foreach (IWriter writer in IWriterUtil.GetAllWriters())
            {
                IOutputDeviceInfo infomation = writer.OutputDeviceInfo;
                if (infomation == null)
                    continue;
                PrintTicket ticket = infomation.InternalObject as PrintTicket;
                if (ticket == null)
                    continue;
                action(ticket);
            }
        }

        /// <summary>指定された文字列が1~9999の値ならばint型を返す。それ以外ならば1を返す</summary>
        /// <param name="pageNo">ページ数を含む文字列</param>
        /// <returns>ページオフセットInt</returns>
        public static Int32 GetValidatePageOffsetNo(string pageNo)
        {
            // TryParse overwrites this initial value. For example, "12" gives 12, while "0",
            // "10000", "abc", "" and null all give 1.
            Int32 intPageNo = KyuyoPrintUtil.MinPageOffset;
            //指定された文字列がint型（10進数）に変換できるを判定する
            if (Int32.TryParse(pageNo, out intPageNo) == true)
            {
                //変換できれば  1~9999じゃなければページオフセットに1をセットする
                intPageNo = (intPageNo < KyuyoPrintUtil.MinPageOffset || KyuyoPrintUtil.MaxPageOffset < intPageNo) ? KyuyoPrintUtil.MinPageOffset : intPageNo;
            }
            else
            {
                //変換できないとき　ページオフセットに1をセットする
                intPageNo = KyuyoPrintUtil.MinPageOffset;
            }
            return intPageNo;
        }

        /// <summary>
        /// 年月日が妥当かをチェックする
        /// </summary>
        /// <param name="checkingDate"></param>
        /// <returns></returns>
        public static bool CheckIsValidateDate(DateTime checkingDate)
        {
            var ret = false;

            // The time of day is dropped before comparing, so a value at 23:59 on MaxDate still
            // passes.
            var checkingDate2 = new DateTime(checkingDate.Year, checkingDate.Month, checkingDate.Day);
            if (MinDate <= checkingDate2 && checkingDate2 <= MaxDate)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>個人情報に対するマイナンバー参照「氏名、社員番号」ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="screenName"></param>
        /// <param name="employee"></param>
        public static void EntryMynumberShowLog(IUnityContainer container, String screenName, IEmployeeModelForPrint employee)
        {
            // The name is sent as family name followed directly by personal name with no
            // separator, together with the employee code.
            var client = container.Resolve<IKyuyoService>();
            client.EntryLog_ShowMynumber(screenName,
                                             String.Format("{0}{1}", employee.FamilyName, employee.PersonalName),
                                             employee.Code
                                             );
        }

        /// <summary>個人情報に対するマイナンバー参照「氏名、社員番号」以外ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="screenName"></param>
        public static void EntryMynumberShowLog(IUnityContainer container, String screenName)
        {
            var client = container.Resolve<IKyuyoService>();
            // Only the screen name is sent; no employee data is included.
            client.EntryLog_ShowMynumber_ExceptEmployeeInfo(screenName);
        }

        /// <summary>マイナンバー参照（地方公共団体）「地方公共団体名」ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="screenName"></param>
        /// <param name="cityName"></param>
        public static void EntryMynumberCityShowLog(IUnityContainer container, String screenName, String cityName)
        {
            var client = container.Resolve<IKyuyoService>();
            // The city name is sent as given with the screen name.
            client.EntryLog_ShowMynumberCity(screenName, cityName);
        }

        /// <summary>個人情報に対するマイナンバー印刷「氏名、社員番号」ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="reportTitle"></param>
        /// <param name="employee"></param>
        public static void EntryMynumberPrintLog(IUnityContainer container, String reportTitle, IEmployeeModelForPrint employee)
        {
            var client = container.Resolve<IKyuyoService>();
            // Same name and code format as the viewing log, but keyed by report title.
            client.EntryLog_PrintMynumber(reportTitle,
                                              String.Format("{0}{1}", employee.FamilyName, employee.PersonalName),
                                              employee.Code
                                              );
        }

        /// <summary>個人情報に対するマイナンバー印刷「氏名、社員番号」以外ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="reportTitle"></param>
        public static void EntryMynumberPrintLog(IUnityContainer container, String reportTitle)
        {
            var client = container.Resolve<IKyuyoService>();
            client.EntryLog_PrintMynumber_ExceptEmployeeInfo(reportTitle);
        }

        /// <summary>マイナンバー印刷（地方公共団体）「地方公共団体名」ログ記録コマンド</summary>
        /// <param name="container"></param>
        /// <param name="formName"></param>
        /// <param name="cityName"></param>
        public static void EntryMynumberCityPrintLog(IUnityContainer container, String formName, String cityName)
        {
            var client = container.Resolve<IKyuyoService>();
            // Keyed by form name rather than report title, together with the city name.
            client.EntryLog_PrintMynumberCity(formName, cityName);
        }
    }
}
