/*
 * Keeps a product's licensing state: whether its license is activated, its user registered and the
 * product registered. From these it derives which step is still needed, in the fixed order
 * activation, then user registration, then product registration. The three first-time completion
 * flags raise PropertyChanged when set, so a bound view can react; the other properties raise
 * nothing.
 */
using Obtato.CommonApp.CCProxy.Communication;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client
{
  internal class ProductLicenseInfo :
    System.ComponentModel.INotifyPropertyChanged
  {
    private bool isLiscenseActivationDone;
    private bool isUserRegistrationDone;
    private bool isProductRegistrationDone;
    public LauncherInfo Info { get; set; }
    public int Code { get; set; }
    public int LicensedCode { get; set; }
    public string ProductName { get; set; }
    public bool IsLicenseActivated { get; set; }
    public bool IsUserRegistered { get; set; }
    public bool IsProductRegistered { get; set; }

    public bool IsNeedLicenseActivation => !IsLicenseActivated;
    /// <summary>
    /// True only after activation. For example, activated but not user-registered gives true, while
    /// not activated gives false here and true for IsNeedLicenseActivation.
    /// </summary>
    public bool IsNeedUserRegistration => IsLicenseActivated && !IsUserRegistered;

    public bool IsNeedProductRegistration
    {
      get
      {
        // Not being logged in, read from the shared AppModel singleton on each get, suppresses the
        // product step whatever the three flags say.
        if (!Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton.IsLoggedIn)
        {
          return false;
        }
        return IsLicenseActivated && IsUserRegistered && !IsProductRegistered;
      }
    }

    /// <summary>
    /// 初回ライセンス認証完了
    /// </summary>
    public bool IsLicenseActivationDone
    {
      get
      {
        return isLiscenseActivationDone;
      }
      set
      {
        // Raises the event on every set, even when the value is unchanged.
        isLiscenseActivationDone = value;
        OnPropertyChanged("IsLicenseActivationDone");
      }
    }
    /// <summary>
    /// 初回ユーザー登録完了
    /// </summary>
    public bool IsUserRegistrationDone
    {
      get
      {
        return isUserRegistrationDone;
      }
      set
      {
        isUserRegistrationDone = value;
        OnPropertyChanged("IsUserRegistrationDone");
      }
    }
    /// <summary>
    /// 初回商材登録完了
    /// </summary>
    public bool IsProductRegistrationDone
    {
      get
      {
        return isProductRegistrationDone;
      }
      set
      {
        isProductRegistrationDone = value;
        OnPropertyChanged("IsProductRegistrationDone");
      }
    }

    private void OnPropertyChanged(string propertyName)
    {
      // Does nothing when no handler is attached.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  }
}
