namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// 達人ジュニアの連動データ作成のインタフェースです
    /// </summary>
    public interface ITatsujinJrOutput
    {
        /// <summary>
        /// RENDONODE 直下に<paramref name="key"/> に対応する要素と値を追加します
        /// </summary>
        /// <param name="key">要素名</param>
        /// <param name="value">要素の値</param>
        void AddTzJrAppOption(string key, object value);

        /// <summary>
        /// RENDONODE/ZEIRISHI以下の情報を元に、元となるノードの情報を追加します
        /// </summary>
        /// <param name="element">ノード名</param>
        /// <param name="value">ノードの値</param>
        void AddRendoData(string element, object value);

        /// <summary>
        /// 設定された情報を元に、<paramref name="dstPath"/>で指定されたパスに連動データを作成します
        /// </summary>
        /// <param name="dstPath">出力先ファイルパス</param>
        /// <returns>生成した連動データファイルのファイル名を返します</returns>
        string Output(string dstPath);
    }
}
