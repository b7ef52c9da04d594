using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTVouchers
{
    /// <summary>
    /// 証憑管理の画面を、ログイン中のアカウントで開くワークフローです。
    /// </summary>
    /// <remarks>
    /// 未ログインならログインを求め、事業所トークンと連携している証憑管理の業務データがあればその業務データの
    /// 画面を、なければ証憑管理の画面を開きます。
    /// </remarks>
    public class ShowVouchersWorkflow
    {
        public ShowVouchersWithAuthResult Execute(IntPtr parent, Guid jigyoshoToken)
        {
            try
            {
                UniIDAuthInfo authInfo;
                using (IGetAccessTokenFromMMF accessTokenManager = new GetAccessTokenFromMMF())
                {
                    authInfo = accessTokenManager.Execute(parent);
                }
                if (authInfo.Status != StatusType.Loggedin)
                {
                    // ログインしなかった(キャンセル・失敗)
                    return new ShowVouchersWithAuthResult() { ResultType = ResultType.Abort };
                }

                var bnsDataList = new GetVouchersBnsDataList().Execute(authInfo.AccessToken, jigyoshoToken);
                if (bnsDataList.Status == GetVouchersBnsDataList.STATUS_ERROR)
                {
                    Logger.Error(string.Format("証憑管理の業務データ取得エラー({0})", bnsDataList.ErrorCode));
                    return new ShowVouchersWithAuthResult()
                    {
                        ResultType = ResultType.Error,
                        ResultCode = bnsDataList.ErrorCode,
                        ResultMessage = bnsDataList.Message,
                    };
                }

                var url = PublicURLManager.Singleton.VouchersMNGWebPageURL;
                // The user's own business data first, then the shared ones.
                var linked = new[] { bnsDataList.UserBnsData }.Where(d => d != null).Select(d => new { d.BnsId, d.Status })
                    .Concat((bnsDataList.DestBnsDataList ?? new List<DestBnsDataVouchers>()).Select(d => new { d.BnsId, d.Status }))
                    .Where(d => d.Status == GetVouchersBnsDataList.STATUS_MATCH_COMPANYTOKEN)
                    .Select(d => (Guid?)d.BnsId).FirstOrDefault();
                if (linked.HasValue)
                {
                    url += string.Format("?bns_data_id={0}", linked.Value);
                }

                using (IShowWebWithAuth showWeb = new ShowWebWithAuth())
                {
                    showWeb.Execute(parent, url, false);
                }
                return new ShowVouchersWithAuthResult() { ResultType = ResultType.Success };
            }
            catch (Exception ex)
            {
                Logger.Error("証憑管理の表示エラー", ex);
                return new ShowVouchersWithAuthResult()
                {
                    ResultType = ResultType.Error,
                    ResultMessage = ex.Message,
                };
            }
        }
    }
}
