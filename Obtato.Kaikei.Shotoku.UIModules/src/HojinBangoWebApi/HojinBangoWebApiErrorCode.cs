/*
 * HojinJoho.ErrorCode values: NoError and E0000 both mean 0 (success), 3000–3002 and 3999 are
 * request failures, 3400–3504 are HTTP status plus 3000, 4000 is not found or closed, and 4999 is
 * an unreadable reply.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    /// <summary>
    /// 法人番号WebAPIエラーコード
    /// </summary>
    public enum HojinBangoWebApiErrorCode : int
    {
        NoError = 0,
        E0000 = 0,
        E3000 = 3000,
        E3001 = 3001,
        E3002 = 3002,
        E3400 = 3400,
        E3401 = 3401,
        E3403 = 3403,
        E3404 = 3404,
        E3408 = 3408,
        E3413 = 3413,
        E3429 = 3429,
        E3500 = 3500,
        E3502 = 3502,
        E3503 = 3503,
        E3504 = 3504,
        E3999 = 3999,
        E4000 = 4000,
        E4999 = 4999,
    }
}
