/*
 * Admin screen view model. It builds a tree menu from a static definition table, prunes the menu
 * to the IDs allowed for the logged-in user, and swaps the hosted page when a leaf is chosen.
 * Initialize logs the start, creates an empty menu list and runs the admin-authority update.
 * PostInitialize is to be called once OwnerWindow is set, because it runs the first leaf command,
 * and that command passes OwnerWindow to a page factory. Each leaf command asks the current page's
 * ICloseGuard before replacing FramePage. A hosted AdminChildBaseViewModel can close this screen
 * through CloseView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Interfaces;
using Obtato.Drive.Client.Presentation.Command;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// As an ICloseGuard, it delegates CanClose to the view model of the page it hosts.
    /// </summary>
    public class AdminViewModel : ViewModelBase, ICloseGuard
    {
        /// <summary>
        /// メニューアイコンのパス.
        /// </summary>
        private const string MENU_ICON_PATH = "pack://application:,,,/Obtato.Drive.Client.Presentation;component/Resources/GuideView/";

        /// <summary>
        /// メニュー定義.
        /// </summary>
        private class TreeMenuDefinition
        {
            /// <summary>
            /// PostInitialize matches this ID against the user's allowed menu IDs, for parents and
            /// leaves alike.
            /// </summary>
            public string Id { get; set; }
            public string Name { get; set; }
            public string IconFileName { get; set; }

            /// <summary> 遷移先ページのファクトリ（葉のみ）. </summary>
            public Func<Window, Page> PageFactory { get; set; }

            /// <summary>
            /// The property has only a getter. The nested collection initializers in
            /// _menuDefinitions add into this instance.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<TreeMenuDefinition> SubMenus { get; private set; }

            public TreeMenuDefinition()
            {
                SubMenus = new System.Collections.ObjectModel.ObservableCollection<TreeMenuDefinition>();
            }
        }

        /// <summary> 全メニュー定義. </summary>
        private static readonly List<TreeMenuDefinition> _menuDefinitions = new List<TreeMenuDefinition>
        {
            new TreeMenuDefinition
            {
                // Menu 1 survives pruning only if ID 1 itself or its child 11 is allowed.
                Id = "1",
                Name = "メンバー管理",
                IconFileName = "management.ico",
                SubMenus =
                {
                    new TreeMenuDefinition
                    {
                        // ID 11 is the first choice for the page opened on start.
                        Id = "11",
                        Name = "メンバー一覧・管理権限",
                        PageFactory = owner => new View.Managements.MemberListPageView(
                            new Managements.MemberListPageViewModel()),
                    },
                },
            },
            new TreeMenuDefinition
            {
                Id = "2",
                Name = "アクセス管理",
                IconFileName = "management.ico",
                SubMenus =
                {
                    new TreeMenuDefinition
                    {
                        // This factory creates the page first and hands it to its view model. Like
                        // the other factories, the lambda parameter receives OwnerWindow.
                        Id = "211",
                        Name = "アクセス権設定",
                        PageFactory = childVM =>
                        {
                            var page = new View.Managements.PermissionAndSharingPage();
                            page.DataContext = new Managements.PermissionAndSharingViewModel(page, childVM);
                            return page;
                        },
                    },
                    new TreeMenuDefinition
                    {
                        Id = "221",
                        Name = "保有製品登録解除",
                        PageFactory = owner => new View.Managements.MyProductListPageView(
                            new Managements.MyProductListPageViewModel()),
                    },
                },
            },
        };

        /// <summary>
        /// Each call returns fresh TreeMenu objects and commands built from the static definitions.
        /// </summary>
        private System.Collections.Generic.List<TreeMenu> BuildTreeMenusFromDefinitions(IEnumerable<TreeMenuDefinition> definitions)
        {
            return definitions.Select(this.CreateTreeMenuFromDefinition).ToList();
        }

        private TreeMenu CreateTreeMenuFromDefinition(TreeMenuDefinition definition)
        {
            // Only Id and Name are copied here. IconPath and Command are set below, depending on
            // the definition.
            var menu = new TreeMenu
            {
                Id = definition.Id,
                Name = definition.Name,
            };

            // アイコンのパスを解決
            if (!string.IsNullOrEmpty(definition.IconFileName))
            {
                // For example, management.ico becomes the pack URI ending in
                // Resources/GuideView/management.ico.
                menu.IconPath = MENU_ICON_PATH + definition.IconFileName;
            }

            // 葉メニューのみ Command を設定
            if (definition.PageFactory != null)
            {
                // The command argument is the menu ID supplied by the caller; PostInitialize
                // passes initMenu.Id. That argument is what gets compared with CurrentMenuId.
                menu.Command = new DelegateCommand<string>(id =>
                    {
                        try
                        {
                            // Choosing the page already shown does nothing, so that page and its
                            // state are kept.
                            if (this.CurrentMenuId == id)
                            {
                                return;
                            }

                            // 未保存作業確認
                            if (!this.CanClose())
                            {
                                return;
                            }

                            // The setter raises PropertyChanged, so the bound frame switches to
                            // the new page.
                            this.FramePage = definition.PageFactory(this.OwnerWindow);
                            // A child view model that derives from AdminChildBaseViewModel has its
                            // close request wired to this screen's Close, which raises CloseView.
                            if (this.FramePage.DataContext is AdminChildBaseViewModel cvm)
                            {
                                cvm.CloseParent += () =>
                                {
                                    this.Close();
                                };
                            }

                            // The ID is recorded only after the page is created, so an exception
                            // in the factory leaves the previous ID in place.
                            this.CurrentMenuId = id;
                        }
                        catch (Exception)
                        {
                        }
                    });
            }

            // 再帰的に子メニューもビルド
            foreach (var sub in definition.SubMenus)
            {
                // Recursion builds child menus to any depth.
                menu.SubMenu.Add(this.CreateTreeMenuFromDefinition(sub));
            }

            return menu;
        }

        public System.Action<string, string> TreeMenuClickAction { get; set; }

        /// <summary>
        /// Close raises this event with this as the sender and empty args. Nothing happens when
        /// there are no subscribers.
        /// </summary>
        public event EventHandler CloseView;

        /// <summary>
        /// 画面を閉じる.
        /// </summary>
        public void Close()
        {
            if (this.CloseView != null)
            {
                this.CloseView(this, EventArgs.Empty);
            }
        }

        /// <summary> フレームページ. </summary>
        private System.Windows.Controls.Page _framePage = null;

        /// <summary> リンクナビゲート. </summary>
        public Command.LinkNavigate LinkNavigate { get; private set; } = new LinkNavigate();

        #region プロパティ
        /// <summary>
        /// ツリーメニュー
        /// </summary>
        public System.Collections.Generic.List<TreeMenu> TreeMenuItems { get; set; }

        /// <summary> フレームページ. </summary>
        public System.Windows.Controls.Page FramePage
        {
            get
            {
                return this._framePage;
            }

            set
            {
                // Only a different page raises PropertyChanged.
                if (this._framePage != value)
                {
                    this._framePage = value;
                    this.NotifyPropertyChanged(() => this.FramePage);
                }
            }
        }

        /// <summary> 現在表示中のメニューID. </summary>
        private string CurrentMenuId = string.Empty;

        /// <summary> ウィンドウ. </summary>
        public System.Windows.Window OwnerWindow { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdminViewModel()
        {

        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void Initialize()
        {
            new Logger().Info("管理画面を起動しました。");
            // The list exists before the authority update runs, and it stays empty if
            // PostInitialize finds no allowed leaf.
            this.TreeMenuItems = new System.Collections.Generic.List<TreeMenu>();

            // 管理権限の最新化
            new UpdateYDAdminAuthority(AppModel.Instance.Login.ObtatoID,AppModel.Instance.Login.UserKey,this).Execute(null);
        }

        /// <summary>
        /// OwnerWindow に代入した後に初期処理をする
        /// </summary>
        public void PostInitialize()
        {

            // The admin menu list of the first authentication result defines the allowed menu IDs.
            var included = AppModel.Instance.Login.AuthResultList[0].AdminMenuList;
            var validMenuIds = new System.Collections.Generic.HashSet<string>(included.Select(x => x.MenuId));
            var filteredMenuItems = this.BuildTreeMenusFromDefinitions(_menuDefinitions);

            // Top-level menus are removed in place. FilterTreeMenu also strips disallowed children
            // from each menu that remains.
            filteredMenuItems.RemoveAll(menu => !this.FilterTreeMenu(menu, validMenuIds));

            // Levels are set for two tiers, which matches the two-level definitions.
            foreach (var parent in filteredMenuItems)
            {
                parent.Level = 0;
                parent.IsExpanded = true;
                foreach (var child in parent.SubMenu)
                {
                    child.Level = 1;
                }

            }

            // 子メニュー（Command を持つもの）を取得
            var validSubMenus = filteredMenuItems.SelectMany(m => m.SubMenu).Where(m => m.Command != null).ToList();

            // 優先順位に従って初期遷移先を選択: 11→221
            TreeMenu initMenu = null;
            // A menu is picked only if it also survived pruning as a leaf. Example: allowed {211}
            // skips 11 and 221 and falls back to 211, the first remaining leaf in tree order.
            if (validMenuIds.Contains("11"))
            {
                initMenu = validSubMenus.FirstOrDefault(m => m.Id == "11");
            }

            if (initMenu == null && validMenuIds.Contains("221"))
            {
                initMenu = validSubMenus.FirstOrDefault(m => m.Id == "221");
            }

            // フォールバック: 上記いずれでもなければ先頭の有効メニュー
            if (initMenu == null)
            {
                initMenu = validSubMenus.FirstOrDefault();
            }

            // If no allowed leaf exists, TreeMenuItems is not replaced and no page is opened.
            if (initMenu == null)
            {
                return;
            }

            // 選択された子メニューの親ノードを特定
            var initParent = filteredMenuItems.FirstOrDefault(m => m.SubMenu.Any(s => s.Id == initMenu.Id));

            // The pruned tree is published only when there is a leaf to open.
            this.TreeMenuItems = filteredMenuItems;
            this.NotifyPropertyChanged(() => this.TreeMenuItems);

            // メニューバーに作成されるツリーメニューの描画完了を待ってから初期化
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                // The queued action re-expands every parent, checks the chosen parent and leaf,
                // and runs the leaf's command with its ID. That command sets FramePage and
                // CurrentMenuId.
                dispatcher.BeginInvoke(new Action(() =>
                {
                    filteredMenuItems.ForEach(x =>
                    {
                        x.IsExpanded = true;
                    });

                    if (initParent != null)
                    {
                        initParent.IsChecked = true;
                    }

                    initMenu.IsChecked = true;
                    initMenu.Command.Execute(initMenu.Id);
                }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
            else
            {
                // Without a dispatcher, the same selection runs at once, without the extra
                // expansion pass.
                if (initParent != null)
                {
                    initParent.IsChecked = true;
                }

                initMenu.IsChecked = true;
                initMenu.Command.Execute(initMenu.Id);
            }
        }

        /// <summary>
        /// 許可された画面IDに従ってメニューを再帰的に枝刈りする
        /// </summary>
        /// <param name="menu">対象メニュー.</param>
        /// <param name="validMenuIds">許可された画面ID.</param>
        /// <returns>表示するメニューか？</returns>
        private bool FilterTreeMenu(TreeMenu menu , System.Collections.Generic.HashSet<string> validMenuIds)
        {
            // Children are pruned first, so a parent whose own ID is not allowed survives only
            // when an allowed descendant remains. Example: allowed {11} keeps menu 1 with child
            // 11, and it drops menu 2 because none of 2, 211 or 221 is allowed.
            menu.SubMenu.RemoveAll(sub => !this.FilterTreeMenu(sub, validMenuIds));
            return validMenuIds.Contains(menu.Id) || menu.SubMenu.Any();
        }

        /// <summary>
        /// 閉じてよいかを判定する.
        /// </summary>
        /// <returns>true:閉じる/false:閉じない</returns>
        public bool CanClose()
        {
            // With no page, or a page whose view model is not an ICloseGuard, closing is allowed.
            // Otherwise the page's guard decides.
            var guard = this.FramePage?.DataContext as ICloseGuard;
            return guard is null || guard.CanClose();
        }

        #endregion
    }
}
