/*
 * Presenter for the small-business mutual aid deduction board. The constructor takes the 小規模企業共済情報
 * from a clone of the container's 所得税申告書_V2_0, creating one with 提出省略 set if it is missing, and
 * wraps it in a SyokiboKigyoViewModel. Save applies the view model to that object, puts it into
 * the declaration the container resolves, and runs the 申告書B_Model totals. ShowHelp opens the help
 * topic and logs the operation.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    public class SyokiboKigyoPresenter : ISyokiboKigyoPresenter
    {
        #region フィールド

        /// <summary>
        /// ViewModelインスタンスへの参照を取得および設定します
        /// </summary>
        public SyokiboKigyoViewModel ViewModel { get; private set; }
        public IBaseView View { get; private set; }

        private IUnityContainer _container;
        private WriteOperationLogEvent _writeOperationLogEvent;
        private 小規模企業共済情報 _originalData;

        #endregion

        public SyokiboKigyoPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISyokiboKigyoView view)
        {
            this.View = view;

            _container = container;

            // Edits go into the object returned by Clone. Save is what attaches them to the
            // declaration that the container resolves.
            var data = _container.Resolve<所得税申告書_V2_0>().Clone();
            if (data.申告書B.AsV100().小規模企業共済情報 == null)
            {
                data.申告書B.AsV100().小規模企業共済情報 = new 小規模企業共済情報();
                data.申告書B.AsV100().小規模企業共済情報.提出省略 = true;
            }
            _originalData = data.申告書B.AsV100().小規模企業共済情報;
            if (_originalData == null)
            {
                _originalData = new 小規模企業共済情報();
            }
            ViewModel = new SyokiboKigyoViewModel(_originalData);

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();

        }

        #region ISyokiboKigyoPresenter メンバ

        /// <summary>
        /// ViewModelの内容で元のデータオブジェクトを更新し、再集計する。
        /// </summary>
        public void Save()
        {
            // The order matters: the view model writes into _originalData before _originalData is
            // assigned and totals are recomputed.
            ViewModel.ApplyChanges();
            var data = _container.Resolve<所得税申告書_V2_0>();
            data.申告書B.AsV100().小規模企業共済情報 = _originalData;
            // SumUp takes a ref parameter, so the declaration has to be held in a local of type
            // 所得税申告書.
            var shinkokushoData = (所得税申告書)data;
            (_container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model)) as 申告書B_Model).SumUp(ref shinkokushoData);
        }

        #endregion

        public void ShowHelp()
        {
            var helpId = HelpTopicID.確定申告書B_社会保険料小規模企業共済等掛金の控除額;
            HelpManager.Instance.ShowHelp(helpId);
            var helpLog = new OpeLogHelp();
            var id = helpLog.GetOpeLogId(helpId);
            // The log event is published only when the help topic has a nonzero operation-log id.
            if (id != 0)
            {
                var args = new WriteOperationLogEventArg();
                args.Type = OperationLogType.Help;
                args.Id = id;
                _writeOperationLogEvent.Publish(args);
            }
        }

    }
}
