using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Obtato.Drive.Client.Common.Api
{
  /// <summary>
  /// Win32 API(shlwapi)の定義
  /// </summary>
  internal static class NativeMethods
  {
    /// <summary>ASSOCSTR_EXECUTABLE: 関連付けられた実行ファイルのパス</summary>
    internal const int ASSOCSTR_EXECUTABLE = 2;

    /// <summary>ASSOCSTR_FRIENDLYDOCNAME: ファイルの種類の表示名</summary>
    internal const int ASSOCSTR_FRIENDLYDOCNAME = 3;

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    internal static extern uint AssocQueryString(int flags, int str, string pszAssoc, string pszExtra, StringBuilder pszOut, ref uint pcchOut);
  }
}
