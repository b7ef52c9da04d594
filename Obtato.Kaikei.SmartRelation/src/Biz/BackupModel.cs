using System;
using System.IO;
using System.Runtime.InteropServices;

using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 取込前の事業所データのバックアップ。実際の保存はエンジンの IRelationBackup が行う。
	/// エンジンの失敗（COMException）は BackupException にして投げる。
	/// </summary>
	public class BackupModel
	{
		private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

		/// <summary>バックアップするかどうか（画面のチェック）</summary>
		public bool? ExecBackup { get; set; }

		/// <summary>保存先フォルダ</summary>
		public string BackupPath { get; set; }

		/// <summary>ファイル名（拡張子なし）</summary>
		public string BackupName { get; set; }

		/// <summary>
		/// 保存先とファイル名をエンジンの既定値にする。
		/// </summary>
		public void LoadDefault()
		{
			UseBackup(backup =>
			{
				BackupPath = ComUtil.GetValue<string>(backup.GetBackupPath);
				BackupName = ComUtil.GetValue<string>(backup.GetBackupName);
			});
		}

		/// <summary>
		/// BackupPath・BackupName にバックアップする。
		/// </summary>
		public void Backup(IntPtr application)
		{
			Backup(application, BackupPath, BackupName);
		}

		/// <summary>
		/// 指定したファイルにバックアップする。
		/// </summary>
		public void Backup(IntPtr application, FileInfo file)
		{
			Backup(application, file.DirectoryName, Path.GetFileNameWithoutExtension(file.Name));
		}

		/// <summary>
		/// 事業所トークン更新前の自動バックアップ先。エンジンの自動バックアップフォルダに、
		/// 既定のファイル名＋日時で作る（例 "データ_20240305143000.拡張子"）。
		/// </summary>
		public FileInfo GetAutoBackupPath(UpdateJigyoshoTokenTrigger trigger)
		{
			string folder = null;
			string name = null;
			string extension = null;
			UseBackup(backup =>
			{
				folder = ComUtil.GetValue<string>(backup.GetAutoBackupPath);
				name = ComUtil.GetValue<string>(backup.GetBackupName);
				extension = ComUtil.GetValue<string>(backup.GetBackupExtension);
			});
			if (!string.IsNullOrEmpty(extension) && !extension.StartsWith("."))
			{
				extension = "." + extension;
			}
			var path = Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + extension);
			Log.InfoFormat("自動バックアップ({0}):{1}", trigger, path);
			return new FileInfo(path);
		}

		private static void Backup(IntPtr application, string path, string name)
		{
			UseBackup(backup => backup.Backup(application, path, name));
		}

		private static void UseBackup(Action<IRelationBackup> action)
		{
			IRelationBackup backup = KmSmartBiz.CreateRelationBackup();
			try
			{
				backup.Initialize();
				action(backup);
			}
			catch (COMException ex)
			{
				throw new BackupException(ex);
			}
			finally
			{
				ComUtil.Release(backup);
			}
		}
	}
}
