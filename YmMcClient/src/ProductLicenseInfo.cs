/*
 * Holds one product's license and registration state and derives which registration step is still
 * needed, in the order activation, user registration, then product registration. The three "Done"
 * flags raise PropertyChanged whenever they are set, even to the same value, so bound views can
 * react. The other properties raise no notification.
 */
using System.ComponentModel;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.MessageCenter.Client
{
    internal class ProductLicenseInfo : INotifyPropertyChanged
    {
        public LauncherInfo Info { get; set; }

        /// <summary>
        /// ユーザのコード
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// ライセンスのコード
        /// </summary>
        public int LicensedCode { get; set; }

        /// <summary>
        /// プロダクト名
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 認証ができているかどうか
        /// </summary>
        public bool IsLicenseActivated { get; set; }

        /// <summary>
        /// ユーザー登録ができているかどうか
        /// </summary>
        public bool IsUserRegistered { get; set; }

        /// <summary>
        /// 製品登録が完了しているかどうか
        /// </summary>
        public bool IsProductRegistered { get; set; }

        public bool IsNeedLicenseActivation
        {
            get { return !IsLicenseActivated; }
        }

        /// <summary>
        /// Reported only once activation is complete, so at most one earlier step is flagged at a
        /// time.
        /// </summary>
        public bool IsNeedUserRegistration
        {
            get { return IsLicenseActivated && !IsUserRegistered; }
        }

        public bool IsNeedProductRegistration
        {
            get
            {
                // When the application is not logged in, product registration is never reported as
                // needed.
                if (!AppModel.Singleton.IsLoggedIn)
                {
                    return false;
                }

                return IsLicenseActivated && IsUserRegistered && !IsProductRegistered;
            }
        }

        private bool isLiscenseActivationDone = false;
        public bool IsLicenseActivationDone
        {
            get
            {
                return isLiscenseActivationDone;
            }
            // Notifies on every assignment, with no check for an unchanged value.
            set
            {
                isLiscenseActivationDone = value;
                OnPropertyChanged("IsLicenseActivationDone");
            }
        }

        private bool isUserRegistrationDone = false;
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

        private bool isProductRegistrationDone = false;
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

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
