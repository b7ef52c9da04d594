/*
 * Backs the real-estate income breakdown list. Rows are loaded from the adapter wrapper into a
 * DataView shown by the view, and New, Edit and Delete change that table in memory while recording
 * the affected ids in three lists. Nothing reaches the adapter until Close calls
 * ReflectDataChange, which issues the deletes, then appends, modifies or reorders each remaining
 * row, and finally rebuilds the tax return model. New ids are provisional and are taken by
 * incrementing the highest id seen at load. The adapter wrapper is created lazily on first use and
 * disposed when Close assigns null to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

using System.Windows.Controls;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    /// <summary>
    /// 不動産所得の内訳の Presenter
    /// </summary>
    public class FudosanShotokuUchiwakePresenter : IFudosanShotokuUchiwakePresenter
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// イベントアグディゲータ
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// 操作ログ出力用のEvent
        /// </summary>
        private Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.
            WriteOperationLogEvent _writeOperationLogEvent;
        /// <summary>
        /// 新規追加分の id 一覧
        /// </summary>
        private List<int> AddedIdList;
        /// <summary>
        /// 変更分の id 一覧
        /// </summary>
        private List<int> ModifiedIdList;
        /// <summary>
        /// 削除分の id 一覧
        /// </summary>
        private List<int> DeletedIdList;
        /// <summary>
        /// 最大 id
        /// </summary>
        protected int CurrentMaxId;
        /// <summary>
        /// Backing field of the adapter property; it stays null until the getter first creates a
        /// FudosanShotokuAdapterWrapper.
        /// </summary>
        protected IFudosanShotokuAdapterWrapper _adapter;

        /// <summary>
        /// Constructor
        /// </summary>
        public FudosanShotokuUchiwakePresenter (
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IFudosanShotokuUchiwakeView view)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            // View must be assigned before loadData, because loadData pushes the new DataView into
            // View.DataSource.
            View = view;
            InitIdList();
            loadData();
            _writeOperationLogEvent =
                eventAggregator.GetEvent<Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.WriteOperationLogEvent>();
            // Loading is not a user change, so the flag is cleared after the data is in place.
            IsChangeData = false;
        }

        /// <summary>
        /// 一覧から変更されたデータを調べるための id のそれぞれの一覧を初期化
        /// </summary>
        public virtual void InitIdList()
        {
            AddedIdList = new List<int>();
            ModifiedIdList = new List<int>();
            DeletedIdList = new List<int>();
        }

        /// <summary>
        /// Initializer
        /// </summary>
        public virtual void Initialize()
        {
            // Repeats the constructor's steps: pending ids are cleared and DataSource is replaced
            // with fresh adapter data, so any unsaved in-memory changes are dropped.
            InitIdList();
            loadData();
            IsChangeData = false;
        }

        /// <summary>
        /// 不動産所得の内訳を終了した際の接続先の1つであるモデルのメソッドを呼び出す
        /// </summary>
        public virtual void Close()
        {
            // Pending changes are written before the adapter is released. Assigning null disposes
            // the current wrapper, and a later read of adapter creates a new one.
            ReflectDataChange();
            adapter = null;
        }
        /// <summary>
        /// Writes the pending changes held in the id lists to the adapter. The lists themselves are
        /// left as they are; only InitIdList clears them.
        /// </summary>
        public void ReflectDataChange()
        {
            // 削除されたものを反映
            foreach (int id in DeletedIdList) {
                // Deleted rows are already gone from DataSource.Table, so they are handled here
                // from DeletedIdList alone. Ids that were added and then deleted never reach this
                // list.
                adapter.Delete(id);
            }
            // 新規追加されたものが表示順を変更したり、変更データの保存を反映させる
            foreach (DataRow row in DataSource.Table.Rows) {
                FudousanDataContract entity = new FudousanDataContract();
                Copy(row, entity);
                // An id found in AddedIdList is appended with its full values and is never also in
                // ModifiedIdList, because DoModify skips ids that are pending as additions.
                if (AddedIdList.Contains(entity.id)) {
                    // 新規追加
                    adapter.Append(entity);
                }else if (ModifiedIdList.Contains(entity.id)) {
                    // 更新
                    adapter.Modify(entity);
                    // modify()で反映されなかった表示順等を反映
                    adapter.ModifyOrder(entity);
                }else {
                    // 表示順を更新
                    adapter.ModifyOrder(entity);
                }
            }
            // モデルを更新
            UpdateModel();
        }

        /// <summary>
        /// モデルを更新する
        /// </summary>
        protected virtual void UpdateModel()
        {
            var model = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            所得税申告書 definitelyData = _container.Resolve<所得税申告書_V2_0>();
            // ReloadCache runs before SumUpAll and LoadData, so the totals are computed only after
            // the cache has been reloaded following the adapter writes.
            model.ReloadCache();
            model.SumUpAll(ref definitelyData);
            model.LoadData(ref definitelyData);
        }

        /// <summary>
        /// View
        /// </summary>        
        public IFudosanShotokuUchiwakeView View { get; private set; }

        /// <summary>
        /// 詳細ダイアログを表示、編集
        /// </summary>
        /// <param name="record">編集する行データ</param>
        /// <returns>true:ＯＫ／false:キャンセル</returns>
        public virtual bool? ShowDialog(FudousanDataContract record, bool isAppend)
        {
            var presenter = _container.Resolve<IFudosanShotokuUchiwakeDialogPresenter>();
            // The dialog is given this same object; New and Edit read the edited values back from
            // it after ShowView returns.
            presenter.Record = record;
            var view = presenter.View;
            view.Initialize(presenter);
            // IsDialogShown is true only while the modal view is open.
            IsDialogShown = true;

            // The owner is the window that hosts View; isAppend is true when called from New and
            // false when called from Edit.
            var result = view.ShowView(Window.GetWindow(View as UserControl), isAppend);
            IsDialogShown = false;
            return result;
        }

        /// <summary>
        /// Read-only outside the class; it is set only around the ShowView call in ShowDialog.
        /// </summary>
        public bool IsDialogShown { get; private set; }

        /// <summary>
        /// データが変更されたか
        /// </summary>
        public bool IsChangeData { get; set; }

        /// <summary>
        /// 新規レコード
        /// </summary>
        public virtual void New(DataRow record)
        {
            FudousanDataContract newRecord = new FudousanDataContract();
            if (record != null) {
                // 新規に追加が護択された項目があればその値を引き継ぐ
                Copy(record, newRecord);
            } else {
                // 礼金を提示する
                newRecord.yachinKBN = 3;
            }
            // Only an explicit false cancels; a true or null result goes on to add the record.
            bool? ret = ShowDialog(newRecord, true);
            if (ret == false) {
                return;
            }
            // 仮のidを作る
            newRecord.id = getNewId();

            // The provisional id from getNewId is taken only after the dialog is accepted, so a
            // cancelled dialog uses no id, and it goes into AddedIdList here. With CurrentMaxId 7
            // the record gets 8.
            DoAppend(newRecord);

            // データ保存
            DataRow row = DataSource.Table.NewRow();
            // Copying into the row also fills jushoDisplay and yachinKBNDisplay, which exist only
            // in the table.
            Copy(newRecord, row);
            DataSource.Table.Rows.Add(row);
            View.BringLastRecordIntoView();
            View.ReflectItemSelection();
            IsChangeData = true;
        }

        /// <summary>
        /// 編集処理
        /// </summary>
        /// <param name="record">編集する行データ</param>
        public virtual void Edit(DataRow record)
        {
            FudousanDataContract data = new FudousanDataContract();
            Copy(record, data);
            // The dialog edits a detached copy, so cancelling leaves the row unchanged.
            bool? ret = ShowDialog(data, false);
            if (ret == false) {
                return;
            }
            DoModify(data);
            // Copying back into the same DataRow also recomputes the two display columns.
            Copy(data, record);
            IsChangeData = true;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="records">削除する行データ</param>
        public virtual void Delete(List<DataRow> records)
        {
            // The id is read and queued while the row still belongs to the table, and only then is
            // the row removed.
            foreach (var record in records) {
                DoDelete((int)record["id"]);
                DataSource.Table.Rows.Remove(record);
            }
            IsChangeData = true;
        }

        /// <summary>
        /// show help
        /// </summary>
        public virtual void ShowHelp()
        {
            // ContentIDを取得
            HelpTopicID id = (HelpTopicID)200001;

            // Show help
            HelpManager.Instance.ShowHelp(id);

            // 操作ログの出力設定を行う
            int opeLogId = new Library.Toolkit.HelpLog.OpeLogHelp().GetOpeLogId(id);
            // The operation log event is published only when GetOpeLogId maps this topic to a
            // non-zero id.
            if (opeLogId != 0) {
                Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.WriteOperationLogEventArg
                    writeOperationLogEventArg = new Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.
                        WriteOperationLogEventArg();
                writeOperationLogEventArg.Type =
                    Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.OperationLogType.Help;
                writeOperationLogEventArg.Id = opeLogId; // その他ヘルプ
                _writeOperationLogEvent.Publish(writeOperationLogEventArg);
            }
        }

        /// <summary>
        /// DataRown → DataContract にコピー
        /// XamDataGridDataAdapter.Copy<T>()に処理を渡しているだけ
        /// </summary>
        /// <param name="from">コピー元</param>
        /// <param name="to">コピー先</param>
        protected virtual void Copy(DataRow from, FudousanDataContract to)
        {
            // XamDataGridDataAdapter.Copy is called with T inferred as FudousanDataContract, so
            // only that type's properties other than Content are copied.
            XamDataGridDataAdapter.Copy(from, to);
        }

        /// <summary>
        /// DataContract → DataRown にコピー
        /// XamDataGridDataAdapter.Copy<T>()に処理を渡しているだけ
        /// </summary>
        /// <param name="from">コピー元</param>
        /// <param name="to">コピー先</param>
        protected virtual void Copy(FudousanDataContract from, DataRow to)
        {
            XamDataGridDataAdapter.Copy(from, to);
        }

        /// <summary>
        /// 新規追加用のids: list 
        /// </summary>
        /// <param name="entity"></param>
        protected virtual void DoAppend(FudousanDataContract entity)
        {
            // Called from New only after the provisional id is assigned; ReflectDataChange turns
            // these ids into Append calls.
            AddedIdList.Add(entity.id);
        }

        /// <summary>
        /// 変更データのids: list 
        /// </summary>
        /// <param name="entity"></param>
        protected virtual void DoModify(FudousanDataContract entity)
        {
            // 新規追加中に変更
            if (AddedIdList.Contains(entity.id)) {
                // An id still pending as an addition will be appended with its latest row values,
                // so a separate modify is not needed.
                return;
            }
            // 一度変更済み
            if (ModifiedIdList.Contains(entity.id)) {
                // Keeps each id at most once in ModifiedIdList.
                return;
            }
            ModifiedIdList.Add(entity.id);
        }

        /// <summary>
        /// 削除用のids: list 
        /// </summary>
        /// <param name="id"></param>
        protected virtual void DoDelete(int id)
        {
            // 新規行の削除
            if (AddedIdList.Contains(id)) {
                // A record that is added and then deleted before saving leaves no trace: it drops
                // out of AddedIdList and is not queued for deletion.
                AddedIdList.Remove(id);
                return;
            }
            // 変更済みからの削除
            if (ModifiedIdList.Contains(id)) {
                // An edited record that is then deleted needs only the delete, so its pending
                // modify is dropped. For example, id 5 edited and then deleted ends up only in
                // DeletedIdList.
                ModifiedIdList.Remove(id);
            }
            DeletedIdList.Add(id);
        }

        /// <summary>
        /// アダプターの作成
        /// </summary>
        protected virtual void CreateFudosanShotokuAdapter()
        {
            _adapter = new FudosanShotokuAdapterWrapper();
        }

        /// <summary>
        /// アダプターの破棄
        /// </summary>
        protected virtual void DisposeFudosanShotokuAdapter()
        {
            ((IDisposable)_adapter).Dispose();
        }

        /// <summary>
        /// 摘要IDの取得
        /// </summary>
        protected virtual int getNewId()
        {
            // Pre-increment: with CurrentMaxId 7 from loadData, successive calls return 8, 9 and
            // so on until the next load resets the counter.
            CurrentMaxId++;
            return CurrentMaxId;
        }

        /// <summary>
        /// Adapter
        /// </summary>
        protected IFudosanShotokuAdapterWrapper adapter {
            get {
                // Lazy creation: any read after construction, or after Close assigned null, builds
                // a new FudosanShotokuAdapterWrapper.
                if (_adapter == null) {
                    CreateFudosanShotokuAdapter();
                }
                return _adapter;
            }
            set {
                // Assigning null disposes the current wrapper before the reference is dropped. The
                // cast in DisposeFudosanShotokuAdapter requires the wrapper to implement
                // IDisposable.
                if (value == null) {
                    DisposeFudosanShotokuAdapter();
                }
                _adapter = value;
            }
        }
        /// <summary>
        /// データソース
        /// </summary>
        public DataView DataSource { get; set; }
        /// <summary>
        /// データ読み込みコアメソッド
        /// </summary>
        protected virtual void loadData()
        {
            IDictionary<int, FudousanDataContract> data = null;
            // Reading adapter here creates the wrapper on the first load.
            data = adapter.QueryDic();

            // DataContract を DataTable に変換
            DataSource = XamDataGridDataAdapter.ToDataView(data);
            View.DataSource = DataSource;

            // MAX over an empty table yields DBNull, which the int cast below cannot take. An
            // empty result therefore sets the counter to 0 directly, and the first new id becomes
            // 1.
            if (data.Count == 0) {
                CurrentMaxId = 0;
            } else {
                object obj = DataSource.Table.Compute("MAX(id)", null);
                CurrentMaxId = (int)obj;
            }
        }

        /// <summary>
        /// debug mode でのデータ表示確認用
        /// </summary>
        /// <param name="data">表示データ</param>
        protected void pupulateDemoData(
            IDictionary<int, FudousanDataContract> data)
        {
            // Fills 100 records only when data is empty; a non-empty dictionary is left untouched.
            Random rnd = new Random();
            if (data.Count == 0) {
                // pupulate demo data
                string[] kind = { "貸家", "貸店舗", "アパート", "貸ﾏﾝｼｮﾝ", "貸間", "貸地", "駐車場" };
                string[] youto = { "住宅用", "住宅用以外", "店舗併用住宅" };
                // Values cycle with i. For example, i = 7 gives kind "貸家", youto "住宅用以外",
                // isEqualShozaichi true, no end date and yachinKBN 2.
                for (int i = 1; i <= 100; i++) {
                    FudousanDataContract newRec = new FudousanDataContract() {
                        id = i,
                        order = i,
                        bukkenName = "物件名称" + i.ToString(),
                        code = "C" + i.ToString(),
                        kind = kind[i % 7],
                        youto = youto[i % 3],
                        shozaichi = "不動産の所在地" + i.ToString(),
                        isEqualShozaichi = ((i % 7) == 0),
                        jusho = "賃借人の住所" + i.ToString(),
                        name = "賃借人の氏名" + i.ToString(),
                        start = (i % 5 != 0) ? DateTime.Now.AddYears(-2).AddMonths(i) : (DateTime?)null,
                        end = (i % 7 != 0) ? DateTime.Now.AddYears(-2).AddMonths(i+6) : (DateTime?)null,
                        menseki = "面積" + i.ToString(),
                        monthAmount = 1000 * i,
                        yearAmount = 1000 * (i % 5),
                        yachinKBN = i % 3 + 1,
                        yachinAmount = 1000 * (i % 10),
                        kakikaeAmount = 1000 * (i % 15),
                        hoshoAmount = 1000000 * (i % 20),
                    };
                    data.Add(newRec.id, newRec);
                }
            }
        }
    }
}
