using System.ComponentModel;

namespace Obtato.Kyuyo.Navi.ViewModels {
    /// <summary>
    /// ナビゲーション位置のユーザーコントローラーViewModel(INotifyPropertyChanged)屋台骨クラス
    /// </summary>
    /// <remarks>
    /// 変更通知を行う
    /// </remarks>
    internal class NaviViewModelBase : INotifyPropertyChanged {
        /// <summary>
        /// 変更を通知するプロパティ変更のイベントハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// すべてのViewModelのコンストラクタ
        /// </summary>
        public NaviViewModelBase() { }

        /// <summary>
        /// 動作　メッセージを送信
        /// </summary>
        internal void NotifyPropertyChanged(string info) {
            // PropertyChanged is null when nothing has subscribed; raising it without this check
            // would throw NullReferenceException.
            if (this.PropertyChanged != null) {
                // The sender is always this view model; info must match the property name exactly
                // for bindings to update.
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
