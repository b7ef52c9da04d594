using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
    /// <summary>
    /// Presenter of the earthquake insurance deduction board: the 地震保険料情報 of a copy of the return is edited, and Save writes it back into the return and sums the return up.
    /// </summary>
    public class JishinhokenryoKojoPresenter : IJishinhokenryoKojoPresenter
    {
        private readonly IUnityContainer _container;

        private readonly WriteOperationLogEvent _writeOperationLogEvent;

        private readonly 地震保険料情報 _originalData;

        public JishinhokenryoKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator, IJishinhokenryoKojoView view)
        {
            this.View = view;
            this._container = container;

            var clone = this._container.Resolve<所得税申告書_V2_0>().Clone();
            if (clone.申告書B.AsV100().地震保険料情報 == null)
            {
                clone.申告書B.AsV100().地震保険料情報 = new 地震保険料情報 { 提出省略 = true };
            }
            this._originalData = clone.申告書B.AsV100().地震保険料情報;
            this.ViewModel = new JishinhokenryoKojoViewModel(this._originalData);

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public IBaseView View { get; private set; }

        public JishinhokenryoKojoViewModel ViewModel { get; private set; }

        public void Save()
        {
            this.ViewModel.ApplyChanges();

            var data = this._container.Resolve<所得税申告書_V2_0>();
            data.申告書B.AsV100().地震保険料情報 = this._originalData;
            所得税申告書 target = data;
            ((申告書B_Model)this._container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref target);
        }

        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_地震保険料控除額;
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
