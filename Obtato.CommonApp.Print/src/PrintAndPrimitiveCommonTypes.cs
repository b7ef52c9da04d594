using Obtato.CommonApp.Print.xml;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print
{
	/// <summary>
	/// The member order sets the numeric values; inserting or reordering members changes any stored
	/// or compared integers.
	/// </summary>
	public enum FrameTypes
	{
		/// <summary>
		/// 種別不明
		/// </summary>
		None,

		/// <summary>
		/// 単純レイアウト用
		/// </summary>
		LayoutingSimple,

		/// <summary>
		/// 切り替えレイアウト用
		/// </summary>
		LayoutingSwitch,

		/// <summary>
		/// 選択レイアウト用
		/// </summary>
		LayoutingSelect,

		/// <summary>
		/// 繰り返しレイアウト用
		/// </summary>
		LayoutingRepeat,

		/// <summary>
		/// 横繰り返し型
		/// </summary>
		LayoutingHRepeat,

		/// <summary>
		/// 描画用枠
		/// </summary>
		DrawingBox,

		/// <summary>
		/// 線描画用
		/// </summary>
		DrawingLine,

		/// <summary>
		/// 静的な文字列描画用
		/// </summary>
		DrawingStaticText,

		/// <summary>
		/// 動的な文字列描画用
		/// </summary>
		DrawingDynamicText,

		/// <summary>
		/// フリーペイント描画用
		/// </summary>
		DrawingFreePaint,

		/// <summary>
		/// ビットマップ描画用
		/// </summary>
		DrawingBitmap,

		/// <summary>
		/// フレームフレーム用
		/// </summary>
		FormFrame,

		/// <summary>
		/// フォーム枠用
		/// </summary>
		FormPageFrame,

		/// <summary>
		/// PageBlockFrame用
		/// </summary>
		PageBlockFrame
	}

	/// <summary>
	/// 印刷の工程を内部で使うために取得したIndex
	/// </summary>
	public enum LayoutProcess
	{
		/// <summary>ヘッダーIndex</summary>
		Header = 0,
		/// <summary>印刷ボディ部分のIndex</summary>
		Body,
		/// <summary>フッタIndex</summary>
		Footer,
		/// <summary>印刷工程終了処理</summary>
		Done
	};

	/// <summary>
	/// レイアウト中のページの位置
	/// </summary>
	public enum PageStatus
	{
		/// <summary>最初のページ</summary>
		layuoutFirstPage = 0,
		/// <summary>途中のページ</summary>
		layuoutMiddlePage,
		/// <summary>最後のページ</summary>
		layuoutLastPage
	};
}
