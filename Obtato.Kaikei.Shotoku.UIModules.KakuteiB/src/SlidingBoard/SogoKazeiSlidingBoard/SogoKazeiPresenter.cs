/*
 * Backs the sliding board for transfer income under aggregate taxation on form B. At construction
 * it takes the form-B model and a working return from CloneForDialog. It exposes that return's
 * transfer income object as BindData. Calculate puts BindData back into the working return and
 * reruns SumUp on it while the user edits. Save assigns the same object to the return resolved
 * from the container and runs SumUp there. ShowHelp shows the transfer income help topic and
 * publishes an operation-log event only when a nonzero log id exists.
 */
using System;

using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Mvvm;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.Regions;
using Obtato.Kaikei.Shotoku.UIModules.Home;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SogoKazeiSlidingBoard
{
    /// <summary>
    /// 総合課税譲渡所得ダイアログ　プレゼンター
    /// </summary>
    public class SogoKazeiPresenter : ISogoKazeiPresenter
    {
        #region Fields

        /// <summary>Unityコンテナ</summary>
        private IUnityContainer _container;

        /// <summary>モデル。値変更の際はロジックの実行を委譲する。</summary>
        private Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model _model;

        /// <summary>モデルのバックアップ</summary>
        private Obtato.Kaikei.Shotoku.Data.所得税申告書 _cloneData;

        /// <summary>
        /// Operation-log event used by ShowHelp to record help requests.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        /// <param name="view">view</param>
        public SogoKazeiPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISogoKazeiView view)
        {
            // ViewをPresenterのメンバで保持する
            this.View = view;

            // Load reads from the container, so the container is assigned before it.
            this._container = container;
            this.Load();

            this._writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Viewを取得します。
        /// </summary>
        /// <value>View。</value>
        public Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBaseView View
        {
            get;
            private set;
        }

        /// <summary>
        /// Viewのデータを取得または設定します。
        /// </summary>
        /// <value>ViewのDataContext。</value>
        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ譲渡所得 BindData
        {
            get;
            set;
        }

        #endregion

        #region Method

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>保存結果</returns>
        public bool Save()
        {
            // Save recalculates the container's return after replacing its transfer income with
            // the object the view has been editing.
            Obtato.Kaikei.Shotoku.Data.所得税申告書 sendObj = _container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>();

            // viewのDataContextにはcloneDataがバインドされているが、計算しないオブジェクトなので、新しく用意したオブジェクトに適用した値を登録する
            sendObj.申告書B.申告書B_ダイアログ.譲渡所得 = this.BindData;
            // 入力された値を用いて計算する
            this._model.SumUp(ref sendObj);

            // The result is true whenever SumUp returns normally.
            return true;
        }

        /// <summary>
        /// スライドイン時の再計算
        /// </summary>
        public void Calculate()
        {
            // Because SumUp may replace _cloneData through its ref parameter, BindData is assigned
            // into the current _cloneData before every call.
            _cloneData.申告書B.申告書B_ダイアログ.譲渡所得 = this.BindData;
            this._model.SumUp(ref this._cloneData);
        }

        #endregion

        #region Privates

        /// <summary>
        /// データ読み込み
        /// </summary>
        private void Load()
        {
            Obtato.Kaikei.Shotoku.Models.所得税申告書_Model targetClass = this._container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            // The as cast gives null if Instance returns something other than a 申告書B_Model; Save
            // and Calculate both depend on this field.
            this._model = targetClass.Instance(typeof(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model)) as Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model;
            this._cloneData = this._model.CloneForDialog(this._container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>());
            // BindData and _cloneData share one transfer income object, so view edits reach
            // _cloneData without copying.
            this.BindData = this._cloneData.申告書B.申告書B_ダイアログ.譲渡所得;
        }

        #endregion

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID helpTopicID = Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID.申告書B一般_譲渡所得金額; // ヘルプ
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpManager.Instance.ShowHelp(helpTopicID);

            // ヘルプ時の操作ログ出力
            Shotoku.Library.Toolkit.HelpLog.OpeLogHelp helplog = new Shotoku.Library.Toolkit.HelpLog.OpeLogHelp();
            // A log id of 0 means nothing is published for this help request.
            int opeLogId = helplog.GetOpeLogId(helpTopicID);
            if (opeLogId != 0)
            {
                WriteOperationLogEventArg eventargs = new WriteOperationLogEventArg();
                eventargs.Type = OperationLogType.Help;
                eventargs.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventargs);
            }
        }
    }
}
