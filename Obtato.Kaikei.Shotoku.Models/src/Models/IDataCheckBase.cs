using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>データチェッククラスの基底インターフェイス。</summary>
    public interface IDataCheckBase : IDisposable
    {
        /// <summary>誘導メッセージ一覧</summary>
        IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧 { get; set; }
    }
}
