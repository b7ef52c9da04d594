/*
 * Supplies the state bound to the waiting dialog: a status text, an enable flag and a close
 * request. Initialize loads the default status text, and RelationFail replaces it with a formatted
 * error. CancelCommand marks the model as cancelled and raises CloseWindow so the view can close.
 * Its Cancelled flag is separate from WaitingDialogManager.Cancelled, which is derived from the
 * dialog result.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString;
namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel
{
  public class WaitingViewModel : INotifyPropertyChanged
  {
    private bool closeWindow;
    private string relationMessage;
    private bool enable;
    private ICommand cancelCommand;

    /// <summary>共通設定画面またはダイアログが複写ウインドウのウインドウハンドル</summary>
    public IntPtr Parent { get; set; }

    /// <summary>キャンセルボタン押下時はTrue</summary>
    public bool Cancelled { get; private set; }

    public WaitingViewModel()
    {
    }

    public void Initialize()
    {
      // Writes the field directly, so no PropertyChanged fires; this has to happen before the
      // model becomes a DataContext, as WaitingDialogManager does, or the view would not see the
      // text.
      this.relationMessage = StaticString.RelationMessage;
    }

    /// <summary>リレーションキー取得失敗メッセージ</summary>
    public void RelationFail(string errorCode, string errorMessage)
    {
      // errorCode fills placeholder 0 and errorMessage fills placeholder 1 of the RelationError
      // format; going through the property notifies the bound view.
      this.RelationMessage = string.Format(StaticString.RelationError, (object) errorCode, (object) errorMessage);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged == null)
        return;
      propertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>（共通設定画面が）ウインドウを閉じることを表す真偽値</summary>
    public bool CloseWindow
    {
      get => this.closeWindow;
      set
      {
        if (this.closeWindow == value)
          return;
        this.closeWindow = value;
        this.RaisePropertyChanged("CloseWindow");
      }
    }

    /// <summary>複写している事をビューに伝えるための文字列</summary>
    public string RelationMessage
    {
      get => this.relationMessage;
      set
      {
        if (!(this.relationMessage != value))
          return;
        this.relationMessage = value;
        this.RaisePropertyChanged("RelationMessage");
      }
    }

    /// <summary>ダイアログの操作が有効である時 True</summary>
    public bool IsEnable
    {
      // Starts as false until a caller such as WaitingDialogManager.Enable sets it.
      get => this.enable;
      set
      {
        if (this.enable == value)
          return;
        this.enable = value;
        this.RaisePropertyChanged("IsEnable");
      }
    }

    /// <summary>複写ウインドウを閉じるコマンド</summary>
    public ICommand CancelCommand
    {
      get
      {
        if (this.cancelCommand == null)
          this.cancelCommand = (ICommand) new DelegateCommand((Action<object>) (o => this.CloseDialog(o)));
        return this.cancelCommand;
      }
    }

    /// <summary>複写ウインドウを閉じる</summary>
    private void CloseDialog(object o)
    {
      // Cancelled is set before CloseWindow, so anything reacting to the close already sees the
      // cancellation; the command parameter is ignored.
      this.Cancelled = true;
      this.CloseWindow = true;
    }
  }
}
