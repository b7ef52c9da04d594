/*
 * Declares the view contract the presenter calls, plus its WPF code-behind. The view receives the
 * shared presenter and the event aggregator through its constructor and notifies the presenter
 * once it has loaded. On BindData it points its own data context, the input layer and the fusen
 * layer at the presenter's current ZenshokuModel.
 */
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView
{
    /// <summary>
    /// 前職情報入力画面
    /// </summary>
    public interface IZenshokuView
    {
        /// <summary>モデルの値を画面にバインディングする</summary>
        void BindData();

        /// <summary>新規付箋を追加する</summary>
        void AddNewUserFusen();
    }

    /// <summary>
    /// 前職情報入力画面のコードビハインドクラス
    /// </summary>
    public partial class ZenshokuView : KyuyoViewBase, IZenshokuView
    {
        #region private変数
        /// <summary>プレゼンタ</summary>
        private readonly ZenshokuPresenter _presenter;
        /// <summary>イベントアグリゲーター</summary>
        private readonly IEventAggregator _eventAggregator;

        #endregion

        #region "public"メソッド

        /// <summary>コンストラクタ</summary>
        /// <param name="presenter">前職情報入力プレゼンター</param>
        /// <param name="eventAggregator">イベントアグリゲーター</param>
        public ZenshokuView(ZenshokuPresenter presenter, IEventAggregator eventAggregator) : base(presenter)
        {
            InitializeComponent();
            _eventAggregator = eventAggregator;
            _presenter = presenter;
            // Each time WPF raises Loaded for this control, the handler calls ViewLoaded on the
            // presenter.
            Loaded += ZenshokuView_Loaded;
        }
        
        /// <summary>
        /// モデルの値をバインディングする
        /// |- ZenshokuView.BindData
        /// |-- ZenshokuPresenter.Load（また入力画面変更時にプレゼンタからビュウにイベントが通知された場合）
        /// |--- ZenshokuPresenter.SelectEmployee（従業員変更時）
        /// </summary>
        public void BindData()
        {
            // The presenter replaces ZenshokuModel on every Load, so this must run again after
            // each Load for all three targets to show the new model.
            DataContext = _presenter.ZenshokuModel;
            _inputLayer.BindData(_presenter.ZenshokuModel);
            // The fusen layer also receives the aggregator so it can publish fusen events.
            _fusenLayer.BindData(_presenter.ZenshokuModel, _eventAggregator);
        }

        /// <summary>新規付箋を追加する</summary>
        public void AddNewUserFusen()
        {
            _fusenLayer.AddNewUserFusen();
        }

        #endregion

        #region privateメソッド

        /// <summary>表示直後に実行するモデルの初期化処理</summary>
        private void ZenshokuView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            _presenter.ViewLoaded();
        }
        
        #endregion
    }
}
