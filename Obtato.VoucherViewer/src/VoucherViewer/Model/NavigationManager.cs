/*
 * Provides a shared NavigationManager instance through SharedManager, created lazily; the class
 * itself holds no state or members beyond that.
 */
namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// 広範囲な画面遷移管理クラス
    /// widnow間/ユーザコントロール間/ページ間を含む
    /// </summary>
    public class NavigationManager
    {
        static NavigationManager _manager;
        public static NavigationManager SharedManager
        {
            get
            {
                // Created on the first access and returned unchanged afterwards.
                if (_manager == null)
                    _manager = new NavigationManager();
                return _manager;
            }
        }

        public NavigationManager()
        {
        }
    }
}
