namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// プロキシの種類
    /// </summary>
    public enum ProxyType
    {
        /// <summary>
        /// フォアグラウンドプロキシ
        /// </summary>
        ForegroundProxy,

        /// <summary>
        /// 共通情報用バックグラウンドプロキシ
        /// </summary>
        CommonBackgroundProxy,

        /// <summary>
        /// カスタマー単位バックグラウンドプロキシ
        /// </summary>
        CustomerBackgroundProxy,
    }
}
