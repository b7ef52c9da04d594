/*
 * Holds seven settable values, five strings and two flags. There is no logic, validation or change
 * notification, so a reader gets exactly what was last assigned, null included, and bound views do
 * not refresh when a value changes.
 */
namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    public class BnsGrp
    {
        /// <summary>
        /// DestinationCode
        /// DestinationName
        /// BnsName
        /// FileName
        /// BnsDataId
        /// HasSmartArea
        /// HasKichoLicence
        /// </summary>

        public string DestinationCode { get; set; }
        public string DestinationName { get; set; }
        public string BnsName { get; set; }
        public string FileName { get; set; }
        public string BnsDataId { get; set; }
        public bool HasSmartArea { get; set; }
        public bool HasKichoLicence { get; set; }
    }
}
