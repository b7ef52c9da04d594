/*
 * Describes one spotlight: named rectangles to highlight, plus lists of highlighted controls and
 * decorations. Fixed highlights are computed once from a rectangle or from one or two elements,
 * with an optional margin. Dynamic highlights follow their control through LayoutUpdated. They
 * replace the control's old rectangle in Locations and raise SizeChanged when it moves or resizes.
 * Positions are relative to GaugeBoard when one is given, or else to the element's window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using FR = System.Windows.FrameworkElement;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer
{
	/// <summary>
	/// スポットライトレイヤーの被写体
	/// </summary>
	public class Spotlight
	{
		public string Name { get; private set; }

		/// <summary>
		/// アプリケーション画面の外枠などを指定
		/// </summary>
		public FR GaugeBoard { get; private set; }

		/// <summary>
		/// 強調表示領域
		/// </summary>
		public List<Rect> Locations { get; private set; }

		/// <summary>
		/// 強調表示可能なコントロールの一覧を指定.
		/// マウスクリック時に、指定したコントロールがクリックされていれば通過させる
		/// </summary>
		public List<FR> HighlightedControls { get; private set; }

		/// <summary>
		/// 装飾部分（レベル1）
		/// </summary>
		public List<FR> Decorations { get; private set; }


		/// <summary>
		/// Maps a target's hash code to the rectangle last stored in Locations for it.
		/// </summary>
		Dictionary<int, Rect> DynamicControls { get; set; }

		/// <summary>
		/// 表示場所が動的か（コントロールの移動）
		/// </summary>
		public bool IsDynamic { get { return DynamicControls.Count > 0; } }

		/// <summary>
		/// 強調表示領域が更新された後に呼び出される
		/// </summary>
		public event EventHandler SizeChanged;

		public Spotlight(string name)
			: this(name, null)
		{ }

		public Spotlight(string name, FR gaugeBoard)
		{
			Name = name;
			GaugeBoard = gaugeBoard;

			Locations = new List<Rect>();
			HighlightedControls = new List<FR>();
			Decorations = new List<FR>();
			DynamicControls = new Dictionary<int, Rect>();
		}

		/// <summary>
		/// 強調表示領域を追加
		/// </summary>
		public void AddHighlight(Rect location)
		{
			Locations.Add(location);
		}

		/// <summary>
		/// 強調表示領域を追加
		/// </summary>
		public void AddHighlight(FR target)
		{
			AddHighlight(target, new Thickness(0));
		}

		/// <summary>
		/// 強調表示領域を追加
		/// </summary>
		public void AddHighlight(FR target, Thickness margin)
		{
			AddHighlight(target, target, margin);
		}

		/// <summary>
		/// 強調表示領域を追加
		/// </summary>
		public void AddHighlight(FR lefttop, FR rightbottom)
		{
			AddHighlight(lefttop, rightbottom, new Thickness(0));
		}

		/// <summary>
		/// 強調表示領域を追加
		/// </summary>
		public void AddHighlight(FR lefttop, FR rightbottom, Thickness margin)
		{
			// A null element adds nothing and raises no error.
			if (lefttop == null || rightbottom == null) return;

			Point? ltPos = null;
			Point? rbPos = null;
			if (GaugeBoard != null)
			{
				ltPos = lefttop.TranslatePoint(new Point(), GaugeBoard);
				rbPos = rightbottom.TranslatePoint(new Point(), GaugeBoard);
			}

			// The HasValue values are false only when GaugeBoard is null. In that case positions
			// are taken relative to the window that holds lefttop.
			if (!ltPos.HasValue || !rbPos.HasValue)
			{
				// nullなら、Parentまで探索
				Window window = Window.GetWindow(lefttop);
				ltPos = lefttop.TransformToAncestor(window).Transform(new Point(0, 0));
				rbPos = rightbottom.TransformToAncestor(window).Transform(new Point(0, 0));
			}
				
			var left = ltPos.Value.X - margin.Left;
			var top = ltPos.Value.Y - margin.Top;
			// The rectangle runs from the margin-adjusted top-left of lefttop to the bottom-right
			// of rightbottom. For example, lefttop at (10,20) and rightbottom at (110,60), sized
			// 50×30, with margin 5, give left 5, top 15, width 160 and height 80.
			var width = ((rbPos.Value.X + rightbottom.ActualWidth) + margin.Right) - (ltPos.Value.X - margin.Left);
			var height = ((rbPos.Value.Y + rightbottom.ActualHeight) + margin.Bottom) - (ltPos.Value.Y - margin.Top);

			AddHighlight(new Rect(left, top, width, height));
		}

		/// <summary>
		/// 動的な強調表示領域を追加（画面内でコントロールが移動する場合）
		/// </summary>
		public void AddDynamicHighlight(params FR[] targets)
		{
			AddDynamicHighlight((IEnumerable<FR>)targets);
		}

		/// <summary>
		/// 動的な強調表示領域を追加（画面内でコントロールが移動する場合）
		/// </summary>
		public void AddDynamicHighlight(IEnumerable<FR> targets)
		{
			foreach (var target in targets)
			{
				AddDynamicHighlight(target);
			}
		}

		/// <summary>
		/// 動的な強調表示領域を追加（画面内でコントロールが移動する場合）
		/// </summary>
		public void AddDynamicHighlight(FR target)
		{
			// Adding the same target twice throws, because its hash code key already exists.
			// Rect.Empty never equals a measured area, so the first layout pass always stores one.
			DynamicControls.Add(target.GetHashCode(), Rect.Empty);
			target.LayoutUpdated += (sender, e) =>
			{
				var code = target.GetHashCode();
				if (!DynamicControls.ContainsKey(code)) return;

				Point? pos = null;
				if (GaugeBoard != null)
				{
					pos = target.TranslatePoint(new Point(), GaugeBoard);
				}

				if (!pos.HasValue)
				{
					// nullなら、Parentまで探索
					Window window = Window.GetWindow(target);
					pos = target.TransformToAncestor(window).Transform(new Point(0, 0));
				}
				
				var area = new Rect(pos.Value.X, pos.Value.Y, target.ActualWidth, target.ActualHeight);

				var beforeArea = DynamicControls[code];
				// An unchanged area returns early, so frequent layout passes raise no event.
				if (beforeArea == area)
					return;

				// The old rectangle is removed before the new one is added. This keeps one entry
				// per dynamic control.
				Locations.Remove(beforeArea);
				Locations.Add(area);

				DynamicControls[code] = area;

				// SizeChanged is raised only after Locations and the stored area are updated.
				if (SizeChanged != null)
					SizeChanged(this, EventArgs.Empty);
			};
		}



	}
}
