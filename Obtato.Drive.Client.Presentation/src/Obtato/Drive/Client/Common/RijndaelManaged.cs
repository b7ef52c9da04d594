using System;
using System.Security.Cryptography;
using System.Text;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// ユーザーファイルに保存するパスワードの暗号化・復号(Rijndael/AES、Base64文字列)
  /// 鍵はこの端末の利用者名から作るので、保存したファイルは他の利用者・端末では復号できない。
  /// </summary>
  public class RijndaelManaged
  {
    private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Obtato.Drive.Client.UserFile");

    private static RijndaelManaged _instance;

    /// <summary>唯一のインスタンス</summary>
    public static RijndaelManaged GetInstance
    {
      get { return _instance ?? (_instance = new RijndaelManaged()); }
    }

    private readonly byte[] _key;
    private readonly byte[] _iv;

    private RijndaelManaged()
    {
      using (var derive = new Rfc2898DeriveBytes(Environment.MachineName + "\\" + Environment.UserName, Salt, 1000))
      {
        _key = derive.GetBytes(32);
        _iv = derive.GetBytes(16);
      }
    }

    /// <summary>文字列を暗号化する(nullは空文字として扱う)</summary>
    public string EncryptString(string text)
    {
      using (var aes = new System.Security.Cryptography.RijndaelManaged { Key = _key, IV = _iv })
      using (var encryptor = aes.CreateEncryptor())
      {
        var plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
        return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
      }
    }

    /// <summary>暗号化した文字列を復号する(空なら空文字)</summary>
    public string DecryptString(string cipherText)
    {
      if (string.IsNullOrEmpty(cipherText))
      {
        return string.Empty;
      }

      using (var aes = new System.Security.Cryptography.RijndaelManaged { Key = _key, IV = _iv })
      using (var decryptor = aes.CreateDecryptor())
      {
        var cipher = Convert.FromBase64String(cipherText);
        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
      }
    }
  }
}
