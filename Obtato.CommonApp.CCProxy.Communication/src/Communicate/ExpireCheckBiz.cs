/*
 * Classifies a TokenInfo against the current UTC time into four cases. The access token is checked
 * first, and a valid one is split by whether at least two hours remain; only when it is invalid is
 * the refresh token checked. For example, an access token 90 minutes from expiry gives
 * AccessTokenBeforeExpired, and an expired access token with a valid refresh token gives
 * AccessTokenExpired.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// ExpireCheckBiz
    /// </summary>
    public class ExpireCheckBiz : IExpireCheckBiz
    {
        /// <summary>
        /// Check Expiration.
        /// </summary>
        /// <param name="tokenInfo">tokenInfo</param>
        /// <returns>ExpireCheckResultType.RefreshTokenExpired:Refresh Tokenの有効期限切れ<br/>
        /// ExpireCheckResultType.AccessTokenExpired:Access Tokenの有効期限切れ<br/>
        /// ExpireCheckResultType.AccessTokenWithInExpireDate:Access Tokenの有効期限まで2時間以上<br/>
        /// ExpireCheckResultType.AccessTokenBeforeExpired:Access Tokenの有効期限まで2時間未満</returns>
        public ExpireCheckResultType ExpirationDate(TokenInfo tokenInfo)
        {
            // One base time is used for every comparison, so both checks in a call judge against
            // the same instant.
            DateTime baseTime = this.GetBaseTime();

            // アクセストークン有効期限内
            if (this.ExpirationTokenDate(tokenInfo.AccessToken, tokenInfo.AccessTokenExpiresDateTime, baseTime))
            {
                // アクセストークン有効期限直近(2時間以内)でないか判定
                if (ExpirationDateTwohoursAgo(tokenInfo.AccessTokenExpiresDateTime, baseTime))
                {
                    return ExpireCheckResultType.AccessTokenWithInExpireDate;
                }
                else
                {
                    return ExpireCheckResultType.AccessTokenBeforeExpired;
                }
            }

            // リフレッシュトークン有効期限内
            if (this.ExpirationTokenDate(tokenInfo.RefreshToken, tokenInfo.RefreshTokenExpiresDateTime, baseTime))
            {
                return ExpireCheckResultType.AccessTokenExpired;
            }

            return ExpireCheckResultType.RefreshTokenExpired;
        }

        /// <summary>
        /// アクセストークン/リフレッシュトークンの有効期限
        /// </summary>
        /// <param name="token">対象トークン</param>
        /// <param name="expiresDatetime">トークン有効期限</param>
        /// <param name="baseTime">比較対象日付</param>
        /// <returns>有効期限内:True<br/>
        /// 有効期限切れ:False</returns>
        private bool ExpirationTokenDate(string token, DateTime expiresDatetime, DateTime baseTime)
        {
            // An empty or null token counts as expired whatever its date.
            return !string.IsNullOrEmpty(token) && this.ExpirationDate(expiresDatetime, baseTime);
        }

        /// <summary>
        /// 有効期限
        /// </summary>
        /// <param name="expiresDatetime">有効期限</param>
        /// <param name="baseTime">比較対象日付</param>
        /// <returns>有効期限内:true</returns>
        private bool ExpirationDate(DateTime expiresDatetime, DateTime baseTime)
        {
            // An expiry equal to the base time still counts as valid.
            return expiresDatetime >= baseTime;
        }

        /// <summary>
        /// 比較対象日付
        /// </summary>
        /// <returns>比較対象日付</returns>
        private DateTime GetBaseTime()
        {
            // DateTime comparison uses ticks and ignores Kind, so the stored expiry times have to
            // hold UTC values for this to match.
            return DateTime.UtcNow;
        }

        /// <summary>
        /// アクセストークン有効期限直近(2時間以内)でないか判定
        /// </summary>
        /// <param name="expiresDatetime">有効期限</param>
        /// <param name="baseTime">比較対象日付</param>
        /// <returns>trueの場合、有効期限まで2時間以上。それ以外はfalse</returns>
        private bool ExpirationDateTwohoursAgo(DateTime expiresDatetime, DateTime baseTime)
        {
            var expDate = expiresDatetime.Subtract(baseTime);
            // Exactly 2.0 hours left gives true; 1.99 hours gives false, which yields
            // AccessTokenBeforeExpired.
            return expDate.TotalHours >= 2.0;
        }
    }
}
