using System;
using System.Diagnostics;

namespace Obtato.Kaikei.SmartRelation.Utility
{
	public static class Constants
	{
		/// <summary>
		/// 会計本体のレジストリキーのバージョン部分（例 Software\Obtato\Kaikei\20 の "20"）。
		/// 連携は会計本体のプロセス内で動くので、その実行ファイルのメジャーバージョンを使う。
		/// </summary>
		public static readonly string RegistryMajorVersion = GetHostMajorVersion();

		private static string GetHostMajorVersion()
		{
			try
			{
				return Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMajorPart.ToString();
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
	}
}
