// Stand-in for the drive web service: an HttpListener on 127.0.0.1 speaking the SOAP 1.1 / MTOM
// messages of the drive contract (Torrera.Transfer.Core.IServiceBase: Execute, Upload, Download).
// Business errors go back as faults carrying WrapExceptionBase, as the client expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Torrera.Transfer.Core;

namespace Obtato.Drive.StandInServer
{
    /// <summary>
    /// The loopback drive service. Start it, then point the client at ServiceUrl.
    /// </summary>
    public class DriveStandInServer : IDisposable
    {
        private const string SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string SERVICE_NS = "http://tempuri.org/";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        /// <summary>The store the answers come from.</summary>
        public DriveStore Store { get; private set; }

        private readonly List<string> _received = new List<string>();

        /// <summary>The components of the calls answered, in order (the API name, or the stream message's component).</summary>
        public IList<string> Received
        {
            get { lock (_received) { return _received.ToArray(); } }
        }

        /// <summary>The port listened on.</summary>
        public int Port { get; private set; }

        /// <summary>The address to give the client.</summary>
        public string ServiceUrl => $"http://127.0.0.1:{Port}/WcfService.svc";

        /// <summary>The port the same services are answered on over https.</summary>
        public int SecurePort { get; }

        /// <summary>The address to give a client that talks only https.</summary>
        public string SecureServiceUrl => $"https://127.0.0.1:{SecurePort}/WcfService.svc";

        /// <summary>The certificate https is answered with (kept in the storage folder).</summary>
        public StandInCertificate Certificate { get; }

        /// <summary>The communication center's web services answered on the same port (see CommunicationCenterApi).</summary>
        public CommunicationCenterApi CommunicationCenter { get; } = new CommunicationCenterApi();

        /// <summary>The root address of the communication center's services.</summary>
        public string CommunicationCenterRoot => $"http://127.0.0.1:{Port}{CommunicationCenterApi.PathPrefix}";

        /// <summary>The user registration's web services answered on the same port (see UserRegistrationApi).</summary>
        public UserRegistrationApi UserRegistration { get; } = new UserRegistrationApi();

        /// <summary>The smart-transaction service answered on the same port (see SmartServiceApi).</summary>
        public SmartServiceApi Smart { get; }

        /// <summary>The root address of the smart service.</summary>
        public string SmartRoot => $"http://127.0.0.1:{Port}{SmartServiceApi.PathPrefix.TrimEnd('/')}";

        /// <param name="storageFolder">Where files are kept (created if missing).</param>
        /// <param name="port">Port on 127.0.0.1; 0 takes a free one.</param>
        /// <param name="securePort">Port on 127.0.0.1 for https; 0 takes a free one.</param>
        public DriveStandInServer(string storageFolder, int port = 0, int securePort = 0)
        {
            Store = new DriveStore(storageFolder);
            CommunicationCenter.NoticeFile = Path.Combine(storageFolder, "notices.txt");
            Smart = new SmartServiceApi(Path.Combine(storageFolder, "smart"), CommunicationCenter.ObtatoIdOf);
            Port = port != 0 ? port : FreePort();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            SecurePort = securePort != 0 ? securePort : FreePort();
            Certificate = StandInCertificate.ForFolder(storageFolder);
            _listener.Prefixes.Add($"https://127.0.0.1:{SecurePort}/");
        }

        public void Start()
        {
            Certificate.Install(SecurePort);
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "DriveStandInServer" };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
            _listener.Close();
            Certificate.Uninstall(SecurePort);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                if (CommunicationCenter.TryAnswer(context) || UserRegistration.TryAnswer(context) || Smart.TryAnswer(context))
                {
                    return;
                }
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                body.Position = 0;
                var envelope = ReadEnvelope(body, context.Request.ContentType);
                Action<XmlWriter> header = null, reply;
                int status = 200;
                try
                {
                    reply = Dispatch(envelope, out header);
                }
                catch (BussinessExceptionBase ex)
                {
                    status = 500;
                    reply = w => WriteFault(w, ex);
                }
                Reply(context, status, header, reply);
            }
            catch (Exception ex)
            {
                try
                {
                    Reply(context, 500, null, w => WriteFault(w, ex));
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        /// <summary>Reads the SOAP envelope from an MTOM (or plain XML) body; xop:Include parts are inlined.</summary>
        private static XmlDocument ReadEnvelope(Stream body, string contentType)
        {
            XmlDictionaryReader reader;
            if (contentType != null && contentType.StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase))
            {
                // Without a boundary in the HTTP header the MIME headers are at the start of the body.
                string mtomType = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase) >= 0 ? contentType : null;
                reader = XmlDictionaryReader.CreateMtomReader(body, new[] { Encoding.UTF8 }, mtomType, XmlDictionaryReaderQuotas.Max);
            }
            else
            {
                reader = XmlDictionaryReader.CreateTextReader(body, XmlDictionaryReaderQuotas.Max);
            }
            var document = new XmlDocument();
            document.Load(reader);
            return document;
        }

        /// <summary>
        /// Answers one call: Execute, Upload (StreamContainer) or Download (MessageContainer).
        /// The work is done here; the returned actions only write the reply.
        /// </summary>
        private Action<XmlWriter> Dispatch(XmlDocument envelope, out Action<XmlWriter> header)
        {
            var ns = new XmlNamespaceManager(envelope.NameTable);
            ns.AddNamespace("s", SOAP_NS);
            ns.AddNamespace("t", SERVICE_NS);
            var call = (XmlElement)envelope.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            string component = envelope.SelectSingleNode("/s:Envelope/s:Header/t:Component", ns)?.InnerText;
            string parameter = envelope.SelectSingleNode("/s:Envelope/s:Header/t:Parameter", ns)?.InnerText;
            header = null;
            if (call.LocalName != "Execute")
            {
                lock (_received) { _received.Add(component); }
            }

            switch (call.LocalName)
            {
                case "Execute":
                    var request = (RequestBase)new DataContractSerializer(typeof(RequestBase), "container", SERVICE_NS)
                        .ReadObject(new XmlNodeReader(call.FirstChild));
                    var response = Execute(request);
                    return w =>
                    {
                        w.WriteStartElement("ExecuteResponse", SERVICE_NS);
                        new DataContractSerializer(typeof(ResponseBase), "ExecuteResult", SERVICE_NS).WriteObject(w, response);
                        w.WriteEndElement();
                    };
                case "StreamContainer":
                    var buffer = call.SelectSingleNode("t:Buffer", ns)?.InnerText;
                    var updated = Store.FileUpdate(FromXml(parameter), Convert.FromBase64String(buffer ?? string.Empty));
                    return StreamReply(component, ToXml(updated), new byte[0], out header);
                case "MessageContainer":
                    byte[] content;
                    var info = Store.FileInfo(FromXml(parameter), out content);
                    return StreamReply(component, ToXml(info), content ?? new byte[0], out header);
                default:
                    throw new NotSupportedException(call.LocalName);
            }
        }

        /// <summary>A StreamContainer reply: Component and Parameter as headers, the content as Buffer.</summary>
        private static Action<XmlWriter> StreamReply(string component, string parameter, byte[] content, out Action<XmlWriter> header)
        {
            header = w =>
            {
                w.WriteElementString("Component", SERVICE_NS, component);
                w.WriteElementString("Parameter", SERVICE_NS, parameter);
            };
            return w =>
            {
                w.WriteStartElement("StreamContainer", SERVICE_NS);
                w.WriteStartElement("Buffer", SERVICE_NS);
                w.WriteBase64(content, 0, content.Length);
                w.WriteEndElement();
                w.WriteEndElement();
            };
        }

        /// <summary>Runs one API (the component names the client sends).</summary>
        private ResponseBase Execute(RequestBase request)
        {
            lock (_received) { _received.Add(request.Component); }
            switch (request.Component)
            {
                case "WrapLoginComponent":
                    return Ok(Store.Login((AuthenticationInfo)request.Parameter));
                case "WrapLogoutComponent":
                    return Ok(Store.Logout());
                case "WrapRootSearchComponent":
                    return Ok(Store.SharedRoots());
                case "WrapCommonInfoComponent":
                    return Ok(Store.CommonInfo((FileInfoBase)request.Parameter));
                case "WrapCommonSetComponent":
                    return Ok(Store.CommonSet((FileInfoBase)request.Parameter));
                case "WrapFileListComponent":
                    return Ok(Store.FileList((List<FileInfoBase>)request.Parameter));
                case "WrapFileUpdateComponent":
                    return Ok(Store.FileUpdate((FileInfoBase)request.Parameter, null));
                case "WrapFileInfoBaseComponent":
                    return Ok(Store.PathTo((FileParam)request.Parameter));
                case "WrapFileInfoComponent":
                    byte[] content;
                    var info = Store.FileInfo((FileInfoBase)request.Parameter, out content);
                    info.FileData = content;
                    return Ok(info);
                case "WrapFileDeleteComponent":
                    return Ok(Store.Delete((FileInfoBase)request.Parameter));
                case "WrapFileMoveComponent":
                    return Ok(Store.Move((List<FileInfoBase>)request.Parameter));
                case "WrapFileRenameComponent":
                    return Ok(Store.Rename((FileInfoBase)request.Parameter));
                case "WrapFileReleaseComponent":
                    return Ok(Store.Release((FileInfoBase)request.Parameter));
                default:
                    throw new NotSupportedException(request.Component);
            }
        }

        private static ResponseBase Ok<T>(T result)
        {
            return new ResponseContainer<T> { Success = true, DataResult = result };
        }

        private static void WriteFault(XmlWriter writer, Exception ex)
        {
            writer.WriteStartElement("s", "Fault", SOAP_NS);
            writer.WriteElementString("faultcode", ex is BussinessExceptionBase ? "s:Client" : "s:Server");
            writer.WriteElementString("faultstring", ex.Message);
            if (ex is BussinessExceptionBase)
            {
                writer.WriteStartElement("detail");
                new DataContractSerializer(typeof(WrapExceptionBase)).WriteObject(writer, new WrapExceptionBase(ex));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>Writes an MTOM reply whose header and body the given actions fill.</summary>
        private static void Reply(HttpListenerContext context, int status, Action<XmlWriter> writeHeader, Action<XmlWriter> writeBody)
        {
            string boundary = "uuid:" + Guid.NewGuid() + "+id=1";
            string start = "http://tempuri.org/0";
            var output = new MemoryStream();
            var writer = XmlDictionaryWriter.CreateMtomWriter(output, new UTF8Encoding(false), int.MaxValue, "text/xml", boundary, start, false, false);
            writer.WriteStartElement("s", "Envelope", SOAP_NS);
            if (writeHeader != null)
            {
                writer.WriteStartElement("s", "Header", SOAP_NS);
                writeHeader(writer);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("s", "Body", SOAP_NS);
            writeBody(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            Send(context.Response, status, $"multipart/related; type=\"application/xop+xml\"; start=\"<{start}>\"; boundary=\"{boundary}\"; start-info=\"text/xml\"", output.ToArray());
        }

        /// <summary>Answers with the status and the content (for every service on this port).</summary>
        internal static void Send(HttpListenerResponse response, int status, string contentType, byte[] bytes)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>Answers with the status and the JSON text.</summary>
        internal static void SendJson(HttpListenerResponse response, int status, string json)
        {
            Send(response, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
        }

        private static FileInfoBase FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (FileInfoBase)new XmlSerializer(typeof(FileInfoBase)).Deserialize(reader);
            }
        }

        private static string ToXml(FileInfoBase entity)
        {
            using (var stream = new MemoryStream())
            {
                new XmlSerializer(typeof(FileInfoBase)).Serialize(stream, entity);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
