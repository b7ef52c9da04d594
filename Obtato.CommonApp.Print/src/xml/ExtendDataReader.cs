/*
 * Reads FontSize entries from a frame's ExtendData XML and turns each into a font-size search made
 * of three parts: a sequence of candidate sizes, a predicate that says whether a measured size
 * fits the frame, and a fallback size. The caller enumerates the candidates, measures text at
 * each, and calls the predicate before asking for the next. The bisecting generator depends on
 * that order, because it picks its next value from the last predicate result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.Frame;
using System.Collections;
using System.Xml.Linq;
using Obtato.CommonApp.Print.ResouceConverter;

namespace Obtato.CommonApp.Print.xml
{
	/// <summary>
	/// ExtendDataを読み込む関数群のクラス
	/// </summary>
	public static class ExtendDataReader
	{
		/// <summary>
		/// ExtendDataから文字サイズジェネレータを生成する
		/// </summary>
		/// <param name="frame">対象FrameBase</param>
		/// <param name="framesize">外部のFrameSize構造体</param>
		/// <param name="id">対象のID</param>
		/// <param name="list">successならSizeジェネレータを格納するリスト</param>
		/// <param name="predict">一定回数挿入されるジェネレータの条件用関数</param>
		/// <param name="defaultsize">デフォルトの用紙サイズを返す関数</param>
		/// <returns>見つかればTrue、みつからなければfalse</returns>
		public static Boolean GetFontSizeGenerator(Frame.Frame frame, FrameSize framesize, int id,
			out IEnumerable<short> list, out Func<FrameSize, bool> predict, out Func<short> defaultsize)
		{
			// The id attribute is compared as text with id.ToString(), so an attribute written as
			// 07 does not match id 7.
			var ieEle = from elem in frame.ExtendData.Descendants("FontSize")
						where (string)elem.Attribute("id") == id.ToString()
						select elem;
			XElement xSize;

			// 取得条件合致したのが1つだったら処理をやる
			if (ieEle.Count() > 0) {
				defaultsize = null;
				// Single throws when more than one FontSize element has this id, so ids must be
				// unique within the frame.
				xSize = ieEle.Single<XElement>();
				
				string defsize = (string)xSize.Attribute("DefaultSize");
				// A DefaultSize attribute takes precedence over MaxSize, MinSize and Size
				// children: no candidates are produced, and the fallback parses the attribute text
				// each time it is invoked.
				if (!(string.IsNullOrEmpty(defsize))) {
					list = new Int16[] { };
					predict = (FrameSize _dummy) => true;
					defaultsize = () => ResouceStringConverter.ToNumber<short>(defsize);
					return true;
				}

				String Max = (String)xSize.Attribute("MaxSize");
				String Min = (String)xSize.Attribute("MinSize");
				if (!String.IsNullOrEmpty(Max) && !String.IsNullOrEmpty(Min)) {
					// The bisecting path needs both MaxSize and MinSize; with only one of them,
					// the Size children are used instead.
					var gen = new FontSizeMinMaxGenerator(
						framesize,
						ResouceStringConverter.ToNumber<Int16>(Max),
						ResouceStringConverter.ToNumber<Int16>(Min));
					list = gen;
					predict = gen.loopPredicator;
					// Bound to this generator instance, so after the search the fallback is the
					// current lower bound: the largest midpoint that fit, or MinSize if none did.
					defaultsize = gen.minValue;
					return true;

				} else {
					// Deferred query: the Size values are parsed again on every enumeration,
					// including the Count and Last calls below.
					var iex = from elem in xSize.Elements("Size")
							  select ResouceStringConverter.ToNumber<Int16>(elem.Value);
					list = iex;
				}

				if (list.Count() > 0) {
					// A size fits only when it is strictly smaller than the frame in both
					// directions; an equal width or height fails.
					predict = (FrameSize size) => size.Width < framesize.Width && size.Height < framesize.Height;
					// Last is evaluated once here, so the fallback is the final Size child, which
					// is the smallest only if the list is written in descending order.
					defaultsize = System.Linq.Expressions.Expression.Lambda<Func<Int16>>(
						System.Linq.Expressions.Expression.Constant(list.Last<Int16>(), typeof(Int16))).Compile();
					return true;
				}
			}
			// Reached when no FontSize matches, or when the match has none of the usable
			// attributes and no Size children; all outs are then null.
			list = null;  // ないとVSが怒られます
			predict = null;
			defaultsize = null;
			return false;
		}

		/// <summary>
		/// 2分割法を使用した、ExtnadDataからのフォントサイズの最適サイズの検索を行うジェネレータクラス
		/// 最適文字サイズ算出用ユーティリティクラス
		/// </summary>
		private class FontSizeMinMaxGenerator : IEnumerable<Int16>
		{
			/// <summary>使用式の最大Loop回数</summary>
			private const Int32 MaxLoop = 4;
			private Double min, max;
			private Boolean morebig;
			private FrameSize fsize;
			
			/// <summary>
			/// インスタンス処理
			/// </summary>
			/// <param name="insize">//外部のFrameSize構造体</param>
			/// <param name="Max">文字サイズMaxの値</param>
			/// <param name="Min">文字サイズMinの値</param>
			public FontSizeMinMaxGenerator(FrameSize insize, Int32 Max, Int32 Min)
			{
				this.fsize = insize;
				this.max = Max;
				this.min = Min;
				this.morebig = true;
			}

			/// <summary>
			/// 一定回数挿入されるジェネレータの条件用関数
			/// </summary>
			/// <param name="size">対象FrameBase</param>
			/// <returns>成功したらTrue</returns>
			public Boolean loopPredicator(FrameSize size)
			{
				// Stores the result for the enumerator, which reads morebig after each yield to
				// choose the next midpoint.
				morebig = size.Width < this.fsize.Width && size.Height < this.fsize.Height;
				return morebig;
			}

			/// <summary>
			/// 最大の文字サイズを返す
			/// </summary>
			/// <returns>Int16の文字サイズ</returns>
			public Int16 maxValue()
			{
				return (Int16)max;
			}

			/// <summary>
			/// 最小の文字サイズを返す
			/// </summary>
			/// <returns>Int16の文字サイズ</returns>
			public Int16 minValue()
			{
				return (Int16)min;
			}

			System.Collections.IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<Int16>)this).GetEnumerator();
			}

			IEnumerator<Int16> IEnumerable<Int16>.GetEnumerator()
			{
				// 最大値が収まらなければ2分割法で絞り込む
				Int16 retnum = (Int16)max;
				// MaxSize comes first; if the caller's predicate call then reports that it fits,
				// the sequence ends after this single value.
				yield return retnum; // 最初は最大値

				if (!this.morebig) {
					for (Int32 loop = 0; loop < MaxLoop; loop++) {
						// Example with Max 20 and Min 8, where 20 is too big: the first midpoint
						// is 14; if 14 fits, min becomes 14 and the next is 17; if 17 fails, max
						// becomes 17 and the next is 15 after truncating 15.5. At most five values
						// are produced.
						Double medi = (max + min) / 2;
						retnum = (Int16)medi;
						yield return retnum;
						if (this.morebig) {
							// The bounds change in place, so the instance is single-use:
							// enumerating it again starts from the narrowed range and the last
							// morebig.
							this.min = medi;
						} else {
							this.max = medi;
						}
					}
				}
			}
		}
	}
}
