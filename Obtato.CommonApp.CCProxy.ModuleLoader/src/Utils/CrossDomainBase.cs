/*
 * Gives objects that are reached across AppDomains a lease that never expires, so that proxies
 * created for them keep working after the default lease time.
 */
using System.Security.Permissions;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// Derived classes inherit the infinite lease by doing nothing further.
    /// </summary>
    public class CrossDomainBase : System.MarshalByRefObject
    {
        /// <summary>
        /// 例外が発生するため領域跨ぎ時にオーバーライドで対応する
        /// </summary>
        /// <remarks>
        /// System.AppDomain.CreateInstanceAndUnwrap で生成した MarshalByRefObject はリースマネージャにより管理され、
        /// 既定のリース期間を過ぎると解放されるため、以降の呼出しで例外となる。
        /// 解決方法としては、null を返却してリースを無期限とする
        /// [参考]リースについて
        ///    https://msdn.microsoft.com/ja-jp/library/bb310545(v=vs.110).aspx
        /// [参考]以下ディスカッションで触れられている方法
        ///     http://www.atmarkit.co.jp/fdotnet/dotnettips/814lifetimeservice/lifetimeservice.html
        ///    https://stackoverflow.com/questions/5461625/in-appdomain-do-not-expire
        /// </remarks>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // With no lease, the lease manager never disconnects the object, so it stays reachable
            // until its AppDomain is unloaded.
            return null;
        }
    }
}
