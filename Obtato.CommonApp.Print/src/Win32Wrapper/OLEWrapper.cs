using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing.Printing;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
	public class OLEWrapper
	{
		/// <summary>
		/// 戻り値用ストレージの種類定数
		/// </summary>
		public const int STGTY_STORAGE = 1;
		/// <summary>
		/// 戻り値用ストリームの種類定数
		/// </summary>
		public const int STGTY_STREAM = 2;
		/// <summary>
		/// シーク始点定数
		/// </summary>
		public const int STREAM_SEEK_SET = 0;
		/// <summary>
		/// シーク始点定数（現在格納されているストリームの位置）
		/// </summary>
		public const int STREAM_SEEK_CUR = 1;
		/// <summary>
		/// シーク始点定数（現在格納されているストリームの最後部）
		/// </summary>
		public const int STREAM_SEEK_END = 2;

		/// <summary>
		/// STGM定数
		/// </summary>
		[Flags]
		public enum STGM
		{
			/// <summary>
			/// DIRECT, READ and FAILIFTHERE are all zero, so they cannot be tested with HasFlag;
			/// they are the defaults when no bit is set.
			/// </summary>
			DIRECT = 0x00000000,
			TRANSACTED = 0x00010000,
			SIMPLE = 0x08000000,
			READ = 0x00000000,
			WRITE = 0x00000001,
			READWRITE = 0x00000002,
			SHARE_DENY_NONE = 0x00000040,
			SHARE_DENY_READ = 0x00000030,
			SHARE_DENY_WRITE = 0x00000020,
			SHARE_EXCLUSIVE = 0x00000010,
			PRIORITY = 0x00040000,
			DELETEONRELEASE = 0x04000000,
			NOSCRATCH = 0x00100000,
			CREATE = 0x00001000,
			CONVERT = 0x00020000,
			FAILIFTHERE = 0x00000000,
			NOSNAPSHOT = 0x00200000,
			DIRECT_SWMR = 0x00400000,
		}

		/// <summary>
		/// IEnumSTATSTGインターフェース
		/// </summary>
		[ComImport, Guid("0000000d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IEnumSTATSTG
		{
			// The user needs to allocate an STATSTG array whose size is celt.
			[PreserveSig]
			UInt32 Next
			(
				[In] UInt32 celt,
				[Out, MarshalAs(UnmanagedType.LPArray)]
				STATSTG[] rgelt,
				out UInt32 pceltFetched
			);
			/// <summary>
			/// Skip and Reset return HRESULTs that are turned into exceptions on failure, unlike
			/// Next which uses PreserveSig.
			/// </summary>
			void Skip(uint celt);
			void Reset();
			[return: MarshalAs(UnmanagedType.Interface)]
			IEnumSTATSTG Clone();
		}

		/// <summary>
		/// IStorageインターフェース
		/// </summary>
		[ComImport, Guid("0000000b-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IStorage
		{
			/// <summary>
			/// Methods are declared in IStorage vtable order; reordering them would call the wrong
			/// native slot.
			/// </summary>
			void CreateStream(
				string pwcsName,
				STGM grfMode,
				uint reserved1,
				uint reserved2,
				out IStream ppstm);
			void OpenStream(
				string pwcsName,
				IntPtr reserved1,
				STGM grfMode,
				uint reserved2,
				out IStream ppstm);
			void CreateStorage(
				string pwcsName,
				STGM grfMode,
				uint reserved1,
				uint reserved2,
				out IStorage ppstg);
			void OpenStorage(
				string pwcsName,
				IStorage pstgPriority,
				STGM grfMode,
				IntPtr snbExclude,
				uint reserved,
				out IStorage ppstg);
			void CopyTo(
				uint ciidExclude,
				Guid rgiidExclude,
				IntPtr snbExclude,
				IStorage pstgDest);
			void MoveElementTo(
				string pwcsName,
				IStorage pstgDest,
				string pwcsNewName,
				uint grfFlags);
			void Commit(
				uint grfCommitFlags);
			void Revert();
			// EnumElementsメソッド
			void EnumElements(
				uint reserved1,
				IntPtr reserved2,
				uint reserved3,
				out IEnumSTATSTG ppenum);
			void DestroyElement(
				string pwcsName);
			void RenameElement(
				string pwcsOldName,
				string pwcsNewName);
			void SetElementTimes(
				string pwcsName,
				FILETIME pctime,
				FILETIME patime,
				FILETIME pmtime);
			void SetClass(
				Guid clsid);
			void SetStateBits(
				uint grfStateBits,
				uint grfMask);
			void Stat(
				out STATSTG pstatstg,
				uint grfStatFlag);
		}

		/// <summary>
		/// Storageインスタンス作成系および判定系の機能でラップ
		/// </summary>
		public class ComStorage : IDisposable
		{
			private string name = null;
			private IStorage storage = null;
			private STGM openMode = 0;

			public IStorage IntenalStorage { get { return storage; } }

			private ComStorage() { }

			/// <summary>
			/// OLEストレージインスタンスのオープンを行う
			/// Ole開始関数
			/// </summary>
			/// <param name="parent">親OLEストレージインスタンス。RootなしならNULLを指定</param>
			/// <param name="name">//パス</param>
			/// <param name="openMode">開始モード</param>
			/// <returns>オープンしたOLEストレージインスタンス。ストレージファイルでない場合はnull</returns>
			public static ComStorage OpenStorage(ComStorage parent, string name, STGM openMode)
			{
				ComStorage c = new ComStorage();
				c.name = name;

				if (parent == null) {
					// Only the root records the caller's mode; every child and stream later reuses
					// it.
					c.openMode = openMode;
					// ファイルの有無をチェックし、取得するインスタンスを変える
					if (System.IO.File.Exists(name)) {
						// ファイルがある場合

						// そのファイルがストレージファイルかどうか判定し、インスタンスを取得する
						if (StgIsStorageFile(name) != 0) {
							// StgIsStorageFile returns S_OK (0) only for a compound file; S_FALSE
							// and error codes both land here, so an existing non-storage file
							// yields null rather than being overwritten.
							return null;
						}
						// A failing open yields null like a non-storage file, so callers fall back
						// as they do for it and no wrapper with a null storage is returned.
						if (StgOpenStorage(name, null, c.openMode | STGM.SHARE_EXCLUSIVE, IntPtr.Zero, 0, out c.storage) < 0) {
							return null;
						}
					}
					else {
						// ファイルがない場合

						// ファイルを作成し、その新規ファイルへのインスタンスを取得する
						if (StgCreateDocfile(name, c.openMode | STGM.SHARE_EXCLUSIVE | STGM.CREATE, 0, out c.storage) < 0) {
							return null;
						}
					}
				}
				else {
					// Child storages inherit the root's mode, so a root opened read-only cannot
					// create children; CreateStorage would fail with the same mode.
					c.openMode = parent.openMode;
					if (ComStorage.IsExistStorage(parent, name)) {
						// The name match is case-insensitive in IsExistStorage, which agrees with
						// how compound file element names are compared.
						parent.storage.OpenStorage(name, null, c.openMode | STGM.SHARE_EXCLUSIVE, IntPtr.Zero, 0, out c.storage);
					}
					else {
						parent.storage.CreateStorage(name, c.openMode | STGM.SHARE_EXCLUSIVE, 0, 0, out c.storage);
					}
				}
				return c;
			}

			/// <summary>
			/// 自身のストレージに子ストレージのオープンを行う
			/// </summary>
			/// <param name="name">オープンするストレージ名</param>
			/// <returns>オープンに成功したストレージのインナーインスタンスのラップインスタンス</returns>
			public ComStorage OpenSubStorage(string name)
			{
				return OpenStorage(this, name, this.openMode);
			}

			/// <summary>
			/// OLEストレージインスタンスからIEnumSTATSTGインスタンス生成系機能
			/// </summary>
			/// <param name="parent">検索範囲のOLEストレージインスタンス</param>
			/// <param name="name">ストレージかストリームの名前</param>
			/// <param name="compareType">保存ファイルの種類チェック用の条件式</param>
			/// <returns>条件に合うファイルが見つかればtrue、見つからなければfalse</returns>
			private static bool IsExistItem(ComStorage parent, string name, Func<int, bool> compareType)
			{
				// 該当インスタンスのStorageが見つからなければ無条件でfalse
				if (parent == null || parent.storage == null) {
					// A disposed wrapper has a null storage, so every existence check on
					// it reports false instead of throwing.
					return false;
				}

				// 取得結果を格納するIEnumSTATSTGインスタンスを取得する
				IEnumSTATSTG statEnum;
				parent.storage.EnumElements(
					0,
					IntPtr.Zero,
					0,
					out statEnum);

				// 特殊なETCを使わずにデータを取得するために必要な土管
				STATSTG[] stat = new STATSTG[1];

				if (statEnum != null) {
					uint fetchNum;
					// Next returns S_OK (0) while it fetched the one requested element and S_FALSE
					// (1) at the end, so the loop stops at the end or on any error.
					while (statEnum.Next(1, stat, out fetchNum) == 0) {
						// Both names are lowered with the current culture, so matching is
						// case-insensitive; a null pwcsName would throw here.
						if (compareType(stat[0].type) && stat[0].pwcsName.ToLower() == name.ToLower()) {
							// The enumerator is released on the early-return path too, otherwise
							// the COM reference would stay held until finalization.
							Marshal.ReleaseComObject(statEnum);
							return true;
						}
					}

					// メモリ解放をかねて、使い終わったらReleaseComObjectで開放する
					Marshal.ReleaseComObject(statEnum);
				}

				return false;
			}

			/// <summary>
			/// 保存ファイルの種類がストレージかどうかチェック系機能
			/// </summary>
			/// <param name="parent">検索範囲のOLEストレージインスタンス</param>
			/// <param name="name">ストレージの名前</param>
			/// <returns>ストレージが見つかればtrue、見つからなければfalse</returns>
			public static bool IsExistStorage(ComStorage parent, string name)
			{
				// type=ストレージならtrue
				return IsExistItem(parent, name, (int type) =>
				{
					return type == STGTY_STORAGE;
				});
			}

			/// <summary>
			/// 保存ファイルの種類がストリームかどうかチェック系機能
			/// </summary>
			/// <param name="parent">検索範囲のOLEストレージインスタンス</param>
			/// <param name="name">ストリームの名前</param>
			/// <returns>ストリームが見つかればtrue、見つからなければfalse</returns>
			public static bool IsExistStream(ComStorage parent, string name)
			{
				// type=ストリームならtrue
				return IsExistItem(parent, name, (int type) =>
				{
					return type == STGTY_STREAM;
				});
			}

			/// <summary>
			/// 保存場所にあるファイルがストレージかどうかチェック系機能
			/// </summary>
			/// <param name="name">ストレージの名前</param>
			/// <returns>ストレージが見つかればtrue、見つからなければfalse</returns>
			public bool IsExistSubStorage(string name)
			{
				return IsExistStorage(this, name);
			}

			/// <summary>
			/// 保存場所にあるファイルがストリームかどうかチェック系機能
			/// </summary>
			/// <param name="name">ストリームの名前</param>
			/// <returns>ストリームが見つかればtrue、見つからなければfalse</returns>
			public bool IsExistStream(string name)
			{
				return IsExistStream(this, name);
			}

			/// <summary>
			/// ストリームのインスタンスをストレージから取得する機能
			/// 見つからなければ新規に作成する
			/// </summary>
			/// <param name="name">取得したいストリームの名前</param>
			/// <returns>取得したストリームへのインスタンス</returns>
			public IStream GetStream(string name)
			{
				IStream retStream;
				// Opening an existing name with CreateStream would fail without STGM.CREATE, so
				// existence is checked first; the caller owns the returned stream and must pass it
				// to CloseStream.
				if (this.IsExistStream(name)) {
					storage.OpenStream(
						name,
						IntPtr.Zero,
						this.openMode | STGM.SHARE_EXCLUSIVE,
						0,
						out retStream
					);
				}
				else {
					storage.CreateStream(
						name,
						this.openMode | STGM.SHARE_EXCLUSIVE,
						0,
						0,
						out retStream);
				}
				return retStream;
			}

			/// <summary>
			/// Streamオブジェクトをクローズするときはこの関数を使ってはいけません(Obsolete)
			/// Streamオブジェクトをクローズするには、staticメソッドのCloseStreamを使用してください。
			/// ※ StreamオブジェクトはCCWが管理していますので、
			/// StorageオブジェクトではStreamオブジェクトのインスタンスを保持していません。
			/// </summary>
			[Obsolete("StreamオブジェクトはCCWが管理していますので、StorageオブジェクトではStreamオブジェクトのインスタンスを保持していません。StreamオブジェクトをCloseするには、staticメソッドのCloseStreamを使用してください。", true)]
			public void CloseStream()
			{
			}

			/// <summary>
			/// Streamオブジェクトをクローズする
			/// </summary>
			/// <param name="stream">消すストリームのインスタンス</param>
			public static void CloseStream(IStream stream)
			{
				if (stream != null) {
					// Streams are not tracked by ComStorage, so Dispose does not release them;
					// each one must be released here or it keeps the file locked.
					Marshal.ReleaseComObject(stream);
				}
			}

			/// <summary>
			/// 生成したStorage側を干す処理
			/// </summary>
			public void Dispose()
			{
				if (storage != null) {
					// Releasing the root storage closes the file; child wrappers hold their own
					// references and need their own Dispose.
					Marshal.ReleaseComObject(storage);
					storage = null;
				}

				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// 指定した名前リストのうち、存在するStreamを列挙する
			/// </summary>
			/// <param name="streamlist">オープンを试みるストリームの名前のリスト</param>
			/// <returns>存在したストリームのKeyValuePair</returns>
			public IEnumerable<KeyValuePair<string, IStream>> EnumStream(IEnumerable<string> streamlist)
			{
				foreach (var name in streamlist) {
					if (this.IsExistStream(name)) {
						// Each yielded stream is opened lazily as the sequence is iterated and
						// must be closed by the consumer; an unenumerated tail opens nothing.
						yield return new KeyValuePair<string, IStream>(name, GetStream(name));
					}
				}
			}
		}

		#region 不可侵エリア

		/// <summary>
		/// ストレージを新規に作成する
		/// </summary>
		/// <param name="pwcsName"><b>[in] </b>ストレージ名。
		/// Nullのときは一時ストレージを作る</param>
		/// <param name="grfMode"><b>[in] </b>ストレージ作成時のオプション</param>
		/// <param name="reserved"><b>[in]</b>
		/// 0</param>
		/// <param name="ppstgOpen"><b>[out]</b>オープンしたストレージへのポインタ</param>
		/// <returns><c>OLEのエラーコードを返す</c></returns>
		[DllImport("ole32.dll", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
		public static extern int StgCreateDocfile([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
												[In] STGM grfMode,
												[In] uint reserved,
												out IStorage ppstgOpen);

		/// <summary>
		/// ストレージをオープンする
		/// </summary>
		/// <param name="pwcsName"><b>[in] </b>ストレージ名</param>
		/// <param name="pstgPriority"><b>[in] </b>優先ストレージ。<b>通常はnullを指定する</b></param>
		/// <param name="grfMode"><b>[in] </b>オープン時のオプション</param>
		/// <param name="snbExclude"><b>[in] </b>排他ストレージ。<b>通常は0を指定する</b></param>
		/// <param name="reserved"><b>[in] </b>ストレージ作成オプション。<b>0を指定</b></param>
		/// <param name="ppstgOpen"><b>[out] </b>オープンしたストレージへのポインタ</param>
		/// <returns>成功した場合はS_OK</returns>
		[DllImport("ole32.dll", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
		public static extern int StgOpenStorage(
			[In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
			[In] IStorage pstgPriority,
			[In] STGM grfMode,
			[In] System.IntPtr snbExclude,
			[In] uint reserved,
			out IStorage ppstgOpen);

		/// <summary>
		/// ストレージかどうかを確認する
		/// </summary>
		/// <param name="pwcsName">確認するファイル名</param>
		/// <returns>ストレージファイルならS_OK、ストレージファイルでないならS_FALSE、
		/// それ以外はエラーコードを返す</returns>
		[DllImport("ole32.dll", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
		public static extern int StgIsStorageFile([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName);

		#endregion
	}
}
