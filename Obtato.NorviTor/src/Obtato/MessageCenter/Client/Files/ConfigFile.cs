/*
 * Reads per-user GUI settings from Config.xml in the user's ApplicationData folder with
 * DataContractSerializer, and returns a ConfigFile holding three nested sections. Load is the only
 * way to get an instance, since the constructor is private, and it never throws: on any failure it
 * returns an instance built from constructor defaults, with the Service window hidden, the
 * ProductStart window shown and notification Level 2.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

/// <summary>各GUI用情報の関連リソース管理</summary>
/// <remarks>GUIのファイルの制御を行うクラス</remarks>
namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// The root element must be Config with no XML namespace, and DataContractSerializer expects
    /// the children in Order: Service, ProductStart, Notification.
    /// </summary>
    [DataContract(Name = "Config", Namespace = "")]
    internal class ConfigFile
    {
        /// <summary>
        /// Resolved once, e.g. the user's ApplicationData folder plus
        /// Obtato\MessageCenter\Config.xml.
        /// </summary>
        private static readonly string ConfigFileName = GetConfigFileName();

        private ConfigFile()
        {
            Service = new ServiceConfig();
            ProductStart = new ProductStartConfig();
            Notification = new NotificationConfig();
        }

        [DataMember(Name = "Service", Order = 0)]
        public ServiceConfig Service { get; set; }

        [DataMember(Name = "ProductStart", Order = 1)]
        public ProductStartConfig ProductStart { get; set; }

        [DataMember(Name = "Notification", Order = 2)]
        public NotificationConfig Notification { get; set; }

        public static ConfigFile Load()
        {
            try
            {
                using (var stream = new FileStream(ConfigFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, };
                    var reader = XmlReader.Create(stream, settings);
                    // DataContractSerializer creates objects without running their constructors. A
                    // file lacking a section therefore leaves that property null, and a section
                    // lacking ShowWindow or Level leaves it false or 0 rather than the defaults
                    // below.
                    var config = new DataContractSerializer(typeof(ConfigFile)).ReadObject(reader) as ConfigFile;
                    if (config != null)
                    {
                        return config;
                    }

                    // Sends a null result into the catch below, so it also falls back to defaults.
                    throw new IOException();
                }
            }
            catch
            {
                // A missing file, a locked file, malformed XML or a wrong root element all end
                // here.
                return new ConfigFile();
            }
        }

        private static string GetConfigFileName()
        {
            return Path.Combine(
                Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obtato"), "MessageCenter"), "Config.xml");
        }

        [DataContract(Name = "Notification", Namespace = "")]
        public class NotificationConfig
        {
            public NotificationConfig()
            {
                Level = 2;
            }

            [DataMember(Name = "Level", Order = 0)]
            public int Level { get; set; }
        }

        [DataContract(Name = "ProductStart", Namespace = "")]
        internal class ProductStartConfig
        {
            public ProductStartConfig()
            {
                ShowWindow = true;
            }

            [DataMember(Name = "ShowWindow", Order = 0)]
            public bool ShowWindow { get; set; }
        }

        [DataContract(Name = "Service", Namespace = "")]
        public class ServiceConfig
        {
            internal ServiceConfig()
            {
                ShowWindow = false;
            }

            [DataMember(Name = "ShowWindow", Order = 0)]
            public bool ShowWindow { get; set; }
        }
    }
}
