/*
 * Resolves where the installed modules live. YmStartupFolder searches HKLM Software\Obtato\Modules
 * depth-first for the first leaf key with non-empty Category, Name and Version, and returns that
 * key's StartupPath4.8 value. The config path properties resolve ..\yd\ and ..\mc\ against that
 * folder by briefly switching the process current directory, append the config file names and
 * cache the result; the folder properties strip the file name again. The DEBUG-only helpers read
 * override paths from HKCU instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
	/// <summary>
	/// モジュールパスの管理クラス
	/// </summary>
	internal class ModulePathManager : IModulePathManager
	{
		/// <summary>ユーザー毎の情報が退避されているルートパス</summary>
		private static readonly string ModuleRootPath = @"Software\Obtato\Modules";

		/// <summary>MCが持つ設定ファイルの名前 </summary>
		private static readonly string CCConfig = "YmMcClient.exe.config";

		/// <summary>ヤヨイドライブが持つ設定ファイルの名前 </summary>
		private static readonly string YDConfig = "ObtatoDrive.exe.config";



		/// <summary>バージョン保存先</summary>
		private static readonly string ValueVersion = "Version";
		/// <summary>表示名保存先 </summary>
		private static readonly string ValueName = "Name";
		/// <summary>起動フォルダ格納先 </summary>
		private static readonly string ValueStartupPath = "StartupPath4.8";
		/// <summary>カテゴリ格納先 </summary>
		private static readonly string ValueCategory = "Category";

		/// <summary>デバッグ時の拠点格納フォルダ位置のパス </summary>
		private static readonly string DebugModulePath = @"SOFTWARE\Obtato\CCDebugBuild";

		/// <summary>キー：モジュール最新ビルドの格納場所 </summary>
		private static readonly string ValueDebugCCPath = "DebugCCPath";
		/// <summary>キー：ヤヨイドライブ最新ビルドの格納場所 </summary>
		private static readonly string ValueDebugYDPath = "DebugYDPath";

		//ObtatoDriveは常にこのフォルダにある
		public string YDConfigPath
		{
			// Cached after the first successful build and never recomputed, so later registry
			// changes are not seen. Example: a startup folder of C:\App\bin resolves ..\yd\ to
			// C:\App\yd\ and yields C:\App\yd\ObtatoDrive.exe.config.
			get
			{
				if (string.IsNullOrEmpty(ydConfigPath))
				{
					if (string.IsNullOrEmpty(ydConfigPath))
					{
						ydConfigPath = GetAbsoluteDir(@"..\yd\"); ;
					}

					ydConfigPath = Path.Combine(ydConfigPath, YDConfig);
				}

				return ydConfigPath;
			}
		}
		public string YDFolder
		{
			get
			{
				// For the example above, this gives C:\App\yd.
				return Path.GetDirectoryName(YDConfigPath);
			}
		}

		public string CCConfigPath
		{
			get
			{
				// Same caching and resolution as YDConfigPath, using ..\mc\ and
				// YmMcClient.exe.config.
				if (string.IsNullOrEmpty(ccConfigPath))
				{
					if (string.IsNullOrEmpty(ccConfigPath))
					{
						ccConfigPath = GetAbsoluteDir(@"..\mc\"); ;
					}


					ccConfigPath = Path.Combine(ccConfigPath, CCConfig);
				}

				return ccConfigPath;
			}
		}

		public string CCFolder
		{
			get
			{
				return Path.GetDirectoryName(CCConfigPath);
			}
		}

		private string ydConfigPath;
		private string ccConfigPath;

		private string GetAbsoluteDir(string relative)
		{
			// Environment.CurrentDirectory is process-wide, so the old value is restored in
			// finally even when the setter or GetFullPath throws. If YmStartupFolder is empty or
			// null, the setter throws and the calling getter leaves its cache unset.
			string orgdir = System.Environment.CurrentDirectory;

			try
			{
				System.Environment.CurrentDirectory = this.YmStartupFolder;
				return Path.GetFullPath(relative);
			}
			finally
			{
				//元のカレントに戻しておく
				System.Environment.CurrentDirectory = orgdir;
			}
		}

		/// <summary>
		/// Conditional("DEBUG") drops calls to this method from builds without DEBUG, where arg
		/// keeps its incoming value. In a debug build, a missing key or value leaves arg null, and
		/// an exception sets it to an empty string.
		/// </summary>
		[Conditional(@"DEBUG")]
		private void GetCCPathDebug(ref string arg)
		{
			try
			{
#pragma warning disable CA1416

				using (RegistryKey r = Registry.CurrentUser.OpenSubKey(DebugModulePath))
				{
					arg = r?.GetValue(ValueDebugCCPath) as string;
				}
#pragma warning restore CA1416
            }
			catch
			{
				// 取得失敗した場合は空文字にする
				arg = string.Empty;
			}
		}

		/// <summary>
		/// Same as GetCCPathDebug, but reads DebugYDPath.
		/// </summary>
		[Conditional(@"DEBUG")]
		private void GetYDPathDebug(ref string arg)
		{
			try
			{
#pragma warning disable CA1416

				using (RegistryKey r = Registry.CurrentUser.OpenSubKey(DebugModulePath))
				{
					arg = r?.GetValue(ValueDebugYDPath) as string;
				}
#pragma warning restore CA1416
            }
			catch
			{
				// 取得失敗した場合は空文字にする
				arg = string.Empty;
			}
		}

		public string YmStartupFolder
		{
			get
			{
				// If the Modules key is absent, OpenSubKey returns null and the recursive call
				// throws; the catch turns that, like any registry error, into an empty string.
				try
				{
#pragma warning disable CA1416

					using (RegistryKey r = Registry.LocalMachine.OpenSubKey(ModuleRootPath))
					{
						return GetYmStartupFolderRecursive(r);
					}
#pragma warning restore CA1416

				}
				catch
				{
					return string.Empty;
				}
			}
		}

		private string GetYmStartupFolderRecursive(RegistryKey key)
		{
#pragma warning disable CA1416

			// A key with subkeys is only searched through, never checked for values of its own;
			// subkeys are visited in GetSubKeyNames order, and the first non-empty result wins.
			var subKeys = key.GetSubKeyNames();

			if (subKeys.Length > 0)
			{
				foreach (var subKeyName in subKeys)
				{
					using (RegistryKey subKey = key.OpenSubKey(subKeyName))
					{
						string tmp = GetYmStartupFolderRecursive(subKey);
						if (!string.IsNullOrEmpty(tmp))
						{
							return tmp;
						}
					}
				}
			}
			else
			{
				// A leaf qualifies only if Category, Name and Version are all non-empty strings; a
				// value of another type counts as missing because as string yields null.
				if (string.IsNullOrEmpty(key.GetValue(ValueCategory) as string))
				{
					return string.Empty;
				}
				if (string.IsNullOrEmpty(key.GetValue(ValueName) as string))
				{
					return string.Empty;
				}
				if (string.IsNullOrEmpty(key.GetValue(ValueVersion) as string))
				{
					return string.Empty;
				}

				// May return null when StartupPath4.8 is absent, and the caller's IsNullOrEmpty
				// check then moves on to the next sibling. Example: if Modules\A lacks Name and
				// Modules\B has all four values, B's StartupPath4.8 is returned.
				return key.GetValue(ValueStartupPath) as string;
			}
#pragma warning restore CA1416

            // Reached when every subkey gave an empty result.
            return string.Empty;
		}
	}
}
