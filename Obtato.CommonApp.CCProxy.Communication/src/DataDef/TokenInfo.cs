using System;
using System.IO;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// アクセストークンとリフレッシュトークン、それぞれの有効期限(UNIX時刻・秒、UTC)です。
    /// </summary>
    /// <remarks>
    /// トークンは利用者ごとの設定フォルダに暗号化して保存します。
    /// </remarks>
    [DataContract(Namespace = "", Name = "TokenInfo")]
    public class TokenInfo
    {
        [DataMember(Name = "AccessToken", Order = 0)]
        private string accessToken;

        [DataMember(Name = "RefreshToken", Order = 2)]
        private string refreshToken;

        /// <summary>アクセストークン</summary>
        public string AccessToken
        {
            get { return Decrypt(accessToken); }
            set { accessToken = Encrypt(value); }
        }

        /// <summary>アクセストークンの有効期限(UNIX時刻・秒)。不明なときは0以下です。</summary>
        [DataMember(Order = 1)]
        public long AccessTokenExpiresAt { get; set; }

        /// <summary>リフレッシュトークン</summary>
        public string RefreshToken
        {
            get { return Decrypt(refreshToken); }
            set { refreshToken = Encrypt(value); }
        }

        /// <summary>リフレッシュトークンの有効期限(UNIX時刻・秒)。不明なときは0以下です。</summary>
        [DataMember(Order = 3)]
        public long RefreshTokenExpiresAt { get; set; }

        /// <summary>アクセストークンの有効期限(UTC)</summary>
        public DateTime AccessTokenExpiresDateTime
        {
            get { return ToDateTime(AccessTokenExpiresAt); }
        }

        /// <summary>リフレッシュトークンの有効期限(UTC)</summary>
        public DateTime RefreshTokenExpiresDateTime
        {
            get { return ToDateTime(RefreshTokenExpiresAt); }
        }

        /// <summary>保存先ファイル</summary>
        public static string FileName => Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.Folder_Configuration), "Z001.xml");

        /// <summary>トークンのない既定値</summary>
        public static TokenInfo Default
        {
            get
            {
                var info = new TokenInfo();
                info.Clear();
                return info;
            }
        }

        /// <summary>トークンと有効期限を消去します(保存はしません)。</summary>
        public void Clear()
        {
            AccessToken = string.Empty;
            AccessTokenExpiresAt = -1;
            RefreshToken = string.Empty;
            RefreshTokenExpiresAt = -1;
        }

        /// <summary>内容を dst に写します。</summary>
        public void CopyTo(TokenInfo dst)
        {
            dst.AccessToken = AccessToken;
            dst.AccessTokenExpiresAt = AccessTokenExpiresAt;
            dst.RefreshToken = RefreshToken;
            dst.RefreshTokenExpiresAt = RefreshTokenExpiresAt;
        }

        /// <summary>保存済みの内容を読み込みます。ファイルがなければ既定値になります。</summary>
        public void Load()
        {
            XMLDataContrctUtility.Load(FileName, Default).CopyTo(this);
        }

        /// <summary>内容を保存します。</summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            XMLDataContrctUtility.Save(FileName, this);
        }

        private static DateTime ToDateTime(long unixSeconds)
        {
            if (unixSeconds <= 0)
            {
                return DateTime.MinValue;
            }
            return DateTimeOffset.FromUnixTimeSeconds(unixSeconds).UtcDateTime;
        }

        private static string Encrypt(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : CriptPassword.Instance.EncryptCCPassword(value);
        }

        private static string Decrypt(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : CriptPassword.Instance.DecryptCCPassword(value);
        }
    }

    /// <summary>
    /// トークン情報の操作です。
    /// </summary>
    public static class TokenExt
    {
        /// <summary>トークンを消去します(nullは何もしません)。</summary>
        public static void Clear(TokenInfo tokenInfo)
        {
            tokenInfo?.Clear();
        }
    }
}
