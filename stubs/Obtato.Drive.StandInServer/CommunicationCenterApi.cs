// Stand-in for the communication center's web services (cannot be had): the sign-in token service,
// the user access-right service, the access-token expiry check, notices and personal messages and their read marks.
// Answered on the drive stand-in's loopback port under /cc/. Sign-in is not rebuilt: the login page
// (auth/authorize/<ID>) issues a code for the user its address names, bound to the PKCE challenge the
// client sent; the token service checks what it is sent against what it holds. Notices come from
// AddNotice and from the notice file. No licence is ever granted: the user information carries no
// contracts or licences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Obtato.Drive.StandInServer
{
    /// <summary>
    /// The communication center's JSON services. Paths (under <see cref="PathPrefix"/>):
    /// auth/authorize/{ID} (GET, the login page), auth/token (POST), user/access-right (GET), auth/expire-check (GET),
    /// messages (POST), messages/read (POST).
    /// </summary>
    public class CommunicationCenterApi
    {
        public const string PathPrefix = "/cc/";

        /// <summary>The login page's path; the user's ID follows it.</summary>
        public const string AuthorizePath = "auth/authorize/";

        /// <summary>
        /// A UTF-8 text file of notices, read at each request: one a line, tab-separated: id, product id,
        /// heading, text, and optionally 1 for important and the priority. None when unset or missing.
        /// </summary>
        public string NoticeFile { get; set; }

        private class User
        {
            public string UserId;
            public string ObtatoId;
            public readonly HashSet<int> ReadMessages = new HashSet<int>();
            public readonly HashSet<string> ReadPersonalMessages = new HashSet<string>();
        }

        private class Grant
        {
            public User User;
            public string CodeChallenge;
            public string RedirectUri;
        }

        private class Token
        {
            public User User;
            public DateTime ExpiresAtUtc;
        }

        private class Notice
        {
            public int Id;
            public string Heading;
            public string Text;
            public int ProductId;
            public bool Important;
            public int Priority;
            public string StartDate;
        }

        private class PersonalNotice
        {
            public string Id;
            public string ObtatoId;
            public string Heading;
            public string Text;
        }

        private readonly object _sync = new object();
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Grant> _codes = new Dictionary<string, Grant>();
        private readonly Dictionary<string, Token> _accessTokens = new Dictionary<string, Token>();
        private readonly Dictionary<string, Token> _refreshTokens = new Dictionary<string, Token>();
        private readonly List<Notice> _notices = new List<Notice>();
        private readonly List<PersonalNotice> _personalNotices = new List<PersonalNotice>();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();

        /// <summary>Lifetime of an issued access token.</summary>
        public TimeSpan AccessTokenLifetime { get; set; } = TimeSpan.FromHours(12);

        /// <summary>Lifetime of an issued refresh token.</summary>
        public TimeSpan RefreshTokenLifetime { get; set; } = TimeSpan.FromDays(30);

        /// <summary>
        /// What the login page does once the user has signed in: a one-time authorization code for the
        /// user, bound to the client's PKCE challenge (S256) and redirect URI.
        /// </summary>
        public string IssueAuthorizationCode(string obtatoId, string codeChallenge, string redirectUri)
        {
            lock (_sync)
            {
                User user;
                if (!_users.TryGetValue(obtatoId, out user))
                {
                    user = new User { ObtatoId = obtatoId, UserId = "U" + (_users.Count + 1).ToString("D8") };
                    _users.Add(obtatoId, user);
                }
                var code = NewSecret();
                _codes.Add(code, new Grant { User = user, CodeChallenge = codeChallenge, RedirectUri = redirectUri });
                return code;
            }
        }

        /// <summary>Adds a notice delivered to users of the product (important ones and lower priority numbers first).</summary>
        public void AddNotice(int id, int productId, string heading, string text, bool important = false, int priority = 0, string startDate = "2024/01/01")
        {
            lock (_sync)
            {
                _notices.Add(new Notice { Id = id, ProductId = productId, Heading = heading, Text = text, Important = important, Priority = priority, StartDate = startDate });
            }
        }

        /// <summary>Adds a message for one signed-in user (whatever products are installed).</summary>
        public void AddPersonalMessage(string id, string obtatoId, string heading, string text)
        {
            lock (_sync)
            {
                _personalNotices.Add(new PersonalNotice { Id = id, ObtatoId = obtatoId, Heading = heading, Text = text });
            }
        }

        /// <summary>Whether the user has marked the notice as read.</summary>
        public bool IsRead(string obtatoId, int noticeId)
        {
            lock (_sync)
            {
                User user;
                return _users.TryGetValue(obtatoId, out user) && user.ReadMessages.Contains(noticeId);
            }
        }

        /// <summary>Whether the user has marked the personal message as read.</summary>
        public bool IsPersonalRead(string obtatoId, string messageId)
        {
            lock (_sync)
            {
                User user;
                return _users.TryGetValue(obtatoId, out user) && user.ReadPersonalMessages.Contains(messageId);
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
            var bearer = BearerToken(context.Request.Headers["Authorization"]);
            int status = 200;
            object reply;
            var route = path.Substring(PathPrefix.Length).Trim('/');
            lock (_sync)
            {
                switch (route.ToLowerInvariant())
                {
                    case string r when r.StartsWith(AuthorizePath):
                        reply = Authorize(context.Request.QueryString, Uri.UnescapeDataString(route.Substring(AuthorizePath.Length)), out status);
                        break;
                    case "auth/token":
                        reply = Tokens(body, out status);
                        break;
                    case "user/access-right":
                        reply = AccessRight(bearer);
                        break;
                    case "auth/expire-check":
                        reply = ExpireCheck(bearer);
                        break;
                    case "messages":
                        reply = Messages(body, bearer, out status);
                        break;
                    case "messages/read":
                        reply = MarkRead(body, bearer, out status);
                        break;
                    default:
                        status = 404;
                        reply = new Dictionary<string, object> { { "code", "2" }, { "message", "not found" } };
                        break;
                }
            }
            if (status == 302)
            {
                context.Response.Redirect((string)reply);
                context.Response.Close();
                return true;
            }
            DriveStandInServer.SendJson(context.Response, status, _json.Serialize(reply));
            return true;
        }

        /// <summary>
        /// The login page: the user the address names is taken as signed in, and the browser is sent back to
        /// redirect_uri with a code for the client's S256 challenge and its state (302). Else 400.
        /// </summary>
        private object Authorize(System.Collections.Specialized.NameValueCollection query, string obtatoId, out int status)
        {
            if (obtatoId.Length == 0 || query["response_type"] != "code" || query["code_challenge_method"] != "S256"
                || string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(query["code_challenge"]) || string.IsNullOrEmpty(query["redirect_uri"]))
            {
                status = 400;
                return new Dictionary<string, object> { { "code", "2" }, { "message", "invalid request" } };
            }
            status = 302;
            var code = IssueAuthorizationCode(obtatoId, query["code_challenge"], query["redirect_uri"]);
            return query["redirect_uri"] + "?code=" + Uri.EscapeDataString(code) + "&state=" + Uri.EscapeDataString(query["state"] ?? string.Empty);
        }

        /// <summary>
        /// The token service: {"clientId","parameters":"grant_type=...&amp;..."}. Answers the issued tokens
        /// with their expiry as UNIX seconds, or 401 with resultMessage.
        /// </summary>
        private object Tokens(string body, out int status)
        {
            var request = _json.Deserialize<Dictionary<string, object>>(body);
            var parameters = HttpUtility.ParseQueryString(Convert.ToString(Get(request, "parameters")) ?? string.Empty);
            User user = null;
            string error;
            if (string.IsNullOrEmpty(Convert.ToString(Get(request, "clientId"))))
            {
                error = "クライアントが指定されていません。";
            }
            else if (parameters["grant_type"] == "authorization_code")
            {
                Grant grant;
                var code = parameters["code"] ?? string.Empty;
                if (!_codes.TryGetValue(code, out grant))
                {
                    error = "認可コードが正しくありません。";
                }
                else
                {
                    // A code is good for one request, right or wrong.
                    _codes.Remove(code);
                    if (grant.RedirectUri != parameters["redirect_uri"])
                    {
                        error = "リダイレクトURIが一致しません。";
                    }
                    else if (grant.CodeChallenge != Challenge(parameters["code_verifier"] ?? string.Empty))
                    {
                        error = "コード検証値が一致しません。";
                    }
                    else
                    {
                        error = null;
                        user = grant.User;
                    }
                }
            }
            else if (parameters["grant_type"] == "refresh_token")
            {
                Token refresh;
                var value = parameters["refresh_token"] ?? string.Empty;
                if (!_refreshTokens.TryGetValue(value, out refresh) || refresh.ExpiresAtUtc < DateTime.UtcNow)
                {
                    error = "リフレッシュトークンが無効です。";
                }
                else
                {
                    // The refresh token is rotated: the old one stops working.
                    _refreshTokens.Remove(value);
                    error = null;
                    user = refresh.User;
                }
            }
            else
            {
                error = "grant_typeが正しくありません。";
            }

            if (error != null)
            {
                status = 401;
                return new Dictionary<string, object> { { "resultMessage", error } };
            }
            status = 200;
            var accessToken = NewSecret();
            var refreshToken = NewSecret();
            var now = DateTime.UtcNow;
            _accessTokens[accessToken] = new Token { User = user, ExpiresAtUtc = now + AccessTokenLifetime };
            _refreshTokens[refreshToken] = new Token { User = user, ExpiresAtUtc = now + RefreshTokenLifetime };
            return new Dictionary<string, object>
            {
                { "resultMessage", string.Empty },
                { "accessToken", accessToken },
                { "accessTokenExpiresAt", UnixSeconds(now + AccessTokenLifetime) },
                { "refreshToken", refreshToken },
                { "refreshTokenExpiresAt", UnixSeconds(now + RefreshTokenLifetime) },
                { "scopes", new[] { "openid" } },
                { "idToken", string.Empty },
            };
        }

        /// <summary>The user access right: status_code 200 with the user for a live token, else 401.</summary>
        private object AccessRight(string bearer)
        {
            var user = UserOf(bearer);
            if (user == null)
            {
                return new Dictionary<string, object>
                {
                    { "code", "2" }, { "status_code", "401" }, { "bns_err_type", "1" }, { "bns_err_id", "401" },
                    { "err_msg", "アクセストークンが無効です。" },
                };
            }
            return new Dictionary<string, object>
            {
                { "code", "0" }, { "status_code", "200" },
                { "user_info", new Dictionary<string, object> { { "user_id", user.UserId }, { "obtato_id", user.ObtatoId } } },
            };
        }

        /// <summary>The expiry check: result 0 and the seconds left for a live token, else result 1.</summary>
        private object ExpireCheck(string bearer)
        {
            Token token;
            if (bearer == null || !_accessTokens.TryGetValue(bearer, out token) || token.ExpiresAtUtc < DateTime.UtcNow)
            {
                return new Dictionary<string, object> { { "response", new Dictionary<string, object> { { "result", 1 } } } };
            }
            var left = (int)(token.ExpiresAtUtc - DateTime.UtcNow).TotalSeconds;
            return new Dictionary<string, object> { { "response", new Dictionary<string, object> { { "result", 0 }, { "expires_in", left } } } };
        }

        /// <summary>
        /// The notices for the installed products and the user's own messages, with the signed-in user's
        /// read marks ("SUCCESS"). Without a token only the product notices come, all unread; an unknown or
        /// expired token is refused with 401 and code "ERROR".
        /// </summary>
        private object Messages(string body, string bearer, out int status)
        {
            var user = UserOf(bearer);
            if (bearer != null && user == null)
            {
                status = 401;
                return new Dictionary<string, object> { { "code", "ERROR" }, { "message", "アクセストークンが無効です。" } };
            }
            status = 200;
            var request = _json.Deserialize<Dictionary<string, object>>(body) ?? new Dictionary<string, object>();
            var inner = Get(request, "request") as Dictionary<string, object>;
            var installed = Items(inner != null ? Get(inner, "installed_products") : null)
                .OfType<Dictionary<string, object>>().Select(p => Convert.ToInt32(Get(p, "product_id"))).ToList();
            var delivered = _notices.Concat(FileNotices()).Where(n => installed.Contains(n.ProductId)).Select(n => new Dictionary<string, object>
            {
                { "id", n.Id }, { "heading", n.Heading }, { "message_text", n.Text }, { "message_type", 1 },
                { "importance", n.Important }, { "priority", n.Priority }, { "delivery_start_date", n.StartDate },
                { "product_id", new[] { n.ProductId } },
                { "read_flag", user != null && user.ReadMessages.Contains(n.Id) ? 1 : 0 },
            }).ToArray();
            var personal = _personalNotices.Where(n => user != null && string.Equals(n.ObtatoId, user.ObtatoId, StringComparison.OrdinalIgnoreCase))
                .Select(n => new Dictionary<string, object>
                {
                    { "id", n.Id }, { "heading", n.Heading }, { "message_text", n.Text }, { "message_type", 1 },
                    { "importance", false }, { "priority", 0 }, { "read_flag", user.ReadPersonalMessages.Contains(n.Id) ? 1 : 0 },
                }).ToArray();
            return new Dictionary<string, object>
            {
                { "code", "SUCCESS" }, { "message", string.Empty }, { "message_detail", string.Empty },
                { "delivery_messages", new Dictionary<string, object> { { "delivery_message", delivered }, { "personal_message", personal } } },
            };
        }

        /// <summary>Marks the delivered notices and personal messages read for the signed-in user ("SUCCESS").</summary>
        private object MarkRead(string body, string bearer, out int status)
        {
            var user = UserOf(bearer);
            if (user == null)
            {
                status = 401;
                return new Dictionary<string, object> { { "code", "ERROR" }, { "message", "アクセストークンが無効です。" } };
            }
            status = 200;
            var request = _json.Deserialize<Dictionary<string, object>>(body) ?? new Dictionary<string, object>();
            var inner = Get(request, "request") as Dictionary<string, object>;
            foreach (var id in Items(inner != null ? Get(inner, "delivery_message_id") : null))
            {
                user.ReadMessages.Add(Convert.ToInt32(id));
            }
            foreach (var id in Items(inner != null ? Get(inner, "personal_message_id") : null))
            {
                user.ReadPersonalMessages.Add(Convert.ToString(id));
            }
            return new Dictionary<string, object> { { "code", "SUCCESS" } };
        }

        /// <summary>The notices written in the notice file.</summary>
        private IEnumerable<Notice> FileNotices()
        {
            if (NoticeFile == null || !File.Exists(NoticeFile))
            {
                return Enumerable.Empty<Notice>();
            }
            return File.ReadAllLines(NoticeFile, Encoding.UTF8).Where(line => line.Trim().Length != 0).Select(line => line.Split('\t')).Select(f => new Notice
            {
                Id = int.Parse(f[0]), ProductId = int.Parse(f[1]), Heading = f[2], Text = f[3],
                Important = f.Length > 4 && f[4] == "1", Priority = f.Length > 5 ? int.Parse(f[5]) : 0, StartDate = "2024/01/01",
            }).ToList();
        }

        /// <summary>The ID of the user a live access token was issued to, or null (for the other services on this port).</summary>
        public string ObtatoIdOf(string accessToken)
        {
            lock (_sync)
            {
                return UserOf(accessToken)?.ObtatoId;
            }
        }

        private User UserOf(string bearer)
        {
            Token token;
            if (bearer != null && _accessTokens.TryGetValue(bearer, out token) && token.ExpiresAtUtc >= DateTime.UtcNow)
            {
                return token.User;
            }
            return null;
        }

        internal static object Get(Dictionary<string, object> values, string key)
        {
            object value;
            return values != null && values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>The items of a JSON array (none for a missing value).</summary>
        internal static IEnumerable<object> Items(object array)
        {
            return (array as System.Collections.IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        internal static string BearerToken(string header)
        {
            const string scheme = "Bearer ";
            return header != null && header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase) ? header.Substring(scheme.Length).Trim() : null;
        }

        /// <summary>The S256 PKCE challenge of a verifier (base64url of its SHA-256, no padding).</summary>
        public static string Challenge(string codeVerifier)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)))
                    .Replace('+', '-').Replace('/', '_').TrimEnd('=');
            }
        }

        private static string NewSecret()
        {
            var bytes = new byte[24];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return Convert.ToBase64String(bytes).Replace('+', '-').Replace('/', '_').TrimEnd('=');
        }

        private static long UnixSeconds(DateTime utc)
        {
            return new DateTimeOffset(utc, TimeSpan.Zero).ToUnixTimeSeconds();
        }
    }
}
