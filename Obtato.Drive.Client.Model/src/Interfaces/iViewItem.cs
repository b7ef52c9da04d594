namespace Obtato.Drive.Client.Model.Interfaces
{
    /// <summary>
    /// ビューに表示するアイテムが実装するインターフェイスです。
    /// </summary>
    public interface IViewItem
    {
        /// <summary>
        /// 表示順序を表す数値を取得します。
        /// </summary>
        int Order { get; }
        /// <summary>
        /// オブジェクトを一意に識別するキーを取得します。
        /// </summary>
        string Key { get; }
        /// <summary>
        /// オブジェクトの表示名を取得します。
        /// </summary>
        string DisplayName { get; }
    }
}
