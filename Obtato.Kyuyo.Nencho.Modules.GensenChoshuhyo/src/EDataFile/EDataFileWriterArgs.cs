namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// 「給与支払報告書、源泉徴収票をファイルで出力」処理に用いる引数クラス。
	/// </summary>
	public class EDataFileWriterArgs
	{
		/// <summary>
		/// 出力形式（源泉徴収票）
		/// </summary>
		public GensenChoshuhyoType GensenChoshuhyoType { get; set; }

		/// <summary>
		/// 出力形式（給与支払報告書）
		/// </summary>
		public KyuyoShiharaiHokokushoType KyuyoShiharaiHokokushoType { get; set; }

		/// <summary>
		/// 整理番号１
		/// </summary>
		public string 整理番号1 { get; set; }
	
		/// <summary>
		/// 整理番号２
		/// </summary>
		public string 整理番号2 { get; set; }
		
		/// <summary>
		/// 本支店等区分番号
		/// </summary>
		public string 本支店等区分番号 { get; set; }

		/// <summary>
		/// ファイルを出力するフォルダへのパス
		/// </summary>
		public string OutputFolderPath { get; set; }
	}
}
