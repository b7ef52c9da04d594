using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex;
using EnumType = Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
	/// <summary>
	/// 共通機能の必須チェックを集めています
	/// チェック項目によっては API を発行するものもあります
	/// </summary>
	public class CommonCheckUtils
	{
		/// <summary>
		/// ロックされたファイルを取得します
		/// </summary>
		/// <param name="files">確認するファイルのコレクション</param>
		/// <returns></returns>
		public static IEnumerable<FileInfoBaseModel> GetLoackedFiles(
			IEnumerable<FileInfoBaseModel> files
			)
		{
			// Lazy iterator: nothing is checked until the caller enumerates, and each enumeration
			// walks the files again.
			foreach (var file in files)
			{
				if (file.LockState == EnumType.LockStateType.Locked)
				{
					yield return file;
				}
			}
		}

		/// <summary>
		/// 管理者権限の一括更新時など自分がロックしているかの確認を行います
		/// </summary>
		/// <param name="file">確認するファイル</param>
		/// <returns>自分でロックしているなら <c>true</c> そうでなければ <c>false</c> </returns>
		public static bool CheckIsLockedAndSameFileLockId(
			FileInfoBaseModel file
			, bool needThrowException = false
			)
		{
			// Only a completed lock-check load counts as our own lock; a FileLockException means
			// another lock ID holds it, and other API errors also give false unless
			// needThrowException is set.
			var check = false;
			try
			{
				//情報を更新する
				var apiLoadFile = new ApiLoadFile(EnumType.ExecModeType.CHECK_WITH_LOCK
					, file, false);
				apiLoadFile.Execute(null);

				check = true;
			}
			catch (FileLockException)
			{
				//自分がロックしていないケース
				check = false;
			}
			catch (BussinessExceptionBase)
			{
				//API エラー時に異常として上げる場合があれば、当メソッドの呼び出し側でキャッチしてログを吐くなどのハンドリングを想定する
				if (needThrowException)
				{
					throw;
				}
			}

			//以下の場合は結果的に False を返す
			//自分 以外の ロックＩＤ場合は FileLockException がくる

			return check;
		}

		/// <summary>
		/// ロックされたファイルを持っているかチェックします
		/// </summary>
		/// <param name="files">確認するファイルのコレクション</param>
		/// <returns></returns>
		public static bool HasLoackedFiles(
			IEnumerable<FileInfoBaseModel> files
			)
		{
			// Count() walks the whole sequence; the answer is true as soon as one locked file
			// exists.
			return GetLoackedFiles(files).Count() > 0;
		}


		/// <summary>
		/// 指定したファイルの中で、指定したフォルダに同名のファイルがあるかどうか確認します
		/// </summary>
		/// <param name="files">転送ファイルのコレクション</param>
		/// <param name="folder">転送先フォルダ</param>
		/// <returns>転送先フォルダにある同名のファイル</returns>
		public static IEnumerable<FileInfoBaseModel> GetSameNameFiles(
			IEnumerable<FileInfoBaseModel> files,
			FileInfoBaseModel folder
			)
		{
			foreach (var file in files)
			{
				// Names are matched on the upper-cased form, so "a.txt" and "A.TXT" count as the
				// same name. Only the first match in the folder is returned per file.
				var existFile = folder.Children.FirstOrDefault(i => i.FileNameUpcase == file.FileNameUpcase);
				if (existFile != null)
				{
					yield return existFile;
				}
			}
		}

		/// <summary>
		/// 指定したファイルの中で、指定したフォルダに同名のファイルがあるかどうか確認します
		/// </summary>
		/// <param name="files">転送ファイルのコレクション</param>
		/// <param name="folder">転送先フォルダ</param>
		/// <returns>同名のファイルがあれば <c> true </c> そうでなければ <c> false </c></returns>
		public static bool HasSameNameFiles(
			IEnumerable<FileInfoBaseModel> files,
			FileInfoBaseModel folder
			)
		{
			// Any duplicate name makes this true, including a folder with the same name as a file.
			return GetSameNameFiles(files, folder).Count() > 0;
		}

		/// <summary>
		/// ディレクトリが存在するかどうかチェックします
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="needThrowException"></param>
		/// <returns></returns>
		public static bool CheckDirectoryExistance(
			FileInfoBaseModel directory,
			bool needThrowException = false
			)
		{
			var check = true;
			try
			{
				// The directory check is done by the server call itself: success means it exists,
				// and any business error is read as missing.
				var request = new ServerRequest(new ApiLoadFileList(EnumType.ExecModeType.Check, directory.ToList(), false, false), true);
				request.Execute();
			}
			catch (BussinessExceptionBase)
			{
				//異常として上げる場合があれば当メソッドの呼び出し側でキャッチしてログを吐くなどのハンドリングを想定する
				if (needThrowException)
				{
					throw;
				}

				check = false;
			}

			return check;
		}

		/// <summary>
		/// 指定したファイル達の相対パスを、指定したフォルダの相対パスに足していくとき、
		/// 文字数を超えるものがあるかどうか確認します
		/// </summary>
		/// <param name="files">転送ファイルのコレクション</param>
		/// <param name="folder">転送先フォルダ</param>
		/// <returns>文字数を超えるものがあれば <c> false </c> そうでなければ <c> true </c></returns>
		public static bool CheckCombinedFilePathLength(
			IEnumerable<FileInfoBaseModel> files,
			FileInfoBaseModel folder
			)
		{
			return CheckCombinedFilePathLength(files.Select(i => i.FileName), folder);
		}

		/// <summary>
		/// 指定したパス達を指定したフォルダのそれらの文字数を超えないか確認する
		/// </summary>
		/// <param name="paths">チェックするパスのコレクション</param>
		/// <param name="folderpath">付与する基礎情報のファイルモデル</param>
		/// <returns>文字数を超えるものがあれば <c> false </c> そうでなければ <c> true </c></returns>
		public static bool CheckCombinedFilePathLength(
			IEnumerable<string> paths,
			FileInfoBaseModel folderpath
			)
		{
			var baseFolderPath = folderpath.FullPathFromRoot;

			foreach (var p in paths)
			{
				var path = System.IO.Path.Combine(baseFolderPath, p);
				// The combined server path may be at most 148 characters; one longer path fails
				// the whole batch.
				if (path.Length > 148)
				{
					return false;
				}
			}

			return true;
		}


		/// <summary>
		/// ディレクトリに、指定した権限があるかチェックします
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="type"></param>
		/// <param name="needThrowException"></param>
		/// <returns></returns>
		public static bool CheckDirectoryHasAuthority(
			FileInfoBaseModel directory,
			EnumType.AuthorityType type,
			bool needThrowException = false
			)
		{
			//ファイル権限という共通カテゴリに対して、ファイル権限の権限チェックをする
			if (directory.Root is CustomerRootModel)
			{
				return CheckCustomerRootModelHasAuthority(directory.Root, type, needThrowException);
			}
			else if (directory.Root is CommonRootModel)
			{
				return CheckCommonRootModelHasAuthority(directory.Root, type, needThrowException);
			}

			// A root that is neither a customer nor a common root never has any authority.
			return false;
		}


		/// <summary>
		/// ディレクトリに、指定した権限があるかチェックします
		/// </summary>
		/// <param name="root"></param>
		/// <param name="type"></param>
		/// <param name="needThrowException"></param>
		/// <returns></returns>
		public static bool CheckCommonRootModelHasAuthority(
			RootInfoBaseModel root,
			EnumType.AuthorityType type,
			bool needThrowException = false
			)
		{
			var check = false;
			try
			{
				//自分のファイルアクセス権限を取得
				var request = new ServerRequest(new ApiLoadCommonInfo(root, false));
				request.Execute();

				//指定した権限と含んでいたらOK
				if ((root.CommonInfo[0].Authority & type) == type)
				{
					check = true;
				}
			}
			catch (BussinessExceptionBase)
			{
				//異常として上げる場合があれば当メソッドの呼び出し側でキャッチしてログを吐くなどのハンドリングを想定する
				if (needThrowException)
				{
					throw;
				}
			}

			return check;
		}


		/// <summary>
		/// ディレクトリに、指定した権限があるかチェックします
		/// </summary>
		/// <param name="root"></param>
		/// <param name="type"></param>
		/// <param name="needThrowException"></param>
		/// <returns></returns>
		public static bool CheckCustomerRootModelHasAuthority(
			RootInfoBaseModel root,
			EnumType.AuthorityType type,
			bool needThrowException = false
			)
		{
			var check = false;
			try
			{
				//自分のファイル権限を取得
				var request = new ServerRequest(new ApiLoadFileOperationPermissions(root, false));
				request.Execute();

				//指定した権限に必要な権限コードを取得
				var permissions = EnumType.FilePermissionType.GetNeedPermissionCode(type);

				//指定した権限と含んでいたらOK
				if (root.HaveFilePermission(permissions))
				{
					check = true;
				}
			}
			catch (BussinessExceptionBase)
			{
				//異常として上げる場合があれば当メソッドの呼び出し側でキャッチしてログを吐くなどのハンドリングを想定する
				if (needThrowException)
				{
					throw;
				}
			}

			return check;
		}
	}
}
