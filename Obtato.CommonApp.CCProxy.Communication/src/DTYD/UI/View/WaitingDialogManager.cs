/*
 * Runs a modal waiting dialog for a caller-supplied native owner window. The constructor creates
 * and initializes a WaitingViewModel and binds it to a new WaitingDialog. Show then blocks in
 * ShowDialog until the dialog closes. While it blocks, other threads use SetErrorMessage, Enable
 * and CloseDialog, which reach the window through Invoke. Once Show returns the dialog reference
 * is dropped, so those calls no longer touch any window.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel;
namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI.View
{
  public class WaitingDialogManager
  {
    private WaitingDialog _dialog;
    private WaitingViewModel viewModel;

    public WaitingDialogManager()
    {
      this.viewModel = new WaitingViewModel();
      this.viewModel.Initialize();
      this._dialog = new WaitingDialog();
      this._dialog.DataContext = (object) this.viewModel;
    }

    public void Show(IntPtr handle)
    {
      // WindowInteropHelper lets a raw Win32 handle act as the WPF owner, which keeps the dialog
      // above that window; the owner has to be set before ShowDialog.
      WindowInteropHelper dialog = new WindowInteropHelper((Window) this._dialog);
      dialog.Owner = handle;
      this.DialogResult = this._dialog.ShowDialog();
      // Clearing the DataContext and nulling _dialog makes every later Invoke return without
      // running its action, so the dialog instance is not reused.
      this._dialog.DataContext = (object) null;
      this._dialog = (WaitingDialog) null;
    }

    private void Invoke(Action act)
    {
      if (this._dialog == null)
        return;
      this._dialog.Invoke(act);
    }

    public void SetErrorMessage(string errorCode, string errorMessage)
    {
      this.Invoke((Action) (() =>
      {
        this._dialog.BtnCancel.Content = (object) "OK";
        this._dialog.ProgressChild.Image = (System.Drawing.Image) null;
        this._dialog.RelationMessage.Foreground = (Brush) Brushes.Red;
        this.viewModel.RelationFail(errorCode, errorMessage);
        // Turning Topmost on and then off brings the window in front of other windows without
        // leaving it pinned on top.
        this._dialog.Topmost = true;
        this._dialog.Topmost = false;
        this._dialog.Activate();
      }));
    }

    public IntPtr GetDialogHandle() => this.viewModel.Parent;

    public void CloseDialog()
    {
      if (this._dialog == null || !this._dialog.IsVisible)
        return;
      this.Invoke((Action) (() =>
      {
        this._dialog.Topmost = true;
        this._dialog.Topmost = false;
        this._dialog.Activate();
        this._dialog.Close();
      }));
    }

    public bool Cancelled
    {
      get
      {
        bool? dialogResult = this.DialogResult;
        bool flag = false;
        // True only for an explicit false result; with a null DialogResult, GetValueOrDefault
        // gives false, so the first test passes but HasValue is false and the property is false.
        return dialogResult.GetValueOrDefault() == flag & dialogResult.HasValue;
      }
    }

    public bool? DialogResult { get; protected set; }

    public void Enable(bool value)
    {
      this.Invoke((Action) (() => this._dialog.Activate()));
      // The view-model flag is set on the calling thread, and still changes when _dialog is null
      // and the Activate step is skipped.
      this.viewModel.IsEnable = value;
    }
  }
}
