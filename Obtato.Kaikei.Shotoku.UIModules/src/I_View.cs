namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// ビュー共通インターフェース
    /// </summary>
    public interface I_View
    {
        /// <summary>
        /// 選択されているタブアイテムの名前を取得する
        /// </summary>
        object SelectedTabItem { get; }
   }
}
