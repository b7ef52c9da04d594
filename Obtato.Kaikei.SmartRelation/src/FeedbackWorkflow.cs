using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Obtato.CommonApp.CCProxy;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation
{
    /// <summary>
    /// 利用者が会計側で直した仕訳（フィードバック）と仕訳ルールをサービスへ送る。
    /// 渡せたときだけエンジンの送信カウンタを進める。失敗はログに残すだけで呼出元へは伝えない。
    /// 渡したファイルはコミュニケーションセンターがアップロードの後で消す。渡せなかったファイルはここで消す。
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
                    ComUtil.Release(smartManager);
                }
            }
        }

        /// <summary>
        /// 送るものがなければ何もしない。コミュニケーションセンターへ渡せたら真。
        /// </summary>
        public bool Send(ISmartManager smartManager)
        {
            FeedbackFiles files = Dump(smartManager);
            if (files == null)
            {
                return false;
            }

            SmartFeedbackResult result = new SmartFeedback().Execute(ParentHandle, files.KamokuPath, files.FeedbackPath, files.RulePath, files.CompanyToken);
            if (result.Result.ResultType != ResultType.Success)
            {
                Log.Error("フィードバック送信失敗:" + result.Result.ResultMessage);
                files.Delete();
                return false;
            }

            smartManager.IncreaseCounters(files.HasFeedback, files.HasRules);
            return true;
        }

        /// <summary>
        /// 送るもの（科目一覧・フィードバック・仕訳ルール）をファイルに書き出す。送るものがなければ null。
        /// </summary>
        public static FeedbackFiles Dump(ISmartManager smartManager)
        {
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
                    return null;
                }

                // 事業主貸・事業主借はサービス側の固定 ID で送る
                koteiKanjoManager.SetFixedToKamokuList(feedback);
                koteiKanjoManager.SetFixedToKamokuList(rules);

                return new FeedbackFiles()
                {
                    CompanyToken = kamokuList.CompanyToken,
                    KamokuPath = kamokuList.Dump(),
                    FeedbackPath = feedback.Dump(),
                    RulePath = rules.Dump(),
                    HasFeedback = feedback.Items.Count > 0,
                    HasRules = rules.Items.Count > 0,
                };
            }
            finally
            {
                KamokuCache.Clear();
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

    /// <summary>
    /// サービスへ送るファイル一式。
    /// </summary>
    public class FeedbackFiles
    {
        public Guid CompanyToken { get; set; }
        public string KamokuPath { get; set; }
        public string FeedbackPath { get; set; }
        public string RulePath { get; set; }
        public bool HasFeedback { get; set; }
        public bool HasRules { get; set; }

        public void Delete()
        {
            foreach (string path in new[] { KamokuPath, FeedbackPath, RulePath })
            {
                try
                {
                    File.Delete(path);
                }
                catch { }
            }
        }
    }
}
