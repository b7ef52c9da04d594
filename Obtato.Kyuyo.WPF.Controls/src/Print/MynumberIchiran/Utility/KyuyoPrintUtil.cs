/*
 * Holds shared print constants and checks: a valid date range, a page offset range, a loop over
 * output-device print tickets, and a simple error dialog.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using Obtato.CommonApp.Print.OutputDevice;
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using System;
    using System.Printing;

    /// <summary>
    /// KyuyoPrintUtil
    /// </summary>
    public static class KyuyoPrintUtil
    {
        /// <summary>
        /// Inclusive bounds used by CheckIsValidateDate.
        /// </summary>
        public static readonly DateTime MinDate = new DateTime(1871, 2, 1);
        public static readonly DateTime MaxDate = new DateTime(2048, 12, 31);

        /// <summary>
        /// MinPageOffset
        /// </summary>
        public const int MinPageOffset = 1;

        /// <summary>
        /// MaxPageOffset
        /// </summary>
        public const int MaxPageOffset = 9999;

        /// <summary>
        /// 出力デバイス
        /// </summary>
        /// <param name="action"></param>
        public static void ForEachTickets(Action<PrintTicket> action)
        {
            // Writers with no device info, or whose internal object is not a PrintTicket, are
            // skipped, so the action only receives non-null tickets.
            var writers = IWriterUtil.GetAllWriters();
            foreach (var writer in writers)
            {
                var info = writer.OutputDeviceInfo;
                if (info == null) continue;
                if (!(info.InternalObject is PrintTicket)) continue;
                action.Invoke(info.InternalObject as PrintTicket);
            }             
        }

        #region 共通

        #region Get
        /// <summary>
        /// GetValidatePageOffsetNo
        /// </summary>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        public static int GetValidatePageOffsetNo(string pageNo)
        {
            int result = KyuyoPrintUtil.MinPageOffset;
            // TryParse sets result to 0 on failure, which is why the else branch assigns the
            // fallback again. Examples: "25" gives 25, "0" or "10000" give 1, and "abc" or null
            // give 1.
            if (int.TryParse(pageNo, out result))
            {
                result = result < KyuyoPrintUtil.MinPageOffset || result > KyuyoPrintUtil.MaxPageOffset ? KyuyoPrintUtil.MinPageOffset : result;
            }
            else
            {
                result = MinPageOffset;
            }
            return result;
        }

        public static bool CheckIsValidateDate(DateTime checkingDate)
        {
            var result = false;
            // The time part is dropped, so a value late on the MaxDate day still passes.
            var ckdate = new DateTime(checkingDate.Year, checkingDate.Month, checkingDate.Day);
            if (ckdate >= MinDate && ckdate <= MaxDate)
            {
                result = true;
            }

            return result;
        }
        #endregion

        #endregion
    }

    #region MessageUtility

    /// <summary>
    /// MessageUtility
    /// </summary>
    public class MessageUtility
    {
        public static void ShowError(string messageStr)
        {
            // Shows a modal, OK-only dialog with an error icon and returns after the user closes
            // it.
            System.Windows.MessageBox.Show(
              messageStr,
              "エラー",
              System.Windows.MessageBoxButton.OK,
              System.Windows.MessageBoxImage.Error);
        }

    }
    #endregion 
}
