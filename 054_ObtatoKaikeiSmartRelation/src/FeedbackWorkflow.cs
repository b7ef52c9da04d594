using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using Obtato.CommonApp.CCProxy;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation
{
    /// <summary>
    /// 利用者が会計側で直した仕訳（フィードバック）と仕訳ルールをサービスへ送る。
    /// 送れたときだけエンジンの送信カウンタを進める。失敗はログに残すだけで呼出元へは伝えない。
    /// 送った一時ファイルは必ず消す。
    /// </summary>
    public class FeedbackWorkflow
    {
        private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

        public IntPtr ParentHandle { get; set; }

        public void Execute()
        {
            ISmartManager smartManager = null;
            try
            {
                smartManager = KmSmartBiz.CreateSmartManager();
                smartManager.Initialize();
                Send(smartManager);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                if (smartManager != null)
                {
                    Marshal.ReleaseComObject(smartManager);
                }
            }
        }

        /// <summary>
        /// 送るものがなければ何もしない。送信に成功したら真。
        /// </summary>
        public bool Send(ISmartManager smartManager)
        {
            var temporaryFilePathList = new List<string>();
            try
            {
                var koteiKanjoManager = new KoteiKanjoManager();
                KamokuCache.Instance.Resync(smartManager, KamokuCache.KamokuResyncTarget.Latest, false);
                KamokuListDataContract kamokuList = KamokuList.Create(smartManager, koteiKanjoManager);

                var feedbackCol = new FeedbackCollection();
                smartManager.QueryFeedbackData(feedbackCol);
                var feedback = new FeedbackDto()
                {
                    CompanyToken = kamokuList.CompanyToken,
                    Items = ReadAll<FeedbackRecord>(feedbackCol.GetCount, feedbackCol.Get).Select(r => new FeedbackItem(r)).ToList(),
                };

                var ruleCol = new ShiwakeRuleCollection();
                smartManager.QueryShiwakeRuleData(ruleCol);
                var rules = new ShiwakeRuleDto()
                {
                    CompanyToken = kamokuList.CompanyToken,
                    Items = ReadAll<ShiwakeRuleRecord>(ruleCol.GetCount, ruleCol.Get).Select(r => new ShiwakeRuleItem(r)).ToList(),
                };

                if (feedback.Items.Count == 0 && rules.Items.Count == 0)
                {
                    return false;
                }

                // 事業主貸・事業主借はサービス側の固定 ID で送る
                koteiKanjoManager.SetFixedToKamokuList(feedback);
                koteiKanjoManager.SetFixedToKamokuList(rules);

                string kamokuPath = kamokuList.Dump();
                temporaryFilePathList.Add(kamokuPath);
                string feedbackPath = feedback.Dump();
                temporaryFilePathList.Add(feedbackPath);
                string rulePath = rules.Dump();
                temporaryFilePathList.Add(rulePath);

                SmartFeedbackResult result = new SmartFeedback().Execute(ParentHandle, kamokuPath, feedbackPath, rulePath, kamokuList.CompanyToken);
                if (result.Result.ResultType != ResultType.Success)
                {
                    Log.Error("フィードバック送信失敗:" + result.Result.ResultMessage);
                    return false;
                }

                smartManager.IncreaseCounters(feedback.Items.Count > 0, rules.Items.Count > 0);
                return true;
            }
            finally
            {
                KamokuCache.Clear();
                foreach (string path in temporaryFilePathList)
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch { }
                }
            }
        }

        private delegate void Getter<T>(int index, out T value);

        private static List<T> ReadAll<T>(ComUtil.OutGetter<int> getCount, Getter<T> get)
        {
            int count = ComUtil.GetValue<int>(getCount);
            var list = new List<T>(count);
            for (int i = 0; i < count; i++)
            {
                T value;
                get(i, out value);
                list.Add(value);
            }
            return list;
        }
    }
}
