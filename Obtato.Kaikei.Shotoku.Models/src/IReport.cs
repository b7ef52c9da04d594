using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>帳票インタフェース</summary>
    public interface IReport
    {
        /// <summary>操作ログID</summary>
        int OpeLogId { get; }

        /// <summary>印刷ページ</summary>
        IEnumerable<PrintPage> Contents { get; }

        /// <summary>個人番号が印刷されたか</summary>
        /// <returns>true:印刷された</returns>
        bool IsMyNumberPrinted();
    }
}
