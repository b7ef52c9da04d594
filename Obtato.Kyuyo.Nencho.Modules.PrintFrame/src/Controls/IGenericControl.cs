namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// 汎用的なコントロール
    /// </summary>
    public interface IGenericControl
    {
        /// <summary>
        /// グループのヘッダーテキスト
        /// </summary>
        string GroupHeader { get; }

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        void InitControl();

        /// <summary>
        /// 設定ファイルを掃き出す
        /// </summary>
        void SaveConfig();
    }
}
