namespace Obtato.MessageCenter.Client
{
    /// <summary>OS の種類 (OSCheckUtility が判定します)</summary>
    public enum OSType
    {
        Unknown,
        Windows_8point1,
        Windows_10,
        Windows_11,
        Windows_Server_2016,
        Windows_Server_2019,
        Windows_Server_2022,
    }

    /// <summary>サービスパック</summary>
    public enum SPType
    {
        Unknown,
        RTM,
        SP1,
        SP2,
        SP3,
        SP4,
        SP5,
        SP6,
        SP7,
        SP8,
        SP9,
    }

    /// <summary>プラットフォーム (判定しないため常に Unknown)</summary>
    public enum PlatformType
    {
        Unknown,
    }

    /// <summary>
    /// 別プロセスから選ばせるタブ (OutPorcessTabSelector のファイルの TabID)
    /// </summary>
    public enum TabTypeEnums
    {
        None,
        Product,
        DataOpen,
        SupportService,
        SaaS,
        Cloud,
        Local,
    }
}
