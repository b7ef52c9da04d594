/*
 * Presenter for the 給与所得等の金額 sliding board. Load takes 申告書B_Model from the resolved 所得税申告書_Model
 * and builds a dialog clone of the container's 所得税申告書_V2_0, then exposes that clone's 給与所得の金額 as
 * BindData_給与所得. Calculate writes the bound data back into the clone and runs SumUp on it, so
 * on-screen totals refresh without touching the resolved instance. Save puts the same bound data
 * into the container's instance and runs SumUp there. ShowHelp opens the help topic and publishes
 * an operation-log event when the topic has a log id.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using _Model = Obtato.Kaikei.Shotoku.Models;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard
{
    /// <summary>
    /// 給与所得等控除後の金額スライディングボード Presenter.
    /// </summary>
    public class KyuyoShotokuPresenter : IKyuyoShotokuPresenter
    {

        #region IKyuyoShotokuPresenter メンバ

        /// <summary>
        /// SlidingBoardCtrlBase オブジェクトを取得します。
        /// </summary>
        /// <value>SlidingBoardCtrlBase オブジェクト</value>
        public IBaseView View { get; private set; }
        /// <summary>
        /// 給与所得データソースを取得します。
        /// </summary>
        /// <value>データソース</value>
        public Data.給与所得の金額 BindData_給与所得 { get; set; }

        #endregion

        #region Fields

        private IUnityContainer _container;
        private _Model.ShinkokushoBModel.申告書B_Model _model;
        /// <summary>
        /// Working copy from CloneForDialog that Calculate recalculates; Save does not write it
        /// back.
        /// </summary>
        private Data.所得税申告書 _cloneData;

        /// <summary>
        /// イベント：操作ログ記録
        /// </summary>
        /// <remarks>
        /// 操作ログ記録依頼処理用のイベントを格納する。
        /// </remarks>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion

        #region Constructions

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public KyuyoShotokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IKyuyoShotokuView view)
        {
            this.View = view;

            this._container = container;

            // Load runs here so _model, _cloneData and BindData_給与所得 are set before any other
            // member is used.
            this.Load();

            // イベント初期化
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion

        #region IRequestablePresenter メンバ

		/// <summary>
		/// BindDataを、対象オブジェクトに保存する。
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
            // Resolves the container's instance again rather than using _cloneData, so Save
            // changes the data the container hands out, not the dialog copy.
            Data.所得税申告書 s = this._container.Resolve<Data.所得税申告書_V2_0>();
            s.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額 = this.BindData_給与所得;
            // SumUp takes the declaration by ref and recalculates it from the newly assigned
            // section; Save reports true whatever happens inside.
            this._model.SumUp(ref s);
			return true;
		}

		#endregion

		#region Private method

		/// <summary>
        /// BindData_給与所得の情報から、画面にフィードバックする情報の再計算を行います。
		/// </summary>
		public void Calculate()
		{
            // Assigning the bound object back into the clone before SumUp makes the recalculation
            // see the values the view has just edited.
            this._cloneData.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額 = this.BindData_給与所得;
			this._model.SumUp(ref this._cloneData);
		}

        /// <summary>
        /// _model.Cloneを用いて、フィールドを初期化する。
        /// </summary>
        private void Load()
        {
            _Model.所得税申告書_Model seido = this._container.Resolve<_Model.所得税申告書_Model>();
            this._model = (_Model.ShinkokushoBModel.申告書B_Model)seido.Instance(typeof(_Model.ShinkokushoBModel.申告書B_Model));

            Data.所得税申告書 s = this._container.Resolve<Data.所得税申告書_V2_0>();
            this._cloneData = this._model.CloneForDialog(s);
            this.BindData_給与所得 = this._cloneData.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額;
        }

        #endregion

        #region Implementation of IKyuyoShotokuPresenter

        /// <summary>
        /// ヘルプ画面を表示する。
        /// </summary>
        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_給与所得等の金額;
            HelpManager.Instance.ShowHelp(topicId);

            // 操作ログ記録
            OpeLogHelp helpLogHelp = new OpeLogHelp();
            int helpId = helpLogHelp.GetOpeLogId(topicId);
            // A log id of 0 means the topic has no log entry, so nothing is published.
            if (helpId != 0)
            {
                WriteOperationLogEventArg writeOperationLogEventArg = new WriteOperationLogEventArg();
                writeOperationLogEventArg.Type = OperationLogType.Help;
                writeOperationLogEventArg.Id = helpId;

                this._writeOperationLogEvent.Publish(writeOperationLogEventArg);
            }
        }
        #endregion


    }
}
