namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// CSVファイルの1行分の入出力データ。
	/// </summary>
	public class CsvRow
	{
		/// <summary>
		/// 入力データ
		/// </summary>
		public EDataRecord InputData { get; set; }

		/// <summary>
		/// 出力データ
		/// </summary>
		public string[] OutputData { get; set; }
	}
}
