/*
 * Copies server files into a server folder by downloading each one into a temporary stream and
 * uploading that stream to the destination. ValidateProcess runs first: it checks that the folder
 * exists, the permission, the path length and same-name conflicts. It flips the per-file flag to
 * false for every name already present, so Execute overwrites those files and adds the rest as new
 * ones. IsRestored switches off progress notices and the overwrite prompt. After each overwrite in
 * that mode, the file is renamed with a timestamp suffix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Obtato.Drive.Bussiness.Entity.Ex;
using EnumType = Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model.Command;
using System.Linq;
using Obtato.Drive.Client.Model.Presentation;
using System.Globalization;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
	public class Copy : BackgroundWork
	{
		/// <summary>
		/// コピーするファイル
		/// <ファイルオブジェクト, 上書き保存の場合false, 新規作成の場合true>
		/// </summary>
		Dictionary<FileInfoBaseModel, bool> _copyFromFiles;

		/// <summary>
		/// Destination folder; its Children are searched by upper-case name to find the file an
		/// overwrite targets.
		/// </summary>
		FileInfoBaseModel _copyToFolder;

		/// <summary>
		/// コンストラクタ・コピー処理の初期設定
		/// </summary>
		/// <param name="copyFromFiles"></param>
		/// <param name="copyToFolder"></param>
		public Copy(
			IEnumerable<FileInfoBaseModel> copyFromFiles,
			FileInfoBaseModel copyToFolder,
			bool isRestored
			)
		{
			// Every file starts flagged as new (true); ValidateProcess later sets same-name
			// entries to false. ToDictionary throws if the same model object appears twice in the
			// input.
			_copyFromFiles = copyFromFiles.ToDictionary(f => f, f => true);
			_copyToFolder = copyToFolder;

			IsRestored = isRestored;
		}

		/// <summary>
		/// プロパティ・コピー処理の成否情報
		/// </summary>
		public bool IsSuccess { get; set; }

		/// <summary>
		/// プロパティ・履歴から復元されてるかどうか
		/// </summary>
		private bool IsRestored { get; set; }

		/// <summary>
		/// 実行部分
		/// </summary>
		/// <param name="parameter"></param>
		public override void Execute(object parameter)
		{
			bool isValid;

			try
			{
				if (!IsRestored) base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("{0}の準備中", "コピー") });

				// Must run before the loop, because it decides the add-or-overwrite flag for each
				// key.
				isValid = ValidateProcess();
				if (isValid)
				{
					foreach (var copyfrom in _copyFromFiles.Keys)
					{
						if (!IsRestored) base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("ファイルの{0}中", "コピー"), ProgressInfo = string.Format("「{0}」を{1}中です。", copyfrom.FileName, "受信") });

						Exception exception;
						// The temp stream is written by the download and then read as the upload
						// source, all inside one using block, so it lives until that file's upload
						// finishes.
						using (FileStream copyToTempFile = FileUtils.GetTempStream(out exception))
						{
							if (copyToTempFile == null)
							{
								ObtatoMessages.Instance.ShowM001();
								throw new FatalErrorException("FileUtils.GetTempStreamで失敗しました。", exception);
							}

							var apiLoadFile = new ApiLoadFile(EnumType.ExecModeType.Download, copyfrom, copyToTempFile, !IsRestored);
							var apiLoadFileRequest = new ServerRequest(apiLoadFile, true);
							apiLoadFileRequest.Execute();

							if (!IsRestored) base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("ファイルの{0}中", "コピー"), ProgressInfo = string.Format("「{0}」を{1}中です。", copyfrom.FileName, "送信") });

							// Cancellation is checked between download and upload. Returning here
							// skips the IsSuccess assignment at the end, leaving its previous
							// value.
							if (base.IsCancellationPending) return;

							//処理内容分岐
							if (_copyFromFiles[copyfrom] == true)
							{
								//新規フラグ、新規ファイルはここに来る
								var apiAddFile = new ApiAddFile(_copyToFolder, copyfrom.FileName, copyToTempFile, !IsRestored);
								var addFileRequest = new ServerRequest(apiAddFile, true);

								addFileRequest.Execute();
							}
							else
							{
								//新規ファイルチェックをくぐった、上書き側
								FileInfoBaseModel overWriteFile = _copyToFolder.Children.Where(a => a.FileNameUpcase == copyfrom.FileNameUpcase).FirstOrDefault();
								// Looks up the target by the same upper-case comparison
								// ValidateProcess used to set the flag.
								var apiSaveFile = new ApiSaveFile(overWriteFile, copyToTempFile, !IsRestored);
								var saveFileRequest = new ServerRequest(apiSaveFile, true);

								saveFileRequest.Execute();

								// The overwritten file is renamed to its name plus the source's
								// FileDateTime, converted to local time in yyyy/MM/dd HH:mm:ss
								// form, followed by the restored-from-history text.
								if (IsRestored)
								{
									// ドキュメント更新日時Local表記から取得(新ファイルはローカル時間)
									//2012/11/12 21:16:17の履歴から復元
									new ServerRequest(new ApiRenameFile(overWriteFile, copyfrom.FileName, copyfrom.FileDateTime.Value.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "の履歴から復元", false), true).Execute();
								}
							}
						}

						if (base.IsCancellationPending) return;
					}
				}
			}
			catch (BussinessExceptionBase)
			{
				// A business exception from validation or from any API call in the loop marks the
				// whole copy as failed.
				isValid = false;
			}

			IsSuccess = isValid;
		}

		/// <summary>
		/// コピーの妥当性をチェックし、問題ない場合はtrueを返却
		/// </summary>
		/// <returns></returns>
		private bool ValidateProcess()
		{
			//存在チェック
			if (!CommonCheckUtils.CheckDirectoryExistance(_copyToFolder))
			{
				return false;
			}

			//対象ファイル針
			var thisFiles = _copyFromFiles.Keys.ToList();

			//権限チェック
			if (!CommonCheckUtils.CheckDirectoryHasAuthority(_copyToFolder, EnumType.AuthorityType.Move))
			{
				//項番24
				ObtatoMessages.Instance.ShowM011_01(thisFiles.GetFilenameList());
				return false;
			}

			//パスの長さチェック
			if (!CommonCheckUtils.CheckCombinedFilePathLength(thisFiles, _copyToFolder))
			{
				//項番20
				ObtatoMessages.Instance.ShowM011_05();
				return false;
			}

			//同名ファイルの存在チェック
			var existFiles = CommonCheckUtils.GetSameNameFiles(thisFiles, _copyToFolder).ToList();
			// Same-name targets must be unlocked and must not be folders, and the user must agree
			// to overwrite unless restoring. Any failure aborts the whole copy.
			if (existFiles.Count() > 0)
			{
				//ロック中ファイルがあったらこの分岐入る
				if (CommonCheckUtils.GetLoackedFiles(existFiles).ToList().Count > 0)
				{
					//全部の対象を言って、ロック中なのでコピーできません。
					ObtatoMessages.Instance.ShowM011_02(thisFiles.GetFilenameList());
					return false;
				}

				//同名ファイルの中に、フォルダがあった場合、コピーできない
				if (existFiles.Any(s => s.FileAttribute == EnumType.FileAttributeType.Folder))
				{
					ObtatoMessages.Instance.ShowM011_02(thisFiles.GetFilenameList());
					return false;
				}

				//履歴からの復元でない場合、上書きするかユーザーに確認する
				if (!IsRestored)
				{
					if (!ObtatoMessages.Instance.ShowM011_03())
					{
						return false;
					}
				}

				// First always finds a key here, because each existing file was matched by the
				// upper-case name of one of these keys.
				foreach (var existFile in existFiles)
				{
					//コピー元のうちコピー先に同名が存在したら、新規コピーのチェックを外すことで上書きコピーになる
					_copyFromFiles[_copyFromFiles.Keys.First(i => i.FileNameUpcase == existFile.FileNameUpcase)] = false;
				}
			}

			//ここまで通ったら実行してＯＫ
			return true;
		}
	}
}
