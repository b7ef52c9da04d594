/*
 * Thin code-behind that forwards presenter requests to the inner data grid layer and exposes the
 * sort/filter bar. The constructor links the presenter to the grid layer and hooks Loaded, so
 * presenter.ViewLoaded runs each time the element loads. BindData gives the view, the grid layer
 * and the toolbar presenter's model the same view model. Overrides direct scaling to the grid
 * layer, turn off mouse-wheel scaling and disable scrollbars.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using System.Windows.Markup;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView
{
	/// <summary>
	/// NenchoMeisaiIchiranView.xaml の相互作用ロジック
	/// </summary>
    public partial class NenchoMeisaiIchiranView : KyuyoViewBase, INenchoMeisaiIchiranView
	{
        #region ビュー設定

        /// <summary>
        /// プレゼンター
        /// </summary>
        private NenchoMeisaiIchiranPresenter _presenter;
        
        /// <summary>
        /// Viewの背景としてDateGridLayerをセットするために必要
        /// </summary>
        public override System.Windows.FrameworkElement ScaleUpDownTarget
        {
            get
            {
                // Scaling is applied to the grid layer rather than to the whole view.
                return this._dataGridLayer;
            }
        }

        /// <summary>
        /// ウインドウサイズに合わせて、レイアウトサイズを調整するかどうか。
        /// 年調メインフレームを使用しているので、この設定は行なわない（処理不要で機能しない）。
        /// </summary>
        public override bool IsEnableMouseWheelScaleUpDown
        {
            get
            {
                // Returning false turns off mouse-wheel scaling for this view.
                return false;
            }
        }

        /// <summary>
        /// スクロールバーの表示状態設定。
        /// このViewではスクロールバーを表示しない
        /// </summary>
        public override ScrollBarVisibility ScrollBarVisibility
        {
            get
            {
                // Scrollbars stay disabled for this view whatever the content size.
                return ScrollBarVisibility.Disabled;
            }
        }

        /// <summary>
        /// Reads and writes the popup held by the grid layer; the presenter opens and closes it
        /// through IsOpen.
        /// </summary>
        public Popup FusenSetsumei
        {
            get { return _dataGridLayer.fusenSetsumei; }
            set { _dataGridLayer.fusenSetsumei = value; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presenter"></param>
        public NenchoMeisaiIchiranView(NenchoMeisaiIchiranPresenter presenter)
            : base(presenter)
        {
            // InitializeComponent must run first, because _dataGridLayer is a XAML-created field
            // that is null before it.
            this.InitializeComponent();

            this._presenter = presenter;

            // The grid layer gets the same presenter that this view holds.
            this._dataGridLayer.Presenter = this._presenter;

            // View.Loadedで処理をする
            this.Loaded += NenchoMeisaiIchiranView_Loaded;


        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Viewにデータをバインドする
        /// </summary>
        public void BindData()
        {
            // The view's DataContext and the grid layer are bound to the same view model instance.
            this.DataContext = this._presenter.NenchoMeisaiIchiranViewModel;
            this._dataGridLayer.BindData(_presenter.NenchoMeisaiIchiranViewModel);

            //メインフレーム側にもビューモデルを連携
            var scrView = this._presenter.Container.Resolve<ShinkokushoToolBarPresenter>();
            // The cast is a direct one, so it throws if the view model does not implement
            // INenchoMeisaiIchiranToolbarModel.
            scrView.ShinkokushoToolBarModel.NenchoMeisaiIchiranToolbarModel
                = (INenchoMeisaiIchiranToolbarModel)this._presenter.NenchoMeisaiIchiranViewModel;
        }

        /// <summary>
        /// フィールドの型情報を設定します。
        /// </summary>
        public void SetFieldLayouts()
        {
            this._dataGridLayer.SetFieldLayouts();
        }

        /// <summary>
        /// Viewのロードが完了したときに行われる処理
        /// </summary>
        private void NenchoMeisaiIchiranView_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once, so ViewLoaded can also run more than once; the
            // remove-then-add wiring in the presenter keeps that from duplicating handlers.
            this._presenter.ViewLoaded();
        }

        /// <summary>
        /// 対象のRecordListをモデル変更通知を行う
        /// </summary>
        public void ReloadVisibleRecords()
        {
            // Forwards to the grid layer, which does the re-notification of the records in view.
            this._dataGridLayer.ReloadVisibleRecords();
        }

        /// <summary>
        /// Viewに画面に表示しているレコードに対して、モデル変更通知を再度させるように
        /// 変更通知を行う
        /// </summary>
        public void ResendNotifyPropetyChangedForVisibleRecords()
        {
            // Only the records on screen are re-notified, which keeps label updates from touching
            // the whole data source.
            this._dataGridLayer.ResendNotifyPropetyChangedForVisibleRecords();

        }

        /// <summary>
        /// アクティブなセルがあれば非アクティブにする
        /// </summary>
        public void SetCurrentCellNonActive()
        {
            // Delegates to the grid layer, which owns the current cell.
            this._dataGridLayer.SetCurrentCellNonActive();
        }

        #region EmployeeSortFilterBar
        /// <summary>
        /// EmployeeSortFilterBarViewを返す
        /// </summary>
        /// <returns></returns>
        public Obtato.Kyuyo.Nencho.Modules.Employee.View.IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            // Returns the bar instance defined in XAML, the same one the presenter initializes and
            // subscribes to.
            return this._sortFilterBar;      
        }
        #endregion
        #endregion
	}
}
