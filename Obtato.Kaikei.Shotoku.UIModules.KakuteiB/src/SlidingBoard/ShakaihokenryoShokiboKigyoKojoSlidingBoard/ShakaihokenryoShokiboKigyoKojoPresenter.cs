/*
 * Backs the slide board for the social insurance and small-business mutual aid deduction by
 * holding the two form-B sections it edits and writing them back on save. The constructor takes
 * the tax return resolved from the Unity container through a Clone() call. It fills in an empty
 * section with 提出省略 = true wherever one is missing, keeps both section objects, and builds the
 * view model from them. Save later attaches those same objects to the container's current return
 * and has the form-B model recalculate totals. ShowHelp opens the help topic and publishes an
 * operation-log event when the topic maps to a log id.
 */
using System;
using System.Diagnostics.Contracts;
using System.Windows;
using BaseClass.ActionLog;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.ListControl;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Model;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard.Model;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;


namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// 社会保険料・小規模企業共済等掛金の控除額
    /// Presenter
    /// </summary>
    public class ShakaihokenryoShokiboKigyoKojoPresenter :
        IShakaihokenryoShokiboKigyoKojoPresenter,
        IBasePresenter
    {
        #region メンバ変数

        /// <summary>
        /// DIコンテナ
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// 操作ログ出力
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// 元社会保険料情報
        /// </summary>
        private Data.社会保険料情報 _originalData_保険;

        /// <summary>
        /// 元小規模企業共済情報
        /// </summary>
        private Data.小規模企業共済情報 _originalData_共済;

        #endregion

        /// <summary>
        /// Viewerを取得する
        /// </summary>
        public IBaseView View { get; private set; }

        /// <summary>
        /// ViewModelを取得する
        /// </summary>
        public ShakaihokenryoShokiboKigyoKojoViewModel ViewModel { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">UnityContainer</param>
        /// <param name="eventAggregator"></param>
        /// <param name="view"></param>
        public ShakaihokenryoShokiboKigyoKojoPresenter(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IShakaihokenryoShokiboKigyoKojoView view)
        {
            View = view;
            _container = container;

            // Oldデータを取得し、コピーを保存する。
            var data = (所得税申告書)container.Resolve<所得税申告書_V2_0>().Clone();
            // AsV100 gives the version-1.0 view of form B; both sections are read through it and,
            // if missing, created through it.
            var v1 = data.申告書B.AsV100();

            // 保険
            if (v1.社会保険料情報 == null)
            {
                // A missing section becomes a new one flagged as submission omitted, so the view
                // model is built from non-null sections.
                v1.社会保険料情報 = new 社会保険料情報
                {
                    提出省略 = true,
                };
            }
            // The kept reference is the same object handed to the view model, and Save writes this
            // object back rather than reading the section again.
            _originalData_保険 = v1.社会保険料情報;

            // 共済
            if (v1.小規模企業共済情報 == null)
            {
                v1.小規模企業共済情報 = new 小規模企業共済情報
                {
                    提出省略 = true,
                };
            }
            _originalData_共済 = v1.小規模企業共済情報;
            
            // Bのクローンで新しいViewModelを作る
            ViewModel = new ShakaihokenryoShokiboKigyoKojoViewModel(
                _originalData_保険, _originalData_共済);

            // 操作ログ出力
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // This runs before the sections are attached below, so whatever ApplyChanges does to
            // the view model's state happens ahead of the recalculation.
            ViewModel.ApplyChanges();

            // 全体を保存し、計算させる。
            var data = _container.Resolve<所得税申告書_V2_0>();
            // The container's return is resolved again here instead of reusing the cloned object
            // from the constructor, and the held sections replace whatever it has.
            var v1 = data.申告書B.AsV100();
            v1.社会保険料情報 = _originalData_保険;
            v1.小規模企業共済情報 = _originalData_共済;
            // SumUp takes the return by ref, so it is passed through a local typed as the base
            // 所得税申告書.
            所得税申告書 target = data;
            ((申告書B_Model)_container.Resolve<所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref target);
        }

        // ヘルプ呼出し
        public void ShowHelp()
        {
            // 呼び出しと操作ログ登録
            Obtato.Kaikei.Shotoku.Library.ToolKit.HelpTopicID helpTopicID = HelpTopicID.確定申告書B_社会保険料小規模企業共済等掛金の控除額;
            HelpManager.Instance.ShowHelp(helpTopicID);

            // A zero id means the topic has no operation-log mapping, and then nothing is
            // published.
            int id = new OpeLogHelp().GetOpeLogId(helpTopicID);
            if (id != 0)
            {
                var arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = id;
                _writeOperationLogEvent.Publish(arg);
            }
        }
    }
}
