/*
 * Walks a frame tree and lays it out onto a target device within the layout band. Layout records
 * the root frame and start position, then execLayout sorts each frame by type. Relayout frames are
 * rebuilt and processed again without growing the measured size. Drawing frames are drawn when
 * they fall in the band. Container frames (layout, switch, select and horizontal repeat) add their
 * position to the offset, recurse into their children, then draw their outline. While recursing,
 * setLayoutedSize grows the measured width and height from the start position, and LayoutedWidth
 * and LayoutedHeight report them. passLayout and RecordingLayout suppress drawing, and the
 * LayoutController decides switching, selection and horizontal repeat counts.
 */
using System;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.Device;

namespace Obtato.CommonApp.Print.Layouter
{
    /// <summary>
    /// フレーム系統のレイアウト機能を提供するクラス
    /// </summary>
    public class LayoutFrameLayouter : Layouter
    {
        //********************************************************************************
        //  Member attributes
        //********************************************************************************
        protected Obtato.CommonApp.Print.Frame.Frame layoutingFrame;
        /// <summary>
        /// Start position passed to Layout; setLayoutedSize measures extents relative to it.
        /// </summary>
        protected FramePoint layoutOffset;
        /// <summary>
        /// When true, no drawing frame is drawn and no outline is drawn. Dynamic text may still
        /// request its data when the controller asks for an outer call.
        /// </summary>
        protected bool passLayout;

        //********************************************************************************
        // public methods
        //********************************************************************************
        public void execLayout(Obtato.CommonApp.Print.Frame.Frame frame, FramePoint currentPoint)
        {
            // Top-level calls keep offset tracking on, so laid-out frames grow the measured size.
            execLayout(frame, currentPoint, false);
        }

        public void execLayout(Obtato.CommonApp.Print.Frame.Frame frame, FramePoint currentPoint, bool dontMoveOffset)
        {
            // A null frame does nothing.
            if (frame == null)
                return;

            FramePoint layoutPoint = currentPoint;
            LayoutFrameType lftype = this.getLayoutFrameType(frame);
            switch (lftype)
            {
                // The frame is first rebuilt for the target device, then processed again with
                // dontMoveOffset true, so its contents do not grow the measured size.
                // AfterRelayoutExec runs after that second pass.
                case LayoutFrameType.lfReLayoutFrame:
                    frame.ReLayouting(this.TargetDevice());
                    FramePoint reLayoutPoint = layoutPoint;
                    execLayout(frame, reLayoutPoint, true);
                    frame.AfterRelayoutExec();
                    break;
                case LayoutFrameType.lfDrawingFrame:
                    // execDraw moves layoutPoint to the frame's bottom-right corner, so
                    // setLayoutedSize sees the far edge of the frame.
                    execDraw(frame, ref layoutPoint);
                    if (dontMoveOffset == false)
                    {
                        setLayoutedSize(layoutPoint);
                    }
                    break;
                case LayoutFrameType.lfLayoutFrame:
                case LayoutFrameType.lfSwitchFrame:
                case LayoutFrameType.lfSelectFrame:
                case LayoutFrameType.lfHRepeatFrame:
                    execLFrameLayout(frame, lftype, layoutPoint, dontMoveOffset);
                    break;
                default:
                    break;
            }

        }

        protected void execLFrameLayout(Obtato.CommonApp.Print.Frame.Frame frame, LayoutFrameType type, FramePoint offset, bool dontMoveOffset)
        {
            // The container's own position is added, so its children are placed relative to it.
            // E.g. offset (10,20) and frame at (5,5) give (15,25).
            offset.Move(offset.X + frame.X, offset.Y + frame.Y);

            if (dontMoveOffset == false)
            {
                // Records the container's top-left corner as part of the extent; its children
                // extend it further.
                setLayoutedSize(offset);
            }

            // Keeps the container's origin for the outline, which is drawn after the children.
            FramePoint outloterpoint = offset;
            switch (type)
            {
                case LayoutFrameType.lfLayoutFrame:
                    foreach (Obtato.CommonApp.Print.Frame.Frame child in frame.getChildList())
                    {
                        // An abort skips the remaining children, but the outline below is still
                        // processed.
                        if (TargetDevice().IsAbort())
                        {
                            break;
                        }
                        execLayout(child, offset, dontMoveOffset);
                    }
                    break;
                case LayoutFrameType.lfSwitchFrame:
                    switchFrameExecLayout(frame as SwitchFrame, offset, dontMoveOffset);
                    break;
                case LayoutFrameType.lfSelectFrame:
                    selectFrameExecLayout(frame as SelectFrame, offset, dontMoveOffset);
                    break;
                case LayoutFrameType.lfHRepeatFrame:
                    hrepeatFrameExecLayout(frame as HorizontalRepeatFrame, offset, dontMoveOffset);
                    break;
                default:
                    break;
            }

            layoutFrameOutLineDraw(frame as LayoutingFrame, outloterpoint);
        }

        protected void layoutFrameOutLineDraw(LayoutingFrame frame, FramePoint offset)
        {
            // No outline is drawn while layout is passed or only recorded. Ghost mode draws only
            // the immortal lines; otherwise the regular outline is drawn.
            if (!passLayout && !RecordingLayout())
            {
                if (GhostMode())
                {
                    drawImmortalLine(frame, offset);
                }
                else
                {
                    drawLayoutOutLine(frame, offset);
                }
            }
        }

        protected void drawImmortalLine(LayoutingFrame frame, FramePoint offset)
        {
            // Virtual-space devices never get these lines. CalcVariableResize is skipped for
            // horizontal repeat frames, whose size is set by RepeatFrameLayoutResize instead.
            if (passLayout == false && GhostMode() && frame.HaveImmortalLine() && !TargetDevice().IsVirtualSpaceDevice())
            {
                if (!HorizontalRepeatFrame.IsHorizontalRepeatFrame(frame))
                {
                    frame.CalcVariableResize();
                }
                frame.ImmortalLineDraw(offset);
            }
        }

        protected void drawLayoutOutLine(LayoutingFrame frame, FramePoint offset)
        {
            if (frame.HaveOutLine() && !TargetDevice().IsVirtualSpaceDevice())
            {
                if (!HorizontalRepeatFrame.IsHorizontalRepeatFrame(frame))
                {
                    frame.CalcVariableResize();
                }
                frame.OutLineDraw(offset);
            }
        }

        protected void switchFrameExecLayout(SwitchFrame swframe, FramePoint offset, bool dontMoveOffset)
        {
            // The controller is told about the switch frame before SwitchedChild is read, and only
            // that one child is laid out.
            this.LayoutController().SwitchingFrame(swframe);
            drawImmortalLine(swframe, offset);
            execLayout(swframe.SwitchedChild(), offset, dontMoveOffset);
        }

        protected void selectFrameExecLayout(SelectFrame slframe, FramePoint offset, bool dontMoveOffset)
        {
            this.LayoutController().SelectingFrame(slframe);
            // overlapNum counts only the selected children that fall in the band. It is reported
            // with the frame ID even when an abort cuts the loop short.
            int overlapNum = 0;
            for (int i = 0; i < slframe.SelectedNum(); i++)
            {
                if (TargetDevice().IsAbort())
                {
                    break;
                }

                // Immortal lines are drawn once for each selected child, whether or not that child
                // is in the band.
                drawImmortalLine(slframe, offset);
                Obtato.CommonApp.Print.Frame.Frame chframe = slframe.SelectedChild(i);
                if (isFrameOverlapBand(chframe, offset))
                {
                    overlapNum++;
                    execLayout(chframe, offset, dontMoveOffset);
                }
            }
            this.LayoutController().NotifyHorizonPartsExec(slframe.ID(), overlapNum);
        }

        protected int calcHRepeatBodyCount(HorizontalRepeatFrame hrframe,
            Obtato.CommonApp.Print.Frame.Frame header, Obtato.CommonApp.Print.Frame.Frame body, Obtato.CommonApp.Print.Frame.Frame footer)
        {
            // The body count comes entirely from the controller for this repeat frame.
            return LayoutController().HRepeatBodyCount(hrframe);
        }
        protected void hrepeatFrameExecLayout(HorizontalRepeatFrame hrframe, FramePoint offset, bool dontMoveOffset)
        {
            // The controller decides whether the header appears only on the first page, whether
            // the footer appears only on the last page, and whether the current page counts as the
            // first.
            bool isHeaderOnlyFirst = this.LayoutController().IsHorizonHeaderOnlyFirstPage();
            bool isFooterOnlyLast = this.LayoutController().IsHorizonFooterOnlyLastPage();
            bool isAutoPageNowFirst = this.LayoutController().IsHorizonAutoPageNowFirst();

            bool isHeaderLayout = true;
            bool isFooterLayout = true;

            // Start position of the row, used at the end to get the total width as offset.X minus
            // repeatbasepos.X.
            FramePoint repeatbasepos = offset;
            int maxheight = 0;

            this.LayoutController().HRepeatBegin(hrframe);

            Obtato.CommonApp.Print.Frame.LayoutingFrame bodyframe = hrframe.BodyBlock();
            Obtato.CommonApp.Print.Frame.LayoutingFrame headerframe = hrframe.HeaderBlock();
            Obtato.CommonApp.Print.Frame.LayoutingFrame footerframe = hrframe.FooterBlock();
            // Without a footer, the controller is notified of footer handling before any body is
            // laid out.
            if (footerframe == null)
            {
                this.LayoutController().NotifyHorizonFooterPartsExec(hrframe.ID());
            }

            if (headerframe != null)
            {
                // The header is skipped when it belongs only on the first page and the current
                // page is not the first.
                if (isHeaderOnlyFirst && !isAutoPageNowFirst)
                {
                    isHeaderLayout = false;
                }
            }
            // A header that may be laid out also needs the controller's HRepeatHeader approval.
            if (isHeaderLayout)
                if (this.LayoutController().HRepeatHeader(hrframe))
                {
                    if (headerframe != null)
                    {
                        //フレームの書き出し
                        execLayout(headerframe, offset, dontMoveOffset);
                        //+offset
                        offset.MoveDelta(headerframe.Width, 0);
                        //maxheight調整
                        if (!RecordingLayout())
                        {
                            // Heights are tracked only when not recording, matching the
                            // RepeatFrameLayoutResize call at the end.
                            if (maxheight < headerframe.Height)
                                maxheight = headerframe.Height;
                        }
                    }
                }
            // The body count is fetched after the header step, so the footer test below can
            // account for the header width.
            int bodycount = calcHRepeatBodyCount(hrframe, headerframe, bodyframe, footerframe);

            if (footerframe != null)
            {
                if (isFooterOnlyLast)
                {
                    // With footer-only-last, the footer is laid out on this page only if all the
                    // bodies and the footer fit in the remaining width; see isFooterLayout.
                    isFooterLayout = this.isFooterLayout(headerframe, bodyframe, footerframe, bodycount,
                        isAutoPageNowFirst, isHeaderOnlyFirst, isFooterOnlyLast, repeatbasepos.X);
                }
            }

            if (bodyframe != null)
            {
                int countnow = 0;
                for (int i = 0; i < bodycount; i++)
                {
                    // Bodies refused by the controller are skipped without being counted. countnow
                    // counts only the bodies actually laid out, and it is passed to the break
                    // check and reported at the end.
                    if (this.LayoutController().HRepeatBody(hrframe, i) == false)
                    {
                        continue;
                    }
                    // The loop stops at the first body for which the controller requests a break,
                    // or which does not fit the band. The band is narrowed by the footer width
                    // when the footer is laid out on this page.
                    if ((LayoutController().HRepeatBodyBreakCheck(hrframe, countnow) ||
                        false == isHRBodyOverlapBand(bodyframe, offset, footerframe, isFooterLayout)))
                    {
                        break;
                    }
                    countnow++;
                    //フレームの書き出し
                    execLayout(bodyframe, offset, dontMoveOffset);
                    //+offset
                    offset.MoveDelta(bodyframe.Width, 0);
                    //maxheight調整
                    if (!RecordingLayout())
                    {
                        if (maxheight < bodyframe.Height)
                            maxheight = bodyframe.Height;
                    }

                }
                this.LayoutController().NotifyHorizonPartsExec(hrframe.ID(), countnow);
            }

            // HRepeatFooter is asked even when there is no footer. If a footer exists but the
            // controller declines it, footer handling is still reported.
            bool isFooterExec = this.LayoutController().HRepeatFooter(hrframe);
            if (footerframe != null && !isFooterExec)
            {
                this.LayoutController().NotifyHorizonFooterPartsExec(hrframe.ID());
            }
            // The footer is laid out only when the width test and the controller both allow it,
            // and the notification follows the layout.
            if (isFooterLayout)
                if ((isFooterExec) && footerframe != null)
                {
                    //フレームの書き出し
                    execLayout(footerframe, offset, dontMoveOffset);
                    //+offset
                    offset.MoveDelta(footerframe.Width, 0);
                    //maxheight調整
                    if (!RecordingLayout())
                    {
                        if (maxheight < footerframe.Height)
                            maxheight = footerframe.Height;
                    }

                    this.LayoutController().NotifyHorizonFooterPartsExec(hrframe.ID());
                }

            this.LayoutController().HRepeatEnd(hrframe);

            if (dontMoveOffset == false)
            {
                setLayoutedSize(offset);
            }
            if (!RecordingLayout())
            {
                // Width is the distance moved from the start, and height is the tallest part. E.g.
                // a header 30 wide and two bodies 40 wide give a width of 110.
                hrframe.RepeatFrameLayoutResize(offset.X - repeatbasepos.X, maxheight);
            }
        }


        /// <summary>
        /// Draws or only records one drawing frame, then always moves offset to the frame's
        /// bottom-right corner, drawn or not. E.g. offset (0,0) and a frame at (10,5) of size 20x8
        /// give (30,13).
        /// </summary>
        protected void execDraw(Obtato.CommonApp.Print.Frame.Frame frame, ref FramePoint offset)
        {
            // Reads as (passLayout && IsCallOuterRequest) || RecordingLayout. In these cases
            // nothing is drawn; only dynamic text frames request their data.
            if (passLayout && LayoutController().IsCallOuterRequest() ||
                RecordingLayout())
            {
                //本来はここでデバイスに記録のみでレイアウトはしないの
                //だが現状は帳票を作る際は現状にレイアウトしているのでダイナミックテキストはここで
                //データを要求を行って
                if (DynamicTextFrame.IsDynamicTextFrame(frame) == true)
                {
                    (frame as DynamicTextFrame).RequestData();
                }
            }
            else if (passLayout == false && LayoutController().CheckLayoutFrameGroup(frame) && isFrameOverlapBand(frame, offset))
            {
                (frame as DrawingFrame).Draw(offset);
            }

            //offsetのポインタを進める
            offset.Move(offset.X + frame.X + frame.Width, offset.Y + frame.Y + frame.Height);
        }

        protected bool isFrameOverlapBand(Obtato.CommonApp.Print.Frame.Frame frame, FramePoint offset)
        {
            // Infinity-band devices treat every non-null frame as inside the band.
            if (frame != null && TargetDevice().IsInfinityBandDevice())
                return true;
            bool result = false;
            if (frame != null)
            {
                FrameRectangle drawRect = new FrameRectangle();
                if (DrawingFrame.IsDrawingFrame(frame))
                {
                    (frame as Obtato.CommonApp.Print.Frame.DrawingFrame).SetDrawPosition(ref drawRect, offset);
                }
                else
                {
                    drawRect.Configure(frame.X + offset.X, frame.Y + offset.Y, frame.Width, frame.Height);
                }

                if (RecordingLayout())
                {
                    // While recording, only the vertical range is tested: band SEY at least frame
                    // NWY and band NWY not greater than frame SEY. Edges that touch count as
                    // overlap.
                    result = ((layoutBand.SEY >= drawRect.NWY) && (layoutBand.NWY > drawRect.SEY) == false);
                }
                else
                {
                    // With automatic horizontal control the band's Contain test is used; otherwise
                    // its Overlap test is used.
                    if (AutoHorizonCtrl() == true)
                    {
                        result = layoutBand.Contain(drawRect);
                    }
                    else
                    {
                        result = layoutBand.Overlap(drawRect);
                    }
                }
                //デバイスが用紙サイズを指定された時は位置はなんであれ用紙範囲にあると
                //している。条件は１回の印刷で用紙サイズを指定する前に、用紙外に位置している
                //フレームを印刷する方法がないのが最大の原因
                if (TargetDevice().IsPaperSizeSet() && frame.IsPositioningPaper())
                {
                    // When the device has a paper size set and the frame is positioned on paper,
                    // the band result is overridden to true.
                    result = true;
                }
            }
            // A null frame gives false.
            return result;
        }

        protected bool isHRBodyOverlapBand(Obtato.CommonApp.Print.Frame.Frame body, FramePoint offset, Obtato.CommonApp.Print.Frame.Frame footer, bool IsFooterLayoutNowPage)
        {
            if (body != null && TargetDevice().IsInfinityBandDevice())
                return true;
            bool result = false;
            if (body != null)
            {
                FrameRectangle drawRect = new FrameRectangle(offset.X + body.X,
                                offset.Y + body.Y, body.Width, body.Height);
                // width stays 0 unless the footer is laid out on this page, which narrows the band
                // by the footer width. E.g. band width 500 and footer width 80 give 420. A result
                // of 0 or less falls back to the full band width.
                int width = 0;
                if (footer != null)
                {
                    if (IsFooterLayoutNowPage == true)
                    {
                        width = this.layoutBand.Width - footer.Width;
                    }
                }
                FrameRectangle useRect = new FrameRectangle(this.layoutBand.X, this.layoutBand.Y,
                            width > 0 ? width : this.layoutBand.Width, this.layoutBand.Height);

                if (RecordingLayout())
                {
                    // Same vertical-range test as isFrameOverlapBand, applied to the possibly
                    // narrowed rectangle.
                    result = ((useRect.SEY >= drawRect.NWY) && (useRect.NWY > drawRect.SEY) == false);
                }
                else
                {
                    if (AutoHorizonCtrl() == true)
                    {
                        // Only the horizontal extent is tested: the body's left edge must not be
                        // left of the band's left edge, and its right edge must not pass the
                        // narrowed right edge. E.g. a band ending at 420 rejects a body from 400
                        // to 440.
                        result = (useRect.NWX <= drawRect.NWX)
                            &&
                            ((drawRect.SEX > useRect.SEX) == false);
                    }
                    else
                    {
                        result = useRect.Overlap(drawRect);
                    }
                }
            }
            return result;
        }

        protected LayoutFrameType getLayoutFrameType(Obtato.CommonApp.Print.Frame.Frame frame)
        {
            // A relayout frame takes priority over its type, except on infinity-band devices.
            if (TargetDevice().IsInfinityBandDevice() == false &&
                frame.IsReLayouting() && !frame.IsAfterRelayout())
            {
                return LayoutFrameType.lfReLayoutFrame;
            }

            // Types are matched exactly, so a subclass not listed here gets lfNonLayout, and
            // execLayout skips it.
            System.Type ft = frame.GetType();
            if (ft == typeof(HorizontalRepeatFrame))
                return LayoutFrameType.lfHRepeatFrame;
            if (ft == typeof(SelectFrame))
                return LayoutFrameType.lfSelectFrame;
            if (ft == typeof(SwitchFrame))
                return LayoutFrameType.lfSwitchFrame;
            if (ft == typeof(PageBlock) || ft == typeof(LayoutingFrame)
                || ft == typeof(PageFrame) || ft == typeof(RepeatFrame))
                return LayoutFrameType.lfLayoutFrame;
            if (ft == typeof(DrawingFrame) || ft == typeof(BoxFrame) || ft == typeof(LineFrame) || ft == typeof(StaticTextFrame) ||
                ft == typeof(DynamicTextFrame) || ft == typeof(FreePaintFrame) || ft == typeof(BitmapFrame))
                return LayoutFrameType.lfDrawingFrame;

            return LayoutFrameType.lfNonLayout;
        }

        protected void setLayoutedSize(FramePoint point)
        {
            if (layoutingFrame != null)
            {
                // Extents only grow, and a fixed size on the root is never changed. E.g.
                // layoutOffset (100,50) and point (260,90) set the width to 160 if that exceeds
                // the current width.
                if (layoutingFrame.HSizeProperty != SizeProperty.spFix
                    && point.X - layoutOffset.X > layoutedWidth)
                {
                    this.layoutedWidth = point.X - layoutOffset.X;
                }
                if (layoutingFrame.VSizeProperty != SizeProperty.spFix
                    && point.Y - layoutOffset.Y > layoutedHeight)
                {
                    this.layoutedHeight = point.Y - layoutOffset.Y;
                }
            }
        }

        /// <summary>
        /// Returns true unless footer-only-last applies and space is short. The space available is
        /// band width minus offsetwidth minus the header width (when the header is laid out); the
        /// space needed is body width times bodycount plus footer width, and the footer needs
        /// strictly more available than needed. E.g. 600−50−100=450 against 3×100+80=380 gives
        /// true; four bodies need 480 and give false.
        /// </summary>
        protected bool isFooterLayout(Obtato.CommonApp.Print.Frame.Frame header, Obtato.CommonApp.Print.Frame.Frame body,
            Obtato.CommonApp.Print.Frame.Frame footer, int bodycount, bool IsFirstPage, bool IsHeaderOnlyFirst,
            bool IsFooterOnlyLast, int offsetwidth)
        {
            bool isHeaderLayout = true;
            bool isFooterLayout = true;

            if (IsFirstPage == false && header != null)
            {
                if (IsHeaderOnlyFirst)
                {
                    isHeaderLayout = false;
                }
            }

            if (footer != null)
            {
                if (IsFooterOnlyLast)
                {
                    isFooterLayout = false;
                    int width = this.layoutBand.Width - offsetwidth; int leftwidth = 0;
                    if (isHeaderLayout && header != null)
                    {
                        width -= header.Width;
                    }
                    if (body != null)
                    {
                        leftwidth = (int)(body.Width * bodycount) + footer.Width;
                    }
                    if (width > leftwidth)
                    {
                        isFooterLayout = true;
                    }
                }
            }

            return isFooterLayout;
        }

        //********************************************************************************
        //  Constructor/Destructor
        //********************************************************************************
        public LayoutFrameLayouter(FrameBand band, FpkitHeart h)
            : base(band, h)
        {
            // Drawing is enabled, and no root frame is set until Layout is called.
            this.passLayout = false;
            this.layoutingFrame = null;
        }
        //********************************************************************************
        //  Abstract methods of Disposable
        //********************************************************************************
        protected override void DisposeImpl()
        {
        }
        //********************************************************************************
        //Public methods
        //********************************************************************************
        public override void Layout(Obtato.CommonApp.Print.Frame.Frame frame, FramePoint pos)
        {
            // The root and start position are stored before the walk, so setLayoutedSize measures
            // against them.
            this.layoutingFrame = frame;
            this.layoutOffset = pos;
            execLayout(frame, pos);
        }

        public override int LayoutedHeight()
        {
            // A fixed-height root reports its own height, any other root reports the deepest
            // extent reached, and before Layout is called the result is 0.
            if (layoutingFrame != null)
            {
                if (layoutingFrame.VSizeProperty == SizeProperty.spFix)
                {
                    return layoutingFrame.Height;
                }
                else
                {
                    return layoutedHeight;
                }
            }
            return 0;
        }

        public override int LayoutedWidth()
        {
            // A fixed-width root reports its own width, any other root reports the widest extent
            // reached, and before Layout is called the result is 0.
            if (layoutingFrame != null)
            {
                if (layoutingFrame.HSizeProperty == SizeProperty.spFix)
                {
                    return layoutingFrame.Width;
                }
                else
                {
                    return layoutedWidth;
                }
            }
            return 0;
        }

        public override LayouterTypeName LayouterType()
        {
            return LayouterTypeName.LayoutFrame;
        }
        public void SetPassLayout(bool set)
        {
            // Applies to every later Layout call until it is changed again.
            this.passLayout = set;
        }
    }
}
