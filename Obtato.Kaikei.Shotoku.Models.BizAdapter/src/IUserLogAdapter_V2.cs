namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
    /// <summary>
    /// ユーザーログ記録アダプター V2
    /// </summary>
    public interface IUserLogAdapter_V2 : IUserLogAdapter {

        /// <summary>
        /// 印刷ログ追加
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">備考</param>
        void AppendLog_Print(string screenName, string desc);

    }
}
