using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセストークン有効期限チェックビジネスインタフェースクラス
    /// </summary>
    public interface IAtExpireCheckBiz
    {
        /// <summary>
        /// 有効期限チェック実行
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>有効期限チェック結果</returns>
        AtExpireCheckBizResult Execute(AccessTokenInfo accessToken);

        /// <summary>
        /// アクセストークン有効期限切れチェック(通信を行わないC#側のみのチェック)
        /// </summary> 
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>true:有効期限が切れていない,false:有効期限が切れている</returns>
        bool ExpirationDate(AccessTokenInfo accessToken);

        /// <summary>
        /// 有効期限が2時間前かどうかチェック(通信を行わないC#側のみのチェック)
        /// </summary> 
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>true:有効期限が2時間以上ある,false:有効期限が2時間無い</returns>
        bool ExpirationDateTwohoursAgo(AccessTokenInfo accessToken);
    }
}
