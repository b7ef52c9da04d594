/*
 * Describes a program that can open a file type: display name, extension, registry key, executable
 * paths and open mode, plus activation state read through StartupProxy. Equality and hashing use
 * only RegKey, ignoring case, so instances with the same key count as duplicates in sets and
 * dictionaries. The icon is fetched synchronously from IconHolder using a name built from the
 * extension. Inizialize sets up the proxy and then reads the activation state, while
 * ResetActivateState can be called again later to refresh it.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Media;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.Drive.Client.Model.Presentation
{

    public class ProductInfoModel : PropertyChangedBase
    {
        private ImageSource _icon;
        /// <summary>
        /// アイコンを取得します。
        /// </summary>
        public ImageSource IconImage
        {
            get
            {
                // With an empty Extension, GetIconImage does nothing. Each read then returns null
                // and tries again.
                if (_icon == null)
                {
                    GetIconImage();
                }
                return _icon;
            }
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    NotifyPropertyChanged(() => IconImage);
                }
            }
        }

        private string _productName = "";
        /// <summary>
        /// 出力ファイル名を取得、O定します。
        /// </summary>
        public string ProductName
        {
            get => _productName;
            set
            {
                if (_productName != value)
                {
                    _productName = value;
                    NotifyPropertyChanged(() => ProductName);
                    // NoConvertProductName is built from ProductName, so both are raised together.
                    NotifyPropertyChanged(() => NoConvertProductName);
                }
            }
        }

        /// <summary>
        /// 現oファイル型で聞く用コメントを取得します
        /// </summary>
        public string NoConvertProductName => "「" + this.ProductName + "」のまま開く";

        /// <summary>
        /// 拡がhる旅するいΔ毪Α
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// レジストリのパスを取得します。
        /// </summary>
        public string RegKey { get; set; }

        /// <summary>
        /// 起婴亭氦飑蛐谐凡课荬胜毪Α
        /// </summary>
        public string OpenExePath { get; set; }

        /// <summary>
        /// インスト`ル先を取得します。
        /// </summary>
        public string InstalledPath { get; set; }

        public bool? CanMultipleStarts { get; set; }

        /// <summary>
        /// This holds the raw mode. The getter can report a different value.
        /// </summary>
        private IsConvert openMode;

        /// <summary>
        /// 起婴悉 Modeを取得、O定します。
        /// </summary>
        public IsConvert OpenMode
        {
            get
            {
                // Extension must not be null when this is read. For example, Extension ".KYR" with
                // NoConvert reports Cancel, while ".txt" with NoConvert reports NoConvert. The
                // stored value is never changed here.
                if (this.Extension.ToLower() == ".kyr" && this.openMode == IsConvert.NoConvert)
                    return IsConvert.Cancel;

                return openMode;
            }
            set
            {
                this.openMode = value;
            }
        }

        public ProductInfoModel()
        {
            // The string members start empty rather than null. ProductName is already "", so this
            // assignment raises no notification.
            this.ProductName = string.Empty;
            this.Extension = string.Empty;
            this.RegKey = string.Empty;
            this.OpenExePath = string.Empty;
            this.InstalledPath = string.Empty;
            this.OpenMode = IsConvert.Cancel;
            // The activation state starts as error grade and status, so IsActivated and IsKaikeiAE
            // are false until ResetActivateState succeeds.
            this.activateInfo = new ActivateInfo()
            {
                Grade = CustomProductGrade.ErrorGrade,
                Status = CustomActivateStatus.ErrorStatus
            };
        }


        /// <summary>
        /// アイコンを取得します。
        /// </summary>
        public void GetIconImage()
        {
            if (!string.IsNullOrEmpty(this.Extension))
            {
                // For example, Extension ".xlsx" looks up the icon for the file name "tmp.xlsx".
                // The result is assigned through the setter, which notifies bindings.
                IconImage = IconHolder.Instance.GetSync("tmp" + this.Extension, FileAttributeType.File, false, true);
            }
        }

        #region RegKey以外は見ない
        public override bool Equals(object obj)
        {
            if (!(obj is ProductInfoModel productInfoModel))
            {
                return false;
            }

            // For example, RegKeys "Software\A" and "SOFTWARE\a" are equal. Two null RegKeys are
            // also equal.
            if (string.Equals(this.RegKey, productInfoModel.RegKey, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash uses RegKey ignoring case, matching Equals. A null RegKey throws.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.RegKey);
        }
        #endregion


        public bool Inizialize(string path)
        {
            try
            {
                // Proxy setup must come before the activation read. Exceptions from either step
                // are swallowed and reported as false.
                StartupProxy.InitializeStartupProxy(path);

                return ResetActivateState();
            }
            catch
            {
                return false;
            }
        }

        public bool ResetActivateState()
        {
            try
            {
                // If GetActivateInfo throws, the previous activation state is kept and false is
                // returned. The enum casts copy the values without range checks.
                Obtato.YmActivateProxy.Managed.ActivateInfo info = StartupProxy.GetActivateInfo();

                this.activateInfo.Status = (CustomActivateStatus)info.Status;
                this.activateInfo.Grade = (CustomProductGrade)info.Grade;
                this.activateInfo.ProductId = (int)info.ProductID;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This is true only when the last successfully read grade is AE.
        /// </summary>
        public bool IsKaikeiAE => this.activateInfo.Grade == CustomProductGrade.AE;

        public bool IsActivated => this.activateInfo.Status == CustomActivateStatus.Activated;

        public CustomProductGrade ProductGrade => this.activateInfo.Grade;

        ActivateInfo activateInfo;
    }



    /// <summary>
    /// A mutable holder for activation state. ProductInfoModel keeps one instance and overwrites
    /// its fields in place on each successful read.
    /// </summary>
    internal class ActivateInfo
    {
        public int ProductId { get; set; }

        public CustomProductGrade Grade { get; set; }

        public int LicenseCount { get; set; }

        public CustomActivateStatus Status { get; set; }

        public string CustomerNumber { get; set; }

        public CustomProductGrade ProductGrade { get; set; }
    }
}
