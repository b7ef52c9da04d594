using System;
using System.IO;
using System.Runtime.Serialization;
using Obtato.IxroTo.BizLogic.Registration;

namespace Obtato.IxroTo.BizLogic.ProductApp
{
    /// <summary>
    /// 製品ごとの登録とライセンス認証の状態を保存するファイルです。
    /// 読み書きできないときは <see cref="Win32.AccessDeniedException"/> (権限) か
    /// <see cref="Win32.AccessViolationException"/> (使用中など) になります。
    /// </summary>
    [DataContract(Name = "License", Namespace = "")]
    internal class LicenseInfoFile
    {
        [DataMember]
        public ObtatoRegNo RegNo { get; set; }

        [DataMember]
        public string ActivationNumber { get; set; }

        [DataMember]
        public DateTime? ContractStartDate { get; set; }

        [DataMember]
        public DateTime? ContractEndDate { get; set; }

        [DataMember]
        public int? LicenseState { get; set; }

        /// <summary>
        /// 保存された認証番号がこの PC のインストール ID に対して正しいときだけ認証済みです。照合の表は製品の保護コードの
        /// 鍵で決まり、このソースはその鍵を持たない (保護コードは空の仮の値) ため、どの番号も認証済みになりません。
        /// </summary>
        public bool IsActivated
        {
            get { return !string.IsNullOrEmpty(this.ActivationNumber) && IsValidActivationNumber(this.ActivationNumber); }
        }

        private static bool IsValidActivationNumber(string activationNumber)
        {
            return false;
        }

        public static LicenseInfoFile Read(string path)
        {
            return Guard(() => File.Exists(path) ? Deserialize<LicenseInfoFile>(path) : new LicenseInfoFile());
        }

        public void Write(string path)
        {
            Guard(() => { Serialize(path, this); return true; });
        }

        internal static T Deserialize<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        internal static void Serialize<T>(string path, T value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            }
        }

        internal static T Guard<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Win32.AccessDeniedException("製品の管理情報へのアクセスが拒否されました。", ex);
            }
            catch (IOException ex) when (!(ex is FileNotFoundException) && !(ex is DirectoryNotFoundException))
            {
                throw new Win32.AccessViolationException("製品の管理情報を操作できませんでした。", ex);
            }
        }
    }

    /// <summary>
    /// ユーザー登録で得たお客様番号です。
    /// </summary>
    [DataContract(Name = "Account", Namespace = "")]
    public class AccountInfo
    {
        /// <summary>お客様番号</summary>
        [DataMember]
        public uint? Number { get; set; }

        /// <summary>パスワード</summary>
        [DataMember]
        public string Password { get; set; }
    }

    /// <summary>
    /// 前の版の製品から引き継いだ認証情報です。引き継がないときは <see cref="Cancel"/> で破棄します。
    /// </summary>
    public class InheritedInfo
    {
        private readonly string path;

        internal InheritedInfo(string path)
        {
            this.path = path;
        }

        /// <summary>引き継ぎ情報を破棄します。</summary>
        public void Cancel()
        {
            LicenseInfoFile.Guard(() => { File.Delete(this.path); return true; });
        }
    }
}
