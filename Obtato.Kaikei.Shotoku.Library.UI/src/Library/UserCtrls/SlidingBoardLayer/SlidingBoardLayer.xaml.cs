/*
 * Shows a sliding board built from SurfaceDesign objects kept in a list whose last entry is the
 * current board. SlideIn(design) accepts a design only when the list is empty and no animation is
 * playing, then rebuilds the board and plays the in storyboard. The panel stays disabled until
 * that storyboard completes; completion enables the panel, loads the content and raises Opened.
 * SlideOut commits or cancels the content and plays the out storyboard. When the out storyboard
 * completes, the current design is removed and either the next one is shown at once, or the board
 * is reset, collapsed and Closed is raised. A private context object set as DataContext carries
 * the margins and the visual shown in the peephole.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
	/// <summary>
	/// SlidingBoardLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class SlidingBoardLayer : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Bound as DataContext; its setters raise PropertyChanged so the layout can follow margin
		/// and peephole changes.
		/// </summary>
		private SlidingBoardContext _context;
		private System.Collections.Generic.List<SurfaceDesign> _designCollection;
		/// <summary>
		/// Each flag is set when its storyboard begins and cleared in its Completed handler. While
		/// either flag is set, SlideIn and SlideOut do nothing.
		/// </summary>
		private bool _isPlayingInStory;
		private bool _isPlayingOutStory;

		private Storyboard InStory
		{
			// The storyboard is looked up by resource key on each access; the result is null if
			// the key is missing or is not a Storyboard.
			get { return this.Resources["Storyboard_In"] as Storyboard; }
		}

		private Storyboard OutStory
		{
			get { return this.Resources["Storyboard_Out"] as Storyboard; }
		}

		private bool IsPlayingAnimation()
		{
			return _isPlayingInStory || _isPlayingOutStory;
		 }

        /// <summary>
        /// Becomes true only after the in animation completes, and false as soon as a slide-out
        /// starts.
        /// </summary>
        public bool IsOpened
        {
            get;
            private set;
        }
		public SlidingBoardLayer()
		{
			InitializeComponent();
			_context = new SlidingBoardContext();
			_designCollection = new System.Collections.Generic.List<SurfaceDesign>();
            this.IsAnimationEnabled = true;
            this.IsOpened = false;

			this.DataContext = _context;
		}

		/// <summary>
		/// Boardの初期化を行います。
		/// </summary>
		private void InitializeBoard()
		{
			// Resets the board to its closed layout: the peephole row collapses, the splitter is
			// disabled, the default margins are restored, the peephole is cleared and both content
			// hosts are emptied.
			this.rowDefinition1.Height = new System.Windows.GridLength(0);
			this.rowDefinition2.Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star);
			this.Splitter.IsEnabled = false;

			_context.Margin = new System.Windows.Thickness(325, 0, 0, 0);
			_context.PanelMargin = new System.Windows.Thickness(0);
			_context.Snoopee = null;
			this.SnoopeeRect.Height = 0;
			this.SnoopeeRect.Width = 0;
			this.ContentsScrollViewer.ScrollToHorizontalOffset(0);
			this.ContentsScrollViewer.ScrollToVerticalOffset(0);
			this.Contents.Children.Clear();
			this.ContentsForSelfScroll.Children.Clear();

			// RebuildBoard subscribes this handler again when needed. Unsubscribing here keeps it
			// attached at most once.
			this.PeepholeHandler.MouseDown -= this.Peephole_MouseDown;
		}

		/// <summary>
		/// ヘルプボタンクリック時のイベントを処理する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHelp_Click(object sender, RoutedEventArgs e)
		{
			var content = this.GetCurrentBoardContent();

			if (content != null)
			{
				content.ExecuteHelpAction();
			}
		}

		/// <summary>
		/// 「キャンセル」ボタンクリックのイベントを処理します
		/// </summary>
		private void btnCancelDummy_Click(object sender, RoutedEventArgs e)
		{
			// While the current content reports that a message is showing, the cancel click is
			// swallowed and the board stays open.
			var currentDesign = this.GetCurrentDesign();
			if (currentDesign != null)
			{
				var msgShow = currentDesign.Content as IMessageShow;
				if (msgShow != null)
				{
					//
					// メッセージ表示中は呼出さない様にとめる
					// 
					if (msgShow.IsMessageShowing == true)
					{
						e.Handled = true;
						return;
					}
				}
			}

			IChangeContent changeContent = this.GetCurrentChangeContent();
			if (changeContent != null)
			{
				// Content that refuses Cancel_Change keeps the board open.
				if (changeContent.Cancel_Change() == false)
				{
					return;
				}
			}

			this.SlideOut(true);
		}

		/// <summary>
		/// 「閉じる」ボタンクリック時のイベントを処理します
		/// </summary>
		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			// SlideOut() commits the content, so the board stays open if the content's Commit
			// returns false.
			this.SlideOut();
		}

		/// <summary>
		/// ピーフォール部分でクリックした場合、ボードが格納される。
		/// </summary>
		private void Peephole_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.SlideOut();
			// Handled so the click does not bubble past the peephole.
			e.Handled = true;
		}

		/// <summary>
		/// ボード上のマウスクリックを親に伝送しない。
		/// </summary>
		private void SlidingBoard_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// ボード内のコンテンツから、閉じるリクエストを受け付けた場合のイベントハンドラ
		/// </summary>
		private void board_RequestSlideOut(object sender, CancelEventArgs e)
		{
			// The content's Cancel flag decides the mode: true cancels the content and false
			// commits it.
			SlideOut(e.Cancel);
		}


		/// <summary>
		/// インアニメーション終了時のイベントハンドラ。
		/// 画面を利用できるようにする(パネルを有効化する)
		/// </summary>
		private void InAnimation_Completed(object sender, System.EventArgs e)
		{
			// Opened is raised before IsOpened is set to true, so handlers of Opened still read
			// false.
			InStory.Stop();
			_isPlayingInStory = false;
			this.SlidingBoardPanel.IsEnabled = true;

			var currentDesign = this.GetCurrentDesign();
			if (currentDesign != null)
			{
				var content = currentDesign.Content as IBoardContent;
				if (content != null)
				{
					content.OnLoad();
				}

				if (currentDesign.BringIntoViewTarget != null)
				{
                    Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.ScrollTo(this.ContentsScrollViewer, currentDesign.BringIntoViewTarget, 0, 10);
				}
			}

			OnOpened();
			this.IsOpened = true;
		}


		/// <summary>
		/// アウトアニメーション終了時のイベントハンドラ
		/// </summary>
		private void OutAnimation_Completed(object sender, System.EventArgs e)
		{
			OutStory.Stop();
			_isPlayingOutStory = false;

			// 格納したボードを破棄する
			var currentDesign = GetCurrentDesign();
			// The RequestSlideOut handler is detached only when the design was actually in the
			// list.
			if (_designCollection.Remove(currentDesign) == true)
			{
				var requestableContent = currentDesign.Content as IRequestableContent;
				if (requestableContent != null)
				{
					requestableContent.RequestSlideOut -= this.board_RequestSlideOut;
				}
			}

			// Any design still listed is shown at once, without the in animation.
			if (_designCollection.Count > 0)
			{
				SlideIn(true);
				return;
			}

			InitializeBoard();
			this.Visibility = System.Windows.Visibility.Collapsed;
			OnClosed();
			this.IsOpened = false;
		}

		/// <summary>
		/// コントロールがアンロードされるタイミング
		/// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			// Unloading while open closes the board in cancel mode, so the content is cancelled
			// rather than committed.
			if (this.IsOpened == true)
			{
				SlideOut(true);
			}
		}

		/// <summary>
		/// SlidingBoardが閉じられていれば、指定したデザインを元にSlidingBoardを開きます。
		/// </summary>
		/// <param name="design">ボードのレイアウト情報</param>
		public void SlideIn(SurfaceDesign design)
		{
			// 既にボードが開かれているか、アニメーション中であれば無視する
			if (_designCollection.Count > 0 || IsPlayingAnimation() == true)
			{
				return;
			}

			// The handler is attached before the design becomes current, so the content can ask to
			// close as soon as it is shown.
			var requestableContent = design.Content as IRequestableContent;
			if (requestableContent != null)
			{
				requestableContent.RequestSlideOut += this.board_RequestSlideOut;
			}

			_designCollection.Add(design);
			SlideIn(false);
		}

		/// <summary>
		/// SlidingBoardを開きます
		/// </summary>
		/// <param name="isSkipStory">trueの場合は即座に開く</param>
		private void SlideIn(bool isSkipStory)
		{
			RebuildBoard();

			// A white background is used only when more than one design is stacked; a single board
			// shows the screen behind it.
			this.Background = (_designCollection.Count > 1 ? System.Windows.Media.Brushes.White : System.Windows.Media.Brushes.Transparent);
			this.Visibility = System.Windows.Visibility.Visible;
			// The panel stays disabled until InAnimation_Completed enables it.
			this.SlidingBoardPanel.IsEnabled = false;
			_isPlayingInStory = true;
			InStory.Begin();
			if (isSkipStory == true)
			{
				InStory.SkipToFill();
			}
		}

		/// <summary>
		/// SlidingBoardを閉じます。
		/// </summary>
		private bool SlideOut()
		{
			return SlideOut(false);
		}

		/// <summary>
		/// SlidingBoardを閉じます。
		/// </summary>
		/// <returns>ボードが完全に格納された場合はfalseを返す</returns>
		public bool SlideOut(bool isCancel)
		{
			// 使われていない場合（完全に格納されている場合）は何もしない
			if (this.Visibility == Visibility.Collapsed || IsPlayingAnimation() == true)
			{
				// true is also returned when nothing was done, either because the board is
				// collapsed or an animation is running.
				return true;
			}

			var content = GetCurrentBoardContent();
			if (content != null)
			{
				if (isCancel == false)
				{
					if (content.Commit() == false)
					{
						// false means the content refused to commit and the board stays open.
						return false;
					}
				}
				else
				{
					content.Cancel();
				}
			}

			this.IsOpened = false;
			this.SlidingBoardPanel.IsEnabled = false;
			_isPlayingOutStory = true;
			OutStory.Begin();
			// Returns whether the design being closed is the last one. One design gives true; two
			// give false.
			return (_designCollection.Count - 1 == 0);
		}

		/// <summary>
		/// SlidingBoardを現在のレイアウト内容で再構築します。
		/// </summary>
		private void RebuildBoard()
		{
			InitializeBoard();

			var currentDesign = GetCurrentDesign();
			if (currentDesign == null)
			{
				return;
			}

			this.SetContent(currentDesign.Content);

			if (currentDesign.BackwardSource != null)
			{
				// The peephole row takes 1/7 of the height and the board takes 6/7.
				this.rowDefinition1.Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star);
				this.rowDefinition2.Height = new System.Windows.GridLength(6, System.Windows.GridUnitType.Star);
				this.Splitter.IsEnabled = true;

				this.PeepholeHandler.MouseDown += this.Peephole_MouseDown;

				var backwardSource = currentDesign.BackwardSource;
				var window = System.Windows.Window.GetWindow(this);

				// The brush shows the whole of the source visual, and the rectangle takes the
				// source's actual size so it appears at 1:1.
				this.SnoopeeBrush.ViewboxUnits = System.Windows.Media.BrushMappingMode.RelativeToBoundingBox;
                this.SnoopeeBrush.Viewbox = new System.Windows.Rect(0, 0, 1, 1);
				this.SnoopeeRect.Height = backwardSource.ActualHeight;
				this.SnoopeeRect.Width = backwardSource.ActualWidth;
				_context.Snoopee = backwardSource;

				// Scrolls the peephole so the caller's location sits 10 units inside its top-left
				// corner. A location of (200,150) gives offsets of 190 and 140.
				this.PeepholeScroller.ScrollToHorizontalOffset(currentDesign.BackwardLocation.X - 10);
				this.PeepholeScroller.ScrollToVerticalOffset(currentDesign.BackwardLocation.Y - 10);
			}

			// Margins given by the design override the defaults set in InitializeBoard (left 325
			// and 0); when absent, the defaults stay.
			if (currentDesign.LayerMargin.HasValue == true)
			{
				_context.Margin = currentDesign.LayerMargin.Value;
			}

			if (currentDesign.PanelMargin.HasValue == true)
			{
				_context.PanelMargin = currentDesign.PanelMargin.Value;
			}

			var content = currentDesign.Content as IBoardContent;
			if (content != null)
			{
				this.Title.Text = content.Title;

				// タイトルバーのヘルプボタンの可視状態を調整
				this.btnHelp.Visibility = (content.HasHelpAction) ? Visibility.Visible : Visibility.Collapsed;
			}
		}



		/// <summary>
		/// コンテンツのビューに、スクロールビューアーか、グリッドのどちらを使用するかを判断し、コンテンツを表示します。
		/// </summary>
		private void SetContent(System.Windows.FrameworkElement content)
		{
			// セルフスクロール・インターフェースを実装しているかどうか
			var selfScroll = content is ISelfScrollContent;
			// Content implementing ISelfScrollContent is hosted in a plain grid instead of the
			// scroll viewer, and only the matching host is made visible.
			this.ContentsScrollViewer.Visibility = (selfScroll == true) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
			this.GridForSelfScroll.Visibility = (selfScroll == true) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

			if (selfScroll == false)
			{
				this.Contents.Children.Add(content);
			}
			else
			{
				this.ContentsForSelfScroll.Children.Add(content);
			}
		}

		/// <summary>
		/// 現在ボード上に表示されているデザインを返す
		/// </summary>
		private SurfaceDesign GetCurrentDesign()
		{
			// Returns null when no design is listed, so callers treat an empty board as having no
			// content.
			return _designCollection.LastOrDefault();
		}

		/// <summary>
		/// 現在のボードのコンテンツを取得する
		/// </summary>
		/// <returns></returns>
		private IBoardContent GetCurrentBoardContent()
		{
			var currentDesign = GetCurrentDesign();
			if (currentDesign != null)
			{
				return currentDesign.Content as IBoardContent;
			}
			return null;
		}

		/// <summary>
		/// 現在のボードのコンテンツを取得する
		/// </summary>
		/// <returns></returns>
		private IChangeContent GetCurrentChangeContent()
		{
			SurfaceDesign currentDesign = this.GetCurrentDesign();
			if (currentDesign != null)
			{
				return currentDesign.Content as IChangeContent;
			}
			return null;
		}

		#region イベント Opened
		/// <summary>
		/// ボードが開かれたときに発生するイベント
		/// </summary>
		public event System.EventHandler Opened;

		/// <summary>
		/// Openedイベントを発生させます。
		/// </summary>
		private void OnOpened()
		{
			if (Opened != null)
			{
				Opened(this, System.EventArgs.Empty);
			}
		}
		#endregion

		#region Closed
		/// <summary>
		/// ボードが完全に閉じられたときに発生するイベント
		/// </summary>
		public event System.EventHandler Closed;

		/// <summary>
		/// Closedイベントを発生させます。
		/// </summary>
		private void OnClosed()
		{
			if (Closed != null)
			{
				Closed(this, System.EventArgs.Empty);
			}
		}
		#endregion

		#region DependencyProperty IsAnimationEnabled
		/// <summary>
		/// インサート・簿キャン間のアニメーションを有効・無効にできる依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty IsAnimationEnabledProperty = DependencyProperty.Register(
			"IsAnimationEnabled", typeof(bool), typeof(SlidingBoardLayer), new UIPropertyMetadata(true));

		/// <summary>
		/// インサート・簿キャン間のアニメーションを有効・無効にできる依存関係プロパティ
		/// </summary>
		public bool IsAnimationEnabled
		{
			get { return (bool)GetValue(IsAnimationEnabledProperty); }
			set { SetValue(IsAnimationEnabledProperty, value); }
		}

		/// <summary>
		/// アニメーションが無効になっていたら、アニメーションの最終時刻に設定します。
		/// </summary>
		private void Storyboard_CurrentStateInvalidated(object sender, System.EventArgs e)
		{
			// Each time a storyboard clock becomes Active while animation is disabled, it jumps to
			// its fill state.
			var clockGroup = sender as ClockGroup;
			if (clockGroup == null || clockGroup.CurrentState != ClockState.Active)
			{
				return;
			}
			if (IsAnimationEnabled == false)
			{
				clockGroup.Controller.SkipToFill();
			}
		}
		#endregion


		/// <summary>
		/// Each setter raises PropertyChanged only when the new value differs. Thickness is
		/// compared by value, so setting an equal margin raises nothing.
		/// </summary>
		private class SlidingBoardContext : INotifyPropertyChanged
		{
			public event PropertyChangedEventHandler PropertyChanged;

			private void OnPropertyChanged(string name)
			{
				if (this.PropertyChanged != null)
				{
					this.PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}

			private System.Windows.Media.Visual _snoopee;
			public System.Windows.Media.Visual Snoopee
			{
				get
				{
					return _snoopee;
				}
				set
				{
					if (_snoopee != value)
					{
						_snoopee = value;
						OnPropertyChanged("Snoopee");
					}
				}
			}

			private System.Windows.Thickness _margin;
			public System.Windows.Thickness Margin
			{
				get
				{
					return _margin;
				}
				set
				{
					if (_margin != value)
					{
						_margin = value;
						OnPropertyChanged("Margin");
					}
				}
			}

			private System.Windows.Thickness _panelMargin;
			public System.Windows.Thickness PanelMargin
			{
				get
				{
					return _panelMargin;
				}
				set
				{
					if (_panelMargin != value)
					{
						_panelMargin = value;
						OnPropertyChanged("PanelMargin");
					}
				}
			}
		}
	}
}
