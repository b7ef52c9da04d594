using System;

namespace Obtato.Kyuyo.Navi.ViewModels {
    /// <summary>
    /// 【年調】メニュー
    /// </summary>
    internal class NenchoViewModel : NaviViewModelBase {
        /// <summary>
        /// 親ウィンドウハンドル
        /// </summary>
        private IntPtr _parent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal NenchoViewModel() { }

        /// <summary>
        /// 親ウィンドウハンドル
        /// </summary>
        public IntPtr parentWnd {
            get { return this._parent; }
            set {
                // The change notice is raised on every set, even when the handle is unchanged, so
                // bound views always refresh.
                this._parent = value;
                this.NotifyPropertyChanged("parentWnd");
            }
        }
    }
}
