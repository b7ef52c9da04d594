using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【売上】メニューのViewModel
    /// </summary>
    internal class UriageViewModel : NaviViewModelBase
    {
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
