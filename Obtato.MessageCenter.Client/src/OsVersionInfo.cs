/*
 * Holds the outcome of OS detection as plain get/set properties with no validation or change
 * notification; OSCheckUtility fills an instance and callers read it through the properties,
 * ToString or the Windows 10/11 helpers. The nested support-expiration classes pair a build number
 * with an edition flag and a date, and nothing in this file creates them.
 */
using System;
using System.Security.Cryptography;

namespace Obtato.MessageCenter.Client
{
  /// <summary>OSバージョン情報クラス</summary>
  public class OsVersionInfo
  {
    /// <summary>Windows 10 バージョン情報</summary>
    public class Windows10SupportExpirarion
    {
      /// <summary>ビルド番号</summary>
      public int BuildNumber;
      /// <summary>Home/Pro/Pro for Workstations向けであるか</summary>
      public bool IsHomeProPro4Workstation;
      /// <summary>バージョンの日</summary>
      public DateTime ExpirationDate;
      /// <summary>LTSC/LTSBを判定するフラグ</summary>
      public bool IsLTS;

      /// <summary>
      /// islts defaults to false, so only callers describing a long-term-servicing build need to
      /// pass it.
      /// </summary>
      public Windows10SupportExpirarion(int number, bool ishome, DateTime date, bool islts = false)
      {
        this.BuildNumber = number;
        this.IsHomeProPro4Workstation = ishome;
        this.ExpirationDate = date;
        this.IsLTS = islts;
      }
    }

    /// <summary>Windows 11 バージョン情報</summary>
    public class Windows11SupportExpirarion
    {
      /// <summary>ビルド番号</summary>
      public int BuildNumber;
      /// <summary>Home/Pro/Pro for Workstations向けであるか</summary>
      public bool IsHomeProPro4Workstation;
      /// <summary>バージョンの日</summary>
      public DateTime ExpirationDate;

      /// <summary>
      /// Same as the Windows 10 entry but with no long-term-servicing flag.
      /// </summary>
      public Windows11SupportExpirarion(int number, bool ishome, DateTime date)
      {
        this.BuildNumber = number;
        this.IsHomeProPro4Workstation = ishome;
        this.ExpirationDate = date;
      }
    }

    private const int PRODUCT_ENTERPRISE = 0x00000004;
    private const int PRODUCT_EDUCATION = 0x00000079;

    /// <summary>
    /// Build numbers ascend by release. 14393 and 17763 equal the server constants in
    /// OSCheckUtility, so a build number alone cannot tell a client release from a server one.
    /// </summary>
    private const int WINDOWS10_1507_BUILDNUMBER = 10240;
    private const int WINDOWS10_1511_BUILDNUMBER = 10586;
    private const int WINDOWS10_1607_BUILDNUMBER = 14393;
    private const int WINDOWS10_1703_BUILDNUMBER = 15063;
    private const int WINDOWS10_1709_BUILDNUMBER = 16299;
    private const int WINDOWS10_1803_BUILDNUMBER = 17134;
    private const int WINDOWS10_1809_BUILDNUMBER = 17763;
    private const int WINDOWS10_1903_BUILDNUMBER = 18362;
    private const int WINDOWS10_1909_BUILDNUMBER = 18363;
    private const int WINDOWS10_2004_BUILDNUMBER = 19041;
    private const int WINDOWS10_20H2_BUILDNUMBER = 19042;
    private const int WINDOWS10_21H1_BUILDNUMBER = 19043;
    private const int WINDOWS10_21H2_BUILDNUMBER = 19044;
    private const int WINDOWS10_22H2_BUILDNUMBER = 19045;
    private const int WINDOWS11_21H2_BUILDNUMBER = 22000;
    private const int WINDOWS11_22H2_BUILDNUMBER = 22621;
    private const int WINDOWS11_23H2_BUILDNUMBER = 22631;

    /// <summary>OSの種類(拡張し判定強化)</summary>
    private OSType _osType;
    /// <summary>Service Packの種類(拡張し判定強化)</summary>
    private SPType _spType;
    /// <summary>プラットフォームの種類(拡張し判定強化)</summary>
    private PlatformType _platformType;
    /// <summary>NTかどうかを判定するフラグ</summary>
    private bool _isNT;
    /// <summary>サーバーかどうかを判定するフラグ</summary>
    private bool _isServer;
    /// <summary>Windows10であり、ＬＴＳＢ版であるかを判定するフラグ</summary>
    private bool _isWindows10LTSB;
    /// <summary>Windows11であり、ＬＴＳＣ版であるかを判定するフラグ</summary>
    private bool _isWindows11LTSC;
    /// <summary>OSバージョン情報</summary>
    private int _buildNumber;
    /// <summary>OSのProductType</summary>
    private int _productType;

    /// <summary>OSの種類</summary>
    public OSType OSType
    {
      get { return this._osType; }
      set { this._osType = value; }
    }
    /// <summary>Service Packの種類</summary>
    public SPType SPType
    {
      get { return this._spType; }
      set { this._spType = value; }
    }
    /// <summary>プラットフォームの種類</summary>
    public PlatformType PlatformType
    {
      get { return this._platformType; }
      set { this._platformType = value; }
    }
    /// <summary>NTかどうかを判定するフラグ</summary>
    public bool IsNT
    {
      get { return this._isNT; }
      set { this._isNT = value; }
    }
    /// <summary>サーバーかどうかを判定するフラグ</summary>
    public bool IsServer
    {
      get { return this._isServer; }
      set { this._isServer = value; }
    }
    /// <summary>Windows10であり、ＬＴＳＢ版であるかを判定するフラグ</summary>
    public bool IsWindows10LTSB
    {
      get { return this._isWindows10LTSB; }
      set { this._isWindows10LTSB = value; }
    }
    /// <summary>Windows11であり、ＬＴＳＣ版であるかを判定するフラグ</summary>
    public bool IsWindows11LTSC
    {
      get { return this._isWindows11LTSC; }
      set { this._isWindows11LTSC = value; }
    }
    /// <summary>OSバージョン情報</summary>
    public int BuildNumber
    {
      get { return this._buildNumber; }
      set { this._buildNumber = value; }
    }
    /// <summary>OSのProductType</summary>
    public int ProductType
    {
      get { return this._productType; }
      set { this._productType = value; }
    }

    public override string ToString()
    {
      // For example, OSType Windows_10, SPType RTM and PlatformType Unknown give "Windows_10 RTM
      // Unknown"; the SP and platform parts are the raw enum names.
      return string.Format("{0} {1} {2}", OSTypeToString(this.OSType), this.SPType, this.PlatformType);
    }
    private static string OSTypeToString(OSType type)
    {

      string s = type.ToString();
      // Only Windows_8point1 is renamed, since an enum identifier cannot hold a dot; every other
      // value prints its enum name.
      if(type == OSType.Windows_8point1)
      {

        s = "Windows_8.1";
      }
      return s;
    }

    /// <summary>
    /// OSがWindows10であるかどうか
    /// </summary>
    public bool IsWindows10()
    {
      return OSType == OSType.Windows_10;
    }
    public bool IsWindows10NotLTSB()
    {
      // Reads the stored flag, so a Windows 10 result whose GetProductInfo call failed during
      // detection reports true here.
      return OSType == OSType.Windows_10 && !IsWindows10LTSB;
    }
    public bool IsWindows11()
    {
      // Checks only OSType, so an LTSC Windows 11 also returns true.
      return OSType == OSType.Windows_11;
    }
  }
}
