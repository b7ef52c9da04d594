/*
 * Runs application startup as an ordered chain of bool-returning steps kept in FuncitonList, which
 * Execute rebuilds through SetFunction and then calls one by one. A step that returns false stops
 * the chain, and if login has already succeeded at that point, Logout is executed. GetStartMode
 * parses the command line into StartMode, TargetProduct, LocalPath, HasHOption and
 * IsMigrationTool, and later steps read these fields. SetNextFunction can insert SendFile into the
 * list while it is being walked. CanStartProcess claims a named mutex so a second instance stops
 * and brings the other instance's windows forward instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Observer;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.Command;
public class StartProcess : CommandBase
{
  /// <summary>
  /// Win32 show command that restores a minimized window to its normal size and position before
  /// SetForegroundWindow is called.
  /// </summary>
  private const int SW_NORMAL = 1;

  /// <summary>
  /// Holds the named mutex only when this process created it, and is null otherwise; keeping the
  /// reference here keeps the mutex held by this instance.
  /// </summary>
  public Mutex? ObtatoDriveMutex { get; private set; }
  protected ArgsType StartMode { get; set; }
  protected bool HasHOption { get; set; }
  protected int TargetProduct { get; set; }
  protected string? LocalPath { get; set; }
  protected bool IsShownUserGuid { get; set; }

  protected bool IsMigrationTool { get; set; }

  /// <summary>
  /// Null until SetFunction runs, and replaced with a fresh list on every Execute.
  /// </summary>
  protected List<Func<bool>> FuncitonList { get; set; } = null!;

  /// <summary>
  /// Uses an index loop rather than foreach because SetNextFunction inserts into FuncitonList
  /// during the walk, and Count is re-read on each pass so the inserted step is reached. Null
  /// entries are skipped.
  /// </summary>
  public override void Execute(object? parameter)
  {
    this.SetFunction();
    for (int i = 0; i < this.FuncitonList.Count; i++)
    {
      var func = this.FuncitonList[i];
      if (func == null) { continue; }
      if (!func.Invoke())
      {
        // When not logged in, the loop simply stops. When login has already succeeded, Logout runs
        // instead.
        if (!AppModel.Instance.Login.IsSuccess) { break; }
        new Logout().Execute(null);
        return;
      }
    }
  }

  /// <summary>
  /// The order matters. GetStartMode must run before SetNextFunction, which reads StartMode and
  /// inserts SendFile after itself. Send modes therefore run before CanStartProcess, the guides and
  /// Login.
  /// </summary>
  protected void SetFunction()
  {
    this.FuncitonList = new List<Func<bool>>();
    this.FuncitonList.Add(this.InitSerializer);
    this.FuncitonList.Add(this.InitTempFolder);
    this.FuncitonList.Add(this.InitializeYDSettings);
    this.FuncitonList.Add(this.GetStartMode);
    this.FuncitonList.Add(this.SetNextFunction);
    this.FuncitonList.Add(this.CanStartProcess);
    this.FuncitonList.Add(this.ShowUserGuide);
    this.FuncitonList.Add(this.ShowNewFeatureGuid);
    this.FuncitonList.Add(this.Login);
  }

  /// <summary>
  /// Writes a single multi-line info entry holding the entry assembly's file name, the product
  /// version, the start mode name and the target product number.
  /// </summary>
  private void InfoStartProcessLog()
  {
    var log = new Logger();
    var msg = new StringBuilder();
    msg = msg.Append(Path.GetFileName(Assembly.GetEntryAssembly()!.Location));
    msg = msg.Append(" : ");
    msg = msg.AppendLine(System.Windows.Forms.Application.ProductVersion);
    msg = msg.AppendLine(" - Mode : " + (Enum.GetName(typeof(ArgsType), this.StartMode)!));
    msg = msg.AppendLine(" - Product : " + this.TargetProduct.ToString());
    log.Info(msg.ToString());
  }

  /// <summary>
  /// Calls Initialize on each persisted data type and always returns true.
  /// </summary>
  protected bool InitSerializer()
  {
    // シリアライズ初期化
    new YDDispInfo().Initialize();
    new YDRootFolder().Initialize();
    new YDShareUser().Initialize();
    new YDUserFile().Initialize();
    new YDConvertSetting().Initialize();
    new YDSettings().Initialize();
    return true;
  }

  /// <summary>
  /// Removes the YD folder under the temp path and creates it again. GetTempPath ends with a
  /// separator, so the result is the temp path plus "YD". A failed delete returns true and leaves
  /// the old folder in place. A failed create shows M001 and throws FatalErrorException instead of
  /// returning false.
  /// </summary>
  protected bool InitTempFolder()
  {
    // ログに出力する前に行うのです。エラー起動する可能性がある処理です。
    var path = $"{Path.GetTempPath()}YD";

    try
    {
      if (Directory.Exists(path)) { Directory.Delete(path, true); }
    }
    catch
    {
      return true;
    }

    try { Directory.CreateDirectory(path); }
    catch (Exception e)
    {
      ObtatoMessages.Instance.ShowM001();
      throw new FatalErrorException("Tempフォルダー配下にYDフォルダーを作成することができませんでした。", e);
    }

    return true;
  }
  /// <summary>
  /// Treats this as a first login only when no settings file exists and the user file exists and
  /// holds data after loading. For example, no settings file plus a non-empty user file stamps the
  /// version. An existing settings file leaves the settings unsaved.
  /// </summary>
  protected bool InitializeYDSettings()
  {
    // インストール直後か
    var isFirstLogin = true;
    if (YDSettings.IsFileExists()) { isFirstLogin = false; }
    if (!YDUserFile.IsFileExists())
    {
      isFirstLogin = false;
    }
    else if (YDUserFile.LoadAndReinitializeFile().IsEmptyData())
    {
      isFirstLogin = false;
    }

    // バージョン更新
    var settings = YDSettings.LoadFile();
    if (isFirstLogin)
    {
      // This fixed string becomes the stored previous version that GetShowNewFeatureViewType
      // compares with. Its 3.0 is at or below 4.0, so a current version of 4.1 or later shows the
      // new-feature guide.
      settings.Version.FileVersion = "3.0.1.106";
      settings.Version.Date = DateTime.Now;
      settings.SaveFile();
    }
    return true;
  }

  /// <summary>
  /// With no arguments, the mode stays NormalLogin. Otherwise each argument joins the group of the
  /// nearest option before it, and the option's value is the first argument after it. For example,
  /// "-k1 -u C:\a.dat" gives {"-k1": null, "-u": "C:\a.dat"}.
  /// </summary>
  protected bool GetStartMode()
  {
    this.HasHOption = false;
    this.TargetProduct = 0;
    this.StartMode = ArgsType.NormalLogin;
    this.LocalPath = string.Empty;
    List<string> args = [.. Environment.GetCommandLineArgs().Skip(1)];
    if (args.Count == 0) { InfoStartProcessLog(); return true; }

    string? optionKey = null;
    Dictionary<string, string> options = args
      .GroupBy(s =>
      {
        if (OptionArgs.Contains(s.ToLower())) { return optionKey = s; }
        // Arguments that appear before any option are collected under "KeyMissing", which none of
        // the later key checks match.
        return string.IsNullOrEmpty(optionKey) ? "KeyMissing" : optionKey!;
      })
      .ToDictionary(g => g.Key.ToLower(), g => g.Skip(1).FirstOrDefault()!);

    // At least one product option (k0 to k4) or mt option is required. "-u C:\a.dat" on its own
    // ends the process.
    if (!options.ContainsKey("-k0") &&
        !options.ContainsKey("-k1") &&
        !options.ContainsKey("-k2") &&
        !options.ContainsKey("-k3") &&
        !options.ContainsKey("-k4") &&
        !options.ContainsKey("-mt") &&
        !options.ContainsKey("/k0") &&
        !options.ContainsKey("/k1") &&
        !options.ContainsKey("/k2") &&
        !options.ContainsKey("/k3") &&
        !options.ContainsKey("/k4") &&
        !options.ContainsKey("/mt"))
    {
      this.StartMode = ArgsType.ProcessEnd;
      return false;
    }

    // Each k option sets TargetProduct through GetProductType, so with several of them the last
    // key visited wins.
    Regex regex = new("[0]|[1]|[2]|[3]|[4]");
    foreach (var key in options.Keys)
    {
      if (key.Substring(1, 1).Equals("k"))
      {
        if (!(regex.Match(key.Substring(2, 1)).Success))
        {
          this.StartMode = ArgsType.ProcessEnd;
          break;
        }
        this.GetProductType(key.Substring(2, 1));
      }

      // Padding with spaces lets Substring(1, 2) run on two-character keys such as "-h" without
      // going past the end.
      if ((key + "   ").Substring(1, 2).Equals("mt"))
      {
        this.IsMigrationTool = true;
      }

      if (key.Substring(1, 1).Equals("h")) { this.HasHOption = true; }
    }
    // Runs only while the mode is still NormalLogin. The first u or s key visited decides the
    // mode, because the next iteration breaks. A missing value ends the process.
    foreach (var key in options.Keys)
    {
      if (this.StartMode != ArgsType.NormalLogin) { break; }
      var selectKey = key.Substring(1, 1);
      switch (selectKey)
      {
        case "u": // ｕ／ｓ は Value 必須
        case "s":
          if (string.IsNullOrEmpty(options[key]))
          {
            this.StartMode = ArgsType.ProcessEnd;
          }
          else
          {
            this.LocalPath = options[key];
            this.StartMode = selectKey.Equals("u") ? ArgsType.DataSend : ArgsType.FileSend;
          }
          break;
      }
    }
    // The mode is logged even when it is ProcessEnd, just before false is returned.
    InfoStartProcessLog();
    return this.StartMode != ArgsType.ProcessEnd;
  }

  /// <summary>
  /// Maps option digits 0 to 4 onto product numbers 1 to 5. For example, "-k2" gives TargetProduct
  /// 3.
  /// </summary>
  private void GetProductType(string productNo)
  {
    switch (productNo)
    {
      case "0": { this.TargetProduct = 1; break; }
      case "1": { this.TargetProduct = 2; break; }
      case "2": { this.TargetProduct = 3; break; }
      case "3": { this.TargetProduct = 4; break; }
      case "4": { this.TargetProduct = 5; break; }
      default: { throw new ArgumentOutOfRangeException(nameof(productNo)); }
    }
  }

  /// <summary>
  /// Both send modes insert SendFile directly after this step so it runs next. IndexOf finds this
  /// step through delegate equality, meaning the same target and method. ProcessEnd and unknown
  /// modes stop the chain.
  /// </summary>
  protected bool SetNextFunction()
  {
    switch (this.StartMode)
    {
      case ArgsType.ProcessEnd: { return false; }
      case ArgsType.NormalLogin: { break; }
      case ArgsType.DataSend:
        {
          this.FuncitonList.Insert(this.FuncitonList.IndexOf(this.SetNextFunction) + 1, this.SendFile);
          break;
        }
      case ArgsType.FileSend:
        {
          this.FuncitonList.Insert(this.FuncitonList.IndexOf(this.SetNextFunction) + 1, this.SendFile);
          break;
        }
      default: { return false; }
    }
    return true;
  }

  /// <summary>
  /// DataSend goes through SendDataFile. FileSend uses SendMigrationToolFile when the mt option was
  /// given, and SendDataFile otherwise. The command's IsSuccess becomes the step result, so a
  /// failed send skips the mutex, the guides and login.
  /// </summary>
  protected bool SendFile()
  {
    if (this.StartMode == ArgsType.DataSend)
    {
      var cmd = new SendDataFile(this.TargetProduct, this.LocalPath!, ArgsType.DataSend);
      cmd.Execute(null);
      return cmd.IsSuccess;
    }
    else if (this.StartMode == ArgsType.FileSend)
    {
      // 一時的に追加ここから
      if (this.IsMigrationTool)
      {
        var cmd = new SendMigrationToolFile(this.LocalPath!);
        cmd.Execute(null);
        return cmd.IsSuccess;
      }
      // 一時的に追加ここまで
      var cmd2 = new SendDataFile(this.TargetProduct, this.LocalPath!, ArgsType.FileSend);
      cmd2.Execute(null);
      return cmd2.IsSuccess;
    }
    else { return false; }
  }

  /// <summary>
  /// An h option stops startup before the mutex is requested. If the mutex already exists, the
  /// other instances are activated and this one stops.
  /// </summary>
  protected bool CanStartProcess()
  {
    if (this.HasHOption) { return false; }

    if (!GetMutexObject()) { ActiveExistsProcess(); return false; }
    return true;
  }

  /// <summary>
  /// Restores and brings to the front every other process that has the same process name as this
  /// one.
  /// </summary>
  private void ActiveExistsProcess()
  {
    var current = System.Diagnostics.Process.GetCurrentProcess();
    var processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
    var currentId = current.Id;
    foreach (var p in processes)
    {
      if (p.Id == currentId) { continue; }
      NativeMethods.ShowWindow(p.MainWindowHandle, SW_NORMAL);
      NativeMethods.SetForegroundWindow(p.MainWindowHandle);
    }
  }

  /// <summary>
  /// createdNew is true only when this call created the named mutex. Any exception while creating
  /// it is treated the same as another instance running.
  /// </summary>
  private bool GetMutexObject()
  {
    var isSuccessd = false;
    try
    {
      var mutex = new Mutex(false, "ObtatoDriveClient", out isSuccessd);
      if (isSuccessd) { this.ObtatoDriveMutex = mutex; }
      else { this.ObtatoDriveMutex = null; }
    }
    catch
    {
      isSuccessd = false;
      this.ObtatoDriveMutex = null;
    }
    return isSuccessd;
  }

  /// <summary>
  /// Closing or cancelling the user guide returns false, because ShowDialog gives false or null,
  /// and that ends startup.
  /// </summary>
  protected bool ShowUserGuide()
  {
    this.IsShownUserGuid = this.IsNeedShowUserGuide();

    if (this.IsShownUserGuid)
    {
      var dialog = new GuideView(DisplayGuideViewType.UserGuide);
      var ret = dialog.ShowDialog();
      if (ret == null || !ret.Value) { return false; }
    }
    return true;
  }

  /// <summary>
  /// Returns true when the user file has no data or when the stored version date was never set.
  /// Load failures show M001 and become fatal.
  /// </summary>
  private bool IsNeedShowUserGuide()
  {
    // 起動モードがDATAファイル送信・ファイル送信の場合は、ヘルプを表示しない
    List<string> args = [.. Environment.GetCommandLineArgs().Skip(1)];
    if (args.Count != 0) { return false; }

    try
    {
      if (YDUserFile.LoadAndReinitializeFile().IsEmptyData()) { return true; }
    }
    catch (Exception ex)
    {
      ObtatoMessages.Instance.ShowM001();
      throw new FatalErrorException("YDUser.Datの再作成に失敗しました。", ex);
    }
    return YDSettings.LoadFile().Version.Date == DateTime.MinValue;
  }

  /// <summary>
  /// Skipped when the user guide was already shown in this run. The dialog result is ignored, so
  /// this step never stops startup.
  /// </summary>
  protected bool ShowNewFeatureGuid()
  {
    if (this.IsShownUserGuid) { return true; }

    var viewType = this.GetShowNewFeatureViewType();
    if (viewType == null) { return true; }
    var dialog = new GuideView(viewType.Value);
    dialog.ShowDialog();

    return true;
  }

  /// <summary>
  /// Compares Major.Minor of the stored previous version and of the running assembly against each
  /// rule. For example, stored 4.0.3 and current 4.1.2 give 4.0 ≤ 4.0 and 4.1 ≥ 4.1, so
  /// NewFeatureGuide is shown. Stored 4.1 gives null. A version string that cannot be parsed throws
  /// and also yields null.
  /// </summary>
  private DisplayGuideViewType? GetShowNewFeatureViewType()
  {
    // version602などのバージョンアップが発生した時のみ、表示パターンを分ける想定
    // ※最下位の修正BuildNoではバージョンアップさせない※記載通りに更新します。
    var settings = new[] {
      // 前回のバージョンが 4.0 以下かつ 現在のバージョンが 4.1 以上の場合は 新機能ガイド表示
      (lower: new Version(4, 0), higher: new Version(4, 1), type: DisplayGuideViewType.NewFeatureGuide)
    };

    var ydSettings = YDSettings.LoadFile();
    if (string.IsNullOrEmpty(ydSettings.Version.FileVersion)) { return null; }

    try
    {
      var fileVersion = new Version(ydSettings.Version.FileVersion);
      var currentVersion = new Version(ydSettings.GetCurrentEntryAssemblyVersion());

      foreach (var setting in settings)
      {
        if (fileVersion.IsEqualOrLess(setting.lower) && currentVersion.IsEqualOrMore(setting.higher))
        {
          return setting.type;
        }
      }
      return null;
    }
    catch
    {
      return null;
    }
  }

  /// <summary>
  /// If not yet logged in, any dialog result other than Login stops startup, and a successful login
  /// triggers RefreshWork. After that, both observers start on the WPF dispatcher and the last
  /// login version is saved to settings.
  /// </summary>
  protected bool Login()
  {
    var isLogined = AppModel.Instance.Login.IsSuccess;

    // 未ログイン
    if (!isLogined)
    {
      var result = LoginDialogManager.Execute(null, true, null, true);
      if (result != AutoLogin.Status.Login) { return false; }
      new RefreshWork(null, isLogin: true).Execute(null);
    }

    ExternalProcessObserver.Instance.StartProcess(System.Windows.Application.Current.Dispatcher);
    CacheFolderObserver.Instance.StartProcess(System.Windows.Application.Current.Dispatcher);

    var prop = YDSettings.LoadFile();
    prop.SetLastLoginVersion();
    prop.SaveFile();
    return true;
  }

  /// <summary>
  /// Options are accepted with either a "-" or a "/" prefix. GetStartMode matches lowercased
  /// arguments against this list.
  /// </summary>
  protected static readonly string[] OptionArgs = [
      "-k0", "-k1", "-k2", "-k3", "-k4", "-h", "-s", "-u", "-mt", "/k0", "/k1", "/k2", "/k3", "/k4", "/h", "/s", "/u", "/mt"
    ];

  /// <summary>
  /// user32 entry points used to restore and activate other instances' main windows.
  /// </summary>
  internal static class NativeMethods
  {
    [DllImport("USER32.DLL", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
    internal static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

    [DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Auto)]
    internal static extern bool SetForegroundWindow(IntPtr hWnd);
  }

}
