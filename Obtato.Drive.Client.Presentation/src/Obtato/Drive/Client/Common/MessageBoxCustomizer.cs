using System;
using System.Runtime.InteropServices;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// メッセージボックスのボタン文言を差し替える
  /// Register した(UI)スレッドで次に出るメッセージボックスのボタンに、Yes / No / Cancel の文言を設定する。
  /// Unregister で差し替えをやめ、文言を元に戻す。
  /// </summary>
  public static class MessageBoxCustomizer
  {
    private const int WH_CBT = 5;
    private const int HCBT_ACTIVATE = 5;
    private const int IDCANCEL = 2;
    private const int IDYES = 6;
    private const int IDNO = 7;

    private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

    /// <summary>「はい」ボタンの文言(nullなら変えない)</summary>
    public static string Yes { get; set; }

    /// <summary>「いいえ」ボタンの文言(nullなら変えない)</summary>
    public static string No { get; set; }

    /// <summary>「キャンセル」ボタンの文言(nullなら変えない)</summary>
    public static string Cancel { get; set; }

    private static IntPtr _hook = IntPtr.Zero;

    // フックの間、デリゲートが回収されないように持っておく
    private static HookProc _hookProc;

    /// <summary>
    /// 差し替えを始める
    /// </summary>
    public static void Register()
    {
      if (_hook != IntPtr.Zero)
      {
        return;
      }

      _hookProc = CbtProc;
      try
      {
        _hook = SetWindowsHookEx(WH_CBT, _hookProc, IntPtr.Zero, GetCurrentThreadId());
      }
      catch (Exception)
      {
        // フックできない環境(user32がない)では標準の文言のまま
        _hook = IntPtr.Zero;
      }
    }

    /// <summary>
    /// 差し替えをやめ、文言を元に戻す
    /// </summary>
    public static void Unregister()
    {
      if (_hook != IntPtr.Zero)
      {
        UnhookWindowsHookEx(_hook);
        _hook = IntPtr.Zero;
      }
      _hookProc = null;
      Yes = null;
      No = null;
      Cancel = null;
    }

    private static IntPtr CbtProc(int nCode, IntPtr wParam, IntPtr lParam)
    {
      if (nCode == HCBT_ACTIVATE)
      {
        SetText(wParam, IDYES, Yes);
        SetText(wParam, IDNO, No);
        SetText(wParam, IDCANCEL, Cancel);
      }
      return CallNextHookEx(_hook, nCode, wParam, lParam);
    }

    private static void SetText(IntPtr dialog, int id, string text)
    {
      if (text != null)
      {
        SetDlgItemText(dialog, id, text);
      }
    }

    [DllImport("user32.dll")]
    private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

    [DllImport("user32.dll")]
    private static extern bool UnhookWindowsHookEx(IntPtr hhk);

    [DllImport("user32.dll")]
    private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern bool SetDlgItemText(IntPtr hDlg, int nIDDlgItem, string lpString);

    [DllImport("kernel32.dll")]
    private static extern int GetCurrentThreadId();
  }
}
