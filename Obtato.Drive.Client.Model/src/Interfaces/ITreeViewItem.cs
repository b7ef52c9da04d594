using Obtato.Drive.Client.Model.Presentation;
using System.Collections.ObjectModel;

namespace Obtato.Drive.Client.Model.Interfaces
{
    /// <summary>
    /// ツリー型アイテムが実装するインターフェイスです。
    /// </summary>
    public interface ITreeViewItem<TBaseModel>
    {
        /// <summary>
        /// 子要素コレクションを取得します。
        /// </summary>
        ObservableCollection<TBaseModel> Children { get; }
    }
}
