/*
 * Drives a report layout run from between two parties: a layout engine that calls the public
 * methods in document, page, nesting-level and block order, and a DataProvider that supplies data
 * and stores choices. Protected virtual notify hooks let a subclass steer each step. BeginDocument
 * must come first, because it resets all state and creates the line counter that most other calls
 * read. In normal mode, real pages are counted and the provider and hooks decide how frames switch
 * and select; with recording on, those choices are also stored through the provider. Auto-control
 * mode replays the stored choices instead, counts its own pages, and uses a horizontal control
 * list and breakpoint arrays to spread horizontal repeat items over successive pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.provider;

namespace Obtato.CommonApp.Print.control
{
    using Frame = Obtato.CommonApp.Print.Frame.Frame;
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    /// <summary>
    /// Most public methods branch on autoControll, and several also act on recording, so the same
    /// call sequence behaves differently in each mode.
    /// </summary>
    public class RWController
    {
        private DataProvider provider;
        private LineCountList linecount;
        /// <summary>
        /// Current nesting level. -1 means no level has been entered; level 0 is where page turns
        /// and last-page detection happen.
        /// </summary>
        private int nowNestLevel;
        /// <summary>
        /// Pages counted in normal mode. BeginPage advances it only when both the hook and the
        /// provider accept the page.
        /// </summary>
        private int nowpage;
        /// <summary>
        /// Page number used in auto-control mode. While recording, it is also the base for the page
        /// number that BeginPage passes to the hook.
        /// </summary>
        private int autoNowPage;
        /// <summary>
        /// Counts pages begun in auto mode since the last normal BeginPage. horizonPageDataControll
        /// adds autoPageCount - 1 to a provider page number.
        /// </summary>
        private int autoPageCount;
        private int lastPageNum;
        /// <summary>
        /// Last page ID returned by notifyCallPage. CallPage returns it unchanged in auto mode.
        /// </summary>
        private int backPageID;
        /// <summary>
        /// Offset added to page numbers built here. SetFirtstPage stores the requested first page
        /// minus one.
        /// </summary>
        private int firstPage;
        private LayoutProcess nowProcess;
        /// <summary>
        /// A value of zero disables each limit, as isTotalLineLimitsOver and isPageLimitsOver test.
        /// </summary>
        private int linelimits;
        private int pagelimits;
        private SwitchFrameInfoList swfInfoList;
        private SelectFrameInfoList slfInfoList;
        private SwitchFrameInfoList calcSwfInfoList;
        /// <summary>
        /// Status moves from first to middle page in EndPage, and to last page when NextEntryData
        /// finds no more level-0 data. It moves back to middle when the next page is accepted.
        /// SwitchingFrame passes it to the switch conditions.
        /// </summary>
        private PageStatus pageStatus;
        /// <summary>
        /// Per-page horizontal item counts. A new list is created on each BeginPage while
        /// recording, and it is consulted in auto mode.
        /// </summary>
        private HorizonControllList hctrl;
        private bool recording;
        private bool autoControll;
        private bool endlayout;
        private string dataStr;
        private int printStart;
        private bool passThisLine;
        private bool outRangePrinted;
        private bool calcSwitchTime;
        private bool horizonHeaderOnlyFirst;
        private bool horizonFooterOnlyLast;
        private bool horizonPageControll;
        /// <summary>
        /// Active breakpoints for the current auto page. The tmp copy has entries set to -1 as they
        /// are hit and seeds the next auto page. The org copy restores tmp on each recording page.
        /// </summary>
        private int[] horizonBreakPoint;
        private int[] tmpHorizonBreakPoint;
        private int[] orgHorizonBreakPoint;
        private bool dynamicFontBase;
        /// <summary>
        /// Data ID whose value is the page number. A value of 0 turns off local page numbering in
        /// RequestData.
        /// </summary>
        private int pageID;
        private string pageFormat;
        /// <summary>
        /// Group bitmasks used to filter frames. A value of -1 lets every frame through.
        /// </summary>
        private int layoutgroup;
        private int graphlayoutgroup;
        private int textlayoutgroup;
        private bool callOuterRequest;

        /// <summary>
        /// Resets per-document state, including fresh frame-info lists, so entries from an earlier
        /// document are not kept. It does not touch provider, firstPage, pageFormat, pageID,
        /// linecount or hctrl.
        /// </summary>
        private void initialize()
        {
            nowNestLevel = -1;
            nowpage = 0;
            autoNowPage = 0;
            autoPageCount = 0;
            nowProcess = LayoutProcess.Header;
            lastPageNum = 0;
            backPageID = 0;
            pagelimits = 0;
            linelimits = 0;
            endlayout = false;
            pageStatus = PageStatus.layuoutFirstPage;
            layoutgroup = -1;
            graphlayoutgroup = -1;
            textlayoutgroup = -1;
            callOuterRequest = false;
            outRangePrinted = false;
            horizonHeaderOnlyFirst = false;
            horizonFooterOnlyLast = false;
            horizonPageControll = false;
            horizonBreakPoint = null;
            tmpHorizonBreakPoint = null;
            orgHorizonBreakPoint = null;
            dynamicFontBase = false;
            printStart = -1;
            passThisLine = false;
            recording = false;
            autoControll = false;
            calcSwitchTime = false;
            swfInfoList = new SwitchFrameInfoList();
            calcSwfInfoList = new SwitchFrameInfoList();
            slfInfoList = new SelectFrameInfoList();
        }

        internal DataProvider Provider()
        {
            return provider;
        }

        /// <summary>
        /// Hook that may fill in the document settings. Returning false makes BeginDocument fail;
        /// the base accepts the defaults.
        /// </summary>
        protected virtual bool notifyBeginDocument(ref ControllDocumentInfo info)
        {
            return true;
        }

        protected virtual void notifyEndDocument()
        {
        }

        /// <summary>
        /// Returning false stops BeginPage from counting the page. The result is also passed to
        /// provider.startPage.
        /// </summary>
        protected virtual bool notifyBeginPage(int nowPage, int pageId)
        {
            return true;
        }

        protected virtual void notifyFinishPage(int nowPage, int pageId)
        {
        }

        protected virtual bool notifyEndLayout(int provres)
        {
            return true;
        }

        /// <summary>
        /// Returns the page ID that CallPage hands back; msg comes from provider.checkPageChange.
        /// </summary>
        protected virtual int notifyCallPage(int nowPage, int msg)
        {
            return (0);
        }

        /// <summary>
        /// Return 1 to skip counting the current body line, or -1 to make StartLayoutProcess return
        /// false. Any other value keeps the provider's answer.
        /// </summary>
        protected virtual int notifyLayout(int nowNestLevel, LayoutProcess proc, int nowLineNum)
        {
            return (0);
        }

        /// <summary>
        /// Set sid above zero to pick that child of the switch frame; pid is the provider's
        /// switchingFrame result. Leaving sid at -1 keeps the current child.
        /// </summary>
        protected virtual void notifySwitchFrame(int fid,ref int sid, int pid)
        {
        }

        /// <summary>
        /// A non-empty list selects those children. Null or empty keeps the frame's current
        /// selection.
        /// </summary>
        protected virtual void notifySelectFrame(int id, out int[] list)
        {
            list = null;
        }

        protected virtual void notifyNestingLevelUp(int level)
        {
        }

        protected virtual void notifyNestingLevelDown(int level)
        {
        }

        /// <summary>
        /// The return value is passed as the message to provider.examineNextDataEntry.
        /// </summary>
        protected virtual int notifyExaminNextData(int nowNestLevel, int nowLineNum)
        {
            return (0);
        }

        /// <summary>
        /// Decides whether GoNextPage reports a page turn. It is called only at nesting level 0.
        /// </summary>
        protected virtual bool notifyGoNextPage(int nowpage, int line, int msg)
        {
            return false;
        }

        protected virtual Bitmap notifySetHatchingBrush(int id)
        {
            return (null);
        }

        protected virtual void notifyHRepeatBegin(int id)
        {
        }

        protected virtual void notifyHRepeatEnd(int id)
        {
        }

        protected virtual void notifyRequestDynamicFont(int id, ref frFontProperty prop)
        {
        }

        /// <summary>
        /// True once the total line count at level 0 reaches linelimits. With a limit of 50, it
        /// becomes true at 50 lines; a limit of 0 or less never triggers.
        /// </summary>
        protected bool isTotalLineLimitsOver()
        {
            return (linelimits > 0 && linelimits <= linecount.TotalLineNum(0)) ? true : false;
        }

        /// <summary>
        /// Same rule for pages: with pagelimits 3, this is true from the third counted page on.
        /// </summary>
        protected bool isPageLimitsOver()
        {
            return (pagelimits > 0 && pagelimits <= nowpage) ? true : false;
        }

        /// <summary>
        /// These three append each entry, in order, to the lists created by initialize.
        /// </summary>
        protected void setSwitchFrameInfoList(SwitchFrameInfoList infolist)
        {
            infolist.ForEach(info => swfInfoList.Add(info));
        }

        protected void setCalcSwitchFrameInfoList(SwitchFrameInfoList infolist)
        {
            infolist.ForEach(info => calcSwfInfoList.Add(info));
        }

        protected void setSelectFrameInfoList(SelectFrameInfoList infolist)
        {
            infolist.ForEach(info => slfInfoList.Add(info));
        }

        /// <summary>
        /// Keeps three copies of the first num breakpoints: horizonBreakPoint is the active set,
        /// tmpHorizonBreakPoint records hits as -1, and orgHorizonBreakPoint holds the original
        /// values. A null list, or num of 0 or less, clears all three, which turns off
        /// HRepeatBodyBreakCheck.
        /// </summary>
        protected void setHorizonBreakpoint(IEnumerable<int> bp, int num)
        {
            if (bp != null && num > 0)
            {
                horizonBreakPoint = bp.Take(num).ToArray();
                tmpHorizonBreakPoint = new int[num];
                orgHorizonBreakPoint = new int[num];

                horizonBreakPoint.CopyTo(tmpHorizonBreakPoint, 0);
                horizonBreakPoint.CopyTo(orgHorizonBreakPoint, 0);
            }
            else
            {
                horizonBreakPoint = null;
                tmpHorizonBreakPoint = null;
                orgHorizonBreakPoint = null;
            }
        }

        /// <summary>
        /// Formats str by a picture string. The first '#', '@' or '$' in format picks the mark, and
        /// the run of that mark is the field width. Text before the run becomes a prefix and text
        /// after it a suffix. '#' left-aligns str, '@' centres it and '$' right-aligns it. A width
        /// of 1, or a str at least as long as the field, is inserted unpadded.
        /// </summary>
        private string GetFormatStr(string str, string format)
        {
            string dst = "";
            string fmt = "";
            char mark = format.FirstOrDefault(
                ch =>
                {
                    switch (ch)
                    {
                        case '#':
                        case '@':
                        case '$':
                            return true;
                        default:
                            break;
                    }
                    return false;
                }
            );


            // FirstOrDefault yields '\0' when none of the marks is found, so '@' is tried; if '@'
            // is also absent, index stays -1.
            if (mark == (char)0)
            {
                mark = '@';
            }

            int index = format.IndexOf(mark);

            int len = 0;

            if (index > -1)
            {
                dst = format.Substring(0, index);

                string s = format.Substring(index);
                // len counts only the consecutive marks from the first one. Any later marks fall
                // into the suffix.
                len = s.TakeWhile(ch => ch == mark).Count();

                if (index + len < format.Length)
                {
                    fmt = format.Substring(index + len);
                }
            }

            if (len > 0)
            {
                // A positive len - str.Length means str is shorter than the field; otherwise no
                // padding is applied.
                if (len > 1 && (len - str.Length) > 0)
                {
                    switch (mark)
                    {
                        case '#':
                            dst += str.PadRight(len) + fmt;
                            break;
                        case '@':
                            // Pads on the left to put half the spare width before str, rounded
                            // down, then pads the rest on the right. Width 5 and "12" give
                            // (5-2)/2+2 = 3, so " 12", then " 12  ". The format "P-@@@@@ end"
                            // therefore yields "P- 12   end".
                            dst += str.PadLeft((len - str.Length)/2 + str.Length).PadRight(len) + fmt;
                            break;
                        case '$':
                            dst += str.PadLeft(len) + fmt;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    dst += str + fmt;
                }
            }
            else
            {
                // Reached only when no mark is present, so the whole format is returned as literal
                // text.
                dst = format;
            }
            return dst;
        }

        /// <summary>
        /// In auto mode with "HCtrl:" page control, turns the provider's page number into the
        /// current horizontal page number. Provider "3" on the second auto page (autoPageCount 2)
        /// becomes 4, which is then formatted by pageFormat. The provider's string must parse as an
        /// integer.
        /// </summary>
        protected void horizonPageDataControll(ref string str, int dataid)
        {
            if ((str != null) && autoControll && horizonPageControll && dataid == pageID)
            {
                int p = int.Parse(str);
                p += (autoPageCount - 1);

                string w = p.ToString();

                str = GetFormatStr(w, pageFormat);
            }
        }

        /// <summary>
        /// Sets only the provider and page-format defaults. BeginDocument must be called before any
        /// page or layout call, because linecount stays null until then.
        /// </summary>
        public RWController(DataProvider pr)
        {
            provider = pr;
            firstPage = 0;
            pageFormat = null;
            pageID = 0;
            linecount = null;
            hctrl = null;

            initialize();

            dataStr = "";
        }

        /// <summary>
        /// Resets state, asks the hook for document settings, then prepares the provider. It
        /// succeeds only when the hook returns true and preparedLayouting returns 1. The provider
        /// is prepared even if the hook refuses. The hook's settings are applied only on success,
        /// so a failed start keeps the defaults from initialize.
        /// </summary>
        public bool BeginDocument()
        {
            initialize();

            hctrl = null;
            linecount = null;

            bool bRet = false;

			ControllDocumentInfo dinfo = new ControllDocumentInfo();
			dinfo.Initialize();

            linecount = new LineCountList();

            bool provres = notifyBeginDocument(ref dinfo);

            // printStart keeps the provider's result; IsNoDataInitError reports a value of 0.
            printStart = provider.preparedLayouting();

            bRet = provres && (printStart == 1);

            if (bRet)
            {
			    horizonHeaderOnlyFirst = dinfo.horizonHeaderOnlyFirst;
			    horizonFooterOnlyLast = dinfo.horizonFooterOnlyLast;
			    outRangePrinted = dinfo.outRangePrinted;

                layoutgroup = dinfo.layoutgroup;
                graphlayoutgroup = dinfo.graphlayoutgroup;
                textlayoutgroup = dinfo.textlayoutgroup;
                callOuterRequest = dinfo.callOuterRequest;

                // May turn on horizonPageControll when the page format starts with "HCtrl:".
                SetPageFormat(dinfo.pageID, dinfo.pageFormat);
                setSwitchFrameInfoList(dinfo.switchlist);

                setCalcSwitchFrameInfoList(dinfo.calcswitchlist);
                setSelectFrameInfoList(dinfo.selectlist);

                setHorizonBreakpoint(dinfo.horizonBreakPoint, dinfo.horizonBreakPoint.Length);
                dynamicFontBase = dinfo.dynamicFontBase;
            }
            return bRet;
        }

        /// <summary>
        /// The provider is closed before the hook runs. Dropping linecount means another
        /// BeginDocument is needed before further layout calls.
        /// </summary>
        public void EndDocument()
        {
            provider.finishLayouting();
            notifyEndDocument();
            linecount = null;
        }

        /// <summary>
        /// While recording, each page gets a new horizontal control list, and the working
        /// breakpoints are restored from the originals. calcSwitchTime is cleared for every page,
        /// so SetCalcSwitchTime must be called again for each page that needs it.
        /// </summary>
        public bool BeginPage(int pageid)
        {
            if (recording)
            {
                hctrl = new HorizonControllList();
                if (orgHorizonBreakPoint != null && orgHorizonBreakPoint.Length > 0)
                {
                     tmpHorizonBreakPoint = new int[orgHorizonBreakPoint.Length];
                     orgHorizonBreakPoint.CopyTo(tmpHorizonBreakPoint, 0);
                }
            }
            calcSwitchTime = false;
            bool pageRes = false;

            if (!autoControll)
            {
                // While recording, the hook and provider get autoNowPage + 1; otherwise they get
                // nowpage + 1. nowpage itself advances on acceptance in either case.
                int pageno = recording ? autoNowPage : nowpage;
                // Saves the line counters at the start of the page. SetAutoControll and
                // HorizonControllEnd restore them through InitializeToBackup.
                linecount.Backup();
                bool provres = notifyBeginPage(pageno + 1, pageid);
                // A page accepted after NextEntryData marked the last page goes back to
                // middle-page status.
                if (provres && (pageStatus == PageStatus.layuoutLastPage))
                {
                    pageStatus = PageStatus.layuoutMiddlePage;
                }
                bool bProvPage = provider.startPage(pageno + 1, pageid, provres);

                if (provres)
                {
                    if (bProvPage)
                    {
                        pageRes = true;
                        nowpage++;
                    }
                }
                // Starting a normal page restarts the auto page count used by
                // horizonPageDataControll.
                autoPageCount = 0;
            }
            else
            {
                // In auto mode every page is accepted, and the provider's startPage result is
                // ignored.
                autoPageCount++;
                autoNowPage++;

                if (hctrl != null)
                {
                    hctrl.ResetIncrementFlag();
                }

                provider.startPage(autoNowPage, pageid, true);
                pageRes = true;

                // Breakpoints hit on the previous auto page were set to -1 in the tmp copy, so
                // they are no longer matched on this page.
                if (tmpHorizonBreakPoint != null && tmpHorizonBreakPoint.Length > 0)
                {
                    horizonBreakPoint = new int[tmpHorizonBreakPoint.Length];
                    tmpHorizonBreakPoint.CopyTo(horizonBreakPoint, 0);
                }
            }
            return (pageRes);
        }

        /// <summary>
        /// In normal mode, closes the page with the provider and the hook, and moves first-page
        /// status to middle. In auto mode it only lets the horizontal control list check the
        /// finished page.
        /// </summary>
        public void EndPage(int pageid)
        {
            if (!autoControll)
            {
                provider.endPage(nowpage, pageid);
                notifyFinishPage(nowpage, pageid);

                if (pageStatus == PageStatus.layuoutFirstPage)
                {
                    pageStatus = PageStatus.layuoutMiddlePage;
                }
            }
            else
            {
                if (hctrl != null)
                {
                    hctrl.CheckPage();
                }
            }
        }

        /// <summary>
        /// Once the hook accepts the end, later calls return true without calling the provider
        /// again. lastPageNum takes NowPage, so it is the auto page number if auto mode is on at
        /// that moment.
        /// </summary>
        public bool EndLayout()
        {
            if (!endlayout)
            {
                int provres = provider.endLayout();
                endlayout = notifyEndLayout(provres);

                if (endlayout)
                {
                    lastPageNum = NowPage();
                }
            }

            return endlayout;
        }

        /// <summary>
        /// In normal mode, asks about page nowpage + 1. In auto mode it returns the page ID from
        /// the last normal call, or 0 after initialize.
        /// </summary>
        public int CallPage()
        {
            if (!autoControll)
            {
                int msg = provider.checkPageChange(nowpage + 1);
                backPageID = notifyCallPage(nowpage + 1, msg);
            }
            return (backPageID);
        }

        /// <summary>
        /// Only body blocks advance the line count at the current level, and only when the hook did
        /// not ask to pass this line in StartLayoutProcess. Increment is told whether the
        /// controller is in normal mode.
        /// </summary>
        public void OneBlockLayouted(LayoutProcess proc)
        {
            if (!autoControll)
            {
                provider.endBlockLayouting(nowNestLevel, proc, linecount.LineNum(nowNestLevel));
            }

            if ((proc == LayoutProcess.Body) && !passThisLine)
            {
                linecount.Increment(nowNestLevel, !autoControll);
            }
        }

        /// <summary>
        /// Only level 0 can report a page turn; deeper levels always return false. The provider's
        /// turnPageCheck message is forwarded to the hook, which makes the decision.
        /// </summary>
        public bool GoNextPage()
        {
            bool bRet = false;
            if (nowNestLevel == 0)
            {
                int msg = provider.turnPageCheck(nowpage, linecount.LineNum(nowNestLevel));
                bRet = notifyGoNextPage(nowpage, linecount.LineNum(nowNestLevel), msg);
            }

            return bRet;
        }

        /// <summary>
        /// The hook runs first, its message is forwarded to the provider, and the provider's answer
        /// is returned.
        /// </summary>
        public bool NextEntryData()
        {
            int msgno = notifyExaminNextData(nowNestLevel, linecount.LineNum(nowNestLevel));
            bool next = provider.examineNextDataEntry(nowNestLevel, linecount.LineNum(nowNestLevel), msgno);

            // At the end of data in normal mode, line counts may be reset only when not recording.
            // Running out at level 0 marks the last page for switch conditions.
            if (!autoControll && !next)
            {
                if (!recording)
                {
                    linecount.PermitReset(nowNestLevel);
                }

                if (nowNestLevel == 0)
                {
                    pageStatus = PageStatus.layuoutLastPage;
                }
            }

            return next;
        }

        /// <summary>
        /// Returns the provider's data unless dataid is the page-number ID and "HCtrl:" page
        /// control is off. In that case the page number is built here as the current page plus
        /// firstPage and formatted with pageFormat; SetFirtstPage(5) on the first page gives "5".
        /// With pageID 0, dataid 0 and no page control, neither branch runs and an empty string is
        /// returned.
        /// </summary>
        public string RequestData(int dataid)
        {
            dataStr = "";
            
            if (dataid != pageID || horizonPageControll)
            {
                provider.requestEntryData(dataid, ref dataStr, nowNestLevel, linecount.LineNum(nowNestLevel), nowProcess);
                horizonPageDataControll(ref dataStr, dataid);
            }
            else if (pageID != 0 && (dataid == pageID))
            {
                int pageno = autoControll ? autoNowPage : nowpage;
                dataStr = GetFormatStr((pageno + firstPage).ToString(), pageFormat);
            }

            return dataStr;
        }
        /// <summary>
        /// Same branching as RequestData. narrowFontMode is changed only when the provider is
        /// asked.
        /// </summary>
        public string RequestDataWithNarrowMode(int dataid, ref bool narrowFontMode)
        {
            dataStr = "";
            
            if (dataid != pageID || horizonPageControll)
            {
                provider.requestEntryDataWithNarrowMode(dataid, ref dataStr, nowNestLevel, linecount.LineNum(nowNestLevel), nowProcess, ref narrowFontMode);
                horizonPageDataControll(ref dataStr, dataid);
            }
            else if (pageID != 0 && (dataid == pageID))
            {
                int pageno = autoControll ? autoNowPage : nowpage;
                dataStr = GetFormatStr((pageno + firstPage).ToString(), pageFormat);
            }

            return dataStr;
        }

        public void RequestDynamicFont(int id, ref frTextProperty tp)
        {
            // The font is copied into a local for the by-ref hook, then written back into tp.
            frFontProperty fp = tp.font;
            notifyRequestDynamicFont(id, ref fp);
            tp.font = fp;
        }

        /// <summary>
        /// Records the block kind for later data, switch and select calls, and clears passThisLine.
        /// In normal mode the hook's message decides the result: 1 sets passThisLine, -1 makes the
        /// call return false, and any other value returns the provider's startBlockLayouting
        /// result. The provider is called in every case. Auto mode always returns true.
        /// </summary>
        public bool StartLayoutProcess(LayoutProcess proc)
        {
            nowProcess = proc;
            passThisLine = false;
            bool rRet = false;
            if (!autoControll)
            {
                int msg = notifyLayout(nowNestLevel, proc, linecount.LineNum(nowNestLevel));

                passThisLine = (msg == 1) ? true : false;

                bool bProv = provider.startBlockLayouting(nowNestLevel, proc, linecount.LineNum(nowNestLevel));

                rRet = (msg == -1) ? false : bProv;


            }
            else
            {
                rRet = true;
            }
            return (rRet);
        }

        /// <summary>
        /// level is the parent's level, so the first call passes -1 to enter level 0. The new
        /// level's line count is reset in both modes, but the hook and provider are told only in
        /// normal mode.
        /// </summary>
        public void NestingLevelUp(int level)
        {
            nowNestLevel = level + 1;
            linecount.Reset(nowNestLevel);

            if (!autoControll)
            {
                notifyNestingLevelUp(nowNestLevel);
                provider.nestingLevelUp(nowNestLevel);
            }

        }

        /// <summary>
        /// The provider and hook are told the level being left before nowNestLevel drops. A level
        /// of 0 or less returns to -1.
        /// </summary>
        public void NestingLevelDown(int level)
        {
            if (!autoControll)
            {
                provider.nestingLevelDown(nowNestLevel);
                notifyNestingLevelDown(nowNestLevel);
            }
            nowNestLevel = (level > 0) ? (level - 1) : (-1);

        }

        public void NotifyHorizonPartsExec(int frameid, int count)
        {
            // Both horizontal notifications apply only in auto mode. Without a horizontal control
            // list they do nothing.
            if (autoControll && hctrl != null)
            {
                hctrl.IncrementItemCount(frameid, count);
            }
        }

        public void NotifyHorizonFooterPartsExec(int frameid)
        {
            if (autoControll && hctrl != null)
            {
                hctrl.FooterPartsExec(frameid);
            }
        }

        /// <summary>
        /// In normal mode, chooses a child in priority order: a CalcPageHeight rule when
        /// SetCalcSwitchTime is on for this page, then the frame's configured rule, then the
        /// provider and notifySwitchFrame. While recording, the final child is stored through the
        /// provider, keyed by level, block kind, line and frame ID. Auto mode replays that stored
        /// child instead.
        /// </summary>
        public void SwitchingFrame(SwitchFrame sframe)
        {
            if (!autoControll)
            {
                // Add returns the list entry for this frame, which may be null; that entry's rules
                // drive the second step.
                SwitchFrameInfo sinfo = swfInfoList.Add(sframe);
                int newChildId = -1;

                bool bSwitched = false;
                if (calcSwitchTime)
                {
                    if (calcSwfInfoList.Count() > 0)
                    {
                        SwitchFrameInfo calcsinfo = calcSwfInfoList.GetSwitchFrameInfo(sframe);
                        if ((calcsinfo != null)
                        && calcsinfo.GetHitFrame(ref newChildId, SwitchFrameCondition.CalcPageHeight))
                        {
                            sframe.SwitchChild(newChildId);
                            bSwitched = true;
                        }
                    }
                }

                if (!bSwitched && (sinfo != null))
                {
                    // The default child is applied before the rule is tested, so a rule that
                    // misses leaves the default in place while the provider is asked.
                    sframe.SwitchChild(sinfo.DefaultID());

                    // Conditions use the total line count at level 0, and the current level's line
                    // count at deeper levels.
                    int nowLineNum = ((nowNestLevel == 0) ? linecount.TotalLineNum(nowNestLevel) : linecount.LineNum(nowNestLevel));
                    if (sinfo.GetHitFrame(ref newChildId, nowLineNum, pageStatus))
                    {
                        sframe.SwitchChild(newChildId);
                        bSwitched = true;
                    }
                }

                if (!bSwitched)
                {
                    int sflrno = provider.switchingFrame(sframe.ID(), nowNestLevel,
                                        nowProcess, linecount.LineNum(nowNestLevel));
                    int newId = (-1);

                    notifySwitchFrame(sframe.ID(),ref newId, sflrno);

                    // newId starts at -1, so a hook that leaves it alone keeps the current child.
                    if (newId > 0)
                    {
                        sframe.SwitchChild(newId);
                    }
                }

                if (recording)
                {
                    provider.recordingSwitch(nowNestLevel, nowProcess,
                                            linecount.LineNum(nowNestLevel),
                                            sframe.ID(), sframe.NowSwitchID());
                }
            }
            else
            {
                int record_id = provider.getRecordingSwitch(nowNestLevel, nowProcess,
                                            linecount.LineNum(nowNestLevel), sframe.ID());
                // A recorded ID of 0 or less leaves the frame's current child.
                if (record_id > 0)
                {
                    sframe.SwitchChild(record_id);
                }
            }
        }

        /// <summary>
        /// In normal mode, a frame with a configured entry first gets its default selection and its
        /// configured IDs. Once the entry is marked isSelecting, later calls skip both the
        /// configured IDs and the hook. Without a configured selection, the hook's list is used.
        /// While recording, the selected count goes to the horizontal control list and the
        /// selection to the provider. Auto mode first limits the selection by the item count held
        /// for the frame, then replays the recorded selection.
        /// </summary>
        public void SelectingFrame(SelectFrame slframe)
        {
            if (!autoControll)
            {
                SelectFrameInfo selinfo = slfInfoList.GetSelectFrameInfo(slframe);

                bool isSelected = (selinfo != null) ? selinfo.isSelecting : false;

                if ((selinfo != null) && !selinfo.isSelecting)
                {
                    slframe.DefaultSelecting();

                    if (selinfo.selectID != null && selinfo.selectID.Length > 0)
                    {
                        slframe.SelectChild(selinfo.selectID, selinfo.selectID.Length);
                        isSelected = true;
                        selinfo.isSelecting = true;
                    }
                }
                if (!isSelected)
                {
                    int[] list;
                    notifySelectFrame(slframe.ID(), out list);
                    
                    if (list != null && list.Length > 0)
                    {
                        slframe.SelectChild(list, list.Length);

                        if ( selinfo != null )
                        {
                            selinfo.isSelecting = true;
                        }
                    }
                }
                if (recording && (hctrl != null))
                {
                    hctrl.SetHorizonControll(slframe.ID(), slframe.SelectedNum());
                }
                if (recording)
                {
                    provider.recordingSelect(nowNestLevel, nowProcess,
                                             linecount.LineNum(nowNestLevel),
                                             slframe.ID(), slframe.NowSelect(),
                                             slframe.NowSelectNum());
                }
            }
            else
            {
                if (hctrl != null)
                {
                    int frame_item_count = hctrl.NowItemCount(slframe.ID());

                    // A negative item count leaves the selection unlimited.
                    if (frame_item_count >= 0)
                    {
                        slframe.ControllSelected(frame_item_count);
                    }
                }
                int[] sids;
                if (provider.getRecordingSelect(nowNestLevel, nowProcess,
                                      linecount.LineNum(nowNestLevel),
                                      slframe.ID(), out sids))
                {
                    if ((sids != null) && (sids.Length > 0))
                    {
                        slframe.SelectChild(sids, sids.Length);
                    }
                }
            }
        }

		public void FreePaint(OutputDevice device, int id, FrameRectangle rect)
		{
            provider.freePaint(device, id, rect);
		}

        public void SetBitmapPath(BitmapFrame frame)
        {
            provider.setBitmapPath(frame);
        }

        public Bitmap SetHatchingBrush(int id)
        {
            return notifySetHatchingBrush(id);
        }

        /// <summary>
        /// The hook fires only in normal mode, but the provider prepares the repeat in both modes.
        /// </summary>
        public void HRepeatBegin(HorizontalRepeatFrame hrframe)
        {
            if (!autoControll)
            {
                notifyHRepeatBegin(hrframe.ID());
            }
            provider.prepareHRepeatLayouting(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess);

        }

        /// <summary>
        /// In auto mode, subtracts the items already counted for this frame, leaving the rest: 10
        /// from the provider with 4 counted gives 6. If the provider's count is smaller than the
        /// counted items, it is kept as is. While recording, the resulting count is stored in the
        /// horizontal control list.
        /// </summary>
        public int HRepeatBodyCount(HorizontalRepeatFrame hrframe)
        {
            int count = 0;

            count = provider.HRepeatBodyCount(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess);

            if (autoControll && (hctrl != null))
            {
                int nowcount = hctrl.NowItemCount(hrframe.ID());

                if (count >= nowcount)
                {
                    count -= nowcount;
                }
            }
            if (recording && (hctrl != null))
            {
                hctrl.SetHorizonControll(hrframe.ID(), count);
            }

            return count;
        }
        public bool HRepeatHeader(HorizontalRepeatFrame hrframe)
        {
            return provider.headerHRepeatLayouting(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess);
        }
        public bool HRepeatBody(HorizontalRepeatFrame hrframe, int count)
        {
            return provider.bodyHRepeatLayouting(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess, count);
        }
        public bool HRepeatFooter(HorizontalRepeatFrame hrframe)
        {
            return provider.footerHRepeatLayouting(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess);
        }
        public void HRepeatEnd(HorizontalRepeatFrame hrframe)
        {
            provider.finishHRepeatLayouting(hrframe, nowNestLevel,
                linecount.LineNum(nowNestLevel),
                nowProcess);

            if (!autoControll)
            {
                notifyHRepeatEnd(hrframe.ID());
            }
        }

        /// <summary>
        /// Applies only in auto mode with breakpoints set. The item about to be placed is the
        /// counted items + count - 1; the first active breakpoint that matches returns true and is
        /// marked -1 in the tmp copy, so the next auto page drops it. Example: 4 counted and count
        /// 3 give 6, which hits a breakpoint of 6.
        /// </summary>
        public bool HRepeatBodyBreakCheck(HorizontalRepeatFrame hrframe, int count)
        {
            bool rRet = false;
            if (autoControll && (hctrl != null) && (horizonBreakPoint != null) && (horizonBreakPoint.Length > 0))
            {
                if (count > 0)
                {
                    int nowcount = hctrl.NowItemCount(hrframe.ID());

                    nowcount += (count - 1);

                    for (int it = 0; it < horizonBreakPoint.Length; it++)
                    {
                        if (nowcount == horizonBreakPoint[it])
                        {
                            tmpHorizonBreakPoint[it] = -1;
                            rRet = true;
                            break;
                        }
                    }
                }
            }
            return (rRet);
        }

		/// <summary>
		/// Groups are bitmasks. A frame group of -1 or a layout group of -1 always passes;
		/// otherwise the masks must share a bit. Layout group 5 accepts frame groups 1 and 4 but
		/// not 2, and a frame group of 0 is rejected.
		/// </summary>
		public bool CheckLayoutFrameGroup(Frame frame)
		{
			return (frame.Group == -1) || (layoutgroup == -1) || ((layoutgroup & frame.Group) != 0);
		}
		/// <summary>
		/// Same rule, using the text group.
		/// </summary>
		public bool CheckTextLayoutFrameGroup(Frame frame)
		{
			return (frame.Group == -1) || (textlayoutgroup == -1) || ((textlayoutgroup & frame.Group) != 0);
		}
		/// <summary>
		/// Same rule, using the graphic group.
		/// </summary>
		public bool CheckGraphicLayoutFrameGroup(Frame frame)
		{
			return (frame.Group == -1) || (graphlayoutgroup == -1) || ((graphlayoutgroup & frame.Group) != 0);
		}

        /// <summary>
        /// These setters add to the lists that initialize replaces, so entries added before
        /// BeginDocument are dropped by it.
        /// </summary>
        public void SetSelectFrame(int id, IEnumerable<int> list, int n)
        {
            slfInfoList.Add(id, list, n);
        }

        public void SetSelectFrame(SelectFrameInfo sfisrc)
        {
            slfInfoList.Add(sfisrc);
        }

        public void SetSwitchFrame(int sfid, int defid, int sid, SwitchFrameCondition c)
        {
            // Uses 0 for the last argument.
            SetSwitchFrame(sfid, defid, sid, c, 0);
        }
        public void SetSwitchFrame(int sfid, int defid, int sid, SwitchFrameCondition c, int l)
        {
            swfInfoList.Add(sfid, defid, sid, c, l);
        }

        public void SetSwitchFrame(SwitchFrameInfo sfisrc)
        {
            swfInfoList.Add(sfisrc);
        }

        /// <summary>
        /// The provider is told only when recording starts; turning recording off just clears the
        /// flag.
        /// </summary>
        public void SetRecording(bool set)
        {
            if (set)
            {
                provider.setRecording();
            }
            recording = set;
        }

        /// <summary>
        /// Entering auto mode restores the line counters saved at the last normal BeginPage, then
        /// switches the provider's mode.
        /// </summary>
        public void SetAutoControll(bool set)
        {
            if (set)
            {
                linecount.InitializeToBackup();
                provider.startAutoControll();
            }
            else
            {
                provider.endAutoControll();
            }
            autoControll = set;
        }

        /// <summary>
        /// Stores an offset: page 5 gives 4, so the first page prints as 5. A value of 0 or less
        /// prints from 1.
        /// </summary>
        public void SetFirtstPage(int page)
        {
            firstPage = 0;
            if (page > 0)
            {
                firstPage = page - 1;
            }
        }

        /// <summary>
        /// Strips a leading "HCtrl:" tag and reports whether it was present. Otherwise dst is form
        /// unchanged.
        /// </summary>
        static private bool checkHorizonPageControll(out string dst, string form)
        {
            bool bRet = false;
            string htag = "HCtrl:";
            if (form.StartsWith(htag))
            {
                dst = form.Substring(htag.Length);
                bRet = true;
            }
            else
            {
                dst = form;
            }
            return bRet;
        }

        /// <summary>
        /// A null format with a nonzero page ID falls back to "#", which GetFormatStr turns into
        /// the plain number. A null format with page ID 0 leaves pageFormat and horizonPageControll
        /// as they were.
        /// </summary>
        public void SetPageFormat(int id, string f)
        {
            pageID = id;

            if (f != null)
            {
                horizonPageControll = checkHorizonPageControll(out pageFormat, f);
            }
            else
            {
                if (pageID != 0 && (f == null))
                {
                    SetPageFormat(pageID, "#");
                }
            }
        }

        /// <summary>
        /// True only in auto mode, while the horizontal control list reports its first page.
        /// </summary>
        public bool IsHorizonAutoPageNowFirst()
        {
            return autoControll && ((hctrl != null) && hctrl.IsAutoFirstPage());
        }

        /// <summary>
        /// This and the next query return false outside auto mode, whatever the document setting.
        /// </summary>
        public bool IsHorizonHeaderOnlyFirstPage()
        {
            if (!autoControll) return (false);
            return horizonHeaderOnlyFirst;
        }

        public bool IsHorizonFooterOnlyLastPage()
        {
            if (!autoControll) return (false);
            return horizonFooterOnlyLast;
        }

        /// <summary>
        /// Returns true when there is no horizontal control list. Otherwise, when the list is not
        /// finished, the line counters are restored to the page-start backup so the next pass
        /// starts from the same line numbers.
        /// </summary>
        public bool HorizonControllEnd()
        {
            bool bRet = true;
            if ( hctrl != null )
            {
                bRet = hctrl.IsControllEnd();
                if ( !bRet )
                {
                    linecount.InitializeToBackup();
                }
            }
            return bRet;
        }

        public int NestingLevel()
        {
            return nowNestLevel;
        }

        /// <summary>
        /// Returns the auto page number in auto mode, otherwise the count of normal pages.
        /// </summary>
        public int NowPage()
        {
            return autoControll ? autoNowPage:nowpage;
        }

        public int LastPageNum()
        {
            return lastPageNum;
        }

        public bool IsPassThisLine()
        {
            return passThisLine;
        }

        public bool IsOutRangeBodyPrint()
        {
            return outRangePrinted;
        }

        /// <summary>
        /// Before BeginDocument, printStart is -1, so this returns false.
        /// </summary>
        public bool IsNoDataInitError()
        {
            return (printStart == 0);
        }
        public bool IsCallOuterRequest()
        {
            return callOuterRequest;
        }

        public bool DynamicFontBase()
        {
            return dynamicFontBase;
        }

        public void CallOuterRequest(bool set)
        {
            callOuterRequest = set;
        }

        public void SetCalcSwitchTime(bool set)
        {
            calcSwitchTime = set;
        }

        public void SetLayoutGroup(int set)
        {
            layoutgroup = set;
        }
        public void SetGraphicLayoutGroup(int set)
        {
            graphlayoutgroup = set;
        }
        public void SetTextLayoutGroup(int set)
        {
            textlayoutgroup = set;
        }
    }

	/// <summary>
	/// Concrete controller whose overrides each only call the base hook, so it behaves like
	/// RWController with the default hook answers.
	/// </summary>
	public class RWControllerClass : RWController
	{
        public RWControllerClass(DataProvider pDataProvider)
            : base(pDataProvider)
        {
        }

        protected override bool notifyBeginDocument(ref ControllDocumentInfo info)
        {
            return base.notifyBeginDocument(ref info);
        }

        protected override void notifyEndDocument()
        {
            base.notifyEndDocument();
        }

        protected override bool notifyBeginPage(int nowPage, int pageId)
        {
            return base.notifyBeginPage(nowPage, pageId);
        }

        protected override void notifyFinishPage(int nowPage, int pageId)
        {
            base.notifyFinishPage(nowPage, pageId);
        }

        protected override bool notifyEndLayout(int provres)
        {
            return base.notifyEndLayout(provres);
        }

        protected override int notifyCallPage(int nowPage, int msg)
        {
            return base.notifyCallPage(nowPage, msg);
        }

        protected override int notifyLayout(int nowNestLevel, LayoutProcess proc, int nowLineNum)
        {
            return base.notifyLayout(nowNestLevel, proc, nowLineNum);
        }

        protected override void notifyNestingLevelUp(int level)
         {
            base.notifyNestingLevelUp(level);
        }

        protected override void notifyNestingLevelDown(int level)
        {
            base.notifyNestingLevelDown(level);
        }

        protected override bool notifyGoNextPage(int nowpage, int line, int msg)
        {
            return base.notifyGoNextPage(nowpage, line, msg);
        }

        protected override Bitmap notifySetHatchingBrush(int id)
        {
            return base.notifySetHatchingBrush(id);
        }

        protected override int notifyExaminNextData(int nowNestLevel, int nowLineNum)
        {
            return base.notifyExaminNextData(nowNestLevel, nowLineNum);
        }

        protected override void notifyHRepeatBegin(int id)
        {
            base.notifyHRepeatBegin(id);
        }

        protected override void notifyHRepeatEnd(int id)
        {
            base.notifyHRepeatEnd(id);
        }

        protected override void notifySwitchFrame(int fid, ref int sid, int pid)
        {
            base.notifySwitchFrame(fid, ref sid, pid);
        }

        protected override void notifySelectFrame(int id, out int[] list)
        {
            base.notifySelectFrame(id, out list);
        }

        protected override void notifyRequestDynamicFont(int id, ref frFontProperty prop)
        {
            base.notifyRequestDynamicFont(id, ref prop);
        }
    }

}
