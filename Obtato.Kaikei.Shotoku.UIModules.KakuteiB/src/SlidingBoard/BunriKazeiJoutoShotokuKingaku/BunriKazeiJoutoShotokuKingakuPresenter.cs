using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku
{
    /// <summary>
    /// Presenter of the 分離課税の譲渡所得金額の計算 board: it edits and recalculates a copy of the return, and Save writes the section back into the return.
    /// </summary>
    public class BunriKazeiJoutoShotokuKingakuPresenter : IBunriKazeiJoutoShotokuKingakuPresenter
    {
        private readonly IUnityContainer _container;

        private readonly WriteOperationLogEvent _writeOperationLogEvent;

        private 申告書B_Model _model;

        private 所得税申告書 _cloneData;

        public BunriKazeiJoutoShotokuKingakuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IBunriKazeiJoutoShotokuKingakuView view)
        {
            this.View = view;
            this._container = container;
            this.Initialize();
            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public IBaseView View { get; private set; }

        public 分離課税の譲渡所得金額の計算 BindData { get; private set; }

        /// <summary>
        /// Takes the form B model and loads a copy of the return.
        /// </summary>
        public void Initialize()
        {
            var model = this._container.Resolve<所得税申告書_Model>();
            this._model = (申告書B_Model)model.Instance(typeof(申告書B_Model));
            this.LoadData();
        }

        /// <summary>
        /// Makes a copy of the return and binds its 分離課税の譲渡所得金額の計算.
        /// </summary>
        public void LoadData()
        {
            this._cloneData = this._model.CloneForDialog(this._container.Resolve<所得税申告書_V2_0>());
            this.BindData = this._cloneData.申告書B.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
        }

        /// <summary>
        /// Drops the copy (the return changes only through Save).
        /// </summary>
        public void Close()
        {
            this._cloneData = null;
        }

        public bool Save()
        {
            所得税申告書 data = this._container.Resolve<所得税申告書_V2_0>();
            data.申告書B.申告書B_スライディングボード.分離課税の譲渡所得金額の計算 = this.BindData;
            this._model.SumUp(ref data);
            return true;
        }

        public void Calculate()
        {
            this._cloneData.申告書B.申告書B_スライディングボード.分離課税の譲渡所得金額の計算 = this.BindData;
            this._model.SumUp(ref this._cloneData);
        }

        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_分離課税の譲渡所得金額の計算;
            HelpManager.Instance.ShowHelp(topicId);
            int id = new OpeLogHelp().GetOpeLogId(topicId);
            if (id != 0)
            {
                var arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = id;
                this._writeOperationLogEvent.Publish(arg);
            }
        }
    }
}
