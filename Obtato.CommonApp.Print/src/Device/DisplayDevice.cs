/*
 * Draws print output on screen through the shared print-device interface, either straight into a
 * window DC or by recording into a metafile DC that can be replayed later. Paper size and
 * resolution can come from a hypothetical printer DC, so the screen layout matches a chosen
 * printer. BeginDocument picks the DCs and applies the view scale. BeginPage can paint a white
 * paper rectangle first. EndDocument either closes the metafile into hmf or disposes the window
 * DC. Recorded metafiles are cached per page together with the settings they were recorded with,
 * and GetMetaFilePage reuses one only while all of those settings still match.
 */
using System;
using System.Linq;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.canceldlg;
using System.Collections.Generic;

namespace Obtato.CommonApp.Print.Device
{
    public class DisplayDevice : PrintDevice
    {
        /// <summary>
        /// View scale as a numerator and denominator pair. BeginDocument turns them into viewport
        /// and window extents, so a change made by ChangeViewScale applies from the next
        /// BeginDocument. Both values are also part of the metafile page cache key.
        /// </summary>
        private int vscale;
        private int vscaleDenomi;
        private bool useHypoPrinter;
        private HDC hypoPrinterDC;
        private HDC outerHdc;
        private bool execPaperDraw;
        /// <summary>
        /// Pixel size of the paper rectangle that PaperDraw fills; PaperSizeDraw recomputes it.
        /// </summary>
        private FrameSize paperSizeDrew;
        /// <summary>
        /// Null until UseMetaFile creates it. Every method that touches it checks for null first.
        /// </summary>
        private List<MetaFilePage> metapages;
        /// <summary>
        /// Shared disposer that RemoveAllMetaFilePage runs on each cached page.
        /// </summary>
        private static Action<MetaFilePage> fp = (MetaFilePage p) =>
        {
            p.Dispose();
        };



        /// <summary>
        /// Hides the base getPrinterDC and returns the window (or substituted) DC, while
        /// UseHypotheticPrinter calls base.getPrinterDC explicitly to obtain the printer DC.
        /// </summary>
        protected HDC getPrinterDC()
        {
            return outerHdc;
        }


        public DisplayDevice(IntPtr hWnd): this(hWnd, false, null)
        {
        }

        /// <summary>
        /// A dummy DC is created before the hypothetical printer is set up, so UseHypotheticPrinter
        /// always has a non-null handle whose validity it can check before disposing it. The window
        /// DC is taken last.
        /// </summary>
        public DisplayDevice(IntPtr hWnd, bool hypoPrinter, PrintCancelDialogManager dlg) : base(hWnd, dlg)
        {
            isprint = false;
            hypoPrinterDC = HDC.CreateDummyHDC();
            vscale = 100;
            vscaleDenomi = 100;
            execPaperDraw = false;
            useHypoPrinter = hypoPrinter;
            if (useHypoPrinter)
            {
                this.UseHypotheticPrinter();
            }
            outerHdc = HDC.GetHDC(hWnd);
        }

        public override void BeginDocument(string str, int num)
        {
            setTitle(str);
            // Without a metafile, drawing and metrics share the window DC. With one, hdcHypo is
            // the window DC, which supplies the metrics, and hdcExec is a metafile DC built from
            // it, which receives the drawing.
            if (!useMetafile)
            {
                hdcExec = getPrinterDC();
                hdcHypo = hdcExec;
            }
            else
            {
                hdcHypo = getPrinterDC();
                hdcExec = this.getMetaDC(hdcHypo);
            }

            // Only the DC that actually matters for the current mode is checked. The error message
            // is shown before the exception ends the document start.
            if ((useMetafile && hdcHypo.IsInvalid) || (!useMetafile && hdcExec.IsInvalid))
            {
                this.dispErrorMessage(PD_NOTFOUND_DRIVER);
                throw new SystemException("指定したプリンターのドライバーが見つかりませんでした。");
            }

            GDIWrapper.SetBkMode(hdcExec, GDIWrapper.BKMode.TRANSPARENT);
            // MM_ANISOTROPIC with viewport extent vscale and window extent vscaleDenomi scales
            // logical units by vscale/vscaleDenomi. For example, 150/100 makes 100 logical units
            // span 150 device units.
            GDIWrapper.SetMapMode(hdcExec, GDIWrapper.MAPPING_MODE.MM_ANISOTROPIC);
            GDIWrapper.SetViewportExtEx(hdcExec, this.vscale, this.vscale, IntPtr.Zero);
            GDIWrapper.SetWindowExtEx(hdcExec, this.vscaleDenomi, this.vscaleDenomi, IntPtr.Zero);
            // Metrics are read from hdcHypo, so while recording, the metafile still reports the
            // window DC's resolution. PaperSizeDraw depends on dpi and dpi_h.
            dpi = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSY);
            dpi_h = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSX);
            horzsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZSIZE);
            horzres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZRES);
            vertsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTSIZE);
            vertres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTRES);


            SelectDefaultObject();
        }
        public override void EndDocument(bool execprint)
        {
            FreeDefaultObject();
            if (useMetafile)
            {
                // The recorded metafile handle lands in hmf, which AddMetaFilePage and
                // PlayMetaFilePrint then use.
                hmf = ((MetaFileDC)hdcExec).CloseMetaFile();
            }
            else
            {
                // After this the window DC is gone. ResetDC or SetDisplayDC supplies a new one.
                this.outerHdc.Dispose();
            }
            return;
        }

        public override void BeginPage(int page, bool canCancel)
        {

            // When the user has cancelled, page setup and the nowpage update are skipped, but
            // AbortProcedure still runs.
            if (!this.cDialogIsSelectCancel())
            {
                this.cDialogBeginPageAction(page, canCancel);
                if (this.execPaperDraw)
                {
                    this.PaperDraw();
                }

                nowpage = page;
            }

            this.AbortProcedure();
        }

        public override bool FinishPage()
        {
            return !this.cDialogIsSelectCancel();
        }

        public override void StartPrint()
        {
            this.cDialogStartPrint();
        }

        public override void EndPrint()
        {
            cDialogEndPrint();
        }

        public override bool IsAbort()
        {
            return device_error;
        }

        public override bool IsInfinityBandDevice()
        {
            return false;
        }

        public override bool IsUseBandDevice()
        {
            return false;
        }

        public void SetDisplayDC(HDC dc)
        {
            // The current DC is disposed only when the new one is valid. An invalid argument
            // replaces the field without disposing the old DC.
            if ( !dc.IsInvalid )
            {
                this.outerHdc.Dispose();
            }
            this.outerHdc = dc;

        }
        //仮想プリンタの利用を開始
        public void UseHypotheticPrinter()
        {
            this.UseHypotheticPrinter(null);
        }
        /// <summary>
        /// Any previous hypothetical DC is released, the base class selects the printer str (null
        /// is passed through), and the base printer DC becomes the metrics source for the overrides
        /// below.
        /// </summary>
        public void UseHypotheticPrinter(string str)
        {
            if (!hypoPrinterDC.IsInvalid)
            {
                hypoPrinterDC.Dispose();
            }
            base.SetPrinter(str);

            hypoPrinterDC = base.getPrinterDC();
            useHypoPrinter = true;
        }

        //仮想プリンタで設定された値を返す
        ////////////////
        //
        // bandサイズ、紙全体のサイズ、紙サイズ、紙の解像度
        //
        public override int MaxHeight()
        {
            // No band yet, or a band height of 0, falls back to the full page height, in base units
            // when BScale is set and otherwise as millimetres times MScale. A margin of
            // CheckBaseUnit(MScale) is then subtracted.
            if (!hypoPrinterDC.IsInvalid)
            {
                int tmp = printband != null ? printband.Height : 0;
                if (tmp == 0)
                {
                    if (BScale != 0)
                    {
                        tmp = this.AntiConvertV(this.Vertres());
                    }
                    else
                    {
                        tmp = this.Vertsize() * MScale;
                    }
                }
                return tmp - this.CheckBaseUnit(MScale);
            }
            else
            {
                return base.MaxHeight();
            }
        }
        /// <summary>
        /// Each metric override reads the hypothetical printer DC while it is active and valid, and
        /// otherwise defers to the base class.
        /// </summary>
        public override int Horzsize()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                return GDIWrapper.GetDeviceCaps(hypoPrinterDC, GDIWrapper.DeviceCap.HORZSIZE);
            }
            return base.Horzsize();
        }

        public override int Horzres()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                return GDIWrapper.GetDeviceCaps(hypoPrinterDC, GDIWrapper.DeviceCap.HORZRES);
            }
            return base.Horzres();
        }

        public override int Vertsize()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                return GDIWrapper.GetDeviceCaps(hypoPrinterDC, GDIWrapper.DeviceCap.VERTSIZE);
            }
            return base.Vertsize();
        }

        public override int Vertres()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                return GDIWrapper.GetDeviceCaps(hypoPrinterDC, GDIWrapper.DeviceCap.VERTRES);
            }
            return base.Vertres();
        }

        public override int Dpi()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                return GDIWrapper.GetDeviceCaps(hypoPrinterDC, GDIWrapper.DeviceCap.LOGPIXELSY);
            }
            return base.Dpi();
        }
        public override int DpiH()
        {
            if (useHypoPrinter && !this.hypoPrinterDC.IsInvalid)
            {
                return (GDIWrapper.GetDeviceCaps(this.hypoPrinterDC, GDIWrapper.DeviceCap.LOGPIXELSX));
            }
            return base.DpiH();
        }

        /// <summary>
        /// MScale cancels out, so each side is millimetres times dpi / 25.4. For example, 210 mm at
        /// dpi_h 96 gives 793.7 before FrexRound. Outside hypothetical mode, the previous value is
        /// returned unchanged.
        /// </summary>
        public FrameSize PaperSizeDraw()
        {
            if (useHypoPrinter)
            {
                int wMM = this.Horzsize();
                int hMM = this.Vertsize();
                double wInch = ((double)wMM * (double)MScale * dpi_h) / (25.4 * MScale);
                wInch = FrexRound(wInch, this.DpiH());
                double hInch = ((double)hMM * (double)MScale * dpi) / (25.4 * MScale);
                hInch = FrexRound(hInch, this.Dpi());
                paperSizeDrew.Resize((int)(wInch), (int)(hInch));
            }
            return paperSizeDrew;
        }

        public override FrameSize PaperSizeUnitBase()
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                int w, h;
                // A nonzero BScale converts printer dots into base units. Otherwise the size is
                // millimetres times MScale.
                if (BScale != 0)
                {
                    w = this.DotToBaseUnit(this.Horzres(), this.DpiH(), MScale, BScale);
                    h = this.DotToBaseUnit(this.Vertres(), this.Dpi(), MScale, BScale);
                }
                else
                {
                    w = this.Horzsize() * MScale;
                    h = this.Vertsize() * MScale;
                }
                return new FrameSize(w, h);
            }
            return base.PaperSizeUnitBase();
        }

        public void HypoPaperSize(ref FrameSize size)
        {
            if (useHypoPrinter && !this.hypoPrinterDC.IsInvalid)
            {
                size.Resize(GDIWrapper.GetDeviceCaps(this.hypoPrinterDC, GDIWrapper.DeviceCap.HORZSIZE),
                            GDIWrapper.GetDeviceCaps(this.hypoPrinterDC, GDIWrapper.DeviceCap.VERTSIZE));
            }
        }

        public void HypoPaperSizePix(ref FrameSize size)
        {
            HDC hdc = HDC.GetHDC(this.hwindow);
            this.HypoPaperSizePixFromDC(hdc, ref size);
            hdc.Dispose();
        }

        /// <summary>
        /// Millimetres from the hypothetical printer are converted to pixels at dc's own
        /// resolution. The integer product is divided by 25.4 and truncated, so 210 mm at 96 dpi
        /// gives 793. Size is left unchanged when any condition fails.
        /// </summary>
        public void HypoPaperSizePixFromDC(HDC dc, ref FrameSize size)
        {
            if (this.useHypoPrinter && !this.hypoPrinterDC.IsInvalid && dc != null)
            {
                FrameSize mmsize = new FrameSize();
                HypoPaperSize(ref mmsize);
                int dpiV = GDIWrapper.GetDeviceCaps(dc, GDIWrapper.DeviceCap.LOGPIXELSY);
                int dpiH = GDIWrapper.GetDeviceCaps(dc, GDIWrapper.DeviceCap.LOGPIXELSX);
                int cx = (int)(mmsize.Width * dpiH / 25.4);
                int cy = (int)(mmsize.Height * dpiV / 25.4);
                size.Resize(cx, cy);
            }
        }

        public override void MaxPrintableArea(FrameRectangle rect)
        {
            if (useHypoPrinter && !hypoPrinterDC.IsInvalid)
            {
                // Reports the whole sheet from the origin in millimetres times MScale, with no
                // unprintable margins.
                rect.Configure(0, 0, this.Horzsize() * MScale, this.Vertsize() * MScale);
            }
            else
            {
                base.MaxPrintableArea(rect);
            }
        }


        public override void SetPrinter(string prn)
        {
            if (useHypoPrinter)
            {
                UseHypotheticPrinter(prn);
            }
            // In hypothetical mode, UseHypotheticPrinter has already called base.SetPrinter(prn),
            // so the base call runs a second time here.
            base.SetPrinter(prn);
        }

        public void ChangeViewScale(int v)
        {
            ChangeViewScale(v, 100);

        }
        public void ChangeViewScale(int v, int v2)
        {
            vscale = v;
            vscaleDenomi = v2;
        }
        public int ViewScale()
        {
            return vscale;
        }
        public int ViewScaleDenomi()
        {
            return vscaleDenomi;
        }

        /// <summary>
        /// Only draws in hypothetical mode. The previous object returned by SelectObject is
        /// restored before the brush is disposed, so the brush is no longer selected into hdcExec
        /// when it is freed.
        /// </summary>
        public void PaperDraw()
        {
            if (useHypoPrinter)
            {
                PaperSizeDraw();
                IntPtr objpen = IntPtr.Zero;
                HBRUSH brush = new HBRUSH(HBRUSH.StockObjects.WHITE_BRUSH);
                //オブジェクト退避
                objpen = GDIWrapper.SelectObject(hdcExec, brush);

                fpRectangle(hdcExec, 0, 0, paperSizeDrew.Width, paperSizeDrew.Height);
                //オブジェクト復帰
                if (objpen != IntPtr.Zero)
                {
                    GDIWrapper.SelectObject(hdcExec, objpen);
                }
                //ブラシのかいほう
                brush.Dispose();
            }
        }
        public void SetPaperDraw(bool set)
        {
            execPaperDraw = set;
        }
        public bool ExecPaperDraw()
        {
            return execPaperDraw;
        }

        /// <summary>
        /// Returns 0 when no metafile is active, metafile mode was never enabled, or the page is
        /// not cached.
        /// </summary>
        public int GetMetaFileLastPage(int num)
        {
            if (hmf != IntPtr.Zero && metapages != null)
            {
                MetaFilePage mp = metapages.FirstOrDefault((MetaFilePage page) => { return page.page == num; });
                if (mp != null)
                {
                    return mp.lastpage;
                }
            }
            return 0;
        }

        /// <summary>
        /// Requires a just-recorded hmf and an enabled cache. Any entry for the same page is
        /// dropped first, so each page has at most one entry. The current view scale is stored with
        /// it.
        /// </summary>
        public void AddMetaFilePage(int page, int maginWidth, int marginHeight, bool ghost, bool hatching, int lastp)
        {
            if (hmf != IntPtr.Zero && metapages != null)
            {
                //ページが違うものは削除する
                MetaFilePage mp = metapages.FirstOrDefault((MetaFilePage item) => { return item.page == page; });
                metapages.Remove(mp);
                mp = new MetaFilePage(hmf, page);
                mp.marginWidth = maginWidth;
                mp.marginHeight = marginHeight;
                mp.ghostmode = ghost;
                mp.hatching = hatching;
                mp.viewScale = vscale;
                mp.viewScaleDenomi = vscaleDenomi;
                mp.lastpage = lastp;
                metapages.Add(mp);
            }
        }
        /// <summary>
        /// A hit needs page, both margins, ghost, hatching and the current view scale all to match,
        /// and sets hmf for PlayMetaFilePrint. For example, page 3 cached at 100/100 misses after
        /// ChangeViewScale(150), and its entry is disposed and removed so the caller records it
        /// again.
        /// </summary>
        public bool GetMetaFilePage(int page, int maginWidth, int marginHeight, bool ghost, bool hatching)
        {
            if (metapages != null)
            {
                //ページがあるなら余白、ゴースとモードが一緒ならDCをとる。
                MetaFilePage p = metapages.FirstOrDefault((MetaFilePage item) => { return item.page == page; });
                if (p == null)
                {
                    return false;
                }
                if (p.marginWidth == maginWidth && p.marginHeight == marginHeight && p.ghostmode == ghost && p.hatching == hatching &&
                    p.viewScale == vscale && p.viewScaleDenomi == vscaleDenomi)
                {
                    hmf = p.hmf;
                    return true;
                }
                //もし異なってたらそのページを削除する
                p.Dispose();
                metapages.Remove(p);
            }
            return false;
        }
        public void PlayMetaFilePrint()
        {
            PlayMetaFilePrint(null);
        }
        public void PlayMetaFilePrint(HDC hdc)
        {
            if (useMetafile && IsPlayableMetaFile())
            {
                var lhdc = hdc ?? hdcHypo;
                // SaveDC with RestoreDC(-1) returns the DC to the state saved just before
                // playback, so state changes recorded in the metafile do not persist on lhdc.
                GDIWrapper.SaveDC(lhdc);
                GDIWrapper.PlayMetaFile(lhdc, hmf);
                GDIWrapper.RestoreDC(lhdc, -1);
            }
        }
        /// <summary>
        /// The rect argument is ignored.
        /// </summary>
        public void PlayMetaFilePrint(HDC hdc, object rect)
        {
            PlayMetaFilePrint(hdc);
        }

        public void UseMetaFile()
        {
            UseMetaFile(null);
        }
        /// <summary>
        /// Pages already cached stay in the existing list.
        /// </summary>
        public void UseMetaFile(string str)
        {
            useMetafile = true;
            if (metapages == null)
            {
                metapages = new List<MetaFilePage>();
            }
            metaFileName = str;
        }
        public void ResetMetaFile()
        {
            ResetMetaFile(null);
        }
        public void ResetMetaFile(string str)
        {
            // If the active hmf belongs to a cached page, that page is removed and disposed.
            // Without a cache list, the metafile is deleted directly. If the list exists but does
            // not contain hmf, hmf is only cleared.
            if (useMetafile && hmf != IntPtr.Zero)
            {
                if (metapages != null)
                {
                    MetaFilePage mfp = metapages.FirstOrDefault((MetaFilePage item) => { return item.hmf == hmf; });
                    if (mfp != null)
                    {
                        metapages.Remove(mfp);
                        mfp.Dispose();
                    }
                }
                else
                {
                    HDC.DeleteMetaFile(this.hmf);
                }
                hmf = IntPtr.Zero;
            }
            if (useMetafile)
            {
                this.UseMetaFile(str);
            }
        }
        public bool IsUseMetaFile()
        {
            return useMetafile;
        }
        public bool IsPlayableMetaFile()
        {
            return hmf != IntPtr.Zero;
        }
        /// <summary>
        /// Disposes and clears every cached page, leaving hmf untouched. The result is always true.
        /// </summary>
        public bool RemoveAllMetaFilePage()
        {
            if (metapages != null)
            {
                metapages.ForEach(fp);
                metapages.Clear();
            }
            return true;
        }

        //DCのリセット
        public void ResetDC()
        {
            if ( !this.useMetafile )
            {
                this.outerHdc.Dispose();
                this.outerHdc = HDC.GetHDC(hwindow);
            }
        }

        /// <summary>
        /// Compares the exact type, so subclasses of DisplayDevice return false.
        /// </summary>
        public static bool IsDisplayDevice(OutputDevice pd)
        {
            return pd != null && pd.GetType() == typeof(DisplayDevice);
        }
    }

}
