/*
 * Finds installed programs that can open or convert a data file by reading version subkeys under
 * HKEY_LOCAL_MACHINE. GetRegistryPath picks a product-family root from RegistryList using
 * Setting.Name and caches it in RegistryPath; both public methods depend on that root.
 * GetProductRegistryInfo turns one version subkey into a ProductInfoModel, or null.
 * GetAssociationProductInfo looks for the version whose registered executable matches the file's
 * associated program. GetConvertProductInfo keeps every configured version whose extension pattern
 * fits FileName, removes duplicates and sorts the result with ProductSorter so the highest version
 * comes first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Model.Presentation;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace Obtato.Drive.Client.Presentation
{
  /// <summary>
  /// 会計データファイルのバージョンごとの情報を取得
  /// </summary>
  public class ConvertVersion
  {
    #region Const
    private static readonly string RegistryPath_Bit = "System\\CurrentControlSet\\Control\\Session Manager\\Environment";
    private static readonly string RegistryKey_Bit = "PROCESSOR_ARCHITECTURE";
    private static readonly string RegistryValue_Bit = "x86";
    private static readonly string RegistryValue_ExeName = "ExeName";
    private static readonly string RegistryValue_ProductCaption = "ProductCaption";
    private static readonly string RegistryValue_ExtName = "ExtName";
    /// <summary>
    /// Inserted into the {0} placeholder of the product paths below when the processor architecture
    /// is not x86, so the 32-bit registry view under SOFTWARE is read; otherwise the placeholder is
    /// filled with an empty string.
    /// </summary>
    private static readonly string RegistryPath_64 = @"\Wow6432Node";
    private static readonly string RegistryPath_Kaikei = @"SOFTWARE{0}\Obtato\Kaikei";
    private static readonly string RegistryPath_Kyuyo = @"SOFTWARE{0}\Obtato\ObtatoKyuyo";
    private static readonly string RegistryPath_Seikyu = @"SOFTWARE{0}\Obtato\Seikyu";
    private static readonly string RegistryPath_Kokyaku = @"SOFTWARE{0}\Obtato\ObtatoKokyaku";

    /// <summary>
    /// ファイル拡張子青色申告判定用接頭文字(".KD")
    /// </summary>
    private static readonly string PrefixKaikeiExt = ".KD";

    /// <summary>
    /// レジストリパス一覧
    /// </summary>
    /// <remarks>
    /// ・key:データファイルが取得する製品名とする
    /// ・一致しないデータファイルが来た場合は、処理の中でスルーされる(会計・給与・請求・顧客 以外の拡張子は想定されない)
    /// </remarks>
    private static readonly SortedList<string, string> RegistryList = new SortedList<string, string>(){
      { "会計", RegistryPath_Kaikei  },
      { "給与", RegistryPath_Kyuyo  },
      { "請求", RegistryPath_Seikyu  },
      { "顧客", RegistryPath_Kokyaku  }
    };
    #endregion

    #region Properties(protected)
    /// <summary>
    /// 会計データファイル名
    /// </summary>
    protected string FileName { get; set; }

    /// <summary>
    /// 会計データファイル関連付けパス
    /// </summary>
    protected string AssociationFilePath { get; set; }

    /// <summary>
    /// 会計データファイル情報
    /// </summary>
    protected OpenExeSettingsItem Setting { get; set; }

    /// <summary>
    /// ファイル拡張子
    /// </summary>
    protected string FileExtension
    {
      // Includes the leading dot, so "book.KD23" yields ".KD23"; it yields "" when FileName is
      // empty or has no extension, which the Regex.IsMatch in GetConvertProductInfo then tests.
      get
      {
        if (!string.IsNullOrEmpty(this.FileName))
        {
          return Path.GetExtension(this.FileName);
        }
        return "";
      }
    }

    /// <summary>
    /// レジストリパス
    /// </summary>
    protected string RegistryPath { get; set; }
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="fileName">会計データファイル名</param>
    /// <param name="associationFile">会計データファイルパス</param>
    /// <param name="setting">会計データファイル情報</param>
    public ConvertVersion(string fileName, string associationFile, OpenExeSettingsItem setting)
    {
      // The constructor only stores its arguments; registry access is deferred until the first
      // GetRegistryPath call, so RegistryPath stays null until then.
      this.FileName = fileName;
      this.AssociationFilePath = associationFile;
      this.Setting = setting;
    }
    #endregion

    #region 公開メソッド
    /// <summary>
    /// 会計データ製品情報取得
    /// </summary>
    /// <returns>会計データファイルの製品情報(Obtato.Drive.Client.Model.Presentation.ProductInfoModel)</returns>
    public ProductInfoModel GetAssociationProductInfo()
    {
      #region アプリ実行
      //会計データファイル情報が無い場合処理終了
      if (string.IsNullOrEmpty(this.AssociationFilePath) || Setting == null)
      {
        return null;
      }

      //変換アプリ起動プログラム名取得
      string associationPath = Setting.GetExePath(this.AssociationFilePath);

      //パスに「..」等相対パス文字列を含む場合
      string exePath = this.AssociationFilePath;
      // When the setting yields an executable path, it is resolved against AssociationFilePath;
      // otherwise AssociationFilePath itself is treated as the executable to check.
      if (!string.IsNullOrEmpty(associationPath))
      {
        exePath = GetAbsolutePath(AssociationFilePath, associationPath);
      }

      //アプリケーションが存在しない場合処理終了
      if (!File.Exists(exePath))
      {
        return null;
      }
      #endregion

      #region バージョン情報、アプリ存在確認
      //レジストリパスが無ければ処理終了
      if (!GetRegistryPath())
      {
        return null;
      }

      // Each subkey name under the product root is treated as a version key; null means the root
      // is missing or unreadable.
      string[] versionKeys = GetHKLMRegistryKey(this.RegistryPath);
      if (versionKeys == null)
      {
        return null;
      }
      #endregion

      #region 取得：会計データファイルのバージョン情報
      ProductInfoModel item = null;
      // Stops at the first version whose registered ExeName, normalized by FileInfo and compared
      // case-insensitively, equals exePath; a mismatch resets item to null, so the method returns
      // null when no version matches.
      foreach (string verKey in versionKeys)
      {
        item = GetProductRegistryInfo(verKey);
        if (item != null)
        {
          // プログラム名比較
          if (string.Compare(new FileInfo(item.OpenExePath).FullName, new FileInfo(exePath).FullName, StringComparison.OrdinalIgnoreCase) != 0)
          {
            item = null;
            continue;
          }

          // The extension comes from the data file name and replaces the ExtName value read from
          // the registry.
          item.Extension = Path.GetExtension(this.FileName);

          //YS0000-17：会計データファイル対応
          SettingItem settingItem = Setting.Settings.FirstOrDefault(n => string.Equals(n.RegKey, verKey));
          // Without a settings entry for this version, the item keeps the
          // Setting.CanMultipleStarts default that GetProductRegistryInfo assigned.
          if (settingItem == null)
          {
            //設定ファイルに該当するバージョンがない場合
            break;
          }
          item.CanMultipleStarts = settingItem.CanMultipleStartsBoolValue.HasValue ? settingItem.CanMultipleStartsBoolValue.Value : Setting.CanMultipleStarts;
          break;
        }
      }
      #endregion
      //YS0000-14 : アプリケーションパス取得
      if (!string.IsNullOrEmpty(Setting.ExePath) && item != null)
      {
        // InstalledPath is filled only when Setting.ExePath is configured; the associated path is
        // resolved against the product's executable path.
        string associationInstalledPath = Setting.GetAssociationPath(item.OpenExePath);
        item.InstalledPath = GetAbsolutePath(item.OpenExePath, associationInstalledPath);
      }
      return item;
    }

    /// <summary>
    /// 会計データ製品情報(ユーザーが指定した変換先のアプリの情報){YS0000-87変更に伴う修正}
    /// </summary>
    /// <returns>変換先アプリの製品情報(Obtato.Drive.Client.Model.Presentation.ProductInfoModel)</returns>
    /// <remarks>
    /// ユーザーが指定した変換先アプリ情報の取得、及びユーザーが存在するアプリ情報(<paramref name="GetProductInfo"/>)の取得を行う
    /// </remarks>
    public ICollection<ProductInfoModel> GetConvertProductInfo()
    {
      //アプリケーション情報
      List<ProductInfoModel> products = new List<ProductInfoModel>();

      //会計データファイル情報がない場合処理終了
      if (Setting == null)
      {
        // Callers always receive a list, empty rather than null, when no setting exists.
        return products;
      }

      // Each settings entry is handled on its own; a return inside the lambda skips only that
      // entry.
      Setting.Settings.ForEach(n =>
      {
        // 製品情報取得
        ProductInfoModel product = GetProductRegistryInfo(n.RegKey, n.FileVersion);

        // RegKeyのバージョンがシステムにインストール済みなければ処理終了
        if (product == null)
        {
          return;
        }

        //青色申告の指定
        string convertExtPattern = n.ConvertExtPattern;
        // The alternate pattern applies only if every condition holds; because of
        // short-circuiting, Inizialize runs only when the registry extension starts with ".KD".
        if (!string.IsNullOrEmpty(product.Extension) && 
            product.Extension.StartsWith(PrefixKaikeiExt) && 
            product.Inizialize(product.OpenExePath) && 
            product.IsKaikeiAE && 
            !string.IsNullOrEmpty(n.ConvertExtPatternForAE))
        {
          convertExtPattern = n.ConvertExtPatternForAE;
        }

        //変換アプリ情報取得
        if (Regex.IsMatch(FileExtension, convertExtPattern, RegexOptions.IgnoreCase) && product != null)
        {
          // YS0000-95：コードサイン対応
          if (string.IsNullOrEmpty(product.Extension))
          {
            // A registry entry without ExtName takes the configured Ext, so the comparison just
            // below passes for it.
            product.Extension = n.Ext;
          }

          // YS0000-95：コードサイン対応
          if (string.Compare(product.Extension, n.Ext, StringComparison.OrdinalIgnoreCase) != 0)
          {
            // An installation registered for a different extension than this entry's Ext is
            // skipped, ignoring case.
            return;
          }

          product.CanMultipleStarts = n.CanMultipleStartsBoolValue.HasValue ? n.CanMultipleStartsBoolValue.Value : Setting.CanMultipleStarts;

          //YS0000-14 設定に変換先設定ファイルパスが指定された場合
          if (!string.IsNullOrEmpty(Setting.ExePath))
          {
            string associationInstalledPath = Setting.GetAssociationPath(product.OpenExePath);
            product.InstalledPath = GetAbsolutePath(product.OpenExePath, associationInstalledPath);
          }

          //重複チェック
          if (!products.Any<ProductInfoModel>(m => { return m.Equals(product); }))
          {
            // Duplicates are detected with ProductInfoModel.Equals, so the first matching entry in
            // Settings order is the one kept.
            products.Add(product);
          }
        }
      });

      //製品情報をKey：RegKeyの降順に並び変え
      if (products.Count > 0)
      {
        // Leaves the highest numeric RegKey first; entries without a RegKey move to the end.
        products.Sort(new ProductSorter());
      }

      return products;
    }
    #endregion

    #region バージョン管理の拡張子を数値変換するクラス
    /// <summary>
    /// Sorts in descending order by the numeric value of RegKey; a null product or empty RegKey
    /// counts as smaller than any valued key, and two such entries compare as equal.
    /// </summary>
    private class ProductSorter : IComparer<ProductInfoModel>
    {
      /// <summary>
      /// 同値を返却
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      /// <returns>0</returns>;
      /// <remarks>
      ///  製品情報の中に"RegKey"が存在しない場合は
      ///  同値を返却する。
      /// </remarks>
      public int Compare(ProductInfoModel x, ProductInfoModel y)
      {
        //Xに要素が無い場合
        if (x == null || string.IsNullOrEmpty(x.RegKey))
        {
          //Yに要素が無い場合
          if (y == null || string.IsNullOrEmpty(y.RegKey))
          {
            //Yに要素がない場合
            //XもYも同じ状態なので、並び替えは行わない
            return 0;
          }
        }

        //Xに要素が無い場合
        if (x == null || string.IsNullOrEmpty(x.RegKey))
        {
          //ソートで0が返された場合、要素の並び順は不定になる。
          //XはYより小さいので、Yより先では無いというレスポンスを返す
          return 1;
        }

        //Yに要素が無い場合
        if (y == null || string.IsNullOrEmpty(y.RegKey))
        {
          //ソートで0が返された場合、要素の並び順は不定になる。
          //YはXより小さいので、Xより先では無いというレスポンスを返す
          return -1;
        }

        //小数点付きの文字列をdouble型に変換
        double convertResultX = ConvertStringToDouble(x.RegKey);
        // Example: "23r2" becomes 23 and "22" becomes 22, so x="23r2" compared with y="22" returns
        // -1 and x is placed first.
        double convertResultY = ConvertStringToDouble(y.RegKey);

        // Xの拡張子のバージョン==Yの拡張子のバージョン
        if (convertResultX == convertResultY)
        {
          return 0;
        }

        // Xの拡張子のバージョン<YYの拡張子のバージョン
        if (convertResultX < convertResultY)
        {
          // Returning +1 when x is smaller places larger versions first.
          return +1;
        }

        // else
        return -1;
      }
      /// <summary>
      /// 文字列型から不要な文字コードを削除してdouble型変換を行う
      /// </summary>
      /// <param name="target"></param>
      /// <returns></returns>
      private double ConvertStringToDouble(string target)
      {
        //文字列作成用の変数
        string convertString = "";

        //文字列が無くなるまで下記処理を続ける
        while (target.Length > 0)
        {
          //数値チェック
          if (Regex.IsMatch(target, "^[0-9.]"))
          {
            //小数点がなければ
            if (!convertString.Contains("."))
            {
              //文字列の先頭1文字を取得
              convertString += target.Substring(0, 1);
            }
          }
          //数値以外であれば
          else
          {
            // Each non-numeric character appends a dot, even after one is present; digits after
            // the first dot are dropped. "23r2" builds "23", then "23.", ignores the final "2",
            // and the trailing dot is trimmed, giving 23.
            convertString += ".";
          }

          //不要になった文字列を削除
          if (target.Length > 0)
          {
            target = target.Remove(0, 1);
          }
        }

        //文字列の末尾に"."が残っている場合
        while (!string.IsNullOrEmpty(convertString) && convertString.EndsWith("."))
        {
          //文字列の末尾を削除
          convertString = convertString.Substring(0, convertString.Length - 1);
        }

        double convertResult = 0;

        // A failed parse leaves 0; for example "v10" builds only ".", which is trimmed to "", so
        // such keys compare as 0.
        double.TryParse(convertString, out convertResult);

        return convertResult;
      }
    }
    #endregion
    #region プライベートメソッド
    /// <summary>
    /// レジストリパス取得
    /// </summary>
    /// <returns>レジストリパス</returns>
    private bool GetRegistryPath()
    {
      // レジストリアクセス
      if (!string.IsNullOrEmpty(RegistryPath))
      {
        // The cached root is reused; Setting.Name is not read again once RegistryPath has been
        // set.
        return true;
      }

      // Setting.Name must match one of the four keys in RegistryList exactly; any other name
      // yields false, and GetProductRegistryInfo then returns null.
      if (!RegistryList.ContainsKey(Setting.Name))
      {
        return false;
      }
      string path = RegistryList[Setting.Name];

      try
      {
        // HKEY_LOCAL_MACHINEにアクセスする
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryPath_Bit))
        {
          // A missing value or "x86", in any case, selects the plain SOFTWARE path; any other
          // architecture uses the Wow6432Node path.
          string value = (string)key.GetValue(RegistryKey_Bit);
          if (string.IsNullOrEmpty(value) || string.Compare(value, RegistryValue_Bit, StringComparison.OrdinalIgnoreCase) == 0)
          {
            RegistryPath = string.Format(path, "");
          }
          else
          {
            RegistryPath = string.Format(path, RegistryPath_64);
          }
        }
      }
      catch
      {
        // Any failure, such as a missing Environment key, returns false and leaves RegistryPath
        // unset, so the next call tries again.
        return false;
      }

      return string.IsNullOrEmpty(RegistryPath) ? false : true;
    }

    /// <summary>
    /// 製品情報の取得 
    /// </summary>
    /// <param name="regVersionKey">バージョン名</param>
    /// <param name="fileVersion">ファイルバージョン</param>
    /// <returns>製品情報</returns>
    /// <remarks>
    /// RegKeyのバージョンがシステムにインストール済み場合のみ取得する
    /// </remarks>
    private ProductInfoModel GetProductRegistryInfo(string regVersionKey, string fileVersion = "")
    {
      // The result is ignored; emptiness of RegistryPath is checked instead.
      GetRegistryPath();

      if (string.IsNullOrEmpty(this.RegistryPath))
      {
        return null;
      }

      // Path.Combine joins the root and the version key with a backslash, producing the subkey
      // path.
      string versionRegistryPath = Path.Combine(RegistryPath, regVersionKey);

      ProductInfoModel product = new ProductInfoModel();
      try
      {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(versionRegistryPath))
        {
          if (key == null)
          {
            return null;
          }

          // The ExeName value must name an existing file; a missing value fails this check and the
          // version is skipped.
          if (!File.Exists((string)key.GetValue(RegistryValue_ExeName)))
          {
            return null;
          }

          product.OpenExePath = (string)key.GetValue(RegistryValue_ExeName);
          product.Extension = (string)key.GetValue(RegistryValue_ExtName);
          // The caption is rewritten only for one specific extension; ConvertProductName explains
          // the rule.
          product.ProductName = ConvertProductName((string)key.GetValue(RegistryValue_ProductCaption), product.Extension);
          product.RegKey = regVersionKey;
          // Default that callers may override with a per-version setting.
          product.CanMultipleStarts = Setting.CanMultipleStarts;
          if (!string.IsNullOrEmpty(fileVersion))
          {
            System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(product.OpenExePath);

            Version localVersion
              = new Version(string.Join(".",
                            vi.FileMajorPart.ToString(),
                            vi.FileMinorPart.ToString(),
                            vi.FileBuildPart.ToString(),
                            vi.FilePrivatePart.ToString()));
            if (localVersion < new Version(fileVersion))
            {
              product = null;
            }
          }
        }
      }
      catch
      {
        // Any exception, including a malformed fileVersion or a non-string registry value, makes
        // the version count as not installed.
        product = null;
      }

      return product;
    }

    /// <summary>
    /// 会計データ 変換ソフト毎の名称に変更する 
    /// </summary>
    /// <param name="productName">製品情報名</param>
    /// <param name="extension">拡張子</param>
    /// <returns>製品情報</returns>
    private string ConvertProductName(string productName, string extension)
    {
      // Only with the ".KD23r2" extension do three exact captions get an R2 suffix; any other
      // caption or extension is returned unchanged.
      if (string.Compare(extension, ".KD23r2", StringComparison.OrdinalIgnoreCase) == 0)
      {
        switch (productName)
        {
          case "弥生会計 23":
            return "弥生会計 23 R2";
          case "やよいの青色申告 23":
            return "やよいの青色申告 23 R2";
          case "弥生会計 23 体験版":
            return "弥生会計 23 R2 体験版";
        }
      }
      return productName;
    }

    /// <summary>
    /// 基本パスに対する相対パスから絶対パスを取得する
    /// </summary>
    /// <param name="basePath">基本パス</param>
    /// <param name="relativePath">相対パス</param>
    /// <returns>目的の検索対象である絶対パス</returns>
    /// <remarks>
    /// パスに「..」または「.」等の相対パスを含む場合に絶対パスを取得する。
    /// </remarks>
    private string GetAbsolutePath(string basePath, string relativePath)
    {
      // The relative path is returned as given when the base is missing or unrooted, or when the
      // second path is empty or already rooted, so the result may be null or empty.
      if (string.IsNullOrEmpty(basePath) ||
        !Path.IsPathRooted(basePath) ||
        string.IsNullOrEmpty(relativePath) ||
        Path.IsPathRooted(relativePath))
      {
        return relativePath;
      }

      // Literal '%' characters are escaped as "%25" so the UnescapeDataString below returns them
      // unchanged instead of decoding them.
      string escapedBasePath = basePath.Replace("%", "%25");
      string escapedRelativePath = relativePath.Replace("%", "%25");

      // URIを使った絶対パス取得
      Uri baseUri = new Uri(escapedBasePath);
      // The base names a file, so the relative part is resolved against the folder holding that
      // file, and ".." segments are collapsed.
      Uri uri = new Uri(baseUri, escapedRelativePath);
      return Uri.UnescapeDataString(uri.LocalPath);
    }

    /// <summary>
    /// HK_Local_Machineのレジストリパスにあるキー値を取得
    /// </summary>
    /// <param name="path">レジストリパス</param>
    /// <returns>レジストリキー値</returns>
    private string[] GetHKLMRegistryKey(string path)
    {

      // Returns null when the key is missing or cannot be read; GetAssociationProductInfo treats
      // that as no installed product.
      string[] retKey = null;

      try
      {
        // 指定したHK_Local_Machineアクセスする
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
        {
          if (key == null)
          {
            return null;
          }
          retKey = key.GetSubKeyNames();
        }
      }
      catch
      {
        retKey = null;
      }

      return retKey;
    }
    #endregion
  }
}
