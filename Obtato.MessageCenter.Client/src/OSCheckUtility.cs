/*
 * Detects the running Windows edition and bitness through kernel32 calls routed via the IWin32Api
 * interface, so a stub can replace the native layer. GetOSVersion calls GetVersionEx twice: first
 * with the basic structure to read the platform id, then, for NT, with the extended structure to
 * read product type, version and build. It maps these onto an OsVersionInfo, and then the
 * service-pack helper and, for client builds, GetProductInfo fill in the service-pack level and
 * long-term-servicing flags. Is64bitOS separately reads the native processor architecture, and the
 * static api wrapper is the only shared state.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.MessageCenter.Client
{
  public static class OSCheckUtility
  {
    #region Win32API定義

    /// <summary>
    /// Win32APIを直接呼び出せないために用意．
    /// テストの際はこのインタフェースにスタブを当てることで共通外へのアクセスを回避できる．
    /// ※DllImportはPrivateにできない
    /// </summary>
    /// <remarks>Win32ApiWrapper利用クラスからWin32APIへのI/F定義</remarks>
    public interface IWin32Api
    {
      /// <summary>
      /// A result of 0 from GetVersionEx means failure, and the caller must set dwOSVersionInfoSize
      /// before each call.
      /// </summary>
      short CallGetVersionEx(ref OSVERSIONINFO o);
      short CallGetVersionEx(ref OSVERSIONINFOEX o);
      void CallGetNativeSystemInfo(ref SYSTEM_INFO ptmpsi);
      /// <summary>
      /// The version and service-pack numbers of the passed structure form the query; the product
      /// code in type is used only when the call returns true.
      /// </summary>
      bool CallGetProductInfo(OSVERSIONINFOEX o, ref int type);
    }
    /// <summary>Win32APIを実際に呼び出すインタフェースの実装</summary>
    private class Win32ApiWrapper : IWin32Api
    {
      [DllImport("kernel32.Dll", EntryPoint = "GetVersionEx")]
      private static extern short GetVersionEx(ref OSVERSIONINFO o);
      [DllImport("kernel32.Dll", EntryPoint = "GetVersionEx")]
      private static extern short GetVersionEx(ref OSVERSIONINFOEX o);
      [DllImport("kernel32.Dll")]
      private static extern void GetNativeSystemInfo(ref SYSTEM_INFO ptmpsi);
      [DllImport("kernel32.dll")]
      private static extern bool GetProductInfo(int dwOSMajorVersion, int dwOSMinorVersion, int dwSpMajorVersion, int dwSpMinorVersion, out int pdwReturnedProductType);

      public short CallGetVersionEx(ref OSVERSIONINFO o) { return GetVersionEx(ref o); }
      public short CallGetVersionEx(ref OSVERSIONINFOEX o) { return GetVersionEx(ref o); }
      public void CallGetNativeSystemInfo(ref SYSTEM_INFO ptmpsi) { GetNativeSystemInfo(ref ptmpsi); }
      /// <summary>
      /// Widens the short service-pack fields to int and turns the native out parameter into the
      /// interface's ref parameter.
      /// </summary>
      public bool CallGetProductInfo(OSVERSIONINFOEX o, ref int pdwReturnedProductType) { return GetProductInfo(o.dwMajorVersion, o.dwMinorVersion, o.wServicePackMajor, o.wServicePackMinor, out pdwReturnedProductType); }
    }

    /// <summary>
    /// The sequential layout must match the native structure field for field. szCSDVersion is
    /// marshalled as a fixed 128-character inline buffer, so retyping or reordering a field changes
    /// the size GetOSVersion writes into dwOSVersionInfoSize.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct OSVERSIONINFO
    {
      public int dwOSVersionInfoSize;
      public int dwMajorVersion;
      public int dwMinorVersion;
      public int dwBuildNumber;
      public int dwPlatformId;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
      public string szCSDVersion;
    }

    /// <summary>
    /// wProductType is compared against VER_NT_DOMAIN_CONTROLLER and VER_NT_SERVER to decide
    /// IsServer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct OSVERSIONINFOEX
    {
      public int dwOSVersionInfoSize;
      public int dwMajorVersion;
      public int dwMinorVersion;
      public int dwBuildNumber;
      public int dwPlatformId;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
      public string szCSDVersion;
      public short wServicePackMajor;
      public short wServicePackMinor;
      public short wSuiteMask;
      public byte wProductType;
      public byte wReserved;
    }

    /// <summary>
    /// Only wProcessorArchitecture is read, by Is64bitOS; the UIntPtr fields keep pointer-sized
    /// members at native width in both 32- and 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEM_INFO
    {
      public ushort wProcessorArchitecture;
      public ushort wReserved;
      public uint dwPageSize;
      public UIntPtr lpMinimumApplicationAddress;
      public UIntPtr lpMaximumApplicationAddress;
      public UIntPtr dwActiveProcessorMask;
      public uint dwNumberOfProcessors;
      public uint dwProcessorType;
      public uint dwAllocationGranularity;
      public uint dwProcessorLevel;
      public uint dwProcessorRevision;
    }

    private const byte VER_PLATFORM_WIN32_WINDOWS = 1;
    private const byte VER_PLATFORM_WIN32_NT = 2;
    private const byte VER_NT_DOMAIN_CONTROLLER = 2;
    private const byte VER_NT_SERVER = 3;
    private const int PRODUCT_ENTERPRISE_S = 0x0000007D;
    private const int PRODUCT_ENTERPRISE_S_N = 0x0000007E;
    private const int PRODUCT_ENTERPRISE_S_EVALUATION = 0x00000081;
    private const int PRODUCT_ENTERPRISE_S_N_EVALUATION = 0x00000082;
    private const int PRODUCT_IOTENTERPRISE_S = 0x000000BF;
    /// <summary>
    /// Servers are recognised by exact match against these three builds, while clients use
    /// WINDOWS_11_BUILDNUMBER as a lower bound. Builds 14393 and 17763 also occur on client Windows
    /// 10, so only IsServer separates the two.
    /// </summary>
    private const int WINDOWS_SERVER_2016_BUILDNUMBER = 14393;
    private const int WINDOWS_SERVER_2019_BUILDNUMBER = 17763;
    private const int WINDOWS_SERVER_2022_BUILDNUMBER = 20348;
    private const int WINDOWS_11_BUILDNUMBER = 22000;

    #endregion

    #region OSChecker変数宣言

    /// <summary>Win32APIのラッパインタフェースのインスタンス．</summary>
    private static IWin32Api api = new Win32ApiWrapper();
    #endregion

    #region OSチェッカー

    /// <summary>各OS種別をチェックする
    /// <para>OSバージョン情報取得ＡＰＩ仕様を</para>
    /// <para>https://msdn.microsoft.com/ja-jp/library/windows/desktop/ms724833(v=vs.85).aspx参照</para>
    /// </summary>
    /// <returns>OS情報</returns>
    public static OsVersionInfo GetOSVersion()
    {
      // Delegates to the overload with the static wrapper; that overload accepts any IWin32Api, so
      // a stub can be supplied.
      return GetOSVersion(api);
    }

    /// <summary>各OS種別をチェックし、結果を返します。</summary>
    /// <remarks>IWin32Apiを引数に追加したバージョン．</remarks>
    /// <returns>OS情報</returns>
    private static OsVersionInfo GetOSVersion(IWin32Api api)
    {
      // Every field starts at Unknown, false or 0, and the early returns below hand back whatever
      // is filled so far. For example, if the second GetVersionEx fails, IsNT is already true
      // while OSType stays Unknown.
      OsVersionInfo osInfo = new OsVersionInfo();
      osInfo.OSType = OSType.Unknown;
      osInfo.SPType = SPType.Unknown;
      osInfo.PlatformType = PlatformType.Unknown;
      osInfo.IsWindows10LTSB = false;
      osInfo.IsWindows11LTSC = false;
      osInfo.BuildNumber = 0;
      osInfo.ProductType = 0;
      OSVERSIONINFO ver_info = new OSVERSIONINFO();
      // GetVersionEx uses this size to tell which structure it was given; the extended call below
      // repeats this with the larger size.
      ver_info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFO));
      if(0 == api.CallGetVersionEx(ref ver_info))
      {
        // エラー時は不明なOSを返却
        return osInfo;
      }
      if(ver_info.dwPlatformId == VER_PLATFORM_WIN32_NT)
      {
        osInfo.IsNT = true;

        OSVERSIONINFOEX ex_info = new OSVERSIONINFOEX();
        ex_info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
        if(0 == api.CallGetVersionEx(ref ex_info))
        {
          // エラー時は不明なOSを返却
          return osInfo;
        }

        // A domain controller and a plain server both count as server; any other product type
        // leaves IsServer false.
        if(ex_info.wProductType == VER_NT_DOMAIN_CONTROLLER)
        {
          osInfo.IsServer = true;
        }
        else if(ex_info.wProductType == VER_NT_SERVER)
        {
          osInfo.IsServer = true;
        }

        // Only version 10.0 is classified; any other version falls through and returns OSType
        // Unknown with IsNT and IsServer already set.
        if(ex_info.dwMajorVersion == 10 && ex_info.dwMinorVersion == 0)
        {
          // For servers the build must equal one of three values, e.g. 17763 gives
          // Windows_Server_2019. An unlisted build returns at once with OSType Unknown,
          // BuildNumber 0 and no service pack. GetProductInfo is not called here, so ProductType
          // stays 0.
          if(osInfo.IsServer)
          {
            // Windows Server OS確認
            if(ex_info.dwBuildNumber == WINDOWS_SERVER_2016_BUILDNUMBER)
            {
              osInfo.OSType = OSType.Windows_Server_2016;
              osInfo.BuildNumber = ex_info.dwBuildNumber;
            }
            else if(ex_info.dwBuildNumber == WINDOWS_SERVER_2019_BUILDNUMBER)
            {
              osInfo.OSType = OSType.Windows_Server_2019;
              osInfo.BuildNumber = ex_info.dwBuildNumber;
            }
            else if(ex_info.dwBuildNumber == WINDOWS_SERVER_2022_BUILDNUMBER)
            {
              osInfo.OSType = OSType.Windows_Server_2022;
              osInfo.BuildNumber = ex_info.dwBuildNumber;
            }
            else
            {
              // Windows Server OS不明
              return osInfo;
            }

            ex_info = GetOsServicePackMajorVersion(osInfo, ex_info);
            return osInfo;
          }
          else
          {
            // Windows10 or 11 OS確認
            if(ex_info.dwBuildNumber >= WINDOWS_11_BUILDNUMBER)
            {
              // Windows11 の場合は、LTSCの判定が必要
              osInfo.OSType = OSType.Windows_11;
              // Client builds at or above 22000 are Windows 11 and lower ones Windows 10, e.g.
              // 22631 gives Windows_11 and 19045 gives Windows_10.
              osInfo.BuildNumber = ex_info.dwBuildNumber;

              ex_info = GetOsServicePackMajorVersion(osInfo, ex_info);

              int productType = 0;
              // ProductType and IsWindows11LTSC are set only when GetProductInfo succeeds;
              // otherwise they stay 0 and false.
              if(api.CallGetProductInfo(ex_info, ref productType))
              {
                osInfo.ProductType = productType;
                switch(productType)
                {
                  // These four codes set the LTSC flag; PRODUCT_IOTENTERPRISE_S is not among them
                  // here, unlike the Windows 10 switch below.
                  case PRODUCT_ENTERPRISE_S:
                  case PRODUCT_ENTERPRISE_S_N:
                  case PRODUCT_ENTERPRISE_S_EVALUATION:
                  case PRODUCT_ENTERPRISE_S_N_EVALUATION:
                    // LTSC
                    osInfo.IsWindows11LTSC = true;
                    break;
                };
              }

              return osInfo;
            }
            else
            {
              // Windows10
              osInfo.OSType = OSType.Windows_10;
              osInfo.BuildNumber = ex_info.dwBuildNumber;

              ex_info = GetOsServicePackMajorVersion(osInfo, ex_info);

              // note:Windows10の場合は、LTSBの判定が必要。GetProductInfo利用。
              int productType = 0;
              // Same lookup as the Windows 11 branch, but five codes, including
              // PRODUCT_IOTENTERPRISE_S, set IsWindows10LTSB.
              if(api.CallGetProductInfo(ex_info, ref productType))
              {
                osInfo.ProductType = productType;
                switch(productType)
                {
                  case PRODUCT_ENTERPRISE_S:
                  case PRODUCT_ENTERPRISE_S_N:
                  case PRODUCT_ENTERPRISE_S_EVALUATION:
                  case PRODUCT_ENTERPRISE_S_N_EVALUATION:
                  case PRODUCT_IOTENTERPRISE_S:
                    // LTSB
                    osInfo.IsWindows10LTSB = true;
                    break;
                };
              }

              return osInfo;
            }
          }
        }

        // Windows10,11,WindowsServer以外は未対応
        return osInfo;
      }
      else
      {
        // WindowsNT以外は未対応
        return osInfo;
      }
    }
    #endregion

    #region Win64OSチェッカー

    /// <summary>64Bit/32Bit取得</summary>
    /// <returns>true:64Bit, false:32Bit</returns>
    public static bool Is64bitOS()
    {
      // Uses the static wrapper directly, as no overload takes a stub here. GetNativeSystemInfo
      // reports the machine's architecture even to a 32-bit process under WOW64.
      SYSTEM_INFO systemInfo = new SYSTEM_INFO();
      api.CallGetNativeSystemInfo(ref systemInfo);

      ushort piType = systemInfo.wProcessorArchitecture;
      // Architecture codes 6 and 9 count as 64-bit; any other value, including 0, returns false.
      if(piType == 6 || piType == 9)
      {
        // Architecture 値の意味は下記を参照
        // https://docs.microsoft.com/en-us/windows/desktop/api/sysinfoapi/ns-sysinfoapi-system_info
        return true;
      }
      return false;
    }
    #endregion

    #region 内部

    /// <summary>
    /// Maps service-pack major numbers 0 to 9 onto RTM and SP1 to SP9 in osInfo; any other number,
    /// including negatives, leaves SPType unchanged. The structure is returned as passed in.
    /// </summary>
    private static OSVERSIONINFOEX GetOsServicePackMajorVersion(OsVersionInfo osInfo, OSVERSIONINFOEX versionInfoEx)
    {
      switch(versionInfoEx.wServicePackMajor)
      {
        case 0:
          osInfo.SPType = SPType.RTM;
          break;
        case 1:
          osInfo.SPType = SPType.SP1;
          break;
        case 2:
          osInfo.SPType = SPType.SP2;
          break;
        case 3:
          osInfo.SPType = SPType.SP3;
          break;
        case 4:
          osInfo.SPType = SPType.SP4;
          break;
        case 5:
          osInfo.SPType = SPType.SP5;
          break;
        case 6:
          osInfo.SPType = SPType.SP6;
          break;
        case 7:
          osInfo.SPType = SPType.SP7;
          break;
        case 8:
          osInfo.SPType = SPType.SP8;
          break;
        case 9:
          osInfo.SPType = SPType.SP9;
          break;
        default:
          break;
      }

      return versionInfoEx;
    }

    #endregion
  }
}
