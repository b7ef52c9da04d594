using System;
using System.Text;
using Obtato.Drive.Client.Common.Api;

namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// 拡張子の関連付け(Windowsの設定)を調べる
  /// </summary>
  public static class FileAssocitationUtils
  {
    /// <summary>
    /// 拡張子に関連付けられた実行ファイルのパス。なければnull
    /// </summary>
    public static string GetExecutableAssociation(string extension)
    {
      return QueryAssociation(extension, NativeMethods.ASSOCSTR_EXECUTABLE);
    }

    /// <summary>
    /// 拡張子のファイルの種類(例「Microsoft Excel ワークシート」)。なければnull
    /// </summary>
    public static string GetKindAssociation(string extension)
    {
      return QueryAssociation(extension, NativeMethods.ASSOCSTR_FRIENDLYDOCNAME);
    }

    private static string QueryAssociation(string extension, int kind)
    {
      if (string.IsNullOrEmpty(extension))
      {
        return null;
      }

      var ext = extension.StartsWith(".") ? extension : "." + extension;
      try
      {
        uint length = 1024;
        var buffer = new StringBuilder((int)length);
        if (NativeMethods.AssocQueryString(0, kind, ext, null, buffer, ref length) != 0)
        {
          return null;
        }
        return buffer.ToString();
      }
      catch (Exception)
      {
        // 関連付けを調べられない環境(shlwapiがない)では関連付けなし
        return null;
      }
    }
  }
}
