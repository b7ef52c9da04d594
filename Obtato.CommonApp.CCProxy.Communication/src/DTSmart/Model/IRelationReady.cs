using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Model
{
    /// <summary>
    /// RelationReady の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IRelationReady
    {
        string CCPath { get; set; }
        bool IsLicenseAuth { get; }
        bool IsUserRegistration { get; }
        bool IsLogin { get; }
        string ObtatoId { get; }
        bool InitializeLicense(IntPtr handle, Action<string> messageUpdate);
        bool InitializeLogin(IntPtr handle);
        bool InitializeUserInfo();
    }
}
