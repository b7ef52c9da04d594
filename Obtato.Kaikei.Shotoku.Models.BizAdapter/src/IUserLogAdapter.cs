using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
    /// <summary>
    /// ユーザーログ記録アダプター
    /// </summary>
    public interface IUserLogAdapter : IDisposable {

        /// <summary>
        /// ブートストラップログの追加
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">備考</param>
        void AppendLog_Bootstrap(string screenName, string desc);

        /// <summary>
        /// シャットダウンログの追加
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">備考</param>
        void AppendLog_Shutdown(string screenName, string desc);

        /// <summary>
        /// 実行【入力確定や更新ボタンなど】ログの追加
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">備考</param>
        void AppendLog_Execute(string screenName, string desc);

    }
}
