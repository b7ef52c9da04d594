using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.MessageCenter.Client.Model.Launcher {
    /// <summary>
    /// アカウント連携情報。
    /// </summary>
    internal class TargetAccessTokenItem {

        /// <summary>
        /// アカウント連携リクエスト電文を取得する。
        /// </summary>
        public TargetAccessTokenRequestDto Request { get; private set; }

        /// <summary>
        /// リダイレクトページを取得する。
        /// </summary>
        public string RedirectPage { get; private set; }

        /// <summary>
        /// 認証生成URLを取得する。
        /// </summary>
        public string LoginGenerator { get; private set; }

        /// <summary>
        /// アカウント連携情報を生成する。
        /// </summary>
        /// <param name="request">アカウント連携リクエスト電文</param>
        /// <param name="redirectPage">リダイレクトページ</param>
        /// <param name="loginGenerator">認証生成URL</param>
        internal TargetAccessTokenItem(TargetAccessTokenRequestDto request, string redirectPage, string loginGenerator) {
            // Values are stored as given, null included. Private setters keep them unchanged after
            // construction.
            this.Request = request;
            this.RedirectPage = redirectPage;
            this.LoginGenerator = loginGenerator;
        }
    }
}
