// Stand-in for the user registration web services (cannot be had): the public key, the user
// registration and the ID registration of the login suggestion. Answered on the drive stand-in's
// loopback port under /ur/. The client encrypts its request with the public key handed out here;
// the stand-in decrypts it, checks it against what it holds and stores what it is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using static Obtato.Drive.StandInServer.CommunicationCenterApi;

namespace Obtato.Drive.StandInServer
{
    /// <summary>
    /// The registration JSON services. Paths (under <see cref="PathPrefix"/>):
    /// public-key (GET), registration (POST), obtato-id (POST).
    /// </summary>
    public class UserRegistrationApi
    {
        public const string PathPrefix = "/ur/";

        /// <summary>The page the client shows once registered (path checked by the client).</summary>
        public const string CompletePath = "/icare/regist/complete";

        private readonly object _sync = new object();
        private readonly RSACryptoServiceProvider _rsa = new RSACryptoServiceProvider(2048);
        private readonly Dictionary<string, Dictionary<string, object>> _users =
            new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();

        /// <summary>The registrations stored, by ID: the fields the client sent (decrypted).</summary>
        public IDictionary<string, Dictionary<string, object>> Registered
        {
            get { lock (_sync) { return new Dictionary<string, Dictionary<string, object>>(_users, StringComparer.OrdinalIgnoreCase); } }
        }

        /// <summary>The modulus as handed out: base64 of a leading zero byte and the big-endian modulus.</summary>
        public string Modulus
        {
            get
            {
                var modulus = _rsa.ExportParameters(false).Modulus;
                var signed = new byte[modulus.Length + 1];
                Array.Copy(modulus, 0, signed, 1, modulus.Length);
                return Convert.ToBase64String(signed);
            }
        }

        /// <summary>Answers the request if its path is one of ours.</summary>
        public bool TryAnswer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith(PathPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            int status = 200;
            object reply;
            lock (_sync)
            {
                switch (path.Substring(PathPrefix.Length).Trim('/').ToLowerInvariant())
                {
                    case "public-key":
                        reply = new Dictionary<string, object>
                        {
                            { "modules", Modulus },
                            { "exponent", Convert.ToBase64String(_rsa.ExportParameters(false).Exponent) },
                        };
                        break;
                    case "registration":
                        reply = Register(body, false, context.Request.Url, out status);
                        break;
                    case "obtato-id":
                        reply = Register(body, true, context.Request.Url, out status);
                        break;
                    default:
                        status = 404;
                        reply = new Dictionary<string, object> { { "code", "ERROR" }, { "message", "not found" } };
                        break;
                }
            }
            DriveStandInServer.SendJson(context.Response, status, _json.Serialize(reply));
            return true;
        }

        /// <summary>
        /// {"public_key","data"}: data is the request encrypted with our key. The ID and password are
        /// required and an ID is taken once (WARNING with field errors). A user registration with
        /// register_flag "0" is checked only; otherwise what was sent is stored.
        /// </summary>
        private object Register(string body, bool idOnly, Uri url, out int status)
        {
            Dictionary<string, object> fields;
            try
            {
                var request = _json.Deserialize<Dictionary<string, object>>(body);
                if (Convert.ToString(Get(request, "public_key")) != Modulus)
                {
                    throw new CryptographicException("unknown key");
                }
                fields = _json.Deserialize<Dictionary<string, object>>(Decrypt(Convert.ToString(Get(request, "data"))));
            }
            catch (Exception ex)
            {
                status = 400;
                return new Dictionary<string, object> { { "code", "ERROR" }, { "message", ex.Message } };
            }
            status = 200;

            var errors = new List<object>();
            var id = Convert.ToString(Get(fields, "obtato_id"));
            if (string.IsNullOrEmpty(id))
            {
                errors.Add(FieldError("obtato_id", "1001", "IDを入力してください。"));
            }
            else if (_users.ContainsKey(id))
            {
                errors.Add(FieldError("obtato_id", "1002", "このIDは既に登録されています。"));
            }
            if (string.IsNullOrEmpty(Convert.ToString(Get(fields, "password"))))
            {
                errors.Add(FieldError("password", "1001", "パスワードを入力してください。"));
            }
            if (errors.Count > 0)
            {
                return new Dictionary<string, object> { { "code", "WARNING" }, { "message", "入力内容に誤りがあります。" }, { "errors", errors } };
            }
            if (idOnly || Convert.ToString(Get(fields, "register_flag")) != "0")
            {
                _users.Add(id, fields);
            }
            var reply = new Dictionary<string, object> { { "code", "SUCCESS" }, { "message", string.Empty } };
            if (!idOnly)
            {
                reply.Add("url", $"{url.Scheme}://{url.Authority}{CompletePath}");
            }
            return reply;
        }

        /// <summary>Undoes the client's encryption: 256-byte PKCS#1 blocks, UTF-8 text.</summary>
        private string Decrypt(string data)
        {
            var cipher = Convert.FromBase64String(data);
            var plain = new MemoryStream();
            for (int i = 0; i < cipher.Length; i += 256)
            {
                var block = new byte[Math.Min(256, cipher.Length - i)];
                Array.Copy(cipher, i, block, 0, block.Length);
                var part = _rsa.Decrypt(block, false);
                plain.Write(part, 0, part.Length);
            }
            return Encoding.UTF8.GetString(plain.ToArray());
        }

        private static Dictionary<string, object> FieldError(string field, string code, string message)
        {
            return new Dictionary<string, object>
            {
                { "field_name", field },
                { "details", new[] { new Dictionary<string, object> { { "error_code", code }, { "error_message", message } } } },
            };
        }
    }
}
