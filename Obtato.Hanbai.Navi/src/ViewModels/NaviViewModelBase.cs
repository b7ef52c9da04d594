using System;
using System.ComponentModel;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// ナビゲーションのユーザーコントロール用ViewModelの基底クラス(INotifyPropertyChanged)
    /// </summary>
    internal class NaviViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更を通知する
        /// </summary>
        internal void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// 親ウィンドウハンドル
        /// </summary>
        private IntPtr _parent;

        /// <summary>
        /// 親ウィンドウハンドル（メニュークリック時の送信先）
        /// </summary>
        public IntPtr parentWnd
        {
            get { return this._parent; }
            set
            {
                this._parent = value;
                this.NotifyPropertyChanged(nameof(parentWnd));
            }
        }
    }
}
