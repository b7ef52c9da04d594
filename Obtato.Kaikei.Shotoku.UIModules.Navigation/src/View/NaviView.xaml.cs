/*
 * Holds the navigation pane's code-behind and the small helpers its XAML uses. NaviView ties
 * itself to NaviViewPresenter and its NaviTransitionModel. It reacts to changes in visibility,
 * size and model properties: it runs a blink storyboard on the content comment at most once, and
 * it switches the expand and shrink buttons between a narrow and a full-width layout. Two value
 * converters map booleans to keyboard navigation modes and to inverted visibility, and
 * NaviViewSize holds the pane widths.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Media.Animation;
	using Obtato.Kaikei.Shotoku.Library.ToolKit;
	using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

	/// <summary>
	/// NaviView.xaml の相互作用ロジック
	/// </summary>
	public partial class NaviView : UserControl, INaviView
	{
		/// <summary>
		/// ContentBoardContentWidth adds this to the hosted content's Width, so a content Width of
		/// 600 gives 612.
		/// </summary>
		private const double ContentBoardMargin = 12;

		private enum AnimationStatus
		{
			Ready,
			Active,
			Finished,
		}

		private NaviViewPresenter _presenter;

		/// <summary>
		/// Tracks the blink storyboard: Ready until the view first becomes visible, Active while
		/// blinking, Finished once stopped. It never goes back to Ready, so the blink runs at most
		/// once per view instance.
		/// </summary>
		private NaviView.AnimationStatus commentBlink;

		/// <summary>
		/// ガイドボードのコンテンツのサイズ
		/// </summary>
		public double ContentBoardContentWidth
		{
			get
			{
				// Looks for a UserControl in the visual tree under the content board's
				// ContentControl; when none is found, a fixed 612 is returned instead.
				UserControl content = VisualUtility.FindVisualChild<UserControl>(this._contentBoardContentControl);
				if (content == null)
				{
					return 612;
				}
				return content.Width + ContentBoardMargin;
			}
		}

		/// <summary>
		/// 既定のコンストラクタです。
		/// </summary>
		public NaviView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Wires the view, presenter and transition model to each other and listens for model
		/// changes. The size, model and click handlers all read _presenter, which the parameterless
		/// constructor leaves unset.
		/// </summary>
		public NaviView(NaviViewPresenter presenter)
			: this()
		{
			DataContext = presenter;
			presenter.View = this;
			presenter.NaviTransitionModel.View = this;
			this._presenter = presenter;
			this._presenter.NaviTransitionModel.PropertyChanged += NaviTransitionModel_PropertyChanged;
		}

		double INaviView.ActualWidth
		{
			get { return this.ActualWidth; }
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			if (e.Property == UIElement.IsVisibleProperty)
			{
				// 初めて表示される場合のみ、NEXT点滅アニメーションを開始する
				if ((bool)e.NewValue)
				{
					// The second time the view turns visible while the blink is still Active, the
					// storyboard is stopped rather than restarted; hiding the view leaves the
					// state as it is.
					if (this.commentBlink == AnimationStatus.Ready)
					{
						((Storyboard)this.Resources["contentCommentBlink"]).Begin();
						this.commentBlink = AnimationStatus.Active;
					}
					else if (this.commentBlink == AnimationStatus.Active)
					{
						((Storyboard)this.Resources["contentCommentBlink"]).Stop();
						this.commentBlink = AnimationStatus.Finished;
					}
				}
			}

			base.OnPropertyChanged(e);
		}
		
		private void NaviTransitionModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// A ContentComment change ends an active blink for good.
			if (e.PropertyName == "ContentComment")
			{
				if (this.commentBlink == AnimationStatus.Active)
				{
					((Storyboard)this.Resources["contentCommentBlink"]).Stop();
					this.commentBlink = AnimationStatus.Finished;
				}
			}

            // Opening or closing the board changes which width limit the button layout uses, so
            // the layout is recomputed even when the width itself has not changed.
            if (e.PropertyName == "IsContentBoardVisible")
            {
                this.ChangeNaviExpandLargeButtonVisibility();
            }
		}

		private void _naviView_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// ナビの幅が変わった際の処理
			this.ChangeNaviExpandLargeButtonVisibility();
			// The button layout is updated before the model is asked to recompute its navi state.
			this._presenter.NaviTransitionModel.ChangeNaviState();
		}

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, the narrow layout applies when the board is
		/// closed and the width is under 350, or when the board is open and the width is under
		/// ContentBoardOpenedNaviWidth. For example, with the board closed, a width of 300 shows
		/// the expand button and an empty shrink label, and a width of 360 collapses it and shows
		/// the label.
		/// </summary>
		private void ChangeNaviExpandLargeButtonVisibility()
		{
			// ナビの幅を最大でない場合
			if (!this._presenter.NaviTransitionModel.IsContentBoardVisible &&  this.ActualWidth < 350 || 
				this._presenter.NaviTransitionModel.IsContentBoardVisible && this.ActualWidth < this._presenter.NaviTransitionModel.ContentBoardOpenedNaviWidth)
			{
				// ボードを閉じるボタンを表示し、ボタンを調整する
				this._naviExpandLargeButton.Visibility = Visibility.Visible;
				// Without its label, the shrink button drops the right margin of 5 that the
				// full-width layout gives it.
				this._naviShrinkButton.Content = string.Empty;
				this._naviShrinkButton.Margin = new Thickness(0, 4, 0, 4);
			}
			// ナビの幅を最大の場合
			else
			{
				// ボードを閉じるボタンを非表示にし、ボタンを調整する
				this._naviExpandLargeButton.Visibility = Visibility.Collapsed;
				this._naviShrinkButton.Content = "たたむ";
				this._naviShrinkButton.Margin = new Thickness(0, 4, 5, 4);
			}
		}

		private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// ヘルプ表示コマンドを充てる
			this._presenter.NaviTransitionModel.ShowHelpCommand.Execute(string.Empty);
		}

		/// <summary>
		/// 表示状態が変化したときに実行される処理です。
		/// </summary>
		private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// エントリサポート設定上、補助入力のナビが利用不可の場合は、ライトボックスを非表示にする。
			if (!(bool)AppResourceHelper.Get("UseNavi"))
			{
				// Runs on both showing and hiding, and acts only when the UseNavi resource is
				// false.
				LightboxLayer.LightOffAll();
			}
		}
	}

	/// <summary>
	/// Maps true to Continue and false to None; any non-boolean input yields null. ConvertBack
	/// always returns null.
	/// </summary>
	[ValueConversion(typeof(Boolean), typeof(KeyboardNavigationMode))]
	public class BooleanToKeyboardNavigationModeConverter : IValueConverter
	{
		#region IValueConverter メンバ

		/// <summary>
		/// ブール値をキーボードナビゲーション変換の値に変換するメソッドです
		/// </summary>
		/// <param name="value">値変換演算子によって作られた値です。</param>
		/// <param name="targetType">値変換演算子によって作られた型です。</param>
		/// <param name="parameter">値変換演算子によって作られたパラメータです。</param>
		/// <param name="culture">値変換演算子によって作られた Culture です。</param>
		/// <returns>ブール値から変換されたキーボードナビゲーションの値です。</returns>
		public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is Boolean)
			{
				return (Boolean)value ? KeyboardNavigationMode.Continue : KeyboardNavigationMode.None;
			}
			return null;
		}

		/// <summary>
		/// 逆変換はサポートされていません。
		/// </summary>
        /// <param name="value">値変換演算子によって作られた値です。</param>
        /// <param name="targetType">値変換演算子によって作られた型です。</param>
        /// <param name="parameter">値変換演算子によって作られたパラメータです。</param>
        /// <param name="culture">値変換演算子によって作られた Culture です。</param>
		/// <returns>常に null です。</returns>
        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// true の時に非表示、false の時に表示します。
	/// <para>IValueConverter インターフェイスを実装しています。</para>
	/// </summary>
	public class BooleanToNagateVisibilityConverter : IValueConverter
	{
		#region IValueConverter メンバ

		/// <summary>
		/// true の時に非表示、false の時に表示します。
		/// </summary>
		/// <param name="value">値変換演算子によって作られた値です。</param>
		/// <param name="targetType">値変換演算子によって作られた型です。</param>
		/// <param name="parameter">値変換演算子によって作られたパラメータです。</param>
		/// <param name="culture">値変換演算子によって作られた Culture です。</param>
		/// <returns>BooleanToVisibilityConverter によって変換された値です。</returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// A null or non-boolean input is shown as Visible.
			bool? val = value as bool?;
			if (val == null)
			{
				return Visibility.Visible;
			}
			return val == true ? Visibility.Collapsed : Visibility.Visible;
		}

		/// <summary>
		/// 表示状態をブール値に逆変換します。
		/// </summary>
		/// <param name="value">値変換演算子によって作られた値です。</param>
		/// <param name="targetType">値変換演算子によって作られた型です。</param>
		/// <param name="parameter">値変換演算子によって作られたパラメータです。</param>
		/// <param name="culture">値変換演算子によって作られた Culture です。</param>
		/// <returns>BooleanToVisibilityConverter によって変換された値です。</returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Visibility? vis = value as Visibility?;
			if (vis == null)
			{
				return true;
			}
			// Hidden and Collapsed both convert back to true, as does any input that is not a
			// Visibility.
			return vis == Visibility.Visible ? false : true;
		}

		#endregion
	}

	/// <summary>
	/// ナビゲーションとガイドボードのサイズの定義クラスです。
	/// </summary>
	public class NaviViewSize
	{
		/// <summary>
		/// 折り畳み時のナビゲーションの幅を表す定数です。
		/// </summary>
		public const double NaviCollapsedWidth = 22;

		/// <summary>
		/// ナビゲーションと補助入力の結果ボードの幅を展開しサイズ
		/// </summary>
		public readonly static GridLength NaviExpandedWidthGridLength = new GridLength(350);

		/// <summary>
		/// ナビゲーションと補助入力の結果ボードの幅を展開時のサイズ
		/// </summary>
		public const double NaviExpandedWidth = 350;
	}
}
