/*
 * Loads and saves the 勘定科目設定 for one financial-statement item and exposes it as BindData for the
 * view to bind. LoadData resolves 勘定科目設定_Model and LoadDataSub resolves the 勘定科目設定_Model_不動産兼業
 * variant; each resets the model's proxy and fetches the data. Save writes BindData back through
 * whichever model was loaded last. While that save runs, a DataReloadEvent makes the tax return
 * model reload its cache, re-sum and reload the sheet, and ShowHelp opens the help topic and
 * publishes an operation-log event when the topic has a log ID.
 */
using System;

using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    public class KamokuSetteiPresenter : IKamokuSetteiPresenter
    {
        #region フィールド

        /// <summary>
        /// Model変数の宣言
        /// </summary>
        private 勘定科目設定_Model _model;

        /// <summary>
        /// DIコンテナー変数の宣言
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// event
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 関連付くViewプロパティです。
        /// </summary>
        /// <value>ビューの参照</value>
        public IKamokuSetteiView View { get; private set; }

        /// <summary>
        /// Viewにバインドするプロパティです。
        /// </summary>
        /// <value>勘定科目設定</value>
        public 勘定科目設定 BindData { get; set; }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="container">Unity コンテナ</param>
        /// <param name="view">View</param>
        public KamokuSetteiPresenter(IUnityContainer container, IEventAggregator eventAggregator, IKamokuSetteiView view)
        {
            _container = container;
            // A model is resolved here so _model is set before any load call; LoadData and
            // LoadDataSub replace it.
            _model = container.Resolve<勘定科目設定_Model>();
            _model.ResetProxy();
            this.View = view;
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 指定の決算書項目設定から勘定科目を読み込みます。
        /// </summary>
        /// <param name="kessanshoKoumoku">決算書項目</param>
        public void LoadData(string kessanshoKoumoku)
        {
            _model = _container.Resolve<勘定科目設定_Model>();
            _model.ResetProxy();
            this.BindData = _model.Get勘定科目(kessanshoKoumoku);
        }

        /// <summary>
        /// 指定の決算書項目設定から勘定科目を読み込みます。
        /// </summary>
        /// <param name="kessanshoKoumoku">決算書項目</param>
        public void LoadDataSub(string kessanshoKoumoku)
        {
            // 勘定科目設定_Model_不動産兼業 is stored in the 勘定科目設定_Model field, so it must be assignable to
            // that type, and later Save calls go through this variant.
            _model = _container.Resolve<勘定科目設定_Model_不動産兼業>();
            _model.ResetProxy();
            this.BindData = _model.Get勘定科目(kessanshoKoumoku);
        }

        /// <summary>
        /// 指定の決算書項目に勘定科目を格納します。
        /// </summary>
        /// <returns>bool</returns>
        public bool Save()
        {
            // The handler is attached only while Set勘定科目 runs, so reload work happens only for
            // events raised during this save; removing it with a new delegate works because
            // delegates compare equal by target and method.
            _model.DataReloadEvent += new EventHandler(_model_DataReloadEvent);
            bool ret = _model.Set勘定科目(this.BindData);
            _model.DataReloadEvent -= new EventHandler(_model_DataReloadEvent);
            return ret;
        }

        /// <summary>
        /// APモデルイベントアクション
        /// </summary>
        private void _model_DataReloadEvent(object sender, EventArgs e)
        {
            // The sheet is passed by ref, so SumUpAll and LoadData may each replace the local
            // sheet reference, and the next call sees the replacement.
            var _submodel = _container.Resolve<所得税申告書_Model>();
            所得税申告書 _sheet = _container.Resolve<所得税申告書_V2_0>();
            _submodel.ReloadCache();
            _submodel.SumUpAll(ref _sheet);
            _submodel.LoadData(ref _sheet);
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            HelpTopicID id = HelpTopicID.決算書項目への割り当て;
            HelpManager.Instance.ShowHelp(id);

            //オペレーションログを送信する
            OpeLogHelp fm = new OpeLogHelp();
            // When GetOpeLogId returns 0, no operation-log event is published; the help window has
            // already been shown either way.
            int log_id = fm.GetOpeLogId(id);
            if (log_id != 0)
            {
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = log_id;
                this._writeOperationLogEvent.Publish(arg);
            }
        }
        #endregion メソッド
    }
}
