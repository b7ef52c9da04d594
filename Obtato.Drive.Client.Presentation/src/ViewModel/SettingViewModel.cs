using System;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 設定画面のビューモデル(キャッシュの保存設定、ネットワーク接続設定)
    /// </summary>
    public class SettingViewModel : ViewModelBase
    {
        private bool _isCacheSaveEnabled;

        private int _cacheSaveDays;

        public SettingViewModel()
        {
            var settings = YDSettings.LoadFile();
            var save = settings.Cache?.SaveSetting ?? new YDSettings.Save();
            this._isCacheSaveEnabled = save.IsEnabled;
            this._cacheSaveDays = save.Days;

            this.OKCommand = new DelegateCommand(this.Save, () => this.CacheSaveDays > 0);
            this.CancelCommand = new DelegateCommand(() => this.OnCloseView());
            this.NetworkSettingCommand = new ShowNetworkSetting();
        }

        /// <summary> 画面を閉じる </summary>
        public event EventHandler CloseView;

        /// <summary> 期限を過ぎたキャッシュを消すか </summary>
        public bool IsCacheSaveEnabled
        {
            get { return this._isCacheSaveEnabled; }
            set
            {
                this._isCacheSaveEnabled = value;
                this.NotifyPropertyChanged(() => this.IsCacheSaveEnabled);
            }
        }

        /// <summary> キャッシュを残す日数 </summary>
        public int CacheSaveDays
        {
            get { return this._cacheSaveDays; }
            set
            {
                this._cacheSaveDays = value;
                this.NotifyPropertyChanged(() => this.CacheSaveDays);
            }
        }

        /// <summary> 保存して閉じる </summary>
        public DelegateCommand OKCommand { get; private set; }

        /// <summary> 保存せずに閉じる </summary>
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary> ネットワーク接続設定を開く </summary>
        public ShowNetworkSetting NetworkSettingCommand { get; private set; }

        private void Save()
        {
            var settings = YDSettings.LoadFile();
            settings.SetCacheSettings(this.IsCacheSaveEnabled, this.CacheSaveDays);
            settings.SaveFile();
            this.OnCloseView();
        }

        private void OnCloseView()
        {
            this.CloseView?.Invoke(this, EventArgs.Empty);
        }

        protected override void Initialize()
        {
        }
    }
}
