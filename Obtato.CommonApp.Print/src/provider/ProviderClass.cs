/*
 * Concrete DataProvider whose every override only calls the base hook, so it behaves exactly like
 * DataProvider itself. It gives the full set of notify hooks with their signatures, ready for a
 * report-specific subclass to replace each body with real answers.
 */
using Obtato.CommonApp.Print.Win32Wrapper;
using HDC = Obtato.CommonApp.Print.Win32Wrapper.HDC;

namespace Obtato.CommonApp.Print.provider {

	public class ProviderClass : DataProvider {
		public ProviderClass() : base() { }
		/// <summary>
		/// 最初の打ち出し準備処理、準備処理成功すれば実際に打ち出しを開始したページ数を返します。
		/// </summary>
		public override int notifyPreparedLayouting() {
			// Passes on the base value 1, so preparedLayouting reports success.
			return base.notifyPreparedLayouting();
		}

		public override void notifyFinishLayouting() {
			base.notifyFinishLayouting();
		}

		/// <summary>
		/// true lets the page start; startPage only calls this in normal mode.
		/// </summary>
		public override bool notifyStartPage(int nowpage, int pageid, bool contlstatus) {
			return base.notifyStartPage(nowpage, pageid, contlstatus);
		}
		public override void notifyEndPage(int nowpage, int pageid) {
			base.notifyEndPage(nowpage, pageid);
		}
		public override int notifyEndLayout() {
			return base.notifyEndLayout();
		}

		/// <summary>
		/// ブロック（HorizontalRepeatFrame）が開かれるときに呼び出されます
		/// </summary>
		/// <param name="nestlevel">現在のネストのレベル</param>
		public override bool notifyStartBlockLayouting(int nestlevel, LayoutProcess prco, int linenum) {
			return base.notifyStartBlockLayouting(nestlevel, prco, linenum);
		}
		public override void notifyEndBlockLayouting(int nestlevel, LayoutProcess proc, int linemum) {
			base.notifyEndBlockLayouting(nestlevel, proc, linemum);
		}

		public override void notifyNestingLevelUp(int level) {
			base.notifyNestingLevelUp(level);
		}
		public override void notifyNestingLevelDown(int level) {
			base.notifyNestingLevelDown(level);
		}

		/// <summary>
		/// The base 0 goes to turnPageCheck, which stores it when recording.
		/// </summary>
		public override int notifyTurnPageCheck(int page, int line) {
			return base.notifyTurnPageCheck(page, line);
		}
		/// <summary>
		/// The base false means examineNextDataEntry sees no further data and records false.
		/// </summary>
		public override bool notifyExamineNextData(int nestlevel, int line, int cntlmsg) {
			return base.notifyExamineNextData(nestlevel, line, cntlmsg);
		}
		/// <summary>
		/// The base true with datastr untouched stores the empty string set by requestEntryData.
		/// </summary>
		public override bool notifyRequestEntryData(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc) {
			return base.notifyRequestEntryData(dataid, ref datastr, nestlevel, line, proc);
		}
		/// <summary>
		/// narrowFontMode stays false, as requestEntryDataWithNarrowMode set it.
		/// </summary>
		public override bool notifyRequestEntryDataWithNarrowMode(int dataid, ref string datastr, int nestlevel, int line, LayoutProcess proc, ref bool narrowFontMode) {
			return base.notifyRequestEntryDataWithNarrowMode(dataid, ref datastr, nestlevel, line, proc, ref narrowFontMode);
		}
		/// <summary>
		/// Reached only when freePaint was given a PrintDevice.
		/// </summary>
		public override void notifyFreePaint(int n, HDC hdc, RECT rect) {
			base.notifyFreePaint(n, hdc, rect);
		}
		/// <summary>
		/// Leaving path empty keeps the frame's current bitmap path.
		/// </summary>
		public override void notifySetBitmapPath(int id, ref string path) {
			base.notifySetBitmapPath(id, ref path);
		}
		public override void notifyPrepareHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) {
			base.notifyPrepareHRepeatLayouting(id, nestlevel, line, proc);
		}
		public override void notifyFinishHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) {
			base.notifyFinishHRepeatLayouting(id, nestlevel, line, proc);
		}
		/// <summary>
		/// false from the header, footer and body hooks means no header, no footer and no body
		/// columns.
		/// </summary>
		public override bool notifyHeaderHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) {
			return base.notifyHeaderHRepeatLayouting(id, nestlevel, line, proc);
		}
		public override bool notifyFooterHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc) {
			return base.notifyFooterHRepeatLayouting(id, nestlevel, line, proc);
		}
		public override bool notifyBodyHRepeatLayouting(int id, int nestlevel, int line, LayoutProcess proc, int count) {
			return base.notifyBodyHRepeatLayouting(id, nestlevel, line, proc, count);
		}
		/// <summary>
		/// The 0 returned here is stored as the frame's column total when recording.
		/// </summary>
		public override int notifyHRepeatBodyCount(int id, int nestlevel, int line, LayoutProcess proc) {
			return base.notifyHRepeatBodyCount(id, nestlevel, line, proc);
		}
		/// <summary>
		/// Only asked in normal mode; auto-control switchingFrame returns 0 without calling it.
		/// </summary>
		public override int notifySwitchingFrame(int id, int nestlevel, LayoutProcess proc, int linenum) {
			return base.notifySwitchingFrame(id, nestlevel, proc, linenum);
		}
		public override int notifyCheckPageChange(int page) {
			return base.notifyCheckPageChange(page);
		}
	}
}
