/*
 * Presenter for the 災害減免額 sliding board, built around a dialog copy of the tax return. On
 * construction, Load gets the 申告書B_Model from the container and a dialog clone of the container's
 * 所得税申告書_V2_0, then exposes the clone's 災害減免額等 section as BindData for the view to edit. Calculate
 * pushes BindData into the clone and re-runs SumUp on it, so recalculation happens on the copy
 * only. Save assigns BindData to the container's return and runs SumUp on that instead. ErrorCheck
 * reads its flag from the clone, and ShowHelp opens a help topic and logs it.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SaigaiGenmenSlidingBoard {
    using System;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Models;

    public class SaigaiGenmenPresenter : ISaigaiGenmenPresenter {

        private IUnityContainer _container;

        private Models.ShinkokushoBModel.申告書B_Model _model;

        private Data.所得税申告書 _cloneData;

        private WriteOperationLogEvent _writeOperationLogEvent;

        public IBaseView View { get; private set; }

        public 申告書B_ダイアログ災害減免額等 BindData { get; set; }

        public SaigaiGenmenPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISaigaiGenmenView view) {
            this.View = view;
            this._container = container;
            // Load fills _model, _cloneData and BindData; every other method here assumes they are
            // set.
            this.Load();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public bool Save() {

            // Save writes to the return resolved from the container, not to _cloneData, so
            // recalculation on the clone alone never reaches it.
            所得税申告書 データ = _container.Resolve<所得税申告書_V2_0>();
            データ.申告書B.申告書B_ダイアログ.災害減免額等 = BindData;

            _model.SumUp(ref データ);
            return true;
        }

        public void Calculate() {
            // The view edits BindData, so it is written back into the clone before SumUp
            // recalculates the clone.
            this._cloneData.申告書B.申告書B_ダイアログ.災害減免額等 = this.BindData;
            this._model.SumUp(ref this._cloneData);
        }

        private void Load() {

            var _大元の申告書B_Model = _container.Resolve<所得税申告書_Model>();
            this._model = (Models.ShinkokushoBModel.申告書B_Model)_大元の申告書B_Model.Instance(typeof(Models.ShinkokushoBModel.申告書B_Model));

            this._cloneData = this._model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());
            this.BindData = this._cloneData.申告書B.申告書B_ダイアログ.災害減免額等;
        }

        public bool ErrorCheck() {
            // Read from the clone, not from the container's return, so it reflects the values last
            // passed through Calculate.
            return this._cloneData.申告書B.申告書B_ダイアログ.雑損控除_災害減免額等_金額設定エラー;
        }

        public void ShowHelp() {

            var id = HelpTopicID.確定申告書B_災害減免額_外国税額控除;
            HelpManager.Instance.ShowHelp(id);
            // A log id of 0 means the topic has no operation-log entry, and nothing is published.
            int logId = new Library.Toolkit.HelpLog.OpeLogHelp().GetOpeLogId(id);
            if (logId != 0) {
                var arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = logId;
                this._writeOperationLogEvent.Publish(arg);
            }
        }
    }
}
