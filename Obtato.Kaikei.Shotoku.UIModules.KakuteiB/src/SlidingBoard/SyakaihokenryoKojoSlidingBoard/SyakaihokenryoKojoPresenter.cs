/*
 * Backs the board for the social insurance premium deduction. The constructor copies the
 * container's return with Clone. It makes sure the copy has a 社会保険料情報, and a new one starts with
 * 提出省略 set to true. It wraps that object in a SyakaihokenryoKojoViewModel for the view. Save first
 * has the ViewModel apply its changes, then sets the same 社会保険料情報 on the return resolved from the
 * container and runs the form-B model's SumUp on it. ShowHelp opens the premium help topic and
 * logs it when a log id exists.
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
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
    /// <summary>
    /// 国民年金等の社会保険料控除 用プレゼンター
    /// </summary>
    public class SyakaihokenryoKojoPresenter : Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard.ISyakaihokenryoKojoPresenter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        /// <param name="view">view</param>
        public SyakaihokenryoKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator, ISyakaihokenryoKojoView view)
        {
            // ViewをPresenterのメンバで保持する
            this.View = view;

            this._container = container;

            // Clone
            Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0 cloned = this._container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>().Clone();
            
            // nullだったら初期値を入れる
            if (cloned.申告書B.AsV100().社会保険料情報 == null)
            {
                // A missing premium block is created with 提出省略 set to true, so a return without
                // premium data starts with that flag on.
                cloned.申告書B.AsV100().社会保険料情報 = new 社会保険料情報();
                cloned.申告書B.AsV100().社会保険料情報.提出省略 = true;
            }

            // _originalData comes from the cloned return; Save later hands this same object to the
            // container's return.
            this._originalData = cloned.申告書B.AsV100().社会保険料情報;
            // If the property still reads back null after the assignment above, a new object is
            // used instead, and its 提出省略 is not set.
            if (this._originalData == null)
            {
                this._originalData = new 社会保険料情報();
            }

            // The ViewModel is built over _originalData, and Save calls ApplyChanges on it before
            // sending _originalData on.
            this.ViewModel = new SyakaihokenryoKojoViewModel(this._originalData);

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
        public SyakaihokenryoKojoViewModel ViewModel
        {
            get;
            private set;
        }

        #endregion

        #region Method

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // ApplyChanges runs first, so whatever the ViewModel writes back is in _originalData
            // before it is handed over.
            this.ViewModel.ApplyChanges();

            Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0 sendData = this._container.Resolve<Obtato.Kaikei.Shotoku.Data.所得税申告書_V2_0>();
            sendData.申告書B.AsV100().社会保険料情報 = this._originalData;

            // SumUp takes a 所得税申告書 by ref, and a ref argument must match the parameter type
            // exactly, so the V2_0 object is passed through a variable of the base type.
            Obtato.Kaikei.Shotoku.Data.所得税申告書 allData = sendData;
            Obtato.Kaikei.Shotoku.Models.所得税申告書_Model model = this._container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>();
            // The form-B model is looked up on every save here rather than kept in a field; the as
            // cast gives null if Instance returns another type.
            Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model sendModel = model.Instance(typeof(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model)) as Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model;
            // SumUp may replace allData through the ref parameter; sendData still points at the
            // object resolved before the call.
            sendModel.SumUp(ref allData);
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        public void ShowHelp()
        {
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID helpTopicID = Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID.確定申告書B_社会保険料小規模企業共済等掛金の控除額;
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpManager.Instance.ShowHelp(helpTopicID);

            // ヘルプ時の操作ログ出力
            Shotoku.Library.Toolkit.HelpLog.OpeLogHelp helplog = new Shotoku.Library.Toolkit.HelpLog.OpeLogHelp();
            // A help topic with log id 0 opens without any log entry.
            int opeLogId = helplog.GetOpeLogId(helpTopicID);
            if (opeLogId != 0)
            {
                WriteOperationLogEventArg eventargs = new WriteOperationLogEventArg();
                eventargs.Type = OperationLogType.Help;
                eventargs.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventargs);
            }
        }

        #endregion

        #region フィールド

        /// <summary>Unityコンテナ</summary>
        private IUnityContainer _container;
        private WriteOperationLogEvent _writeOperationLogEvent;
        /// <summary>
        /// Premium block the ViewModel edits; Save sets it onto the container's return.
        /// </summary>
        private 社会保険料情報 _originalData;

        #endregion
    }
}
