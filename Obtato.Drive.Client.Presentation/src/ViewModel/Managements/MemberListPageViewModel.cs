/*
 * Holds the state of a member list screen on which roles can be changed and saved. Refresh takes a
 * loaded MemberListModel. It sorts the members, builds a filtered ListCollectionView for the grid,
 * and builds the member and role dropdown sources from the same rows. Changing a row's role
 * through MemberListAuthorityCommand_Execute moves EditCount, which enables the update button and
 * decides whether CanClose asks before closing. Choosing items in either filter dropdown rebuilds
 * two key sets that ViewFilter checks for every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Obtato.Drive.Bussiness.Entity;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Interfaces;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command;
using Infragistics.Windows.DataPresenter;
using System.Windows.Input;
using System.Linq.Expressions;
using System.Windows;
using Obtato.Drive.Client.Model.Presentation;
using System.Windows.Data;

namespace Obtato.Drive.Client.Presentation.ViewModel.Managements
{
    /// <summary>
    /// メンバー一覧
    /// </summary>
    public class MemberListPageViewModel : AdminChildBaseViewModel, Model.Interfaces.ICloseGuard
    {
        /// <summary>
        /// ObtatoId keys of the members chosen in the member filter. RefreshCollectionView rebuilds
        /// this set and ViewFilter reads it. An empty set puts no limit on which members are shown.
        /// </summary>
        private HashSet<string> FilterTargetMemberSet = new HashSet<string>();
        /// <summary>
        /// Role codes chosen in the role filter. ViewFilter compares them with each row's
        /// OldRoleCode. An empty set puts no limit on roles.
        /// </summary>
        private HashSet<string> FilterAutoritySet = new HashSet<string>();
        /// <summary>
        /// Is true only while Refresh clears the two filter selections, so that reset writes no
        /// "filtered" log lines.
        /// </summary>
        private bool _suppressSearchFilterInfoLog;
        /// <summary>
        /// CloseByError sets this flag so CanClose allows closing without the unsaved-changes
        /// prompt. CanClose clears it again after use.
        /// </summary>
        private bool _isClosingByError;

        #region メンバー一覧画面初期化
        /// <summary>
        /// Initialize
        /// </summary>
        /// <remarks></remarks>
        protected override void Initialize()
        {
            // Runs the member list fetch and passes this view model to the fetch command.
            InitListCommand_Execute();
            UpdateCommand = new DelegateCommand(UpdateCommand_Execute);
            LinkNavigate = new LinkNavigate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// 登録コマンド
        /// </summary>
        public ICommand UpdateCommand { get; private set; }

        /// <summary>
        /// ViewModel内部が保持するデータリスト
        /// </summary>
        private IEnumerable<MemberInfoModel> InternalItemsSource { get; set; }

        /// <summary>
        /// ユーザーリンク
        /// </summary>
        public LinkNavigate LinkNavigate { get; private set; }
        
        private IEnumerable<SearchMemberInfoModel> _searchMemberList;

        /// <summary>
        /// 絞り込み用メンバー一覧
        /// </summary>
        public IEnumerable<SearchMemberInfoModel> SearchMemberList
        {
            get
            {
                return _searchMemberList;
            }
            set
            {
                if (_searchMemberList != value)
                {
                    _searchMemberList = value;
                    NotifyPropertyChanged(() => SearchMemberList);
                }
            }

        }

        private IEnumerable<IViewItem> _selectedSearchTargetMember;
        /// <summary>
        /// 選択された絞り込み対象メンバー
        /// </summary>
        public IEnumerable<IViewItem> SelectedSearchTargetMember
        {
            get
            {
                return _selectedSearchTargetMember;
            }
            set
            {
                if (_selectedSearchTargetMember != value)
                {
                    // RefreshCollectionView is passed as a follow-up action, so a new selection
                    // rebuilds the filter sets and filters the grid again.
                    RaisePropertyChangedIfSet(ref _selectedSearchTargetMember, value, nameof(SelectedSearchTargetMember), new Action[] { RefreshCollectionView });
                    // Logs only when the new selection has at least one item and is not the reset
                    // done by Refresh. Clearing or emptying the selection logs nothing.
                    if (!_suppressSearchFilterInfoLog && value != null && value.Any())
                    {
                        new Logger().Info("メンバー一覧をメンバー名・ミドリIDで絞り込みました。");
                    }
                }
            }

        }
        private IEnumerable<YDAuthorityModel> _searchAuthorityList;
        /// <summary>
        /// 絞り込み用管理権限一覧
        /// </summary>
        public IEnumerable<YDAuthorityModel> SearchAuthorityList
        {
            get
            {
                return _searchAuthorityList;
            }
            set
            {
                if (_searchAuthorityList != value)
                {
                    _searchAuthorityList = value;
                    NotifyPropertyChanged(() => SearchAuthorityList);
                }
            }

        }
        private IEnumerable<IViewItem> _selectedSearchAuthority;
        /// <summary>
        /// 選択された絞り込み対象管理権限
        /// </summary>
        public IEnumerable<IViewItem> SelectedSearchAuthority
        {
            get
            {
                return _selectedSearchAuthority;
            }
            set
            {
                if (_selectedSearchAuthority != value)
                {
                    // Follows the same pattern as the member filter: the grid is filtered again,
                    // and a non-empty user selection is logged.
                    RaisePropertyChangedIfSet(ref _selectedSearchAuthority, value, nameof(SelectedSearchAuthority), new Action[] { RefreshCollectionView });
                    if (!_suppressSearchFilterInfoLog && value != null && value.Any())
                    {
                        new Logger().Info("メンバー一覧を管理権限で絞り込みました。");
                    }
                }
            }

        }


        /// <summary>
        /// メンバー一覧更新情報モデル
        /// </summary>
        private List<MemberInfoModel> _memberInfoList;

        /// <summary>
        /// メンバー一覧更新情報モデル
        /// </summary>
        public List<MemberInfoModel> MemberInfoList
        {
            get
            {
                if (_memberInfoList == null)
                {
                    return null;
                }
                return _memberInfoList;
            }
            set
            {
                if (_memberInfoList != value)
                {
                    _memberInfoList = value;
                    if (value != null)
                    {
                        // A non-null list gets a plain default view here. Refresh then replaces it
                        // with the filtered ListCollectionView from CreateCollectionView.
                        this.BindingCollectionView = new CollectionViewSource() { Source = value }.View;
                    }
                    NotifyPropertyChanged(() => MemberInfoList);
                }
            }
        }


        private ICollectionView _bindingCollectionView;
        /// <summary>
        /// データグリッドのバインディング用CollectionView
        /// </summary>
        public ICollectionView BindingCollectionView
        {
            get
            {   return _bindingCollectionView;
            }
            set
            {
                RaisePropertyChangedIfSet(ref _bindingCollectionView, value, nameof(BindingCollectionView), null);
            }
        }

        /// <summary>
        /// メンバー一覧管理権限情報モデル
        /// </summary>
        private List<YDAuthorityModel> _authorityList;

        /// <summary>
        /// メンバー一覧管理権限情報モデル
        /// </summary>
        public List<YDAuthorityModel> AuthorityList
        {
            get
            {
                return _authorityList;
            }
            set
            {
                if (_authorityList != value)
                {
                    _authorityList = value;
                    NotifyPropertyChanged(() => AuthorityList);
                }
            }
        }


        /// <summary>
        /// 編集件数
        /// </summary>
        private int _editCount = 0;
        public int EditCount
        {
            get
            {
                return _editCount;
            }
            set
            {
                if (_editCount != value)
                {
                    _editCount = value;
                    NotifyPropertyChanged(() => EditCount);
                    // IsCanUpdate is computed from EditCount, so its change notice is raised
                    // together with this one.
                    NotifyPropertyChanged(() => IsCanUpdate);
                }
            }
        }

        /// <summary>
        /// 登録ボタンが押せるかどうか
        /// </summary>
        public bool IsCanUpdate
        {
            get
            {
                // The button is enabled while at least one row has a pending role change. For
                // example, 2 edits give true and 0 edits give false.
                return EditCount > 0;
            }
        }

        /// <summary>
        /// 管理者権限
        /// </summary>
        public bool IsAdminLoginUser
        {
            get
            {
                // Only the first auth result's RoleCode decides admin status. An empty list gives
                // false instead of an index error.
                return AppModel.Login.AuthResultList.Any() && AppModel.Login.AuthResultList[0].RoleCode == "ADMIN";
            }
        }

        /// <summary>
        /// 管理者権限
        /// </summary>
        public bool IsNotAdminLoginUser
        {
            get
            {
                return !IsAdminLoginUser;
            }
        }

        /// <summary>
        /// ログインユーザKEY
        /// </summary>
        public long LoginUserKey { get; set; }




        #endregion

        #region コマンド

        /// <summary>
        /// メンバー一覧取得
        /// </summary>
        private void InitListCommand_Execute()
        {
            // メンバー一覧・管理権限画面を起動しました。
            new Logger().Info("メンバー一覧・管理権限画面を起動しました。");

            // メンバー一覧取得コマンド実行
            new Command.MemberList(AppModel.Login.ObtatoID, AppModel.Login.UserKey, this).Execute(null);

        }

        /// <summary>
        /// メンバー一覧の管理権限変更ボタンイベント処理
        /// </summary>
        public void MemberListAuthorityCommand_Execute(MemberInfoModel selectedItem)
        {

            // Rows with no role chosen in their dropdown are ignored, so nothing is counted or
            // logged for them.
            if (selectedItem != null && selectedItem.SelectedAuthority != null)
            {
                // 選択したものを設定
                selectedItem.AuthorityInfo.RoleCode = selectedItem.SelectedAuthority.RoleCode;
                selectedItem.AuthorityInfo.RoleName = selectedItem.SelectedAuthority.RoleName;
                // The row counts as edited only when the chosen code differs from the code it was
                // loaded with. IsEditable makes sure a row is counted once. For example, A→B
                // raises the count to 1, B→C keeps it at 1, and C→A lowers it to 0.
                if (selectedItem.SelectedAuthority.RoleCode != selectedItem.OldRoleCode)
                {
                    if (selectedItem.IsEditable == false)
                    {
                        this.EditCount++;
                        selectedItem.IsEditable = true;
                    }
                }
                else
                {
                    // Selecting the loaded role again on an edited row takes its pending edit away.
                    // The guard stops the count going below zero, and IsEditable is cleared only
                    // when the count is decremented.
                    if (selectedItem.IsEditable && this.EditCount > 0)
                    {
                        this.EditCount--;
                        selectedItem.IsEditable = false;
                    }
                }

                // ログ出力
                var message = "メンバーの管理権限を" + selectedItem.OldRoleName
                                                    + "から" + selectedItem.SelectedAuthority.RoleName
                                                    + "に変更しました。\r\n"
                                                    + string.Format("{0}名のメンバーが選択されています。", this.EditCount);
                // The logged count is the total after this change has been applied, not the count
                // before it.
                new Logger().Info(message);

            }
        }

        /// <summary>
        /// 登録コマンド
        /// </summary>
        private void UpdateCommand_Execute()
        {
            // Sends the whole MemberInfoList, not only the edited rows, together with LoginUserKey
            // and the first auth result's Id. AuthResultList must not be empty here.
            new UpdateYDAuthority(LoginUserKey, AppModel.Login.AuthResultList[0].Id, MemberInfoList, this).Execute(null);
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="target">モデル</param>
        public void Refresh(MemberListModel target)
        {
            this.LoginUserKey = target.LoginUserKey;
            // Sorts by last name, then first name, then ObtatoId. The member dropdown groups rows
            // in the order they appear, so this sort also sets its Order values.
            this.MemberInfoList = target.MemberList.OrderBy(x => x.UserLastName).ThenBy(x => x.UserFirstName).ThenBy(x => x.ObtatoId).ToList();
            this.AuthorityList = target.RoleList;
            // A freshly loaded list has no pending edits, so the update button is disabled and
            // closing does not prompt.
            EditCount = 0;
            // Must come after MemberInfoList is assigned, because the view and both dropdown lists
            // are built from it.
            CreateCollectionView();
            // The try/finally turns logging back on even if clearing a selection throws.
            _suppressSearchFilterInfoLog = true;
            try
            {
                // The setter compares values first. Setting null therefore refreshes the filter
                // only if a selection was present before.
                SelectedSearchTargetMember = null;
                SelectedSearchAuthority = null;
            }
            finally
            {
                _suppressSearchFilterInfoLog = false;
            }
        }

        public void CloseByError()
        {
            _isClosingByError = true;
            // The flag must be set before Close. CanClose returns true at once while the flag is
            // set.
            Close();
        }

        /// <summary>
        /// 表示用CollectionViewと絞り込み用一覧の作成
        /// </summary>
        private void CreateCollectionView()
        {
            this.InternalItemsSource = MemberInfoList;
            // The view wraps the same list, so edits to rows show up in the grid without copying.
            // The filter rejects any item that is not a MemberInfoModel.
            this.BindingCollectionView = new ListCollectionView(MemberInfoList);
            this.BindingCollectionView.Filter = obj =>
            {
                var item = obj as MemberInfoModel;
                if (item == null)
                {
                    return false;
                }
                return ViewFilter(item);
            };

            // メンバーのドロップダウンリストデータ作成
            SearchMemberList =
                this.InternalItemsSource.GroupBy(d => d.ObtatoId)
                                      .Select((g, idx) =>
                                                 new SearchMemberInfoModel()
                                                 {
                                                     // 並び順
                                                     Order = idx,
                                                     ObtatoId = g.Key,
                                                     UserFirstName = g.First().UserFirstName,
                                                     UserLastName = g.First().UserLastName
                                                 })
                                          .ToList();

            // 管理権限のドロップダウンリストデータ作成
            SearchAuthorityList =
               this.InternalItemsSource.GroupBy(d => d.AuthorityInfo.RoleCode)
                                     .OrderBy(d => d.Key)
                                     .Select((g, idx) =>
                                                new YDAuthorityModel()
                                                {
                                                   Order = idx,
                                                   RoleCode = g.Key,
                                                   RoleName = g.First().AuthorityInfo.RoleName,
                                                })
                                         .ToList();

        }

        private bool ViewFilter(MemberInfoModel item)
        {
            // A row is shown only when both conditions hold, and an empty set matches every row.
            // For example, members {A} and no roles show only A's rows, whatever their role.
            return new[]
             {
                new Func<bool>(() => !FilterTargetMemberSet.Any() || FilterTargetMemberSet.Contains(item.ObtatoId)),
                new Func<bool>(() => !FilterAutoritySet.Any() || FilterAutoritySet.Contains(item.OldRoleCode))
             }
            .All(c => c());
        }

        /// <summary>
        /// メンバー一覧表示データ生成処理
        /// </summary>
        private void RefreshCollectionView()
        {
            // A null selection gives an empty set, which means no filtering on that axis. Each
            // selected IViewItem adds its Key.
            FilterTargetMemberSet = new HashSet<string>(SelectedSearchTargetMember?.Select(d => d.Key) ?? Enumerable.Empty<string>());
            FilterAutoritySet = new HashSet<string>(SelectedSearchAuthority?.Select(d => d.Key) ?? Enumerable.Empty<string>());
            // Applies the new sets by running the Filter delegate again for every row.
            BindingCollectionView.Refresh();
        }

        #endregion

        public bool CanClose()
        {
            // A close caused by an error skips the prompt. The flag is reset so the next normal
            // close is checked again.
            if (_isClosingByError)
            {
                _isClosingByError = false;
                new Logger().Info("メンバー一覧・管理権限画面を終了しました。");
                return true;
            }
            // With no pending edits, the screen closes without asking.
            if (EditCount <= 0)
            {
                new Logger().Info("メンバー一覧・管理権限画面を終了しました。");
                return true;
            }

            // No keeps the screen open. Yes logs the discard and closes. Any other result also
            // closes, but without the discard log line.
            var result = ObtatoMessages.Instance.ShowM1603();
            if (result == MessageBoxResult.No)
            {
                return false;
            }
            if (result == MessageBoxResult.Yes)
            {
                new Logger().Info("管理権限の編集を破棄しました。");
            }
            new Logger().Info("メンバー一覧・管理権限画面を終了しました。");
            return true;
        }
    }
}
