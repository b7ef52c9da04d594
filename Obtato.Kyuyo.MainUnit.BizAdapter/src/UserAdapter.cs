using System;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// ログインユーザー情報アダプター
/// </summary>
public static partial class UserAdapter
{
    /// <summary>
    /// ログインユーザーの情報を取得する
    /// </summary>
    public static UserInformationData GetLoginUserInfo()
    {
        try
        {
            return GetLoginUserInfoInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
