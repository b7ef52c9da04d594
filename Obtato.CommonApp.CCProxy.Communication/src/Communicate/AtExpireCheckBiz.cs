using System;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセストークン有効期限チェックビジネスクラス
    /// </summary>
    public class AtExpireCheckBiz : IAtExpireCheckBiz
    {
        /// <summary>
        /// 有効期限チェック
        /// </summary>
        IAtExpireCheck expire;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AtExpireCheckBiz()
        {
            expire = new WebHttp.AtExpireCheck();
        }

        /// <summary>
        /// 有効期限チェック
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>有効期限チェック結果</returns>
        public AtExpireCheckBizResult Execute(AccessTokenInfo accessToken)
        {
            try
            {
                AccessTokenExpireResponseDto result = expire.Execute(accessToken.AccessToken);
                return new AtExpireCheckBizResult()
                {
                    TokenExpire = result.Response,
                    Status = true,
                    ErrorType = UniIDAuthErrorType.UnKnown
                };
            }
            catch (CDWebException ex)
            {
                // The error type comes from the web exception, so the log and the caller see the
                // same category.
                UniIDAuthErrorType errorType = WebApiErrorUtil.GetUniIDAuthErrorType(ex);
                MPLogger.Error(80000, 11,
                    string.Format("アクセストークン有効期限チェックエラー({0})", errorType.ToString()), ex);

                // Failures report Result 1 and ExpiresIn -1, so callers can tell this apart from a
                // real server answer. Status false marks that no server result was obtained.
                return new AtExpireCheckBizResult()
                {
                    TokenExpire = new TokenExpire() { Result = 1, ExpiresIn = -1 },
                    Status =  false,
                    ErrorType = errorType
                };
            }
            catch (Exception ex)
            {
                MPLogger.Error(80000, 11,
                    "アクセストークン有効期限チェックエラー",ex);

                return new AtExpireCheckBizResult() 
                { 
                    TokenExpire = new TokenExpire() { Result = 1, ExpiresIn = -1 }, 
                    Status = false,
                    ErrorType = UniIDAuthErrorType.UnKnown
                };
            }
        }

        /// <summary>
        /// アクセストークン有効期限切れチェック(通信を行わないC#側のみのチェック)
        /// </summary> 
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>true:有効期限が切れていない,false:有効期限が切れている</returns>
        public bool ExpirationDate(AccessTokenInfo accessToken)
        {
            // Only the locally stamped expiry is checked here; no request is made. A token cleared
            // with ExpiresIn 0 fails this test straight away.
            if (accessToken.ExpireDateTime > System.DateTime.Now)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 有効期限が2時間前かどうかチェック(通信を行わないC#側のみのチェック)
        /// </summary> 
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>true:有効期限が2時間以上ある,false:有効期限が2時間無い</returns>
        public bool ExpirationDateTwohoursAgo(AccessTokenInfo accessToken)
        {
            // The remaining time is negative once the token has expired, so an expired token also
            // returns false.
            TimeSpan ts = accessToken.ExpireDateTime.Subtract(System.DateTime.Now);
           
            // The limit is inclusive. Exactly 2.0 hours left returns true; 1 hour 59 minutes
            // returns false.
            if (ts.TotalHours >= 2)
            {
                return true;
            }
            return false;
        }
    }
}
