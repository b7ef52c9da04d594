/*
 * Backs the sharing settings screen. Initialize loads the share history, or starts an empty one,
 * and sorts its default view by Index, newest first, for the combo box; it then creates the three
 * commands. Each button handler builds a CommonAdd, CommonRemove or CommonConfim object from the
 * view model's current state and runs it with this view model as its parameter, so CommonInfo,
 * TempDate and DeleteData are handed to those objects as they stand. CheckObtatoID updates Error
 * and ErrorVisibility on each key press. IsSuccess holds the outcome of the last confirm step for
 * the caller to read.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.ComponentModel;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Command;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 共有設定画面ビューモデルです。
    /// </summary>
    /// <remarks>
    /// 共有設定画面をコントロールします。
    /// </remarks>
    public class CommonSettingViewModel : ViewModelBase
    {
        #region メンバー変数

        /// <summary>
        /// 弥生IDの入力チェック
        /// </summary>
        private DelegateCommand _commonAddCommand;
        /// <summary>
        /// 弥生IDのリスト操作
        /// </summary>
        private DelegateCommand _commonRemoveCommand;
        /// <summary>
        /// 共有に設定する
        /// </summary>
        private DelegateCommand _commonConfimCommand;

        /// <summary>
        /// 弥生IDの操作履歴や現在の共有者情報
        /// </summary>
        private ObservableCollection<CommonInfoModel> _commonInfo;

        #endregion

        #region 公開クラス

        /// <summary>
        /// 一時保存
        /// </summary>
        public ObservableCollection<CommonInfoModel> TempDate = new ObservableCollection<CommonInfoModel>();
        /// <summary>
        /// 削除したユーザー保存
        /// </summary>
        public ObservableCollection<CommonInfoModel> DeleteData;

        #endregion

        #region プロパティ

        /// <summary>
        /// 共有者情報
        /// </summary>
        public ObservableCollection<CommonInfoModel> CommonInfo
        {
            // The getter returns null until a list has been assigned, because the field has no
            // initializer.
            get { return _commonInfo; }
            set
            {
                // A null assignment is ignored, so the previous list and IsCommon stay as they
                // were.
                if (value == null)
                {
                    return;
                }
                _commonInfo = value;
                // IsCommon is recomputed only when the property is reassigned, not when items are
                // later added to or removed from the same collection.
                SetCheck();
            }
        }
        /// <summary>
        /// フォルダ情報
        /// </summary>
        public FileInfoBaseModel FolderInfo { get; set; }
        /// <summary>
        /// 弥生ID追加コマンド
        /// </summary>
        public DelegateCommand CommonAddCommand
        {
            get { return _commonAddCommand; }
        }
        /// <summary>
        /// 弥生ID削除コマンド
        /// </summary>
        public DelegateCommand CommonRemoveCommand
        {
            get { return _commonRemoveCommand; }
        }
        /// <summary>
        /// 共有設定コマンド
        /// </summary>
        public DelegateCommand CommonConfimCommand
        {
            get { return _commonConfimCommand; }
        }
        /// <summary>
        /// 共有履歴情報
        /// </summary>
        public YDShareUser ShareUser { get; set; }
        /// <summary>
        /// 入力した弥生ID
        /// </summary>
        public string ObtatoId { get; set; }
        /// <summary>
        /// 共有者の有無を判定
        /// </summary>
        public bool IsCommon { get; set; }
        /// <summary>
        /// 共有処理成功判定
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 弥生IDの入力エラーメッセージ
        /// </summary>
        private string _error;
        public string Error
        {
            get
            {
                return _error;
            }
            private set
            {
                // Returning early on an equal value avoids a redundant PropertyChanged
                // notification.
                if (_error == value)
                {
                    return;
                }
                _error = value;
                this.NotifyPropertyChanged(() => this.Error);
            }
        }

        /// <summary>
        /// エラーメッセージの表示判定
        /// </summary>
        private bool _errorVisibility;
        public bool ErrorVisibility
        {
            get { return _errorVisibility; }
            private set
            {
                // Unlike Error, this setter notifies even when the value is unchanged.
                _errorVisibility = value;
                this.NotifyPropertyChanged(() => this.ErrorVisibility);
            }
        }

        #endregion

        #region コンストラクタ

        /// <seealso cref="Obtato.Drive.Client.Presentation.ViewModel.ViewModelBase.Initialize()"/>
        protected override void Initialize()
        {
            //コンボボックスの生成
            GetCombData();
            // The three command getters return null until these assignments run.
            this._commonAddCommand = new DelegateCommand(OnCommonAdd);
            this._commonRemoveCommand = new DelegateCommand(OnCommonRemove);
            this._commonConfimCommand = new DelegateCommand(OnCommonConfim);
        }

        #endregion

        #region 機能

        /// <summary>
        /// 共有履歴を読み込み、コンボボックス用に並べ替える
        /// </summary>
        private void GetCombData()
        {
            ShareUser = YDShareUser.LoadFile();
            // A null result from LoadFile falls back to an empty history, so ShareUser is never
            // null once this method has run.
            if (ShareUser == null)
            {
                ShareUser = new YDShareUser();
            }
            // Sorting the default collection view changes what bound controls show without
            // reordering History itself; with Index values 1, 2 and 3, the list shows 3, 2, 1.
            CollectionViewSource.GetDefaultView(ShareUser.History).SortDescriptions.Add(new SortDescription("Index", ListSortDirection.Descending));
        }

        /// <summary>
        /// 共有者の有無を設定する
        /// </summary>
        private void SetCheck()
        {
            // For example, two sharers give IsCommon true and an empty list gives false.
            // CommonInfo is non-null here because the only caller is the setter, after it has
            // rejected null.
            if (CommonInfo.Count > 0)
            {
                IsCommon = true;
                return;
            }
            IsCommon = false;
        }

        /// <summary>
        /// 弥生IDをチェックする
        /// </summary>
        /// <remarks>キー入力毎にチェックを行います。</remarks>
        /// <param name="targetString">入力された弥生ID</param>
        public void CheckObtatoID(string targetString)
        {
            // The checks run in order. Null or empty input reports the missing-ID message; input
            // that InputCheck with argument 2 rejects reports the invalid-address message. Only
            // input that passes both hides the message.
            PasswordValidator target = new PasswordValidator();
            if (string.IsNullOrEmpty(targetString))
            {
                this.Error = "追加する弥生IDを入力（またはリストから選択）してください";
                this.ErrorVisibility = true;
                return;
            }
            if (target.InputCheck(targetString, 2) == false)
            {
                this.Error = "無効なメールアドレスです";
                this.ErrorVisibility = true;
                return;
            }
            // Clearing to an empty string rather than null means Error stays non-null once a check
            // has passed.
            this.Error = string.Empty;
            this.ErrorVisibility = false;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 弥生ID追加イベント
        /// </summary>
        /// <remarks>
        /// 追加ボタンを押した時にイベントの処理を行います。
        /// </remarks>
        private void OnCommonAdd()
        {
            // Adding is refused while the login user holds an add lock: the message is shown and
            // no CommonAdd is created.
            if (ShowLockMessageIfLocked())
            {
                return;
            }
            // ObtatoId is passed as last set through its property; the result of CheckObtatoID is
            // not consulted here.
            CommonAdd check = new CommonAdd(ObtatoId, TempDate, FolderInfo, ShareUser, CommonInfo);
            check.Execute(this);
        }
        /// <summary>
        /// 弥生ID削除イベント
        /// </summary>
        /// <remarks>
        /// 削除ボタンを押した時のイベントの処理を行います。
        /// </remarks>
        private void OnCommonRemove()
        {
            // Removal does not go through the lock check that OnCommonAdd applies.
            CommonRemove remove = new CommonRemove(CommonInfo, TempDate, DeleteData);
            remove.Execute(this);
        }
        /// <summary>
        /// 共有設定イベント
        /// </summary>
        /// <remarks>
        /// OKボタンを押した時のイベントの処理を行います。
        /// </remarks>
        private void OnCommonConfim()
        {
            // IsCommon reflects CommonInfo's count from the last assignment of that property.
            CommonConfim confim = new CommonConfim(FolderInfo, CommonInfo, IsCommon);
            confim.Execute(this);
            // IsSuccess is copied only after Execute returns, so it holds this run's outcome.
            IsSuccess = confim.IsSuccess;
        }

        /// <summary>
        /// ロック中であればロック中メッセージ（M343）を表示し、
        /// trueを返す。
        /// </summary>
        /// <returns>表示した場合true</returns>
        private bool ShowLockMessageIfLocked()
        {
            DateTime endTime;
            // endTime is needed only to satisfy the out parameter; just whether a lock exists
            // matters here.
            string loginUserId = YDShareAddLockState.GetLoginUserId();
            if (!YDShareAddLockState.IsLocked(loginUserId, out endTime))
            {
                return false;
            }

            ObtatoMessages.Instance.ShowM343();
            return true;
        }

        #endregion
    }
}
