/*
 * Backs a common dialog with bindable caption, message, button type, enable flags and an optional
 * help link. Each setter raises PropertyChanged only when the value really changes, which avoids
 * redundant binding updates. CloseCommand records which button was pressed in ButtonResult and
 * then sets CloseWindow, which a view can watch to close itself. ShowWebPageCommand opens a URL
 * through the shell. The constructor and Initialize do nothing, so every field starts at its
 * default: false, null or the default ButtonType.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.Util;
namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel
{
  /// <summary>共通ダイアログのビューモデルクラス</summary>
  public class DTYDCommonDialogViewModel : INotifyPropertyChanged
  {
    private bool closeWindow;
    private bool dialogEnabled;
    private bool buttonEnabled;
    private string caption;
    private string message;
    private ButtonType buttonType;
    private ICommand closeCommand;
    private bool _isHelpLinkVisibility;
    private string _helpLinkUrl;
    private ICommand showWebPageCommand;

    /// <summary>共通ダイアログのコンストラクタ</summary>
    public DTYDCommonDialogViewModel()
    {
    }

    /// <summary>共通ダイアログのビューモデルを初期化する</summary>
    public void Initialize()
    {
    }

    /// <summary>プロパティが変化したときに生じる共通的な変更通知処理（ステップ2）</summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>プロパティを変更する</summary>
    /// <param name="propertyName">変化するプロパティ名</param>
    private void RaisePropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a handler that unsubscribes between the null
      // check and the call cannot cause a null invocation.
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged == null)
        return;
      propertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>複写ウインドウのウインドウハンドル</summary>
    public IntPtr Parent { get; set; }

    /// <summary>複写ボタン押下後の結果</summary>
    public ButtonResult ButtonResult { get; private set; }

    /// <summary>（共通設定画面が）ウインドウを閉じることを表す真偽値</summary>
    public bool CloseWindow
    {
      get => this.closeWindow;
      set
      {
        if (this.closeWindow == value)
          return;
        this.closeWindow = value;
        this.RaisePropertyChanged(nameof (CloseWindow));
      }
    }

    /// <summary>ダイアログの操作が有効である時 True</summary>
    public bool DialogEnabled
    {
      get => this.dialogEnabled;
      set
      {
        if (this.dialogEnabled == value)
          return;
        this.dialogEnabled = value;
        this.RaisePropertyChanged(nameof (DialogEnabled));
      }
    }

    /// <summary>ボタンの操作が有効である時 True</summary>
    public bool ButtonEnabled
    {
      get => this.buttonEnabled;
      set
      {
        if (this.buttonEnabled == value)
          return;
        this.buttonEnabled = value;
        this.RaisePropertyChanged(nameof (ButtonEnabled));
      }
    }

    /// <summary>キャプション名</summary>
    public string Caption
    {
      get => this.caption;
      set
      {
        // Uses string value equality, so setting the same text again, or null over null, raises no
        // notification.
        if (!(this.caption != value))
          return;
        this.caption = value;
        this.RaisePropertyChanged(nameof (Caption));
      }
    }

    /// <summary>メッセージ</summary>
    public string Message
    {
      get => this.message;
      set
      {
        if (!(this.message != value))
          return;
        this.message = value;
        this.RaisePropertyChanged(nameof (Message));
      }
    }

    /// <summary>表示するボタンの種類</summary>
    public ButtonType ButtonType
    {
      get => this.buttonType;
      set
      {
        if (this.buttonType == value)
          return;
        this.buttonType = value;
        this.RaisePropertyChanged(nameof (ButtonType));
      }
    }

    /// <summary>ウインドウを閉じるコマンド</summary>
    public ICommand CloseCommand
    {
      get
      {
        // The command is created lazily and cached, so every binding gets the same instance.
        if (this.closeCommand == null)
          this.closeCommand = (ICommand) new DelegateCommand((Action<object>) (o => this.CloseDialog(o)));
        return this.closeCommand;
      }
    }

    /// <summary>ウインドウを閉じる</summary>
    private void CloseDialog(object o)
    {
      // A null parameter, as from a button with no CommandParameter, counts as Cancel.
      if (o != null)
      {
        try
        {
          // The unboxing cast succeeds only for a boxed ButtonResult; a parameter such as the
          // string "OK" from markup throws, and the catch turns it into Cancel.
          this.ButtonResult = (ButtonResult) o;
        }
        catch
        {
          this.ButtonResult = ButtonResult.Cancel;
        }
      }
      else
        this.ButtonResult = ButtonResult.Cancel;
      // ButtonResult is set before CloseWindow, so code reacting to the close already sees the
      // final result.
      this.CloseWindow = true;
    }

    /// <summary>エラー画面で「Obtato DTYDドライブ」へのリンクを出すか</summary>
    public bool IsHelpLinkVisibility
    {
      get => this._isHelpLinkVisibility;
      set
      {
        if (this._isHelpLinkVisibility == value)
          return;
        this._isHelpLinkVisibility = value;
        this.RaisePropertyChanged(nameof (IsHelpLinkVisibility));
      }
    }

    /// <summary>表示するWebページのアドレス</summary>
    public string HelpLinkUrl
    {
      get => this._helpLinkUrl;
      set
      {
        if (!(this._helpLinkUrl != value))
          return;
        this._helpLinkUrl = value;
        this.RaisePropertyChanged(nameof (HelpLinkUrl));
      }
    }

    /// <summary>Webページを表示するコマンド</summary>
    public ICommand ShowWebPageCommand
    {
      get
      {
        if (this.showWebPageCommand == null)
          this.showWebPageCommand = (ICommand) new DelegateCommand((Action<object>) (url => this.ShowWebPage(url.ToString())));
        return this.showWebPageCommand;
      }
    }

    /// <summary>Webサイトを表示する</summary>
    private void ShowWebPage(string url)
    {
      try
      {
        ProcessStartInfo startInfo = new ProcessStartInfo(url);
        // Shell execution lets the system's default handler, usually the browser, open the address
        // rather than treating it as an executable path.
        startInfo.UseShellExecute = true;
        // The using block only disposes the returned Process object, which can be null when the
        // shell hands the address to an existing process; the launched browser keeps running.
        using (Process.Start(startInfo))
        {
        }
      }
      catch (Exception ex)
      {
        // Launch failures are logged and swallowed, so the dialog stays open and no exception
        // reaches the command caller.
        Logger.Error("Webブラウザ起動失敗", ex);
      }
    }
  }
}
