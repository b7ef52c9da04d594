using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;

namespace Obtato.CommonApp.CCProxy
{
    /// <summary>
    /// Conversions from the module loader's cross-domain results that have no *Ext file of their own.
    /// </summary>
    [ComVisible(false)]
    public static class DTSmartResultExt
    {
        public static GetEvidenceImageResult FromCrossDomain(this GetEvidenceImageResultCrossDomain d)
        {
            return new GetEvidenceImageResult()
            {
                Result = ToResultCommon(d),
            };
        }

        public static IsViewerAliveResult FromCrossDomain(this IsViewerAliveResultCrossDomain d)
        {
            return new IsViewerAliveResult()
            {
                Result = ToResultCommon(d),
                IsAvailable = d.IsAvailable,
            };
        }

        public static SmartLoadDataResult FromCrossDomain(this SmartLoadDataResultCrossDomain d)
        {
            return new SmartLoadDataResult()
            {
                Result = ToResultCommon(d),
                SmartDataPath = d.SmartDataPath,
            };
        }

        static ResultCommon ToResultCommon(CommonResultCrossDomain d)
        {
            return new ResultCommon()
            {
                ResultCode = d.ResultCode,
                ResultMessage = d.ResultMessage,
                ResultType = (ResultType)d.ResultType,
            };
        }
    }
}
