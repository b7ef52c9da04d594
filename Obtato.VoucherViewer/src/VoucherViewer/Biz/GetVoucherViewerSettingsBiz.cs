/*
 * Loads the voucher viewer settings through GetViewerSettings and deserializes the JSON into a
 * VoucherViewerSettingsDto held in Result.Settings. It then replaces missing blocks and
 * out-of-range values with built-in defaults, so callers can read every field without checking it
 * again. Any failure is logged and reported only through Result.HasError, and Execute does not
 * rethrow.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.Log;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 証憑ビューアー設定を取得するクラス
    /// </summary>
    public class GetVoucherViewerSettingsBiz
    {
        /// <summary>
        /// レスポンス情報
        /// </summary>
        public ResponseDto Result { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetVoucherViewerSettingsBiz()
        {
            // Result exists before Execute runs, so a caller reading it after a failure still gets
            // a non-null object that holds default settings.
            Result = new ResponseDto();
        }

        /// <summary>
        /// 証憑ビューアー設定を取得する
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(1, 5), "[A001]証憑ビューアー設定の読込処理を開始します。", null);

            try
            {
                var viewerSettingsResult = JsonUtility.ToClassData<VoucherViewerSettingsDto>(new GetViewerSettings().Execute());
                // This replaces the constructor's default settings. If deserialization yields
                // null, the next line throws, the catch sets HasError, and Settings stays null.
                Result.Settings = viewerSettingsResult;

                if (Result.Settings.PreDownloadSettings == null)
                {
                    // A response without the pre-download block gets an empty one, so the range
                    // checks below have an object to correct.
                    Result.Settings.PreDownloadSettings = new PreDownloadSettingsDto();
                }

                // プレダウンロード設定を1未満の値が返却された際は、本バイナリデフォルトの設定をセットする（不測の事態用）
                if (Result.Settings.PreDownloadSettings.PreDownloadNumber < 1)
                {
                    Result.Settings.PreDownloadSettings.PreDownloadNumber = 1;
                }
                if (Result.Settings.PreDownloadSettings.PreDownloadInterval < 1)
                {
                    // Number and interval are corrected independently. A response with number 0
                    // and interval 3 ends as number 1 and interval 3.
                    Result.Settings.PreDownloadSettings.PreDownloadInterval = 5;
                }
                if (Result.Settings.AuthImageSettings == null)
                {
                    Result.Settings.AuthImageSettings = new AuthImageSettingsDto();
                }
                // MaxDealingNumber must lie between 50 and 100 inclusive. Both 30 and 120 become
                // 100, while 75 is kept.
                if (Result.Settings.AuthImageSettings.MaxDealingNumber < 50 || 100 < Result.Settings.AuthImageSettings.MaxDealingNumber)
                {
                    Result.Settings.AuthImageSettings.MaxDealingNumber = 100;
                }

                if (Result.Settings.AuthImageSettings.ValidityTime <= 0)
                {
                    // A zero or negative validity time becomes 29, and any positive value is kept.
                    Result.Settings.AuthImageSettings.ValidityTime = 29;
                }
            }
            catch (Exception exceptionInfo)
            {
                Logger.Instance.Error("[A001]証憑ビューアー設定の読み込みに失敗しました。", exceptionInfo);
                // ErrorDetail stays empty here, so HasError is the only failure signal this class
                // gives.
                Result.HasError = true;
            }
            finally
            {
                Logger.Instance.Debug(new MaintenanceCode(1, 6), "[A001]証憑ビューアー設定の読込処理が完了しました。", null);
            }
        }

        /// <summary>
        /// レスポンス情報
        /// </summary>
        public class ResponseDto
        {
            /// <summary>
            /// エラー有無
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// 証憑ビューアー設定
            /// </summary>
            public VoucherViewerSettingsDto Settings { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResponseDto()
            {
                HasError = false;
                ErrorDetail = "";
                Settings = new VoucherViewerSettingsDto();
            }
        }

    }
}
