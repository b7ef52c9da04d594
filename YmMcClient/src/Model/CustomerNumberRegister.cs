/*
 * Gathers the customer numbers of installed, activated products for the logged-in user and posts
 * them, RSA-encrypted, together with the user's access token. Execute stops early when no one is
 * logged in, when the user ID is null or empty, when no number is found, or when the access token
 * is null. The numbers are deduplicated and wrapped with the user ID and unique user ID. The
 * result is turned into JSON and encrypted with a public key that is kept in a static property
 * across calls. Any exception ends the call without reporting it.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.MessageCenter.Client.ProductInfoHelper;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// お客様番号登録実行クラス。
    /// </summary>
    public static class CustomerNumberRegister
    {
        /// <summary>
        /// Holds the public key between calls. It is fetched only while it is still null, so later
        /// runs reuse the first key obtained.
        /// </summary>
        private static Encryption.GetPublicKeyResponseDto PublicKey { get; set; }

        /// <summary>
        /// 実行処理。
        /// </summary>
        public static void Execute()
        {
            try
            {
                // ログインしていない場合、実行不可。
                if (!AppModel.Singleton.IsLoggedIn)
                {
                    return;
                }

                // ログインしているユーザのユーザIDを取得。
                var userID = OLRenkei.Common.GetLoginInfo().UserId;

                // ユーザIDがnullの場合、実行不可。
                if (string.IsNullOrEmpty(userID))
                {
                    return;
                }

                var productListHelper = new ProductListHelperImpl();

                // ユニークユーザID取得。
                var uniqueUserID = productListHelper.GetUniqueUserID();

                var productInfoHelper = new PloductInfoHelperImpl();

                // インストールされている全プロダクトIDを取得。
                var productIdList = productListHelper.Initialize();

                var customerNoList = new List<string>();
                foreach (var productID in productIdList)
                {
                    // The same helper is reused for every product. It is reloaded here so that
                    // IsActivated and CustomerNumber reflect this product ID.
                    productInfoHelper.Inizialize(productID);

                    // アカウント連携でなければ、次を見る。
                    if (!productInfoHelper.IsActivated
                        || productInfoHelper.CustomerNumber == "-1") { continue; }

                    // Only activated products whose customer number is not "-1" reach this line.
                    // Several products can add the same number.
                    customerNoList.Add(productInfoHelper.CustomerNumber);
                }

                // お客さま番号が未取得の場合は以下の処理を中止
                if (customerNoList.Count == 0) { return; }

                // Removes repeated numbers before the request is built, so [A, B, A] becomes [A,
                // B] and each number is sent once.
                var customerNoDistinctList = customerNoList.Distinct().ToArray();

                var requestJSONObj = new CustomerNumberRegisterInfo();
                requestJSONObj.UserID = userID;
                requestJSONObj.UniqueUserID = uniqueUserID;

                var customerNoListObj = new CustomerNoList();
                foreach (var customerNo in customerNoDistinctList)
                {
                    customerNoListObj.Add(new Customer { CustomerNo = customerNo });
                }
                requestJSONObj.CustomerNoList = customerNoListObj;

                // JSONオブジェクトを文字列に変換。
                var requestJSON = JsonUtility.ToJsonString(requestJSONObj);

                var encryption = new Encryption();

                // If GetPublicKey throws, PublicKey stays null, and the next Execute call tries to
                // fetch it again.
                if (PublicKey == null)
                {
                    PublicKey = encryption.GetPublicKey();
                }

                // 文字列を暗号化（RSA）
                var requestEncryptionJson = encryption.RSAEncript(requestJSON, PublicKey.Modules, PublicKey.Exponent);

                // アクセストークン(YID)を取得する。
                var accessToken = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
                // The token is checked only after encryption. When it is null, nothing is posted.
                if (accessToken == null) { return; }

                var post = new PostCustomerNumberRegister();
                post.Execute(accessToken, requestEncryptionJson);
            }
            catch
            {
                // Failures in fetching the key, encrypting or posting end here, so callers never
                // see an error.
                return;
            }
        }
    }
}
