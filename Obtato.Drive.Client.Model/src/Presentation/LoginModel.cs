/*
 * Collects the authentication inputs and results of one login. Role, ID and user key all come from
 * the first registered result, with fallback values when there is none, and IsSuccess is true when
 * any result succeeded. ClearResult drops the results and proxy state but keeps the inputs, while
 * Clear drops both.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Client.Common;


namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ログインプレゼンテーションモデル
    /// </summary>
    public class LoginModel : PropertyChangedBase
    {
        /// <summary>
        /// 認証情報リストを取得します。
        /// </summary>
        public List<AuthInfoBaseModel> AuthInfoList { get; private set; }

        /// <summary>
        /// 認証情報リストを取得します。
        /// </summary>
        public List<AuthResultModel> AuthResultList { get; private set; }

        /// <summary>
        /// An empty result list gives false. A single successful result gives true even when other
        /// results failed.
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                foreach (var res in this.AuthResultList)
                {
                    if (res.IsSuccess)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// プロキシ情報を取得します
        /// </summary>
        public ProxyManager ProxyManager { get; private set; }

        /// <summary>
        /// 管理者権限かどうか
        /// </summary>
        public bool IsAdmin => RoleCode == "ADMIN";

        /// <summary>
        /// ロールコードを取得します
        /// </summary>
        public string RoleCode {
            get {
                // Only the first result's role counts. With no results the role is "NONE", so
                // IsAdmin, which compares against "ADMIN" case-sensitively, is false.
                if (AuthResultList.Any())
                    return AuthResultList[0].RoleCode;
                else
                    return "NONE";
            }
        }

        /// <summary>
        /// やよいIDを取得します
        /// </summary>
        public string ObtatoID {
            get
            {
                // With no results this returns an empty string rather than null.
                if (AuthResultList.Any())
                    return AuthResultList[0].Id;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// ユーザキーを取得します
        /// </summary>
        public long UserKey {
            get
            {
                // With no results this returns -1.
                if (AuthResultList.Any())
                    return AuthResultList[0].UserKey;
                else
                    return -1;
            }
        }

        /// <summary>
        /// ログイン情報を作Vします。
        /// </summary>
        public LoginModel()
        {
            // The lists and the proxy manager are created once and are only emptied afterward,
            // never replaced, so callers can hold references to them.
            this.AuthInfoList = new List<AuthInfoBaseModel>();
            this.AuthResultList = new List<AuthResultModel>();
            this.ProxyManager = new ProxyManager();
        }

        /// <summary>
        /// 認証情報を登hします。
        /// </summary>
        public void RegistAuthInfo(AuthInfoBaseModel info)
        {
            this.AuthInfoList.Add(info);
        }

        /// <summary>
        /// 認証情報（結果）を登hします。
        /// </summary>
        public void RegistAuthResult(AuthResultModel info)
        {
            this.AuthResultList.Add(info);
        }


        /// <summary>
        /// 結果情報の消去
        /// </summary>
        public void ClearResult()
        {
            // Registered AuthInfoList entries survive this call. Only the results and the proxy
            // state are reset.
            this.AuthResultList.Clear();
            ProxyManager.Clear();
        }

        /// <summary>
        /// 情報をクリアします。
        /// </summary>
        public void Clear()
        {
            this.AuthInfoList.Clear();
            this.AuthResultList.Clear();
            ProxyManager.Clear();
        }
    }
}
