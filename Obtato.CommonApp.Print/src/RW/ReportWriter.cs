/*
 * Lays out a form page by page onto an output device, through a shared FpkitHeart that holds the
 * device, the layout controller, the margins and the flags. Every output path runs in the same
 * order: beginDocument, then a loop of recordingPageLayout, beginPage, layout or areaLayout, and
 * finishPage until isLayoutEnd, then endDocument. Print runs that loop once. For display devices,
 * DisplayMetaEx caches rendered pages as metafiles and replays them, and the Next, Previous and
 * Page navigators move startPage and endPage inside the range saved in startPageBack and
 * endPageBack before redrawing.
 */
using System;
using System.Windows.Forms;

using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Log;
using Obtato.CommonApp.Print.Frame;

using Obtato.CommonApp.Print.RW;
using Obtato.CommonApp.Print.control;
using Obtato.CommonApp.Print.Layouter;
using Obtato.CommonApp.Print.Device;

namespace Obtato.CommonApp.Print.RW
{
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    //Report Writer
    public class ReportWriter
    {
        /// <summary>
        /// In DisplayMetaEx, a target end page of this number or more makes the device's StartPrint
        /// run before each page that has to be built, unless the error path has already run.
        /// </summary>
        private const int MAX_PAGE_WITHOUT_CANCELDIALOG = 50;
        /// <summary>
        /// Marker stored in both saved range bounds after DisplayMetaEx fails; with startPage at 1,
        /// checkBackPageRangeNext and checkBackPageRangePrevious then both return false and
        /// GetOutputDisplayNowPage returns 1.
        /// </summary>
        private const int ERROR_PAGE_BACK = 50000;

        /// <summary>
        /// Holds the device, the controller, margins and flags; the constructor gives it to the
        /// form and every FormBlockLayouter receives it, so both see changes made here.
        /// </summary>
        protected FpkitHeart heart = new FpkitHeart();

        protected Obtato.CommonApp.Print.Frame.Form printForm = null;
        protected FormPage currentPage = null;
        /// <summary>
        /// Working page range; 0 and 0 means no range. On display devices both hold the single page
        /// being shown.
        /// </summary>
        protected int startPage = 0;
        protected int endPage = 0;
        /// <summary>
        /// The range as given to SetPageRange, kept while startPage and endPage move during paging;
        /// 0 in either bound means unbounded.
        /// </summary>
        protected int startPageBack = 0;
        protected int endPageBack = 0;
        protected string documentTitle = null;

        //印刷可能ページのチェック　有りでエラーの場合、エラーメッセージ
        protected bool withinPageCheck = false;

        /// <summary>
        /// Set when the controller has no page left or the device's FinishPage returns false;
        /// isLayoutEnd reads it and endDocument clears it.
        /// </summary>
        protected bool layoutend = false;

        /// <summary>
        /// Raised the first time DisplayMetaEx fails, so its error action runs only once; it also
        /// turns off the StartPrint call for long ranges.
        /// </summary>
        protected bool closingMessageBox = false;

        /// <summary>
        /// Busy flag for DisplayMetaEx, cleared in its finally block.
        /// </summary>
        protected bool doingDisplayMetaEx = false;

        /// <summary>
        /// True until DisplayMetaEx reaches its page loop; while true, navigation redraws through
        /// DisplayPrint and CanGoDisplayNext relies on heart.IsNext.
        /// </summary>
        protected bool nometa = false;

        private OutputDevice TargetDevice()
        {
            return heart.TargetDevice;
        }

        private RWController LayoutController()
        {
            return heart.LayoutController;
        }

        private int PaperMarginWidth()
        {
            return heart.PaperMarginWidth;
        }

        private int PaperMarginHeight()
        {
            return heart.PaperMarginHeight;
        }

        private bool IsWithinPage()
        {
            return heart.IsWithinPage;
        }

        /// <summary>
        /// Example: with saved range 3..5, page 4 gives true (page 5 may follow) and page 5 gives
        /// false; with either bound at 0 it always allows moving on.
        /// </summary>
        private bool checkBackPageRangeNext(int page)
        {
            if (startPageBack == 0 || endPageBack == 0)
            {
                return true;
            }
            if (startPageBack <= page &&
                endPageBack > page)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With no saved range any page above 1 may step back; with range 3..5, page 3 gives false
        /// and pages 4 and 5 give true.
        /// </summary>
        private bool checkBackPageRangePrevious(int page)
        {
            if (startPageBack == 0 || endPageBack == 0)
            {
                return (page > 1);
            }
            if (startPageBack < page &&
                endPageBack >= page)
            {
                return true;
            }
            return false;
        }

        protected bool beginDocument()
        {
            // Cleared here and set by beginPage when a page really starts on the device, so
            // endDocument can tell whether any page fell inside the range.
            withinPageCheck = false;

            // Scales are copied before the controller and the device begin, so this document lays
            // out with the form's current values.
            TargetDevice().MScale = printForm.MScale;
            TargetDevice().BScale = printForm.BScale;

            if (!LayoutController().BeginDocument())
            {
                return false;
            }
            try
            {
                // The device numbers its pages from startPage, or from 1 when no range is set.
                TargetDevice().BeginDocument(documentTitle, (startPage > 0) ? startPage : 1);
            }
            catch
            {
                // A device that fails to start is closed without committing (EndDocument false),
                // any further error is ignored, and the caller gets false.
                try
                {
                    TargetDevice().EndDocument(false);
                }
                catch
                {
                }
                return false;
            }
            return true;
        }
        protected void endDocument()
        {
            // Reset so that the next document run starts its loop afresh.
            layoutend = false;

            LayoutController().EndDocument();
            try
            {
                TargetDevice().EndDocument(true);
            }
            catch
            {
                // A failure while closing the device only shows an error box; the out-of-range
                // check below still runs.
                System.Windows.Forms.MessageBox.Show(
                   "問題が発生したため、\n印刷を中断します。", "印刷",
                   System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Error);
            }

            // No page was started during the run, so a print device gets its out-of-range action.
            if(!withinPageCheck)
                outerRangePageError();
            
        }
        protected bool beginPage()
        {
            // Without a page from the controller, layout is marked as ended and nothing is drawn.
            if (getCurrentPage())
            {
                LayoutController().BeginPage(currentPage.ID());
                // Whether the page is in range is decided per page from the range and the
                // controller's last page number; layout and finishPage read it through heart.
                heart.IsWithinPage = checkPageRange(LayoutController().NowPage());

                // Display devices begin every page, even one out of range; isFirst is true when no
                // range is saved or the page is at or after the saved start.
                if (DisplayDevice.IsDisplayDevice(TargetDevice()))
                {
                    withinPageCheck = true;

                    int nowPage = LayoutController().NowPage();

                    bool isFirst = (startPageBack == 0 ? true : nowPage >= startPageBack);

                    TargetDevice().BeginPage(nowPage,isFirst );
                }
                else if (IsWithinPage())
                {
                    // Other devices begin only pages inside the range; pages outside it still go
                    // through layout, but the device gets no BeginPage call for them.
                    withinPageCheck = true;
                    TargetDevice().BeginPage(LayoutController().NowPage(), true);
                }
            }
            else
            {
                layoutend = true;
            }
            return !layoutend;
        }
        protected void finishPage()
        {
            LayoutController().EndPage(currentPage.ID());
            // The device is asked to finish only the pages it was asked to begin, under the same
            // conditions as in beginPage.
            if (IsWithinPage() || DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                layoutend = !TargetDevice().FinishPage();
            }
        }

        protected void noPrintError()
        {
            // Fires for a print device whose controller reports a no-data init error, and for any
            // display device; the action is called through the device as a PrintDevice.
            if (
                ((PrintDevice.IsPrintDevice(TargetDevice())) && (LayoutController().IsNoDataInitError())) ||
                (DisplayDevice.IsDisplayDevice(TargetDevice()))
            )
            {
                (TargetDevice() as PrintDevice).CallNoPrintAction();
            }
        }

        protected void outerRangePageError()
        {
            PrintDevice pDevice = TargetDevice() as PrintDevice;
            // Only print devices have this action; other devices are left as they are.
            if (pDevice != null)
            {
                pDevice.CallOuterRangePageAction();
            }
        }

        protected void layout()
        {
            FrameBand fb = new FrameBand();
            // The device fills in the band it can draw into; the page is laid out only if that
            // band has room or the device has no band limit.
            TargetDevice().GetLayoutBand(fb);

            using (FormBlockLayouter bl = new FormBlockLayouter(fb, heart))
            {
                if (!fb.IsEmpty() || TargetDevice().IsInfinityBandDevice())
                {
                    // The origin is the paper margins held in heart, converted with the device's
                    // CheckBaseUnit.
                    FramePoint org = new FramePoint(TargetDevice().CheckBaseUnit(PaperMarginWidth()), TargetDevice().CheckBaseUnit(PaperMarginHeight()));
                    bl.Layout(currentPage, org);
                }
            }
        }

        protected void areaLayout(RECT rect)
        {
            FrameBand fb = new FrameBand();
            // The requested rectangle is widened by one unit on each side, with the start clamped
            // at 0. Example: Left 10, Top 20, Right 110, Bottom 70 gives X 9, Y 19, width 102,
            // height 52.
            FrameRectangle framerect = new FrameRectangle(((rect.Left>0)?(rect.Left-1):0), ((rect.Top>0)?(rect.Top-1):0), Math.Abs(rect.Right - rect.Left)+2, Math.Abs(rect.Bottom - rect.Top + 2));

            OutputDevice d = TargetDevice();
            if (Obtato.CommonApp.Print.Device.DisplayDevice.IsDisplayDevice(d))
            {
                // At a view scale other than 100 the rectangle is scaled back by 100/scale, with
                // halves rounded away from zero. Example: scale 200 turns 9, 19, 102, 52 into 5,
                // 10, 51, 26.
                if (((DisplayDevice)(d)).ViewScale() != 100)
                {
                    double ratio = 100d / ((DisplayDevice)(d)).ViewScale();

                    double buff = framerect.X * ratio;
                    buff = Math.Round(buff, MidpointRounding.AwayFromZero);
                    var x = (int)buff;

                    buff = framerect.Y * ratio;
                    buff = Math.Round(buff, MidpointRounding.AwayFromZero);
                    var y = (int)buff;

                    buff = framerect.Width * ratio;
                    buff = Math.Round(buff, MidpointRounding.AwayFromZero);
                    var width = (int)buff;

                    buff = framerect.Height * ratio;
                    buff = Math.Round(buff, MidpointRounding.AwayFromZero);
                    var height = (int)buff;

                    framerect.Configure(x, y, width, height);

                }
            }
            // The device turns the rectangle into a layout band; an empty band means no layout is
            // run for this page.
            d.AntiConvertFrameRect(fb, framerect);

            if (!fb.IsEmpty())
            {
                FramePoint org = new FramePoint(d.CheckBaseUnit(PaperMarginWidth()), d.CheckBaseUnit(PaperMarginHeight()));
                using (FormBlockLayouter bl = new FormBlockLayouter(fb, heart))
                {
                    bl.Layout(currentPage, org);
                }
            }
        }


        /// <summary>
        /// Runs an extra, recorded layout of one page once automatic horizontal control has just
        /// finished. heart.RecordingLayout is true only during that pass, because it is cleared at
        /// the end in every case.
        /// </summary>
        protected void recordingPageLayout()
        {
            //全体出力の自動横制御で、自動制御終了時に全体を記録する。
            if ((heart.AutoHorizonCtrl) && (LayoutController().HorizonControllEnd()))
            {
                //一回記録したら記録終了
                heart.RecordingLayout = true;

                //自動実行レイアウト終了
                LayoutController().SetAutoControll(false);
                //記録開始
                LayoutController().SetRecording(true);

                // Only the controller begins and ends this page; the device gets no BeginPage or
                // FinishPage call for the recorded pass.
                if (getCurrentPage())
                {
                    LayoutController().BeginPage(currentPage.ID());
                    FrameBand fb = new FrameBand();
                    TargetDevice().GetLayoutBand(fb);

                    using (FormBlockLayouter bl = new FormBlockLayouter(fb, heart))
                    {
                        if (!fb.IsEmpty())
                        {
                            FramePoint org = new FramePoint(TargetDevice().CheckBaseUnit(PaperMarginWidth()), TargetDevice().CheckBaseUnit(PaperMarginHeight()));
                            bl.Layout(currentPage, org);
                        }
                    }
                    LayoutController().EndPage(currentPage.ID());
                }

                //記録終了
                LayoutController().SetRecording(false);
                //自動実行レイアウト再開
                LayoutController().SetAutoControll(true);
            }
            //記録したかしてないか
            heart.RecordingLayout = false;
        }

        /// <summary>
        /// Decides in three steps whether the page loop stops: while automatic horizontal control
        /// is still running the controller is not asked; otherwise the controller's EndLayout
        /// decides; last, the page range can end it.
        /// </summary>
        protected bool isLayoutEnd()
        {
            //出力データ範囲のレイアウト終了後
            //全体出力で一度終了していて自記録がされていない場合はまだ終了しないように
            if ((layoutend == false) && (heart.AutoHorizonCtrl) && (!LayoutController().HorizonControllEnd()))
            {
                layoutend = false;
            }
            //一度終了していて自記録がない場合はまだ終了しないように
            else if (layoutend == false)
            {
                layoutend = LayoutController().EndLayout();
            }

            // IsNext reflects only the controller's answer, taken before the range check, and
            // CanGoDisplayNext uses it when no metafiles are in use.
            heart.IsNext = !layoutend;

            if (layoutend == false)
            {
                layoutend = isEndPage(LayoutController().NowPage());
            }

            return layoutend;
        }

        /// <summary>
        /// Example: with range 3..5 the loop stops once page 5 is reached; with no range it stops
        /// only after page 65534.
        /// </summary>
        protected bool isEndPage(int page)
        {
            if (startPage == 0 && endPage == 0)
            {
                return (page > 65534);
            }
            return (page >= endPage);
        }

        /// <summary>
        /// True when the page should reach the device. With a range set on a device with limited
        /// bands, pages outside start..end are rejected. After that, a known last page number must
        /// be above the page: with last page 10, page 9 gives true and page 10 gives false, while 0
        /// (unknown) allows any page.
        /// </summary>
        protected bool checkPageRange(int page)
        {
            //範囲指定状態
            if ((startPage != 0 || endPage != 0) &&
                TargetDevice().IsInfinityBandDevice() == false &&
                ((page < startPage) || (page > endPage))
            )
            {
                return false;
            }

            int lastNum = LayoutController().LastPageNum();
            return (lastNum == 0 || (lastNum > 0 && lastNum > page));
        }

        protected bool getCurrentPage()
        {
            // A negative index from the controller, or a null page from the form, returns false,
            // which ends layout through beginPage.
            int page = LayoutController().CallPage();
            if (page >= 0)
            {
                printForm.SetCurrentPage(page);
                currentPage = printForm.CurrentPage();
                if (currentPage != null)
                {
                    return true;
                }
            }

            return false;
        }

        #region 基本実装

        /// <summary>
        /// Leaves the device and the controller in heart unset.
        /// </summary>
        protected ReportWriter()
        {
        }

        /// <summary>
        /// コンストラクタ(デバイス、レイアウトコントローラは入れ替え可能)
        /// </summary>
        /// <param name="form">フォーム</param>
        /// <param name="device">デバイスオブジェクト</param>
        /// <param name="controller">レイアウトコントローラ</param>
        public ReportWriter(Obtato.CommonApp.Print.Frame.Form form, OutputDevice device, RWController controller) : this ( form,  device,  controller, null)
        {
        }

        /// <summary>
        /// The device and the controller go into heart first, because the form and every setter
        /// reach them through it. Info values are then applied in order, and SetMargin already sees
        /// the form's MScale. Colour and hatching go straight to the device, and a firstPage of 0
        /// becomes 1.
        /// </summary>
        public ReportWriter(Obtato.CommonApp.Print.Frame.Form form, OutputDevice device, RWController controller, ReportWriterInfo rwi)
        {
            // Starts in direct-drawing mode; DisplayMetaEx switches this off.
            nometa = true;
            printForm = null;
            currentPage = null;

            heart.TargetDevice = device;
            heart.LayoutController = controller;

            if (form != null)
            {
                form.SetHeart(heart);
                heart.AutoHorizonCtrl = form.IsHorizonCtlrForm();

                if (device != null)
                {
                    // The paper size reaches the device only when both a form and a device are
                    // given.
                    device.SetPaperSize(form.PaperSize);
                }
            }

            printForm = form;
            startPage = 0;
            endPage = 0;

            startPageBack = 0;
            endPageBack = 0;


            withinPageCheck = false;

            SetDocumentTitle("");
            layoutend = false;

            closingMessageBox = false;

            doingDisplayMetaEx = false;

            if (rwi != null)
            {
                SetDocumentTitle(rwi.documentTitle);
                SetPageRange(rwi.startPage, rwi.endPage);
                SetMargin(rwi.marginWidth, rwi.marginHeight);
                SetPrinterOrientation(rwi.printerorientation);
                SetDeviceData(rwi.devicedata);
                SetPrinter(rwi.printername);
                SetGhostMode(rwi.ghostmode);

                //印刷系に必要
                if (TargetDevice() != null)
                {
                    TargetDevice().ColorPrint = rwi.colorprint;
                    TargetDevice().SetHatching(rwi.hatching);
                }

                SetViewScale(rwi.viewScale, rwi.viewScaleDenomi);

                if (LayoutController() != null)
                {
                    int firstPage = ((rwi.firstPage == 0) ? 1 : rwi.firstPage);
                    LayoutController().SetFirtstPage(firstPage);
                }
            }
        }

        /// <summary>
        /// Returns false only when the document fails to begin and the controller reports a no-data
        /// init error; any other begin failure returns true after noPrintError runs.
        /// </summary>
        public bool Print()
        {
            bool result = true;

            if (beginDocument())
            {
                do
                {
                    // Called before each page so that a recorded pass can run as soon as
                    // horizontal control ends.
                    recordingPageLayout();

                    if (beginPage())
                    {
                        layout();
                        finishPage();
                    }

                } while (!isLayoutEnd());
                endDocument();
            }
            else
            {
                if (LayoutController().IsNoDataInitError())
                {
                    result = false;
                }
                //印刷不可の要因
                noPrintError();
            }
            return result;
        }

        #endregion

        #region Display デバイス系メソッド

        /// <summary>
        /// 表示デバイス用に、メタファイルを作成し、前のページに戻る、最初はページは1ページから
        /// </summary>
        public bool DisplayMeta()
        {
            return DisplayMeta(null);
        }
        public bool DisplayMeta(HDC dc)
        {
            return DisplayMeta(dc, null);
        }

        public bool DisplayMeta(HDC dc, RECT? r)
        {
            return DisplayMetaEx(dc, r);
        }

        /// <summary>
        /// Shows pages startPage..endPage on a display device from cached metafiles, building
        /// missing ones by laying the document out again. It then plays the result with dc, or with
        /// null when the page was just built. On success startPage becomes endPage; on failure the
        /// page state is set to the error marker.
        /// </summary>
        public bool DisplayMetaEx(HDC dc, RECT? r)
        {
            Cursor currentCursor = Cursor.Current;
            bool flg = true;
            try
            {
                // Devices that are not display devices have nothing to cache, so the call reports
                // success without drawing.
                if (!DisplayDevice.IsDisplayDevice(TargetDevice()))
                    return true;

                var targetDevice = TargetDevice() as DisplayDevice;
                targetDevice.UseMetaFile();

                // An inverted range is refused before the busy flag is set.
                if (startPage > endPage)
                {
                    return false;
                }

                // A nested call returns true without drawing.
                if (doingDisplayMetaEx)
                {
                    return true;
                }
                doingDisplayMetaEx = true;
                Cursor.Current = Cursors.WaitCursor;
                bool dispDlg = false;

                if (endPage >= MAX_PAGE_WITHOUT_CANCELDIALOG && closingMessageBox == false)
                {
                    dispDlg = true;
                }

                // Pages are built by laying out from the beginning, so building restarts at the
                // range's first page (page 1 when no range is saved) if that page is not cached
                // yet.
                if (startPageBack == 0 && startPage != 1)
                {
                    //0と1ページが作られているか
                    if (targetDevice.GetMetaFilePage(1, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching))
                    {
                    }
                    else
                    {
                        startPage = 1;
                    }
                }
                else if(startPageBack > 1 && startPage != startPageBack)
                {
                    //startPageBackが作られているか
                    if (targetDevice.GetMetaFilePage(startPageBack, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching))
                    {
                    }
                    else
                    {
                        startPage = startPageBack;
                    }
                }

                // From here on, navigation goes through metafiles.
                nometa = false;

                bool di = false;

                // Example: startPage 1 to endPage 3 with nothing cached. Page 1 is laid out and
                // stored when the next page begins, page 2 is handled the same way, and page 3 is
                // stored and played once the layout loop stops at the range end.
                for (int counter = startPage; counter <= endPage; counter++)
                {
                    //　もう出力したらもうでない
                    if (targetDevice.GetMetaFilePage(counter, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching))
                    {
                        // A cached page at or past the controller's known last page ends the range
                        // there.
                        if ((LayoutController().LastPageNum() > 0) && (counter >= LayoutController().LastPageNum()))
                        {
                            //最終ページなので
                            endPage = LayoutController().LastPageNum();
                            break;
                        }
                        continue;
                    }

                    //作ってなかったら作る
                    if (dispDlg)
                    {
                        //プリントダイアログはセッティングには依存しない
                        targetDevice.StartPrint();
                    }

                    // A document run lays pages out from the beginning; nowCount counts the pages
                    // laid out so far and counter is the page being built.
                    if (beginDocument())
                    {
                        int nowCount = 1;
                        do
                        {
                            // di means the previous page was the target. The device's document is
                            // closed and stored as counter's metafile, and a new one is begun for
                            // the next page, so each following page is cached too.
                            if (di)
                            {
                                try
                                {
                                    targetDevice.EndDocument(true);
                                }
                                catch (Exception e)
                                {
                                    Logger.Error("", e);
                                }
                                targetDevice.AddMetaFilePage(counter, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching, LayoutController().LastPageNum());
                                counter++;

                                try
                                {
                                    targetDevice.BeginDocument(documentTitle, counter);
                                }
                                catch (Exception e)
                                {
                                    Logger.Error("", e);
                                }

                                di = false;
                            }

                            recordingPageLayout();

                            if (beginPage())
                            {
                                layout();
                                finishPage();

                                // The page just laid out is the target page.
                                if (nowCount >= counter)
                                {
                                    di = true;
                                }
                                //作ってるか？作った後繰り返して、まだできるか
                                else if (nowCount == (counter - 1))
                                {
                                    // This is the page just before the target: the device output
                                    // so far is closed and its metafile reset, so the new document
                                    // holds only the target page.
                                    try
                                    {
                                        targetDevice.EndDocument(true);
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Error("", e);
                                    }

                                    targetDevice.ResetMetaFile();

                                    try
                                    {
                                        targetDevice.BeginDocument(documentTitle, counter);
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Error("", e);
                                    }
                                }
                            }
                            nowCount++;

                            // Once counter is 1000 pages past the range start (or page 1), the
                            // device reports a resource error and the run stops; the page before
                            // counter is then shown if it is cached.
                            if ((counter - (startPageBack == 0 ? 1 : startPageBack)) >= 1000)
                            {
                                targetDevice.dispErrorMessage2(PrintDevice.PD_OUTOF_RESOURCE);
                                nowCount = counter;
                                di = false;
                                break;
                            }
                        } while (!isLayoutEnd());
                        endDocument();

                        // The run ended on the target page, so it is stored and played at once and
                        // endPage moves to it.
                        if (di)
                        {
                            targetDevice.AddMetaFilePage(counter, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching, LayoutController().LastPageNum());
                            //印刷
                            targetDevice.PlayMetaFilePrint(null, r);
                            endPage = counter;
                            break;
                        }
                        // Layout ended before the target was reached: the last page laid out is
                        // shown if it is cached, otherwise the call fails.
                        counter = nowCount - 1;
                        if ((counter >= 1) && (targetDevice.GetMetaFilePage(counter, heart.PaperMarginWidth, heart.PaperMarginHeight, heart.GhostMode, heart.Hatching)))
                        {
                            endPage = counter;
                            break;
                        }
                        flg = false;
                        break;
                    }
                    else
                    {
                        //エラーならメタもくそもない。
                        flg = false;
                        break;
                    }
                }
                if (flg)
                {
                    // The shown page becomes the new start; a page already stored and played above
                    // is not played again with dc.
                    startPage = endPage;
                    if (di == false)
                    {
                        targetDevice.PlayMetaFilePrint(dc, r);
                    }
                }
                else
                {
                    // On failure the saved range is parked on the error marker and the page is
                    // reset to 1, which stops Next, Previous and the page counter.
                    startPageBack = endPageBack = ERROR_PAGE_BACK;
                    startPage = endPage = 1;

                    // The error action runs only once per ReportWriter: a no-data init error gets
                    // noPrintError, anything else gets the out-of-range action.
                    if (closingMessageBox == false)
                    {
                        closingMessageBox = true;

                        if (LayoutController().IsNoDataInitError())
                        {
                            //印刷不可の要因
                            noPrintError();
                        }
                        else
                        {
                            outerRangePageError();
                        }
                    }
                }
                // Paired with StartPrint; the early returns above do not reach it.
                targetDevice.EndPrint();
            }
            finally
            {
                // Runs on every exit, including when a device call throws, so the busy flag and
                // the cursor are always restored.
                doingDisplayMetaEx = false;
                Cursor.Current = currentCursor;
            }
            return flg;
    }

        /// <summary>
        /// 一つ先へ進む、ないなら作る
        /// </summary>
        /// <returns>いけるー？</returns>
        public bool DisplayMetaNext()
        {
            if (!DisplayDevice.IsDisplayDevice(TargetDevice()))
                return false;

            var targetDevice = TargetDevice() as DisplayDevice;
            int nowPage = startPage == 0 ? 1 : startPage;

            // A last page of 0 from the device counts as unknown and allows moving on; otherwise
            // the current page must be below it.
            int backlast = targetDevice.GetMetaFileLastPage(nowPage);

            bool flg = checkBackPageRangeNext(startPage);
            if (flg &&
                (backlast == 0 || ((backlast > 0) && (backlast > startPage)))
            )
            {
                // One page forward: startPage and endPage both move, then the page is redrawn
                // directly or through metafiles, depending on nometa.
                startPage++;
                endPage = startPage;
                if (nometa)
                {
                    DisplayPrint();
                }
                else
                {
                    DisplayMeta();
                }

                backlast = targetDevice.GetMetaFileLastPage(startPage);
            }

            flg = checkBackPageRangeNext(startPage);

            // Returns whether one more step forward would be allowed after the move.
            return (flg && (backlast == 0 || ((backlast > 0) && (backlast > startPage))));
        }



        /// <summary>
        /// 一つ前へ進む、前があれば
        /// </summary>
        /// <returns>いけるー？</returns>
        public bool DisplayMetaPrevious()
        {
            // No device check here; the method steps back one page within the saved range and
            // redraws.
            if (checkBackPageRangePrevious(startPage))
            {
                startPage--;
                endPage = startPage;

                if (nometa)
                {
                    DisplayPrint();
                }
                else
                {
                    DisplayMeta();
                }
            }
            
            return (checkBackPageRangePrevious(startPage));
        }

        /// <summary>
        /// 指定ページを出す　次へ進むのみ
        /// </summary>
        /// <param name="page">ページ</param>
        /// <returns>いけるー？</returns>
        public bool DisplayMetaPage(int page)
        {
            if (!DisplayDevice.IsDisplayDevice(TargetDevice()))
                return false;

            // page counts from 1 at the saved range start. Example: startPageBack 3 and page 2
            // give 4. Results at or below the start become the start, and results above a saved
            // end become the end.
            int setpage = (startPageBack == 0 ? 1 : startPageBack) + page - 1;

            if (setpage <= startPageBack)
            {
                setpage = (startPageBack == 0 ? 1 : startPageBack);
            }
            else if (endPageBack > 0 && setpage > endPageBack)
            {
                setpage = endPageBack;
            }

            if (setpage == startPage)
            {
                endPage = startPage;
                DisplayMeta();
            }
            else if (setpage > startPage)
            {
                var targetDevice = TargetDevice() as DisplayDevice;
                int nowPage = startPage == 0 ? 1 : startPage;
                int backlast = targetDevice.GetMetaFileLastPage(nowPage);

                bool flg = checkBackPageRangeNext(startPage);
                // A forward jump moves startPage on by one and sets endPage to the target, so
                // DisplayMetaEx builds and caches every page in between; if moving on is not
                // allowed, the current page is redrawn.
                if (flg &&
                    (backlast == 0 || ((backlast > 0) && (backlast > startPage)))
                )
                {
                    startPage++;
                    endPage = setpage;
                    DisplayMeta();
                }
                else
                {
                    endPage = startPage;
                    DisplayMeta();
                }
            }
            else
            {
                // A backward jump goes straight to the page, which DisplayMetaEx lays out again if
                // it is not cached.
                startPage = setpage;
                endPage = startPage;
                DisplayMeta();
            }

            // Reports true whatever was drawn.
            return true;
        }

        public int GetOutputDisplayNowPage()
        {
            // The page number shown to the user, counted from the saved range start; for example,
            // startPageBack 3 and endPage 4 give 2. Returns 1 for other devices, before metafiles
            // are in use, or after the error marker.
            if (DisplayDevice.IsDisplayDevice(TargetDevice())
                && nometa == false
                & startPageBack != ERROR_PAGE_BACK
                && endPage < ERROR_PAGE_BACK
                )
            {
                return endPage - (startPageBack == 0 ? 1 : startPageBack) + 1;
            }
            return 1;
        }
        
        #endregion

        #region 印刷デバイス系メソッド
        /// <summary>
        /// 印刷デバイスならここから表示用を使う
        /// </summary>
        /// <returns></returns>
        public bool DisplayPrint()
        {
            return DisplayPrint(null);
        }

        /// <summary>
        /// 印刷デバイスならここから表示用を使う
        /// </summary>
        /// <param name="dc"></param>
        public bool DisplayPrint(HDC dc)
        {
            return DisplayPrint(dc, null);
        }

        /// <summary>
        /// 印刷デバイスならここから表示用を使う
        /// </summary>
        /// <param name="dc"></param>
        public bool DisplayPrint(HDC dc, RECT? r)
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                // A startPage of 0 is treated as 1 and stored back, then that single page is drawn
                // directly with Print.
                int nowpage = startPage == 0 ? 1 : startPage;
                startPage = nowpage;
                endPage = startPage;
                return Print();
            }
            // Devices that are not display devices draw nothing here.
            return true;
        }

        public bool CanGoDisplayPrevious()
        {
            return (checkBackPageRangePrevious(startPage));
        }

        public bool CanGoDisplayNext()
        {
            if (!DisplayDevice.IsDisplayDevice(TargetDevice()))
                return false;

            bool flg = checkBackPageRangeNext(startPage);
            // Without metafiles, the answer comes from the last isLayoutEnd through heart.IsNext.
            if (nometa)
            {
                return flg && heart.IsNext;
            }

            var targetDevice = TargetDevice() as DisplayDevice;
            int nowPage = startPage == 0 ? 1 : startPage;

            // With metafiles, the device's last page for the current one decides, with 0 treated
            // as unknown.
            int backlast = targetDevice.GetMetaFileLastPage(nowPage);

            return (flg && (backlast == 0 || ((backlast > 0) && (backlast > startPage))));
        }

        public void RePrint(HDC dc)
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                // In metafile mode the cached pages are replayed into dc; otherwise dc is handed
                // to the device and the document is laid out again.
                if (((DisplayDevice)(TargetDevice())).IsUseMetaFile())
                {
                    DisplayMeta(dc);
                }
                else
                {
                    ((DisplayDevice)(TargetDevice())).SetDisplayDC(dc);

                    Print();
                }
            }
        }

        public void RePrint(HDC dc, RECT rect)
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                if (((DisplayDevice)(TargetDevice())).IsUseMetaFile())
                {
                    DisplayMeta(dc, rect);
                }
                else
                {
                    ((DisplayDevice)(TargetDevice())).SetDisplayDC(dc);
                    // Same loop as Print, except that only the part of each page under rect is
                    // laid out, through areaLayout.
                    if (beginDocument())
                    {
                        do
                        {
                            recordingPageLayout();

                            if (beginPage())
                            {
                                areaLayout(rect);
                                finishPage();
                            }

                        } while (!isLayoutEnd());
                        endDocument();
                    }
                    else
                    {
                        //印刷不可の要因
                        noPrintError();
                    }
                }

            }
        }
        #endregion

        #region 共通設定メソッド

        /// <summary>
        /// ドキュメント名を指定する。
        /// </summary>
        /// <param name="str">str.</param>
        public void SetDocumentTitle(string str)
        {
            documentTitle = str;
        }

        /// <summary>
        /// 範囲を指定する。
        /// </summary>
        /// <param name="start">開始ページ</param>
        /// <param name="end">終了ページ</param>
        public void SetPageRange(int start, int end)
        {
            // Both the working range and the saved range take the values, then a display device
            // shows only the first page. Example: 3..8 on a display gives startPage and endPage 3,
            // with 3..8 saved.
            startPage = start;
            endPage = end;
            startPageBack = start;
            endPageBack = end;

            if (DisplayDevice.IsDisplayDevice( TargetDevice()))
            {
                startPage = (startPage == 0 ? 1 : startPage);
                endPage = startPage;
            }

        }

        public void SetPrinterOrientation(Orientation orientation)
        {
            if (TargetDevice() != null)
            {
                TargetDevice().SetPrinterOrientation(orientation);
            }
        }

        public void SetDeviceData(IDeviceData data)
        {
            // A null data object is ignored rather than passed to the device.
            if (data != null && TargetDevice() != null)
            {
                TargetDevice().SetDeviceData(data);
            }
        }

        public void SetPrinter(string prn)
        {
            // A null printer name is ignored rather than passed to the device.
            if (prn != null && TargetDevice() != null)
            {
                TargetDevice().SetPrinter(prn);
            }
        }

        public void SetMargin(int marginWidth, int marginHeight)
        {
            // Margins are scaled by the form's MScale over 10, or by 1 without a form. Example:
            // MScale 100 turns a margin of 5 into 50.
            var scale = (printForm !=null ? (printForm.MScale / 10) : 1);
            bool change = false;

            // Values are compared after scaling; only a real change resets the device's current
            // metafile.
            if (heart.PaperMarginWidth != marginWidth * scale)
            {
                heart.PaperMarginWidth = marginWidth * scale;
                change = true;
            }
            if (heart.PaperMarginHeight != marginHeight * scale)
            {
                heart.PaperMarginHeight = marginHeight * scale;
                change = true;
            }

            //変わったらメタファイルなどを消す
            if (change)
            {
                ResetCurrentPageMetaFile();
            }
        }

        public void SetGhostMode(bool set)
        {
            // An unchanged value leaves the metafile as it is.
            if (heart.GhostMode != set)
            {
                heart.GhostMode = set;

                //変わったらメタファイルなどを消す
                ResetCurrentPageMetaFile();
                
            }
        }

        public void SetHatching(bool set)
        {
            if (heart.Hatching != set)
            {
                heart.Hatching = set;
                TargetDevice().SetHatching(set);
                //変わったらメタファイルなどを消す
                ResetCurrentPageMetaFile();
            }
        }


        public void SetViewScale(int set)
        {
            // A single value is used with a denominator of 100.
            SetViewScale(set, 100);
        }

        public void SetViewScale(int set,int setdenomi)
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                var dev = TargetDevice() as DisplayDevice;
                // Nothing happens for devices that are not display devices, or when both numerator
                // and denominator are unchanged.
                if (dev.ViewScale() != set || dev.ViewScaleDenomi() != setdenomi)
                {
                    //先にヘッダー側でメタファイルを削除、リサイズと同時にはアサート
                    dev.ResetMetaFile();
                    dev.ChangeViewScale(set, setdenomi);            }
            }
        }

        public void SetMargin(ReportWriterInfo rwi)
        {
            SetMargin( rwi.marginWidth , rwi.marginHeight);
        }

        public void SetGhostMode(ReportWriterInfo rwi)
        {
            SetGhostMode(rwi.ghostmode);
        }

        public void SetHatching(ReportWriterInfo rwi)
        {
            SetHatching(rwi.hatching);
        }

        public void SetViewScale(ReportWriterInfo rwi)
        {
            SetViewScale(rwi.viewScale, rwi.viewScaleDenomi);
        }


        #endregion


        #region メタファイルの控え処理


        /// <summary>
        /// This calls ResetMetaFile, while ResetAllPageMetaFile calls RemoveAllMetaFilePage; the
        /// margin, ghost mode and hatching setters use this one, and SetViewScale calls
        /// ResetMetaFile directly.
        /// </summary>
        public void ResetCurrentPageMetaFile()
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                var device = TargetDevice() as DisplayDevice;
                device.ResetMetaFile();
            }
        }

        public void ResetAllPageMetaFile()
        {
            if (DisplayDevice.IsDisplayDevice(TargetDevice()))
            {
                var device = TargetDevice() as DisplayDevice;
                device.RemoveAllMetaFilePage();
            }
        }

        #endregion
    }
}
