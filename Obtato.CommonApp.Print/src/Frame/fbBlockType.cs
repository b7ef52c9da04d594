namespace Obtato.CommonApp.Print.Frame
{
	/// <summary>
	/// ブロック種類
	/// </summary>
	public enum fbBlockType
	{
		/// <summary>
		/// ヘッダとして定義
		/// </summary>
		Header = 0,
		/// <summary>
		/// ボディとして定義
		/// </summary>
		Body,
		/// <summary>
		/// フッタとして定義
		/// </summary>
		Footer
	};
}
