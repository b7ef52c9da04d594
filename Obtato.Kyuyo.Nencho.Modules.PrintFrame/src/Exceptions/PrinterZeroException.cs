/*
 * Exception type whose only constructor passes the base Exception a fixed message saying no
 * printer driver is installed.
 */
using System;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Exceptions
{
    /// <summary>プリンターが0台の場合にスローされる例外です</summary>
    public class PrinterZeroException : Exception
    {
        const string PrinterZeroMessage = "プリンタードライバーが組み込まれていません";
        public PrinterZeroException() : base(PrinterZeroMessage) { }
    }
}
