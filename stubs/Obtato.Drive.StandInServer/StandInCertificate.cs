// Stand-in for the drive web service: the certificate it answers https with. It makes itself a
// self-signed certificate for 127.0.0.1 and keeps it in its storage folder (standin.pem, and the
// key in standin.pvk), so that a client trusts it once for every run on that folder. Mono's
// HttpListener takes the certificate and key of an https port from
// <ApplicationData>/.mono/httplistener/<port>.cer and <port>.pvk; Install puts them there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Obtato.Drive.StandInServer
{
    /// <summary>The stand-in's own certificate and key.</summary>
    public class StandInCertificate
    {
        private const string CERTIFICATE_FILE = "standin.pem";
        private const string KEY_FILE = "standin.pvk";
        private const string HOST = "127.0.0.1";

        /// <summary>The one made in this process, reused for storage folders that hold none yet.</summary>
        private static StandInCertificate made;

        private readonly byte[] _der;
        private readonly byte[] _pvk;

        /// <summary>The certificate (public part).</summary>
        public X509Certificate2 Certificate { get; }

        /// <summary>The certificate file in the storage folder, PEM, for the client to trust.</summary>
        public string PemFile { get; private set; }

        private StandInCertificate(byte[] der, byte[] pvk)
        {
            _der = der;
            _pvk = pvk;
            Certificate = new X509Certificate2(der);
        }

        /// <summary>The certificate kept in the folder; one is made and kept there if it holds none.</summary>
        public static StandInCertificate ForFolder(string folder)
        {
            string pem = Path.Combine(folder, CERTIFICATE_FILE), pvk = Path.Combine(folder, KEY_FILE);
            StandInCertificate certificate;
            if (File.Exists(pem) && File.Exists(pvk))
            {
                string text = File.ReadAllText(pem);
                int start = text.IndexOf('\n') + 1;
                certificate = new StandInCertificate(Convert.FromBase64String(text.Substring(start, text.IndexOf("-----END", StringComparison.Ordinal) - start)), File.ReadAllBytes(pvk));
            }
            else
            {
                certificate = made ?? (made = Make());
                Directory.CreateDirectory(folder);
                var lines = Enumerable.Range(0, (certificate._der.Length + 47) / 48).Select(i => Convert.ToBase64String(certificate._der, i * 48, Math.Min(48, certificate._der.Length - i * 48)));
                File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + string.Join("\n", lines) + "\n-----END CERTIFICATE-----\n");
                File.WriteAllBytes(pvk, certificate._pvk);
            }
            return new StandInCertificate(certificate._der, certificate._pvk) { PemFile = pem };
        }

        /// <summary>Hands the certificate and key to Mono's HttpListener for the port.</summary>
        public void Install(int port)
        {
            Directory.CreateDirectory(ListenerFolder());
            File.WriteAllBytes(ListenerFile(port, ".cer"), _der);
            File.WriteAllBytes(ListenerFile(port, ".pvk"), _pvk);
        }

        /// <summary>Takes them back.</summary>
        public void Uninstall(int port)
        {
            foreach (var file in new[] { ListenerFile(port, ".cer"), ListenerFile(port, ".pvk") }.Where(File.Exists))
            {
                File.Delete(file);
            }
        }

        private static string ListenerFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener");
        }

        private static string ListenerFile(int port, string extension)
        {
            return Path.Combine(ListenerFolder(), port + extension);
        }

        /// <summary>
        /// A new RSA key and an X.509 v3 certificate for 127.0.0.1 signed with it (SHA-256), valid
        /// for ten years, usable as its own root; the key as a PVK file (header, then the CSP blob).
        /// </summary>
        private static StandInCertificate Make()
        {
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                var key = rsa.ExportParameters(false);
                var sha256WithRsa = Sequence(Oid(0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x01, 0x0b), Der(0x05));
                // The name: the address, and the serial as organizational unit, so that each certificate
                // made has a name of its own (Mono's trust store files certificates by a hash of it).
                var serial = Guid.NewGuid();
                var name = Sequence(Der(0x31, Sequence(Oid(0x55, 0x04, 0x03), Der(0x0c, Encoding.UTF8.GetBytes(HOST)))),
                    Der(0x31, Sequence(Oid(0x55, 0x04, 0x0b), Der(0x0c, Encoding.UTF8.GetBytes("stand-in " + serial.ToString("N"))))));
                var now = DateTime.UtcNow;
                var publicKey = Sequence(Sequence(Oid(0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x01, 0x01), Der(0x05)),
                    Der(0x03, new byte[] { 0 }, Sequence(Integer(key.Modulus), Integer(key.Exponent))));
                // Subject alternative names: the address as a DNS name (what Mono's TLS checks) and as an IP address.
                var alternativeNames = Sequence(Oid(0x55, 0x1d, 0x11), Der(0x04, Sequence(Der(0x82, Encoding.ASCII.GetBytes(HOST)), Der(0x87, new byte[] { 127, 0, 0, 1 }))));
                var basicConstraints = Sequence(Oid(0x55, 0x1d, 0x13), Der(0x04, Sequence(Der(0x01, new byte[] { 0xff }))));
                var toBeSigned = Sequence(Der(0xa0, Integer(new byte[] { 2 })), Integer(serial.ToByteArray()), sha256WithRsa, name,
                    Sequence(Time(now.AddDays(-1)), Time(now.AddYears(10))), name, publicKey, Der(0xa3, Sequence(alternativeNames, basicConstraints)));
                var signature = rsa.SignData(toBeSigned, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var der = Sequence(toBeSigned, sha256WithRsa, Der(0x03, new byte[] { 0 }, signature));

                var blob = rsa.ExportCspBlob(true);
                var pvk = new MemoryStream();
                using (var writer = new BinaryWriter(pvk))
                {
                    // magic, reserved, key type (key exchange), not encrypted, no salt, blob length
                    writer.Write(0xb0b5f11eu);
                    writer.Write(0);
                    writer.Write(1);
                    writer.Write(0);
                    writer.Write(0);
                    writer.Write(blob.Length);
                    writer.Write(blob);
                }
                return new StandInCertificate(der, pvk.ToArray());
            }
        }

        /// <summary>One DER element: tag, length, the parts as content.</summary>
        private static byte[] Der(byte tag, params byte[][] parts)
        {
            var content = parts.SelectMany(p => p).ToArray();
            var element = new List<byte> { tag };
            if (content.Length < 0x80)
            {
                element.Add((byte)content.Length);
            }
            else
            {
                var length = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                element.Add((byte)(0x80 | length.Length));
                element.AddRange(length);
            }
            element.AddRange(content);
            return element.ToArray();
        }

        private static byte[] Sequence(params byte[][] parts)
        {
            return Der(0x30, parts);
        }

        private static byte[] Oid(params byte[] encoded)
        {
            return Der(0x06, encoded);
        }

        /// <summary>A non-negative INTEGER from big-endian bytes.</summary>
        private static byte[] Integer(byte[] value)
        {
            var digits = value.SkipWhile(b => b == 0).ToList();
            if (digits.Count == 0 || digits[0] >= 0x80)
            {
                digits.Insert(0, 0);
            }
            return Der(0x02, digits.ToArray());
        }

        private static byte[] Time(DateTime utc)
        {
            return Der(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + "Z"));
        }
    }
}
