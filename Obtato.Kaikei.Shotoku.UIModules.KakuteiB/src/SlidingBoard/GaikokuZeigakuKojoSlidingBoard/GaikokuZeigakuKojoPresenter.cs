/*
 * Lets the user edit the foreign tax credit section on a clone of the return resolved from the
 * container, and copies the result back to the container's return only when Save runs. The
 * constructor builds and initializes the view model from the cloned section and a page-1 amount.
 * Calculate asks the view model to total its figures. ShowHelp opens the help topic and publishes
 * an operation-log event when that topic has a log id.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Data.RuleObject;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard
{
    /// <summary>
    /// 外国税額控除等の金額Presenter実装
    /// </summary>
    public class GaikokuZeigakuKojoPresenter : IGaikokuZeigakuKojoPresenter
    {
        private IUnityContainer _container;
        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// The same object is handed to the view model, so ApplyChanges writes edits into it and
        /// Save attaches it to the return.
        /// </summary>
        private Data.外国税額控除等の金額 _originalData;

        /// <summary>
        /// Viewを取得する
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// ViewModelを取得する
        /// </summary>
        public GaikokuZeigakuKojoViewModel ViewModel { get; private set; }

        /// <summary>
        /// GaikokuZeigakuKojoPresenterのコンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        /// <param name="view">IGaikokuZeigakuKojoView</param>
        public GaikokuZeigakuKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator, IGaikokuZeigakuKojoView view)
        {
            this.View = view;
            _container = container;

            // Working on a clone keeps edits out of the container's return until Save assigns
            // them.
            var clone = container.Resolve<所得税申告書_V2_0>().Clone();
            _originalData = clone.申告書B.AsV130().外国税額控除等の金額;
            if (_originalData == null)
            {
                // A return without this section still gets an empty object to bind to, and Save
                // then attaches it.
                _originalData = new Data.外国税額控除等の金額();
            }
            var 総合課税の合計所得金額 = clone.申告書B.Page1.税金の計算.AsV130().令和6年分特別税額控除_金額;
            ViewModel = new GaikokuZeigakuKojoViewModel(_originalData, 総合課税の合計所得金額);
            ViewModel.Initialize();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 変更をモデルに保存する
        /// </summary>
        public void Save()
        {
            // Must run first so _originalData holds the edited values before they are copied out.
            ViewModel.ApplyChanges();

            var sakuseidata = _container.Resolve<所得税申告書_V2_0>();
            sakuseidata.申告書B.AsV130().外国税額控除等の金額 = this._originalData;
            // The section's category and amount are also copied into page 1's tax-calculation
            // fields so both places agree.
            var page1zei = sakuseidata.申告書B.Page1.税金の計算.AsV40();
            page1zei.外国税額控除_区分 = _originalData.区分;
            page1zei.外国税額控除_金額 = _originalData.外国税額控除等;
        }

        public void Calculate()
        {
            this.ViewModel.Sumup();
        }

        public void ShowHelp()
        {
            var helptopicId = HelpTopicID.確定申告書B_外国税額控除等の金額;
            HelpManager.Instance.ShowHelp(helptopicId);
            Library.Toolkit.HelpLog.OpeLogHelp helpLog = new Library.Toolkit.HelpLog.OpeLogHelp();
            int logId = helpLog.GetOpeLogId(helptopicId);
            // A zero id publishes no log entry.
            if (logId != 0)
            {
                var message = new WriteOperationLogEventArg
                {
                    Type = OperationLogType.Help,
                    Id = logId,
                };
                this._writeOperationLogEvent.Publish(message);
            }
        }
    }
}
