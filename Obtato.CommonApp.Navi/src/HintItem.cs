namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// ガイドパネルのヒント案内の項目
    /// </summary>
    public class HintItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hintName">ヒントの表示名</param>
        /// <param name="strActionMessage">クリック時に親ウィンドウへ送るアクション文字列</param>
        public HintItem(string hintName, string strActionMessage)
        {
            this.hintName = hintName;
            this.strActionMessage = strActionMessage;
        }

        /// <summary>
        /// ヒントの表示名
        /// </summary>
        public string hintName { get; }

        /// <summary>
        /// クリック時に親ウィンドウへ送るアクション文字列
        /// </summary>
        public string strActionMessage { get; }
    }
}
