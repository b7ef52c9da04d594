/*
 * Writes a matching-error log to a new file on the desktop when KamkuMatchingEngine or
 * BumonMatchingEngine reports that a log is needed. OutputLog first asks both engines. It then
 * reads the name and the period bounds from ISmartManager and a data-source value from the current
 * user's registry. Next it writes a header, and each engine that has errors appends its own
 * section through the same StreamWriter. The chosen file name is kept in LogFileName, which is set
 * to null when nothing needs writing.
 */
using System;

using System.IO;
using System.Security.Permissions;

using Microsoft.Win32;

using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Resources.StaticString;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz {
  /// <summary>
  /// マッチングエラー記録ログファイル情報
  /// </summary>
  public class MatchingLogFile {
    private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

    /// <summary>
    /// ログファイル名
    /// </summary>
    public string LogFileName { get; private set; }

    /// <summary>
    /// デスクトップ上のログファイルのパスを取得する
    /// </summary>
    private string GetLogFilePath() {
      var dir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
      var path = Path.Combine(dir, StaticString.LogFileName);

      // ログファイルがまだ作成されていないか判定
      for (var i = 0; ; i++) {
        string index;
        if (i == 0) {
          index = string.Empty;
        } else {
          index = string.Format("({0})", i);
        }
        var filePath = string.Format(path, index);
        if (!File.Exists(filePath)) {
          return filePath;
        }
      }
    }

    /// <summary>
    /// Returns string.Empty when the key is missing or reading throws. Because of the as cast, it
    /// returns null when the value is absent or is not a string.
    /// </summary>
    private static string GetStringFromHKCU(string key, string name) {
      using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree)) {
        if (null == rk) {
          return string.Empty;
        }
        try {
          var ret = rk.GetValue(name) as string;
          Log.DebugFormat("key[{0}]:value[{1}][{2}]", key, name, ret);
          return ret;
        }
        catch (Exception e) {
          Log.Debug(e.Message, e);
          return string.Empty;
        }
      }
    }

    /// <summary>
    /// ログ出力メソッド
    /// </summary>
    [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
    public void OutputLog(ISmartManager smartManager,
                           KamkuMatchingEngine kamokuMatchingEngine,
                           BumonMatchingEngine bumonMatchingEngine) {
      var kamokuError = kamokuMatchingEngine.IsNeedToOutputLog();
      var bumonError = bumonMatchingEngine.IsNeedToOutputLog();

      if (!kamokuError && !bumonError) {
        // Cleared so that the caller does not see a file name from an earlier call when no log was
        // written.
        this.LogFileName = null;
        return;
      }

      // The name and both period bounds are used only in the header written below.
      var name = ComUtil.GetValue<string>(smartManager.GetJigyoshoName);
      var bop = ComUtil.GetValue<DateTime>(smartManager.GetBOP);
      var eop = ComUtil.GetValue<DateTime>(smartManager.GetEOP);
      var dataSource = GetStringFromHKCU(string.Format(StaticString.Registry_Data, Constants.RegistryMajorVersion), StaticString.DataKey_DataSource);

      // ログ情報そのもの
      var path = GetLogFilePath();
      // Opens with append set to false, and GetLogFilePath picked a name that did not exist when
      // it checked. Sections are written in a fixed order: the header, then kamoku, then bumon.
      using (StreamWriter sw = new StreamWriter(path, false)) {
        OutputLogHeader(name, bop, eop, dataSource, sw);  // ログのヘッダ出力

        if (kamokuError) {
          kamokuMatchingEngine.OutputLog(sw);
        }

        if (bumonError) {
          bumonMatchingEngine.OutputLog(sw);
        }
      }
      // Only the file name is stored, not the desktop directory.
      this.LogFileName = Path.GetFileName(path);
    }

    /// <summary>
    /// ログのヘッダ部分を出力する
    /// </summary>
    /// <param name="sw"></param>
    private static void OutputLogHeader(string name, DateTime? bop, DateTime? eop, string dataSource, StreamWriter sw) {
      // 作成年月日時
      sw.WriteLine(string.Format(StaticString.Log_Head_Date, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo)));

      // データ名
      sw.WriteLine(string.Format(StaticString.Log_Head_DataName, name));

      // データ出力場所
      sw.WriteLine(string.Format(StaticString.Log_head_DataSource, dataSource));

      // 会計年度期間
      sw.WriteLine(string.Format(StaticString.Log_Head_KaikaiKikan,
                                 bop.Value.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo),
                                 eop.Value.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
    }
  }
}
