namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// ファイルをテキストベースに読むインターフェース
    /// </summary>
    public interface IRawXMLReader
    {
        /// <summary>
        /// XMLを読み込む
        /// </summary>
        void Setup(string path);

        /// <summary>
        /// 属性値を取得する。
        /// </summary>
        string GetAttribute(string localeName, string attributeName);

        /// <summary>
        /// タグ値を取得する。
        /// </summary>
        string GetTagValue(string localeName);
    }
}
