/*
 * Builds the view for page 3 of the form. The constructor links the presenter and this page both
 * ways, gives the presenter's BindData to the static, input and mask layers, and sets up the
 * lightbox with a masking agent over the input controls. Spotlights are built lazily by
 * InitializeLightspots, which replaces itself with a no-op so it runs once, then registers the
 * filled list in the presenter's container. The detailed-notice mask (sosGrid) is opened and
 * closed through ToggleMessage and OpenShosaiMask, and its close gestures ask the presenter to
 * publish a close request. Print format changes decide which of the OCR, color and mono layers are
 * visible and which operation log ID is reported.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.B_Ippan.Common;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan.Page3;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.Common;
using Obtato.Kaikei.Shotoku.B_Ippan.Resources;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
  /// <summary>
  /// B_Ippanの3ページ目のViewです。
  /// </summary>
  public partial class B_IppanPage3 : PageView, IB_IppanPage3
  {
  #region Member Variables

    /// <summary>
    /// Set once in the constructor; every handler below delegates to it, and it is given this page
    /// back through its Page property.
    /// </summary>
    private B_IppanPage3Presenter _presenter;

  #endregion

  #region Constructors

    /// <summary>
    /// B_Ippan3のコンストラクタ。
    /// </summary>
    /// <param name="presenter">B_IppanPage3Presenter。</param>
    /// <param name="ea">イベントアグリゲータ。</param>
    public B_IppanPage3( B_IppanPage3Presenter presenter, Microsoft.Practices.Composite.Events.IEventAggregator ea )
      : base( ea, "B_Ippan" )
    {
      InitializeComponent();
      // The page's own DataContext is the view itself, while the three layers below get the
      // presenter's BindData, so bindings inside those layers resolve against the presenter's
      // data.
      DataContext = this;
      this._presenter = presenter;
      // Gives the presenter this page as its IB_IppanPage3 view.
      this._presenter.Page = this;

      this.staticView.DataContext = _presenter.BindData;
      this.inputView.DataContext = _presenter.BindData;
      this.inputView.Page = this;
      this.maskView.DataContext = _presenter.BindData;

      // Spotlights are not built here: the method is handed over through _initializeLightspots,
      // and once it runs it swaps itself for an empty delegate.
      this._initializeLightspots = InitializeLightspots;
      ea.GetEvent<ShowInfoEvent>().Publish( ShowInfoState.Open );

      // The masking agent gets the input layer's Shotoku input controls, with the true and false
      // arguments as that call defines them, before the lightbox is initialized with it.
      var ma = new MaskingAgent();
      ma.RegisterItems( inputView.GetShotokuInputControls( true, false ) );
      this.lightbox.Initialize( ma );
      this.lightbox.LinkSpotlightList(LightSpots.Values);

      // Hiding the page turns the lightbox off, so no highlight stays up on a page that is no
      // longer shown.
      IsVisibleChanged += ( sender, e ) =>
      {
        if ( !(Boolean)e.NewValue )
          LightBoxLayer.Lightoff();
      };
    }

  #endregion

  #region IB_IppanPage3 メンバ

    /// <summary>
    /// ズームの実処理。
    /// </summary>
    /// <param name="value">ズーム率。</param>
    public void Zoom( double value )
    {
      // value is a percentage: 150 gives a scale of 1.5 on both axes. A LayoutTransform also
      // changes the measured layout size, which a RenderTransform would not.
      KessanshoPage3.LayoutTransform = new ScaleTransform( value / 100, value / 100 );
    }

    /// <summary>
    /// お知らせを作る。
    /// </summary>
    /// <param name="messages">お知らせのリスト。</param>
    public void MakeShosaiOshirase( Dictionary<お知らせメッセージID, お知らせ項目> messages )
    {
      // The presenter is passed along with the messages so the input layer can reach it from the
      // notices it builds.
      this.inputView.MakeShosaiOshirase( messages, this._presenter );
    }

    /// <summary>
    /// 詳細お知らせの表示切替。
    /// </summary>
    public void ToggleMessage()
    {
      // The input layer switches its own notice display first, and the page's sosGrid mask is then
      // switched to match.
      this.inputView.ToggleMessage();

      // Collapsed means the mask is closed, so it is opened. Otherwise it is collapsed, made
      // non-focusable, and the lightbox may be closed again.
      if ( this.sosGrid.Visibility == System.Windows.Visibility.Collapsed )
      {
        OpenShosaiMask();
      }
      else
      {
        this.sosGrid.Visibility = System.Windows.Visibility.Collapsed;
        this.sosGrid.Focusable = false;
        this.lightbox.Closable = true;
      }
    }
    /// <summary>
    /// 詳細お知らせのマスクを開く
    /// </summary>
    public void OpenShosaiMask()
    {
      this.sosGrid.Visibility = System.Windows.Visibility.Visible;
      this.sosGrid.Focusable = true;
      // While the mask is shown the lightbox cannot be closed, so the detailed notice has to be
      // dismissed through the sosGrid handlers first.
      this.lightbox.Closable = false;
    }

  #endregion

  #region Spotlight

    /// <summary>
    /// ライティングアレイの初期化。
    /// </summary>
    private void InitializeLightspots()
    {
      // Replaced first, so a later call through _initializeLightspots does nothing.
      this._initializeLightspots = () => { };

      // The spot list is resolved from the presenter's container under the name "B_IppanPage3" and
      // registered back under the same name at the end.
      this._lightSpots = _presenter.Container.Resolve<NaviSpotlist>( "B_IppanPage3" );

      // Each spotlight pairs a name, which becomes its key in _lightSpots, with a rectangle in the
      // target element's coordinates and the input controls it lets through. Some spotlights also
      // track those controls dynamically.
      var spotlight = new Spotlight( "NAVI_税理士弁護士等の報酬料金の内訳", this.inputView );
      spotlight.AddHighlight( new Rect( 547, 633, 502, 98 ) );
      spotlight.HighlightedControls.AddRange( inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls( true ) );
      spotlight.AddDynamicHighlight( inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "NAVI_利子割引料の内訳", this.inputView );
      spotlight.AddHighlight( new Rect( 43, 633, 502, 98 ) );
      spotlight.HighlightedControls.AddRange( inputView.利子割引料の内訳.GetShotokuInputControls( true ) );
      spotlight.AddDynamicHighlight( inputView.利子割引料の内訳.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "NAVI_減価償却費", this.inputView );
      spotlight.AddHighlight( new Rect( 43, 350, 1006, 283 ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "NAVI_売上_収入_金額の明細", this.inputView );
      spotlight.AddHighlight( new Rect( 43, 15, 716, 184 ) );
      spotlight.HighlightedControls.AddRange( inputView.売上収入金額の明細.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "NAVI_仕入金額の明細", this.inputView );
      spotlight.AddHighlight( new Rect( 43, 182, 716, 186 ) );
      spotlight.HighlightedControls.AddRange( inputView.仕入金額の明細.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      // From here most OSHIRASE spotlights are measured against KessanshoPage3 rather than
      // inputView; 利子割引料の内訳 below is the one that stays on inputView.
      spotlight = new Spotlight( "OSHIRASE_3ページ：本年分の普通償却費", this.KessanshoPage3 );
      spotlight.AddHighlight( new Rect( 530, 365, 89, 258 ) );
      spotlight.HighlightedControls.AddRange( inputView.差額バー.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "OSHIRASE_3ページ：減価償却費の計算", this.KessanshoPage3 );
      spotlight.AddHighlight( new Rect( 43, 348, 1006, 294 ) );
      spotlight.HighlightedControls.AddRange( inputView.差額バー.GetShotokuInputControls( true ) );
      // Besides the 差額バー controls, this spotlight also lets through the controls inside the input
      // layer's sosGrid.
      spotlight.HighlightedControls.AddRange( inputView.sosGrid.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "OSHIRASE_3ページ：利子割引料の内訳", this.inputView );
      spotlight.AddHighlight( new Rect( 45, 630, 500, 115 ) );
      spotlight.HighlightedControls.AddRange( inputView.利子割引料の内訳.GetShotokuInputControls( true ) );
      spotlight.AddDynamicHighlight( inputView.利子割引料の内訳.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "OSHIRASE_3ページ：売上(収入)金額の明細", this.KessanshoPage3 );
      spotlight.AddHighlight( new Rect( 45, 14, 712, 187 ) );
      spotlight.HighlightedControls.AddRange( inputView.売上収入金額の明細.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );

      spotlight = new Spotlight( "OSHIRASE_3ページ：仕入金額の明細", this.KessanshoPage3 );
      spotlight.AddHighlight( new Rect( 45, 182, 712, 187 ) );
      spotlight.HighlightedControls.AddRange( inputView.仕入金額の明細.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );


      spotlight = new Spotlight( "OSHIRASE_3ページ：本年中における特殊事情", this.KessanshoPage3 );
      spotlight.AddHighlight( new Rect( 754, 78, 291, 291 ) );
      spotlight.HighlightedControls.AddRange( inputView.本年中における特殊事情.GetShotokuInputControls( true ) );
      _lightSpots.Add( spotlight.Name, spotlight );
      // Registering the filled list means later resolves under "B_IppanPage3" return this same
      // instance.
      _presenter.Container.RegisterInstance( "B_IppanPage3", this._lightSpots );

      // LazyInitializeMessage is an optional delegate held by the spot list, and it is invoked
      // only after all spots are added and registered.
      if ( _lightSpots.LazyInitializeMessage != null )
        _lightSpots.LazyInitializeMessage();
    }

  #endregion


    /// <summary>
    /// ライトボックスレイヤー。
    /// </summary>
    public override LightboxLayer LightBoxLayer { get { return lightbox; } }

    /// <summary>
    /// 詳細お知らせの閉じるイベント。
    /// </summary>
    /// <param name="sender">送信元項目。</param>
    /// <param name="e">マウスボタンのイベント。</param>
    private void sosGrid_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
      // A click on the mask does not close it directly; it has the presenter publish a close
      // request.
      _presenter.PublishShosaiCloseRequestEvent();
    }

    /// <summary>
    /// 詳細お知らせで、エスケープキーが押された
    /// 時には、画面を閉じます。
    /// </summary>
    /// <param name="sender">送信元項目。</param>
    /// <param name="e">キーダウンのイベント。</param>
    private void sosGrid_KeyDown( object sender, KeyEventArgs e )
    {
      // Escape requests closing. Arrow keys and Tab are marked handled so focus cannot move away
      // while the mask is open, and any other key passes through.
      switch ( e.Key )
      {
        case Key.Escape:
          _presenter.PublishShosaiCloseRequestEvent();
          e.Handled = true;
          break;
        case Key.Left:
        case Key.Up:
        case Key.Right:
        case Key.Down:
        case Key.Tab:
          e.Handled = true;
          break;
      }
    }

    /// <summary>
    /// ライトボックスの白幕クリック時のイベント。
    /// お知らせ表示中は、詳細お知らせを終了させます。
    /// </summary>
    /// <param name="sender">送信元。</param>
    /// <param name="e">マウスボタンイベント引数。</param>
    private void lightbox_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
      // A lightbox click closes the notice only while the notice mask is visible, and the event is
      // then marked handled so the lightbox does not act on it too.
      if ( this.sosGrid.IsVisible )
      {
        _presenter.PublishShosaiCloseRequestEvent();
        e.Handled = true;
      }
    }

    /// <summary>
    /// レイヤーの初期化。
    /// </summary>
    public override void SetDefaultVisibility()
    {
      // This is the same layer state as the "A4/横/カラー" case of OnPrintFormatChanged.
      ocrView.Visibility = Visibility.Visible;
      formColorView.Visibility = Visibility.Visible;
      formMonoView.Visibility = Visibility.Hidden;
    }
    /// <summary>
    /// ビューのログID
    /// </summary>
    public override int OpeLogId
    {
      get
      {
        // Each of the four known print formats maps to its own log ID; any other format, null
        // included, returns 0.
        switch ( base.PrintFormat )
        {
          case "A4/横/カラー": return 801000102;
          case "A4/横/モノクロプリンター用": return 801000103;
          case "A4/横/OCR用(表題の年分印刷なし)": return 801000104;
          case "A4/横/OCR用(表題の年分印刷あり)": return 801000105;
        }
        return 0;
      }
    }

    /// <summary>
    /// 印刷書式の変更に伴い様式の再配置を行う。
    /// </summary>
    /// <param name="format">印刷書式</param>
    protected override void OnPrintFormatChanged( string format )
    {
      base.OnPrintFormatChanged( format );
      // Color shows the OCR and color layers, mono shows only the mono layer, and both OCR formats
      // hide all three. An unknown format leaves visibility as it was.
      switch ( format )
      {
        case "A4/横/カラー":
          ocrView.Visibility = Visibility.Visible;
          formColorView.Visibility = Visibility.Visible;
          formMonoView.Visibility = Visibility.Hidden;
          break;
        case "A4/横/モノクロプリンター用":
          ocrView.Visibility = Visibility.Hidden;
          formColorView.Visibility = Visibility.Hidden;
          formMonoView.Visibility = Visibility.Visible;
          break;
        case "A4/横/OCR用(表題の年分印刷なし)":
        case "A4/横/OCR用(表題の年分印刷あり)":
          ocrView.Visibility = Visibility.Hidden;
          formColorView.Visibility = Visibility.Hidden;
          formMonoView.Visibility = Visibility.Hidden;
          break;
      }
    }

    /// <summary>
    /// 印刷ページのリスト
    /// </summary>
    public override IEnumerable<PrintPage> Contents { get { return new PrintStaticPage[] { this.B_IppanPage3Color }; } }

  }
}
