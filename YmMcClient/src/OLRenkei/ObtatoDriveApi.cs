using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Util;
using CommunicationResources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;
using Obtato.Drive.OLRenkei.Interface.DTO;

namespace Obtato.MessageCenter.Client.OLRenkei
{
    /// <summary>
    /// 連携データのコメント・既読・一覧の Web API。要求は JSON の POST (アクセストークンは Authorization: Bearer)、
    /// 応答は header_info (status_code) と body_info (JSON 文字列) です。
    /// 接続先は HKLM\SOFTWARE\Obtato\CCDebugBuild\ServiceURL の値 OLRenkeiURL で変えられます。
    /// </summary>
    public static class ObtatoDriveApi
    {
        private const string ServiceUrlValue = "OLRenkeiURL";
        private const string DefaultServiceUrl = "https://olrenkei.invalid/api/";
        private const int TimeoutMilliseconds = 30000;

        /// <summary>API の置き場所 (末尾は "/")</summary>
        public static string ServiceRoot
        {
            get
            {
                var url = new RegistryManager().GetFromHKLM<string>(CommunicationResources.RegistryKey_DebugServiceURL, ServiceUrlValue, null);
                if (!string.IsNullOrEmpty(url))
                {
                    return url.EndsWith("/", StringComparison.Ordinal) ? url : url + "/";
                }
                return DefaultServiceUrl;
            }
        }

        /// <summary>すべてのコメントと既読</summary>
        public static ResponseInfo GetAllComment(string token)
        {
            return Post("comment/all", token, new CommentRequest());
        }

        /// <summary>前回から増えたコメントと既読</summary>
        public static ResponseInfo GetSabunComment(string token)
        {
            return Post("comment/diff", token, new CommentRequest());
        }

        /// <summary>1 つのデータのコメントと既読</summary>
        public static ResponseInfo GetThreadComment(string token, string serviceType, string serviceKey)
        {
            return Post("comment/thread", token, new CommentRequest { ServiceType = serviceType, ServiceKey = serviceKey });
        }

        /// <summary>コメントを投稿します。</summary>
        public static ResponseInfo SendComment(string token, string serviceType, string serviceKey, string commentText)
        {
            return Post("comment/entry", token, new CommentRequest { ServiceType = serviceType, ServiceKey = serviceKey, CommentText = commentText });
        }

        /// <summary>指定の日時までのコメントを読んだことを送ります。</summary>
        public static ResponseInfo SendKidoku(string token, string serviceType, string serviceKey, DateTime lastCommentDateTime)
        {
            return Post("kidoku/entry", token, new CommentRequest
            {
                ServiceType = serviceType,
                ServiceKey = serviceKey,
                LastReadDateTime = lastCommentDateTime.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture),
            });
        }

        /// <summary>利用者が見られる連携データの一覧 (body_info は ObtatoDriveDataModel の配列)</summary>
        public static ResponseInfo GetDataList(string token)
        {
            return Post("data/list", token, new CommentRequest());
        }

        private static ResponseInfo Post(string path, string token, CommentRequest body)
        {
            var request = (HttpWebRequest)WebRequest.Create(ServiceRoot + path);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Timeout = TimeoutMilliseconds;
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
            }
            var bytes = body.ToJsonByteArray();
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return Read(response);
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
                using (response)
                {
                    // 本文が読めなければ HTTP の状態コードだけを返す
                    try
                    {
                        return Read(response);
                    }
                    catch (SerializationException)
                    {
                        return new ResponseInfo { HeaderInfo = new HeaderInfo { StatusCode = (int)response.StatusCode } };
                    }
                }
            }
        }

        private static ResponseInfo Read(HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                var info = Common.JsonDeserialize<ResponseInfo>(reader.ReadToEnd());
                if (info == null || info.HeaderInfo == null)
                {
                    return new ResponseInfo { HeaderInfo = new HeaderInfo { StatusCode = (int)response.StatusCode } };
                }
                return info;
            }
        }

        [DataContract]
        private class CommentRequest
        {
            [DataMember(Name = "service_type", EmitDefaultValue = false)]
            public string ServiceType { get; set; }

            [DataMember(Name = "service_key", EmitDefaultValue = false)]
            public string ServiceKey { get; set; }

            [DataMember(Name = "comment_text", EmitDefaultValue = false)]
            public string CommentText { get; set; }

            [DataMember(Name = "last_read_date_time", EmitDefaultValue = false)]
            public string LastReadDateTime { get; set; }
        }
    }
}
