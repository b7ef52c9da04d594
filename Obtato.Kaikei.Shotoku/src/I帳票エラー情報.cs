using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku {
    /// <summary>
    /// 帳票エラー情報
    /// </summary>
    public interface I帳票エラー情報 {
        /// <summary>
        /// エラー帳票情報
        /// </summary>
        BOOT_MODULE エラー帳票情報 { get; }
        /// <summary>
        /// 出力フィルター
        /// </summary>
        BOOT_MODULE 出力フィルター { get; set; }
        /// <summary>
        /// エラー発生帳票名
        /// </summary>
        List<string> エラー発生帳票名 { get; }

        /// <summary>
        /// エラー発生帳票名を削除
        /// </summary>
        /// <param name="帳票名">帳票名</param>
        void Remove(string 帳票名);

        /// <summary>
        /// エラー発生帳票名を設定
        /// </summary>
        /// <param name="帳票名">帳票名</param>
        void Set(string 帳票名);

        /// <summary>
        /// 印刷エラーメッセージ
        /// </summary>
        string 印刷エラーメッセージ { get; }

    }
}
