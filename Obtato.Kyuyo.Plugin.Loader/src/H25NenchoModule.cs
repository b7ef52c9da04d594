namespace Obtato.Kyuyo.Plugin.Loader
{
	/// <summary>
	/// H25年調用のPluginローダー
	/// </summary>
	public class H25NenchoModule : ModuleBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="moduleRoot">ディレクトリ</param>
		public H25NenchoModule( string moduleRoot ) : base( moduleRoot ) { }

		/// <summary>
		/// 渡された対象年度がこのローダーの対象かをチェックします
		/// </summary>
		/// <param name="year">対象年度</param>
		/// <returns>処理結果</returns>
		public override bool CanHandle( long year )
		{
			// Matches one year exactly, so 2012 and 2014 are left to other modules.
			return year == 2013;
		}

		/// <summary>
		/// このローダーの想定対象年度を返します
		/// </summary>
		/// <returns>年度</returns>
		public override long GetPrimaryTargetYear()
		{
			return 2013;
		}

		/// <summary>
		/// ディレクトリへの相対パスを返します
		/// </summary>
		/// <returns>ディレクトリの相対パス</returns>
		public override string GetDirectoryPath()
		{
			// Joined with a literal backslash, so for a ModuleRoot of "Plugins" this gives
			// "Plugins\Ver2013"; a trailing backslash on ModuleRoot would give a doubled
			// separator.
			return ModuleRoot + "\\" + "Ver2013";
		}

	}
}
