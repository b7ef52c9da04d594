using System;
using System.Collections.Generic;

namespace Obtato.CommonApp.Print.Frame
{
	/// <summary>
	/// ブロック間の共有属性IDとその値文字列
	/// </summary>
	/// <remarks>
	/// 属性値を基本文字列だけに絞る
	/// </remarks>
	public struct frFrameIDandString
	{
		/// <summary>
		/// FID整数配列と属性文字列
		/// </summary>
		public frIDandString idstring;
		/// <summary>
		/// 子
		/// </summary>
		public List<frIDandString> child;
	}

	/// <summary>
	/// 文字フォント属性に必要なデータ群
	/// </summary>
	public struct frFontProperty
	{
		/// <summary>設定するフォント名</summary>
		public String family;
		/// <summary>フォントの文字サイズ</summary>
		public Int16 size;
		/// <summary>イタリック体をつける場合は対象</summary>
		public Boolean isItalic;
		/// <summary>ボールド体をつける場合は対象</summary>
		public Boolean isBold;
		/// <summary>
		/// 等幅フォント、true等幅指定
		/// </summary>
		public Boolean isFiexdPitch;
		/// <summary>
		/// スケーリング済み・済みでないフラグ
		/// </summary>
		public Boolean orgsize;
	}
}
