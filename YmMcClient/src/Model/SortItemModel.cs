/*
 * Builds the fixed list of five sort options, each pairing a Japanese caption with a SortType
 * value under one shared category.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Threading;
    using Obtato.MessageCenter.Client.Properties;

    public class SortItemModel
    {
        /// <summary>
        /// The setter lets callers replace the whole collection. That replacement raises no
        /// notification, because this class doesn't implement INotifyPropertyChanged.
        /// </summary>
        public ObservableCollection<SortItem> SortItemList { get; set; }

        public SortItemModel()
        {
            // ID runs from 0 to 4 in list order, so an item's ID equals its index as long as the
            // collection is not reordered or edited.
            this.SortItemList = new ObservableCollection<SortItem>()
            {
                  new SortItem(){ID = 0, Caption = "データ名順",               Type = SortType.FileName,   Category = "並び替え"}
                , new SortItem(){ID = 1, Caption = "フォルダ名順",             Type = SortType.FolderName, Category = "並び替え"}
                , new SortItem(){ID = 2, Caption = "データ種別順",             Type = SortType.FileType,   Category = "並び替え"}
                , new SortItem(){ID = 3, Caption = "更新日が新しい順",         Type = SortType.New,        Category = "並び替え"}
                , new SortItem(){ID = 4, Caption = "更新日が古い順",           Type = SortType.Old,        Category = "並び替え"}
            };
        }
    }

    //表示並び順アイテム
    public class SortItem
    {
        /// <summary>
        /// These are plain auto-properties without change notification, so edits to an item after
        /// binding won't refresh a view.
        /// </summary>
        public int ID { get; set; }
        public string Caption { get; set; }
        public SortType Type { get; set; }
        public string Category { get; set; }
    }
}
