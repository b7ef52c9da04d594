/*
 * Shows a modal conflict-error dialog owned by the main window and, if the user confirms, returns
 * an action that discards the pending change on one open-data item. Both Show overloads share the
 * dialog step. The string overload first finds the matching general-ledger item among the main
 * window view model's items. A null result means the user did not confirm or no item matched, so
 * callers must check it before invoking.
 */
using Obtato.MessageCenter.Client.View.Helper;
using Obtato.MessageCenter.Client.ViewModel.OpenData;
using System;
using System.Linq;
using System.Windows;

namespace Obtato.MessageCenter.Client.View.OpenData
{
  /// <summary>
  /// 編集中と登録変更中の競合エラーダイヤログを、Viewから表示するクラス
  /// </summary>
  class EditStatusMismatchErrorDialogManager
  {
    /// <summary>
    /// ダイアログを表示させる
    /// </summary>
    /// <param name="message">ダイヤログに表示するメッセージ</param>
    /// <param name="image">MessageBoxImage</param>
    /// <param name="yddVM">ObtatoDriveDataViewModel</param>
    /// <returns>OKボタンを押された場合、変更中を破棄する操作、OKボタンを押されなかった場合、null</returns>
    public Action Show(string message, MessageBoxImage image, ObtatoDriveDataViewModel yddVM)
    {
      // Blocks until the modal dialog closes.
      if (ShowEditStatusMismatchErrorDialog(message, image))
      {
        return GetDiscardComand(yddVM);
      }

      return null;
    }

    /// <summary>
    /// ダイアログを表示させる
    /// </summary>
    /// <param name="message">ダイヤログに表示するメッセージ</param>
    /// <param name="image">MessageBoxImage</param>
    /// <param name="serviceContractId">サービス契約ID</param>
    /// <returns>OKボタンを押された場合、変更中を破棄する操作、OKボタンを押されなかった場合、null</returns>
    public Action Show(string message, MessageBoxImage image, string serviceContractId)
    {
      if (ShowEditStatusMismatchErrorDialog(message, image))
      {
        return GetDiscardComand(serviceContractId);
      }

      return null;
    }

    /// <summary>
    /// 編集中または登録変更中の競合エラーダイヤログを表示させる
    /// </summary>
    /// <param name="message">ダイヤログに表示するメッセージ</param>
    /// <param name="image">MessageBoxImage</param>
    /// <returns>OKボタンを選んだ場合はtrue、それ以外の場合はfalse</returns>
    bool ShowEditStatusMismatchErrorDialog(string message, MessageBoxImage image)
    {
      // This is the dialog window itself, despite the variable name. Its owner is set below.
      var ownerWindow = new EditStatusMismatchErrorDialog();

      var vM = new EditStatusMismatchErrorDialogViewModel(message, image);
      ownerWindow.DataContext = vM;

      var helper = new System.Windows.Interop.WindowInteropHelper(ownerWindow);
      // Setting the owner through the native handle keeps the dialog tied to the main window. This
      // requires Application.Current.MainWindow to be set.
      helper.Owner = new System.Windows.Interop.WindowInteropHelper(Application.Current.MainWindow).Handle;

      // ShowDialog returns a nullable bool. It is false unless DialogResult was set to true, so
      // only an explicit OK yields true.
      return (bool)ownerWindow.ShowDialog();
    }

    /// <summary>
    /// 変更中を破棄するコマンドを取得する
    /// </summary>
    /// <param name="serviceContractId">サービス契約ID</param>
    /// <returns>変更中を破棄する操作のAction、対象が見つからない場合、null</returns>
    Action GetDiscardComand(string serviceContractId)
    {
      // The first item with Kind GeneralLedger and a matching DataId wins. If none matches, null
      // is passed on and no action is returned.
      var yddVM = GetInformationWindowViewModel().OpenDataViewModel
                      .ObtatoDriveDataViewModels.FirstOrDefault(x => x.Kind == ObtatoDriveDataKind.GeneralLedger && x.DataId == serviceContractId);

      return GetDiscardComand(yddVM);
    }

    /// <summary>
    /// 変更中を破棄するコマンドを取得する
    /// </summary>
    /// <param name="yddVM">ObtatoDriveDataViewModel</param>
    /// <returns>変更中を破棄する操作のAction、yddVMがnullの場合、null</returns>
    Action GetDiscardComand(ObtatoDriveDataViewModel yddVM)
    {
      InformationWindowViewModel mainWindowVm = GetInformationWindowViewModel();

      if (yddVM != null)
      {
        // The lambda captures both view models now, so invoking it later discards on these same
        // instances.
        return () => mainWindowVm.OpenDataViewModel.ExecDiscardInEditStatusMismatch(yddVM);
      }

      return null;
    }

    /// <summary>
    /// InformationWindowViewModelを返す
    /// </summary>
    InformationWindowViewModel GetInformationWindowViewModel()
    {
      // The cast throws if the main window's DataContext is not an InformationWindowViewModel.
      return (InformationWindowViewModel)Application.Current.MainWindow.DataContext;
    }
  }
}
