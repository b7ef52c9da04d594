/*
 * Runs the inference-feedback update of the settings file under a lock. Execute opens a dummy
 * owner window on the parent handle, takes the lock with SmartFeedback.Begin, loads the current
 * settings with SmartFeedback.Load, then passes them with the paths and jigyoshoToken to
 * SmartFeedback.Save and releases the lock with SmartFeedback.End. Failures do not escape: they
 * become an error result whose code comes from a DTSmartException, or is "0" for any other
 * exception.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using CCPCommon = Obtato.CommonApp.CCProxy.Communication;
using CCPUtil = Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Feedback
{
    public class FeedbackWorkflow : IFeedbackWorkflow
    {
        /// <summary>
        /// Holds the result handed back to the caller; it is created in the constructor so the
        /// catch blocks in Execute have an object to write error details into, even when Save never
        /// ran.
        /// </summary>
        private SmartFeedbackResult smartFeedbackResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FeedbackWorkflow()
        {
            smartFeedbackResult = new SmartFeedbackResult();
        }

        public SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            CCPUtil.Logger.Info("推論フィードバック 開始");
            try
            {
                using (DummyWindowManager dwnd = new DummyWindowManager(parent))
                {
                    CCPUtil.Logger.Info("推論フィードバックのファイル更新 排他取得開始");

                    // 設定ファイル更新排他取得
                    SmartFeedback.Begin();
                    // Begin is called before this try, so if Begin throws, End is not called; once
                    // Begin returns, the finally makes End run even when Load or Save throws.
                    try
                    {
                        CCPUtil.Logger.Info("推論フィードバックのファイル更新 排他取得完了");

                        CCPUtil.Logger.Info("推論フィードバックの設定ファイル 読み込み開始");

                        // 設定ファイルの取り出し
                        SmartFeedbackData smartFeedbackData = SmartFeedback.Load();
                    
                        CCPUtil.Logger.Info("推論フィードバックの設定ファイル 読み込み完了");
                        CCPUtil.Logger.Info("推論フィードバックの設定ファイル 更新開始");

                        // 設定ファイルの更新
                        smartFeedbackResult = SmartFeedback.Save(smartFeedbackData, parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken);

                        CCPUtil.Logger.Info("推論フィードバックの設定ファイル 更新完了");
                    }
                    finally
                    {
                        CCPUtil.Logger.Info("推論フィードバックのファイル更新 排他解放開始");

                        // 設定ファイル更新排他解放
                        SmartFeedback.End();

                        CCPUtil.Logger.Info("推論フィードバックのファイル更新 排他解放完了");
                    }
                }
            }
            catch (DTSmartException dtse)
            {
                // A DTSmartException built with only a string code leaves ResultCode at its
                // default 0, so it is reported here as "0" as well.
                smartFeedbackResult.ResultType = ResultType.Error;
                smartFeedbackResult.ResultCode = dtse.ResultCode.ToString();
                smartFeedbackResult.ResultMessage = dtse.Message;
            }
            catch (Exception ex)
            {
                smartFeedbackResult.ResultType = ResultType.Error;
                smartFeedbackResult.ResultCode = "0";
                smartFeedbackResult.ResultMessage = ex.Message;
            }

            CCPUtil.Logger.Info("推論フィードバック 終了");

            // On success this is the object Save returned; on failure it is whatever object the
            // field held at that moment, with its three error fields overwritten.
            return smartFeedbackResult;
        }
    }
}
