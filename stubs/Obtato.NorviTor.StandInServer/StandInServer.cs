// Stand-in for the maker's update and licence web services (which cannot be had), for tests and local runs.
// It answers the SOAP operations the NorviTor client calls, on loopback, with HttpListener: the URL list,
// the server date, ComIDs, the update list built from a folder of modules it holds, the module files
// themselves, and the download/install notices. Every licence, activation and registration operation is
// refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Obtato.NorviTor.StandInServer
{
    /// <summary>
    /// The module folder holds the module files and modules.xml:
    /// &lt;Modules&gt;&lt;Module Id="101" Name="..." File="a.zip" Segment="K" Required="1" ProductID="1001" /&gt;&lt;/Modules&gt;
    /// (ProductID is optional; without it the module is listed for every product), and may hold the
    /// updater's own modules (&lt;SelfModule .. /&gt;) and the segments of licences (&lt;User .. /&gt;).
    /// </summary>
    public class StandInServer : IDisposable
    {
        private static readonly string[] InterfaceIds =
        {
            "CDUIF01020", "COUIF01020", "COUIF03020", "COUIF04020", "CCMIF01000", "CUAIF02000", "CUAIF03000",
            "CUAIF04000", "CLCIF01040", "CLCIF02000", "CLAIF01040", "CLAIF02040", "CLAIF03000", "CLDIF01040", "CLDIF02040",
        };

        /// <summary>Operations that touch licences, activation or registration: always refused.</summary>
        private static readonly Dictionary<string, string> LicenceOperations = new Dictionary<string, string>
        {
            { "ACU_CertLicense", "ACU_CertLicenseServiceRef" },
            { "ACU_CertLicenseFix", "ACU_CertLicenseFixServiceRef" },
            { "ACU_CancelCertLicense", "ACU_CancelCertLicenseServiceRef" },
            { "ACU_CancelCertLicenseFix", "ACU_CancelCertLicenseFixServiceRef" },
            { "ACU_BLCheck", "ACU_BLCheckServiceRef" },
            { "ACU_GetAcntState", "ACU_GetAcntStateServiceRef" },
            { "ACU_GetAccountNum", "ACU_GetAccountNumServiceRef" },
            { "ACU_InstallationCheck", "ACU_InstallationCheckServiceRef" },
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string moduleFolder;
        private int comIdCounter;

        public StandInServer(int port, string moduleFolder)
        {
            this.BaseUrl = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port);
            this.moduleFolder = moduleFolder;
            this.listener.Prefixes.Add(this.BaseUrl);
            this.ReceivedNotices = new List<string>();
        }

        public string BaseUrl { get; private set; }

        /// <summary>Download and install notices received, as "operation:module ids".</summary>
        public List<string> ReceivedNotices { get; private set; }

        public void Start()
        {
            this.listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 8099;
            string folder = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            using (var server = new StandInServer(port, folder))
            {
                server.Start();
                Console.WriteLine("Stand-in server on {0}, modules from {1}. Enter ends it.", server.BaseUrl, folder);
                Console.ReadLine();
            }
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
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
            try
            {
                if (context.Request.HttpMethod == "GET")
                {
                    ServeFile(context);
                }
                else
                {
                    AnswerSoap(context);
                }
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                var bytes = Encoding.UTF8.GetBytes(ex.ToString());
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            finally
            {
                context.Response.Close();
            }
        }

        private void ServeFile(HttpListenerContext context)
        {
            string name = Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath));
            string path = Path.Combine(this.moduleFolder, name);
            if (!context.Request.Url.AbsolutePath.StartsWith("/modules/", StringComparison.Ordinal) || !File.Exists(path))
            {
                context.Response.StatusCode = 404;
                return;
            }
            var bytes = File.ReadAllBytes(path);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void AnswerSoap(HttpListenerContext context)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            XElement request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                var body = XDocument.Parse(reader.ReadToEnd()).Descendants().First(e => e.Name.LocalName == "Body");
                request = body.Elements().First().Elements().FirstOrDefault() ?? new XElement("empty");
            }

            string ns;
            object result = Answer(operation, request, out ns);
            Type baseType = Contract(ns, "ResContBase");
            var serializer = new DataContractSerializer(baseType, operation + "Result", "http://tempuri.org/");

            var buffer = new MemoryStream();
            using (var writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement(operation + "Response", "http://tempuri.org/");
                serializer.WriteObject(writer, result);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.Headers["X-Access-Token"] = Guid.NewGuid().ToString("N");
            var bytes = buffer.ToArray();
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private object Answer(string operation, XElement request, out string ns)
        {
            string now = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            switch (operation)
            {
                case "CTCIF01000":
                    ns = "DateThresholdCheckServiceRef";
                    return Make(ns, "ValidSysDateRes_V2_0", "server_date", now);
                case "ACU_UrlList":
                    ns = "ACU_UrlListServiceRef";
                    var infoType = Contract(ns, "ACU_UrlListRes+ActivateInfo");
                    var list = Array.CreateInstance(infoType, InterfaceIds.Length);
                    for (int i = 0; i < InterfaceIds.Length; i++)
                    {
                        var info = Activator.CreateInstance(infoType);
                        Set(info, "interfaceId", InterfaceIds[i]);
                        Set(info, "url", this.BaseUrl + InterfaceIds[i]);
                        list.SetValue(info, i);
                    }
                    return Make(ns, "ACU_UrlListRes", "list", list);
                case "ACU_GetUserSegment":
                    // The segment of a licence the folder holds (<User LicenseId=".." Segment=".." />);
                    // a licence it holds no account for is a trial user ("Y").
                    ns = "ACU_GetUserSegmentServiceRef";
                    var user = XElement.Load(Path.Combine(this.moduleFolder, "modules.xml")).Elements("User")
                        .FirstOrDefault(u => (string)u.Attribute("LicenseId") == Value(request, "licenseId"));
                    return Make(ns, "ACU_GetUserSegmentRes", "userSegment", (string)user?.Attribute("Segment") ?? "Y");
                case "CCMIF01000":
                    ns = "ComIdIssueServiceRef";
                    int number = Interlocked.Increment(ref this.comIdCounter);
                    var comId = Make(ns, "ComIDRes_V2_0", "com_id_number", number.ToString("x5", CultureInfo.InvariantCulture));
                    Set(comId, "com_id_date", now);
                    return comId;
                case "COUIF01020":
                    ns = "UpdateListServiceRef";
                    return Make(ns, "UpdateListRes_V2_0", "list", ListModules(ns, Value(request, "product_id")));
                case "CDUIF01020":
                    ns = "SelfUpdateListServiceRef";
                    return Make(ns, "SelfUpdateListRes_V2_0", "list", ListSelfModules(ns));
                case "COUIF03020":
                case "COUIF04020":
                    lock (this.ReceivedNotices)
                    {
                        this.ReceivedNotices.Add(operation + ":" + string.Join(",", request.Descendants().Where(e => e.Name.LocalName == "module_id").SelectMany(e => e.HasElements ? e.Elements().Select(x => x.Value) : new[] { e.Value })));
                    }
                    ns = operation == "COUIF03020" ? "DownloadCompleteServiceRef" : "OnlineUpdateCompleteServiceRef";
                    return Make(ns, operation == "COUIF03020" ? "ModuleDownloadCompleteRes_V2_0" : "OnlineUpdateCompleteRes_V2_0", null, null);
                case "ACU_GetLicenseState":
                    // Refused: the licence is reported as not activated (detail 2).
                    ns = "ACU_GetLicenseStateServiceRef";
                    var state = Make(ns, "ACU_GetLicenseStateRes", "activationState", "0");
                    Set(state, "dtlActivationState", "2");
                    return state;
                default:
                    if (!LicenceOperations.TryGetValue(operation, out ns))
                    {
                        throw new NotSupportedException("Unknown operation " + operation);
                    }
                    var refusal = Make(ns, "LicenseKeyInvalidRes", "result", 1);
                    Set(refusal, "message_id", "E0001");
                    Set(refusal, "message", "The stand-in server refuses every licence request.");
                    return refusal;
            }
        }

        private Array ListModules(string ns, string productId)
        {
            var moduleType = Contract(ns, "UpdateListRes_V2_0+UpdateModuleInfo_V2_0");
            var manifest = XElement.Load(Path.Combine(this.moduleFolder, "modules.xml"));
            var modules = manifest.Elements("Module")
                .Where(m => m.Attribute("ProductID") == null || (string)m.Attribute("ProductID") == productId)
                .Select(m =>
                {
                    string file = (string)m.Attribute("File");
                    var info = Activator.CreateInstance(moduleType);
                    Set(info, "module_id", long.Parse((string)m.Attribute("Id"), CultureInfo.InvariantCulture));
                    Set(info, "module_name", (string)m.Attribute("Name"));
                    Set(info, "filename", file);
                    Set(info, "filesize", (int)new FileInfo(Path.Combine(this.moduleFolder, file)).Length);
                    Set(info, "url", this.BaseUrl + "modules/" + Uri.EscapeDataString(file));
                    Set(info, "segment", (string)m.Attribute("Segment") ?? "K");
                    Set(info, "required", (int?)m.Attribute("Required") ?? 0);
                    Set(info, "description", (string)m.Attribute("Description") ?? string.Empty);
                    Set(info, "timestamp", File.GetLastWriteTimeUtc(Path.Combine(this.moduleFolder, file)).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                    return info;
                }).ToArray();
            var array = Array.CreateInstance(moduleType, modules.Length);
            Array.Copy(modules, array, modules.Length);
            return array;
        }

        /// <summary>The updater's own modules the folder holds (&lt;SelfModule Id=".." File=".." Version=".." /&gt;).</summary>
        private Array ListSelfModules(string ns)
        {
            var moduleType = Contract(ns, "SelfUpdateListRes+SelfUpdateModuleInfo");
            var modules = XElement.Load(Path.Combine(this.moduleFolder, "modules.xml")).Elements("SelfModule").Select(m =>
            {
                string file = (string)m.Attribute("File");
                var info = Activator.CreateInstance(moduleType);
                Set(info, "module_id", long.Parse((string)m.Attribute("Id"), CultureInfo.InvariantCulture));
                Set(info, "filename", file);
                Set(info, "filesize", new FileInfo(Path.Combine(this.moduleFolder, file)).Length);
                Set(info, "url", this.BaseUrl + "modules/" + Uri.EscapeDataString(file));
                Set(info, "version", (string)m.Attribute("Version"));
                return info;
            }).ToArray();
            var array = Array.CreateInstance(moduleType, modules.Length);
            Array.Copy(modules, array, modules.Length);
            return array;
        }

        /// <summary>SHA-256 of a file, as lowercase hex.</summary>
        public static string Hash(string path)
        {
            using (var sha = SHA256.Create())
            using (var stream = File.OpenRead(path))
            {
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        private static string Value(XElement request, string name)
        {
            var element = request.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? null : element.Value;
        }

        private static Type Contract(string ns, string name)
        {
            return typeof(Services.ServiceResponse).Assembly.GetType("Obtato.NorviTor." + ns + "." + name, true);
        }

        private static object Make(string ns, string typeName, string property, object value)
        {
            var result = Activator.CreateInstance(Contract(ns, typeName));
            if (property != null)
            {
                Set(result, property, value);
            }
            return result;
        }

        private static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value, null);
        }
    }
}
