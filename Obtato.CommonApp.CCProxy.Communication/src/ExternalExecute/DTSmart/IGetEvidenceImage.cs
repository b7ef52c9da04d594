using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// GetEvidenceImage の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IGetEvidenceImage : IDisposable
    {
        GetEvidenceImageResult Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId);
    }
}
