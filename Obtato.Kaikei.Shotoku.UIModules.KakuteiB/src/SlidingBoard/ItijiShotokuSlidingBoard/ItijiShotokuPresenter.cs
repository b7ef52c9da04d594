/*
 * Backs the sliding board for one-time income on form B. At construction it stores the container,
 * then takes the form-B model from the tax-return model and a working copy of the return from
 * CloneForDialog. It exposes that copy's one-time income object as BindData for the view.
 * Calculate writes BindData back into the copy and recalculates it while the user edits. Save puts
 * the same object into the return the container resolves and runs SumUp on that. ShowHelp opens
 * the help topic and publishes an operation-log event when the topic has a log id.
 */
using System;

using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Mvvm;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.Regions;
using Obtato.Kaikei.Shotoku.UIModules.Home;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ItijiShotokuSlidingBoard
{
    /// <summary>
    /// 一時所得ダイアログ用プレゼンター
    /// </summary>
    public class ItijiShotokuPresenter : IItijiShotokuPresenter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        /// <param name="view">view</param>
        public ItijiShotokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IItijiShotokuView view)
        {
            // ViewをPresenterのメンバで保持する
            this.View = view;

            // Load resolves both the model and the return from the container, so the container
            // must be stored before Load runs.
            this._container = container;
            this.Load();

            // ShowHelp publishes its help log entries through this event.
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Viewを取得します。
        /// </summary>
        /// <value>View。</value>
        public Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBaseView View
        {
            get;
            private set;
        }

        /// <summary>
        /// Viewのデータを取得または設定します。
        /// </summary>
        /// <value>ViewのDataContext。</value>
        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ一時所得 BindData
        {
            get;
            set;
        }

        #endregion

        #region Method

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>保存結果</returns>
        public bool Save()
        {
            // The commit goes to the return the container resolves, not to _cloneData, so the
            // recalculated totals land in that object.
            Obtato.Kaikei.Shotoku.Data.所得税申告書 sendObj = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>();

            // viewのDataContextにはcloneDataがバインドされているが、計算しないオブジェクトなので、新しく用意したオブジェクトに適用した値を登録する
            sendObj.申告書B.申告書B_ダイアログ.一時所得 = this.BindData;
            // 入力された値を用いて計算する
            this._model.SumUp(ref sendObj);

            // Returns true whenever SumUp returns normally; the board's Commit does not read the
            // result.
            return true;
        }

        /// <summary>
        /// スライドイン時の再計算
        /// </summary>
        public void Calculate()
        {
            // SumUp takes the return by ref and may leave a different object in _cloneData, so
            // BindData is written into whatever _cloneData holds now before each recalculation.
            _cloneData.申告書B.申告書B_ダイアログ.一時所得 = this.BindData;
            this._model.SumUp(ref this._cloneData);
        }

        #endregion

        #region Privates

        /// <summary>
        /// データ読み込み
        /// </summary>
        private void Load()
        {
            Obtato.Kaikei.Shotoku.Models.所得税申告書_Model targetClass = this._container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            // Instance returns a loosely typed object; the as cast yields null unless it is a
            // 申告書B_Model, and every later SumUp call goes through this field.
            this._model = targetClass.Instance(typeof(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model)) as Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model;
            // The view's working data comes from CloneForDialog, while Save writes to the
            // container's return rather than to this object.
            this._cloneData = this._model.CloneForDialog(this._container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>());
            // BindData is the income object held inside _cloneData, so edits made through the view
            // change _cloneData directly.
            this.BindData = this._cloneData.申告書B.申告書B_ダイアログ.一時所得;
        }

        #endregion

        #region フィールド

        /// <summary>Unityコンテナ</summary>
        private IUnityContainer _container;

        /// <summary>モデル。値変更の際はロジックの実行を委譲する。</summary>
        private Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model _model;

        /// <summary>モデルのバックアップ</summary>
        private Obtato.Kaikei.Shotoku.Data.所得税申告書 _cloneData;

        /// <summary>
        /// Help-log event taken from the aggregator; only ShowHelp uses it.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public virtual void ShowHelp()
        {
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID helpTopicID = Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID.申告書B一般_一時所得金額; // ヘルプ
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpManager.Instance.ShowHelp(helpTopicID);

            // ヘルプ時の操作ログ出力
            Shotoku.Library.Toolkit.HelpLog.OpeLogHelp helplog = new Shotoku.Library.Toolkit.HelpLog.OpeLogHelp();
            // GetOpeLogId maps the topic to a log id; a result of 0 is treated as no id, and then
            // nothing is published.
            int opeLogId = helplog.GetOpeLogId(helpTopicID);
            if (opeLogId != 0)
            {
                WriteOperationLogEventArg eventargs = new WriteOperationLogEventArg();
                eventargs.Type = OperationLogType.Help;
                eventargs.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventargs);
            }
        }
    }
}
