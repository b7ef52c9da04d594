namespace Obtato.Kyuyo.Plugin.Loader
{
	/// <summary>
	/// 平成27年分年調プラグインモジュールの実装クラス
	/// </summary>
	public class H27NenchoModule : ModuleBase
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="moduleRoot">モジュールルートディレクトリパス</param>
		public H27NenchoModule(string moduleRoot) : base(moduleRoot)
		{
		}

		#endregion 

		#region メソッド

		/// <summary>
		/// 対象年度が2015年かどうか判定する
		/// </summary>
		/// <param name="year">対象年度</param>
		/// <returns>対象年度が2015年の場合はTrue</returns>
		public override bool CanHandle(long year)
		{
			// Only exactly 2015 is accepted; every other year, including zero or negative values,
			// returns false.
			return year == 2015;
		}

		/// <summary>
		/// プラグインに対応する主たる年度
		/// </summary>
		/// <returns>主たる年度の数値</returns>
		public override long GetPrimaryTargetYear()
		{
			// This matches the single year that CanHandle accepts.
			return 2015;
		}

		public override string GetDirectoryPath()
		{
			// The subfolder is appended to ModuleRoot as given, so "C:\Mod" becomes
			// "C:\Mod\Nencho".
			return this.ModuleRoot + @"\Nencho";
		}
		#endregion 
	}
}
