// Stand-in for the maker's smart-transaction service (cannot be had): the operations the
// communication center's smart workflows (part 018) and the voucher viewer (part 022) call, answered
// on the drive stand-in's loopback port under /smart/ for a signed-in user (a live access token of
// CommunicationCenterApi). It answers from what it holds and is sent: the chart of accounts,
// departments and feedback it receives, the transactions and vouchers it holds for an office, read
// from its folder at each request (<folder>/<company token>/dealings.json, a JSON array of the
// service's dealings, and <folder>/<company token>/vouchers/<dealing id>_<file name>), the polling
// keys it issues, the share settings it stores and releases and the images it stores. Transactions
// are not made from images here (no image is ever waiting to be read), and an office's
// transactions go to the accounting program once.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using static Obtato.Drive.StandInServer.CommunicationCenterApi;
using static Obtato.Drive.StandInServer.DriveStandInServer;

namespace Obtato.Drive.StandInServer
{
    /// <summary>
    /// The smart service. Paths under <see cref="PathPrefix"/>: InitialAccountingSetting (PUT),
    /// initial-bumon-setting (PUT), dealings-count and dealings-history (GET, query after the path),
    /// vouchers and dealings (POST), polling/v1/{IssuePollingkey, Polling, Cancel, Download} (POST),
    /// KaikeiPortal (GET, the portal page), feedback and rule (POST, a zip of input.json), set-image
    /// (PUT), images-duplication (POST), viewer-settings (GET, the file viewer-settings.json in the
    /// folder), vouchers-business-data (POST), area-list (GET), setting, release and delete (POST),
    /// viewer/access-key (POST) and viewer/image (GET).
    /// </summary>
    public class SmartServiceApi
    {
        public const string PathPrefix = "/smart/";

        private class Office
        {
            public string Token;
            public string Name;
            public readonly string BusinessDataId = Guid.NewGuid().ToString();
            public bool HasChart;
            public readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();
            public object Bumon;
            public readonly HashSet<string> Sent = new HashSet<string>();
            public int LastSentCount;
            public readonly List<object> Feedback = new List<object>();
            public readonly List<object> Rules = new List<object>();
        }

        /// <summary>The transactions readied for a polling key.</summary>
        private class Ready
        {
            public string CompanyToken;
            public List<Dictionary<string, object>> Dealings;
        }

        private class Share
        {
            public string CompanyToken;
            public string BusinessDataId;
        }

        private readonly object _sync = new object();
        private readonly Func<string, string> _userOf;
        private readonly Dictionary<string, Office> _offices = new Dictionary<string, Office>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Ready> _polling = new Dictionary<string, Ready>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _accessKeys = new Dictionary<string, string>();
        private readonly List<Share> _shares = new List<Share>();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <param name="folder">The folder of the offices' transactions and vouchers.</param>
        /// <param name="userOf">The user a live access token names, or null.</param>
        public SmartServiceApi(string folder, Func<string, string> userOf)
        {
            Folder = folder;
            _userOf = userOf;
        }

        public string Folder { get; }

        /// <summary>
        /// The values under HKLM\SOFTWARE\Obtato\CCDebugBuild\ServiceURL that point the communication
        /// center's smart workflows and the voucher viewer at this service, whose root address is given.
        /// </summary>
        public static Dictionary<string, string> Settings(string root)
        {
            return new Dictionary<string, string>
            {
                { "DebugSmartServerURL", root }, { "DebugInitialAccountingSettingURL", root + "/InitialAccountingSetting" },
                { "DebugInitialAccountingSettingV8URL", root + "/InitialAccountingSetting" }, { "InitialBumonSettingURL", root + "/initial-bumon-setting" },
                { "SmartDealingsCountURL", root + "/dealings-count{0}" }, { "SmartDealingsHistoryURL", root + "/dealings-history{0}" },
                { "SmartVouchersURL", root + "/vouchers" }, { "SmartDealingsURL", root + "/dealings" }, { "DebugPollingServerURL", root + "/polling" },
                { "FeedbackData", root + "/feedback" }, { "RuleData", root + "/rule" }, { "SmartSetImageURL", root + "/set-image" },
                { "SmartImagesDuplicationURL", root + "/images-duplication" }, { "GetViewerSettingsURL", root + "/viewer-settings" },
                { "VouchersBusinessDataGetListURL", root + "/vouchers-business-data" }, { "SmartAreaListURL", root + "/area-list" },
                { "SmartSettingURL", root + "/setting" }, { "SmartReleaseURL", root + "/release" }, { "SmartDeleteURL", root + "/delete" },
                { "GetAccessKeyURL", root + "/viewer/access-key" }, { "GetImageFileURL", root + "/viewer/image" },
            };
        }

        /// <summary>The feedback dealings received for the office (the dealing_array items of input.json).</summary>
        public IList<object> ReceivedFeedback(string companyToken)
        {
            lock (_sync) { return OfficeOf(companyToken).Feedback.ToList(); }
        }

        /// <summary>The journal rules received for the office.</summary>
        public IList<object> ReceivedRules(string companyToken)
        {
            lock (_sync) { return OfficeOf(companyToken).Rules.ToList(); }
        }

        /// <summary>The business data ids of the areas shared to the office.</summary>
        public IList<string> SharedTo(string companyToken)
        {
            lock (_sync) { return _shares.Where(s => Same(s.CompanyToken, companyToken)).Select(s => s.BusinessDataId).ToList(); }
        }

        /// <summary>Answers the request if its path is one of ours.</summary>
        public bool TryAnswer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith(PathPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            var route = path.Substring(PathPrefix.Length).Trim('/').ToLowerInvariant();
            var query = context.Request.QueryString;
            var response = context.Response;
            lock (_sync)
            {
                string user = _userOf(BearerToken(context.Request.Headers["Authorization"]));
                if (user == null && !new[] { "polling/v1/polling", "kaikeiportal", "viewer-settings", "viewer/image" }.Contains(route))
                {
                    Reply(response, 401, Error("401", "アクセストークンが無効です。"));
                    return true;
                }
                var request = route.StartsWith("polling/") || route == "feedback" || route == "rule" ? null : Parse(body.ToArray());
                switch (route)
                {
                    case "initialaccountingsetting":
                        Reply(response, 200, InitialAccountingSetting(request, query["company_check_flag"] == "true"));
                        break;
                    case "initial-bumon-setting":
                        OfficeOf(Text(request, "company_token")).Bumon = request;
                        Reply(response, 200, Ok(null));
                        break;
                    case "dealings-count":
                        Reply(response, 200, DealingsCount(query["company_token"], query["start_date"], query["end_date"]));
                        break;
                    case "dealings-history":
                        Reply(response, 200, DealingsHistory(query["company_token"]));
                        break;
                    case "vouchers":
                        // No image is ever waiting to be read into a transaction, so there is none to confirm.
                        Reply(response, 200, Ok(null));
                        break;
                    case "dealings":
                        _polling[Text(request, "token")] = new Ready { CompanyToken = Text(request, "company_token"), Dealings = InRange(Unsent(Text(request, "company_token")), Text(request, "start_date"), Text(request, "end_date")) };
                        Reply(response, 200, Ok(null));
                        break;
                    case "polling/v1/issuepollingkey":
                        var key = Guid.NewGuid().ToString();
                        _polling[key] = null;
                        Polling(response, 200, new Dictionary<string, object> { { "polling_key", key } });
                        break;
                    case "polling/v1/polling":
                        Ready ready;
                        bool issued = _polling.TryGetValue(PollingKey(body), out ready);
                        Polling(response, issued ? 200 : 404, new Dictionary<string, object> { { "polling_status", ready != null ? 1 : 0 } });
                        break;
                    case "polling/v1/cancel":
                        Polling(response, _polling.Remove(PollingKey(body)) ? 200 : 404, new Dictionary<string, object>());
                        break;
                    case "polling/v1/download":
                        Download(response, PollingKey(body));
                        break;
                    case "kaikeiportal":
                        Portal(response, query["polling_token"], query["company_token"]);
                        break;
                    case "feedback":
                    case "rule":
                        Reply(response, 200, Feedback(body.ToArray(), route == "rule"));
                        break;
                    case "set-image":
                        Reply(response, 200, SetImage(request));
                        break;
                    case "images-duplication":
                        Reply(response, 200, ImagesDuplication(request));
                        break;
                    case "viewer-settings":
                        var settings = Path.Combine(Folder, "viewer-settings.json");
                        Reply(response, File.Exists(settings) ? 200 : 404, File.Exists(settings) ? Parse(File.ReadAllBytes(settings)) : Error("404", "no settings"));
                        break;
                    case "vouchers-business-data":
                        Reply(response, 200, VouchersBusinessData(request));
                        break;
                    case "area-list":
                        Reply(response, 200, Ok(new Dictionary<string, object> { { "office_array_list", _offices.Values.Where(o => o.HasChart).Select(o => new Dictionary<string, object>
                        {
                            { "company_token", o.Token }, { "business_data_id", o.BusinessDataId }, { "office_name", o.Name }, { "svc_contract_id", null },
                        }).ToArray() } }));
                        break;
                    case "setting":
                        Reply(response, 200, SetShare(Text(request, "company_token"), Text(request, "business_data_id"), Convert.ToBoolean(Get(request, "try_flag"))));
                        break;
                    case "release":
                        Reply(response, 200, ReleaseShare(Text(request, "company_token"), Text(request, "business_data_id")));
                        break;
                    case "delete":
                        var deleted = Text(request, "company_token");
                        _shares.RemoveAll(s => Same(s.CompanyToken, deleted));
                        _offices.Remove(deleted);
                        Reply(response, 200, Ok(null));
                        break;
                    case "viewer/access-key":
                        AccessKey(response, request);
                        break;
                    case "viewer/image":
                        Image(response, context.Request.Headers["AccessKey"], query["image_id"]);
                        break;
                    default:
                        Reply(response, 404, Error("404", "not found"));
                        break;
                }
            }
            return true;
        }

        /// <summary>Holds the chart of accounts; with the office check, a name other than the one held is refused.</summary>
        private object InitialAccountingSetting(Dictionary<string, object> chart, bool check)
        {
            var office = OfficeOf(Text(chart, "company_token"));
            var name = Text(chart, "company_name");
            if (check && office.Name != null && office.Name != name)
            {
                return Error("E99999-127", office.Name);
            }
            office.Name = name;
            office.HasChart = true;
            foreach (Dictionary<string, object> account in Items(Get(chart, "kanjo_array")))
            {
                office.Accounts[Text(account, "kanjo_name") ?? string.Empty] = Text(account, "kanjo_id");
            }
            return Ok(null);
        }

        private object DealingsCount(string companyToken, string start, string end)
        {
            var all = Unsent(companyToken);
            int inRange = InRange(all, start, end).Count;
            return Ok(new Dictionary<string, object>
            {
                { "dealings_count", inRange }, { "out_of_range_dealings_count", all.Count - inRange },
                { "import_image_count", 0 }, { "out_of_range_image_count", 0 },
            });
        }

        private object DealingsHistory(string companyToken)
        {
            return Ok(new Dictionary<string, object>
            {
                { "confirm_image_history_array", new object[0] },
                { "confirm_dealing_history", new Dictionary<string, object> { { "unabled_confirmed_dealing_count", 0 }, { "send_siwake_count", OfficeOf(companyToken).LastSentCount } } },
            });
        }

        /// <summary>
        /// The office's transactions not yet sent. A detail without an account id gets the id of the
        /// account of its name in the chart held for the office (or a new one, for an account the chart lacks).
        /// </summary>
        private List<Dictionary<string, object>> Unsent(string companyToken)
        {
            var file = Path.Combine(Folder, companyToken ?? string.Empty, "dealings.json");
            var dealings = File.Exists(file) ? _json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(file, Encoding.UTF8)) : new List<Dictionary<string, object>>();
            var office = OfficeOf(companyToken);
            foreach (Dictionary<string, object> detail in dealings.SelectMany(d => Items(Get(d, "dealing_detail_array"))))
            {
                string id;
                detail["kanjo_id"] = Text(detail, "kanjo_id") ?? (office.Accounts.TryGetValue(Text(detail, "kanjo_name") ?? string.Empty, out id) ? id : Guid.NewGuid().ToString());
            }
            return dealings.Where(d => !office.Sent.Contains(Text(d, "dealing_id"))).ToList();
        }

        /// <summary>The transactions dated within the range (yyyy-MM-dd, both ends in; an end not given is open).</summary>
        private static List<Dictionary<string, object>> InRange(List<Dictionary<string, object>> dealings, string start, string end)
        {
            return dealings.Where(d => (start == null || string.CompareOrdinal(Text(d, "dealing_date"), start) >= 0)
                && (end == null || string.CompareOrdinal(Text(d, "dealing_date"), end) <= 0)).ToList();
        }

        /// <summary>The transactions readied for the polling key, as a zip of one JSON file; they count as sent.</summary>
        private void Download(HttpListenerResponse response, string key)
        {
            Ready ready;
            if (!_polling.TryGetValue(key, out ready) || ready == null)
            {
                Polling(response, 404, new Dictionary<string, object>());
                return;
            }
            _polling.Remove(key);
            var office = OfficeOf(ready.CompanyToken);
            ready.Dealings.ForEach(d => office.Sent.Add(Text(d, "dealing_id")));
            office.LastSentCount = ready.Dealings.Count;
            var file = _json.Serialize(new Dictionary<string, object>
            {
                { "has_error", false }, { "error_message", null }, { "token", key }, { "company_id", ready.CompanyToken },
                { "last_import_date", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") },
                { "result", new Dictionary<string, object> { { "dealing_array", ready.Dealings } } },
            });
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry("dealings.json").Open(), new UTF8Encoding(false)))
            {
                writer.Write(file);
            }
            response.Headers["polling_result_code"] = "0";
            Send(response, 200, "application/zip", zip.ToArray());
        }

        /// <summary>The portal page: the office's transactions not yet sent are readied for the polling key and listed.</summary>
        private void Portal(HttpListenerResponse response, string key, string companyToken)
        {
            if (key == null || !_polling.ContainsKey(key))
            {
                Send(response, 404, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>unknown polling key</body></html>"));
                return;
            }
            var dealings = Unsent(companyToken);
            _polling[key] = new Ready { CompanyToken = companyToken, Dealings = dealings };
            var rows = string.Concat(dealings.Select(d => "<li>" + HttpUtility.HtmlEncode(Text(d, "dealing_date") + " " + Text(d, "dealing_summary")) + "</li>"));
            Send(response, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body><p>" + dealings.Count + "</p><ul>" + rows + "</ul></body></html>"));
        }

        /// <summary>A feedback or rule upload: a zip whose input.json carries company_token and dealing_array.</summary>
        private object Feedback(byte[] zip, bool rules)
        {
            Dictionary<string, object> input;
            using (var archive = new ZipArchive(new MemoryStream(zip)))
            using (var reader = new StreamReader(archive.GetEntry("input.json").Open(), Encoding.UTF8))
            {
                input = _json.Deserialize<Dictionary<string, object>>(reader.ReadToEnd());
            }
            var office = OfficeOf(Text(input, "company_token"));
            (rules ? office.Rules : office.Feedback).AddRange(Items(Get(input, "dealing_array")));
            return Ok(null);
        }

        /// <summary>Stores the image under the dealing it names, or a new one.</summary>
        private object SetImage(Dictionary<string, object> request)
        {
            var dealingId = Text(request, "dealing_id") ?? Guid.NewGuid().ToString();
            var folder = Path.Combine(Folder, Text(request, "company_token"), "vouchers");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, dealingId + "_" + Path.GetFileName(Text(request, "file_name"))), Convert.FromBase64String(Text(request, "image_data_base64")));
            return Ok(new Dictionary<string, object> { { "dealing_id", dealingId } });
        }

        /// <summary>The sent images that the office already holds: the same file name and MD5 (base64).</summary>
        private object ImagesDuplication(Dictionary<string, object> request)
        {
            var held = Vouchers(Text(request, "company_token")).Select(f => Path.GetFileName(f).Substring(37) + "/" + Md5(f)).ToList();
            var duplicates = Items(Get(request, "image_array")).Cast<Dictionary<string, object>>()
                .Where(i => held.Contains(Text(i, "original_file_name") + "/" + Text(i, "original_file_hash"))).ToArray();
            return Ok(new Dictionary<string, object> { { "duplicate_image_array", duplicates } });
        }

        private object VouchersBusinessData(Dictionary<string, object> request)
        {
            var companyToken = Items(Get(request, "company_tokens")).Select(Convert.ToString).FirstOrDefault();
            var office = OfficeOf(companyToken);
            var known = companyToken != null && office.HasChart;
            return new Dictionary<string, object>
            {
                { "status", "ok" }, { "error_code", null }, { "message", null }, { "dest_bns_data_list", new object[0] },
                { "user_bns_data", new Dictionary<string, object>
                {
                    { "bns_id", office.BusinessDataId }, { "bns_data_type", "vouchers" }, { "status", known ? 0 : 2 },
                    { "smart_link", new Dictionary<string, object> { { "company_token", companyToken }, { "office_name", office.Name } } },
                } },
            };
        }

        /// <summary>Shares the area to the office; an area shared to another office must be released first.</summary>
        private object SetShare(string companyToken, string businessDataId, bool tryOnly)
        {
            if (!_offices.Values.Any(o => o.HasChart && o.BusinessDataId == businessDataId))
            {
                return Error("E99999-011", "no such area");
            }
            if (_shares.Any(s => s.BusinessDataId == businessDataId && !Same(s.CompanyToken, companyToken)))
            {
                var refused = (Dictionary<string, object>)Error("E99999-210", "the area is shared to another office");
                refused["result"] = new Dictionary<string, object> { { "pre_requisite_work_type", 1 } };
                return refused;
            }
            if (!tryOnly && !_shares.Any(s => s.BusinessDataId == businessDataId))
            {
                _shares.Add(new Share { CompanyToken = companyToken, BusinessDataId = businessDataId });
            }
            return Ok(new Dictionary<string, object> { { "pre_requisite_work_type", 0 } });
        }

        /// <summary>Releases the area's share, asked by the office it is shared to or the area's own office.</summary>
        private object ReleaseShare(string companyToken, string businessDataId)
        {
            bool ownArea = OfficeOf(companyToken).BusinessDataId == businessDataId;
            int released = _shares.RemoveAll(s => s.BusinessDataId == businessDataId && (ownArea || Same(s.CompanyToken, companyToken)));
            return released == 0 ? Error("E99999-011", "no such share") : Ok(new Dictionary<string, object> { { "pre_requisite_work_type", 0 } });
        }

        /// <summary>The images of the asked dealings, under an access key issued for the office.</summary>
        private void AccessKey(HttpListenerResponse response, Dictionary<string, object> request)
        {
            var companyToken = Text(request, "company_token");
            var asked = Items(Get(request, "dealing_id_list")).Select(d => Text((Dictionary<string, object>)d, "dealing_id")).ToList();
            var images = Vouchers(companyToken).Select(Path.GetFileName).Where(f => asked.Contains(f.Substring(0, 36)))
                .Select(f => new Dictionary<string, object>
                {
                    { "dealing_id", f.Substring(0, 36) }, { "image_id", f }, { "image_source_type", 1 }, { "result_error_code", null }, { "error_message", null },
                }).ToArray();
            var key = Guid.NewGuid().ToString("N");
            _accessKeys[key] = companyToken;
            response.Headers["AccessKey"] = key;
            Reply(response, 200, Ok(new Dictionary<string, object> { { "image_id_list", images } }));
        }

        private void Image(HttpListenerResponse response, string accessKey, string imageId)
        {
            string companyToken;
            var file = accessKey != null && _accessKeys.TryGetValue(accessKey, out companyToken)
                ? Vouchers(companyToken).FirstOrDefault(f => Path.GetFileName(f) == imageId) : null;
            if (file == null)
            {
                Send(response, 401, "text/plain", new byte[0]);
                return;
            }
            var types = new Dictionary<string, string> { { ".pdf", "application/pdf" }, { ".png", "image/png" }, { ".zip", "application/zip" } };
            string type;
            Send(response, 200, types.TryGetValue(Path.GetExtension(file).ToLowerInvariant(), out type) ? type : "image/jpeg", File.ReadAllBytes(file));
        }

        private string[] Vouchers(string companyToken)
        {
            var folder = Path.Combine(Folder, companyToken ?? string.Empty, "vouchers");
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }

        private Office OfficeOf(string companyToken)
        {
            companyToken = companyToken ?? string.Empty;
            Office office;
            if (!_offices.TryGetValue(companyToken, out office))
            {
                office = new Office { Token = companyToken };
                _offices.Add(companyToken, office);
            }
            return office;
        }

        private static string Md5(string file)
        {
            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(File.ReadAllBytes(file)));
            }
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static string PollingKey(MemoryStream body)
        {
            return HttpUtility.ParseQueryString(Encoding.ASCII.GetString(body.ToArray()))["polling_key"] ?? string.Empty;
        }

        private Dictionary<string, object> Parse(byte[] body)
        {
            return body.Length == 0 ? new Dictionary<string, object>() : _json.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(body));
        }

        private static string Text(Dictionary<string, object> values, string key)
        {
            return Get(values, key) == null ? null : Convert.ToString(Get(values, key));
        }

        private static object Ok(object result)
        {
            return new Dictionary<string, object> { { "has_error", false }, { "error_code", null }, { "error_detail", null }, { "result", result } };
        }

        private static object Error(string code, string detail)
        {
            return new Dictionary<string, object> { { "has_error", true }, { "error_code", code }, { "error_detail", detail } };
        }

        /// <summary>A polling service reply: its result code in the polling_result_code header.</summary>
        private void Polling(HttpListenerResponse response, int status, object reply)
        {
            response.Headers["polling_result_code"] = status == 200 ? "0" : status.ToString();
            Reply(response, status, reply);
        }

        private void Reply(HttpListenerResponse response, int status, object reply)
        {
            SendJson(response, status, _json.Serialize(reply));
        }
    }
}
