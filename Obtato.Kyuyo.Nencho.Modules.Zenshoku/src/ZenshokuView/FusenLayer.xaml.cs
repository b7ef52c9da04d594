/*
 * Code-behind for the fusen layer. BindData points the data context and fusenControl at the
 * model's FusenModel and forwards the control's update notifications to the event aggregator as
 * FusenItemDeletedEvent. BindData must run before any notification arrives, because the handler
 * reads _eventAggregator.
 */
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.MainWindowLib.UserControls;

namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView
{
    /// <summary>
    /// FusenLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FusenLayer
    {
        #region private変数
        /// <summary>イベントアグリゲーター</summary>
        private IEventAggregator _eventAggregator;
        #endregion

        #region "public"メソッド

        /// <summary>コンストラクタ</summary>
        public FusenLayer()
        {
            InitializeComponent();
        }

        /// <summary>画面にデータをバインドする</summary>
        /// <param name="model">前職モデル</param>
        /// <param name="eventAggregator">イベントアグリゲーター</param>
        public void BindData(ZenshokuModel model, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            DataContext = model.FusenModel;
            fusenControl.FusenModel = model.FusenModel;
            // Removing the handler before adding it keeps exactly one subscription when BindData
            // runs again on each load, so one update does not publish the event several times.
            fusenControl.OnFusenItemUpdated -= fusenControl_OnFusenItemDeleted;
            fusenControl.OnFusenItemUpdated += fusenControl_OnFusenItemDeleted;
        }

        #endregion

        /// <summary>付箋アイテムが削除された場合の処理</summary>
        private void fusenControl_OnFusenItemDeleted()
        {
            // Runs on OnFusenItemUpdated, so any update reported by the control publishes
            // FusenItemDeletedEvent with payload 0.
            _eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
        }

        /// <summary>新規付箋を追加する</summary>
        internal void AddNewUserFusen()
        {
            // Reached from the presenter through ZenshokuView.AddNewUserFusen.
            fusenControl.AddNewFusen();
        }
    }
}
