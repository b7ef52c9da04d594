/*
 * Performs a postal-code lookup through an IAddressSearch client and turns the outcome into an
 * AddressSearchResultInfo. Execute logs start and end under maintenance code group 61900 and lets
 * AddressSearchResultInfo interpret the response. Failures become an Error result: a
 * CDWebException is classified by WebApiErrorUtil_UR into a StatusType, and any other exception
 * becomes StatusType.UnKnown.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// 郵便番号検索ビズ
    /// </summary>
    public class AddressSearchBiz : IAddressSearchBiz
    {
        #region プライベートメンバー
        /// <summary>
        /// 郵便番号検索WebAPI
        /// </summary>
        private IAddressSearch addressSearch;
         #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressSearchBiz()
        {

            // Each instance creates its own AddressSearch client, and the field is not reassigned
            // afterward.
            this.addressSearch = new AddressSearch();

            return;
        }
        /// <summary>
        /// 実行する
        /// </summary>
        /// <returns></returns>
        public AddressSearchResultInfo Execute(string post)
        {
            AddressSearchResponseDto addressSearchResponseDto;

            try
            {
                Suggestion.Log.Logger.Instance.Info(new MaintenanceCode(61900, 1),
                                     string.Format("郵便番号検索 開始({0})", post), null);
                // 郵便番号検索API実行する
                addressSearchResponseDto = this.addressSearch.Execute(post);
                // A missing list is only logged as a warning here; the status itself comes from
                // AddressSearchResultInfo, which also treats a null list under status 200 as
                // Warning. A null response object throws at this line and ends in the generic
                // catch.
                if (addressSearchResponseDto.PostInfoList == null)
                {
                    Suggestion.Log.Logger.Instance.Warn(new MaintenanceCode(61900, 1001),
                                    "郵便番号検索の検索結果が0件でした。", null);                    
                }
                Suggestion.Log.Logger.Instance.Info(new MaintenanceCode(61900, 2),
                                 "郵便番号検索 終了", null);

                // 結果情報の作成
                return new AddressSearchResultInfo(addressSearchResponseDto);
            }
            catch (CDWebException e)
            {
                // The mapped StatusType goes into the log text and also becomes the result's
                // StatusType.
                var wen = WebApiErrorUtil_UR.GetWebExceptionErrorType(e);
                Suggestion.Log.Logger.Instance.Error(new MaintenanceCode(61900, 2001),
                                    string.Format("郵便番号検索エラー({0})", wen.ToString()), e);
                // Error results carry a null ErrorMessage, so any message shown has to be derived
                // from Status and StatusType.
                return new AddressSearchResultInfo
                {
                    Status = Status.Error,
                    StatusType = wen,
                    ErrorMessage = null
                };
            }
            catch (Exception e)
            {
                Suggestion.Log.Logger.Instance.Error(new MaintenanceCode(61900, 2001),
                                    "郵便番号検索エラー", e);

                // Any other exception, such as a null response or a client failure that is not a
                // CDWebException, ends here with StatusType.UnKnown.
                return new AddressSearchResultInfo
                {
                    Status = Status.Error,
                    StatusType = StatusType.UnKnown,
                    ErrorMessage = null
                };
            }
        }
    }
}
