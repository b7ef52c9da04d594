using System;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// メニュー使用箇所を表す列挙型
    /// </summary>
    [Flags]
    public enum MenuItemType
    {
        /// <summary>
        /// なし
        /// </summary>
        None = 0,

        /// <summary>
        /// ツリービューを使用
        /// </summary>
        TreeView = 1,
        
        /// <summary>
        /// リストビューを使用
        /// </summary>
        ListView = 2,
        
        /// <summary>
        /// ツリービューの選択リストアイテムを使用
        /// </summary>
        TreeViewItemSelected = 4,
        
        /// <summary>
        /// リストビューの選択リストアイテムを使用
        /// </summary>
        ListViewItemSelected = 8,
    }
}
