/*
 * Exception whose Message is always the fixed text in the constant below, reporting that no
 * printer driver is installed.
 */
using System;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Exceptions
{
    /// <summary>
    /// プリンタドライバが組み込まれていない場合のエラー
    /// </summary>
    public class PrinterZeroException : Exception
    {
        private const string PrinterZeroMessage = "プリンタードライバーが組み込まれていません";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrinterZeroException()
            : base( PrinterZeroMessage )
        {
        }
    }
}
