using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.ProductInfoHelper
{
    /// <summary>
    /// インストールされた製品 1 本の登録・認証の状態
    /// </summary>
    public interface IProductInfoHepler
    {
        /// <summary>登録されたグレードの製品ID (分からなければ 0)</summary>
        int ProductId { get; }

        CustomProductGrade ProductGrade { get; }

        /// <summary>お客様番号 (未登録なら "-1")</summary>
        string CustomerNumber { get; }

        /// <summary>ライセンス認証済み (または認証が不要) か</summary>
        bool IsActivated { get; }

        /// <summary>製品登録番号が登録されているか</summary>
        bool IsUserRegistered { get; }

        /// <summary>会計の Advanced Edition か</summary>
        bool IsKaikeiAE { get; }

        /// <summary>製品のバージョン情報を表示します。</summary>
        void ShowVersionInfo(Window owner);
    }

    /// <summary>
    /// 製品の実行ファイルから、その製品の登録・認証の状態を読みます (登録・認証は製品の管理ファイルにあります)。
    /// 通信部品 (CCProxy) はこの型を名前で探して使います。
    /// </summary>
    public class PloductInfoHelperImpl : IProductInfoHepler
    {
        private string exePath;

        public PloductInfoHelperImpl()
        {
            this.CustomerNumber = "-1";
            this.ProductGrade = CustomProductGrade.ErrorGrade;
        }

        public int ProductId { get; private set; }
        public CustomProductGrade ProductGrade { get; private set; }
        public string CustomerNumber { get; private set; }
        public bool IsActivated { get; private set; }
        public bool IsUserRegistered { get; private set; }
        public bool IsKaikeiAE { get; private set; }

        /// <summary>
        /// 製品の実行ファイルのパスで状態を読み込みます。読めない製品は未登録・未認証として扱います。
        /// </summary>
        public void Inizialize(string productExePath)
        {
            this.exePath = productExePath;
            try
            {
                var product = new ProductInfo(productExePath);
                var grade = product.GetCurrentGradeDefInfo();
                this.ProductId = grade == null ? 0 : (int)grade.ProductID;
                this.ProductGrade = grade == null ? CustomProductGrade.ErrorGrade : ToCustomGrade(grade.ID);
                var status = product.GetActivateStatus();
                this.IsActivated = status == ActivateStatus.Activated || status == ActivateStatus.Ready;
                this.IsUserRegistered = product.GetRegisteredObtatoRegNo() != null;
                var account = product.AccountInfo;
                this.CustomerNumber = account != null && account.Number.HasValue
                    ? account.Number.Value.ToString(CultureInfo.InvariantCulture)
                    : "-1";
                this.IsKaikeiAE = product.ModuleDefInfo.Product == Products.Kaikei && this.ProductGrade == CustomProductGrade.AE;
            }
            catch (Exception ex)
            {
                Log.Logger.Instance.Warn(new Log.MaintenanceCode(61411, 1000), "製品の情報を読めませんでした。" + productExePath, ex);
            }
        }

        /// <summary>製品名とファイルバージョンを表示します。</summary>
        public void ShowVersionInfo(Window owner)
        {
            var version = FileVersionInfo.GetVersionInfo(this.exePath);
            var text = string.Format(CultureInfo.CurrentCulture, "{0}\nVersion {1}", version.ProductName, version.FileVersion);
            if (owner != null)
            {
                MessageBox.Show(owner, text, Properties.Resources.AppCaption);
            }
            else
            {
                MessageBox.Show(text, Properties.Resources.AppCaption);
            }
        }

        private static CustomProductGrade ToCustomGrade(Grades grade)
        {
            switch (grade)
            {
                case Grades.Standard:
                    return CustomProductGrade.Std;
                case Grades.Professional:
                    return CustomProductGrade.Pro;
                case Grades.Network:
                    return CustomProductGrade.NW;
                default:
                    return CustomProductGrade.ErrorGrade;
            }
        }
    }

    /// <summary>
    /// インストールされた製品の一覧。通信部品 (CCProxy) はこの型を名前で探して使います。
    /// </summary>
    public class ProductListHelperImpl
    {
        private const string UniqueUserIdFile = "UniqueUserID.txt";

        /// <summary>ランチャーに登録された製品の実行ファイルのパス</summary>
        public string[] Initialize()
        {
            var launchers = LauncherInfo15.LoadFromRegistry() ?? Enumerable.Empty<LauncherInfo>();
            return launchers.Select(l => l.ProductPath).Where(p => !string.IsNullOrEmpty(p)).ToArray();
        }

        /// <summary>
        /// この PC の利用者を表す ID。初めて聞かれたときに作り、マイポータルのフォルダに保存します。
        /// </summary>
        public string GetUniqueUserID()
        {
            var path = Files.SettingFile.PathOf(UniqueUserIdFile);
            if (File.Exists(path))
            {
                var saved = File.ReadAllText(path).Trim();
                if (saved.Length > 0)
                {
                    return saved;
                }
            }
            var id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Files.SettingFile.Folder);
            File.WriteAllText(path, id);
            return id;
        }
    }
}

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// 製品のグレード (お客様の契約区分)
    /// </summary>
    public enum CustomProductGrade
    {
        ErrorGrade = -1,
        Hiragana = 0,
        Std = 1,
        Pro = 2,
        Pro2U = 3,
        Pro5U = 4,
        NW = 5,
        AE = 6,
    }
}
