/*
 * Presenter for the board on small dividends from unlisted shares. It loads a dialog clone of the
 * return through the 申告書B model and binds the clone's 特例の計算 section for editing. Save writes that
 * section into the 所得税申告書 resolved from the container and runs SumUp on it. Calculate fills 特例
 * from 配当所得金額 and 少額配当等. ShowHelp shows the resident-tax dividend topic and logs it.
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

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouSlidingBoard
{
    public class HaitouPresenter : IHaitouPresenter
    {
        private IUnityContainer _container;

        private 申告書B_Model _model;

        /// <summary>
        /// Clone made for this dialog. BindData is one of its sections, so changes stay here until
        /// Save assigns them.
        /// </summary>
        private 所得税申告書 _cloneData;

        private WriteOperationLogEvent _writeOperationLogEvent;

        #region プロパティ

        /// <summary>
        /// View
        /// </summary>
        public IBaseView View { get; private set; }

        public 申告書B_ダイアログ特例の計算 BindData { get; set; }

        #endregion


        public HaitouPresenter(IUnityContainer container
            , IEventAggregator eventAggregator
            , IHaitouView view)
        {
            View = view;

            _container = container;

            Load();

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public bool Save()
        {
            var submittedData = _container.Resolve<所得税申告書>();

            submittedData.申告書B.申告書B_ダイアログ.特例の計算 = BindData;

            // The section is assigned before SumUp, so the model totals the edited data.
            _model.SumUp(ref submittedData);

            return true;
        }

        /// <summary>
        /// 特例の計算を計算する
        /// </summary>
        public void Calculate()
        {
            // 特例 is set only when 少額配当等 has a value, and an empty 配当所得金額 counts as 0. For example,
            // 300,000 and 20,000 give 320,000, and an empty 配当所得金額 with 20,000 gives 20,000.
            if (BindData.少額配当等 != null)
            {
                BindData.特例 = BindData.配当所得金額.GetValueOrDefault() +
                    BindData.少額配当等.Value;
            }
            else
            {
                BindData.特例 = null;
            }
        }
        private void Load()
        {
            _model = (申告書B_Model)_container.Resolve<所得税申告書_Model>()
                .Instance(typeof(申告書B_Model));

            // The clone is taken from the 所得税申告書_V2_0 instance in the container.
            _cloneData = _model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            BindData = _cloneData.申告書B.申告書B_ダイアログ.特例の計算;
        }

        /// <summary>
        /// ヘルプ表示のデリゲート
        /// </summary>
        public virtual void ShowHelp()
        {
            HelpTopicID topicID = HelpTopicID.確定申告書B_配当に関する住民税の特例;

            HelpManager.Instance.ShowHelp(topicID);

            //操作ログヘルプのIDを取得します
            int opeLogID = new OpeLogHelp().GetOpeLogId(topicID);

            // Publishes only for a non-zero ID; the topic is displayed regardless.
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
