/*
 * Connects the print preview view to the rest of the application through the event aggregator. The
 * constructor subscribes to zoom, fit, data-update and help events, and caches other events so the
 * view can publish back-navigation, zoom-rate and view-restriction messages. The preview handlers
 * act on the control reached through Handler and do nothing while Handler is unset. Zoom requests
 * that arrive before the view has loaded are held by an InitialZoom instance and replayed when
 * OnViewLoaded is called. Entering or leaving the "Print" view re-resolves the print target, and
 * entering it also rebuilds the controls behind a progress dialog.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.UI;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using log4net;
using System.Reflection;
using System.Windows.Threading;
using System.Windows;
using Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Models;

namespace Obtato.Kaikei.Shotoku.UIModules.Print.View
{
    /// <summary>
    /// プレビュー画面の状態変化を制御するクラスです
    /// </summary>
    public class PrintViewPresenter : IPrintViewPresenter
    {
        /// <summary>
        /// イベント管理機構
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// コンテナ
        /// </summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// Set from outside the presenter; the fit, zoom and view-change handlers check it for null
        /// first, so they have no effect until it is assigned.
        /// </summary>
        public PrintSettingHandler Handler { get; set; }

        /// <summary>
        /// イベント管理機構
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        /// <summary>
        /// One instance for the presenter's lifetime, so once the first load has happened every
        /// later zoom request is applied at once.
        /// </summary>
        private InitialZoom initialZoom = new InitialZoom();

        //ビュー登録して使用するイベント
        SetZoomRateEvent zoomUpdate;
        PreviousViewEvent previouseView;
        ChangeViewControlEvent changeViewControlEvent;
        private readonly WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        public PrintViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
        {
            Container = container;
            _eventAggregator = eventAggregator;

            //ズーム変更イベントの登録
            EventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

            // As with the zoom subscription, true keeps a strong reference to the handler, and the
            // UI-thread option is needed because the handler touches the preview control and opens
            // a dialog.
            EventAggregator.GetEvent<UpdateDataEvent>().Subscribe(UpdateEventHandler, ThreadOption.UIThread, true);

            zoomUpdate = _eventAggregator.GetEvent<SetZoomRateEvent>();
            previouseView = _eventAggregator.GetEvent<PreviousViewEvent>();

            // The filter passes only help requests whose view name is exactly "Print"; requests
            // from other views never reach this handler.
            _eventAggregator.GetEvent<RequestHelpEvent>().Subscribe(
                RequestHelpEventHandler, ThreadOption.UIThread,
                true, name => name == "Print");

            //画面右クリックメニューのイベント
            _eventAggregator.GetEvent<FitZoomEvent>().Subscribe(FitZoomEventHandler ,true);

            changeViewControlEvent = _eventAggregator.GetEvent<ChangeViewControlEvent>();

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        /// <summary>
        /// ズーム用イベントハンドラ
        /// </summary>
        /// <param name="param"></param>
        private void FitZoomEventHandler(FitMode param)
        {
            // This subscription gives no thread option, so it runs on the publisher's thread; a
            // FitMode value not listed below falls through with no effect.
            if (Handler == null) return;
            switch (param)
            {
                case FitMode.FitToWidth:
                    Handler.PreviewControl.FitToWidth();
                    break;
                case FitMode.FitToHeight:
                    Handler.PreviewControl.FitToHeight();
                    break;
                case FitMode.FitToPage:
                    // Fitting the whole page is done by limiting the layout to one page across.
                    Handler.PreviewControl.FitToMaxPagesAcross(1);
                    break;
            }
        }

        /// <summary>
        /// ズーム用イベントハンドラ
        /// </summary>
        /// <param name="palam"></param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Before the view has loaded only the latest request is kept; for example, zooms of 75
            // then 150 sent before load leave the control at 150 once OnViewLoaded runs.
            initialZoom.DelayedExecute(
                () => {
                    // Rechecked inside the action because it may run later, when Handler or its
                    // preview control may have changed or still be null.
                    if (Handler != null && Handler.PreviewControl != null)
                    {
                        Handler.PreviewControl.Zoom = palam.Value;
                    }
                });
        }

        /// <summary>
        /// 印刷画面のsizeを変更した
        /// </summary>
        /// <param name="value"></param>
        /// <param name="flg"></param>
        public void PreviceZoomSizeChanged(double value, bool flg)
        {
            // Only a true flag broadcasts the new size as a zoom rate; with false the call does
            // nothing.
            if (flg)
            {
                this.zoomUpdate.Publish(value);
            }
        }

        /// <summary>
        /// 前の画面に戻る
        /// </summary>
        public void GotoPreviousView()
        {
            // Published with a null payload, so subscribers get no data with the request.
            this.previouseView.Publish(null);
        }

        /// <summary>
        /// 画面切り替え制限
        /// </summary>
        public void RestrictChangeView()
        {
            changeViewControlEvent.Publish(ChangeViewControl.Restrict);
        }

        /// <summary>
        /// 画面切り替え許可
        /// </summary>
        public void AllowChangeView()
        {
            changeViewControlEvent.Publish(ChangeViewControl.Allow);
        }
        #region UpdataViewイベントハンドラ
        /// <summary>
        /// UpdateViewハンドラー
        /// </summary>
        /// <param name="payload"></param>
        private void UpdateEventHandler(UpdateDataEventPayload payload)
        {
            // The view names are compared as exact strings; a payload in which neither NewView nor
            // OldView is "Print" is ignored.
            if (payload.NewView == "Print")
            {
                if (Handler != null)
                {
                    // Re-resolved from the container on each entry, so the handler works with
                    // whatever target is registered at that moment.
                    Handler.PrintTarget = Container.Resolve<IPrintTarget>();
                    // Queued on the dispatcher instead of run inline, so the view switch completes
                    // before the progress dialog opens; the dialog stays up while InitControls
                    // runs and is disposed by the using block.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        using (var dialog = new ProgressDialog())
                        {
                            dialog.Owner = Application.Current.MainWindow;
                            dialog.Show();
                            Handler.InitControls();
                            dialog.Close();
                        }
                    }));
                }
            }

            //印刷画面での設定を終了して別の画面に移動する場合はPrintObjを作り直す
            else if (payload.OldView == "Print")
            {
                // Reached only when the new view is not "Print", because the branch above handles
                // that case.
                if (Handler != null)
                {
                    Handler.PrintTarget = Container.Resolve<IPrintTarget>();
                    // サムネイルを非表示（待機中のカバー）
                    (Container.Resolve<IPrintView>() as PrintView).HideCover(Handler);
                }
            }
        }
        #endregion

        #region RequestHelpの実装
        /// <summary>
        /// RequestHelpイベントハンドラ
        /// </summary>
        /// <param name="viewName">画面名</param>
        private void RequestHelpEventHandler(string viewName)
        {
            // Each help request handled here opens the print-setup topic, whatever viewName holds.
            HelpTopicID topicID = HelpTopicID.PrintSetup;
            HelpManager.Instance.ShowHelp(topicID);

            //ログ書き込み
            int opeLogId = (new OpeLogHelp()).GetOpeLogId(topicID);
            // A zero ID skips logging, so the help is still shown but no operation-log event is
            // published.
            if (opeLogId != 0)
            {
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = opeLogId;
                _writeOperationLogEvent.Publish(arg);
            }
        }
        #endregion

        /// <summary>
        /// Releases any zoom that InitialZoom held back before the view was loaded.
        /// </summary>
        public void OnViewLoaded(object sender , EventArgs e)
        {
            initialZoom.OnViewLoaded(sender , e);
        }

        /// <summary>
        /// One-way gate: before load it stores a single pending action, and after load it runs each
        /// action immediately.
        /// </summary>
        private class InitialZoom
        {
            private bool _loaded;
            private Action _action;

            public void OnViewLoaded(object sender, EventArgs e)
            {
                _loaded = true;

                // The pending action runs once and is then cleared, so a repeated load call does
                // not apply it again.
                if (_action != null)
                {
                    _action();
                    _action = null;
                }
            }

            public void DelayedExecute(Action action)
            {
                if (_loaded)
                {
                    action();
                    return;
                }
                // Overwrites any earlier pending action, so only the most recent request is kept.
                _action = action;
            }
        }

        /// <summary>
        /// Publishes one print-type operation-log entry per ID, in sequence order; an empty
        /// sequence publishes nothing.
        /// </summary>
        public void WriteOpeLogPrint(IEnumerable<int> listId)
        {
            foreach (var id in listId)
            {
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Print;
                arg.Id = id;
                _writeOperationLogEvent.Publish(arg);
            }
        }

        /// <summary>
        /// ユーザーログ出力
        /// </summary>
        /// <param name="description"></param>
        public void UserLogPrint(string description)
        {
            // The current print target's screen name is used as the program name, which requires
            // the resolved target to implement IKaikeiPrintTarget.
            string programName = (Container.Resolve<IPrintTarget>() as IKaikeiPrintTarget).ScreenName;
            // The model is disposed right after the single Print call.
            using (var model = new UserLogModel())
            {
                model.Print(programName, description);
            }
        }
    }
}
