using Obtato.CommonApp.Print;

namespace Obtato.CommonApp.Print.Frame
{
	/// <summary>
	/// 1行紙面余幅(ページ内に領域)の処理に指示
	/// </summary>
	public enum SwitchFrameCondition
	{
		/// <summary>
		/// １行紙面余幅の処理はユーザが記入した処理方式を優先する。
		/// なしの場合は動的変更なし、または"2"と判断する。
		/// </summary>
		UserDecision = 0,
		/// <summary>
		/// １行紙面余幅の処理を"1"で固定する
		/// </summary>
		FixedThis,
		/// <summary>
		/// １行紙面余幅の処理を"2"として固定する
		/// 該当印刷ページにレイアウトされるすべてのデータは、紙面余幅をスルーして
		/// Printablayea領域にレイアウトされる
		/// </summary>
		FixLineRepeat,
		/// <summary>
		/// 最初のページにおけるもっとも最後の行
		/// </summary>
		FirstPage,
		/// <summary>
		/// 最後のページにおけるもっとも最後の行
		/// </summary>
		DataEndPage,
		/// <summary>
		/// 紙面の高さを判断する場合に使用する
		/// </summary>
		CalcPageHeight,
		/// <summary>
		/// この要素には切り替えない (stops the search; the default element is shown)
		/// </summary>
		FixedNever
	};

	/// <summary>
	/// 一部の外見属性の計算のためにメジャーメントを使用する
	/// </summary>
	public enum PrintMode
	{
		/// <summary>
		/// 親のフレームの大きさに依存する場合に指定する。
		/// </summary>
		FitFrame = 0,
		/// <summary>
		/// フレームフレームの位置をウインドウ座標に設定する。
		/// 画面表示用のイメージとして描画するモード
		/// </summary>
		DisplayImage,
		/// <summary>
		/// 実際にプリントされよる表示
		/// </summary>
		DirectPrint
	}

	/// <summary>
	/// サイズ属性
	/// </summary>
	public enum SizeProperty
	{
		/// <summary>固定サイズ</summary>
		spFix = 0,
		/// <summary>変動サイズ</summary>
		spVariable,
		/// <summary>親参照</summary>
		spInherit
	};

	/// <summary>
	/// 絶対位置を表す定数
	/// </summary>
	public enum PositionProperty
	{
		/// <summary>点固定(ﾚｲｱｳﾄ正の方向(+)→右と下の方向)
		/// 横位置固定は左固定を、縦位置固定は上固定を基準にレイアウトする。
		/// </summary>
		ppPointFix = 0,
		/// <summary>上固定</summary>
		ppTop,
		/// <summary>下固定</summary>
		ppBottom,
		/// <summary>左固定</summary>
		ppLeft,
		/// <summary>右固定</summary>
		ppRight,
		/// <summary>横中央合わせ</summary>
		ppHCenter,
		/// <summary>縦中央合わせ</summary>
		ppVCenter,
		/// <summary>浮遊する</summary>
		ppFloating,
		/// <summary>用紙の左マージン基準</summary>
		ppPaperLeft,
		/// <summary>用紙の右マージン基準</summary>
		ppPaperRight,
		/// <summary>用紙の上マージン基準</summary>
		ppPaperTop,
		/// <summary>用紙の下マージン基準</summary>
		ppPaperBottom,
		/// <summary>用紙の中央</summary>
		ppPaperCenter
	};
}
