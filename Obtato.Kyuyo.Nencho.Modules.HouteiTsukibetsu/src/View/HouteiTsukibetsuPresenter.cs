/*
 * Runs the monthly breakdown dialog. The presenter creates one model collection and keeps it for
 * its lifetime. ShowDialog binds that collection to a new view each time, and the view's total
 * button calls DoTotalize, which fills the collection from the container's IKyuyoService.
 * Container is exposed so the view can register this presenter and resolve the print command.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.View
{
    /// <summary>
    /// HouteiTsukibetsuプレゼンター。
    /// </summary>
    public class HouteiTsukibetsuPresenter
    {
        #region フィールド

        /// <summary>Unityコンテナ</summary>
        private IUnityContainer _localContainer;

        /// <summary>ビュー</summary>
        private HouteiTsukibetsuView _view;

        /// <summary>モデル</summary>
        private HouteiTsukibetsuModelCollection _modelCollection;

        #endregion

        #region コンストラクタ

        /// -------------------------------------------------
        /// <summary>
        ///     指定した引数で、HouteiTsukibetsuインスタンスを初期化します。(2009/01/15) </summary>
        /// <param name="container">
        ///     Unityコンテナ</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        public HouteiTsukibetsuPresenter(IUnityContainer container)
        {
            this._localContainer = container;
            // The same collection object is bound to every view this presenter opens and is
            // refilled in place by each total.
            this._modelCollection = new HouteiTsukibetsuModelCollection();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Unityコンテナ
        /// </summary>
        public IUnityContainer Container
        {
            get
            {
                return _localContainer;
            }
        }

        /// <summary>
        /// ビューのデータモデル
        /// </summary>
        public HouteiTsukibetsuModelCollection ViewModelCollection
        {
            get
            {
                return _modelCollection;
            }
        }

        #endregion

        #region メソッド

        /// -------------------------------------------------
        /// <summary>
        ///     HouteiTsukibetsu(法定調書合計表内訳_月別)ビューを開きます。(2009/01/15) </summary>
        /// <param name="owner">
        ///     親ウインドウのインスタンス</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        public void ShowDialog(Window owner)
        {
            // This timer is ended in the view's Window_Loaded, so it measures the time taken to
            // open the window.
            PerformanceLogger.StartTime("月別内訳");

            _view = new HouteiTsukibetsuView(this);
            _view.Owner = owner;

            _view.BindViewModel(_modelCollection);

            // Modal: this call returns only after the view is closed.
            _view.ShowDialog();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     集計する(2009/01/15) </summary>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        internal void DoTotalize()
        {
            PerformanceLogger.StartTime("月別内訳集計");

            // The using block disposes the waiting dialog even if the service call or DoTotalize
            // throws.
            using (var dialog = new WaitingDialog())
            {
                dialog.ShowProgressDialog(null);

                var service = _localContainer.Resolve<IKyuyoService>();

                var housos = service.GetHouteiChoshoGokeiHyoUchiwakeContainerData();

                // Fills the collection already bound as the view's DataContext, so the view shows
                // the new totals without being rebound.
                _modelCollection.DoTotalize(housos);
            }

            PerformanceLogger.EndTime("月別内訳集計");

            // Runs after the waiting dialog is disposed. When the totals have no records, MSG025
            // is shown.
            if (!this._modelCollection.ExistsRecords)
            {
                MessageUtil.MSG025();
            }
        }

        #endregion
    }
}
