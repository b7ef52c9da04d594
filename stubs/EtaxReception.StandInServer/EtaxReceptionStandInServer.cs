// Stand-in for the e-Tax online web service (the e-filing reception of the accounting program's returns),
// which cannot be had here. An HttpListener on 127.0.0.1 answers:
//   POST /api/boot-param   JSON { "id", "exemode", "productId", "customerNumber", "xtx": [Base64 UTF-8 XML, ..] }
//                          checks it, stores the body as <folder>/<id>/boot-param.json and answers 201 Created;
//                          a rejected request gets 400 (500 for a storage failure) with
//                          { "error": { "errorCode": <negative code>, "message": ".." } }.
//   GET  /etax/index.html?token=<id>
//                          the e-filing page: shows the stored session (mode, customer, the returns sent),
//                          404 for an unknown token.
// The service's sign-in is not rebuilt: the page is shown to anyone holding the token.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace EtaxReception.StandInServer
{
    public class EtaxReceptionStandInServer : IDisposable
    {
        /// <summary>Largest return accepted, in bytes.</summary>
        public const int MaxXtxBytes = 10 * 1024 * 1024;

        /// <summary>Namespaces of e-Tax returns start with this.</summary>
        private const string EtaxNamespace = "http://xml.e-tax.nta.go.jp/XSD/";

        private static readonly string[] Modes = { "ReportSend", "MessageBox" };

        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFolder;
        private readonly object storeLock = new object();

        /// <param name="dataFolder">Folder the sessions are stored in.</param>
        /// <param name="port">Port on 127.0.0.1; 0 takes a free one.</param>
        public EtaxReceptionStandInServer(string dataFolder, int port = 0)
        {
            this.dataFolder = dataFolder;
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        }

        public int Port { get; }

        /// <summary>Base address of the service (the value of EtaxOnlineWebApiAddress).</summary>
        public string Address => $"http://127.0.0.1:{Port}/";

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "EtaxReceptionStandInServer" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            string folder = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            using (var server = new EtaxReceptionStandInServer(folder, port))
            {
                server.Start();
                Console.WriteLine("EtaxOnlineWebApiAddress=" + server.Address);
                Console.WriteLine("Sessions in " + folder + ". Enter ends it.");
                Console.ReadLine();
            }
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath;
                if (request.HttpMethod == "POST" && path == "/api/boot-param")
                {
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    int code = BootParam(body);
                    if (code == 0)
                    {
                        response.StatusCode = 201;
                    }
                    else
                    {
                        response.StatusCode = code <= -3000 && code != -3002 ? 500 : 400;
                        Write(response, "application/json", new JavaScriptSerializer().Serialize(new Dictionary<string, object>
                        {
                            { "error", new Dictionary<string, object> { { "errorCode", code }, { "message", Message(code) } } }
                        }));
                    }
                }
                else if (request.HttpMethod == "GET" && path == "/etax/index.html")
                {
                    var page = Page(request.QueryString["token"]);
                    if (page == null)
                    {
                        response.StatusCode = 404;
                    }
                    else
                    {
                        Write(response, "text/html", page);
                    }
                }
                else
                {
                    response.StatusCode = 404;
                }
            }
            catch (Exception)
            {
                response.StatusCode = 500;
            }
            response.Close();
        }

        /// <summary>Checks and stores one boot parameter; returns 0 or the service's error code.</summary>
        private int BootParam(string body)
        {
            Dictionary<string, object> param;
            try
            {
                param = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(body);
            }
            catch (Exception)
            {
                return -5;
            }
            var id = Field(param, "id");
            var mode = Field(param, "exemode");
            if (param == null || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(mode)
                || string.IsNullOrEmpty(Field(param, "productId")) || string.IsNullOrEmpty(Field(param, "customerNumber"))
                || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || id.Contains(".."))
            {
                return -5;
            }
            if (!Modes.Contains(mode))
            {
                return -6;
            }
            var xtx = Xtx(param);
            if (mode == "ReportSend" && xtx.Count == 0)
            {
                return -5;
            }
            foreach (var item in xtx)
            {
                int code = CheckXtx(item);
                if (code != 0)
                {
                    return code;
                }
            }

            lock (storeLock)
            {
                var sessionFolder = Path.Combine(dataFolder, id);
                if (Directory.Exists(sessionFolder))
                {
                    return -3002;
                }
                try
                {
                    Directory.CreateDirectory(sessionFolder);
                }
                catch (Exception)
                {
                    return -3000;
                }
                try
                {
                    File.WriteAllText(Path.Combine(sessionFolder, "boot-param.json"), body, Encoding.UTF8);
                }
                catch (Exception)
                {
                    return -3001;
                }
            }
            return 0;
        }

        /// <summary>Checks one return (Base64 of UTF-8 XML).</summary>
        private static int CheckXtx(string base64)
        {
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(base64 ?? "");
            }
            catch (FormatException)
            {
                return -3;
            }
            if (bytes.Length == 0)
            {
                return -1;
            }
            if (bytes.Length > MaxXtxBytes)
            {
                return -2;
            }
            var root = Parse(bytes);
            if (root == null)
            {
                return -3;
            }
            return root.Name.LocalName == "DATA" && root.Name.NamespaceName.StartsWith(EtaxNamespace) ? 0 : -4;
        }

        private static XElement Parse(byte[] bytes)
        {
            try
            {
                return XDocument.Parse(Encoding.UTF8.GetString(bytes)).Root;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The e-filing page of a stored session, or null when the token is unknown.</summary>
        private string Page(string token)
        {
            if (string.IsNullOrEmpty(token) || token.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || token.Contains(".."))
            {
                return null;
            }
            var file = Path.Combine(dataFolder, token, "boot-param.json");
            if (!File.Exists(file))
            {
                return null;
            }
            var param = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(file, Encoding.UTF8));
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>e-Tax</title></head><body>");
            html.Append("<dl>");
            foreach (var name in new[] { "id", "exemode", "productId", "customerNumber" })
            {
                html.Append("<dt>").Append(name).Append("</dt><dd>").Append(HttpUtility.HtmlEncode(Field(param, name))).Append("</dd>");
            }
            html.Append("</dl><ol>");
            foreach (var item in Xtx(param))
            {
                var root = Parse(Convert.FromBase64String(item));
                html.Append("<li>").Append(HttpUtility.HtmlEncode(root.Name.NamespaceName)).Append(": ")
                    .Append(HttpUtility.HtmlEncode(string.Join(", ", root.Elements().Select(e => e.Name.LocalName))))
                    .Append("</li>");
            }
            html.Append("</ol></body></html>");
            return html.ToString();
        }

        private static List<string> Xtx(Dictionary<string, object> param)
        {
            object value;
            return param.TryGetValue("xtx", out value) && value is IEnumerable list && !(value is string)
                ? list.Cast<object>().Select(o => o as string).ToList()
                : new List<string>();
        }

        private static string Field(Dictionary<string, object> param, string name)
        {
            object value;
            return param != null && param.TryGetValue(name, out value) ? value as string : null;
        }

        private static string Message(int code)
        {
            switch (code)
            {
                case -1: return "The return is empty.";
                case -2: return "The return is larger than the service accepts.";
                case -3: return "The return is not a well-formed XML document.";
                case -4: return "The XML is not an e-Tax return.";
                case -5: return "A request parameter is missing.";
                case -6: return "The execution mode is not one the service knows.";
                case -3000: return "The storage folder could not be made.";
                case -3001: return "The request could not be saved.";
                default: return "The session id is already in use.";
            }
        }

        private static void Write(HttpListenerResponse response, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
