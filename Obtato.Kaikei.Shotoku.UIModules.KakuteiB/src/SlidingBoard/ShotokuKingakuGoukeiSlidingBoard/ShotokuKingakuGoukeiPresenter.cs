/*
 * Backs the sliding board for 所得金額の合計額 of 申告書B. Load takes the 申告書B_Model from the resolved
 * 所得税申告書_Model, gets a dialog data set from CloneForDialog, and reads the item straight from that
 * set's sliding-board section, with no AsV40 step. Calculate puts BindData into the dialog set and
 * runs SumUp on it. Save puts BindData into the container's 所得税申告書_V2_0 and runs SumUp on that.
 * ShowHelp opens the 所得税確定申告 topic and logs the help use when a log id exists.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuKingakuGoukeiSlidingBoard
{
    /// <summary>
    /// スライド項目 所得金額の合計額 のプレゼンターを表します。
    /// </summary>
    public class ShotokuKingakuGoukeiPresenter : IShotokuKingakuGoukeiPresenter
    {
        #region フィールド

        /// <summary>
        /// DIコンテナを取得または設定します。
        /// </summary>
        private IUnityContainer _container = null;

        /// <summary>
        /// 申告書モデルを取得または設定します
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

        #endregion

        #region IBasePresenter

        /// <summary>
        /// このプレゼンターの View を取得します。
        /// </summary>
        public IBaseView View { get; private set; }

        #endregion

        #region IShotokuKingakuGoukeiPresenter メンバ

        /// <summary>
        /// View にバインドするデータを取得または設定します。
        /// </summary>
        public 所得金額の合計額 BindData { get; set; }

        #endregion

        /// <summary>
        /// `ShotokuKingakuGoukeiPresenter` クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">Dependency Injection Container</param>
        /// <param name="eventAggregator">イベント集約</param>
        /// <param name="view">データを表示する View</param>
        public ShotokuKingakuGoukeiPresenter(IUnityContainer container, IEventAggregator eventAggregator, IShotokuKingakuGoukeiView view)
        {
            // The assignment order matters, because Load resolves through _container.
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
            // InvalidCastException is thrown here, aborting construction, if Instance returns a
            // model of another type.
            _model = (申告書B_Model)compornets.Instance(typeof(Models.ShinkokushoBModel.申告書B_Model));
            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            // BindData is read once; later changes flow back into the data sets only through
            // Calculate and Save.
            BindData = _cloneData.申告書B.申告書B_スライディングボード.所得金額の合計額;
        }

        /// <summary>
        /// データを確定します。
        /// </summary>
        /// <returns>データを確定した場合は true。そうでない場合は false。</returns>
        public bool Save()
        {
            // The container's instance, not _cloneData, receives the value, so nothing is written
            // there until Save. Because helper is passed by ref, SumUp may swap the reference.
            // True is returned unless an exception escapes.
            Data.所得税申告書 helper = _container.Resolve<所得税申告書_V2_0>();
            helper.申告書B.申告書B_スライディングボード.所得金額の合計額 = BindData;
            _model.SumUp(ref helper);
            return true;
        }

        /// <summary>
        /// 計算を行う。
        /// </summary>
        public void Calculate()
        {
            // Runs after view edits, so the dialog set's totals reflect the current BindData.
            _cloneData.申告書B.申告書B_スライディングボード.所得金額の合計額 = BindData;
            _model.SumUp(ref _cloneData);
        }
        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            //- ヘルプ表示

            // ヘルプトピックID取得
            var helpTopicID = HelpTopicID.所得税確定申告;

            // ヘルプ表示
            HelpManager.Instance.ShowHelp(helpTopicID);

            // OpeLogヘルプ用
            var helpOpeLog = new OpeLogHelp();

            // OpeLogよりヘルプリソースID取得
            int id = helpOpeLog.GetOpeLogId(helpTopicID);
            
            // OpeLog登録
            if (id != 0)
            {
                // A log id of 0 means the topic has no log mapping, so no event is published.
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
