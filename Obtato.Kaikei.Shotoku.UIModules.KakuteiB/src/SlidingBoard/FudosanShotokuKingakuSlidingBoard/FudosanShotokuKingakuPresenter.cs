/*
 * Runs the board that carries 不動産所得 (real-estate income) into the return. The constructor's Load
 * resolves the 申告書B model, takes a working document from CloneForDialog and binds its 不動産所得
 * section as BindData. Calculate writes BindData into that working document and runs SumUp there,
 * so the board can show totals. Save writes BindData into the 所得税申告書_V2_0 that the container
 * resolves and runs SumUp on that instead. ShowHelp is virtual, so a subclass may replace how help
 * is shown and logged.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.IO.Serialization;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.IO.Xml;
using Obtato.Kaikei.Shotoku.Properties;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.IO.Zip;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.FudosanShotokuKingakuSlidingBoard
{
    /// <summary>
    /// ダイアログ「不動産所得の金額を確定申告書に転記する」のPresenterクラス
    /// </summary>
    public class FudosanShotokuKingakuPresenter : IFudosanShotokuKingakuPresenter
    {
        /// <summary>
        /// データコンテナー。
        /// </summary>
        IUnityContainer _container;

        /// <summary>
        /// 申告書Bのモデル。
        /// </summary>
        申告書B_Model _model;

        /// <summary>
        /// データのコピー
        /// </summary>
        所得税申告書 _cloneData;

        /// <summary>
        ///  操作ログイベント
        /// </summary>
        WriteOperationLogEvent _writeOperationLogEvent;


        /// <summary>
        /// ビュー
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// Viewにバインドするデータ
        /// </summary>
        public 申告書B_ダイアログ不動産所得 BindData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public FudosanShotokuKingakuPresenter(IUnityContainer container, IEventAggregator eventAggregator, IFudosanShotokuKingakuView view)
        {
            View = view;
            // Load relies on _container, so this assignment must come first.
            _container = container;
            Load();
            // Only ShowHelp uses this event; it is ready as soon as construction ends.
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 保存（親ダイアログ「所得税及び復興特別所得税の申告書」の保存ボタンを押した時に呼ばれる）
        /// </summary>
        public bool Save()
        {
            所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
            // The bound section object itself is attached to the resolved document, so edits made
            // through the view are what SumUp sees.
            data.申告書B.申告書B_ダイアログ.不動産所得 = BindData;
            _model.SumUp(ref data);
            // SumUp's outcome is not inspected; true is returned unless an exception escapes.
            return true;
        }


        /// <summary>
        /// 計算（スライディングボード内のみ）
        /// ※ダイアログの「計算(_F9)」ボタンから呼ばれるのでPresenter側で処理する
        /// </summary>
        public void Calculate()
        {
            // Re-attaching guards against BindData having been replaced through its public setter
            // since Load.
            _cloneData.申告書B.申告書B_ダイアログ.不動産所得 = BindData;
            _model.SumUp(ref _cloneData);
        }

        /// <summary>
        /// 不動産所得金額用データを読み込む
        /// </summary>
        private void Load()
        {
            所得税申告書_Model model = _container.Resolve<所得税申告書_Model>();
            _model = (申告書B_Model)model.Instance(typeof(申告書B_Model));
            // This document is the only one Calculate changes; Save works on a separately resolved
            // one.
            _cloneData = _model.CloneForDialog((_container.Resolve<所得税申告書_V2_0>()));
            BindData = _cloneData.申告書B.申告書B_ダイアログ.不動産所得;
        }

        /// <summary>
        /// 不動産所得金額のスライディングボードのヘルプの表示を行う
        /// </summary>
        public virtual void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_不動産所得の金額;
            HelpManager.Instance.ShowHelp(topicId);

            var help = new OpeLogHelp();
            var logId = help.GetOpeLogId(topicId);
            // Zero means the topic has no log id, so nothing is published.
            if (logId != 0)
            {
                var obj = new WriteOperationLogEventArg();
                obj.Type = OperationLogType.Help;            // ヘルプの表示
                obj.Id = logId;                              // ヘルプのID
                _writeOperationLogEvent.Publish(obj);
            }
        }
    }
}
