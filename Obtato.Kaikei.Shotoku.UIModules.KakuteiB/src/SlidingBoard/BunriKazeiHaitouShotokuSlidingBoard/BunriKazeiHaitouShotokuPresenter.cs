/*
 * Backs the sliding board for separately taxed dividend income from listed shares. On construction
 * it gets the 申告書B_Model from the resolved 所得税申告書_Model, passes the resolved 所得税申告書_V2_0 through
 * CloneForDialog, and binds the view to the dividend calculation section of the returned object.
 * Calculate pushes BindData into that object and reruns SumUp there. Save pushes the same section
 * into the container's 所得税申告書_V2_0 instance and runs SumUp on it. ShowHelp opens a help topic and
 * may publish an operation log event.
 */
using System;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard
{
    /// <summary>
    /// 分離課税の上場株式等の配当所得金額の計算Presenterクラス
    /// </summary>
    public class BunriKazeiHaitouShotokuPresenter : IBunriKazeiHaitouShotokuPresenter
    {
        #region プロパティ

        // View
        public IBaseView View { get; private set; }

        // バインデータ
        public 分離課税の上場株式等の配当所得金額の計算 BindData { get; set; }
        #endregion

        #region メンバ変数

        // DIコンテナ
        IUnityContainer _container;
        // イベント
        WriteOperationLogEvent _writeOperationLogEvent;

        // モデル
        申告書B_Model _model;

        // クローンデータ
        所得税申告書 _cloneData;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="view"></param>
        public BunriKazeiHaitouShotokuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IBunriKazeiHaitouShotokuView view)
        {
            // View設定
            this.View = view;

            // DI設定
            this._container = container;

            // 初期化処理
            this.Load();

            // 操作ログ記録イベント関連
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// SlidingBoard初期化処理
        /// </summary>
        private void Load()
        {
            // model取得
            所得税申告書_Model model = _container.Resolve<所得税申告書_Model>();
            // Instance is given the target model type, and its result is cast to 申告書B_Model; the
            // cast throws if Instance returns any other type.
            this._model = (Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model)model.Instance(typeof(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model));
            // Calculate only ever touches the object returned here; Save is the step that writes
            // into the container's instance.
            this._cloneData = this._model.CloneForDialog(_container.Resolve<所得税申告書_V2_0>());

            // バインドデータ設定
            this.BindData = this._cloneData.申告書B.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;
        }

        #endregion

        #region Method

        #region 保存処理

        /// <summary>
        /// Copies the edited section into the 所得税申告書_V2_0 resolved from the container and reruns
        /// SumUp on it. Nothing is validated here, and the method returns true in every case.
        /// </summary>
        public bool Save()
        {
            所得税申告書 dataModel = this._container.Resolve<所得税申告書_V2_0>();

            // バインドデータ設定
            dataModel.申告書B.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算 = this.BindData;

            // 更新
            this._model.SumUp(ref dataModel);

            return true;
        }

        #endregion 

        /// <summary>
        /// 再計算処理
        /// </summary>
        public void Calculate()
        {
            // バインドデータの変更をクローンデータに適用
            this._cloneData.申告書B.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算 = this.BindData;

            // 更新
            this._model.SumUp(ref this._cloneData);
        }
        /// <summary>
        /// ヘルプメニュー
        /// </summary>
        public void ShowHelp()
        {
            // The same topic ID drives both the help display and the operation log lookup below.
            HelpTopicID topicId = HelpTopicID.確定申告書B_分離課税の上場株式等の配当所得金額の計算;
            Library.ToolKit.HelpManager.Instance.ShowHelp(topicId);

            OpeLogHelp opeLogHelp = new OpeLogHelp();
            int opeid = opeLogHelp.GetOpeLogId(topicId);
            // An ID of 0 from GetOpeLogId means nothing is published for this topic. The event
            // field is assigned in the constructor after Load, and only this method uses it.
            if (0 != opeid)
            {
                WriteOperationLogEventArg WOLEveArg = new WriteOperationLogEventArg();
                WOLEveArg.Type = OperationLogType.Help;
                WOLEveArg.Id = opeid;
                _writeOperationLogEvent.Publish(WOLEveArg);
            }

        }

        #endregion

    }
}
