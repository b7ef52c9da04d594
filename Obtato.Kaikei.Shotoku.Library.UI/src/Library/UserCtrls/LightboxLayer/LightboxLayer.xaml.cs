/*
 * Dims the whole layer except the screen areas of one named spotlight, places that spotlight's
 * decorations beside those areas, and optionally limits input to its highlighted controls through
 * a mask. Lightup stores the highlight name, makes the layer visible and rebuilds everything. The
 * load, size-change and visibility handlers rebuild it again with the current size. A spotlight is
 * looked up by name across every linked list, starting with the layer's own registered collection.
 * Lightoff clears the drawing, releases the mask and collapses the layer. A static list shared by
 * all instances lets LightOffAll switch every lit layer off at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer
{

	public partial class LightboxLayer : System.Windows.Controls.UserControl,ILightboxController
	{
		#region constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LightboxLayer()
		{
			this.InitializeComponent();
			// The constructor starts with no mask. Calling Initialize again later replaces both
			// spotlight lists, so spotlights registered or linked before that call are dropped.
			this.Initialize(null);
		}

		#endregion

		#region Initializeメソッド
		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize(MaskingAgent masking)
		{
			this.SpotlightCollection = new List<Spotlight>();
			this.LinkedSpotlightList = new List<IEnumerable<Spotlight>>();
			// The layer's own collection is always linked first, so a name is found in its own
			// spotlights before those of lists linked later.
			this.LinkSpotlightList(this.SpotlightCollection);
			this.CurrentHighlight = string.Empty;
			this.Masking = masking;
			this.Closable = true;
		}


		#endregion

		#region フォームイベント
		#region UserControl_Loaded ロード時
		/// <summary>
		/// ロード時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Lightup(false) redraws without moving focus. If no highlight name is set, it returns
			// and draws nothing.
			if (this.IsVisible == true)
			{
				this.Lightup(false);
			}
			else
			{
				this.Lightoff();
			}
		}
		#endregion

		#region UserControl_SizeChanged サイズ変更時
		/// <summary>
		/// サイズ変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.IsVisible == true)
			{
				this.Lightup(false);
			}
			else
			{
				this.Lightoff();
			}
		}
		#endregion

		#region UserControl_IsVisibleChanged 可視性変更時
		/// <summary>
		/// 可視性変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The new visibility comes from the event arguments rather than from IsVisible.
			if ((bool)e.NewValue == true)
			{
				this.Lightup(false);
			}
			else
			{
				this.Lightoff();
			}
		}
		#endregion

		#region UserControl_MouseButtonEventHandler 左クリック時
		/// <summary>
		/// 左クリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// A click on the dimmed area closes the layer unless Closable has been set to false.
			if (this.Closable == true)
			{
				this.Lightoff();
			}
		}
		#endregion

		#region decoration_MouseButtonEventHandler 装飾クリック時
		/// <summary>
		/// 装飾クリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void decoration_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Marking the click handled stops it bubbling further, so a click on a decoration does
			// not reach the layer's own click handler and close it.
			e.Handled = true;
		}
		#endregion
		#endregion

		#region プロパティ
		public bool Closable { get; set; }
		#endregion

		#region フィールド
		/// <summary>
		/// This list is shared by every instance. Lightup adds a layer once, Lightoff does not
		/// remove it, and only LightOffAll clears the list.
		/// </summary>
		private static List<LightboxLayer> ActiveLayer = new List<LightboxLayer>();
		#endregion

		#region プロパティ
		/// <summary>
		/// ハイライト中のスポットライト
		/// </summary>
		public string CurrentHighlight { get; private set; }

		/// <summary>
		/// ハイライト対象のスポットライトのリスト
		/// </summary>
		private List<Spotlight> SpotlightCollection { get; set; }

		/// <summary>
		/// LightboxLayerが複数ある時にスポットライトを連動させの為に保持するリスト
		/// </summary>
		private List<IEnumerable<Spotlight>> LinkedSpotlightList { get; set; }

		/// <summary>
		/// ハイライト対象以外の操作を制限するマスク
		/// </summary>
		private MaskingAgent Masking { get; set; }
		#endregion

		#region LightUpメソッド
		/// <summary>
		/// ライトアップ
		/// </summary>
		public void Lightup(string name)
		{
			Lightup(name, true);
		}

		/// <summary>
		/// setFocus only decides whether the first highlighted control is brought into view.
		/// Redraws caused by resizing pass false.
		/// </summary>
		public void Lightup(string name, bool setFocus)
		{
			this.Visibility = Visibility.Visible;
			this.CurrentHighlight = name;

			Lightup(setFocus);
		}

		// 指定箇所のサイズが変わったとき
		private void sizeChangedEventHandler(object sender, EventArgs args)
		{
			// This handler is attached to the highlighted spotlight's SizeChanged event. It
			// redraws only while the layer is visible, and only for the spotlight that is still
			// current and is marked IsDynamic.
			if (this.IsVisible == false)
			{
				return;
			}
			var spot = sender as Spotlight;
			if (spot != null && spot.Name == this.CurrentHighlight && spot.IsDynamic == true)
			{
				this.Lightup(spot.Name, false);
			}
		}

		/// <summary>
		/// ライトアップ
		/// </summary>
		private void Lightup(bool setFocus)
		{
			if (string.IsNullOrEmpty(this.CurrentHighlight) == true)
			{
				return;
			}

			// Clearing first lets each redraw start from an empty path and an empty decoration
			// panel, so decorations are not stacked twice.
			InitializeContents();

			if (ActiveLayer.Contains(this) == false)
			{
				ActiveLayer.Add(this);
			}

			// This rectangle covers the full layer. GeometryGroup uses the EvenOdd fill rule by
			// default, so the spotlight union added later inside it is left unfilled and becomes
			// the lit hole.
			var rcgWhole = new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(0, 0, this.LayoutRoot.ActualWidth, this.LayoutRoot.ActualHeight));
			var geo = new GeometryGroup()
						  {
							  Children = { rcgWhole },
						  };
			this.lightbox.Data = geo;

			Geometry combined = null;

			// スポットデータ検索
			var light = (from x in this.LinkedSpotlightList
						 from location in x
						 where location.Name == this.CurrentHighlight
						 select location).
						 FirstOrDefault();

			// Only the first spotlight with a matching name is used, so a duplicate name in a
			// later linked list is ignored.
			if (light != null)
			{
				// 指定箇所のサイズが変わったとき
				try
				{
					// Removing the handler before adding it keeps one subscription per spotlight,
					// however often Lightup runs.
					light.SizeChanged -= this.sizeChangedEventHandler;
				}
				catch { }
				light.SizeChanged += this.sizeChangedEventHandler;

				//LightboxLayer上の位置に変換する
				Rect CombinedArea = new Rect();
				// Each rectangle is moved from window coordinates into layer coordinates, except
				// for gauge-board spotlights, whose rectangles are used as they are. The geometry
				// unions all rectangles. CombinedArea is seeded by the first rectangle and then
				// grows only with rectangles of positive size. For example, (10,10,50,20) and
				// (100,40,30,30) give the bounds (10,10,120,60).
				light.Locations.ForEach(rect =>
						{
							var w = Window.GetWindow(this);
							var loc = light.GaugeBoard == null ?
										w.TransformToDescendant(this).TransformBounds(rect) :	// Windowのスケール変換を実施しているがゲージモードの時は不要であった(職業PのD1テスト)
										rect;

							if (combined == null)
							{
								combined = new System.Windows.Media.RectangleGeometry(loc);
								CombinedArea = loc;
								return;
							}
							else
							{
								combined = System.Windows.Media.Geometry.Combine(combined, new RectangleGeometry(loc), GeometryCombineMode.Union, null);
								if (loc.Width > 0 && loc.Height > 0)
								{
									CombinedArea.Union(loc);
								}
								return;
							}
						});

				// With no locations, combined stays null and the whole layer remains dimmed.
				if (combined != null)
				{
					geo.Children.Add(combined);
				}

				// Decorationを追加
				var decorations = from d in light.Decorations where d.Parent == null select d;
				// Only decorations without a parent are added. Because InitializeContents has just
				// emptied the panel, decorations this layer added earlier have lost their parent
				// and are added again on each redraw.
				foreach (var item in decorations)
				{
					if (item.HorizontalAlignment == HorizontalAlignment.Stretch &&
						item.VerticalAlignment == VerticalAlignment.Stretch)
					{
						// HorizontalAlignment,VerticalAlignmentの両方がStretchの場合には、Marginを移動対象の位置を考慮して算出する為
						// Topにする
						item.HorizontalAlignment = HorizontalAlignment.Left;
						item.VerticalAlignment = VerticalAlignment.Top;
					}
					// 装飾Marginを調整する
					this.SetDecorationMargin(item, CombinedArea);
					// The margin is applied later through the dispatcher, so setting it before
					// adding the item is safe.
					this.decoration.Children.Add(item);
				}

				// マスク設定
				if (this.Masking != null)
				{
					// The mask receives this spotlight's highlighted controls. Nothing here is
					// focused or scrolled when there is no mask.
					this.Masking.Allow(light.HighlightedControls);

					// Panels are skipped, so the first highlighted control that is not a Panel is
					// the one scrolled into view.
					var firstControl = (from item in light.HighlightedControls where item as System.Windows.Controls.Panel == null select item).FirstOrDefault();
					if (firstControl != null)
					{
						if (setFocus)
						{
							firstControl.BringIntoView();
						}
					}
				}
			}
		}



		/// <summary>
		/// 装飾物の位置（Margin)をサイズ変更時に再設定する
		/// </summary>
		private void SetDecorationMargin(System.Windows.FrameworkElement item, System.Windows.Rect lightboxRect)
		{
			// 画面上Spotlight下に配置、Spotlightが空であった場合には画面中央に配置する
			Action func=null;
			// An empty area, with zero or negative width or height, centres the item in the layer.
			// Otherwise the item goes above or below the area.
			if(lightboxRect.Size.Width<=0 || lightboxRect.Size.Height <= 0)
			{
				func = () =>
				{
					item.Margin = new Thickness((this.ActualWidth - item.ActualWidth) / 2,
												(this.ActualHeight - item.ActualHeight) / 2,
												0, 0);
				};
			}else{
				func = () =>
				{
				double newLeft = 0;
				double newTop = 0;

				// TOP
				if (lightboxRect.Top > this.ActualHeight / 2)
				{
					// An area starting in the lower half puts the item 20 above it; otherwise the
					// item goes 20 below. With ActualHeight 600, Top 400 and an item 100 high,
					// newTop is 280.
					newTop = lightboxRect.Top - 20 - item.ActualHeight;
				}
				else
				{
					newTop = lightboxRect.Bottom + 20;
				}

				// LEFT
				if (double.IsNaN(item.MinWidth) || item.MinWidth + lightboxRect.Left < this.ActualWidth)
				{
					newLeft = lightboxRect.Left;
				}
				else
				{
					// Left-aligns the item with the area unless its MinWidth would cross the right
					// edge. In that case it is pinned to the edge: with width 800, MinWidth 300
					// and Left 600, newLeft is 500.
					newLeft = this.ActualWidth - item.MinWidth;
				}

				// 固定シサンが画面に収まらなかった場合は、Spotlight上部へ移動する
				if (item.Tag != null && item.Tag.Equals("Koteishisan") == true)
				{
					// Items tagged "Koteishisan" flip to the other side of the area when the first
					// choice runs off the top or the bottom of the layer.
					if (newTop < 0)
					{
						// 画面下へ移動
						newTop = lightboxRect.Bottom + 20;
					}
					else if (this.ActualHeight < newTop + item.ActualHeight)
					{
						// 画面上へ移動
						newTop = lightboxRect.Top - 20 - item.ActualHeight;
					}
				}

				item.Margin = new Thickness(
								newLeft,
								newTop,
								0, 0);
					};
			}

			// ActualSizeは初期状態で表示する場合には0となっているため
			// 再描画タイミングで再設定することで位置を適切化する
				item.Dispatcher.BeginInvoke(new Action(
				() =>
				{
					// The placement runs once at ContextIdle and once more at the next
					// ContextIdle. The second pass uses the item sizes measured after the first
					// margin caused another layout.
					func();
					item.Dispatcher.BeginInvoke(func, DispatcherPriority.ContextIdle);
				}), DispatcherPriority.ContextIdle);

		}
		#endregion

		#region Lightoffメソッド
		/// <summary>
		/// ライトオフ
		/// </summary>
		public void Lightoff()
		{
			// Hiding the layer also raises IsVisibleChanged, which calls Lightoff again. A second
			// call only clears state that is already cleared.
			InitializeContents();

			this.CurrentHighlight = string.Empty;
			if (Masking != null)
			{
				Masking.AllowAll();
			}

			this.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// コンテンツの初期化
		/// </summary>
		private void InitializeContents()
		{
			this.lightbox.Data = null;
			this.decoration.Children.Clear();
		}

		#endregion

		#region RegisterSpotlightメソッド
		/// <summary>
		/// ハイライト対象を登録します。
		/// </summary>
		/// <param name="spotlight">登録するスポットライト</param>
		public void RegisterSpotlight(Spotlight spotlight)
		{
			// A spotlight that is already registered is ignored.
			if (this.SpotlightCollection.Contains(spotlight))
			{
				return;
			}

			this.SpotlightCollection.Add(spotlight);
		}

		/// <summary>
		/// ハイライト対象を登録します。
		/// </summary>
		/// <param name="spotlights">登録するスポットライト</param>
		public void RegisterSpotlight(params Spotlight[] spotlights)
		{
			foreach (var item in spotlights)
			{
				this.RegisterSpotlight(item);
			}
		}
		#endregion

		#region LinkSpotlightListメソッド
		/// <summary>
		/// SpotLightを登録したリストを登録します。
		/// </summary>
		/// <param name="spotlights">登録するSpotLight</param>
		public void LinkSpotlightList(IEnumerable<Spotlight> spotlights)
		{
			// There is no duplicate check, so the same list linked twice is searched twice.
			this.LinkedSpotlightList.Add(spotlights);
		}

		/// <summary>
		/// SpotlightListの登録を除去します。
		/// </summary>
		/// <param name="spotlights">除去するSpotlightList</param>
		public void UnlinkSpotlightList(IEnumerable<Spotlight> spotlights)
		{
			try
			{
				// List.Remove removes only the first occurrence and returns false when the list is
				// not linked.
				this.LinkedSpotlightList.Remove(spotlights);
			}
			catch
			{
			}
		}
		#endregion

		#region LightOffAllメソッド
		/// <summary>
		/// スポットライトレイヤー上のライトを全て切ります。
		/// </summary>
		public static void LightOffAll()
		{
			// Lightoff never changes ActiveLayer, so iterating it here is safe; the list is
			// emptied only after every layer is off.
			foreach (var layer in ActiveLayer)
			{
				layer.Lightoff();
			}

			ActiveLayer.Clear();
		}
		#endregion
	}
}
