namespace Obtato.IxroTo.Workflow.License
{
    /// <summary>
    /// ライセンス認証サービスに送る要求の種類です。
    /// </summary>
    public enum CommandType
    {
        /// <summary>ライセンス認証</summary>
        LicenseActive = 1,
        /// <summary>ライセンス認証確定</summary>
        CertLicenseFix = 2,
        /// <summary>ライセンス認証解除</summary>
        LicenseDeactive = 3,
        /// <summary>ライセンス認証解除確定</summary>
        FixCertLicenseDeactive = 4,
    }
}
