/*
 * Downloads one or more server files into a local folder. Each file arrives as a zip in a
 * temporary stream, and its first entry is extracted under the file's own name, or under the
 * override name when one is given. With _isCheck set, the local checks run in order: folder
 * writable, no hidden target, no read-only target, and path length, followed by an overwrite
 * prompt. Any failure shows its message and returns with IsSuccess false. _isLock picks Update
 * mode and records the MD5 of the extracted file. IsSuccess becomes true only when the loop
 * finishes every file without cancellation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Ionic.Zip;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
	/// <summary>
	/// ファイルダウンロード
	/// </summary>
	public class FileDownload : BackgroundWork
	{
		#region private 変数

		/// <summary>
		/// Enumerated several times, by the checks, the message names and the download loop.
		/// </summary>
		IEnumerable<FileInfoBaseModel>		_downLoadFile;
		string						_downLoadPath;
		bool						_isLock;
		bool						_isCheck;
		/// <summary>
		/// Override target name. Only the single-file constructor sets it; when it is set, every
		/// path check and the extraction use it instead of the server name.
		/// </summary>
		string						_fileName;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// ファイルダウンロードオブジェクト生成
		/// 複数のファイルをダウンロードする場合
		/// </summary>
		/// <param name="downLoadFile">ダウンロード対象ファイル</param>
		/// <param name="downLoadPath">ダウンロードフォルダ</param>
		/// <param name="isLock">ロック中</param>
		/// <param name="isCheck">チェック</param>
		public FileDownload(IEnumerable<FileInfoBaseModel> downLoadFile, string downLoadPath, bool isLock, bool isCheck)
		{
			_downLoadFile = downLoadFile;
			_downLoadPath = downLoadPath;
			_isLock = isLock;
			_isCheck = isCheck;
		}

		/// <summary>
		/// ファイルダウンロードオブジェクト生成
		/// 単体のファイルをダウンロードする場合
		/// </summary>
		/// <param name="downLoadFile">ダウンロード対象ファイル</param>
		/// <param name="downLoadPath">ダウンロードフォルダ</param>
		/// <param name="isLock">ロック中</param>
		/// <param name="isCheck">チェック</param>
		/// <param name="FileName">変換ファイル名</param>
		public FileDownload(FileInfoBaseModel downLoadFile, string downLoadPath, bool isLock, bool isCheck, string FileName = null)
		{
			// The single file is wrapped as a collection so both constructors feed the same loops.
			_downLoadFile = downLoadFile.ToList();
			_downLoadPath = downLoadPath;
			_isLock = isLock;
			_isCheck = isCheck;
			_fileName = FileName;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ダウンロード成否情報
		/// </summary>
		public bool IsSuccess { get; set; }

		/// <summary>
		/// 開いたファイルのMD5
		/// </summary>
		public byte[] OpenFileMd5	{ get; set; }
		#endregion

		#region 実行

		/// <summary>
		/// ファイルダウンロード実行
		/// </summary>
		/// <param name="param"></param>
		public override void Execute(object param)
		{
			// Reset first, so every early return below reports failure.
			IsSuccess = false;

			base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("{0}の準備中", "ダウンロード") });

			//エラー処理のチェック
			if (_isCheck)
			{
				//フォルダ権限チェック
				if (!FolderWriteCheck())
				{
					ObtatoMessages.Instance.ShowM007_01();
					return;
				}

				//隠しファイルの確認
				if (!FileAttributeHiddenCheck())
				{
					var msgArr = GetMessegeFileName();
					ObtatoMessages.Instance.ShowM007_08(msgArr);
					return;
				}

				//読み取り専用更新チェック
				if (!FileUpdateCheck())
				{
					var msgArr = GetMessegeFileName();
					ObtatoMessages.Instance.ShowM007_02(msgArr);
					return;
				}

				//ファイル長さ
				if (!FileLenghtCheck())
				{
					var msgArr = GetMessegeFileName();
					ObtatoMessages.Instance.ShowM007_03(msgArr);
					return;
				}
				//項番24 同名ファイルの存在チェック
				if (!FileExistsCheck())
				{
					// Only an explicit No aborts. Any other answer continues, and extraction then
					// replaces the existing file because it opens it with FileMode.Create.
					if (ObtatoMessages.Instance.ShowM007_04() == System.Windows.MessageBoxResult.No)
					{
						return;
					}
				}
			}

			foreach (var downLoadFile in _downLoadFile)
			{
				var fileName = _fileName != null ? _fileName : downLoadFile.FileName;

				base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("ファイルの{0}中", "ダウンロード"), ProgressInfo = string.Format("「{0}」を{1}中です。", fileName, "受信") });

				ExecModeType mode = ExecModeType.None;

				if (_isLock)
				{
					mode = ExecModeType.Update;
				}
				else
				{
					mode = ExecModeType.Download;
				}

				Exception exception;
				using (FileStream tempfile = FileUtils.GetTempStream(out exception))
				{
					if (tempfile == null)
					{
						ObtatoMessages.Instance.ShowM001();
						throw new FatalErrorException("FileUtils.GetTempStreamで失敗しました。", exception);
					}

					// サーバからのDL
					try
					{
						var getServerFile = new ApiLoadFile(mode, downLoadFile, tempfile, true);
						var apiRequest = new ServerRequest(getServerFile, true);
						apiRequest.Execute();
					}
					catch (BussinessExceptionBase)
					{
						// A business error on any file ends the whole run. The remaining files are
						// skipped and no message is shown here.
						return;
					}

					// 一時ファイルから解凍
					base.OnNotifyProgress(new ProgressStatus { OperationInfo = string.Format("ファイルの{0}中", "ダウンロード"), ProgressInfo = string.Format("「{0}」を{1}中です。", fileName, "解凍") });
					// ZipDecompression has already shown its own error message when it returns
					// false.
					if (!ZipDecompression(tempfile, fileName))
					{
						return;
					}
				}

				if (base.IsCancellationPending) return;
			}

			IsSuccess = true;
		}

		/// <summary>
		/// ファイル存在チェック用にメッセージのファイル名を取得
		/// </summary>
		private List<string> GetMessegeFileName()
		{
			// Message names are the override name alone when it is set, otherwise every server
			// file name.
			var msgFileNameArray = new List<string>();

			if (_fileName == null)
			{
				foreach (var downLoadFile in _downLoadFile)
				{
					msgFileNameArray.Add(downLoadFile.FileName);
				}
			}
			else
			{
				msgFileNameArray.Add(_fileName);
			}

			return msgFileNameArray;
		}

		/// <summary>
		/// フォルダ権限チェック
		/// </summary>
		/// <returns></returns>
		private bool FolderWriteCheck()
		{
			if (!Directory.Exists(_downLoadPath))
			{
				return false;
			}

			try
			{
				// Writability is proven by creating a random-named file with DeleteOnClose. Any
				// exception, including access denied, counts as not writable.
				var tempFilePath = Path.Combine(_downLoadPath, Path.GetRandomFileName());
				using (File.Create(tempFilePath, 1, FileOptions.DeleteOnClose))
				{
				}
				return true;
			}
			catch (Exception)
			{

				return false;
			}
		}

		/// <summary>
		/// 隠しファイルの確認
		/// </summary>
		/// <returns></returns>
		private bool FileAttributeHiddenCheck()
		{
			foreach (var downLoadFile in _downLoadFile)
			{
				var filePath = Path.Combine(_downLoadPath, _fileName != null ? _fileName : downLoadFile.FileName);

				if (File.Exists(filePath))
				{
					var fileAttributes = FileUtils.GetFileAttributes(filePath);

					// Attributes that cannot be read are treated as a failure, the same as a
					// hidden file.
					if (fileAttributes == null)
					{
						return false;
					}

					if ((fileAttributes.Value & FileAttributes.Hidden) == FileAttributes.Hidden)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 読み取り専用更新チェック
		/// </summary>
		/// <returns></returns>
		private bool FileUpdateCheck()
		{
			foreach (var downLoadFile in _downLoadFile)
			{
				var filePath = Path.Combine(_downLoadPath, _fileName != null ? _fileName : downLoadFile.FileName);

				if (File.Exists(filePath))
				{
					var fileAttributes = FileUtils.GetFileAttributes(filePath);

					if (fileAttributes == null)
					{
						return false;
					}

					if ((fileAttributes.Value & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// ファイル長さチェック
		/// </summary>
		/// <returns></returns>
		private bool FileLenghtCheck()
		{
			foreach (var downLoadFile in _downLoadFile)
			{
				var filePath = Path.Combine(_downLoadPath, _fileName != null ? _fileName : downLoadFile.FileName);

				// The limit counts Shift_JIS bytes, not characters. For example, a path of 130
				// double-byte characters encodes to 260 bytes and fails.
				if (Encoding.GetEncoding("shift_jis").GetBytes(filePath).Length > 250)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 同名ファイルの存在チェック
		/// </summary>
		/// <returns></returns>
		private bool FileExistsCheck()
		{
			foreach (var downLoadFile in _downLoadFile)
			{
				// Any one existing target makes the result false and triggers the overwrite
				// prompt.
				if (File.Exists(Path.Combine(_downLoadPath, _fileName != null ? _fileName : downLoadFile.FileName)))
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		#region 解凍

		/// <summary>
		/// 解凍処理
		/// </summary>
		/// <param name="File">ダウンロードした圧縮ファイル</param>
		/// <param name="fileName">展開先のファイル名</param>
		private bool ZipDecompression(Stream File, string fileName)
		{
			try
			{
				//明示的にsjisを指定する
				var v =new ReadOptions();
				// Entry names inside the zip are decoded as Shift_JIS.
				v.Encoding = Encoding.GetEncoding("shift_jis");
				using (var zip = ZipFile.Read(File, v))
				{
					// In DotNetZip, -1 turns off parallel deflate.
					zip.ParallelDeflateThreshold = -1;

					var filePath = Path.Combine(_downLoadPath, fileName);
					// Path.Combine returns fileName itself when it is rooted, and keeps any ".."
					// in it. This check stops such a name from writing outside the download
					// folder.
					if (!IsInDownloadFolder(filePath))
					{
						throw new IOException(string.Format("「{0}」はダウンロードフォルダの外を指しています。", fileName));
					}
					using (var FileStream = new FileStream(filePath, FileMode.Create))
					{
						// Only the first zip entry is extracted, and it is written to the target
						// path whatever the entry's own name is.
						zip[0].Extract(FileStream);
					}

					if (_isLock)
					{
						//ファイルの内容を退避
						var md5 = new MD5CryptoServiceProvider();
						using (var extractedFile = new FileStream(filePath, FileMode.Open, FileAccess.Read))
						{
							// With several files, only the hash of the last extracted file remains
							// in OpenFileMd5.
							OpenFileMd5 = md5.ComputeHash(extractedFile);
						}
						md5.Clear();

					}
				}
			}
			catch (Exception e)
			{
				// Every exception ends up here, including the outside-folder IOException. Its
				// message text is shown, and the caller stops the run.
				ObtatoMessages.Instance.ShowM007_05(e.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 展開先のパスがダウンロードフォルダ内にあるか確認します
		/// </summary>
		/// <param name="filePath">展開先のパス</param>
		/// <returns>フォルダ内なら <c>true</c> そうでなければ <c>false</c></returns>
		private bool IsInDownloadFolder(string filePath)
		{
			// The base is made absolute and given exactly one trailing separator, so that
			// "C:\dl2\x" does not match a base of "C:\dl". An empty path falls back to the current
			// directory, and the comparison ignores case.
			var baseFolder = Path.GetFullPath(string.IsNullOrEmpty(_downLoadPath) ? "." : _downLoadPath)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			var fullPath = Path.GetFullPath(filePath);
			return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
		}

		#endregion

	}
}
