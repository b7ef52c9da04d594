/*
 * Base presenter tying a report view's controls to a tax-return model. The constructor resolves
 * the model and a 所得税申告書_V2_0 document from the Unity container, passes the document to
 * SetBindData and hooks OnPropertyChanged on each modifiable control. A control change pulls
 * values back with GetBindData, recalculates through SumUp and writes them again, with handlers
 * detached meanwhile. Save, update and help requests come through the event aggregator and act
 * only when their view name equals this class's name minus ViewPresenter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    public abstract class ViewPresenter<Tdata, Tmodel, Tview>
        where Tmodel : IShinkokuModel
        where Tview : I_View
    {
        protected IUnityContainer _container;
        protected IEventAggregator _eventAggregator;
        /// <summary>
        /// Obtained from shotokuModel.Instance(typeof(Tmodel)); when it is null, recalculation,
        /// save and update all skip their work.
        /// </summary>
        private IShinkokuModel _model;
        protected I_View _view;
        private ShowInfoEvent _showInfoEvent;

        private WriteOperationLogEvent _writeOperationLogEvent;

        /// <summary>
        /// AddEventHandler and RemoveEventHandler pass clones of this one delegate; a clone equals
        /// the original by target and method, so -= removes what += added.
        /// </summary>
        private PropertyChangedEventHandler eventHandler;

        protected abstract void SetBindData(ref 所得税申告書 data);
        protected abstract void GetBindData(ref 所得税申告書 data);

        protected abstract void ForEachModifiableControl(Action<INotifyPropertyChanged> action);

        public Tdata BindData { get; protected set; }
        private Tdata CloneData { get; set; }

        /// <summary>
        /// For these views UpdateDataEventHandler raises the reload flag during SumUpExternal, so
        /// OnPropertyChanged skips recalculation meanwhile.
        /// </summary>
        private static readonly string[] _fuhyoViewNames = new string[] { "ShinkokuJoto", "ShinkokuFuhyo", "ShinkokuJotoShotoku", "ShinkokuSakimonoMeisai", "ShinkokuSakimonoFuhyo" };

        public ViewPresenter(IUnityContainer container,
                             IEventAggregator eventAggregator)
        {
            _container = container;
            所得税申告書_Model shotokuModel = _container.Resolve<所得税申告書_Model>();
            所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();

            // イベントハンドラ初期化
            eventHandler += new PropertyChangedEventHandler(OnPropertyChanged);

            // Viewに渡すデータと、Modelで使用するデータは参照渡しにしておく．
            _model = shotokuModel.Instance(typeof(Tmodel));
            SetBindData(ref data);

            // 初期化が終わったら、イベントハンドラを追加登録します。
            AddEventHandler();

            // イベントの設定
            _eventAggregator = eventAggregator;
            // Each subscription passes true to keep a strong reference, so the aggregator holds
            // this presenter reachable.
            _eventAggregator.GetEvent<SaveDataEvent>().Subscribe(SaveDataEventHandler, ThreadOption.UIThread, true);
            _eventAggregator.GetEvent<UpdateDataEvent>().Subscribe(UpdateDataEventHandler, ThreadOption.UIThread, true);
            // The filter delivers help requests only when the name equals GetClassPrefix(), e.g.
            // "ShinkokuJoto" for ShinkokuJotoViewPresenter.
            _eventAggregator.GetEvent<RequestHelpEvent>().Subscribe(RequestHelpEventHandler,
                                                                    ThreadOption.UIThread,
                                                                    true,
                                                                    name => name == GetClassPrefix());

            // 値変更のお知らせContorllerです。
            _showInfoEvent = _eventAggregator.GetEvent<ShowInfoEvent>();
            _showInfoEvent.Publish(ShowInfoState.Open);

            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();

            Remover.List.Add(Dispose);
        }

        /// <summary>
        /// Must run before any help request, because RequestHelpEventHandler dereferences _view;
        /// Dispose tolerates a null view.
        /// </summary>
        public void Initialize(Tview view)
        {
            this._view = view;
        }

        private void AddEventHandler()
        {
            this.ForEachModifiableControl(control => control.PropertyChanged += (PropertyChangedEventHandler)this.eventHandler.Clone());
        }

        private void RemoveEventHandler()
        {
            this.ForEachModifiableControl(control => control.PropertyChanged -= (PropertyChangedEventHandler)this.eventHandler.Clone());
        }

        /****************************************
         * EventAggregration 受信部
         * ************************************** */
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag must be the boolean true; a missing key or any other value lets
            // recalculation proceed.
            if (Application.Current != null && true.Equals(Application.Current.Properties["ChohyoDataReloadingInProgress"]))
            {
                // 帳票データ再取得中は再計算しない
                return;
            }

            if (_model != null)
            {
                // Handlers come off first so that any PropertyChanged raised while SetBindData
                // writes values back does not re-enter this method.
                RemoveEventHandler();

                // The order is: a document from the container, filled from the view by
                // GetBindData, recalculated by SumUp, then written back by SetBindData.
                所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
                this.GetBindData(ref data);
                _model.SumUp(ref data);

                SetBindData(ref data);
                AddEventHandler();

                // InCloseProcess is a named bool registration; the notice is kept on only while no
                // close is in progress.
                if (_container.Resolve<bool>("InCloseProcess") == false)
                {
                    _showInfoEvent.Publish(ShowInfoState.StayOn);
                }
            }
        }

        // 上書き保存
        private void SaveDataEventHandler(string viewName)
        {
            // Only the presenter whose prefix matches saves, e.g. "ShinkokuFuhyo" reaches
            // ShinkokuFuhyoViewPresenter alone.
            if (_model != null && viewName == GetClassPrefix())
            {
                Save();
            }
        }

        private void Save()
        {
            try
            {
                // Any failure while saving is shown to the user, so a failed save is not taken for
                // a successful one.
                所得税申告書_Model shotokuModel = _container.Resolve<所得税申告書_Model>();
                所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();
                this.GetBindData(ref data);
                shotokuModel.SaveData(data);
            }
            catch (Exception ex)
            {
                ShowSaveError(ex);
            }
        }

        // The message box is shown from a method of its own, so a save that succeeds does not load
        // the WPF assemblies.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ShowSaveError(Exception ex)
        {
            MessageBox.Show(ex.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
        }



        // 公表情報画面・データ取込/出力画面 からデータを更新
        private void UpdateDataEventHandler(UpdateDataEventPayload payload)
        {
            var newView = payload.NewView;

            if (_model != null && newView == this.GetClassPrefix() && newView != "Print")
            {
                // フラグを保存しておく。再帰呼出しで帳票画面のデータ取得を行った場合、
                // フラグ異常を防ぐために。
                var flag = Application.Current.Properties["ChohyoDataReloadingInProgress"];

                // 付表1～5は更新対象外のため、ChohyoDataReloadingInProgressフラグをON
                if (_fuhyoViewNames.Contains(newView))
                {
                    Application.Current.Properties["ChohyoDataReloadingInProgress"] = true;
                }

                try
                {
                    所得税申告書 data = _container.Resolve<所得税申告書_V2_0>();

                    // Controls are detached while SumUpExternal refreshes the data, so those
                    // changes trigger no recalculation.
                    RemoveEventHandler();
                    _model.SumUpExternal(ref data);
                    AddEventHandler();

                    _showInfoEvent.Publish(ShowInfoState.Open);
                }
                finally
                {
                    // The saved value is restored even if SumUpExternal throws, so the fuhyo views
                    // leave the flag as they found it.
                    Application.Current.Properties["ChohyoDataReloadingInProgress"] = flag;
                }
            }
        }

        // ヘルプ表示イベン
        protected virtual void RequestHelpEventHandler(string viewName)
        {
            var selectTabItem = _view.SelectedTabItem;

            // Always opens the general 所得税確定申告 topic; the selected tab and the viewName argument do not
            // affect which topic is shown.
            var id = HelpTopicID.所得税確定申告;
            HelpManager.Instance.ShowHelp(id);

            // The log event is published only when the topic has a non-zero log id.
            var openLogId = new OpeLogHelp().GetOpeLogId(id);
            if (openLogId != 0)
            {
                var eventArg = new WriteOperationLogEventArg
                {
                    Type = OperationLogType.Help,
                    Id = openLogId
                };
                _writeOperationLogEvent.Publish(eventArg);
            }

        }

        private string GetClassPrefix()
        {
            // GetType gives the concrete derived type, and Replace removes every "ViewPresenter"
            // occurrence, e.g. ShinkokuJotoViewPresenter gives ShinkokuJoto.
            string className = this.GetType().Name;
            return className.Replace("ViewPresenter", "");
        }

        /// <summary>
        /// 自分自身が保持している全リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            // Only a view that is a DependencyObject is cleaned; bindings are removed before its
            // children are detached.
            DependencyObject view = _view as DependencyObject;

            if (view != null)
            {
                // 自身のViewと、子のViewに張り付けられているすべてのBindingを削除
                VisualUtility.RemoveChildsBindings<DependencyObject>(view);

                // 参照を持っている子のViewをすべて削除
                VisualUtility.RemoveChildren(view);
            }
        }
    }
}
