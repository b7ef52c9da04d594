/*
 * Presents the navigation pane. It exposes a command that asks the shell to show a side view, and
 * it rebuilds the navigation state whenever data is reloaded. A reload runs between start and
 * finish notifications on NaviTransitionModel, switches the pane to the launcher content, clears
 * the 操作ナビ data and then publishes NaviReloadedEvent.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View
{
	using Microsoft.Practices.Composite.Presentation.Commands;
	using Microsoft.Practices.Composite.Presentation.Events;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;

	/// <summary>
	/// ナビビューのプレゼンターです。
	/// </summary>
	public class NaviViewPresenter : NaviPresenterBase<INaviView>
	{
		private IUnityContainer _container;
		private Microsoft.Practices.Composite.Events.IEventAggregator _eventAggregator;
		#region Command

		/// <summary>
		/// 側面ビュー表示コマンド
		/// </summary>
		public DelegateCommand<string> SideViewCommand { get; private set; }

		#endregion Command

		/// <summary>
		/// すべてのプロパティを初期化して、<see cref="NaviViewPresenter" /> クラスの新しいインスタンスを生成します。
		/// </summary>
		public NaviViewPresenter(IUnityContainer container, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			this._container = container;
			this._eventAggregator = eventAggregator;
			// 側面ビュー表示コマンドを充てる
			SideViewCommand = new DelegateCommand<string>(p => this.EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("Shell", p)));

			// データ再読込イベント購読
			eventAggregator.GetEvent<DataReloadedEvent>().Subscribe(NaviReload, ThreadOption.UIThread, true);
		}

		#region Event Handler

		/// <summary>
		/// ナビ再構築処理
		/// </summary>
		private void NaviReload(string param)
		{
			// ナビ再構築開始状態にする
			this.NaviTransitionModel.NotifyNaviReloadStart();

			// ナビ再構築
			this._eventAggregator.GetEvent<ChangeNaviContentEvent>().Publish("NaviLauncher");
			// Clears the 操作ナビ instance the container returns: five per-form navi objects are set
			// to null, and the B表 navi loses its 用紙診断, has its cursor reset to an empty ID and
			// index 0, and has its four steps reset. All of this happens before NaviReloadedEvent
			// is published, so its subscribers see the cleared data.
			var _naviData = this._container.Resolve<Obtato.Kaikei.Shotoku.Data.操作ナビ>();
			_naviData._青一ナビ = null;
			_naviData._青農ナビ = null;
			_naviData._青不ナビ = null;
			_naviData._白一ナビ = null;
			_naviData._白不ナビ = null;
			_naviData._B表ナビ.用紙診断 = null;
			_naviData._B表ナビ.カーソル_ID = string.Empty;
			_naviData._B表ナビ.カーソル_Index = 0;
			Reset申告ステップ(_naviData._B表ナビ.ステップ1);
			Reset申告ステップ(_naviData._B表ナビ.ステップ2);
			Reset申告ステップ(_naviData._B表ナビ.ステップ3);
			Reset申告ステップ(_naviData._B表ナビ.ステップ4);

			// ナビ再構築完了通知イベント発行
			this._eventAggregator.GetEvent<NaviReloadedEvent>().Publish(string.Empty);

			// ナビ再構築終了状態にする
			this.NaviTransitionModel.NotifyNaviReloadFinished();
		}


        /// <summary>
        /// 申告ステップ情報のリセット
        /// </summary>
        /// <param name="_申告ステップ">申告ステップ情報</param>
        private void Reset申告ステップ(Obtato.Kaikei.Shotoku.Data.操作ナビ.申告ステップ _申告ステップ)
        {
            // 展開状態はデフォルトに戻す
            _申告ステップ.展開状態 = false;
            // A step is reset to collapsed while its input checklist is reset to expanded; every
            // diagnosis answer and every check is marked false.
            Reset申告診断(_申告ステップ.申告診断);
            Reset入力チェックリスト(_申告ステップ.入力チェックリスト);
        }

        private void Reset申告診断(Obtato.Kaikei.Shotoku.Data.操作ナビ.申告診断 _申告診断)
        {
            foreach (Obtato.Kaikei.Shotoku.Data.操作ナビ.回答 _回答 in _申告診断.回答リスト.Values)
            {
                // 申告診断の回答状態をリセット
                _回答.回答状態 = false;
            }
        }

        private void Reset入力チェックリスト(Obtato.Kaikei.Shotoku.Data.操作ナビ.入力チェックリスト _入力チェックリスト)
        {
            // 展開状態はデフォルトに戻す
            _入力チェックリスト.展開状態 = true;

            foreach (Obtato.Kaikei.Shotoku.Data.操作ナビ.入力チェック _チェック項目 in _入力チェックリスト.チェックリスト.Values)
            {
                // 入力チェックは未回答リセット
                _チェック項目.入力状態 = false;
            }
        }

		#endregion Event Handler
	}
}
