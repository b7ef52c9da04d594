/*
 * Backs the sliding board for the transfer income and occasional income amounts. Load runs from
 * the constructor and takes a dialog copy of the return through CloneForDialog. It pulls the 譲渡所得
 * and 一時所得 objects out of that copy and wraps them in the JotoIchijiShotokuViewModel that the
 * board binds to. Edits land on the copy, and three PropertyChanged handlers rerun the model's
 * SumUp on it whenever an input amount changes. Save is called on commit: it writes the view
 * model's objects into the return resolved from the container and runs SumUp there.
 */
using System;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models;
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku
{
    /// <summary>
    /// 総合課税の譲渡所得、一時所得の金額のプレゼンター
    /// </summary>
    public class JotoIchijiShotokuPresenter : IJotoIchijiShotokuPresenter
    {

        #region Construction

        /// <summary>
        /// ShowHelp uses this topic both to open the help window and to look up the operation-log
        /// id.
        /// </summary>
        private const HelpTopicID HelpTopicIdJotoIchijiShotoku = HelpTopicID.確定申告書B_総合譲渡一時所得;

        IUnityContainer _container;
        WriteOperationLogEvent _writeOperationLogEvent;
        Models.ShinkokushoBModel.申告書B_Model _model;
        //最後に確定を押した時点のデータを保持するためのデータ
        Obtato.Kaikei.Shotoku.Data.所得税申告書 _cloneData;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">表示するビュー</param>
        public JotoIchijiShotokuPresenter(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IJotoIchijiShotokuSlidingBoard view)
        {
            View = view;
            _container = container;
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();

            // Load runs last, so View and _container are already set, and BindData is ready before
            // the board's Initialize reads it.
            Load();
        }

        #endregion

        #region Interface IJotoIchijiShotokuPresenter

        /// <summary>
        /// 表示するビュー
        /// </summary>
        public IBaseView View { get; private set; }
        private void Load()
        {
            // The 所得税申告書_Model resolved from the container supplies the 申告書B_Model instance; the
            // direct cast throws InvalidCastException if Instance returns another type.
            var 申告書B_Model = (_container.Resolve<Models.所得税申告書_Model>()).Instance(typeof(Models.ShinkokushoBModel.申告書B_Model));
            _model = (Models.ShinkokushoBModel.申告書B_Model)申告書B_Model;
            //最後に確定を押した時のデータを保持
            _cloneData = _model.CloneForDialog(_container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>());
            // The sliding-board data of the clone must be a 申告書B_ダイアログ; otherwise the as-cast
            // gives null and reading 譲渡所得 or 一時所得 throws NullReferenceException.
            Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ譲渡所得 譲渡所得 = (_cloneData.申告書B.AsV20().申告書B_スライディングボード as 申告書B_ダイアログ).譲渡所得;
            Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ一時所得 一時所得 = (_cloneData.申告書B.AsV20().申告書B_スライディングボード as 申告書B_ダイアログ).一時所得;
            // Handlers sit on the short-term part, the long-term part and 一時所得 itself, so an
            // amount change in any of the three recalculates the clone while the board is open.
            譲渡所得.短期.PropertyChanged += 短期譲渡所得COnPropertyChanged;
            譲渡所得.長期.PropertyChanged += 長期譲渡所得COnPropertyChanged;
            一時所得.PropertyChanged += 一時所得COnPropertyChanged;
            JotoIchijiShotokuViewModel viewModel = new JotoIchijiShotokuViewModel()
            {
                譲渡所得 = 譲渡所得,
                一時所得 = 一時所得
            };
            BindData = viewModel;

        }
        /// <summary>
        /// データの保存
        /// </summary>
        public void Save()
        {
            Obtato.Kaikei.Shotoku.Data.所得税申告書 data = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>();
            var viewModel = BindData;
            // The view model holds the objects taken from the clone in Load, so board edits reach
            // the live return only here; SumUp then recalculates the live data.
            data.申告書B.申告書B_ダイアログ.譲渡所得 = viewModel.譲渡所得;
            data.申告書B.申告書B_ダイアログ.一時所得 = viewModel.一時所得;
            _model.SumUp(ref data);
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            HelpTopicID topicID = HelpTopicIdJotoIchijiShotoku;
            HelpManager.Instance.ShowHelp(topicID);

            //操作ログ書き込み
            int operationID = new OpeLogHelp().GetOpeLogId(topicID);
            // A log id of 0 means the topic has no log entry, and nothing is published; the help
            // window opens either way.
            if (operationID != 0)
            {
                var param = new WriteOperationLogEventArg { Type = OperationLogType.Help, Id = operationID };
                _writeOperationLogEvent.Publish(param);
            }
        }
        #endregion

        /// <summary>
        /// バインドデータ
        /// </summary>
        public JotoIchijiShotokuViewModel BindData { get; private set; }

        private void 短期譲渡所得COnPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            // Only the input amounts 収入金額 and 取得費等 trigger a recalculation, and notifications for
            // any other property name are ignored. The long-term handler below follows the same
            // rule.
            switch (e.PropertyName)
            {
                case "収入金額":
                case "取得費等":
                    _model.SumUp(ref _cloneData);
                    break;
            }
        }
        private void 長期譲渡所得COnPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "収入金額":
                case "取得費等":
                    _model.SumUp(ref _cloneData);
                    break;
            }
        }
        private void 一時所得COnPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            // For 一時所得 the input amounts are 収入金額 and 必要経費.
            switch (e.PropertyName)
            {
                case "収入金額":
                case "必要経費":
                    _model.SumUp(ref _cloneData);
                    break;
            }

        }
    }
}
