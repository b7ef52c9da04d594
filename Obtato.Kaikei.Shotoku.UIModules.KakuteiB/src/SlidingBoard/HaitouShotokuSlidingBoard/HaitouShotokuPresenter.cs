/*
 * Presenter for the dividend income board. On construction it loads the 申告書B model and a dialog
 * clone of the return, and exposes the clone's 配当所得 section as BindData for the view to edit.
 * Edits stay on the clone until Save copies that section into the 所得税申告書 resolved from the
 * container and hands the return to the model's SumUp. Calculate derives 配当所得金額 from the income
 * and debt-interest fields. ShowHelp opens the matching help topic and publishes an operation-log
 * event.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouShotokuSlidingBoard
{
    public class HaitouShotokuPresenter : IHaitouShotokuPresenter
    {
        private IUnityContainer _container;

        private 申告書B_Model _model;

        /// <summary>
        /// Dialog copy of the return. BindData points into it, so view edits change only this copy
        /// until Save.
        /// </summary>
        private 所得税申告書 _cloneData;

        private WriteOperationLogEvent _writeOperationLogEvent;

        #region プロパティ

        /// <summary>
        /// View
        /// </summary>
        public IBaseView View { get; private set; }

        public 申告書B_ダイアログ配当所得 BindData { get; set; }

        #endregion


        public HaitouShotokuPresenter(IUnityContainer container
            , IEventAggregator eventAggregator
            , IHaitouShotokuView view)
        {
            View = view;

            _container = container;

            Load();

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public bool Save()
        {
            var submittedData = _container.Resolve<所得税申告書>();

            submittedData.申告書B.申告書B_ダイアログ.配当所得 = BindData;

            // SumUp runs only after the dialog section has been replaced, so it works on the
            // edited values.
            _model.SumUp(ref submittedData);

            return true;
        }

        /// <summary>
        /// 配当所得金額を再計算する
        /// </summary>
        public void Calculate()
        {
            // Clears the result only when both inputs are empty; if just one is empty it counts as
            // zero. For example, 100,000 income and 130,000 interest give -30,000, which is
            // clamped to 0, and 50,000 income with empty interest gives 50,000.
            if (BindData.収入金額 == null && BindData.負債利子 == null)
            {
                BindData.配当所得金額 = null;
                return;
            }

            var result = BindData.収入金額.GetValueOrDefault() - BindData.負債利子.GetValueOrDefault();

            if (result < 0)
            {
                result = 0;
            }

            BindData.配当所得金額 = result;
        }

        private void Load()
        {
            // Instance is asked for the part model by type; the cast throws if the object is not a
            // 申告書B_Model.
            _model = (申告書B_Model)_container.Resolve<所得税申告書_Model>()
                .Instance(typeof(申告書B_Model));

            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            BindData = _cloneData.申告書B.申告書B_ダイアログ.配当所得;
        }

        /// <summary>
        /// ヘルプ表示のデリゲート
        /// </summary>
        public virtual void ShowHelp()
        {
            HelpTopicID topicID = HelpTopicID.確定申告書B_配当所得の金額;

            HelpManager.Instance.ShowHelp(topicID);

            //操作ログヘルプのIDを取得します
            int opeLogID = new OpeLogHelp().GetOpeLogId(topicID);

            // A zero ID skips publishing the log event; the help has already been shown either
            // way.
            if (opeLogID != 0)
            {
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = opeLogID;
                _writeOperationLogEvent.Publish(arg);
            }
        }
    }
}
