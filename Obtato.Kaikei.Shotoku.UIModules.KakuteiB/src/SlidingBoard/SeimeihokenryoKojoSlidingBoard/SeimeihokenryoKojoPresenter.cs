/*
 * Loads the 生命保険料情報 section of the 所得税申告書_V2_0 held in the Unity container and edits it through
 * SeimeihokenryoKojoViewModel. The constructor takes that section from a Clone() of the resolved
 * declaration. Save writes the section into the container's declaration and calls SumUp on the
 * 申告書B_Model. ShowHelp opens a fixed help topic and reports it through WriteOperationLogEvent.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Models;
    using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

    public class SeimeihokenryoKojoPresenter : ISeimeihokenryoKojoPresenter, IBasePresenter
    {
        private IUnityContainer _container;

        private WriteOperationLogEvent _writeOperationLogEvent;

        private 生命保険料情報 _originalData;

        public IBaseView View
        {
            get;
            private set;
        }

        public SeimeihokenryoKojoViewModel ViewModel
        {
            get;
            private set;
        }

        public SeimeihokenryoKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISeimeihokenryoKojoView view)
        {
            this.View = view;

            this._container = container;

            var shinkokushoBClone = this._container.Resolve<所得税申告書_V2_0>().Clone();         

            // A missing section is replaced by a new one flagged 提出省略, so the view model always
            // receives an object.
            if (shinkokushoBClone.申告書B.AsV100().生命保険料情報 == null)
            {
                shinkokushoBClone.申告書B.AsV100().生命保険料情報 = new 生命保険料情報();
                shinkokushoBClone.申告書B.AsV100().生命保険料情報.提出省略 = true;
            }

            this._originalData = shinkokushoBClone.申告書B.AsV100().生命保険料情報;
            
            if (this._originalData == null)
            {
                this._originalData = new 生命保険料情報();
            }
           
            ViewModel = new SeimeihokenryoKojoViewModel(this._originalData);

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public void Save()
        {
            // ApplyChanges runs before the section is stored; _originalData is the same object
            // that was given to the view model's constructor.
            ViewModel.ApplyChanges();

            // The declaration is resolved again instead of using the clone, so the section goes
            // into the container's declaration, and SumUp then receives that declaration by ref.
            var collection = this._container.Resolve<所得税申告書_V2_0>();
            collection.申告書B.AsV100().生命保険料情報 = this._originalData;

            var shinkoku = collection as 所得税申告書;
            ((申告書B_Model)this._container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref shinkoku);
        }

        public void ShowHelp()
        {
            var helpID = HelpTopicID.確定申告書B_生命保険料控除額;
            HelpManager.Instance.ShowHelp(helpID);

            var id = new OpeLogHelp().GetOpeLogId(helpID);
            // Only a nonzero id is published; an id of 0 skips the log event, though the help is
            // still shown.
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
