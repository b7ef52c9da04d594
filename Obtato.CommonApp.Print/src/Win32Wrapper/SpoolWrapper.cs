/*
 * Wraps the Windows print spooler so callers can read printer settings and poll a print job's
 * progress. A caller opens a handle with OpenPrinter, passes it to GetPrinterInfo,
 * DocumentProperties or IsJobFinished, and releases it with ClosePrinter. Each wrapper follows the
 * same steps: it calls the native function once with no buffer to learn the byte count, allocates
 * unmanaged memory of that size, and calls again. GetPrinterInfo and IsJobFinished free that
 * memory in finally blocks, while DocumentProperties hands its buffer to the DEVMODE it returns.
 * IsJobFinished passes the JOB_INFO_1 array it gets to jobCheck, which uses searchMineJob to
 * decide whether a named document has left the queue.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
	public class SpoolWrapper
	{
		/// <summary>
		/// プリンタ構成DM定数
		/// </summary>
		[Flags]
		public enum DM
		{
			Orientation = 0x00000001,
			PaperSize = 0x00000002,
			PaperLength = 0x00000004,
			PaperWidth = 0x00000008,
			Scale = 0x00000010,
			Position = 0x00000020,
			NUP = 0x00000040,
			DisplayOrientation = 0x00000080,
			Copies = 0x00000100,
			DefaultSource = 0x00000200,
			PrintQuality = 0x00000400,
			Color = 0x00000800,
			Duplex = 0x00001000,
			YResolution = 0x00002000,
			TTOption = 0x00004000,
			Collate = 0x00008000,
			FormName = 0x00010000,
			LogPixels = 0x00020000,
			BitsPerPixel = 0x00040000,
			PelsWidth = 0x00080000,
			PelsHeight = 0x00100000,
			DisplayFlags = 0x00200000,
			DisplayFrequency = 0x00400000,
			ICMMethod = 0x00800000,
			ICMIntent = 0x01000000,
			MediaType = 0x02000000,
			DitherType = 0x04000000,
			PanningWidth = 0x08000000,
			PanningHeight = 0x10000000,
			DisplayFixedOutput = 0x20000000,
		}

		/// <summary>
		/// デバイスモード操作群
		/// </summary>
		public class DEVMODE : IDisposable
		{
			/// <summary>
			/// Address of the native DEVMODE block; DocumentProperties passes it as the input
			/// buffer when an inmode is given.
			/// </summary>
			public readonly IntPtr bufferPtr;
			/// <summary>
			/// Computed once from bufferPtr; the orientation property reads and writes a 16-bit
			/// value at this fixed byte offset of 44, so the buffer must hold at least 46 bytes.
			/// </summary>
			private readonly IntPtr dmOrientationAddr;
			/// <summary>
			/// True only when this instance owns bufferPtr and must free it with FreeHGlobal; the
			/// one-argument constructor leaves it false, so wrapping a buffer owned elsewhere never
			/// frees it.
			/// </summary>
			private bool releaseflg = false;

			/// <summary>
			/// デバイスモード構造体へのポインタを操作できるようにする
			/// </summary>
			/// <param name="devmode">デバイスモード構造体へのポインタ</param>
			public DEVMODE(IntPtr devmode)
			{
				this.bufferPtr = devmode;
				dmOrientationAddr = new IntPtr(bufferPtr.ToInt64() + 44);
			}

			/// <summary>
			/// デバイスモード構造体へのポインタを操作できるようにする
			/// </summary>
			/// <param name="devmode">デバイスモード構造体へのポインタ</param>
			/// <param name="flg">メモリ領域を削除をする</param>
			public DEVMODE(IntPtr devmode, bool flg)
				: this(devmode)
			{
				// DocumentProperties passes true here for the buffer it allocates with
				// AllocHGlobal, so disposing the returned DEVMODE releases that memory.
				this.releaseflg = flg;
			}

			public void Dispose()
			{
				// Clearing the flag after freeing makes a second Dispose do nothing rather than
				// free twice; bufferPtr is readonly and keeps its old address, so dmOrientation
				// must not be used after disposal.
				if (releaseflg == true) {
					Marshal.FreeHGlobal(bufferPtr);
					releaseflg = false;
				}
			}

			/// <summary>
			/// 用紙向き
			/// </summary>
			public short dmOrientation
			{
				// Reads exactly two bytes at dmOrientationAddr; the setter writes the short back
				// in place, with fDeleteOld false since an Int16 holds nothing to release.
				get { return (short)Marshal.PtrToStructure(dmOrientationAddr, typeof(Int16)); }
				set { Marshal.StructureToPtr(value, dmOrientationAddr, false); }
			}
		}

		/// <summary>
		/// ジョブ情報構造体１
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct JOB_INFO_1
		{
			/// <summary>
			/// Fields are marshaled in declaration order to match the native JOB_INFO_1;
			/// searchMineJob steps through the EnumJobs buffer by Marshal.SizeOf of this struct, so
			/// adding, removing or reordering fields would misalign every entry after the first.
			/// </summary>
			public uint JobId;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pPrinterName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pMachineName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pUserName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pDocument;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pDatatype;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pStatus;
			public uint Status;
			public uint Priority;
			public uint Position;
			public uint TotalPages;
			public uint PagesPrinted;

			/// <summary>
			/// Private but still marshaled, so it counts toward the struct size and therefore
			/// toward the stride searchMineJob uses.
			/// </summary>
			SYSTEMTIME Submitted;
		}

		/// <summary>
		/// OpenPrinter関数でオープンしたプリンタに関する構成情報構造体
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct PRINTER_INFO_2
		{
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pServerName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pPrinterName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pShareName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pPortName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pDriverName;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pComment;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pLocation;
			public IntPtr pDevMode;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pSepFile;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pPrintProcessor;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pDatatype;
			[MarshalAs(UnmanagedType.LPTStr)]
			public string pParameters;
			public IntPtr pSecurityDescriptor;
			public uint Attributes;
			public uint Priority;
			public uint DefaultPriority;
			public uint StartTime;
			public uint UntilTime;
			public uint Status;
			public uint cJobs;
			public uint AveragePPM;
		}

		/// <summary>
		/// システム時刻情報構造体
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SYSTEMTIME
		{
			/// <summary>
			/// Eight 16-bit fields, 16 bytes in all, matching the native SYSTEMTIME that closes
			/// JOB_INFO_1.
			/// </summary>
			public UInt16 wYear;
			public UInt16 wMonth;
			public UInt16 wDayOfWeek;
			public UInt16 wDay;
			public UInt16 wHour;
			public UInt16 wMinute;
			public UInt16 wSecond;
			public UInt16 wMilliseconds;
		}

		/// <summary>
		/// OpenPrinterでプリンタをオープンしてプリンタサーバーへのハンドルを取得する
		/// </summary>
		/// <param name="pPrinterName">"プリンタ名"やPrinterName形式の文字列、NULLを指定できる。NULLの場合はローカル印刷サーバーを指定したことになる</param>
		/// <param name="phPrinter">プリンタサーバーを指定するハンドル</param>
		/// <param name="pDefault">NULLを指定する</param>
		/// <returns></returns>
		[DllImport("winspool.drv")]
		public static extern int OpenPrinter(
			string pPrinterName,
			out IntPtr phPrinter,
			IntPtr pDefault
		);

		/// <summary>
		/// GetPrinterでプリンタの情報を取得する
		/// プライベート化し、ユーザーからの直接操作機能を禁止する
		/// </summary>
		/// <param name="hPrinter">プリンタハンドル</param>
		/// <param name="dwLevel">PRINTER_INFO構造体のタイプ。</param>
		/// <param name="pPrinter">pPrinterが指すメモリイメージの値に書き込まれる。dwLevelの値にしたがい、PRINTER_INFO_1、PRINTER_INFO_2等の構造体となる。</param>
		/// <param name="dwBuf">pPrinterが指すメモリイメージのバイト数。</param>
		/// <param name="dwNeeded">必要なバイト数</param>
		/// <returns>成功するとTrue、失敗するとFalseを返す。</returns>
		[DllImport(@"winspool.drv", EntryPoint = "GetPrinterW", CharSet = CharSet.Unicode)]
		private static extern bool GetPrinter(
			IntPtr hPrinter,
			uint dwLevel,
			IntPtr pPrinter,
			uint dwBuf,
			ref uint dwNeeded
		);

		/// <summary>
		/// DocumentPropertiesA
		/// 印刷プリファレンスダイアログ生成とプリンタ操作権限処理を行う。
		/// </summary>
		/// <param name="hwnd">親ウインドウへのハンドル（プリファレンスダイアログの親となる）</param>
		/// <param name="hPrinter">プリンタへのハンドル</param>
		/// <param name="pDeviceName">プリンタ名</param>
		/// <param name="pDevModeOutput">出力先のDevModeクラスへのポインタ</param>
		/// <param name="pDevModeInput">入力先、現在の印刷均衡をセット</param>
		/// <param name="fMode">動作モード</param>
		/// <returns>成功した場合は、IDOK、失敗/キャンセル時IDCANCEL、引数が不正な場合はマイナス値が返る。</returns>
		[DllImport("winspool.drv", EntryPoint = "DocumentPropertiesA", CharSet = CharSet.Ansi)]
		private static extern int DocumentProperties(
			IntPtr hwnd,
			IntPtr hPrinter,
			string pDeviceName,
			IntPtr pDevModeOutput,
			IntPtr pDevModeInput,
			int fMode
		);
		/// <summary>
		/// ClosePrinter関数で開放するやつ
		/// </summary>
		/// <param name="hPrinter">開放するプリンタハンドル</param>
		/// <returns></returns>
		[DllImport("winspool.drv", SetLastError = true)]
		public static extern int ClosePrinter(
			IntPtr hPrinter
		);

		/// <summary>
		/// ジョブ情報エニューメレイト
		/// ジョブがある場合は、ジョブ情報を取得
		/// </summary>
		/// <param name="hPrinter"></param>
		/// <param name="FirstJob"></param>
		/// <param name="NoJobs"></param>
		/// <param name="Level"></param>
		/// <param name="pJob"></param>
		/// <param name="cbBuf"></param>
		/// <param name="pcbNeeded"></param>
		/// <param name="pcReturned"></param>
		/// <returns></returns>
		[DllImport("winspool.drv", EntryPoint = "EnumJobsW", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool EnumJobs(IntPtr hPrinter, uint FirstJob, uint NoJobs, uint Level, IntPtr pJob, uint cbBuf, out uint pcbNeeded, out uint pcReturned);

		/// <summary>
		/// DocumentPropertiesA
		/// 印刷プリファレンスの設定内容を引数のinmodeで指定した値を反映して取得する
		/// </summary>
		/// <param name="hWnd">親ウインドウへのハンドル</param>
		/// <param name="hPrinter">プリンタへのハンドル</param>
		/// <param name="device">プリンタ名</param>
		/// <param name="outmode">出力するDevModeクラス</param>
		/// <param name="inmode">印刷プリファレンスに反映させるのDevModeクラス。</param>
		/// <returns>成功した場合は、IDOK、失敗/キャンセル時IDCANCEL、引数が不正な場合はマイナス値が返る。</returns>
		public static int DocumentProperties(IntPtr hWnd, IntPtr hPrinter, string device, out SpoolWrapper.DEVMODE outmode, SpoolWrapper.DEVMODE inmode)
		{
			// Stays zero when inmode is null, so the native call then gets no input buffer.
			IntPtr intempmode = IntPtr.Zero;
			IntPtr outDevmode = IntPtr.Zero;

			// Mode bits for the native call: output only gives 2, and with an inmode the mode
			// becomes 2 + 8 = 10, which asks the driver to merge inmode's settings into the copy
			// it returns.
			int DM_IN_BUFFER = 8;
			int DM_OUT_BUFFER = 2;
			int fMode = DM_OUT_BUFFER;

			int result = 0;
			// The first call, with a null output buffer and mode 0, returns the size the driver
			// needs for its DEVMODE, which can be larger than the public structure because of
			// driver-private data; the output buffer is allocated from that value.
			int bufsize = 0;

			// 入力用、予め特定のデータを反映させる
			// 現行では、inmode.dmOrientationを指定し用紙の出力を向きを反映させている
			if (inmode != null) {
				intempmode = inmode.bufferPtr;
				fMode += DM_IN_BUFFER;
			}

			// dwMode
			// 0 DocumentPropertiesで設定可能な構造体のサイズを返す
			bufsize = DocumentProperties(hWnd, hPrinter, device, IntPtr.Zero, IntPtr.Zero, 0);
			// メモリ領域の確保
			outDevmode = Marshal.AllocHGlobal(bufsize);
			// 設定内容が出力バッファに返ってくる
			result = DocumentProperties(hWnd, hPrinter, device, outDevmode, intempmode, fMode);

			// Ownership of outDevmode passes to the returned DEVMODE with the release flag set, so
			// the caller must dispose outmode even when result reports failure; inmode's buffer is
			// only read and stays with its owner.
			outmode = new DEVMODE(outDevmode, true);

			return result;
		}
		/// <summary>
		/// プリンタ情報を取得する
		/// </summary>
		/// <param name="hPrinter">プリンタハンドル</param>
		/// <param name="info">取得した情報格納先</param>
		public static void GetPrinterInfo(IntPtr hPrinter, out PRINTER_INFO_2 info)
		{
			// Receives the required size from the first GetPrinter call, which passes no buffer
			// and so only reports the byte count for level 2 data.
			uint dwNeeded = 0;
			info = new PRINTER_INFO_2();

			GetPrinter(hPrinter, 2, IntPtr.Zero, 0, ref dwNeeded);
			// If the size query yields zero, info stays a default PRINTER_INFO_2 with null strings
			// and zero counts, and no error is raised.
			if (dwNeeded > 0) {
				IntPtr ptr = IntPtr.Zero;
				try {
					ptr = Marshal.AllocHGlobal((int)dwNeeded);
					if (GetPrinter(hPrinter, 2, ptr, dwNeeded, ref dwNeeded)) {
						// PtrToStructure copies the string fields into managed strings here, so
						// they stay valid after the buffer is freed in the finally block.
						info = (PRINTER_INFO_2)Marshal.PtrToStructure(ptr, typeof(PRINTER_INFO_2));
					}
				}
				finally {
					if (ptr != IntPtr.Zero) {
						Marshal.FreeHGlobal(ptr);
					}
				}
			}
		}

		/// <summary>
		/// 入力されたメモリをたどり、引数strDocumentと一致する要素がないか探す。
		/// </summary>
		/// <param name="memAddr">メモリ位置。開始地点</param>
		/// <param name="jobCount">総要素数カウント</param>
		/// <param name="strDocument">引数strDocumentと一致する要素がないか探す。</param>
		/// <param name="status">見つかった要素のステータス</param>
		/// <returns></returns>
		private static bool searchMineJob(System.IntPtr memAddr, uint jobCount, string strDocument, out uint status)
		{
			JOB_INFO_1 jobInfo1 = new JOB_INFO_1();
			// Entries lie back to back starting at memAddr; each pass reads one and advances by
			// the managed struct size, so jobCount must not exceed the number of entries EnumJobs
			// returned.
			for (int nloop = 0; nloop < jobCount; nloop++) {
				// 構造体にメモリからJOB_INFO_1構造体の情報を取得する
				jobInfo1 = (JOB_INFO_1)Marshal.PtrToStructure(memAddr, typeof(JOB_INFO_1));

				// The comparison is exact and case-sensitive, and the first matching job wins, so
				// when two queued jobs share a document name only the earlier entry's status is
				// reported.
				if (jobInfo1.pDocument == strDocument) {
					status = jobInfo1.Status;
					return true;
				}

				// 取得対象のポインタを次の要素に進める。
				memAddr = new IntPtr(memAddr.ToInt64() + Marshal.SizeOf(typeof(JOB_INFO_1)));
			}
			// Zero only satisfies the out parameter; jobCheck goes by the false return.
			status = 0;
			return false;
		}

		/// <summary>
		/// ジョブ情報エニューメレイト（ジョブの状態ビットフラグ取得）
		/// JOB_STATUS_DELETINGを処理済み判定として判定する
		/// </summary>
		/// <param name="hPrinter">プリンタハンドル</param>
		/// <param name="strDocument">ユーザが引数として指定したクエリー文書名</param>
		/// <returns></returns>
		public static bool IsJobFinished(System.IntPtr hPrinter, string strDocument)
		{
			uint pcbNeeded;		// 必要なバッファのバイト数
			uint pcReturned;	// pJobで返したジョブの数

			IntPtr pJob = IntPtr.Zero;
			bool retvalue = false;

			// ジョブ情報の取得に必要なメモリサイズを取得する
			EnumJobs(hPrinter, 0, uint.MaxValue, 1, IntPtr.Zero, 0, out pcbNeeded, out pcReturned);
			// EnumJobs with no buffer only reports the needed size; zero means the queue is empty,
			// so the document counts as finished.
			if (pcbNeeded == 0)
				return true;	// バッファのサイズがゼロならジョブ無しとみなし、終了として返す

			// Set before the second call, so if EnumJobs fails to fill the buffer the method still
			// reports the job as finished rather than as pending.
			retvalue = true;
			try {
				//メモリを確保
				pJob = Marshal.AllocHGlobal((int)pcbNeeded);

				// バッファにデータを入れる
				if (EnumJobs(hPrinter, 0, uint.MaxValue, 1, pJob, pcbNeeded, out pcbNeeded, out pcReturned)) {
					// pcReturned from this second call, not from the size query, bounds the walk
					// over the filled buffer.
					retvalue = jobCheck(pJob, pcReturned, strDocument);
				}
			}
			finally {
				//メモリを解放
				if (pJob != IntPtr.Zero) {
					Marshal.FreeHGlobal(pJob);
				}
			}
			return retvalue;
		}

		/// <summary>
		/// ジョブチェック
		/// </summary>
		/// <param name="memAddr"></param>
		/// <param name="jobCoount"></param>
		/// <param name="strDocument"></param>
		/// <returns></returns>
		private static bool jobCheck(System.IntPtr memAddr, uint jobCoount, string strDocument)
		{
			uint jobStatus;
			// A document absent from the queue counts as finished; a present one counts as
			// finished only if it has one of the two status bits below.
			if (searchMineJob(memAddr, jobCoount, strDocument, out jobStatus) == false) {
				// 見つからなかった地点で終り
				// 見つからないのを一応異常扱いにしないようにしておく
				// 見つかっていなければジョブは終っている、という意味にする
				return true;
			}

			// 該当jobが該当ステータスだった場合、処理終了
			const uint status_job_deleting = 0x00000004;
			const uint status_job_printed = 0x00000080;
			// Any status with the deleting or the printed bit set counts, regardless of other bits.
			if ((jobStatus & (status_job_deleting | status_job_printed)) != 0) {
				// For example a status of 0x84 or 0x04 returns true here, while a status with
				// neither bit, such as 0, falls through to false.
				return true;
			}

			// 該当jobが該当ステータスではなかった場合、処理継続
			return false;
		}
	}
}
