/*
 * Lays out a form page as a header block, then body blocks repeated while the controller supplies
 * more entry data, then a footer block, all run by a state loop in Layout. execLayout lays out one
 * block, using a nested FormBlockLayouter one level deeper for bodies that have block children and
 * a LayoutFrameLayouter otherwise; checkLayoutedHeight then adds the height to layoutedHeight and
 * currentPosition and reports whether the band has overflowed. Before each further body,
 * verifyBodyHeight checks whether body plus footer still fit under maxHeight and switches to the
 * footer if not. Each instance raises the controller's nesting level when built and lowers it on
 * Dispose, which is why execLayout wraps nested layouters in using blocks.
 */
using System;
using System.Linq;

using Obtato.CommonApp.Print.control;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.rfd;

namespace Obtato.CommonApp.Print.Layouter
{
    public class FormBlockLayouter : Layouter
    {
        /// <summary>
        /// 用紙の範囲外にはみ出す出力を既に行ったかどうか
        /// </summary>
        protected bool outRangePrinted;
        
        /// <summary>
        /// Where the next block is placed; set from the argument of Layout and advanced by
        /// checkLayoutedHeight.
        /// </summary>
        protected FramePoint currentPosition;
        /// <summary>
        /// Page height limit used by verifyBodyHeight, filled in by setMaxHeight.
        /// </summary>
        protected int maxHeight;

        /// <summary>
        /// フォームブロックの「ヘッダ」「本体ブロック」を的確に出力するために、
        /// 出力した状態に対してコントローラと連動するプロパティを初期化を行います。
        /// </summary>
        protected void initialize(int num)
        {
            // Reset so each instance starts with no height laid out and no out-of-range output
            // yet.
            outRangePrinted = false;

            layoutedHeight = 0;

            maxHeight = 0;

            //用紙の高さを取得して
            setMaxHeight();

            // Paired with NestingLevelDown in DisposeImpl, so the level goes up for each instance
            // while it is alive.
            if (LayoutController() != null)
                LayoutController().NestingLevelUp(LayoutController().NestingLevel());


        }

        /// <summary>
        /// 指定されたフレームをレイアウトする処理を行います。
        /// </summary>
        /// <param name="frame">指定された帯</param>
        /// <param name="process">レイアウト対象がヘッダーなのか本体なのかを指定</param>
        /// <param name="firstTime">最初の本体ブロックのレイアウトかどうか</param>
        protected bool execLayout(FormPage frame, LayoutProcess process, bool firstTime)
        {
            // true tells Layout to stop at once because the page is full.
            bool result = false; // 最終的に返すリクエスト

            if (frame == null)
                return false;

            bool usePassLayoutFlag = false;
            int passLayutedHeight;

            // Body blocks that contain block children are laid out by a nested FormBlockLayouter
            // one nesting level deeper, and only its total height is added here.
            if (process == LayoutProcess.Body && frame.HaveBlockChild())
            {
                using (FormBlockLayouter rpLayouter = new FormBlockLayouter(layoutBand, LayoutController().NestingLevel () + 1, Heart()))
                {
                    rpLayouter.Layout(frame, currentPosition);
                    passLayutedHeight = rpLayouter.LayoutedHeight();
                }
            }
            else
            {
                using (LayoutFrameLayouter frLayouter = new LayoutFrameLayouter(layoutBand, Heart()))
                {
                    // Blocks outside the page, or lines the controller says to pass, are laid out
                    // in pass mode; usePassLayoutFlag is true only on a display device, where
                    // overflow in pass mode does not request a stop.
                    if (!this.IsWithinPage() || LayoutController().IsPassThisLine())
                    {
                        usePassLayoutFlag = Obtato.CommonApp.Print.Device.DisplayDevice.IsDisplayDevice(TargetDevice());
                        frLayouter.SetPassLayout(true);
                        frLayouter.Layout(frame, currentPosition);
                    }
                    else if (this.IsWithinPage())
                    {
                        frLayouter.Layout(frame, currentPosition);
                    }

                    passLayutedHeight = frLayouter.LayoutedHeight();
                }
            }

            // Adds the block's height and reports whether the position has gone past the band.
            bool isOut  = checkLayoutedHeight (passLayutedHeight);
            if (isOut && !usePassLayoutFlag)
            {
                result = true;
            }

            //出力されたとしたい範囲　判定
            if (isOut)  //ページの最後まで行ってた時の判定
            {
                // Overflow is accepted for the header, for the first body, or for any body when
                // the controller allows out-of-range body output; the result is cleared so layout
                // continues.
                if (process == LayoutProcess.Header || firstTime ||
                    (process == LayoutProcess.Body && LayoutController().IsOutRangeBodyPrint()))
                {

                    outRangePrinted = true;
                    result = false;
                }
            }

            // Device and controller are notified for every block, whether or not it overflowed.
            TargetDevice().OneBlockLayouted();

            LayoutController().OneBlockLayouted(process);
            return result;
        }

        
        /// <summary>
        /// 用紙の高さを取得
        /// </summary>
        protected void setMaxHeight()
        {
            // The larger of the device maximum and paper height plus margin: device 1000 against
            // paper 900 plus margin 50 gives 1000; with a paper height of 0 only the device
            // maximum is used.
            if (PaperHeight() != 0)
                maxHeight = Math.Max(TargetDevice().MaxHeight (), PaperHeight() + TargetDevice().CheckBaseUnit(PaperMarginHeight()));
            else
                maxHeight = TargetDevice().MaxHeight();
        }


        /// <summary>
        /// 描画した高さが描画できる高さかどうかをチェックして、return trueだったら描画終了
        /// </summary>
        /// <param name="height">高さ</param>
        protected bool checkLayoutedHeight(int height)
        {
            // During pass-line layout or on a virtual-space device, height is not counted and
            // overflow is never reported.
            if (!LayoutController().IsPassThisLine() && !TargetDevice().IsVirtualSpaceDevice())
            {
                layoutedHeight += height;
                currentPosition.MoveDelta(0, height);

                // One unit of slack: with SEY 500, Y 501 still fits and Y 502 overflows.
                if (currentPosition.Y > layoutBand.SEY + 1)
                    return true;
            }


            return false;
        }



        /// <summary>
        /// フォームの本体の高さが用紙より上に行っていないかのチェックして、
        /// 用紙からはみ出ているようなら注意喚起と、描画位置を変えて、用紙がはみ出ても描画できるようにします。
        /// </summary>
        /// <param name="layoutingPage">レイアウト中のフォーム</param>
        /// <param name="point">現在の描画位置</param>
        /// <returns>次に行うレイアウト処理</returns>
        protected LayoutProcess verifyBodyHeight(FormPage layoutingPage, FramePoint point)
        {
            //　定義
            LayoutProcess result = LayoutProcess.Body;
            

            // On virtual-space devices the check is skipped and the next step is always another
            // body.
            if (!TargetDevice().IsVirtualSpaceDevice())
            {
                LayoutController().SetCalcSwitchTime(true); //CalcVariableResizeを呼び出して高さが取れる場合があるかもしれないので、その場合の警告メッセージ
                // Sums body and footer heights, with a missing block counting 0: Y 700, body 150,
                // footer 200 and maxHeight 1000 gives 1050 > 1000, so the footer comes next.
                FormPage[] blocks = new FormPage[] { layoutingPage.BodyBlock(), layoutingPage.FooterBlock() };
                int sumHeight = blocks.Sum(fr =>
                {
                    if (fr != null)
                    {
                        fr.CalcVariableResize(); //レイアウトは必ず呼び出される
                        return fr.Height;
                    }
                    else
                        return 0;
                });

                if (maxHeight < point.Y + sumHeight)
                    result = LayoutProcess.Footer;

                // The controller may allow one body past the page limit; outRangePrinted keeps
                // this from happening more than once per instance.
                if (result != LayoutProcess.Body && LayoutController().IsOutRangeBodyPrint() && !outRangePrinted)
                {
                    result = LayoutProcess.Body;
                    outRangePrinted = true;
                }
                // The switch-time flag set above is cleared once both blocks have been measured.
                LayoutController().SetCalcSwitchTime(false);
            }

            return result;
        }

        /// <summary>
        /// コントローラーに、次の本体ブロックを表示するか聞く
        /// </summary>
        /// <param name="body">本体ブロック</param>
        /// <returns>true - 次の本体ブロックを表示する、false - 表示しない</returns>
        protected bool askControllerNextBody(FormPage body)
        {
            // Short-circuits: NextEntryData is asked only for a non-null body, and GoNextPage only
            // when more entry data exists.
            return body != null &&
                LayoutController().NextEntryData() && !LayoutController().GoNextPage(); //ヘッダの一部に対応したため、ページ繰りが発生してたらそれまで
        }

        /// <summary>
        /// レイアウトする「帯」などを指定して「FormBlockLayouter」クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="band">レイアウトする「帯」</param>
        /// <param name="h">共有する印刷状態</param>
        public FormBlockLayouter(FrameBand band, FpkitHeart h)
            : this(band, 0, h) { }

        /// <summary>
        /// レイアウトする「帯」とネストレベルを指定して「FormBlockLayouter」クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="level">レイアウトレベル</param>
        /// <param name="band">レイアウトする「帯」</param>
        /// <param name="h">共有する印刷状態</param>
        public FormBlockLayouter(FrameBand band, int level, FpkitHeart h)    
            : base(band, h)
        {
            // The level is passed to initialize, which raises the controller's nesting level from
            // its current value.
            initialize(level);
        }

        /// <summary>
        /// Undoes the NestingLevelUp made in initialize; Layouter.Dispose makes sure this runs
        /// once.
        /// </summary>
        protected override void DisposeImpl()
        {
            if (LayoutController() != null)
                LayoutController().NestingLevelDown(LayoutController().NestingLevel());
        }

        public override LayouterTypeName LayouterType()
        {
            return LayouterTypeName.FormBlock;
        }

        public override int LayoutedHeight()
        {
            // Total of the heights added by checkLayoutedHeight.
            return layoutedHeight;
        }

        public override int LayoutedWidth()
        {
            // Width is not tracked by this layouter.
            return 0;
        }

        /// <summary>
        /// フレームをレイアウトします。
        /// </summary>
        /// <param name="layoutframe">レイアウトするフレーム</param>
        /// <param name="pos">座標</param>
        public override void Layout(Frame.Frame layoutframe, FramePoint pos)
        {
            // The frame must be a FormPage; otherwise the as-cast gives null and the first
            // HeaderBlock call throws.
            FormPage layoutFrame = layoutframe as FormPage;

            LayoutProcess process = LayoutProcess.Header;

            currentPosition = pos;

            bool nextFlag = true;
            
            // Each pass handles one state: Header moves to Body, Body repeats or moves to Footer,
            // and Footer ends the call; an abort on the device also ends it.
            while (!TargetDevice().IsAbort())
            {
                //入力ページくりのため
                bool isAvailableLayout = LayoutController().StartLayoutProcess(process);

                FormPage layoutBody;

                switch (process)
                {
                    case LayoutProcess.Header://ヘッドレイアウト
                        // A header that fills the page stops the whole layout.
                        if (isAvailableLayout && execLayout(layoutFrame.HeaderBlock(), process,false))
                            return;

                        process = LayoutProcess.Body;
                        break;

                    case LayoutProcess.Footer://フッターブロック

                        // The footer is laid out at most once, and its result is ignored because
                        // layout ends here anyway.
                        if (isAvailableLayout)
                            execLayout(layoutFrame.FooterBlock(), process,false);
                        return;

                    case LayoutProcess.Body://本体指定
                        layoutBody = layoutFrame.BodyBlock();

                        // nextFlag is true only for the first body, so an overflow on the first
                        // body is accepted by execLayout.
                        if (isAvailableLayout && execLayout(layoutBody, process,nextFlag))
                            return;

                        nextFlag = false;
                        // Without a body or more entry data, or once a page turn has happened,
                        // layout goes straight to the footer.
                        if (askControllerNextBody(layoutBody))
                        {
                            //本体の高さの判定→ヘッダーやフッターをはみ出るかを判定
                            process = verifyBodyHeight(layoutFrame, currentPosition);
                        }
                        else
                            process = LayoutProcess.Footer;

                        break;
                }


            }
        }
    }
}
