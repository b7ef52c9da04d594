/*
 * Backs the sliding board that edits the carryover-loss item of 申告書B. Load takes the 申告書B_Model
 * from the resolved 所得税申告書_Model, gets a dialog data set from CloneForDialog, and exposes the item
 * from that set's AsV40 sliding-board section as BindData. Calculate writes BindData into that
 * dialog set and runs SumUp on it. Save instead assigns BindData into the 所得税申告書_V2_0 resolved
 * from the container and runs SumUp there. ShowHelp opens a fixed help topic and publishes an
 * operation-log event when the topic maps to a log id.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKabushikiKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// スライド項目「本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額」 のプレゼンターを表します。
    /// </summary>
    class HonnenKabushikiKurikoshiSonshitsuPresenter : IHonnenKabushikiKurikoshiSonshitsuPresenter
    {
        /// <summary>
        /// DIコンテナを取得または設定します。
        /// </summary>
        private IUnityContainer _container = null;

        /// <summary>
        /// 申告書モデルを取得または設定します。
        /// </summary>
        private 申告書B_Model _model = null;

        /// <summary>
        /// 所得税申告書のクローンデータを取得または設定します。
        /// </summary>
        private Data.所得税申告書 _cloneData = null;

        /// <summary>
        /// 操作履歴ログ登録イベントを取得または設定します。
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #region IBasePresenter

        /// <summary>
        /// このプレゼンターの View を取得します。
        /// </summary>
        public IBaseView View { get; private set; }

        #endregion

        #region IHonnenKabushikiKurikoshiSonshitsuPresenter メンバ

        /// <summary>
        /// View にバインドするデータを取得または設定します。
        /// </summary>
        public 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 BindData { get; set; }

        #endregion

        /// <summary>
        /// `HonnenKabushikiKurikoshiSonshitsuPresenter` クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">Dependency Injection Container</param>
        /// <param name="eventAggregator">イベント集約</param>
        /// <param name="view">データを表示する View</param>
        public HonnenKabushikiKurikoshiSonshitsuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IHonnenKabushikiKurikoshiSonshitsuView view)
        {
            // View and _container must be assigned before Load, because Load resolves everything
            // through _container. The log event is fetched afterwards and is needed only by
            // ShowHelp.
            this.View = view;
            _container = container;

            Load();

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 申告書モデルのクローンデータ及び対象項目のViewに渡すデータを取得します。
        /// </summary>
        private void Load()
        {
            var compornets = _container.Resolve<所得税申告書_Model>();
            // The cast requires Instance to return a 申告書B_Model for this type; any other result
            // throws InvalidCastException and ends construction.
            _model = (申告書B_Model)compornets.Instance(typeof(Models.ShinkokushoBModel.申告書B_Model));
            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            // BindData is read once here. Later edits reach the data sets only through the
            // assignments in Calculate and Save.
            BindData = _cloneData.申告書B.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;

        }

        /// <summary>
        /// データを確定します。
        /// </summary>
        /// <returns>データを確定した場合は true。そうでない場合は false。</returns>
        public bool Save()
        {
            // The value goes to the container's 所得税申告書_V2_0 rather than _cloneData, so nothing
            // reaches that instance until Save. SumUp receives helper by ref and may replace the
            // reference. True is returned on every path that does not throw.
            Data.所得税申告書 helper = _container.Resolve<所得税申告書_V2_0>();
            helper.申告書B.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 = BindData;
            _model.SumUp(ref helper);
            return true;
        }

        /// <summary>
        /// 計算を行う。
        /// </summary>
        public void Calculate()
        {
            // Called by the view after a numeric box loses focus or the overwrite check changes,
            // so the dialog set is re-totalled with the current BindData.
            _cloneData.申告書B.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 = BindData;
            _model.SumUp(ref _cloneData);
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            //- ヘルプ表示

            // ヘルプトピックID取得
            var helpTopicID = HelpTopicID.確定申告書B_本年分で差し引く繰越損失額;

            // ヘルプ表示
            HelpManager.Instance.ShowHelp(helpTopicID);

            // OpeLogヘルプ用
            var helpOpeLog = new OpeLogHelp();

            // OpeLogよりヘルプリソースID取得
            int id = helpOpeLog.GetOpeLogId(helpTopicID);

            // OpeLog登録
            if (id != 0)
            {
                // A log id of 0 means the topic has no log entry, so the event is built and
                // published only for a nonzero id.
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg()
                {
                    Type = OperationLogType.Help,
                    Id = id
                };

                _writeOperationLogEvent.Publish(arg);

            }
        }
    }
}
