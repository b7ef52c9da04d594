/*
 * Loads and saves the account items assigned to monthly sales for one financial-statement item and
 * exposes them as BindData for the view. One model is resolved at construction and reused by every
 * LoadData and Save call. While Save runs, a DataReloadEvent from the model makes the tax return
 * model reload its cache, re-sum and reload its sheet. ShowHelp opens the monthly-sales help topic
 * and logs it when the topic has a log ID.
 */
using System;

using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    public class TsukibetsuSetteiPresenter : ITsukibetsuSetteiPresenter
    {
        #region フィールド

        /// <summary>
        /// Model変数の宣言
        /// </summary>
        private 月別売上勘定科目設定_Model _model;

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
        public ITsukibetsuSetteiView View { get; private set; }

        /// <summary>
        /// Viewにバインドするプロパティです。
        /// </summary>
        /// <value>月別売上勘定科目設定</value>
        public 月別売上勘定科目設定 BindData { get; set; }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="container">Unity コンテナ</param>
        /// <param name="view">View</param>
        public TsukibetsuSetteiPresenter(IUnityContainer container,IEventAggregator eventAggregator, ITsukibetsuSetteiView view)
        {
            _container = container;
            // Unlike KamokuSetteiPresenter, this presenter resolves the model once here and does
            // not reset its proxy; LoadData reads from this same instance.
            _model = container.Resolve<月別売上勘定科目設定_Model>();
            this.View = view;
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 指定の決算書項目設定から月別売上勘定科目を読み込みます。
        /// </summary>
        /// <param name="kessanshoKoumoku">決算書項目名</param>
        public void LoadData(string kessanshoKoumoku)
        {
            // BindData is replaced with a new object, so a view must be initialized again to bind
            // to the new data.
            this.BindData = _model.Get_月別売上勘定科目設定(kessanshoKoumoku);
        }


        /// <summary>
        /// 指定の決算書項目に月別売上勘定科目を格納します。
        /// </summary>
        public void Save()
        {
            // The reload handler is attached only while Set_月別売上勘定科目設定 runs; Save returns nothing,
            // so a caller cannot tell whether the write succeeded.
            _model.DataReloadEvent += new EventHandler(_model_DataReloadEvent);
            _model.Set_月別売上勘定科目設定(this.BindData);
            _model.DataReloadEvent -= new EventHandler(_model_DataReloadEvent);
        }

        /// <summary>
        /// APモデルイベントアクション
        /// </summary>
        private void _model_DataReloadEvent(object sender, EventArgs e)
        {
            var _submodel = _container.Resolve<所得税申告書_Model>();
            所得税申告書 _sheet = _container.Resolve<所得税申告書_V2_0>();
            _submodel.ReloadCache();
            // ReloadCache, SumUpAll and LoadData run in this order on the same sheet, which is
            // passed by ref so each call sees any replacement made by the one before.
            _submodel.SumUpAll(ref _sheet);
            _submodel.LoadData(ref _sheet);
        }

        /// <summary>
        /// ショーヘルプ
        /// </summary>
        public void ShowHelp()
        {
            HelpTopicID id = HelpTopicID.決算書項目への割り当て_月別売上;
            HelpManager.Instance.ShowHelp(id);

            //オペレーションログを送信する
            OpeLogHelp fm = new OpeLogHelp();
            // A log ID of 0 suppresses the operation-log event; the help topic is shown
            // regardless.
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
