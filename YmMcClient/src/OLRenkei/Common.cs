using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.MessageCenter.Client.OLRenkei
{
    /// <summary>
    /// 連携データ (事業所データ) の処理で共通に使うもの
    /// </summary>
    public static class Common
    {
        /// <summary>ログイン中の利用者の情報 (未ログインなら null)</summary>
        public static LoginInfo GetLoginInfo()
        {
            var appModel = AppModel.Singleton;
            return appModel.IsLoggedIn ? appModel.LoginInfo : null;
        }

        /// <summary>
        /// 利用者IDなどをフォルダ名に使える文字列にします (UTF-8 の 16 進表記)。null は空文字です。
        /// </summary>
        public static string EncodeString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            var builder = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(value))
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }

        /// <summary>JSON (DataContract の名前) を読みます。null・空文字は既定値です。</summary>
        public static T JsonDeserialize<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : json.ToClassData<T>();
        }
    }
}
