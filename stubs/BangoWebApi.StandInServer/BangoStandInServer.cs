// Stand-in for the public lookup web APIs of corporate numbers (XML replies) and of qualified-invoice
// registration numbers (JSON replies), which cannot be had here. An HttpListener on 127.0.0.1 answers
// GET {prefix}{version}/num?id=..&number=..&type=..&history=.. from the records in its data folder:
//   corporations.xml   <corporations><corporation>..</corporation>..</corporations> (the API's element names)
//   announcements.json [ { "registratedNumber": "T..", "latest": "1", .. }, .. ] (the API's field names)
// The files are read on each request. history=0 returns only the records flagged latest="1".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace BangoWebApi.StandInServer
{
    public class BangoStandInServer : IDisposable
    {
        public const string HojinPrefix = "/hojin/";
        public const string InvoicePrefix = "/invoice/";

        private static readonly Regex HojinBango = new Regex(@"^[0-9]{13}$");
        private static readonly Regex TorokuBango = new Regex(@"^T[0-9]{13}$");

        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFolder;

        /// <param name="dataFolder">Folder holding corporations.xml and announcements.json.</param>
        /// <param name="port">Port on 127.0.0.1; 0 takes a free one.</param>
        public BangoStandInServer(string dataFolder, int port = 0)
        {
            this.dataFolder = dataFolder;
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        }

        public int Port { get; }

        /// <summary>Base address of the corporate-number API.</summary>
        public string HojinBangoWebApiAddress => $"http://127.0.0.1:{Port}{HojinPrefix}";

        /// <summary>Base address of the invoice-registration API.</summary>
        public string InvoiceBangoWebApiAddress => $"http://127.0.0.1:{Port}{InvoicePrefix}";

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
            new Thread(Listen) { IsBackground = true, Name = "BangoStandInServer" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            string folder = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            using (var server = new BangoStandInServer(folder, port))
            {
                server.Start();
                Console.WriteLine("HojinBangoWebApiAddress=" + server.HojinBangoWebApiAddress);
                Console.WriteLine("InvoiceBangoWebApiAddress=" + server.InvoiceBangoWebApiAddress);
                Console.WriteLine("Data from " + folder + ". Enter ends it.");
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
            var response = context.Response;
            try
            {
                var request = context.Request;
                var path = request.Url.AbsolutePath;
                var numbers = (request.QueryString["number"] ?? "").Split(',');
                bool latestOnly = request.QueryString["history"] != "1";
                if (request.HttpMethod != "GET" || !path.EndsWith("/num"))
                {
                    response.StatusCode = 404;
                }
                else if (string.IsNullOrEmpty(request.QueryString["id"]))
                {
                    response.StatusCode = 403;
                }
                else if (path.StartsWith(HojinPrefix) && numbers.All(HojinBango.IsMatch))
                {
                    Write(response, "application/xml", Corporations(numbers, latestOnly));
                }
                else if (path.StartsWith(InvoicePrefix) && numbers.All(TorokuBango.IsMatch))
                {
                    Write(response, "application/json", Announcements(numbers, latestOnly));
                }
                else
                {
                    response.StatusCode = path.StartsWith(HojinPrefix) || path.StartsWith(InvoicePrefix) ? 400 : 404;
                }
            }
            catch (Exception)
            {
                response.StatusCode = 500;
            }
            response.Close();
        }

        private string Corporations(string[] numbers, bool latestOnly)
        {
            var file = Path.Combine(dataFolder, "corporations.xml");
            var records = File.Exists(file) ? XDocument.Load(file).Root.Elements("corporation") : Enumerable.Empty<XElement>();
            var found = records.Where(r => numbers.Contains((string)r.Element("corporateNumber"))
                                            && (!latestOnly || (string)r.Element("latest") == "1")).ToList();
            var reply = new XElement("corporations",
                new XElement("lastUpdateDate", DateTime.Today.ToString("yyyy-MM-dd")),
                new XElement("count", found.Count),
                new XElement("divideNumber", 1),
                new XElement("divideSize", 1),
                found);
            return new XDeclaration("1.0", "UTF-8", null) + Environment.NewLine + reply;
        }

        private string Announcements(string[] numbers, bool latestOnly)
        {
            var file = Path.Combine(dataFolder, "announcements.json");
            var json = new JavaScriptSerializer();
            var records = File.Exists(file)
                ? json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(file, Encoding.UTF8))
                : new List<Dictionary<string, object>>();
            var found = records.Where(r => numbers.Contains(Field(r, "registratedNumber"))
                                            && (!latestOnly || Field(r, "latest") == "1")).ToList();
            return json.Serialize(new Dictionary<string, object>
            {
                { "lastUpdateDate", DateTime.Today.ToString("yyyy-MM-dd") },
                { "count", found.Count },
                { "divideNumber", 1 },
                { "divideSize", 1 },
                { "announcement", found },
            });
        }

        private static string Field(Dictionary<string, object> record, string name)
        {
            object value;
            return record.TryGetValue(name, out value) ? value as string : null;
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
