/*
 * Backs a confirmation dialog that exposes RestrictionURL, read from resources at construction,
 * and an ExecJumpCommand that opens a given URL.
 */
using Obtato.MessageCenter.Client.Properties;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
  public class DialogConfirmWindowViewModel : ViewModelBase
  {
    public DialogConfirmWindowViewModel()
    {
      this.ExecJumpCommand = new DelegateCommand<string>(this.ExecJump);
      this.RestrictionURL = Obtato.CommonApp.CCProxy.Communication.Properties.Resources.OLRenkeiRestrictionURL;
    }

    #region Commands
    /// <summary>
    /// URLを開くコマンド
    /// </summary>
    public DelegateCommand<string> ExecJumpCommand { get; private set; }
    #endregion

    /// <summary>
    /// 指定URLのページを表示する
    /// </summary>
    /// <param name="url"></param>
    private void ExecJump(string url)
    {        
      // Passes the URL, two fixed numeric arguments and a resource string to
      // ShowWebUtility.ShowWeb.
      ShowWebUtility.ShowWeb(url, 61405, 2003, Resources.L61405_2003);
    }

    /// <summary>
    /// 入力制限解除の情報ページへのURL
    /// </summary>
    public string RestrictionURL { get; private set; }
  }
}
