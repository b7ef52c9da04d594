using System;

namespace Obtato.Hanbai.Navi.ViewModels
{
    /// <summary>
    /// 【導入】メニューのViewModel
    /// </summary>
    internal class DonyuViewModel : NaviViewModelBase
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
