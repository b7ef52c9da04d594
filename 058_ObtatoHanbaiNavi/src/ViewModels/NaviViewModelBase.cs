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
    }
}
