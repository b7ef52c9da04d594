/*
 * Builds page 1 of the form as a PageView. The constructor links the shared presenter and this
 * page, and hands the presenter to the input, static and mask layers so they bind to its BindData.
 * It then registers the input layer's controls with a MaskingAgent that initializes the lightbox,
 * and turns the lightbox off when the page is hidden. The spotlight list is created once, on first
 * use, and registered in the presenter's container; SetHensyuOshiraseItem adds a named spotlight
 * to it. Properties supply the lightbox layer, an operation-log ID chosen by print format, and the
 * page to print.
 */
using System;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.PrintForm;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using System.Windows;

using Obtato.Kaikei.Shotoku.UIModules.Print;
using Microsoft.Practices.Composite.Events;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// SakimonoFuhyoPage1View.xaml の相互作用ロジック
    /// </summary>
    public partial class SakimonoFuhyoPage1View : PageView, ISakimonoFuhyoPage1View
    {
        /// <summary>
        /// 連携モジュール間でデータを共有するための、プレゼンターインスタンスハンドル
        /// </summary>
        private SakimonoFuhyoPage1PagePresenter _presenter;

        /// <summary>
        /// ビューのコンストラクタ
        /// </summary>
        /// <param name="presenter">プレゼンテーションレイヤにあたるプレゼンタのインスタンス</param>
        /// <param name="ea">イベントアグリゲータインスタンス</param>
        public SakimonoFuhyoPage1View(SakimonoFuhyoPage1PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuSakimonoFuhyo")
        {
            // InitializeComponent must run first so that the named elements used below (inputView,
            // staticView, maskView, lightbox) exist.
            this.InitializeComponent();

            // The page binds to its own properties, while the layers below get the presenter's
            // BindData as their DataContext.
            this.DataContext = this;

            //ビューと連携モジュール間でプレゼンタのインスタンスを共有する処理
            this._presenter = presenter;
            // Gives the presenter a reference back to this page, so the page, its layers and the
            // presenter share one instance.
            this._presenter.Page = this;

            //インプットレイヤを初期化する
            this.inputView.Page = this;
            // The input layer receives both the page and the presenter; the static and mask layers
            // receive only the presenter.
            this.inputView.BindData(this._presenter);

            //スタティックレイヤの初期化をする
            this.staticView.BindData(this._presenter);

            //マスクレイヤの初期化をする
            this.maskView.BindData(this._presenter);

            // ライトスポットの作成はUpdateLightSpot時に一度だけ行う
            _initializeLightspots = this.InitializeLightspots;

            // The agent is filled with the input layer's controls before the lightbox is
            // initialized with it.
            MaskingAgent agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            this.lightbox.Initialize(agent);

            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
                {
                    // NewValue is the new IsVisible value boxed as a bool; when the page becomes
                    // visible the lightbox is left as it is.
                    if (!(bool)e.NewValue)
                    {
                        //ViewがInvisibleの場合のみ、変更
                        LightBoxLayer.Lightoff();
                    }
                };
        }

        #region ドキュメントを動的に切り替える処理

        /// <summary>
        /// 指定されたズーム値でキャンバスを拡大縮小する
        /// </summary>
        /// <param name="value">ズーム値(%)</param>
        public void Zoom(double value)
        {
            //縮小比率(拡大比率)をもとに拡大縮小する
            this.SakimonoFuhyoPage1.LayoutTransform = new System.Windows.Media.ScaleTransform(value / 100, value / 100);
        }

        #endregion

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// 初期表示レイヤーを設定する
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Only formView is set here; the other layers keep whatever Visibility they already
            // have.
            this.formView.Visibility = System.Windows.Visibility.Visible;
        }

        private void InitializeLightspots()
        {
            this._initializeLightspots = () => { }; // 複数回呼ばれた時に2回目以降はなにもしないように動作差し替え

            this._lightSpots = new NaviSpotlist();
            // Registers the list in the presenter's container under this key, so code that
            // resolves the name gets this same instance.
            this._presenter.Container.RegisterInstance( "ShinkokuSakimonoFuhyoPage1", _lightSpots );
        }

        #region 手続き上の処理

        // 電子申告→編集から来た場合
        public void SetHensyuOshiraseItem(string paramerter)
        {
            // Returns unless the string contains a '1' somewhere; only the first character decides
            // the highlighting below, so "01" passes this guard and still adds a spot with no
            // highlights.
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 1)
            {
                return;
            }


            // This fixed name is the key under which the spot is stored in the spotlight list.
            string name = "OSHIRASE_確定申告書付表（先物取引）";

            // Removing any earlier spot with this name first means repeated calls leave one entry,
            // rebuilt from the current parameter.
            if (_lightSpots.ContainsKey(name))
            {
                _lightSpots.Remove(name);
            }

            // The new spot belongs to this.Paper.
            Spotlight spot = new Spotlight(name, this.Paper);

            if (paramerter.Substring(0, 1) == "1")
            {
                // The fixed rectangle (x, y, width, height) is highlighted together with the
                // checkbox, which is added as a dynamic highlight.
                spot.AddHighlight(new Rect(100.46, 302.86, 413.8, 78.28));
                spot.AddDynamicHighlight(this.inputView.checkBox_本年分の先物取引に係る雑所得等の金額);
                // The number box and the checkbox are also listed as the spot's highlighted
                // controls.
                spot.HighlightedControls.AddRange(new FrameworkElement[]
                                                      {
                                                          this.inputView.numBox_本年分の先物取引に係る雑所得等の金額,
                                                          this.inputView.checkBox_本年分の先物取引に係る雑所得等の金額
                                                      });
            }

            // Stored under spot.Name, which is the same value as name.
            this._lightSpots.Add(spot.Name, spot);
        }

        #endregion

        #region -- プロパティ --

        #region IShinkokuSakimonoFuhyo 実装

        /// <summary>
        ///     ライトボックスを表示するレイヤーを取得します。
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            // The lightbox element from the XAML, also used by the constructor and the visibility
            // handler.
            get { return this.lightbox; }
        }

        #endregion

        /// <summary>
        ///     ページ左上角に表示するID
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each known print format maps to the same base ID with its own variant: color 2,
                // monochrome printer 3, OCR 4. Any other format, null included, gives 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8003101, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8003101, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8003101, 4);
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        ///     印刷対象となっている印刷コントロールが含まれる <see cref="System.Collections.Generic.IEnumerable{T}" />
        ///     を取得します。
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Only SakimonoFuhyoPage1ViewMono is returned, whatever PrintFormat is.
                return new[]
                           {
                               this.SakimonoFuhyoPage1ViewMono
                           };
            }
        }

        #endregion
    }
}
