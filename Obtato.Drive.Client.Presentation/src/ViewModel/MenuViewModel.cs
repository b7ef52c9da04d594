/*
 * Menu models for bound views. TreeMenu is a node of the admin tree menu, and its selection state
 * drives its colors and font weight. MenuItemModel describes a menu-bar entry and can bind itself
 * and its children onto existing MenuItem controls. MenuViewModel keeps the menu-bar entries and
 * registers itself in the application resources under the key MenuViewModel. Setting IsChecked on
 * a TreeMenu raises notifications for the derived brush and weight properties, so the view
 * refreshes them together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// TreeView内メニュー.
    /// </summary>
    public class TreeMenu: PropertyChangedBase
    {

        /// <summary>
        /// A non-empty child list also changes the checked background and the unchecked font
        /// weight.
        /// </summary>
        public System.Collections.Generic.List<TreeMenu> SubMenu { get; set; } = new System.Collections.Generic.List<TreeMenu>();

        private bool _isExpanded;
        /// <summary>
        /// AdminViewModel sets this to true for every top-level menu, both before and after the
        /// initial selection.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }

            set
            {
                if (this._isExpanded != value)
                {
                    this._isExpanded = value;
                    this.NotifyPropertyChanged(() => this.IsExpanded);
                }
            }
        }

        private bool _isChecked;
        /// <summary>
        /// When the value changes, notifications also go out for Background, Foreground and
        /// FontWeight. Those properties are computed from this flag and have no setters.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }

            set
            {
                if (this._isChecked != value)
                {
                    this._isChecked = value;
                    this.NotifyPropertyChanged(() => this.IsChecked);
                    //選択状態の時のBackグラウンドの設定
                    this.NotifyPropertyChanged(() => this.Background);
                    this.NotifyPropertyChanged(() => this.Foreground);
                    this.NotifyPropertyChanged(() => this.FontWeight);
                }
            }
        }

        /// <summary>
        /// Matched against the allowed menu IDs, and passed as the command argument when the menu
        /// is opened.
        /// </summary>
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// In AdminViewModel, only leaf menus get a command; parents keep null.
        /// </summary>
        public ICommand Command { get; set; }

        /// <summary>
        /// アイコン画像のパス
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// メニューの階層
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// チェックされているかで背景色の設定
        /// </summary>
        public System.Windows.Media.Brush Background
        {
            get
            {
                // A checked parent gets a brush parsed from a hex color string. Checked leaves and
                // all unchecked nodes are white.
                if (this.IsChecked)
                {
                    if (this.SubMenu.Count > 0)
                    {
                        // A new brush is parsed on every read.
                        return (System.Windows.Media.Brush)this._converter.ConvertFromString("#EFF2F6");
                    }
                    else
                    {
                        return System.Windows.Media.Brushes.White;
                    }
                }
                else
                {
                    return System.Windows.Media.Brushes.White;
                }
            }
        }

        /// <summary>
        /// チェックされているかで文字色の設定
        /// </summary>
        public System.Windows.Media.Brush Foreground
        {
            // The checked and unchecked states each map to a brush parsed from their own hex color
            // string.
            get
            {
                if (this.IsChecked)
                {
                    return (System.Windows.Media.Brush)this._converter.ConvertFromString("#005BAC");
                }
                else
                {
                    return (System.Windows.Media.Brush)this._converter.ConvertFromString("#757575");
                }
            }
        }

        /// <summary>
        /// チェックされているかで文字の太さの設定
        /// </summary>
        public System.Windows.FontWeight FontWeight
        {
            get
            {
                // Parents are always bold; leaves are bold only while checked.
                if (this.IsChecked)
                {
                    return System.Windows.FontWeights.Bold;

                }
                else
                {
                    if (this.SubMenu.Count > 0)
                    { 
                        return System.Windows.FontWeights.Bold;
                    }
                    return System.Windows.FontWeights.Normal;
                }
                
            }
        }

        /// <summary>
        /// Each node has its own converter, shared by its brush getters.
        /// </summary>
        System.Windows.Media.BrushConverter _converter = new System.Windows.Media.BrushConverter();

    }

    /// <summary>
    /// メニュー
    /// </summary>
    public class MenuItemModel : PropertyChangedBase
    {
        /// <summary>
        /// StackPanelに格納されているメニューアイテム.
        /// </summary>
        private MenuItemType _type;

        /// <summary>
        /// StackPanelに格納されているメニューアイテムの並び↓.
        /// </summary>
        private int _tabIndex;

        /// <summary>
        /// メニューに表示させるテキスト.
        /// </summary>
        private string _header = "";

        /// <summary>
        /// ボタンが押されたときに実行するコマンド.
        /// </summary>
        private ICommand _command;

        /// <summary>
        /// 子メニュー.
        /// </summary>
        private List<MenuItemModel> _childItem = new List<MenuItemModel>();

        /// <summary>
        /// StackPanelに格納されているメニューアイテム
        /// </summary>
        public MenuItemType Type { get { return this._type; } set { this._type = value; this.NotifyPropertyChanged(() => this.Type); } }

        /// <summary>
        /// StackPanelに格納されているメニューアイテムの並び↓
        /// </summary>
        public int TabIndex
        {
            get
            {
                return this._tabIndex;
            }

            set
            {
                // TabIndex and Header notify only on a change, while Type, Command and ChildItem
                // notify on every set.
                if (this._tabIndex != value)
                {
                    this._tabIndex = value;
                    this.NotifyPropertyChanged(() => this.TabIndex);
                }
            }
        }

        /// <summary>
        /// メニューに表示させるテキスト
        /// </summary>
        public string Header
        {
            get
            {
                return this._header;
            }

            set
            {
                // The comparison ignores case, so a new value that differs only in letter case is
                // dropped and the old text stays.
                if (!string.Equals(this._header, value, StringComparison.OrdinalIgnoreCase))
                {
                    this._header = value;
                    this.NotifyPropertyChanged(() => this.Header);
                }
            }
        }

        /// <summary>
        /// ボタンが押されたときに実行するコマンド
        /// </summary>
        public ICommand Command
        {
            get
            {
                return this._command;
            }

            set
            {
                this._command = value;
                this.NotifyPropertyChanged(() => this.Command);
            }
        }

        /// <summary>
        /// 子メニュー
        /// </summary>
        public List<MenuItemModel> ChildItem
        {
            get
            {
                return this._childItem;
            }

            set
            {
                this._childItem = value;
                this.NotifyPropertyChanged(() => this.ChildItem);
            }
        }

        /// <summary>
        /// 生成コンストラクタ→親メニュー
        /// </summary>
        /// <param name="tabIndex">ウィンドウ左上から何番目に表示されるか</param>
        /// <param name="header">表示テキスト</param>
        /// <param name="command">実装するコマンド</param>
        /// <param name="type">配置するUI・機能に該当する、定数が記載されているenum</param>
        /// <param name="child">子メニュー</param>
        public MenuItemModel(int tabIndex, string header, ICommand command, MenuItemType type, List<MenuItemModel> child = null)
        {
            // Each assignment goes through its property and raises PropertyChanged. A null child
            // keeps the empty default list.
            this.Type = type;
            this.TabIndex = tabIndex;
            this.Header = header;
            this.Command = command;
            if (child != null)
            {
                this.ChildItem = child;
            }
        }

        /// <summary>
        /// バインドを行う
        /// </summary>
        /// <param name="menu">バインド元</param>
        public void SetBind(MenuItem menu)
        {
            // Header, TabIndex and Command on the control bind by path to the properties of the
            // same names. Setting DataContext to this model makes those paths resolve here.
            menu.SetBinding(HeaderedItemsControl.HeaderProperty, new System.Windows.Data.Binding(HeaderedItemsControl.HeaderProperty.Name));
            menu.SetBinding(System.Windows.Controls.Control.TabIndexProperty, new System.Windows.Data.Binding(Control.TabIndexProperty.Name));
            menu.SetBinding(MenuItem.CommandProperty, new System.Windows.Data.Binding(MenuItem.CommandProperty.Name));
            menu.DataContext = this;
            // Children are paired by index, up to the shorter of the two lists. Only items that
            // are MenuItem and have no Header yet get bound. For example, with 3 control items and
            // 2 child models, at most items 0 and 1 are bound.
            if (menu.HasItems && this.ChildItem.Count > 0)
            {
                for (int i = 0, max = Math.Min(menu.Items.Count, this.ChildItem.Count); i < max; i++)
                {
                    if (menu.Items[i] is MenuItem && ((MenuItem)menu.Items[i]).Header == null)
                    {
                        this.ChildItem[i].SetBind((MenuItem)menu.Items[i]);
                    }
                }
            }

        }
    }

    /// <summary>
    /// メニューバー用ViewModel
    /// </summary>
    public class MenuViewModel : ViewModelBase
    {
        /// <summary>
        /// メインメニューに含まれる画面を移動するためのボタンのリスト
        /// </summary>
        public ObservableCollection<MenuItemModel> MenuItems
        {
            get
            {
                return this.MenuItemList;
            }
        }

        /// <summary>
        /// メインメニューに含まれる画面を移動するためのボタンのリスト.
        /// </summary>
        protected ObservableCollection<MenuItemModel> MenuItemList { get; set; }

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void Initialize()
        {
            // Add, Remove and RemoveAt rely on this list, so Initialize must have run first.
            this.MenuItemList = new ObservableCollection<MenuItemModel>();
        }

        /// <summary>
        /// リソースに登録
        /// </summary>
        /// <param name="retry">登録に失敗した場合に再試行するか。</param>
        public void SetResource(bool retry = true)
        {
            // Any earlier registration under the key is removed first, so this instance replaces
            // it.
            if (Application.Current.Resources.Contains("MenuViewModel"))
            {
                Application.Current.Resources.Remove("MenuViewModel");
            }

            try
            {
                // If Add throws, one retry runs with retry false. A second failure returns with
                // nothing registered and no exception.
                Application.Current.Resources.Add("MenuViewModel", this);
            }
            catch
            {
                if (retry)
                {
                    this.SetResource(false);
                }
            }
        }

        /// <summary>
        /// ボタンを追加
        /// </summary>
        /// <param name="menuItem">登録するメニューボタン</param>
        /// <returns>登録したタブのインデックス</returns>
        public int Add(MenuItemModel menuItem)
        {
            // Returns the new item's index, for example 0 for the first item. The index shifts if
            // earlier items are removed later.
            this.MenuItemList.Add(menuItem);
            return this.MenuItemList.Count - 1;
        }

        /// <summary>
        /// ボタンを除外
        /// </summary>
        /// <param name="menuItem">除外するボタン</param>
        /// <returns>成否</returns>
        public bool Remove(MenuItemModel menuItem)
        {
            // Removes the first equal item, and returns false when none is present.
            return this.MenuItemList.Remove(menuItem);
        }

        /// <summary>
        /// ボタンを除外
        /// </summary>
        /// <param name="index">除外するボタンのタブインデックス</param>
        /// <returns>成否</returns>
        public bool RemoveAt(int index)
        {
            // Negative or too-large indexes return false instead of throwing.
            if (index >= 0 && index < this.MenuItemList.Count)
            {
                this.MenuItemList.RemoveAt(index);
                return true;
            }

            return false;
        }
    }
}
