using System;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセクストークン設定処理ビジネスクラス
    /// </summary>
    public class SetAccessTokenBiz : ISetAccessTokenBiz
    {
        /// <summary>
        /// 共有メモリ
        /// </summary>
        private IMMFManager mmf;

        private IMMFManager mmfOld;

        /// <summary>
        /// アプリケーションモデル情報
        /// </summary>
        private IAppModel appModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetAccessTokenBiz()
        {
            mmf = Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory.MMFManagerSigleton.Instance;
            mmfOld = Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory.MMFManagerSigleton.InstanceOld;
            appModel = AppModel.Singleton;
        }

        /// <summary>
        /// アクセクストークン設定実行
        /// </summary>
        /// <param name="result">アクセストークン取得結果情報</param>
        public void Execute(GetAccessTokenBizResult result)
        {
            // The stored login state is touched only when a user is logged in. Otherwise only the
            // shared memory is written.
            if (appModel.IsLoggedIn)
            {
                //ログインしていたら
                if (result.UniIDAuthInfo.Status != StatusType.Loggedin)
                {
                    //ログアウトする
                    appModel.LoginInfoClear();
                }
                else
                {
                    //ログインしていたら、継続するし、ユーザ情報２　（新規）で認証しなおす。
                    if (appModel.LoginInfo.UserInfoAccessRight.IsProductRegistration())
                    {
                      // The auth info is rebuilt, not changed in place, so that IsUserInfoType2 is
                      // set while the other fields are kept.
                      result.UniIDAuthInfo = new UniIDAuthInfo()
                      {   AccessToken = result.UniIDAuthInfo.AccessToken,
                          ErrorInfo = result.UniIDAuthInfo.ErrorInfo,
                          ErrorType = result.UniIDAuthInfo.ErrorType, 
                          Status = result.UniIDAuthInfo.Status, 
                          IsUserInfoType2 = true};
                    }
                    // The new token is stored only while the login continues; the logout branch
                    // leaves it alone.
                    appModel.LoginInfo.TokenInfo.AccessToken = result.AccessTokenInfo.AccessToken;
                    appModel.LoginInfo.TokenInfo.AccessTokenExpiresAt = new DateTimeOffset(result.AccessTokenInfo.ExpireDateTime).ToUnixTimeSeconds();
                }
            }
            // 共有メモリに書込み
            mmf.Write<UniIDAuthInfo>(result.UniIDAuthInfo);

            // The old layout gets the same state, converted, so readers of either shared memory
            // area see a matching login state.
            mmfOld.Write<UniIDAuthInfoOld>(DataDef.ConvertUniIDAuthInfo.Convert(result.UniIDAuthInfo));

         }

        /// <summary>
        /// 共有メモリ初期化
        /// </summary>
        public void Clear()
        {
            // Both shared memory areas are reset to NotYet with empty strings before the login
            // info is cleared.
            mmf.Write<UniIDAuthInfo>(new UniIDAuthInfo()
            {
                Status = DataDef.StatusType.NotYet,
                AccessToken = string.Empty,
                ErrorInfo = string.Empty,
                IsUserInfoType2 = false
            }
            );

            mmfOld.Write<UniIDAuthInfoOld>(new UniIDAuthInfoOld()
            {
                Status = DataDef.StatusType.NotYet,
                AccessToken = string.Empty,
                ErrorInfo = string.Empty,
                IsUserInfoType2 = false
            }
            );

            appModel.LoginInfoClear();

        }
    }
}
