// Stand-in for the drive web service: runs the loopback server until Enter is pressed.
// Usage: Obtato.Drive.StandInServer.exe [port] [storage folder] [https port]
using System;
using System.IO;

namespace Obtato.Drive.StandInServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "ObtatoDriveStandIn");
            int securePort = args.Length > 2 ? int.Parse(args[2]) : 0;
            using (var server = new DriveStandInServer(folder, port, securePort))
            {
                server.Start();
                Console.WriteLine("ServiceUrl=" + server.ServiceUrl);
                Console.WriteLine("SecureServiceUrl=" + server.SecureServiceUrl);
                Console.WriteLine("Certificate=" + server.Certificate.PemFile);
                Console.WriteLine("CommunicationCenterRoot=" + server.CommunicationCenterRoot);
                Console.WriteLine("LoginWebPageURL=" + server.CommunicationCenterRoot + CommunicationCenterApi.AuthorizePath + "<ID>");
                Console.WriteLine("NoticeFile=" + server.CommunicationCenter.NoticeFile);
                Console.WriteLine("UserRegistrationRoot=http://127.0.0.1:" + server.Port + UserRegistrationApi.PathPrefix);
                Console.WriteLine("SmartFolder=" + server.Smart.Folder);
                foreach (var setting in SmartServiceApi.Settings(server.SmartRoot))
                {
                    Console.WriteLine(setting.Key + "=" + setting.Value);
                }
                Console.ReadLine();
            }
        }
    }
}
