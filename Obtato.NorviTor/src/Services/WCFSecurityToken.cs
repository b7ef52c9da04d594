/*
 * Holds one GUID per process, which WCFClientFactory sends as a security header on every call. The
 * instance is created lazily on first use with a random GUID. SetToken replaces that GUID, and
 * later GetToken calls return the new value.
 */
using System;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// ワークフロークラスライブラリ内でセキュリティーIDの保管を行います
    /// </summary>
    public class WCFSecurityToken
    {
        private static WCFSecurityToken myself = null;
        private static object lockerObject = new Object();
        
        /// <summary>
        /// セキュリティーIDを取得または設定します
        /// </summary>
        private Guid token;

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private WCFSecurityToken()
        {
            this.token = Guid.NewGuid();
        }

        /// <summary>
        /// セキュリティーIDを保有したインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        private static WCFSecurityToken GetInstance()
        {
            // This is the fast path, with no locking. The null test is repeated inside the lock,
            // so two threads racing here still create only one instance.
            if (myself != null)
                return myself;

            lock (lockerObject)
            {
                if (myself == null)
                    myself = new WCFSecurityToken();
            }
            return myself;
        }

        /// <summary>
        /// 保有されてるセキュリティーIDを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            // Uses the GUID's default format: 32 hex digits in hyphen-separated groups.
            return GetInstance().token.ToString();
        }

        /// <summary>
        /// セキュリティーIDを設定する
        /// </summary>
        /// <param name="token"></param>
        public static void SetToken(string token)
        {
            // new Guid throws FormatException for text that is not a GUID and
            // ArgumentNullException for null. In both cases the stored GUID stays unchanged.
            GetInstance().token = new Guid(token);
        }
    }
}
