using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// スマート領域の共有設定(DT共有依頼)APIです。
    /// </summary>
    public interface IShareSetting
    {
        SmartShareSetResponseDto Execute(string accessToken, string companyToken, string businessDataID, bool tryFlg);
    }
}
