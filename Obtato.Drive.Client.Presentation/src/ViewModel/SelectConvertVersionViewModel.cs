using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity.Configuration;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 変換確認画面のビューモデル
    /// 関連付けされた製品の版と、変換して開ける版を調べ、変換するか(どの版で開くか)を選ばせる。
    /// </summary>
    public class SelectConvertVersionViewModel : ViewModelBase
    {
        private ProductInfoModel _selectedVersion;

        /// <summary>
        /// 版の情報を調べる
        /// </summary>
        /// <param name="targetFile">開くファイル</param>
        /// <param name="associationFile">関連付けされた実行ファイル</param>
        /// <param name="setting">ファイル起動設定</param>
        public SelectConvertVersionViewModel(FileInfoBaseModel targetFile, string associationFile, OpenExeSettingsItem setting)
        {
            var convertVersion = new ConvertVersion(targetFile.FileName, associationFile, setting);
            this.FileName = targetFile.FileName;
            this.CurrentVersion = convertVersion.GetAssociationProductInfo();
            this.ConvertVersions = convertVersion.GetConvertProductInfo().ToList();
            this.OpenVersion = this.CurrentVersion;
            this._selectedVersion = this.ConvertVersions.FirstOrDefault();

            // 変換先がなければ確認しない
            if (this.ConvertVersions.Count == 0)
            {
                this.ConvertType = ConvertType.NoVersion;
            }
            else
            {
                this.ConvertType = (this.CurrentVersion != null ? ConvertType.Current : ConvertType.NoCurrent)
                    | (this.ConvertVersions.Count > 1 ? ConvertType.MultiVersion : ConvertType.SingleVersion);
            }

            this.ConvertCommand = new DelegateCommand<Window>(this.Convert, n => this.SelectedVersion != null);
            this.NoConvertCommand = new DelegateCommand<Window>(this.NoConvert, n => this.CurrentVersion != null);
            this.CancelCommand = new DelegateCommand<Window>(this.Cancel);
        }

        /// <summary> 開くファイルの名前 </summary>
        public string FileName { get; private set; }

        /// <summary> 画面の型 </summary>
        public ConvertType ConvertType { get; private set; }

        /// <summary> 関連付けされた製品の版(なければnull) </summary>
        public ProductInfoModel CurrentVersion { get; private set; }

        /// <summary> 変換して開ける版(新しい順) </summary>
        public IList<ProductInfoModel> ConvertVersions { get; private set; }

        /// <summary> 変換先に選んだ版 </summary>
        public ProductInfoModel SelectedVersion
        {
            get { return this._selectedVersion; }
            set
            {
                this._selectedVersion = value;
                this.NotifyPropertyChanged(() => this.SelectedVersion);
            }
        }

        /// <summary> 開く版(起動方法は OpenMode) </summary>
        public ProductInfoModel OpenVersion { get; private set; }

        /// <summary> 選んだ結果 </summary>
        public IsConvert Result { get; private set; } = IsConvert.Cancel;

        /// <summary> ボタンで閉じたらtrue(×で閉じたらnull) </summary>
        public bool? DialogResult { get; private set; }

        /// <summary> 変換して開く </summary>
        public DelegateCommand<Window> ConvertCommand { get; private set; }

        /// <summary> 変換せずに開く </summary>
        public DelegateCommand<Window> NoConvertCommand { get; private set; }

        /// <summary> 開くのをやめる </summary>
        public DelegateCommand<Window> CancelCommand { get; private set; }

        private void Convert(Window view)
        {
            this.SelectedVersion.OpenMode = IsConvert.Convert;
            this.OpenVersion = this.SelectedVersion;
            this.Close(view, IsConvert.Convert);
        }

        private void NoConvert(Window view)
        {
            this.CurrentVersion.OpenMode = IsConvert.NoConvert;
            this.OpenVersion = this.CurrentVersion;
            this.Close(view, IsConvert.NoConvert);
        }

        private void Cancel(Window view)
        {
            this.Close(view, IsConvert.Cancel);
        }

        private void Close(Window view, IsConvert result)
        {
            this.Result = result;
            this.DialogResult = true;
            view?.Close();
        }

        protected override void Initialize()
        {
        }
    }
}
