using System;
using System.Globalization;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;

namespace Obtato.IxroTo.BizLogic.Procedures
{
    /// <summary>
    /// ライセンス認証の手続き (インストール ID の作成と、サーバーが返した認証番号の保存) です。
    /// </summary>
    public class LicenseActivation
    {
        private readonly ClientInfo client;
        private readonly ProductInfo product;

        public LicenseActivation(ClientInfo client, ProductInfo product)
        {
            this.client = client;
            this.product = product;
        }

        /// <summary>
        /// この PC の製品を表すインストール ID (登録番号、メジャーバージョン、ComID) を作ります。
        /// 登録番号が登録されていなければ作れません。
        /// </summary>
        /// <param name="withComID">ComID を含めるかどうか</param>
        public string CreateInstallID(bool withComID)
        {
            return InstallID.Create(this.client, this.product, withComID);
        }

        /// <summary>サーバーが返した認証番号を保存して認証済みにします。</summary>
        /// <param name="isOnline">オンライン認証かどうか (認証番号は同じく保存します)</param>
        public void ApplyActivationNo(bool isOnline, string activationNumber)
        {
            if (string.IsNullOrEmpty(activationNumber))
            {
                throw new ArgumentException("認証番号がありません。", "activationNumber");
            }
            var license = this.product.ReadLicense();
            if (license.RegNo == null)
            {
                throw new InvalidOperationException("製品登録番号が登録されていません。");
            }
            license.ActivationNumber = activationNumber;
            this.product.WriteLicense(license);
        }
    }

    /// <summary>
    /// ライセンス認証解除の手続きです。
    /// </summary>
    public class LicenseDeactivation
    {
        private readonly ClientInfo client;
        private readonly ProductInfo product;

        public LicenseDeactivation(ClientInfo client, ProductInfo product)
        {
            this.client = client;
            this.product = product;
        }

        /// <summary>解除する認証を表す ID (インストール ID と同じ形) を作ります。</summary>
        public string CreateLicenseID(bool withComID)
        {
            return InstallID.Create(this.client, this.product, withComID);
        }

        /// <summary>サーバーが返した解除番号を受けて認証を解除します。</summary>
        public void ApplyDeactivationNo(string deactivationNumber)
        {
            if (string.IsNullOrEmpty(deactivationNumber))
            {
                throw new ArgumentException("解除番号がありません。", "deactivationNumber");
            }
            this.product.Deactivate();
        }
    }

    internal static class InstallID
    {
        public static string Create(ClientInfo client, ProductInfo product, bool withComID)
        {
            ObtatoRegNo regNo = product.GetRegisteredObtatoRegNo();
            if (regNo == null)
            {
                throw new InvalidOperationException("製品登録番号が登録されていません。");
            }
            string id = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", regNo, product.ModuleDefInfo.MajorVersion);
            if (withComID && client.ComIDFile != null)
            {
                id += "-" + client.ComIDFile.ComID.Number.ToString("x5", CultureInfo.InvariantCulture);
            }
            return id;
        }
    }

    /// <summary>
    /// お客様番号の登録です。
    /// </summary>
    public static class UserRegistration
    {
        /// <summary>お客様番号の情報がすでに保存されているかどうかを返します。</summary>
        public static bool IsAccountInfoFileExists(ProductInfo product)
        {
            return product.HasAccountFile;
        }

        /// <summary>サーバーから得たお客様番号を保存します。</summary>
        public static void RegistAccountNo(ProductInfo product, uint accountNumber)
        {
            var account = product.AccountInfo ?? new AccountInfo();
            account.Number = accountNumber;
            product.WriteAccount(account);
        }
    }

    /// <summary>
    /// 製品登録番号の保存です。
    /// </summary>
    public static class RegistNumbers
    {
        /// <summary>復号済みの登録番号を製品に登録します。前の認証は解除します。</summary>
        public static void WriteObtatoRegNo(ProductInfo product, ObtatoRegNo obtatoRegNo)
        {
            var license = product.ReadLicense();
            license.RegNo = obtatoRegNo;
            license.ActivationNumber = null;
            product.WriteLicense(license);
        }
    }
}
