/*
 * Backs a sliding-board dialog that edits one section of a tax return. On construction it resolves
 * the shared model, clones the return for the dialog and exposes that section of the clone as
 * BindData, converted with AsV110. Calculate writes BindData back into the clone and recalculates
 * it. Save writes BindData into the return resolved from the container and recalculates that.
 * ShowHelp opens a fixed help topic and may publish an operation-log event.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard
{
    public class TaishokuShotokuKingakuPresenter : ITaishokuShotokuKingakuPresenter
    {
        private const HelpTopicID TaishokuShotokuKingakuHelpTopic = HelpTopicID.確定申告書B_退職所得金額の計算;

        private IUnityContainer _container;

        private Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model _model;
        private 所得税申告書 _cloneData;

        private WriteOperationLogEvent _writeOperationLogEvent;

        #region インターフェースの実装

        public IBaseView View { get; private set; }

        public Obtato.Kaikei.Shotoku.Data.退職所得金額の計算_V11 BindData
        {
            get;
            set;
        }

        public TaishokuShotokuKingakuPresenter(IUnityContainer container, IEventAggregator eventAggregator, ITaishokuShotokuKingakuView view)
        {
            View = view;

            _container = container;

            // Load uses only _container, so _container must be assigned before this call.
            Load();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        private void Load()
        {
            Obtato.Kaikei.Shotoku.Models.所得税申告書_Model m = _container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            _model = (Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model)m.Instance(typeof(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model));

            // Edits go to a clone, so Calculate can recalculate without touching the container's
            // return.
            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            BindData = _cloneData.申告書B.申告書B_スライディングボード.退職所得金額の計算.AsV110();
        }

        public bool Save()
        {
            所得税申告書 result = _container.Resolve<所得税申告書_V2_0>();
            result.申告書B.申告書B_スライディングボード.退職所得金額の計算 = BindData;
            // Only this section is copied into the container's return before SumUp recalculates
            // it. Save returns true in every case.
            _model.SumUp(ref result);

            return true;
        }

        public void Calculate() // 計算処理
        {
            _cloneData.申告書B.申告書B_スライディングボード.退職所得金額の計算 = BindData;
            // Only the clone is recalculated here; the container's return stays unchanged until
            // Save.
            _model.SumUp(ref _cloneData);
        }

        public void ShowHelp()
        {
            HelpTopicID helpTopicId = TaishokuShotokuKingakuHelpTopic;
            HelpManager.Instance.ShowHelp(helpTopicId);
            int opeLogId = new OpeLogHelp().GetOpeLogId(helpTopicId);
            // A zero id means the topic has no log mapping, so help is shown but no log event is
            // published.
            if (opeLogId == 0)
            {
                return;
            }
            WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
            arg.Type = OperationLogType.Help;
            arg.Id = opeLogId;
            _writeOperationLogEvent.Publish(arg);
        }
        #endregion
    }
}
