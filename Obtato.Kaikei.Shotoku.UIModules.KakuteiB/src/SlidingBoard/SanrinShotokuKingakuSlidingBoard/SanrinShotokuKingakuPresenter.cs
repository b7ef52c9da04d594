/*
 * Presenter for the 山林所得金額の計算 sliding board. Load takes 申告書B_Model from the resolved 所得税申告書_Model,
 * clones the container's 所得税申告書_V2_0 for the dialog, and exposes the clone's 山林所得金額の計算 as
 * BindData. Calculate puts BindData back into the clone and runs SumUp on it for on-screen
 * feedback. Save assigns BindData into the container's instance and runs SumUp there, returning
 * true. ShowHelp opens the help topic and publishes a help operation-log event only when the topic
 * maps to a nonzero log id.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using _Model = Obtato.Kaikei.Shotoku.Models;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard
{
	/// <summary>
	/// 山林所得金額の計算スライディングボード Presenter.
	/// </summary>
    internal class SanrinShotokuKingakuPresenter : ISanrinShotokuKingakuPresenter
    {
		/// <summary>
        /// View オブジェクトを取得します。
		/// </summary>
        public IBaseView View { get; private set; }

		/// <summary>
		/// データソースを取得します。
		/// </summary>
        public Data.山林所得金額の計算 BindData { get; set; }

		#region Private member

        /// <summary>
        /// Used again in Save to resolve the declaration that the edits are written into.
        /// </summary>
        private IUnityContainer _container;
        private _Model.ShinkokushoBModel.申告書B_Model _model;
        /// <summary>
        /// Dialog copy that Calculate recalculates; it is never copied back, so only Save changes
        /// the resolved data.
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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public SanrinShotokuKingakuPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISanrinShotokuKingakuView view)
        {
            this.View = view;

            this._container = container;

			// Load runs before the event is fetched, so the model, clone and BindData are ready as
			// soon as construction ends.
			this.Load();

            // イベント初期化
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #region Private method

		private void Load()
        {
            _Model.所得税申告書_Model seido = this._container.Resolve<_Model.所得税申告書_Model>();
            this._model = (_Model.ShinkokushoBModel.申告書B_Model)seido.Instance(typeof(_Model.ShinkokushoBModel.申告書B_Model));

            Data.所得税申告書 s = this._container.Resolve<Data.所得税申告書_V2_0>();
            // Taking BindData from the clone keeps in-dialog edits away from the resolved
            // declaration until Save runs.
            this._cloneData = this._model.CloneForDialog(s);

			// ダイアログ用データ
            this.BindData = this._cloneData.申告書B.申告書B_スライディングボード.山林所得金額の計算;
		}

        #endregion

        #region Implementation of ISanrinShotokuKingakuPresenter

        /// <summary>
        /// BindData を、対象オブジェクトに保存する。
        /// </summary>
        /// <returns>常に true</returns>
        public bool Save()
        {
            // This is the container's instance, not _cloneData, so Save is the only place the
            // edits reach the shared data.
            Data.所得税申告書 s = this._container.Resolve<Data.所得税申告書_V2_0>();

			s.申告書B.申告書B_スライディングボード.山林所得金額の計算 = this.BindData;
            // SumUp recalculates the declaration in place by ref from the newly assigned section.
            this._model.SumUp(ref s);
            return true;
        }

        /// <summary>
        /// BindData の情報から、画面にフィードバックする情報の再計算を行います。
        /// </summary>
        public void Calculate()
        {
            // Reassigning the bound object before SumUp makes the recalculation use the values
            // just edited on screen.
            this._cloneData.申告書B.申告書B_スライディングボード.山林所得金額の計算 = this.BindData;
            this._model.SumUp(ref this._cloneData);
        }

        /// <summary>
        /// ヘルプ画面を表示する。
        /// </summary>
        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_山林所得金額の計算;
            HelpManager.Instance.ShowHelp(topicId);

            // 操作ログ記録
            OpeLogHelp helpLogHelp = new OpeLogHelp();
            int helpId = helpLogHelp.GetOpeLogId(topicId);
            // A log id of 0 means the help topic has no log entry, so no event is published.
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
