/*
 * Wraps one drive or online-accounting data item for a WPF list-and-detail view. The constructor
 * copies the item model's fields and picks an update path by Kind (UpdateOLRenkei or
 * UpdateSeldeNo); that path fills the display and detail strings and derives DataState, and the
 * constructor then loads the item's message thread from the owner's DataMessageModel. Messages are
 * keyed by "ServiceType:FileId" and split into the newest few (NewMessage) and the older ones
 * (OldMessage); RefreshMessage either replaces both collections or merges changes into them in
 * place. A read is reported only when the Message tab is selected, the owner's detail pane is open
 * and this item is selected; ReadFlg then shows whether unread messages remain. Bound commands
 * toggle older messages, switch tabs, post comments and raise open/close-detail events, and
 * further events let owners react to expansion, selection, read and date changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Obtato.MessageCenter.Client;
using Obtato.MessageCenter.Client.Common;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.OLRenkei.Model;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 弥生Driveデータ情報モデル
    /// </summary>
    public class ObtatoDriveDataViewModel : ViewModelBase
    {
        /// <summary>
        /// 新規メッセージ表示件数
        /// </summary>
        static readonly int NumNewMessage = 3;

        /// <summary>
        /// Backing fields for the DI* detail properties further down. Writing these fields directly
        /// skips the PropertyChanged notification that the properties raise.
        /// </summary>
        public string diDataName;
        public string diLocation;
        public string diOfficeName;
        public string diUpdateUser;
        public string diUpdateDate;
        /// <summary>
        /// Private state behind IsSelected, IsExpanded and ReadFlg. ReadFlg being true means unread
        /// messages remain, because it is always assigned the negation of IsAlreadyRead.
        /// </summary>
        private bool isSelected;
        private bool isExpanded;
        private bool readFlg;
        /// <summary>
        /// Backing field of DataState. Assigning it directly bypasses the change notification that
        /// the property raises.
        /// </summary>
        public ObtatoDriveDataState dataState;

        /// <summary>
        /// 以前のメッセージ表示切り替えコマンド
        /// </summary>
        public DelegateCommand MessageLogCommand { get; private set; }

        /// <summary>
        /// Tab切り替えコマンド
        /// </summary>
        public DelegateCommand<object> ChangeTabCommand { get; private set; }

        /// <summary>
        /// 弥生Driveコメント投稿コマンド
        /// </summary>
        public DelegateCommand PostMessageCommand { get; private set; }

        /// <summary>
        /// ファイル内容の詳細表示開始コマンド
        /// </summary>
        public DelegateCommand OpenDatailCommand { get; private set; }

        /// <summary>
        /// ファイル内容の詳細表示終了コマンド
        /// </summary>
        public DelegateCommand CloseDatailCommand { get; private set; }

        /// <summary>
        /// OpenData情報
        /// </summary>
        public OpenDataViewModel OpDataViewModel { get; private set; }

        /// <summary>
        /// 弥生Driveデータ情報所持モデル
        /// </summary>
        public ObtatoDataMessageModel DataMessageModel { get; private set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ObtatoDriveDataViewModel() 
        {
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="obtatoDriveData">弥生Driveデータ情報モデル</param>
        public ObtatoDriveDataViewModel(string userId, ObtatoDriveDataModel obtatoDriveData, OpenDataViewModel openDataViewModel)
        {
            // OpenData初期化
            this.OpDataViewModel = openDataViewModel;
            
            // 経営分析AX情報更新
            this.BusinessGroupId = obtatoDriveData.BusinessGroupId;
            this.BusinessGroupName = obtatoDriveData.BusinessGroupName;
            // Kind is cast from the model's value. It selects the update path below and also
            // drives ServiceType, GroupKey, the sort keys and the icon.
            this.Kind = (DataKind)obtatoDriveData.Kind;

            // OfficeId mirrors BusinessGroupId and DataId mirrors FileId. The message calls in
            // this class use FileId and ServiceType, not these two.
            this.OfficeId = obtatoDriveData.BusinessGroupId;
            this.DataId = obtatoDriveData.FileId;
            // Uses the same encoding of the user id that GetOLRenkeiState applies when it looks up
            // the local config file.
            this.UserFolder = Obtato.MessageCenter.Client.OLRenkei.Common.EncodeString(userId);
            

            // 連携データ種別によって、情報更新処理を分ける。
            if(this.Kind == DataKind.KaikeiOL)
            {
                // Online-accounting items show a fixed data name and take their state from both
                // the server model and a local config file. Every other kind goes through
                // UpdateSeldeNo, which requires CommitDateTime to have a value.
                this.UpdateOLRenkei(userId, obtatoDriveData);
            }
            else
            {
                this.UpdateSeldeNo(userId, obtatoDriveData);
            }

            // Must be set before RefreshMessage. RefreshMessage must also run after the update
            // path, because it builds its message id from ServiceType and FileId, which are
            // assigned above.
            this.DataMessageModel = openDataViewModel.Message;
            // true assigns fresh NewMessage and OldMessage collections. Later refreshes pass false
            // and merge into the same instances the view is already bound to.
            this.RefreshMessage(true);

            // 機能リストボックス開閉
            this.IsExpanded = false;

            // The ExpandMessage setter only updates the label when the value changes, and the
            // backing field already defaults to false. This assignment therefore changes nothing,
            // so the next line sets ExpandMessageInfo explicitly.
            this.ExpandMessage = false;
            this.ExpandMessageInfo = (this.ExpandMessage ? ExpandMessage_NoDisp : ExpandMessage_Disp);

            this.OpenDatailCommand = new DelegateCommand(execOpenDatailCommand);
            this.CloseDatailCommand = new DelegateCommand(execCloseDatailCommand);

            // 機能Command生成
            this.MessageLogCommand = new DelegateCommand(messageLogCommand_Execute);
            this.PostMessageCommand = new DelegateCommand(PostMessageCommand_Execute);
            this.ChangeTabCommand = new DelegateCommand<object>(changeTabCommand_Execute);
            // Set last because the setter runs MessageAlreadyRead, which needs DataMessageModel
            // and FileId. IsSelected is still false at this point, so no read report is sent
            // during construction.
            this.SelectDataTab = DataTabState.Message;
        }

        /// <summary>
        /// ファイル内容の詳細表示開始コマンド実行
        /// </summary>
        void execOpenDatailCommand()
        {
            // Only raises IsSelectedChanged; IsSelected itself is not changed, so subscribers
            // decide what opening the detail means.
            OnIsSelectedChanged();
        }

        /// <summary>
        /// ファイル内容の詳細表示終了コマンド実行
        /// </summary>
        void execCloseDatailCommand()
        {
            // Only raises IsUnselectedChanged; selection state is left to subscribers.
            OnIsUnselectedChanged();
        }

        /// <summary>
        /// 以前のメッセージ表示切り替えコマンド実行
        /// </summary>
        void messageLogCommand_Execute()
        {
            // Flipping the value makes the ExpandMessage setter switch the button text and notify
            // the view.
            this.ExpandMessage = !this.ExpandMessage;
        }

        /// <summary>
        /// Tab切り替えコマンド実行
        /// </summary>
        /// <param name="source">Tab番号</param>
        void changeTabCommand_Execute(object source)
        {
            // The command parameter is cast to string and parsed as the tab number, and that
            // number is cast to DataTabState. A value that does not parse leaves the tab as it is.
            int tabIndex;

            // Tab切り替え番号取得
            if(Int32.TryParse((string)source, out tabIndex))
            {
                // 表示
                this.SelectDataTab = (DataTabState)tabIndex;
                this.OnPropertyChanged(()=>this.SelectDataTab);
                // Acts only when the new tab is Message, the owner's detail is open and this item
                // is selected; for any other tab the call returns without reporting.
                this.MessageAlreadyRead();
            }
        }

        /// <summary>
        /// 弥生Driveコメント投稿コマンド実行
        /// </summary>
        void PostMessageCommand_Execute()
        {
            // FormedMessage wraps the typed text, and CanPostMessage decides whether it may be
            // posted. When it returns false, nothing is sent and the input stays as typed.
            FormedMessage message = new FormedMessage(this.InputMessage);

            if (message.CanPostMessage())
            {
                // The order is post, then report read, then refresh, so that the refreshed list
                // and ReadFlg both include the comment just sent.
                this.DataMessageModel.PostMessage(this.ServiceType, this.FileId, message);
                this.MessageAlreadyRead();
                // false merges into the bound collections, so the new comment is appended to
                // NewMessage without replacing the lists the view shows.
                this.RefreshMessage(false);
                this.InputMessage = null;
                this.ExpandMessage = false;

                // InputMessage is a plain auto-property, so the cleared text reaches the view only
                // through this explicit notification.
                this.OnPropertyChanged(()=>this.InputMessage);
                this.OnPropertyChanged(() => this.ExpandMessage);
            }
        }

        /// <summary>
        /// 読了判定
        /// </summary>
        void MessageAlreadyRead()
        {
            // OpenDataの削除中は実行しない
            if (this.OpDataViewModel != null &&
                this.OpDataViewModel.IsDispFunc != null &&
                !this.OpDataViewModel.IsDispFunc())
            {
                // When the owner supplies IsDispFunc and it returns false, nothing is reported and
                // ReadFlg keeps its current value.
                return;
            }

            // Tab選択状態など、読了判定対象となる場合のみ処理実行
            if (this.SelectDataTab == DataTabState.Message &&
                this.OpDataViewModel.IsOpenDetail &&
                this.IsSelected)
            {
                // Same key that RefreshMessage uses. For an ObtatoDriveOwn item with FileId "F1"
                // it is "ObtatoDrive:F1".
                string id = string.Format("{0}:{1}", this.ServiceType, this.FileId);
                
                // 読了報告
                this.DataMessageModel.SendMessageRead(this.ServiceType, this.FileId);

                // After reporting, the messages are fetched again by id, so ReadFlg follows the
                // model's IsAlreadyRead instead of being forced to false. The setter also raises
                // IsReadChanged.
                this.ReadFlg = !this.DataMessageModel.GetMessages(id).IsAlreadyRead;

                this.OnPropertyChanged(() => this.ReadFlg);
            }
        }
        
        /// <summary>
        /// 経営分析AX更新情報取得
        /// </summary>
        public void UpdateOLRenkei(string userId, ObtatoDriveDataModel obtatoDriveData)
        {
            // Copies the model first, because the strings below read CommitDateTime and the
            // committer names from these properties.
            this.SetObtatoDriveDataModel(obtatoDriveData);

            if(obtatoDriveData.CommitDateTime.HasValue)
            {
                // The Display* properties are plain auto-properties without notification. Only the
                // DI* assignments below raise PropertyChanged.
                this.DisplayOfficeName = this.BusinessGroupName;
                this.DisplayDataName = "弥生会計 オンライン";
                this.DisplayLocation = this.BusinessGroupName;
                // The quoted separators make the slash and colon literal, so the text does not
                // depend on the current culture's date or time separators.
                this.DisplayUpdateDate = CommitDateTime.Value.ToString("yyyy'/'MM'/'dd HH':'mm':'ss");
                // Last and first name are joined with a full-width space.
                this.DisplayUpdateUser = string.Format("{0}　{1}", this.CommitUserLastName, this.CommitUserFirstName);
                this.DIDataName = "弥生会計 オンライン";
                this.DILocation = this.BusinessGroupName;
                // In the detail view the office name is the committer's business group, while the
                // list shows the item's own BusinessGroupName.
                this.DIOfficeName = this.CommitUserBnsGrpName;
                this.DIUpdateUser = string.Format("{0}　{1}", this.CommitUserLastName, this.CommitUserFirstName);
                this.DIUpdateDate = CommitDateTime.Value.ToString("yyyy'/'MM'/'dd HH':'mm':'ss");
            }
            else
            {
                this.DisplayOfficeName = this.BusinessGroupName;
                this.DisplayDataName = "弥生会計 オンライン";
                this.DisplayLocation = this.BusinessGroupName;
                // An item with no commit time shows blank update date and user in the list. In the
                // detail view the office name and the date get a fixed placeholder text instead.
                this.DisplayUpdateDate = "";
                this.DisplayUpdateUser = "";
                this.DIDataName = "弥生会計 オンライン";
                this.DILocation = this.BusinessGroupName;
                this.DIOfficeName = "なし";
                this.DIUpdateUser = "";
                this.DIUpdateDate = "なし";
            }

            // Fired after all strings are set, so handlers see the new dates; DataState is derived
            // afterwards.
            OnIsDateTimeChanged();
            // State is derived from the model argument and the local config file, not from the
            // properties copied above.
            this.DataState = this.GetOLRenkeiState(userId, obtatoDriveData);
        }
        
        /// <summary>
        /// 弥生Drive更新情報取得
        /// </summary>
        public void UpdateSeldeNo(string userId, ObtatoDriveDataModel obtatoDriveData, bool targetFlg = true)
        {
            // targetFlg only changes whether Location is taken from the model; the other fields
            // are copied either way.
            this.SetObtatoDriveDataModel(obtatoDriveData, targetFlg);
            this.DisplayOfficeName = this.BusinessGroupName;
            this.DisplayDataName = this.FileName;
            this.DisplayLocation = this.Location;
            // CommitDateTime must have a value here. Calling Value on an empty nullable throws
            // InvalidOperationException, and this path has no fallback text.
            this.DisplayUpdateDate = CommitDateTime.Value.ToString("yyyy'/'MM'/'dd HH':'mm':'ss");
            this.DisplayUpdateUser = CommitUserNickname;
            this.DIDataName = this.FileName;
            this.DILocation = this.Location;
            // The detail office name is left blank for drive items. The nickname stands in for the
            // full name used on the online-accounting path.
            this.DIOfficeName = "";
            this.DIUpdateUser = CommitUserNickname;
            this.DIUpdateDate = CommitDateTime.Value.ToString("yyyy'/'MM'/'dd HH':'mm':'ss");

            OnIsDateTimeChanged();
            // Drive items only distinguish Related and Used.
            this.DataState = this.GetSeldeNoState(userId, obtatoDriveData);
        }

        /// <summary>
        /// 弥生Driveデータ情報モデルセット
        /// </summary>
        private void SetObtatoDriveDataModel(ObtatoDriveDataModel obtatoDriveData, bool targetFlg = true)
        {
            // The two branches differ only for Location: with targetFlg false, the current
            // Location is kept instead of the model's.
            if (targetFlg)
            {
                this.FileId = obtatoDriveData.FileId;
                this.FileName = obtatoDriveData.FileName;
                this.Location = obtatoDriveData.Location;
                this.CommonState = obtatoDriveData.CommonState;
                this.ProcessingState = obtatoDriveData.ProcessingState;
            }
            else
            {
                this.FileId = obtatoDriveData.FileId;
                this.FileName = obtatoDriveData.FileName;
                this.Location = this.Location;
                this.CommonState = obtatoDriveData.CommonState;
                this.ProcessingState = obtatoDriveData.ProcessingState;
            }

            // The lock holder's details are copied unconditionally. GetOLRenkeiState reads
            // ExclusiveUserId and ExclusiveDateTime from the model argument, not from these
            // copies.
            this.ExclusiveDateTime = obtatoDriveData.ExclusiveDateTime;
            this.ExclusiveUserId = obtatoDriveData.ExclusiveUserId;
            this.ExclusiveUserObtatoId = obtatoDriveData.ExclusiveUserObtatoId;
            this.ExclusiveUserBnsGrpId = obtatoDriveData.ExclusiveUserBnsGrpId;
            this.ExclusiveUserBnsGrpName = obtatoDriveData.ExclusiveUserBnsGrpName;
            this.ExclusiveUserBnsGrpNameKana = obtatoDriveData.ExclusiveUserBnsGrpNameKana;
            this.ExclusiveUserLastName = obtatoDriveData.ExclusiveUserLastName;
            this.ExclusiveUserFirstName = obtatoDriveData.ExclusiveUserFirstName;
            this.ExclusiveUserLastNameKana = obtatoDriveData.ExclusiveUserLastNameKana;
            this.ExclusiveUserFirstNameKana = obtatoDriveData.ExclusiveUserFirstNameKana;
            this.ExclusiveUserNickname = obtatoDriveData.ExclusiveUserNickname;

            // CommitDateTime and the committer names copied here are what both update paths format
            // into the display and detail strings.
            this.CommitDateTime = obtatoDriveData.CommitDateTime;
            this.CommitUserId = obtatoDriveData.CommitUserId;
            this.CommitUserObtatoId = obtatoDriveData.CommitUserObtatoId;
            this.CommitUserBnsGrpId = obtatoDriveData.CommitUserBnsGrpId;
            this.CommitUserBnsGrpName = obtatoDriveData.CommitUserBnsGrpName;
            this.CommitUserBnsGrpNameKana = obtatoDriveData.CommitUserBnsGrpNameKana;
            this.CommitUserLastName = obtatoDriveData.CommitUserLastName;
            this.CommitUserFirstName = obtatoDriveData.CommitUserFirstName;
            this.CommitUserLastNameKana = obtatoDriveData.CommitUserLastNameKana;
            this.CommitUserFirstNameKana = obtatoDriveData.CommitUserFirstNameKana;
            this.CommitUserNickname = obtatoDriveData.CommitUserNickname;
        }

        /// <summary>
        /// アップロード状態にする
        /// </summary>
        public void UpdateUploadSate()
        {
            // Forces the Upload state with notification. Any later UpdateOLRenkei or UpdateSeldeNo
            // call derives the state again and overwrites it.
            this.DataState = ObtatoDriveDataState.Upload;
        }
        
        /// <summary>
        /// 経営分析AX用データ状態を更新情報から取得
        /// </summary>
        /// <param name="obtatoDriveData">経営分析AX用更新情報モデル</param>
        /// <returns>データ状態</returns>
        private ObtatoDriveDataState GetOLRenkeiState(string userId, ObtatoDriveDataModel obtatoDriveData)
        {
            // Checks run in a fixed order: pending upload, then CommonState 0, then
            // ProcessingState 0, then who holds the lock. Example: CommonState 1, ProcessingState
            // 2, the lock held by userId and no config file gives EditedByOtherClient.
            ObtatoDriveDataState ret = ObtatoDriveDataState.None;

            // The local config file is looked up by encoded user id and file id. It may be null,
            // and every later use checks for that.
            ConfigFileData configFile = ConfigFileInfo.GetData(
                Obtato.MessageCenter.Client.OLRenkei.Common.EncodeString(userId), obtatoDriveData.FileId);

            // A pending upload request overrides everything the server reports and returns at
            // once.
            if (configFile != null && configFile.UploadRequest != null)
            {
                ret = ObtatoDriveDataState.Upload;
                return ret;
            }

            // アップロード状態ではない場合、他判定

            // 共通状態が未連携のとき
            if (obtatoDriveData.CommonState == 0)
            {
                // CommonState is checked before ProcessingState, so an item with CommonState 0 is
                // NotRelated whatever its processing state.
                ret = ObtatoDriveDataState.NotRelated;
            }
            // 処理状態が未使用のとき
            else if (obtatoDriveData.ProcessingState == 0)
            {
                ret = ObtatoDriveDataState.Related;
            }
            // ログインユーザ以外が専有者
            else if (obtatoDriveData.ExclusiveUserId != userId)
            {
                // Another user holds the lock. Only ProcessingState 1 and 2 are mapped; any other
                // value leaves the result None.
                if (obtatoDriveData.ProcessingState == 1)
                {
                    ret = ObtatoDriveDataState.AuditByOther;
                }
                else if (obtatoDriveData.ProcessingState == 2)
                {
                    ret = ObtatoDriveDataState.EditedByOther;
                }
            }
            // ログインユーザが専有者
            else if (obtatoDriveData.ExclusiveUserId == userId)
            {
                // The lock is held by this user. Audit or Edited is reported only when the config
                // file's GenerationDateTime equals the server's ExclusiveDateTime; otherwise the
                // lock is attributed to another client of the same user.
                if (obtatoDriveData.ProcessingState == 1)
                {
                    // 経営分析AX生成情報が取得でき、かつ経営分析AX生成日時が一致するとき
                    if (configFile != null &&
                        obtatoDriveData.ExclusiveDateTime ==
                        configFile.ExclusiveInfo.GenerationDateTime)
                    {
                        ret = ObtatoDriveDataState.Audit;
                    }
                    else
                    {
                        ret = ObtatoDriveDataState.AuditByOtherClient;
                    }
                }
                else if (obtatoDriveData.ProcessingState == 2)
                {
                    // 経営分析AX生成情報が取得でき、かつ経営分析AX生成日時が一致するとき
                    if (configFile != null &&
                        obtatoDriveData.ExclusiveDateTime ==
                        configFile.ExclusiveInfo.GenerationDateTime)
                    {
                        ret = ObtatoDriveDataState.Edited;
                    }
                    else
                    {
                        ret = ObtatoDriveDataState.EditedByOtherClient;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 弥生Drive用データ状態を更新情報から取得
        /// </summary>
        /// <param name="obtatoDriveData">弥生Drive用更新情報モデル</param>
        /// <returns>データ状態</returns>
        private ObtatoDriveDataState GetSeldeNoState(string userId, ObtatoDriveDataModel obtatoDriveData)
        {
            ObtatoDriveDataState ret = ObtatoDriveDataState.None;

            // Only zero versus non-zero matters here. Example: ProcessingState 0 gives Related,
            // and 1 or 2 gives Used, whoever holds the lock.
            if (obtatoDriveData.ProcessingState == 0)
            {
                ret = ObtatoDriveDataState.Related;
            }
            else
            {
                ret = ObtatoDriveDataState.Used;
            }

            return ret;
        }

        #region プロパティ
        /// <summary>
        /// Notifies on every assignment, even when the value is unchanged, and raises no event. The
        /// selection events come from the detail commands instead.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // IsSelectedが変更されたことを通知する。
                OnPropertyChanged(() => IsSelected);
            }
        }

        /// <summary>
        /// 選択状態更新(内部用)
        /// </summary>
        public void SetIsSelectedInternal()
        {
            // Collapses older messages and returns to the Message tab. The SelectDataTab setter
            // then runs the read check, but IsSelected itself is not touched.
            this.ExpandMessage = false;
            this.SelectDataTab = DataTabState.Message;
        }

        /// <summary>
        /// 拡大状態を取得、設定する。
        /// </summary>
        public bool IsExpanded
        {
            // Always notifies and fires IsExpandedChanged, even when the same value is assigned
            // again.
            get
            {
                return isExpanded;
            }
            set
            {
                isExpanded = value;
                // IsExpandedが変更されたことを通知する。                
                OnPropertyChanged(() => IsExpanded);
                OnIsExpandedChanged();
            }
        }

        /// <summary>
        /// グループキー
        /// </summary>
        public string GroupKey
        {
            get
            {
                string GroupKey;

                // The key is the kind's numeric value, a hyphen, then either "0" or
                // BusinessGroupId. All ObtatoDriveOwn items therefore share one group key across
                // business groups, while other kinds group per business group.
                switch (Kind)
                {
                    case DataKind.ObtatoDriveOwn:
                        GroupKey = string.Format("{0}-{1}", ((int)Kind).ToString(), "0");
                        break;
                    case DataKind.KaikeiOL:
                    case DataKind.ObtatoDriveCommon:
                    default:
                        GroupKey = string.Format("{0}-{1}", ((int)Kind).ToString(), BusinessGroupId);
                        break;
                }
                return GroupKey;
            }
        }

        /// <summary>
        /// グループ未読
        /// </summary>
        private bool groupReadFlg;
        /// <summary>
        /// This class only stores and notifies this value; callers assign it.
        /// </summary>
        public bool GroupReadFlg
        {
            get
            {
                return groupReadFlg;
            }
            set
            {
                groupReadFlg = value;

                OnPropertyChanged(() => GroupReadFlg);
            }

        }

        /// <summary>
        /// グループ最新日時
        /// </summary>
        private DateTime? groupMaxDateTime;
        /// <summary>
        /// Stored and notified like GroupReadFlg; nothing in this class computes it.
        /// </summary>
        public DateTime? GroupMaxDateTime
        {
            get
            {
                return groupMaxDateTime;
            }
            set
            {
                groupMaxDateTime = value;

                OnPropertyChanged(() => GroupMaxDateTime);
            }
        }


        /// <summary>
        /// 拡大状態が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler IsExpandedChanged;

        /// <summary>
        /// Raises the event after a null check, so nothing happens when no handler is attached. The
        /// other On* methods below follow the same pattern.
        /// </summary>
        void OnIsExpandedChanged()
        {
            if (IsExpandedChanged != null)
            {
                IsExpandedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 選択状態が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler IsSelectedChanged;
        void OnIsSelectedChanged()
        {
            if (IsSelectedChanged != null)
            {
                IsSelectedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 選択解除状態になった時に発生するイベント。
        /// </summary>
        public event EventHandler IsUnselectedChanged;
        void OnIsUnselectedChanged()
        {
            if (IsUnselectedChanged != null)
            {
                IsUnselectedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 読了状態が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler IsReadChanged;
        void OnIsReadChanged()
        {
            if (IsReadChanged != null)
            {
                IsReadChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 操作日時または更新日時が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler IsDateTimeChanged;
        void OnIsDateTimeChanged()
        {
            if (IsDateTimeChanged != null)
            {
                IsDateTimeChanged(this, EventArgs.Empty);
            }
        }

        #region Message

        /// <summary>
        /// Merges by Id without replacing oldData, so bound views only see item removals and
        /// additions. Example: old [A, B, E], new [B, C], with E the error id, becomes [B, C].
        /// </summary>
        private void UpdateMessages(ObservableCollection<DataMessageDetail> oldData, ObservableCollection<DataMessageDetail> newData)
        {
            List<DataMessageDetail> newDataList = newData.ToList();
            // Walks backwards so that RemoveAt does not shift the items still to be visited.
            for (int i = oldData.Count - 1; i >= 0; i--)
            {
                // The error message is always removed, so a current error is re-added from newData
                // and ends up at the end of the list.
                if (oldData[i].Id == ObtatoDataMessageModel.ErrorMessageId ||
                    !newDataList.Exists(m => oldData[i].Id == m.Id))
                {
                    oldData.RemoveAt(i);
                }
            }

            // Snapshot of what survived the removals, used to decide which new items to add.
            List<DataMessageDetail> oldDataList = oldData.ToList();
            foreach (DataMessageDetail i in newData)
            {
                if (!oldDataList.Exists(m => i.Id == m.Id))
                {
                    // New items are appended at the end rather than inserted by date, so a merged
                    // list keeps its existing order plus additions.
                    oldData.Add(i);
                }
            }
        }

        /// <summary>
        /// メッセージ更新
        /// </summary>
        /// <param name="isAllRefresh">すべて更新</param>
        private void RefreshMessage(bool isAllRefresh)
        {
            string id = string.Format("{0}:{1}", this.ServiceType, this.FileId);

            // All messages for this item, keyed the same way as in MessageAlreadyRead.
            DataMessageDetailList messages = this.DataMessageModel.GetMessages(id);
            ObservableCollection<DataMessageDetail> newMessage, oldMessage;
            DataMessageDetail errorMessage = this.DataMessageModel.GetErrorMessage(id);

            int numNewMessage = NumNewMessage;

            if (errorMessage != null)
            {
                // An error message takes one of the three new-message slots, because it is
                // appended after the split below.
                numNewMessage--;
            }

            // Example: 5 messages, no error: NewMessage gets the latest 3 by Date and OldMessage
            // the earliest 2. With an error: the split is 2 and 3, and the error is appended,
            // giving 3 new. With 2 messages and no error, all go to NewMessage and OldMessage is
            // empty.
            if (messages.Count() > numNewMessage)
            {
                newMessage = new ObservableCollection<DataMessageDetail>(messages
                    .OrderBy(i => i.Date)
                    .Skip(messages.Count() - numNewMessage));

                oldMessage = new ObservableCollection<DataMessageDetail>(messages
                    .OrderBy(i => i.Date)
                    .Take(messages.Count() - numNewMessage));
            }
            else
            {
                newMessage = new ObservableCollection<DataMessageDetail>(
                    messages.OrderBy(i => i.Date));
                oldMessage = new ObservableCollection<DataMessageDetail>();
            }

            // Appended after the sorted messages, so the error always shows last among the new
            // messages.
            if (errorMessage != null)
            {
                newMessage.Add(errorMessage);
            }

            // The full refresh assigns new collection instances. The merge path keeps the existing
            // instances, which must already exist from an earlier full refresh.
            if (isAllRefresh)
            {
                // 更新情報をセット
                this.NewMessage = newMessage;
                this.OldMessage = oldMessage;
            }
            else
            {
                // 新規メッセージ更新
                this.UpdateMessages(this.NewMessage, newMessage);
                this.UpdateMessages(this.OldMessage, oldMessage);
            }

            // ReadFlg is true while unread messages remain. Its setter also fires IsReadChanged.
            this.ReadFlg = !messages.IsAlreadyRead;
            this.OnPropertyChanged(() => this.ReadFlg);
            this.OnPropertyChanged(() => this.NewMessage);
            this.OnPropertyChanged(() => this.OldMessage);
            // OldMessageFlg is derived from OldMessage.Count, so it must be re-announced whenever
            // the old list may have changed.
            this.OnPropertyChanged(() => this.OldMessageFlg);
        }
        #endregion

        /// <summary>
        /// 表示文言(以前のメッセージ表示中)
        /// </summary>
        static readonly string ExpandMessage_NoDisp = "以前のメッセージを隠す";

        /// <summary>
        /// 表示文言(以前のメッセージ非表示中)
        /// </summary>
        static readonly string ExpandMessage_Disp = "以前のメッセージを表示する";

        /// <summary>
        /// 以前のメッセージ展開状態
        /// </summary>
        private bool expandMessage;
        public bool ExpandMessage
        {
            get
            {
                return expandMessage;
            }
            set
            {
                // Only a real change updates the label text and raises notifications; assigning
                // the current value does nothing.
                if (this.expandMessage != value)
                {
                    this.expandMessage = value;
                    this.OnPropertyChanged(() => ExpandMessage);
                    
                    // 表示文言切り替え
                    ExpandMessageInfo = (value ? ExpandMessage_NoDisp :ExpandMessage_Disp);
                    this.OnPropertyChanged(() => this.ExpandMessageInfo);
                }
            }
        }
        /// <summary>
        /// 以前のメッセージが有るか
        /// </summary>
        public bool OldMessageFlg
        {
            get
            {
                // Computed from OldMessage on every read. The setter below ignores the value it is
                // given and only re-raises the notification.
                if (this.OldMessage.Count <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                this.OnPropertyChanged(() => this.OldMessageFlg);
            }
        }
        
        /// <summary>
        /// 選択Tab
        /// </summary>
        private DataTabState selectDataTab;
        public DataTabState SelectDataTab
        {
            get
            {
                return this.selectDataTab;
            }
            set
            {
                // Notifies on every assignment. Selecting the Message tab also runs the read
                // check, so every place that sets it may report a read.
                this.selectDataTab = value;

                this.OnPropertyChanged(() => this.SelectDataTab);

                if (value == DataTabState.Message)
                {
                    // TabのメッセージをClickしたとき
                    this.MessageAlreadyRead();
                }
            }
        }

        /// <summary>
        /// 表示文言
        /// </summary>
        public string ExpandMessageInfo { get; set; }

        /// <summary>
        /// 新規メッセージ入力
        /// </summary>
        public string InputMessage { get; set; }

        /// <summary>
        /// 未読状態
        /// </summary>
        public bool ReadFlg
        {
            get
            {
                return readFlg;
            }
            set
            {
                // Notifies and raises IsReadChanged on every assignment, even when the value is
                // unchanged.
                readFlg = value;
                OnPropertyChanged(() => ReadFlg);

                OnIsReadChanged();
            }
        }

        #endregion

        /// <summary>
        /// アイコンイメージ
        /// </summary>
        public ImageSource IconImage
        {
            get
            {
                // Online-accounting items have no icon. All other kinds get a file icon resolved
                // from FileName.
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        return null;
                    case DataKind.ObtatoDriveOwn:
                        return IconHolder.Instance.GetSync(FileName, FileAttributeType.File, false, true);
                    case DataKind.ObtatoDriveCommon:
                        return IconHolder.Instance.GetSync(FileName, FileAttributeType.File, false, true);
                    default:
                        return IconHolder.Instance.GetSync(FileName, FileAttributeType.File, false, true);
                }
            }
        }
        
        /// <summary>
        /// ソートキー１
        /// </summary>
        public string SortKey1
        {
            get 
            {
                // Orders kinds as ObtatoDriveOwn "0", ObtatoDriveCommon "1", KaikeiOL "2" and
                // anything else "99". As strings, "99" still sorts after "2".
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        return "2";
                    case DataKind.ObtatoDriveOwn:
                        return "0";
                    case DataKind.ObtatoDriveCommon:
                        return "1";
                    default:
                        return "99";
                }
            }
        }

        /// <summary>
        /// ソートキー２
        /// </summary>
        public string SortKey2
        {
            get 
            { 
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        return BusinessGroupName;
                    case DataKind.ObtatoDriveOwn:
                        return BusinessGroupName;
                    case DataKind.ObtatoDriveCommon:
                        return BusinessGroupName;
                    default:
                        // Known kinds sort by business group name, and unknown kinds by GroupKey.
                        return this.GroupKey;
                }
            }
        }

        /// <summary>
        /// ソートキー3
        /// </summary>
        public string SortKey3
        {
            get 
            {
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        // Online-accounting items all share the same fixed DIDataName, so GroupKey
                        // is used here instead to tell them apart.
                        return this.GroupKey;
                    case DataKind.ObtatoDriveOwn:
                        return DIDataName;
                    case DataKind.ObtatoDriveCommon:
                        return DIDataName;
                    default:
                        return DIDataName;
                }
            }
        }

        /// <summary>
        /// ソートキー4
        /// </summary>
        public string SortKey4
        {
            // Same key for every kind: the detail location string.
            get { return DILocation; }
        }

        /// <summary>
        /// ソートキー5
        /// </summary>
        public string SortKey5
        {
            get 
            {
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        // Online-accounting items use the kind name. Other kinds use the extension
                        // of DIDataName, which includes the dot and is empty when the name has
                        // none.
                        return Kind.ToString();
                    case DataKind.ObtatoDriveOwn:
                        return System.IO.Path.GetExtension(DIDataName);
                    case DataKind.ObtatoDriveCommon:
                        return System.IO.Path.GetExtension(DIDataName);
                    default:
                        return System.IO.Path.GetExtension(DIDataName);
                }
            }
        }

        /// <summary>
        /// サービスタイプ
        /// </summary>
        public string ServiceType
        {
            get
            {
                // Prefix of the message key and argument to the post and read calls. Both drive
                // kinds share "ObtatoDrive", and an unknown kind yields an empty prefix.
                switch (Kind)
                {
                    case DataKind.KaikeiOL:
                        return "OLRenkei";
                    case DataKind.ObtatoDriveOwn:
                        return "ObtatoDrive";
                    case DataKind.ObtatoDriveCommon:
                        return "ObtatoDrive";
                    default:
                        return "";
                }
            }
        }

        #region Message

        /// <summary>
        /// 以前のメッセージ
        /// </summary>
        public ObservableCollection<DataMessageDetail> OldMessage { get; set; }

        /// <summary>
        /// 新規メッセージ
        /// </summary>
        public ObservableCollection<DataMessageDetail> NewMessage { get; set; }

        #endregion

        #region 経営分析AX
        /// <summary>
        /// 顧問先ID
        /// </summary>
        public string OfficeId { get; set; }

        /// <summary>
        /// データID
        /// </summary>
        public string DataId { get; set; }

        /// <summary>
        /// データ状態
        /// </summary>
        public ObtatoDriveDataState DataState
        {
            get
            {
                return dataState;
            }
            set
            {
                // Notifies on every assignment; both update paths and UpdateUploadSate assign
                // through here.
                dataState = value;

                this.OnPropertyChanged(() => this.DataState);
            }
        }

        /// <summary>
        /// ユーザフォルダ
        /// </summary>
        public string UserFolder { get; set; }
        #endregion

        #region 表示用
        /// <summary>
        /// 表示顧問先名
        /// </summary>
        public string DisplayOfficeName { get; set; }

        /// <summary>
        /// 表示データ名
        /// </summary>
        public string DisplayDataName { get; set; }

        /// <summary>
        /// 表示保存先
        /// </summary>
        public string DisplayLocation { get; set; }

        /// <summary>
        /// 表示更新者
        /// </summary>
        public string DisplayUpdateUser { get; set; }

        /// <summary>
        /// 表示更新日時
        /// </summary>
        public string DisplayUpdateDate { get; set; }
        #endregion

        #region 詳細用
        /// <summary>
        /// 詳細用データ名
        /// </summary>
        public string DIDataName
        {
            get
            {
                return diDataName;
            }
            set
            {
                // The DI* setters notify on every assignment, so the detail view updates whenever
                // an update path runs.
                diDataName = value;
                this.OnPropertyChanged(() => this.DIDataName);
            }
        }

        /// <summary>
        /// 詳細用保存先
        /// </summary>
        public string DILocation
        {
            get
            {
                return diLocation;
            }
            set
            {
                diLocation = value;
                this.OnPropertyChanged(() => this.DILocation);
            }    
        }
        /// <summary>
        /// 詳細用事務所名
        /// </summary>
        public string DIOfficeName
        {
            get
            {
                return diOfficeName;
            }
            set
            {
                diOfficeName = value;
                this.OnPropertyChanged(() => this.DIOfficeName);
            }   
        }

        /// <summary>
        /// 詳細用更新者
        /// </summary>
        public string DIUpdateUser
        {
            get
            {
                return diUpdateUser;
            }
            set
            {
                diUpdateUser = value;
                this.OnPropertyChanged(() => this.DIUpdateUser);
            }   
        }

        /// <summary>
        /// 詳細用更新日時
        /// </summary>
        public string DIUpdateDate
        {
            get
            {
                return diUpdateDate;
            }
            set
            {
                diUpdateDate = value;
                this.OnPropertyChanged(() => this.DIUpdateDate);
            } 
        }
        #endregion

        #region データ設定部分(ObtatoDriveDataModelと同じ)

        /// <summary>
        /// 顧問先ID
        /// </summary>
        public string BusinessGroupId { get; set; }

        /// <summary>
        /// 顧問先名
        /// </summary>
        public string BusinessGroupName { get; set; }

        /// <summary>
        /// データ種別
        /// </summary>
        public DataKind Kind { get; set; }

        /// <summary>
        /// ファイルID
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 保存先
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// 共通状態
        /// </summary>
        public byte CommonState { get; set; }

        /// <summary>
        /// 処理状態
        /// </summary>
        public byte ProcessingState { get; set; }

        /// <summary>
        /// 専有日時
        /// </summary>
        public DateTime? ExclusiveDateTime { get; set; }

        /// <summary>
        /// 専有者ユーザID
        /// </summary>
        public string ExclusiveUserId { get; set; }

        /// <summary>
        /// 専有者弥生ID
        /// </summary>
        public string ExclusiveUserObtatoId { get; set; }

        /// <summary>
        /// 専有者事務所ID
        /// </summary>
        public string ExclusiveUserBnsGrpId { get; set; }

        /// <summary>
        /// 専有者事務所名
        /// </summary>
        public string ExclusiveUserBnsGrpName { get; set; }

        /// <summary>
        /// 専有者事務所名カナ
        /// </summary>
        public string ExclusiveUserBnsGrpNameKana { get; set; }

        /// <summary>
        /// 専有者姓
        /// </summary>
        public string ExclusiveUserLastName { get; set; }

        /// <summary>
        /// 専有者名
        /// </summary>
        public string ExclusiveUserFirstName { get; set; }

        /// <summary>
        /// 専有者姓カナ
        /// </summary>
        public string ExclusiveUserLastNameKana { get; set; }

        /// <summary>
        /// 専有者名カナ
        /// </summary>
        public string ExclusiveUserFirstNameKana { get; set; }

        /// <summary>
        /// 専有者ニックネーム
        /// </summary>
        public string ExclusiveUserNickname { get; set; }

        /// <summary>
        /// 委譲日時
        /// </summary>
        public DateTime? CommitDateTime { get; set; }

        /// <summary>
        /// 委譲者ユーザID
        /// </summary>
        public string CommitUserId { get; set; }

        /// <summary>
        /// 委譲者弥生ID
        /// </summary>
        public string CommitUserObtatoId { get; set; }

        /// <summary>
        /// 委譲者事務所ID
        /// </summary>
        public string CommitUserBnsGrpId { get; set; }

        /// <summary>
        /// 委譲者事務所名
        /// </summary>
        public string CommitUserBnsGrpName { get; set; }

        /// <summary>
        /// 委譲者事務所名カナ
        /// </summary>
        public string CommitUserBnsGrpNameKana { get; set; }

        /// <summary>
        /// 委譲者姓
        /// </summary>
        public string CommitUserLastName { get; set; }

        /// <summary>
        /// 委譲者名
        /// </summary>
        public string CommitUserFirstName { get; set; }

        /// <summary>
        /// 委譲者姓カナ
        /// </summary>
        public string CommitUserLastNameKana { get; set; }

        /// <summary>
        /// 委譲者名カナ
        /// </summary>
        public string CommitUserFirstNameKana { get; set; }

        /// <summary>
        /// 委譲者ニックネーム
        /// </summary>
        public string CommitUserNickname { get; set; }
        #endregion

        #region 他のクラスで定義されて、使われていない関数・変数
        /// <summary>
        /// データを自動リフレッシュ終了処理
        /// </summary>
        internal void EndAutoRefreshing()
        {

        }

        /// <summary>
        /// データを自動リフレッシュ開始処理
        /// </summary>
        internal void StartAutoRefreshing(UserControl control)
        {
        }

        /// <summary>
        /// データの自動リフレッシュ用のタイマー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
        }
        #endregion


    }

}
