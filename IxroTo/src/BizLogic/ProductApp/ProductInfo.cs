using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.ModuleDef;
using Obtato.IxroTo.BizLogic.Registration;

namespace Obtato.IxroTo.BizLogic.ProductApp
{
    /// <summary>
    /// 導入済みの製品です。実行ファイルのパスで指定し、定義は <see cref="ModuleDefInfo"/>、
    /// 登録と認証の状態は製品ごとの管理ファイルにあります。
    /// </summary>
    public class ProductInfo
    {
        private const string LicenseFileName = "License.xml";
        private const string AccountFileName = "Account.xml";
        private const string InheritedFileName = "Inherited.xml";

        private readonly string licenseDirectory;

        /// <param name="modulePath">製品の実行ファイルのパス</param>
        public ProductInfo(string modulePath)
        {
            this.ModulePath = modulePath;
            this.ModuleDefInfo = ModuleDefInfo.Load(modulePath);
            this.licenseDirectory = AppDataPath.Get(Path.Combine("License", this.ModuleDefInfo.ID));
        }

        /// <summary>製品の実行ファイルのパス</summary>
        public string ModulePath { get; private set; }

        public ModuleDefInfo ModuleDefInfo { get; private set; }

        /// <summary>お客様番号の情報 (未登録なら null)</summary>
        public AccountInfo AccountInfo
        {
            get
            {
                string path = Path.Combine(this.licenseDirectory, AccountFileName);
                return LicenseInfoFile.Guard(() => File.Exists(path) ? LicenseInfoFile.Deserialize<AccountInfo>(path) : null);
            }
        }

        /// <summary>前の版から引き継いだ認証情報 (なければ null)</summary>
        public InheritedInfo InheritedInfo
        {
            get
            {
                string path = Path.Combine(this.licenseDirectory, InheritedFileName);
                return File.Exists(path) ? new InheritedInfo(path) : null;
            }
        }

        private string LicenseFilePath
        {
            get { return Path.Combine(this.licenseDirectory, LicenseFileName); }
        }

        /// <summary>製品名 (実行ファイルのバージョン情報の製品名)</summary>
        public string Caption
        {
            get { return FileVersionInfo.GetVersionInfo(this.ModulePath).ProductName; }
        }

        /// <summary>製品の定義を読み直します。登録と認証の状態は問い合わせのたびに管理ファイルから読みます。</summary>
        public void Reload()
        {
            this.ModuleDefInfo = ModuleDefInfo.Load(this.ModulePath);
        }

        /// <summary>製品の使用を始める前に、登録と認証の管理ファイルがあることを確かめます。なければ作ります。</summary>
        public void StartupProduct()
        {
            bool isCreated;
            StartupProduct(out isCreated);
        }

        /// <param name="isCreateActivationInfo">管理ファイルをここで作ったとき true (まだ認証されたことがない)</param>
        public void StartupProduct(out bool isCreateActivationInfo)
        {
            isCreateActivationInfo = !File.Exists(this.LicenseFilePath);
            if (isCreateActivationInfo)
            {
                new LicenseInfoFile().Write(this.LicenseFilePath);
            }
        }

        /// <summary>ライセンスの契約期間の状態を返します。</summary>
        public AgreementTermInfo GetAgreementTermInfo()
        {
            var license = ReadLicense();
            return AgreementTermInfo.Create(license.IsActivated, license.ContractStartDate, license.ContractEndDate, license.LicenseState, DateTime.Today);
        }

        /// <summary>実行ファイルのファイルバージョンを返します。</summary>
        public Version GetProductFileVersion()
        {
            return new Version(FileVersionInfo.GetVersionInfo(this.ModulePath).FileVersion);
        }

        /// <summary>登録番号のグレード (未登録なら既定のグレード) の定義を返します。</summary>
        public GradeDefInfo GetCurrentGradeDefInfo()
        {
            var regNo = GetRegisteredObtatoRegNo();
            return regNo == null ? this.ModuleDefInfo.DefaultGrade : this.ModuleDefInfo.GetGradeDefInfoFromObtatoRegNo(regNo);
        }

        /// <summary>登録済みの登録番号を返します。未登録なら null です。</summary>
        public ObtatoRegNo GetRegisteredObtatoRegNo()
        {
            return ReadLicense().RegNo;
        }

        /// <summary>ライセンス認証の状態を返します。</summary>
        public ActivateStatus GetActivateStatus()
        {
            if (!File.Exists(this.ModulePath))
            {
                return ActivateStatus.Uninstalled;
            }
            var license = ReadLicense();
            if (license.RegNo == null)
            {
                return ActivateStatus.Unregisted;
            }
            if (!this.ModuleDefInfo.GetGradeDefInfoFromObtatoRegNo(license.RegNo).IsNeedActivation)
            {
                return ActivateStatus.Ready;
            }
            return license.IsActivated ? ActivateStatus.Activated : ActivateStatus.Unactivated;
        }

        /// <summary>
        /// サーバーにライセンスを問い合わせるための ID (登録番号とメジャーバージョン) を返します。未登録なら null です。
        /// </summary>
        public string CreateLicenseInfoID()
        {
            var regNo = GetRegisteredObtatoRegNo();
            return regNo == null ? null
                : string.Format(CultureInfo.InvariantCulture, "{0}-{1}", regNo, this.ModuleDefInfo.MajorVersion);
        }

        /// <summary>
        /// サーバーから得たライセンスの状態を反映します。認証されていなければ認証を解除します。
        /// 認証されている場合は、この PC で認証済みのときに限り契約期間と状態を更新します (ここで認証済みにはしません)。
        /// </summary>
        /// <param name="isUpdated">契約期間が変わったとき true</param>
        public void UpdateLicenseState(bool isActivated, DateTime? startDate, DateTime? endDate, int? licenseState, out bool isUpdated)
        {
            var license = ReadLicense();
            isUpdated = false;
            if (!isActivated)
            {
                if (license.IsActivated)
                {
                    license.ActivationNumber = null;
                    license.LicenseState = licenseState;
                    WriteLicense(license);
                }
                return;
            }
            if (!license.IsActivated)
            {
                return;
            }
            isUpdated = license.ContractStartDate != startDate || license.ContractEndDate != endDate;
            license.ContractStartDate = startDate;
            license.ContractEndDate = endDate;
            license.LicenseState = licenseState;
            WriteLicense(license);
        }

        /// <summary>ライセンス認証を解除します。</summary>
        public void Deactivate()
        {
            var license = ReadLicense();
            license.ActivationNumber = null;
            license.ContractStartDate = null;
            license.ContractEndDate = null;
            license.LicenseState = null;
            WriteLicense(license);
        }

        /// <summary>登録番号の登録を取り消します。</summary>
        public void UnregistObtatoRegNo()
        {
            var license = ReadLicense();
            license.RegNo = null;
            WriteLicense(license);
        }

        /// <summary>お客様番号の情報を消します。</summary>
        public void ClearSerialNoAndAccountInfo()
        {
            LicenseInfoFile.Guard(() => { File.Delete(Path.Combine(this.licenseDirectory, AccountFileName)); return true; });
        }

        internal LicenseInfoFile ReadLicense()
        {
            return LicenseInfoFile.Read(this.LicenseFilePath);
        }

        internal void WriteLicense(LicenseInfoFile license)
        {
            license.Write(this.LicenseFilePath);
        }

        internal void WriteAccount(AccountInfo account)
        {
            LicenseInfoFile.Guard(() => { LicenseInfoFile.Serialize(Path.Combine(this.licenseDirectory, AccountFileName), account); return true; });
        }

        internal bool HasAccountFile
        {
            get { return File.Exists(Path.Combine(this.licenseDirectory, AccountFileName)); }
        }
    }
}
