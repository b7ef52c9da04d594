/*
 * Stores the parent window handle for the support-service panel. Each assignment also raises a
 * property-change notification through NaviViewModelBase so bound views refresh.
 */
namespace Obtato.Kyuyo.Navi.ViewModels
{
    using Obtato.CommonApp.Navi;
    using Obtato.CommonApp.Navi.ViewModels;
    using System;

    /// <summary>
    /// サポートサービスのViewModel
    /// </summary>
    internal class SupportServiceViewModel : NaviViewModelBase
    {
        /// <summary>
        /// 親ウィンドウのポインタ
        /// </summary>
        private IntPtr _parent;

        /// <summary>
        /// SupportServiceViewModelの新しいインスタンスを初期化する
        /// </summary>
        internal SupportServiceViewModel()
        {
        }
        /// <summary>
        /// 親ウィンドウのポインタ
        /// </summary>
        public IntPtr parentWnd
        {
            get { return this._parent; }
            set
            {
                this._parent = value;
                // The string must match the property name exactly, or bindings to parentWnd will
                // not update.
                this.NotifyPropertyChanged("parentWnd");
            }
        }
    }
}
