using System;
using System.Globalization;
using System.IO;

namespace Obtato.IxroTo.BizLogic.Client
{
    /// <summary>
    /// この PC (クライアント) の情報です。ネットワーク設定、ComID、サーバーから得た日付を持ちます。
    /// </summary>
    public class ClientInfo
    {
        private const string ServerDateFileName = "ServerDate.txt";

        private static readonly ClientInfo instance = new ClientInfo();

        private readonly string directory;

        private ClientInfo()
        {
            this.directory = AppDataPath.Get("Client");
            this.NetworkSettings = new NetworkSettings();
        }

        /// <summary>プロセスで共有するインスタンスです。使う前に <see cref="Initialize"/> を呼びます。</summary>
        public static ClientInfo Instance
        {
            get { return instance; }
        }

        public NetworkSettings NetworkSettings { get; private set; }

        /// <summary>発行済みの ComID (未発行なら null)</summary>
        public ComIDFile ComIDFile { get; private set; }

        /// <summary>
        /// 以前サーバーから得た日付より PC の日付 (UTC) が前なら true です。システム日付が戻されたとみなします。
        /// </summary>
        public bool HasSystemDateError
        {
            get
            {
                var serverDate = ReadServerDate();
                return serverDate.HasValue && DateTime.UtcNow.Date < serverDate.Value.Date;
            }
        }

        /// <summary>ネットワーク設定と ComID を読み込みます。</summary>
        public void Initialize()
        {
            this.NetworkSettings = NetworkSettings.Load();
            this.ComIDFile = ComIDFile.Open(this.directory);
        }

        /// <summary>サーバーが発行した ComID を保存します。</summary>
        public void InitializeComID(ComID comID)
        {
            this.ComIDFile = ComIDFile.Create(this.directory, comID);
        }

        /// <summary>サーバーから得た日付を記録します。</summary>
        public void UpdateServerDate(DateTime serverDate)
        {
            File.WriteAllText(Path.Combine(this.directory, ServerDateFileName),
                serverDate.ToString("o", CultureInfo.InvariantCulture));
        }

        private DateTime? ReadServerDate()
        {
            string path = Path.Combine(this.directory, ServerDateFileName);
            DateTime value;
            if (File.Exists(path) && DateTime.TryParse(File.ReadAllText(path), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value))
            {
                return value;
            }
            return null;
        }
    }
}
