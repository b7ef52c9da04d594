/*
 * Sits between the layout engine and a report-specific subclass, and runs in one of two modes. In
 * normal mode each public wrapper calls the matching virtual notify hook; when recording is on, it
 * also stores the answer in a DataStringStorageList keyed by line, nest level and LayoutProcess.
 * In auto-control mode most wrappers skip the hooks and replay the stored answers, falling back to
 * fixed defaults. For horizontal repeat frames, a column number is kept and added to the data keys
 * so that each column's strings stay apart. A per-frame offset carries columns from one replayed
 * page to the next. setRecording must come before the first startPage for anything to be stored.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Win32Wrapper;
using HDC = Obtato.CommonApp.Print.Win32Wrapper.HDC;

namespace Obtato.CommonApp.Print.provider {
	using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
	/// <summary>
	/// 帳票出力において各種情報取得を代行するプロバイダクラスです.
	/// <para>
	/// 帳票エンジンは情報の取得をプロバイダクラスを通して行います。
	/// データの取得が必要な時点になると、プロバイダにはその時の状態
	/// 情報などが渡され、それに対しそれらの情報を下にそれに対する値を
	/// 返す、というかたちで動作します。
	/// </para>
	/// <para>
	/// プロバイダ内の各メンバ関数は帳票演算部から呼ばれるときには
	/// 何も直接行いません。それに対する応答はプロバイダを継承したクラス
	/// の仮想関数が担います。
	/// プログラム開発者は対象とする帳票の出力が行えるように、それにあった
	/// 形でDataProviderクラスを継承し出力装置に対するプロバイダを
	/// 作成しなければなりません。
	/// </para>
	/// </summary>
	public class DataProvider {
		/// <summary>
		/// ヘッダー部横繰り返しフレームのデータIDとして作られるID
		/// </summary>
		public const int HorizonHeaderColm = -1;

		/// <summary>
		/// フッター部横繰り返しフレームのデータIDとして作られるID
		/// </summary>
		public const int HorizonFooterColm = -2;
		/// <summary>
		/// When true, every wrapper that checks it skips its notify hook and answers from the
		/// record, or with a fixed default when nothing was recorded.
		/// </summary>
		private bool autoControl;
		/// <summary>
		/// Set only by setRecording and never cleared in this class; it gates both storing into and
		/// reading from record.
		/// </summary>
		private bool dataRecording;
		/// <summary>
		/// Null until the first normal-mode startPage with recording on, then recreated empty on
		/// each such page, so it holds only the last normally laid-out page; every use checks it
		/// for null.
		/// </summary>
		private DataStringStorageList record;

		/// <summary>
		/// ID of the horizontal repeat frame being laid out, -1 outside one; any other value marks
		/// data keys as horizontal.
		/// </summary>
		private int HorizonOn;
		/// <summary>
		/// Column key: -1 (HorizonHeaderColm) in the header, -2 (HorizonFooterColm) in the footer,
		/// and raised by one for each accepted body column starting from -1, so the first body
		/// column is 0.
		/// </summary>
		private int horizonCountStatus; /* 横繰り返し中オン */
		/// <summary>
		/// Per-frame offset added to body column keys; zero while pages are laid out normally, and
		/// grown by tmpOverPage at each auto-control startPage.
		/// </summary>
		private HorizonOverCount horizonOverPageBodyCount;
		/// <summary>
		/// Per-frame column tally for the page currently being replayed.
		/// </summary>
		private HorizonOverCount tmpOverPage;

		public DataProvider() {
			autoControl = false;
			dataRecording = false;
			record = null;
			HorizonOn = -1;
			horizonCountStatus = -1;
			horizonOverPageBodyCount = new HorizonOverCount();
			tmpOverPage = new HorizonOverCount();
		}
		/// <summary>
		/// 帳票演算部が処理前の準備に行うために行う処理
		/// データベースへの接続、各印刷データの準備など、各帳票ごとに必要な
		/// 処理を行います。
		/// </summary>
		/// <returns>成功すれば0以上の値、処理無しなら -1(無効)、エラーなら負の値</returns>
		public int preparedLayouting() { return notifyPreparedLayouting(); }
		
		public void finishLayouting() { notifyFinishLayouting(); }

		/// <summary>
		/// Normal mode starts a fresh record and zeroes both counters (frame entries are kept)
		/// before asking the hook. Auto mode only folds this page's tally into the offset and
		/// always continues.
		/// </summary>
		public bool startPage(int page, int id, bool contlstatus) {
			if(!autoControl) {
				if(dataRecording) record = new DataStringStorageList();
				horizonOverPageBodyCount.FullReset();
				tmpOverPage.FullReset();
				return notifyStartPage(page, id, contlstatus);
			} else {
				// Example: replaying a page where frame 7 accepted 4 body columns leaves a tally
				// of 3 after finishHRepeatLayouting's decrement, so the next page's first body
				// column is keyed 0 + 3 = 3.
				horizonOverPageBodyCount.AddValue(tmpOverPage);
				tmpOverPage.FullReset();
				return true;
			}
		}

		public void endPage(int page, int id) { if(!autoControl) notifyEndPage(page, id); }
		public int endLayout() { return notifyEndLayout(); }
		public bool startBlockLayouting(int nestlevel, LayoutProcess proc, int linenum) {
			if(autoControl) return true;
			else return notifyStartBlockLayouting(nestlevel, proc, linenum);
		}
		public void endBlockLayouting(int nestlevel, LayoutProcess proc, int linenum) { if(!autoControl) notifyEndBlockLayouting(nestlevel, proc, linenum); }
		public void nestingLevelUp(int level) { if(!autoControl) notifyNestingLevelUp(level); }
		public void nestingLevelDown(int level) { if(!autoControl) notifyNestingLevelDown(level); }
		/// <summary>
		/// Page-turn decisions are stored under nest level 0 and Body whatever the caller's level;
		/// replay yields 0 when nothing was stored.
		/// </summary>
		public int turnPageCheck(int nowpage, int line) {
			int cntlstatus = 0;
			if(!autoControl) {
				cntlstatus = notifyTurnPageCheck(nowpage, line);
				if(dataRecording && record != null) record.SetGoNext(line, 0, LayoutProcess.Body, cntlstatus);
			} else {
				if(dataRecording && record != null) cntlstatus = record.GetGoNext(line, 0, LayoutProcess.Body);
			}
			return cntlstatus;
		}

		/// <summary>
		/// Replay answers false when nothing is recorded for this line and level, which reports no
		/// further data.
		/// </summary>
		public bool examineNextDataEntry(int nestlevel, int line, int cntlmsg) {
			if(!autoControl) {
				bool next = notifyExamineNextData(nestlevel, line, cntlmsg);
				if(dataRecording && record != null) record.SetNext(line, nestlevel, LayoutProcess.Body, next);
				return next;
			} else {
				return (dataRecording && record != null) ? record.GetNext(line, nestlevel, LayoutProcess.Body) : false;
			}
		}

		/// <summary>
		/// datastr is cleared first, so a replay miss or a hook that leaves it alone hands back an
		/// empty string.
		/// </summary>
		public void requestEntryData(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc) {
			datastr = "";
			if(!autoControl) {
				// Only answers the hook marks as valid (true) are stored; SetData also ignores a
				// null string or a negative dataid.
				if(notifyRequestEntryData(dataid, ref datastr, nestlevel, line, proc) && dataRecording && record != null) {
					int h = horizonCountStatus;
					// The column offset applies only to body columns (key 0 or above); header -1
					// and footer -2 keys are used unchanged. Example: column 2 with offset 3 gives
					// key 5.
					if(HorizonOn != -1 && horizonCountStatus >= 0) {
						h = horizonCountStatus + horizonOverPageBodyCount.Value(HorizonOn);
					}
					// The horizontal flag is true whenever a frame is open, header and footer
					// included.
					record.SetData(line, nestlevel, proc, dataid, datastr, !(HorizonOn == -1), h);
				}
			} else {
				if(dataRecording && record != null) {
					int h = horizonCountStatus;
					if(HorizonOn != -1 && horizonCountStatus >= 0) {
						h = horizonCountStatus + horizonOverPageBodyCount.Value(HorizonOn);
					}
					record.GetData(line, nestlevel, proc, dataid, ref datastr, !(HorizonOn == -1), h);
				}
			}
		}
		/// <summary>
		/// Same keying as requestEntryData; narrowFontMode is not recorded, so in replay it always
		/// comes back false.
		/// </summary>
		public void requestEntryDataWithNarrowMode(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc, ref bool narrowFontMode) {
			datastr = "";
			narrowFontMode = false;
			if(!autoControl) {
				if(notifyRequestEntryDataWithNarrowMode(dataid, ref datastr, nestlevel, line, proc, ref narrowFontMode) && dataRecording && record != null) {
					int h = horizonCountStatus;
					if(HorizonOn != -1 && horizonCountStatus >= 0) {
						h = horizonCountStatus + horizonOverPageBodyCount.Value(HorizonOn);
					}
					record.SetData(line, nestlevel, proc, dataid, datastr, !(HorizonOn == -1), h);
				}
			} else {
				if(dataRecording && record != null) {
					int h = horizonCountStatus;
					if(HorizonOn != -1 && horizonCountStatus >= 0) {
						h = horizonCountStatus + horizonOverPageBodyCount.Value(HorizonOn);
					}
					record.GetData(line, nestlevel, proc, dataid, ref datastr, !(HorizonOn == -1), h);
				}
			}
		}
		/// <summary>
		/// Only a PrintDevice reaches the hook, with the area converted to a device RECT and its
		/// DC; other devices are ignored. This is not gated by autoControl.
		/// </summary>
		public void freePaint(OutputDevice device, int id, FrameRectangle area) {
			PrintDevice p = device as PrintDevice;
			if(p != null) {
				RECT rect = new RECT();
				p.RectConvert(area, ref rect);
				notifyFreePaint(id, p.DC(), rect);
			}
		}

		/// <summary>
		/// An empty or null answer leaves the frame's existing path alone; this also runs in
		/// auto-control mode.
		/// </summary>
		public void setBitmapPath(BitmapFrame frame) {
			string path = "";
			notifySetBitmapPath(frame.ID(), ref path);
			if(!string.IsNullOrEmpty(path)) frame.SetBitmapPath(path);
		}

		/// <summary>
		/// Without this call before startPage, record stays null and every store and replay lookup
		/// falls back to its default.
		/// </summary>
		public void setRecording() { dataRecording = true; }
		public void startAutoControll() { autoControl = true; }
		public void endAutoControll() { autoControl = false; }

		/// <summary>
		/// A new frame starts with column key -1; in auto mode its per-page tally restarts at 0.
		/// </summary>
		public void prepareHRepeatLayouting(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc) {
			HorizonOn = frame.ID();
			horizonCountStatus = -1;
			if (!autoControl) notifyPrepareHRepeatLayouting(frame.ID(), nestlevel, line, proc);
			else tmpOverPage.Reset(frame.ID());
		}
		/// <summary>
		/// In auto mode the frame's tally drops by one here, so the net tally is accepted body
		/// columns minus one.
		/// </summary>
		public void finishHRepeatLayouting(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc) {
			HorizonOn = -1;
			horizonCountStatus = -1;
			if(!autoControl) notifyFinishHRepeatLayouting(frame.ID(), nestlevel, line, proc);
			else tmpOverPage.Decrement(frame.ID());
		}
		/// <summary>
		/// The header key is set before the hook runs, so data fetched during the header uses -1;
		/// replay gives false when no header flag was stored.
		/// </summary>
		public bool headerHRepeatLayouting(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc) {
			horizonCountStatus = HorizonHeaderColm;
			bool next = false;
			if(!autoControl) {
				next = notifyHeaderHRepeatLayouting(frame.ID(), nestlevel, line, proc);
				if(dataRecording && record != null) record.SetHRHeader(line, nestlevel, proc, frame.ID(), next);
			} else if(dataRecording && record != null){
				next = record.GetHRHeader(line, nestlevel, proc, frame.ID());
			}
			return next;
		}
		public bool footerHRepeatLayouting(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc) {
			horizonCountStatus = HorizonFooterColm;
			bool next = false;
			if(!autoControl) {
				next = notifyFooterHRepeatLayouting(frame.ID(), nestlevel, line, proc);
				if(dataRecording && record != null) record.SetHRFooter(line, nestlevel, proc, frame.ID(), next);
			} else if(dataRecording && record != null) {
				next = record.GetHRFooter(line, nestlevel, proc, frame.ID());
			}
			return next;
		}
		/// <summary>
		/// Replay compares count with the stored total: with a total of 3, counts 0, 1 and 2 answer
		/// true and 3 answers false. Each true answer advances the column key and, in auto mode,
		/// the page tally.
		/// </summary>
		public bool bodyHRepeatLayouting(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc, int count) {
			bool next = false;
			if(!autoControl) {
				next = notifyBodyHRepeatLayouting(frame.ID(), nestlevel, line, proc, count);
				// A false answer ends the columns; count is recorded as the total only when it
				// is smaller than the total stored so far, so replay stops at the same column.
				if(!next && dataRecording && record != null) {
					int cnt = record.GetHRCount(line, nestlevel, proc, frame.ID());
					if(!next && count < cnt) record.SetHRCount(line, nestlevel, proc, frame.ID(), count);
				}
			} else if(dataRecording && record != null) {
				int cnt = record.GetHRCount(line, nestlevel, proc, frame.ID());
				next = (count < cnt) ? true : false;
			}
			if(next) {
				horizonCountStatus++;
				if(autoControl) tmpOverPage.Increment(frame.ID());
			}
			return next;
		}

		/// <summary>
		/// The total stored here may later be lowered by bodyHRepeatLayouting when the hook stops
		/// early; replay returns 0 when nothing was stored.
		/// </summary>
		public int HRepeatBodyCount(HorizontalRepeatFrame frame, int nestlevel, int line, LayoutProcess proc) {
			int cnt = 0;
			if(!autoControl) {
				cnt = notifyHRepeatBodyCount(frame.ID(), nestlevel, line, proc);
				if(dataRecording && record != null) record.SetHRCount(line, nestlevel, proc, frame.ID(), cnt);
			} else if(dataRecording && record != null) {
				cnt = record.GetHRCount(line, nestlevel, proc, frame.ID());
			}
			return cnt;
		}

		/// <summary>
		/// Auto mode always returns 0 without asking the hook; recorded switch choices are handled
		/// by recordingSwitch and getRecordingSwitch.
		/// </summary>
		public int switchingFrame(int id, int nestlevel, LayoutProcess proc, int linenum) {
			if(!autoControl) {
				return notifySwitchingFrame(id, nestlevel, proc, linenum);
			}
			return 0;
		}
		/// <summary>
		/// Not gated by autoControl, so the hook is asked in both modes.
		/// </summary>
		public int checkPageChange(int page) { return notifyCheckPageChange(page); }

		public void recordingSwitch(int nest, LayoutProcess proc, int line, int id, int swid) {
			if(dataRecording && record != null) record.SetSwitch(line, nest, proc, id, swid);
		}
		/// <summary>
		/// Gives -1 when recording is off; otherwise the record's lookup gives 0 when no storage
		/// exists for the key, and -1 when storage exists but lacks this id.
		/// </summary>
		public int getRecordingSwitch(int nest, LayoutProcess proc, int line, int id) {
			if(dataRecording && record != null) return record.GetSwitch(line, nest, proc, id);
			return -1;
		}
		public void recordingSelect(int nest, LayoutProcess proc, int line, int id, IEnumerable<int> list, int num) {
			if(dataRecording && record != null) record.SetSelect(line, nest, proc, id, list, num);
		}
		/// <summary>
		/// On success list receives a copy of the stored IDs; otherwise it is null and the result
		/// is false.
		/// </summary>
		public bool getRecordingSelect(int nest, LayoutProcess proc, int line, int id, out int[] list) {
			list = null;
			if(dataRecording && record != null) {
				if(record.GetSelect(line, nest, proc, id, ref list)) return true;
			}
			return false;
		}
		/// <summary>
		/// 最初の打ち出し準備処理、準備処理成功すれば実際に打ち出しを開始したページ数を返します。
		/// </summary>
		public virtual int notifyPreparedLayouting() { return 1; }

		/// <summary>
		/// Hooks with no override fall back to these defaults; in normal mode the wrappers store
		/// whatever they return.
		/// </summary>
		public virtual void notifyFinishLayouting() { }

		public virtual bool notifyStartPage(int nowpage, int pageid, bool contlstatus) { return true; }
		public virtual void notifyEndPage(int nowpage, int pageid) { }
		public virtual int notifyEndLayout() { return 0; }

		/// <summary>
		/// ブロック（HorizontalRepeatFrame）が開かれるときに呼び出されます
		/// </summary>
		/// <param name="nestlevel">現在のネストのレベル</param>
		public virtual bool notifyStartBlockLayouting(int nestlevel, LayoutProcess prco, int linenum) { return true; }
		public virtual void notifyEndBlockLayouting(int nestlevel, LayoutProcess proc, int linemum) { }

		public virtual void notifyNestingLevelUp(int level) { }
		public virtual void notifyNestingLevelDown(int level) { }

		/// <summary>
		/// The default 0 is also what replay returns for an unrecorded line.
		/// </summary>
		public virtual int notifyTurnPageCheck(int page, int line) { return 0; }
		/// <summary>
		/// The default false ends the data loop at the first check.
		/// </summary>
		public virtual bool notifyExamineNextData(int nestlevel, int line, int cntlmsg) { return false; }
		/// <summary>
		/// The default true with datastr untouched makes the wrapper store an empty string.
		/// </summary>
		public virtual bool notifyRequestEntryData(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc) { return true; }
		public virtual bool notifyRequestEntryDataWithNarrowMode(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc, ref bool narrowFontMode) { return true; }
		public virtual void notifyFreePaint(int n, HDC hdc, RECT rect) { }
		public virtual void notifySetBitmapPath(int id, ref string path) { }
		public virtual void notifyPrepareHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) { }
		public virtual void notifyFinishHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) { }
		public virtual bool notifyHeaderHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) { return false; }
		public virtual bool notifyFooterHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) { return false; }
		/// <summary>
		/// The default false accepts no body columns, and HRepeatBodyCount's default gives a total
		/// of 0.
		/// </summary>
		public virtual bool notifyBodyHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc, int count) { return false; }
		public virtual int notifyHRepeatBodyCount(int id, int nestlevel, int line, LayoutProcess proc) { return 0; }
		public virtual int notifySwitchingFrame(int id, int nestlevel, LayoutProcess proc, int linenum) { return 0; }
		public virtual int notifyCheckPageChange(int page) { return 0; }
	}
}
