/*
 * Input layer of page 4, which holds the presenter and page it works with. BindData has to run
 * before any dialog handler, because those handlers use _presenter, and Page has to be a
 * B_IppanPage4 because its Paper is passed on. A click on a settings canvas, or Space on it, asks
 * the presenter to show the basic-setting or item-setting board for the event source. Enter moves
 * focus to the next control and Shift+Enter to the previous one. When the layer loads or becomes
 * visible, focus goes to the control named first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Library.WPF;
using Obtato.Kaikei.Library.WPF.CommonControl.Misc;
using Obtato.Kaikei.Shotoku.B_Ippan.Resources;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.Common;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan.Page4;
using Obtato.Kaikei.Shotoku.B_Ippan.Common.Logic;
using Obtato.Kaikei.Shotoku.B_Ippan.Common.Utilities;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
  public partial class InputLayer : UserControl
  {
    #region Member Variables

    /// <summary>
    /// Null until BindData is called.
    /// </summary>
    B_IppanPage4Presenter _presenter;

    #endregion

    #region Props

    /// <summary>
    /// Set from outside. The handlers cast it to B_IppanPage4 to read Paper, so it must be of that
    /// type by the time they run.
    /// </summary>
    public IB_IppanPage4 Page { get; set; }

    #endregion

    public InputLayer()
    {
      InitializeComponent();
    }

    #region Event Handling Methods

    /// <summary>
    /// ユーザーコントロールの PropertyChanged イベントを処理するイベント ハンドラです。
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
    {
      base.OnPropertyChanged( e );
      // Only the change to visible moves focus; hiding the layer leaves focus alone.
      if ( e.Property == UserControl.IsVisibleProperty && (bool)e.NewValue )
      {
        //1入目にフォーカスを与える
        Keyboard.Focus( first );
      }
    }

    /// <summary>
    /// Covers the first display; later visibility changes are handled by OnPropertyChanged.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      //1入目にフォーカスを与える
      first.Focus();
    }

    /// <summary>
    /// データとのバインド。
    /// </summary>
    /// <param name="presenter">プレゼンター。</param>
    public void BindData( B_IppanPage4Presenter presenter )
    {
      this._presenter = presenter;
      // The DataContext is the presenter's BindData, not the presenter itself.
      this.DataContext = this._presenter.BindData;
    }

    /// <summary>
    /// 基本設定ダイアログの表示。
    /// </summary>
    /// <param name="sender">送信元。</param>
    /// <param name="e">マウスボタンイベント引数。</param>
    private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog( object sender, MouseButtonEventArgs e )
    {
      // e.Source is used instead of sender, so the board gets the element actually clicked inside
      // the canvas. It is null if that source is not a FrameworkElement.
      var src = e.Source as FrameworkElement;
      this._presenter.ShowKihonSetteiBoard( (Page as B_IppanPage4).Paper, src, this );
    }

    /// <summary>
    /// 科目設定ダイアログの表示。
    /// </summary>
    /// <param name="sender">送信元。</param>
    /// <param name="e">マウスボタンイベント引数。</param>
    private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog( object sender, MouseButtonEventArgs e )
    {
      var src = e.Source as FrameworkElement;
      this._presenter.ShowKamokuSetteiBoard( (Page as B_IppanPage4).Paper, src, this );
    }

    /// <summary>
    /// 基本設定ダイアログの表示。
    /// </summary>
    /// <param name="sender">送信元。</param>
    /// <param name="e">キーイベント引数。</param>
    private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog( object sender, KeyEventArgs e )
    {
      //スペースキーでダイアログを開く。
      if ( ImeHelper.IsSpaceKey( e ) )
      {
        // Space is detected through ImeHelper, and marking the key handled in this preview stops
        // it from reaching the focused control.
        var src = e.Source as FrameworkElement;
        this._presenter.ShowKihonSetteiBoard( (Page as B_IppanPage4).Paper, src, this );
        e.Handled = true;
      }
      // Enter and Return are the same Key value in WPF. Focus moves as it would with Tab,
      // backwards when Shift is held.
      if ( e.Key == Key.Enter || e.Key == Key.Return )
      {
        FrameworkElement control = e.Source as FrameworkElement;

        if ( control != null )
        {
          // The test is true whenever Shift is down, even if other modifiers are held as well.
          FocusNavigationDirection direction = ( Keyboard.Modifiers & ModifierKeys.Shift ) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
          control.MoveFocus( new TraversalRequest( direction ) );

          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Same as the basic-setting key handler above, except that Space opens the item-setting board
    /// through ShowKamokuSetteiBoard.
    /// </summary>
    private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog( object sender, KeyEventArgs e )
    {
      //スペースキーでダイアログを開く。
      if ( ImeHelper.IsSpaceKey( e ) )
      {
        var src = e.Source as FrameworkElement;
        this._presenter.ShowKamokuSetteiBoard( (Page as B_IppanPage4).Paper, src, this );
        e.Handled = true;
      }
      if ( e.Key == Key.Enter || e.Key == Key.Return )
      {
        FrameworkElement control = e.Source as FrameworkElement;

        if ( control != null )
        {
          FocusNavigationDirection direction = ( Keyboard.Modifiers & ModifierKeys.Shift ) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
          control.MoveFocus( new TraversalRequest( direction ) );
          e.Handled = true;
        }
      }
    }

    #endregion
  }
}
