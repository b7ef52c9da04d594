/*
 * Drives screen changes over the event aggregator and tracks the current and previous screen in
 * static state. ShowView first publishes module-initializing events in an order that depends on
 * the target, deferring some with SynchronizationContext.Post. It then publishes ChangeViewEvent
 * with the presenter argument, and finally records the view and publishes its display name when
 * one exists. IsShinkokushoView reads that recorded state together with the IsNaviDetailVisible
 * flag. MessageLoopBlocker disables a window while it runs an action.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// 画面遷移関するユーティリティクラス
    /// </summary>
    public static class ViewUtil
    {
        /// <summary>
        /// 現在の画面名
        /// </summary>
        public static string CurrentView { get; private set; }
        /// <summary>
        /// 1つ前の画面名
        /// </summary>
        public static string PreviousView { get; private set; }

        /// <summary>
        /// 次の画面を表示
        /// </summary>
        /// <param name="viewName">画面名</param>
        /// <param name="nextPresenterArg">次の画面へ渡すプレゼンタアーギュメント</param>
        /// <param name="eventAggregator">イベントエグリゲータ</param>
        public static void ShowView<TNextPresenterArg>(string viewName, TNextPresenterArg nextPresenterArg, IEventAggregator eventAggregator)
        {
            // (ポータルまたはメイン画面)
            if (viewName == ViewNames.PortalView ||
                viewName == ViewNames.NenchoMainFrameView)
            {
                // 印刷フレームプレゼンター初期化
                eventAggregator.GetEvent<PrintFrameModuleInitializingEvent>().Publish(0);

                // 従業員プレゼンター初期化
                eventAggregator.GetEvent<EmployeeModuleInitializingEvent>().Publish(0);

                // メインフレームプレゼンター初期化
                eventAggregator.GetEvent<NenchoMainFrameModuleInitializingEvent>().Publish(0);

                // 申告書作成プレゼンター初期化
                SynchronizationContext.Current.Post(obj =>
                {
                    // Post queues this work instead of running it now, so report-module
                    // initialization comes after the synchronous publishes above; ExecuteAction
                    // wraps it.
                    ExecuteAction(() =>
                    {
                        eventAggregator.GetEvent<ShinkokushoModuleInitializingEvent>().Publish(0);
                    });
                }, null);
            }
            else if (viewName == ViewNames.NenchoMeisaiIchiranView || viewName == ViewNames.ShinkokushoView)
            {
                // 印刷フレームプレゼンター初期化
                eventAggregator.GetEvent<PrintFrameModuleInitializingEvent>().Publish(0);

                // 申告書作成プレゼンター初期化
                eventAggregator.GetEvent<ShinkokushoModuleInitializingEvent>().Publish(0);

                // 従業員プレゼンター初期化
                SynchronizationContext.Current.Post(obj =>
                {
                    // For these two targets the order flips: the print frame and report modules
                    // start at once, while employee and main-frame initialization are posted, in
                    // that order, as separate queued items.
                    ExecuteAction(() =>
                    {
                        eventAggregator.GetEvent<EmployeeModuleInitializingEvent>().Publish(0);
                    });
                }, null);

                // メインフレームプレゼンター初期化
                SynchronizationContext.Current.Post(obj =>
                {
                    ExecuteAction(() =>
                    {
                        eventAggregator.GetEvent<NenchoMainFrameModuleInitializingEvent>().Publish(0);
                    });
                }, null);
            }

            // 画面遷移
            var eventArgs = new ChangeViewEventArg<TNextPresenterArg>() { ViewName = viewName, PresenterArg = nextPresenterArg };
            // This publish happens for every viewName, including names that match neither branch
            // above and so get no module initialization.
            eventAggregator.GetEvent<ChangeViewEvent<TNextPresenterArg>>().Publish(eventArgs);

            // 画面遷移メッセージ
            var strInView = ViewNames.GetViewNameString(viewName);
            // Only names found in ViewNameDictionary update the tracked views. Example:
            // ShinkokushoView is not in it, so showing it leaves CurrentView unchanged and
            // publishes no string event, while FuyokojoView yields its display name.
            if (!string.IsNullOrEmpty(strInView))
            {
                // PreviousView takes the old value first: going from FuyokojoView to
                // HokenryoKojoView leaves PreviousView = FuyokojoView and CurrentView =
                // HokenryoKojoView.
                PreviousView = CurrentView;
                CurrentView = viewName;

                var changeViewEventArgs = new ChangeViewEventArg<string>() { ViewName = viewName, PresenterArg = strInView };
                eventAggregator.GetEvent<ChangeViewEvent<string>>().Publish(changeViewEventArgs);
            }
        }

        /// <summary>
        /// 指定された Action に例外発生時の処理を追加した Action を実行する。
        /// </summary>
        /// <param name="action">実行する Action</param>
        private static void ExecuteAction(Action action)
        {
            // Exceptions from the deferred actions are caught here and passed as the argument to a
            // dispatcher callback, which rethrows them through the application dispatcher at Send
            // priority.
            try
            {
                // 処理実行
                action();
            }
            catch (Exception ex)
            {
                // 発生した例外をメインスレッドで発生させる
                Application.Current.Dispatcher
                    .Invoke(DispatcherPriority.Send, new DispatcherOperationCallback(exObj =>
                        {
                            throw (Exception)exObj;
                        }
                    ), ex);
            }
        }

        /// <summary>
        /// 表示中の画面が申告書画面であれば、Trueを返します。
        /// </summary>
        /// <returns>表示中のビューが、申告書画面であればTrue。</returns>
        public static bool IsShinkokushoView()
        {
            // Uses the recorded CurrentView and honours IsNaviDetailVisible, so it returns false
            // while the navigation detail is shown.
            return IsShinkokushoView(CurrentView, false);
        }

        /// <summary>
        /// Shared flag read by IsShinkokushoView; while it is true, every check made without
        /// ignoreNaviDetail returns false.
        /// </summary>
        public static bool IsNaviDetailVisible;

        /// <summary>
        /// 指定した名前の画面が申告書画面であればTrueを返します。
        /// </summary>
        /// <param name="viewName">判定する画面名</param>
        /// <param name="ignoreNaviDetail">ナビケーションの詳細表示状態を無視して判定</param>
        /// <returns>申告書画面であればTrue。</returns>
        public static bool IsShinkokushoView(string viewName, bool ignoreNaviDetail = false)
        {
            // ナビケーションの詳細表示中は、現在表示されている申告書ではないものと扱う。
            if (!ignoreNaviDetail)
            {
                if (IsNaviDetailVisible)
                {
                    return false;
                }
            }

            // Six report views plus EmployeeNotSelectedView count here; list and print views such
            // as NenchoMeisaiIchiranView or GensenChosyuhyoView return false.
            return viewName == ViewNames.FuyokojoView
                || viewName == ViewNames.HokenryoKojoView
                || viewName == ViewNames.KihaishoKojoView
                || viewName == ViewNames.JutakuLoanView
                || viewName == ViewNames.ZenshokuView
                || viewName == ViewNames.NenchoMeisaiKojinView
                || viewName == ViewNames.EmployeeNotSelectedView;
        }


        /// <summary>
        ///  Window処理のブロック用
        /// </summary>
        /// <param name="target">ブロックするウィンドウ</param>
        /// <param name="doEventsAct">ブロック中に実行する処理</param>
        public static void MessageLoopBlocker(this Window target, System.Action doEventsAct)
        {
            //自分の処理をブロック
            target.IsEnabled = false;
            // The finally block re-enables and activates the window even when doEventsAct throws,
            // and the exception still propagates to the caller.
            try
            {
                //イベント処理
                doEventsAct();
            }
            finally
            {
                //処理可能にする
                target.IsEnabled = true;

                //ウィンドウアクティブ化
                target.Activate();
            }
        }
    }
}
