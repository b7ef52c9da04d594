/*
 * Keeps the login ID and password of the local user in an XML file under the application data
 * folder. The password is stored encrypted in Password, and DecodedPassword exposes it as plain
 * text. The extension methods load the file into an existing instance, save an instance after
 * creating its folder, and copy between instances through DecodedPassword. Plain-text passwords
 * should be set only through DecodedPassword.
 */
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// MyCompass ユーザ情報
    /// </summary>
    [DataContract(Namespace = "", Name = "MCUser")]
    public class MCUser
    {
        /// <summary>
        /// ログインIDを取得、設定 
        /// </summary>
        [DataMember(Name = "ObtatoID", Order = 0)]
        public string ObtatoID { get; set; }


        /// <summary>
        /// パスワード
        /// </summary>
        /// <remarks>
        /// プロパティを使用して初期化や変更をすると
        /// 復号化済みのパスワードに暗号化を２回掛けてしまう
        /// </remarks>
        [DataMember(Name = "Password", Order = 1)]
        [Obsolete("クラス外から直接使用しないこと")]
        public string Password { get; set; }

        /// <summary>
        /// 復号化済みのパスワード 
        /// </summary>
        [DataMember(Name = "SavePassword", Order = 2)]
        public bool SavePassword { get; set; }

        /// <summary>
        /// XmlIgnore keeps the plain text out of XmlSerializer output, and without a DataMember the
        /// data contract serializer writes only the encrypted Password.
        /// </summary>
        [XmlIgnore]
        public string DecodedPassword
        {
            get
            {
                if( string.IsNullOrEmpty( Password ) )
                {
                    return string.Empty;
                }
                return CriptPassword.Instance.DecryptCCPassword( Password );
            }
            set
            {
                // Null or empty input stores an empty string, not an encrypted empty value, and
                // the getter turns that back into empty.
                if( string.IsNullOrEmpty( value ) )
                {
                    Password = string.Empty;
                    return;
                }
                Password = CriptPassword.Instance.EncryptCCPassword( value );
            }
        }


        /// <summary>
        /// MyCompass ユーザ情報ファイル名
        /// </summary>
        public static string FileName => Path.Combine( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), Resources.Folder_Configuration ), Resources.FileName_Z002 );

        /// <summary>
        /// 初期値
        /// </summary>
        public static MCUser Default
        {
            get
            {
                // Creates a new instance on each read; Password ends up empty and SavePassword
                // false.
                return new MCUser
                {
                    ObtatoID = string.Empty,
                    DecodedPassword = string.Empty,
                };
            }
        }

        /// <summary>
        /// ユーザ情報ファイル存在チェック
        /// </summary>
        /// <returns></returns>
        public static bool Exists()
        {
            return File.Exists( FileName );
        }

        /// <summary>
        /// ユーザ情報ファイルを削除
        /// </summary>
        public static void Delete()
        {
            File.Delete( FileName );
        }
    }


    /// <summary>
    /// MyCompass ユーザ情報
    /// </summary>
    public static class MCUserExt
    {
        /// <summary>
        /// 内容をコピー
        /// （パスワードの再暗号化が発生しないように）
        /// Member1.CopyTo( Member2 );
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public static void CopyTo( this MCUser src, MCUser dst )
        {
            dst.ObtatoID = src.ObtatoID;
            dst.SavePassword = src.SavePassword;
            // Going through DecodedPassword decrypts the source once and encrypts the plain text
            // once into dst.
            dst.DecodedPassword = src.DecodedPassword;
        }

        /// <summary>
        /// まとめてロード
        /// </summary>
        /// <param name="data"></param>
        public static void Load( this MCUser data )
        {
            // Loads through XMLDataContrctUtility with Default as its second argument, then copies
            // the result into data so the caller's own instance is updated in place.
            XMLDataContrctUtility.Load( MCUser.FileName, MCUser.Default ).CopyTo( data );
        }

        public static void Save( MCUser data )
        {
            // Creates the configuration folder first; this does nothing if the folder exists, and
            // it keeps a first save from failing on a missing folder.
            Directory.CreateDirectory( Path.GetDirectoryName( MCUser.FileName ) );
            XMLDataContrctUtility.Save( MCUser.FileName, data );
        }

        /// <summary>
        /// Assigns Password directly without going through DecodedPassword, so ydPassword is stored
        /// exactly as given and nothing encrypts it here.
        /// </summary>
        public static void SetYDPassword( MCUser data, string ydPassword )
        {
            // The drive keeps the password in the same encrypted form as this file.
            data.Password = ydPassword;
        }
    }
}
