/*
 * Builds the code-behind of a preview page that stacks several layers over one paper: mask, input,
 * static and form views, plus a lightbox. All of these layers are wired to a shared presenter. The
 * constructor binds the layers to the presenter and registers the input controls with a masking
 * agent for the lightbox. It stores InitializeLightspots as a deferred action instead of running
 * it. When that action runs, it fills a named spotlight list from the container with a rectangle
 * and a set of controls for each form item, then registers the list back; SetHensyuOshiraseItem
 * later rebuilds one extra spotlight from a flag string. The selected print format decides which
 * form layer is shown and which operation log id is reported, and both switches test the same
 * three format strings.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
        using System.Windows;
        using System.Windows.Media;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
        using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

    /// <summary>
    /// KakuteiBPage1.xaml の相互作用ロジック
    /// </summary>
    public partial class KakuteiBPage1 : PageView, IKakuteiBPage1
    {
        /// <summary>
        /// Presenter passed in through the constructor. It receives this page through its Page
        /// property, so the two refer to each other. Its Container is used to resolve and
        /// re-register the spotlight list.
        /// </summary>
        private KakuteiBPage1Presenter _presenter;

        /// <summary>
        /// Order matters here. InitializeComponent must run first, because it creates every named
        /// element used below, such as inputView, maskView, staticView and lightbox. The lightbox
        /// is given its masking agent before it is linked to the spotlight list.
        /// </summary>
        public KakuteiBPage1(KakuteiBPage1Presenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            this.InitializeComponent();
            // The page is its own DataContext, so bindings in its markup resolve against this
            // page's members. The layers receive the presenter separately through BindData.
            this.DataContext = this;

      // プレゼンター

            this._presenter = presenter;
            // Back-reference so the presenter can reach this page. It is set before any layer is
            // bound.
            this._presenter.Page = this;

      // FormView
            inputView.Page = this;

      // 各レイヤーのDataContextをセットする

      maskView.BindData(_presenter);
      inputView.BindData(_presenter);
      staticView.BindData(_presenter);

            // Spotlight construction is deferred: only the delegate is stored here.
            // InitializeLightspots runs when something invokes _initializeLightspots, and its
            // first step replaces the delegate with an empty action.
            _initializeLightspots = this.InitializeLightspots;
            // The masking agent collects the input controls found inside inputView.
            // LightSpots.Values is linked at a point where this constructor has not run
            // InitializeLightspots itself.
            MaskingAgent agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            lightbox.Initialize(agent);
            lightbox.LinkSpotlightList(LightSpots.Values);

            // When the page becomes hidden, the lightbox is switched off through the LightBoxLayer
            // property. Becoming visible again triggers nothing here.
            this.IsVisibleChanged += (sender, e) =>
            {
                // For IsVisibleChanged the new value is a boxed bool, and only the change to false
                // is handled.
                if ((bool)e.NewValue == false)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// Takes a percentage. For example, 100 gives a scale of 1.0, 150 gives a ScaleTransform of
        /// 1.5 on both axes, and 50 halves the form. Because this is a LayoutTransform rather than
        /// a RenderTransform, the scaled size takes part in layout, so containers around the form
        /// see the new extent.
        /// </summary>
        public void Zoom(double value)
        {
            this.ShinkokuBPage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// Hides the inherited GetWindow with new, so which method runs depends on the static type
        /// at the call site. Through this class it returns base.GetParentWindow().
        /// </summary>
        public new Window GetWindow()
        {
            return base.GetParentWindow();
        }

        /// <summary>
        /// Restores the default layers synchronously: the normal form and the mask are shown and
        /// the OCR/monochrome form is hidden. staticView is not touched, so it keeps whatever
        /// visibility OnPrintFormatChanged last gave it.
        /// </summary>
        public void SetDefaultVisibilityImmediate()
        {
            this.formView.Visibility = Visibility.Visible;
            this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
            this.maskView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Queues SetDefaultVisibilityImmediate on the page's dispatcher with BeginInvoke and
        /// returns at once. The layers change only after the dispatcher's current work finishes. A
        /// caller that needs them changed before continuing must use the immediate version.
        /// </summary>
        public override void SetDefaultVisibility()
        {
            this.Dispatcher.BeginInvoke(new Action(this.SetDefaultVisibilityImmediate));
        }

        /// <summary>
        /// Fills this page's spotlight list. Swapping _initializeLightspots for an empty action
        /// before any other work means later calls through that delegate do nothing. The list is
        /// resolved from the container under the name KakuteiBPage1, extended in place, and
        /// registered again under the same name at the end.
        /// </summary>
        private void InitializeLightspots()
        {
            _initializeLightspots = () => { };
            _lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("KakuteiBPage1");

                // Helper that builds one spotlight on this.Paper with a single rectangle, given as
                // x, y, width and height. It adds the given controls to HighlightedControls and as
                // dynamic highlights, then stores the spot under its name. The control sequence is
                // enumerated twice, once by AddRange and once by the loop, so a lazy Concat
                // sequence is evaluated twice.
                Action<string, Rect, IEnumerable<FrameworkElement>> create = delegate(string name, Rect rect, IEnumerable<FrameworkElement> element)
                {
                    Spotlight spot = new Spotlight(name, this.Paper);
                    spot.AddHighlight(rect);
                    spot.HighlightedControls.AddRange(element);
                    // Each control is also registered on its own as a dynamic highlight, in
                    // addition to the fixed rectangle.
                    foreach (var dynamic in element)
                    {
                        spot.AddDynamicHighlight(dynamic);
                    }
                    _lightSpots.Add(name, spot);
                };

                // Starts at the paper's origin and spans 773.09 by 209.81, so it covers the top
                // band of the paper down to y 209.81.
                create(
                  "NAVI_別表1", new Rect(0, 0, 773.09, 209.81),
                  Utility.GetShotokuInputControls(inputView.別表, true)
                );

                // Highlights the controls found in 生年月日 plus the 別表 element itself, joined with
                // Concat.
                create(
                    "NAVI_生年月日", new Rect(536.83, 69, 195.28, 26.82),
                    Utility.GetShotokuInputControls(inputView.生年月日, true).Concat(
                      new[] { inputView.別表 })
                );

                // Left-column rows. Entries starting at x 111.18 are 284.61 wide and those at
                // 88.21 are 307.58 wide, so both end at x 395.79. Consecutive rows step down by
                // about 22 units, for example from 208.30 to 230.6.
                create(
                    "NAVI_事業所得（営業等）", new Rect(111.18, 208.30, 284.61, 26.37),
                    Utility.GetShotokuInputControls(inputView.事業所得営業等, true)
                );
                create(
                    "NAVI_事業所得（農業）", new Rect(111.18, 230.6, 284.61, 26.2),
                    Utility.GetShotokuInputControls(inputView.事業所得農業, true)
                );
                create(
                    "NAVI_不動産所得", new Rect(88.21, 252.61, 307.58, 26.37),
                    Utility.GetShotokuInputControls(inputView.事業所得不動産, true)
                );
                create(
                    "NAVI_配当所得", new Rect(88.21, 274.77, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.配当所得, true)
                );
                // Names its controls directly instead of searching a container with
                // GetShotokuInputControls. As a result only 給与所得 and the two 区分 controls are
                // highlighted.
                create(
                    "NAVI_給与所得", new Rect(88.21, 296.87, 307.58, 26.20),
                    new FrameworkElement[] { inputView.給与所得, inputView.numBox_収入金額等_給与_区分, inputView.checkBox_収入金額等_給与_区分 }
                );
                create(
                    "NAVI_雑所得（公的年金等）", new Rect(111.18, 318.80, 284.61, 26.37),
                    Utility.GetShotokuInputControls(inputView.雑所得_公的年金等, true)
                );
                create(
                    "NAVI_雑所得（業務）", new Rect(111.18, 340.97, 284.61, 26.30),
                    Utility.GetShotokuInputControls(inputView.雑所得_業務, true)
                );
                create(
                    "NAVI_雑所得（その他）", new Rect(111.18, 363.04, 284.61, 26.30),
                    Utility.GetShotokuInputControls(inputView.雑所得_その他, true)
                );
                // Double-height row of 48.34, roughly two normal rows of about 26 each.
                create(
                  "NAVI_総合譲渡所得（短期→長期）", new Rect(88.21, 385.14, 307.58, 48.34), 
                  Utility.GetShotokuInputControls(inputView.総合譲渡所得, true)
                );
                create(
                    "NAVI_一時所得", new Rect(88.21, 429.35, 307.58, 26.15), 
                    Utility.GetShotokuInputControls(inputView.一時所得, true)
                );
                create(
                    "NAVI_利子所得", new Rect(88.21, 517.70, 307.58, 26.15),
                    Utility.GetShotokuInputControls(inputView.所得金額等_利子, true)
                );
                // Like the 給与 entry above, this entry names its three controls directly.
                create(
                    "NAVI_所得金額等給与", new Rect(88.21, 561.84, 307.58, 26.20),
                    new FrameworkElement[] { inputView.所得金額等_給与, inputView.numBox_所得金額_給与_06, inputView.checkBox_所得金額_給与_06 }
                );
                create(
                    "NAVI_社会保険料控除", new Rect(88.21, 716.40, 307.58, 26.25), 
                  Utility.GetShotokuInputControls(inputView.社会保険料控除, true)
                );
                create(
                    "NAVI_小規模企業共済等掛金控除", new Rect(88.21, 738.55, 307.58, 26.25),
                    Utility.GetShotokuInputControls(inputView.小規模企業共済等掛金控除, true)
                );
                create(
                    "NAVI_生命保険料控除", new Rect(88.21, 760.55, 307.58, 26.25),
                    new FrameworkElement[] { inputView.生命保険料控除 }
                );
                create(
                    "NAVI_地震保険料控除", new Rect(88.21, 782.75, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.地震保険料控除, true)
                );
                create(
                    "NAVI_寡婦ひとり親控除", new Rect(88.21, 804.75, 307.58, 26.25),
                    Utility.GetShotokuInputControls(inputView.寡婦ひとり親控除, true)
                );
                // The 勤労学生 and 障害者 entries use the same rectangle and controls, so either name
                // highlights the same row. The same holds for the two 配偶者 entries and the three 住宅
                // entries at y 340.96.
                create(
                    "NAVI_勤労学生控除", new Rect(88.21, 826.85, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.勤労学生障害者控除, true)
                );
                create(
                    "NAVI_障害者控除", new Rect(88.21, 826.85, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.勤労学生障害者控除, true)
                );
                create(
                    "NAVI_配偶者控除", new Rect(88.21, 848.92, 307.58, 26.30),
                    Utility.GetShotokuInputControls(inputView.配偶者控除, true)
                );
                create(
                    "NAVI_配偶者特別控除", new Rect(88.21, 848.92, 307.58, 26.30),
                    Utility.GetShotokuInputControls(inputView.配偶者控除, true)
                );
                create(
                    "NAVI_扶養控除", new Rect(88.21, 870.90, 307.58, 26.30), 
                  Utility.GetShotokuInputControls(inputView.扶養控除, true)
                );
                // The 小計 row is highlighted through its two controls only. The OSHIRASE_ entry for
                // this row at y 915.28 uses the same pair.
                create(
                  "NAVI_小計", new Rect(88.21, 915.10, 307.58, 26.30),
                  new FrameworkElement[] { inputView.numBox_差引金額_小計, inputView.checkBox_差引金額_小計 }
                );
                create(
                    "NAVI_雑損控除", new Rect(88.21, 937.25, 307.58, 26.37), 
                  Utility.GetShotokuInputControls(inputView.雑損控除, true)
                );
                create(
                    "NAVI_医療費控除", new Rect(88.21, 959.2, 307.58, 26.30),
                    Utility.GetShotokuInputControls(inputView.医療費控除, true)
                );
                create(
                    "NAVI_寄附金控除", new Rect(88.21, 981.40, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.寄附金控除, true)
                );
                // Right-column rows start at x 424.6 and are 308.42 wide, ending at 733.02. The
                // first one starts at y 252.61, the same height as the 不動産所得 row on the left.
                create(
                    "NAVI_配当控除", new Rect(424.6, 252.61, 308.42, 26.37), 
                  Utility.GetShotokuInputControls(inputView.配当控除, true)
                );
                create(
                    "NAVI_（特定増改築等）住宅借入金等特別控除", new Rect(424.6, 296.78, 308.42, 26.37),
                    Utility.GetShotokuInputControls(inputView.住宅借入金等特別控除, true)
                );
                create(
                    "NAVI_政党等寄附金等特別控除", new Rect(424.6, 318.79, 308.42, 26.37),
                    Utility.GetShotokuInputControls(inputView.政党等寄附金特別控除, true)
                );
                create(
                 "NAVI_住宅耐震改修特別控除", new Rect(424.6, 340.96, 308.42, 26.37),
                 Utility.GetShotokuInputControls(inputView.住宅耐震改修特別控除等, true)
             );
                create(
                 "NAVI_住宅特定改修特別控除", new Rect(424.6, 340.96, 308.42, 26.37),
                 Utility.GetShotokuInputControls(inputView.住宅耐震改修特別控除等, true)
                );
                create(
                 "NAVI_認定長期優良住宅新築等特別税額控除", new Rect(424.6, 340.96, 308.42, 26.37),
                 Utility.GetShotokuInputControls(inputView.住宅耐震改修特別控除等, true)
                );
                create(
                  "NAVI_災害減免額", new Rect(424.6, 385.15, 308.42, 26.15), 
                  Utility.GetShotokuInputControls(inputView.災害減免額, true)
                );
                // Highlights controls from two containers, 項目名称 and the amount container,
                // concatenated into one sequence.
                create(
                    "NAVI_令和6年分特別税額控除", new Rect(424.6, 428.1, 308.42, 27.96), Utility.GetShotokuInputControls(inputView.令和6年分特別税額控除_項目名称, true).Concat(
                    Utility.GetShotokuInputControls(inputView.令和6年分特別税額控除, true))
                );
                create(
                    "NAVI_外国税額控除等", new Rect(424.6, 518.10, 308.42, 26.15),
                    Utility.GetShotokuInputControls(inputView.外国税額控除等, true)
                );
            create(
                    "NAVI_予定納税額", new Rect(424.6, 584.24, 308.42, 26.37),
                    Utility.GetShotokuInputControls(inputView.予定納税額, true)
                );
            create(
                    "NAVI_配偶者の合計所得金額", new Rect(424.6, 716.22, 308.42, 26.30),
                    Utility.GetShotokuInputControls(inputView.配偶者の合計所得金額, true)
                );
            create(
                    "NAVI_専従者給与（控除）額の合計額", new Rect(424.6, 738.80, 308.42, 26.20),
                    Utility.GetShotokuInputControls(inputView.専従者給与控除額, true)
                );
            create(
                    "NAVI_青色申告特別控除額", new Rect(424.6, 760.95, 308.42, 26.37),
                    Utility.GetShotokuInputControls(inputView.青色申告特別控除, true)
                );
            // These two entries are 307.42 wide rather than 308.42, so they end at 732.02 instead
            // of 733.02.
            create(
                    "NAVI_雑所得一時所得等の源泉徴収税額の合計額", new Rect(424.6, 783.13, 307.42, 26.20),
                    Utility.GetShotokuInputControls(inputView.雑所得一時所得等の源泉徴収税額の合計額, true)
                );
            create(
                    "NAVI_未納付の源泉徴収税額", new Rect(424.6, 805.18, 307.42, 26.30),
                    Utility.GetShotokuInputControls(inputView.未納付の源泉徴収税額, true)
                );
            create(
                    "NAVI_本年分で差し引く繰越損失額", new Rect(424.6, 827.28, 308.42, 26.20),
                    Utility.GetShotokuInputControls(inputView.本年分差引繰越損失額, true)
                );
                create(
                    "NAVI_平均課税対象金額/変動・臨時所得金額", new Rect(424.6, 849.28, 308.42, 48.36),
                    Utility.GetShotokuInputControls(inputView.平均課税対象金額変動臨時所得金額, true)
                );
                // The 延納 and 還付 blocks start further left, at x 401.08, and are wider. The 還付
                // block is 97.20 tall, spanning several rows.
                create(
                    "NAVI_延納の届け出", new Rect(401.08, 893.56, 331.53, 48.36),
                    Utility.GetShotokuInputControls(inputView.延納の届出, true)
                );
                create(
                    "NAVI_還付される税金の受取場所", new Rect(401.08, 937.68, 331.03, 97.20),
                    Utility.GetShotokuInputControls(inputView.還付される税金の受取場所, true)
                );
                // OSHIRASE_ entries form a second set, and many reuse a NAVI_ rectangle or a
                // narrower slice of one. This one ends at 266.54 + 274.65 = 541.19, slightly
                // overlapping the 生年月日 rectangle, which starts at 536.83.
                create(
                    "OSHIRASE_第一表：個人番号", new Rect(266.54, 68.30, 274.65, 28.82),
                    Utility.GetShotokuInputControls(inputView.個人番号, true).Concat(new[] { inputView.別表 })
                );

                // An 88.20-wide slice at the start of the 事業所得（営業等） row. It highlights that row's
                // 区分 controls together with the row container.
                create(
                   "OSHIRASE_第一表：収入金額等：事業：営業等：区分", new Rect(111.18, 208.30, 88.20, 26.37),
                    new FrameworkElement[] { inputView.numBox_収入金額等_事業_営業等_区分, inputView.checkBox_収入金額等_事業_営業等_区分, inputView.事業所得営業等 }
                );
                create(
                    "OSHIRASE_第一表：収入金額等：事業：農業：区分", new Rect(111.18, 230.6, 88.20, 26.20),
                    new FrameworkElement[] { inputView.numBox_収入金額等_事業_農業_区分, inputView.checkBox_収入金額等_事業_農業_区分, inputView.事業所得農業 }
                );
                // Covers the first 111.17 units of the 不動産所得 row, but still highlights every
                // control found in 事業所得不動産.
                create(
                    "OSHIRASE_第一表：収入金額等：不動産：区分２", new Rect(88.21, 252.61, 111.17, 26.37),
                    Utility.GetShotokuInputControls(inputView.事業所得不動産, true)
                );
                create(
                    "OSHIRASE_第一表：収入金額等：雑：公的年金等所得", new Rect(111.18, 318.80, 284.61, 26.37),
                    Utility.GetShotokuInputControls(inputView.雑所得_公的年金等, true)
                );
                create(
                    "OSHIRASE_第一表：収入金額等：雑：業務", new Rect(111.18, 340.97, 284.61, 26.30),
                    Utility.GetShotokuInputControls(inputView.雑所得_業務, true)
                );
                create(
                    "OSHIRASE_第一表：所得から差し引かれる金額：勤労学生、障害者控除", new Rect(88.21, 826.85, 307.58, 26.20),
                    Utility.GetShotokuInputControls(inputView.勤労学生障害者控除, true)
                );
                create(
                    "OSHIRASE_第一表：所得から差し引かれる金額：雑損控除", new Rect(88.21, 937.25, 307.58, 26.37),
                    Utility.GetShotokuInputControls(inputView.雑損控除, true)
                );
                create(
                   "OSHIRASE_第一表：医療費控除", new Rect(88.21, 959.20, 307.58, 26.30),
                   Utility.GetShotokuInputControls(inputView.医療費控除, true)
                );
                create(
                    "OSHIRASE_第一表：所得金額等：合計", new Rect(88.21, 694.40, 308.42, 26.15),
                    new FrameworkElement[] { inputView.numBox_所得金額等_合計, inputView.checkBox_所得金額等_合計 }
                );
                create(
                    "OSHIRASE_第一表：災害減免額", new Rect(424.6, 385.15, 308.42, 26.15),
                  Utility.GetShotokuInputControls(inputView.災害減免額, true)
                );
                // This rectangle is 30.60 tall and starts at 294.70, about two units above the
                // NAVI_ row at 296.78. It ends at 325.30, reaching past the top of the next row at
                // 318.79.
                create(
                  "OSHIRASE_第一表：税金の計算：（特定増改築等）住宅借入金等特別控除", new Rect(424.6, 294.70, 308.42, 30.60),
                    Utility.GetShotokuInputControls(inputView.住宅借入金等特別控除, true)
                );
                create(
                  "OSHIRASE_第一表：税金の計算：住宅耐震改修特別控除等", new Rect(424.6, 338.70, 308.42, 30.60),
                    Utility.GetShotokuInputControls(inputView.住宅耐震改修特別控除等, true)
                );
                create(
                    "OSHIRASE_第一表：税金の計算：令和６年分特別税額控除：人数", new Rect(424.6, 428.10, 111.17, 27.60), Utility.GetShotokuInputControls(inputView.令和6年分特別税額控除_項目名称, true).Concat(
                    Utility.GetShotokuInputControls(inputView.令和6年分特別税額控除, true))
                );
                create(
                    "OSHIRASE_第一表：所得から差し引かれる金額：(13)から(24)までの計", new Rect(88.21, 915.28, 307.58, 26.20),
                    new FrameworkElement[] { inputView.numBox_差引金額_小計, inputView.checkBox_差引金額_小計 }
                );
                create(
                    "OSHIRASE_第一表：青色申告特別控除額", new Rect(424.6, 760.95, 308.42, 26.37),
                    Utility.GetShotokuInputControls(inputView.青色申告特別控除, true)
                );
                create(
                    "OSHIRASE_第一表：延納の届出", new Rect(401.08, 893.56, 331.53, 48.36),
                    Utility.GetShotokuInputControls(inputView.延納の届出, true)
                );
                create(
                    "OSHIRASE_第一表：本年分で差し引く繰越損失額", new Rect(424.6, 827.28, 308.42, 26.20),
                    Utility.GetShotokuInputControls(inputView.本年分で差し引く繰越損失額, true)
                );
                // Built by hand rather than through create, because it needs two rectangles. The
                // first runs from y 716.40 to 897.28 and the second from 937.20 to 1007.70, which
                // leaves out the band where the 小計 row at 915.10 lies. Unlike create, it adds
                // controls only to HighlightedControls and registers no dynamic highlights.
                var tempSpot = new Spotlight("OSHIRASE_第一表：所得から差し引かれる金額", this.Paper);
                tempSpot.AddHighlight(new Rect(64.47, 716.40, 331.02, 180.88));
                tempSpot.AddHighlight(new Rect(64.47, 937.20, 331.02, 70.50));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.社会保険料控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.小規模企業共済等掛金控除, true));
                tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.生命保険料控除 });
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.地震保険料控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.寡婦ひとり親控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.勤労学生障害者控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.配偶者控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.扶養控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.雑損控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.医療費控除, true));
                tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.寄附金控除, true));
                // Stored under its Name property, which is the string passed to the Spotlight
                // constructor.
                _lightSpots.Add(tempSpot.Name, tempSpot);
         
                // Optional callback on the list. It runs once every spot above is in place and
                // before the list is registered back into the container.
                if(_lightSpots.LazyInitializeMessage != null)
                {
                    _lightSpots.LazyInitializeMessage();
                }
                // Registers the filled list under the same name it was resolved with, so later
                // named resolves of KakuteiBPage1 return this instance.
                _presenter.Container.RegisterInstance("KakuteiBPage1",_lightSpots);
        }

            /// <summary>
            /// Rebuilds the one spotlight named OSHIRASE_第一表 from a flag string. Each of the first
            /// 21 characters turns one item on when it is '1'; '0' or any other character skips
            /// that item. For example, a 21-character string with '1' only at index 1 produces a
            /// spot with the rectangle at y 208.75 and the 事業所得営業等 controls. This method relies on
            /// _lightSpots, which InitializeLightspots resolves from the container.
            /// </summary>
            public void SetHensyuOshiraseItem(string paramerter)
            {
                // A string with no '1' anywhere, or shorter than 21 characters, is ignored, and
                // any earlier spot stays. The length check matters because the checks below read
                // indexes 0 through 20 with Substring. A '1' found only beyond index 20 passes
                // this test but yields a spot with no rectangles or controls.
                if (paramerter.IndexOf('1') == -1 || (paramerter.Length < 21))
                {
                    return;
                }
                // Any spot from an earlier call is removed first, so the new spot reflects only
                // the current flags.
                if (_lightSpots.ContainsKey("OSHIRASE_第一表"))
                {
                    _lightSpots.Remove("OSHIRASE_第一表");
                }
                Spotlight tempSpot = new Spotlight("OSHIRASE_第一表", this.Paper);
                // Flag 0 covers the 1月1日の住所 block. The text box and checkbox controls get dynamic
                // highlights, while 別表 is added only to the highlighted controls.
                if (paramerter.Substring(0, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(63.47, 154.87, 317.77, 30.82));
                    tempSpot.AddDynamicHighlight(this.inputView.textBox_1月1日の住所);
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_1月1日の住所, true));
                    tempSpot.HighlightedControls.Add(this.inputView.textBox_1月1日の住所);
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.checkBox_1月1日の住所, true).Concat(new[] { inputView.別表 }));
                }
                // Flags 1 and 2 cover the full-width 事業 rows at y 208.75 and 230.44, with dynamic
                // highlights on the ア and イ checkbox controls.
                if (paramerter.Substring(1, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 208.75, 285.61, 26.06));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_営業等_ア, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.事業所得営業等, true));
                }
                if (paramerter.Substring(2, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 230.44, 284.61, 26.53));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_農業_イ, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.事業所得農業, true));
                }
                // Flags 3 and 4 cover the full-width 所得金額 事業 rows at y 450.89 and 473.05.
                if (paramerter.Substring(3, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 450.89, 284.61, 26.05));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_所得金額_事業_営業等_01, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額_事業_営業等_01, inputView.checkBox_所得金額_事業_営業等_01 });
                }
                if (paramerter.Substring(4, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 473.05, 284.61, 26.53));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_所得金額_事業_農業_02, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額_事業_農業_02, inputView.checkBox_所得金額_事業_農業_02 });
                }
                // Flag 5 covers the 所得金額等 合計 row at y 693.6. This is the same row as the OSHIRASE_
                // 合計 entry at 694.40.
                if (paramerter.Substring(5, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 693.6, 307.58, 27.05));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_所得金額等_合計, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額等_合計, inputView.checkBox_所得金額等_合計 });
                }
                if (paramerter.Substring(6, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 208.75, 308.42, 25.73));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_税金の計算_課税される所得金額, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.税金の計算_課税される所得金額, true));
                }
                if (paramerter.Substring(7, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 230.67, 308.42, 26.53));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_税金の計算_上の課税される所得金額に対する税額, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_上の課税される所得金額に対する税額, inputView.checkBox_税金の計算_上の課税される所得金額に対する税額 });
                }
                // Flags 8 and 9 use one container both for the dynamic highlight and for the
                // highlighted controls.
                if (paramerter.Substring(8, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 252, 308.42, 26.37));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.配当控除, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.配当控除, true));
                }
                if (paramerter.Substring(9, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 759.08, 308.42, 28.28));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.青色申告特別控除, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.青色申告特別控除, true));
                }
                // Flag 10 highlights the 平均課税対象金額 controls together with the container
                // 平均課税対象金額変動臨時所得金額, which flags 11 and 12 also include.
                if (paramerter.Substring(10, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 848, 308.42, 27.05));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.平均課税対象金額, true).Concat(new[] { inputView.平均課税対象金額変動臨時所得金額 }));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.平均課税対象金額, true).Concat(new[] { inputView.平均課税対象金額変動臨時所得金額 }));
                }
                // Flags 11 and 12 share the row at y 870. Flag 11 covers the 111.58-wide 区分 slice
                // and flag 12 the full 308.42 width, so the two rectangles overlap when both flags
                // are set.
                if (paramerter.Substring(11, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 870, 111.58, 27.05));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_その他_変動臨時所得金額_区分, true));
                    tempSpot.HighlightedControls.AddRange(new List<FrameworkElement> { inputView.numBox_その他_変動臨時所得金額_区分, inputView.変動臨時所得金額, inputView.平均課税対象金額変動臨時所得金額 });
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.checkBox_その他_変動臨時所得金額_区分, true));
                }
                if (paramerter.Substring(12, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(425, 870, 308.42, 27.05));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_その他_変動臨時所得金額_金額, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.変動臨時所得金額, true).Concat(new[] { inputView.平均課税対象金額変動臨時所得金額 }));
                }
                // Flag 13 adds two rectangles, at y 252.61 and 495.88, but no dynamic highlight,
                // so only highlighted controls are registered.
                if (paramerter.Substring(13, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 252.61, 307.58, 26.37));
                    tempSpot.AddHighlight(new Rect(87.91, 495.88, 307.58, 26.37));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.事業所得不動産, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.事業所得金額不動産, true));
                }
                if (paramerter.Substring(14, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 914.50, 308.58, 27.38));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_差引金額_小計, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_差引金額_小計, inputView.checkBox_差引金額_小計 });
                }
                // Flags 15 and 16 cover the 給与 rows. At y 296.47 it is the 111.58-wide 区分 slice,
                // and at 560.50 it is the full-width 所得金額 row.
                if (paramerter.Substring(15, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 296.47, 111.58, 26.53));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_給与_区分, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_収入金額等_給与_区分, inputView.checkBox_収入金額等_給与_区分 });
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.給与所得, true));
                }
                if (paramerter.Substring(16, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 560.50, 308.58, 28.37));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_所得金額_給与_06, true));
                    tempSpot.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額_給与_06, inputView.checkBox_所得金額_給与_06 });
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.所得金額等_給与, true));
                }
                // Flags 17 to 19 repeat the narrow 区分 slices of the OSHIRASE_ entries in
                // InitializeLightspots. Their x is 110.88 or 87.91 rather than 111.18 or 88.21,
                // and flag 18 starts at 228.44 rather than 230.6.
                if (paramerter.Substring(17, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 208.75, 88.20, 26.06));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_営業等_区分, true));
                    tempSpot.HighlightedControls.AddRange(new List<FrameworkElement> { inputView.numBox_収入金額等_事業_営業等_区分, inputView.事業所得営業等 });
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_営業等_区分, true));
                }
                if (paramerter.Substring(18, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(110.88, 228.44, 88.20, 26.53));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_農業_区分, true));
                    tempSpot.HighlightedControls.AddRange(new List<FrameworkElement> { inputView.numBox_収入金額等_事業_農業_区分, inputView.事業所得農業 });
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_事業_農業_区分, true));
                }
                if (paramerter.Substring(19, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(87.91, 252.61, 111.17, 26.37));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_収入金額等_不動産_区分2, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.事業所得不動産, true));
                }
                // Flag 20 is the last position read. Its rectangle matches the OSHIRASE_ 人数 entry
                // at 424.6, 428.10.
                if (paramerter.Substring(20, 1) == "1")
                {
                    tempSpot.AddHighlight(new Rect(424.60, 428.10, 111.17, 27.96));
                    tempSpot.AddDynamicHighlight(Utility.GetShotokuInputControls(this.inputView.checkBox_令和6年分特別税額控除_人数, true));
                    tempSpot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.令和6年分特別税額控除, true));
                }
                // The spot is added whenever the string passed the check above, even if only some
                // flags matched.
                _lightSpots.Add(tempSpot.Name, tempSpot);
            }

            /// <summary>
            /// Exposes the lightbox element created by the markup. The constructor's visibility
            /// handler uses this property to turn highlights off.
            /// </summary>
            public override LightboxLayer LightBoxLayer
            {
                get
                {
                    return this.lightbox;
                }
            }

            /// <summary>
            /// Maps the current print format to an operation log id, and any other format returns
            /// 0. The strings are the same ones switched on in OnPrintFormatChanged, so a new
            /// format needs a case in both places.
            /// </summary>
            public override int OpeLogId
            {
                get
                {
                    switch (PrintFormat)
                    {
                        case "A4/縦/カラー":
                            return 800090102;
                        case "A4/縦/モノクロプリンター用":
                            return 800090103;
                        case "A4/縦/OCR用":
                            return 800090104;
                        default:
                            return 0;
                    }
                }
            }

            /// <summary>
            /// Returns false for this page whatever the print format.
            /// </summary>
            public override bool IsMyNumberPrinted()
            {
                return false;
            }
            /// <summary>
            /// Calls the base handler first, then hides the mask layer for every format before
            /// choosing a form layer. The color format shows formView, the monochrome-printer
            /// format shows formOCRMonochromeView, and the OCR format shows neither. staticView is
            /// shown in all three. An unknown format hides only the mask and leaves the form layers
            /// as they were; SetDefaultVisibility shows the mask again.
            /// </summary>
            protected override void OnPrintFormatChanged(string format)
            {
                base.OnPrintFormatChanged(format);
                this.maskView.Visibility = Visibility.Collapsed;

                switch (format)
                {
                    case "A4/縦/カラー":
                        this.formView.Visibility = Visibility.Visible;
                        this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
              this.staticView.Visibility = Visibility.Visible;
                        break;
                    case "A4/縦/モノクロプリンター用":
                        this.formView.Visibility = Visibility.Collapsed;
                        this.formOCRMonochromeView.Visibility = Visibility.Visible;
              this.staticView.Visibility = Visibility.Visible;
                        break;
                    case "A4/縦/OCR用":
                        this.formView.Visibility = Visibility.Collapsed;
                        this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
              this.staticView.Visibility = Visibility.Visible;
                        break;
                }
            }
            /// <summary>
            /// Yields the single page KakuteiBPage1Color whatever PrintFormat is. The format switch
            /// above changes which layers are visible, not this list.
            /// </summary>
            public override IEnumerable<PrintPage> Contents
            {
                get
                {
                    return new[] {
                        KakuteiBPage1Color
                    };
                }
            }
    }
}
