/*
 * Registers an attached bool property, Close, that closes the window holding the element it is set
 * on once its value becomes true. A view model can then close its view through a binding, for
 * example to a CloseWindow flag, without holding a reference to the Window.
 */
using System.Windows;
namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel.Behavior
{
  public class CloseWindowAttachedBehavior
  {
    /// <summary>ウインドウを閉じるプロパティ</summary>
    public static readonly DependencyProperty CloseProperty = DependencyProperty.RegisterAttached("Close", typeof (bool), typeof (CloseWindowAttachedBehavior), new PropertyMetadata((object) false, new PropertyChangedCallback(CloseWindowAttachedBehavior.OnCloseChanged)));

    /// <summary>ウインドウを閉じるプロパティの値を取得する</summary>
    /// <param name="obj">依存関係オブジェクト</param>
    /// <returns>ウインドウを閉じる True</returns>
    public static bool GetClose(DependencyObject obj) => (bool) obj.GetValue(CloseWindowAttachedBehavior.CloseProperty);

    /// <summary>ウインドウを閉じるプロパティの値を設定する</summary>
    /// <param name="obj">依存関係オブジェクト</param>
    /// <param name="value">ウインドウを閉じる True</param>
    public static void SetClose(DependencyObject obj, bool value) => obj.SetValue(CloseWindowAttachedBehavior.CloseProperty, (object) value);

    /// <summary>ウインドウを閉じるプロパティの値が変更された時</summary>
    private static void OnCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Uses d itself when it is a Window, otherwise the window that hosts it; the callback runs
      // only when the value actually changes, so a true-to-false change does nothing and the flag
      // must go back to false before it can close a window again.
      Window window = d as Window ?? Window.GetWindow(d);
      if (!CloseWindowAttachedBehavior.GetClose(d))
        return;
      window.Close();
    }
  }
}
