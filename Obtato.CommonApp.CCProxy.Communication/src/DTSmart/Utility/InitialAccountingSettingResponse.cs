/*
 * Extends SmartResponse with HTTP status text and an internal error message that
 * InitialAccountingSetting fills.
 */
namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    public class InitialAccountingSettingResponse : SmartResponse
    {
        public string StatusCode { get; set; }
        public string InternalErrorMessage { get; set; }
    }
}
