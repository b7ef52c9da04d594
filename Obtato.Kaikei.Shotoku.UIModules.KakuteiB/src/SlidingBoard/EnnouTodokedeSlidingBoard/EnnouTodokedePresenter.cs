/*
 * Runs the 延納の届出 (deferred-payment notice) board. The constructor's Load resolves the 申告書B model
 * and a working document from CloneForDialog. It then exposes that document's 延納届出 section as
 * BindData for the view. Calculate writes BindData back into the working document and runs SumUp
 * there, for display inside the board. Save puts BindData into the container's 所得税申告書_V2_0 and
 * runs SumUp on that instead. ShowHelp opens the help topic and publishes a log event when the
 * topic has a log id.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.IO.Serialization;
using Obtato.Kaikei.Shotoku.IO.Xml;
using Obtato.Kaikei.Shotoku.IO.Zip;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Properties;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.EnnouTodokedeSlidingBoard
{
    /// <summary>
    /// ダイアログ「延納の届出」のPresenterクラス
    /// </summary>
    public class EnnouTodokedePresenter : IEnnouTodokedePresenter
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
        public 申告書B_ダイアログ延納届出 BindData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        public EnnouTodokedePresenter(IUnityContainer container, IEventAggregator eventAggregator, IEnnouTodokedeView view)
        {
            View = view;
            // _container has to be set before Load runs, because Load resolves both the model and
            // the document through it.
            _container = container;
            Load();
            // This is fetched after Load, and only ShowHelp uses it.
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 保存（親ダイアログ「所得税及び復興特別所得税の申告書」の保存ボタンを押した時に呼ばれる）
        /// </summary>
        public bool Save()
        {
            所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
            // This assigns a reference: the section edited in the board becomes part of the
            // resolved document, and no values are copied.
            data.申告書B.申告書B_ダイアログ.延納届出 = BindData;
            _model.SumUp(ref data);
            // Nothing from SumUp is checked, so the method returns true whenever it finishes
            // without an exception.
            return true;
        }


        /// <summary>
        /// 計算（スライディングボード内のみ）
        /// ※ダイアログの「計算(_F9)」ボタンから呼ばれるのでPresenter側で処理する
        /// </summary>
        public void Calculate()
        {
            // Reassigning keeps _cloneData in step with BindData even if the public setter
            // replaced BindData after Load.
            _cloneData.申告書B.申告書B_ダイアログ.延納届出 = BindData;
            _model.SumUp(ref _cloneData);
        }

        /// <summary>
        /// 延納届出用データを読み込む
        /// </summary>
        private void Load()
        {
            所得税申告書_Model model = _container.Resolve<所得税申告書_Model>();
            _model = (申告書B_Model)model.Instance(typeof(申告書B_Model));
            // Calculate only ever recalculates this working document, never the one Save writes
            // to.
            _cloneData = _model.CloneForDialog((_container.Resolve<所得税申告書_V2_0>()));
            BindData = _cloneData.申告書B.申告書B_ダイアログ.延納届出;
        }

        /// <summary>
        /// 延納の届出のスライディングボードのヘルプの表示を行う
        /// </summary>
        public void ShowHelp()
        {
            var topicId = HelpTopicID.確定申告書B_延納の届出;
            HelpManager.Instance.ShowHelp(topicId);

            var help = new OpeLogHelp();
            var logId = help.GetOpeLogId(topicId);
            // A log id of zero skips the log event; the help window has already been shown either
            // way.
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
