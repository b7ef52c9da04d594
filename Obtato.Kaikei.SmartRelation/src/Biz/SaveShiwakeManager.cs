/*
 * Turns a list of dealings into records and enters them one dealing at a time through an
 * ISmartManager. Execute drives the whole run. It stores the additional lists, refreshes
 * KamokuCache, reports progress through the optional callbacks, and pairs each dealing's debit and
 * credit details by index into records. GetSide fills each side by resolving IDs from the detail
 * or by name from the stored lists, looking them up in the cache and taking tax data from
 * SmartTaxInfoManager. SetupFixedData and then GetFusen1 decide husen1 and HasErrorFusen, and
 * after the loop the last import time is saved and FumeiCount is read.
 */
using log4net;
using System;
using System.Linq;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Resources.Message;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz
{
    public class SaveShiwakeManager
    {
        /// <summary>
        /// Created in the constructor with the same manager, so tax conversion and record entry
        /// work against one ISmartManager.
        /// </summary>
        private SmartTaxInfoManager _smartTaxInfoManager;
        private ISmartManager _smartManager;
        /// <summary>
        /// Set on each Execute call; GetKanjoId and GetHojoId read them, so they hold data only
        /// once Execute has started.
        /// </summary>
        private List<KanjoListItem> _additionalKanjoList;
        private List<HojoListItem> _additionalHojoList;

        /// <summary>
        /// ログ
        /// </summary>
        static readonly ILog Log = Logger.Logger.GetLogger();

        public SaveShiwakeManager(ISmartManager smartManager)
        {
            this._smartManager = smartManager;
            this._smartTaxInfoManager = new SmartTaxInfoManager(smartManager);
        }

        /// <summary>
        /// Optional callbacks, each invoked with ?. so unset ones are skipped.
        /// </summary>
        public Action SetMessageAct { get; set; }
        public Action<bool> SetCountVisibilityAct { get; set; }
        public Action<int> SetTotalCountAct { get; set; }
        public Action<int> NotifyCurrentCountAct { get; set; }
        /// <summary>
        /// Read from the manager at the end of Execute; if Execute throws earlier it keeps its
        /// previous value.
        /// </summary>
        public int FumeiCount { get; private set; }
        /// <summary>
        /// Reset to false at the start of Execute and set when any record ends with the Taishogai
        /// or Shusei husen1.
        /// </summary>
        public bool HasErrorFusen { get; private set; }

        private string GetKanjoId(TorihikiMeisaiDataContract c)
        {
            if (!string.IsNullOrEmpty(c.KanjoId))
            {
                return c.KanjoId;
            }

            // Falls back to the additional list by name, and the first item whose Name equals
            // KanjoName wins; a matching item must exist.
            return this._additionalKanjoList.Find(m => c.KanjoName == m.Name).Id;
        }

        private string GetHojoId(TorihikiMeisaiDataContract c)
        {
            if (!string.IsNullOrEmpty(c.HojoId))
            {
                return c.HojoId;
            }

            var parentId = this.GetKanjoId(c);
            Log.DebugFormat("parentId[{0}]", parentId);

            // Matching on the resolved parent ID as well as the name keeps equal names under
            // different parents apart. No match gives an empty string, which QueryHojoKamoku
            // treats as no Hojo.
            var item = this._additionalHojoList.Find(m => (parentId == m.ParentId) && (c.HojoName == m.Name));
            if (item == null)
            {
                return string.Empty;
            }

            return item.Id;
        }

        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Execute(ShiwakeRelationDataContract shiwakeData, List<KanjoListItem> additionalKanjoList, List<HojoListItem> additionalHojoList, IDictionary<string, int> smartBumonToKaikeiBumonMap)
        {
            this._additionalKanjoList = additionalKanjoList;
            this._additionalHojoList = additionalHojoList;

            // Refreshes the cache before any lookup so QueryKamoku searches the current list.
            KamokuCache.Instance.Resync(this._smartManager, KamokuCache.KamokuResyncTarget.Current, true);

            var dealingList = shiwakeData.Result.DealingArray;
            Log.DebugFormat("count[{0}]", dealingList.Count);

            SetMessageAct?.Invoke();
            SetCountVisibilityAct?.Invoke(true);
            SetTotalCountAct?.Invoke(dealingList.Count);

            // Cleared per run so a flag from an earlier Execute does not carry over.
            this.HasErrorFusen = false;

            var currentCount = 0;
            // One collection is reused for every dealing: it is cleared per dealing and released
            // in the finally block even when an entry fails.
            var shiwakeCol = KmSmartBiz.CreateShiwakeCollection();
            try
            {
                foreach (var dealing in dealingList)
                {
                    // Reports the 1-based number of the dealing about to be processed.
                    NotifyCurrentCountAct?.Invoke(currentCount + 1);

                    var dealingDate = DateTimeUtil.ParseWestern(dealing.DealingDate);

                    // Details whose flag is neither 1 nor 2 end up in no record.
                    var debits = dealing.DealingDetailArray.Where(x => x.DebitCreditFlag == 1).ToList();
                    var credits = dealing.DealingDetailArray.Where(x => x.DebitCreditFlag == 2).ToList();

                    shiwakeCol.Clear();
                    // Rows are paired by index, so 3 debits and 1 credit give 3 records, and
                    // records 2 and 3 have only the debit side filled.
                    for (int i = 0; i < Math.Max(debits.Count, credits.Count); i++)
                    {
                        SmartShiwakeRecord data = CommonRecExt.CreateSaaSShiwakeData();
                        data.saasdata = new SaaSRendoData() {
                            nTorihikiNo = 0,
                            guidTorihikiId = new Guid(dealing.DealinglId),
                        };

                        // Starts from the dealing-level error kind and ORs in each paired detail's
                        // kind, so an error on either side marks this record.
                        var kind = dealing.DealingErrorKind;
                        if (i < debits.Count)
                        {
                            var meisai = debits[i];

                            kind |= meisai.ErrorKind;

                            data.debitSide = this.GetSide(meisai, dealingDate);
                            data.debitSide.bumonId = GetKaikeiBumonId(smartBumonToKaikeiBumonMap, meisai.BumonId);
                        }
                        else
                        {
                            // Only the tax ID is set, to Null, for a side with no detail.
                            data.debitSide.zeiId = ZeiId.Null;
                        }

                        if (i < credits.Count)
                        {
                            var meisai = credits[i];

                            kind |= meisai.ErrorKind;

                            data.creditSide = this.GetSide(meisai, dealingDate);
                            data.creditSide.bumonId = GetKaikeiBumonId(smartBumonToKaikeiBumonMap, meisai.BumonId);
                        }
                        else
                        {
                            data.creditSide.zeiId = ZeiId.Null;
                        }

                        // Must run before the husen1 check: it resets husen1 to FK1_None and may
                        // set FK1_FusenTaishogai, which keeps GetFusen1 from overwriting it.
                        this.SetupFixedData(dealing, ref data);

                        if (data.husen1 == FusenKind.FK1_FusenTaishogai)
                        {
                            HasErrorFusen = true;
                        }
                        else
                        {
                            data.husen1 = this.GetFusen1(dealing, kind);
                            if (data.husen1 == FusenKind.FK1_FusenShusei)
                            {
                                HasErrorFusen = true;
                            }
                        }

                        // Detail numbers are 1-based within each dealing.
                        data.DetailNo = i + 1;
                        shiwakeCol.Add(data);
                    }

                    currentCount++;

                    // currentCount is already incremented here, so the message shows the 1-based
                    // position of the failing dealing; earlier dealings stay entered.
                    try
                    {
                        this._smartManager.EntryShiwake(shiwakeCol);
                    }
                    catch (Exception)
                    {
                        throw new Exception(Message.Exception_AddShiwake + string.Format("({0}件目)", currentCount));
                    }
                }
            }
            finally
            {
                ComUtil.Release(shiwakeCol);
            }

            Log.DebugFormat("count[{0}]", currentCount);

            //最終取込み日付変更
            this._smartManager.SetLastTorikomiDate(DateTime.Now);

            // Read after all entries, so it reflects the manager's state after this import.
            this.FumeiCount = ComUtil.GetValue<int>(this._smartManager.ZeiFumeiCount);
            Log.DebugFormat("fumeiCount[{0}]", this.FumeiCount);
        }

        private int GetKaikeiBumonId(IDictionary<string, int> smartBumonToKaikeiBumonMap, string smartBumonId)
        {
            // A null ID is looked up as the empty string because dictionary keys cannot be null;
            // IDs missing from the map return 1.
            if (smartBumonId == null)
            {
                smartBumonId = string.Empty;
            }

            if (smartBumonToKaikeiBumonMap.ContainsKey(smartBumonId))
            {
                return smartBumonToKaikeiBumonMap[smartBumonId];
            }

            return 1; /* DefaultBumonID = 1 */
        }

        /// <summary>
        /// Builds one side from a detail: looks up the Kanjo and optional Hojo, then gets the tax
        /// amount and tax ID for the dealing date from SmartTaxInfoManager.
        /// </summary>
        private ShiwakeSide GetSide(TorihikiMeisaiDataContract meisai, DateTime dealingDate)
        {
            var side = CommonRecExt.CreateShiwakeSide();

            var kanjo = this.QueryKanjoKamoku(this.GetKanjoId(meisai));
            var hojo = this.QueryHojoKamoku(this.GetKanjoId(meisai), this.GetHojoId(meisai));

            side.kanjoId = kanjo.kanjoId;
            // hojoId is 0 when QueryHojoKamoku finds no Hojo, either because the ID is empty or
            // the Kanjo has no Hojo.
            side.hojoId = hojo == null ? 0 : hojo.Value.hojoId;

            side.amount = (double)meisai.Amount;

            side.zeiAmount = this._smartTaxInfoManager.AdjustZeiAmount(dealingDate, meisai, kanjo, hojo);

            side.zeiId = this._smartTaxInfoManager.ConvertZeiId(dealingDate, (SmartZeiKbn)meisai.TaxType, (SmartZeiRate)meisai.TaxRateType, meisai.TaxAmount, kanjo, hojo);
            // Except for the unspecified (standard) class, a tax code with no calculation method or
            // a separate-tax method gets no tax amount.
            if (side.zeiId.zeiKBN.kazeiKBN != KazeiKBN.ZID_K_None)
            {
                var provisoryZeiKeisanKBN = side.zeiId.zeiKeisanKBN;
                if (provisoryZeiKeisanKBN == ZeiKeisanKBN.ZID_C_None ||
                    provisoryZeiKeisanKBN == ZeiKeisanKBN.ZID_C_Bekki) side.zeiAmount = 0;
            }

            // amount ends up net of zeiAmount: an Amount of 1100 with a zeiAmount of 100 gives
            // 1000, while a ZID_C_Bekki code zeroes zeiAmount and leaves 1100.
            side.amount = side.amount - side.zeiAmount;

            return side;
        }

        /// <summary>
        /// Fills fields that depend only on the dealing and sets the evidence flag; the Taishogai
        /// husen1 it may set also raises HasErrorFusen.
        /// </summary>
        private void SetupFixedData(TorihikiDataContract d, ref SmartShiwakeRecord data)
        {
            var dealingDate = DateTimeUtil.ParseWestern(d.DealingDate);

            data.TorihikiDate = dealingDate;
            data.tekiyo = ItemTrimmer.Trim(d.DealingSummary, 64);
            data.memo = string.Empty;
            data.husen1 = FusenKind.FK1_None;
            data.husen2 = FusenKind.FK2_None;
            data.statusFlg = true;

            // Without an image the flag is Default; with one, TaishogaiShohyo is tested before
            // ShohyoShubetsu, so if both are on the flag is NA.
            if (d.HasImage)
            {
                if (d.DealingErrorKind.IsOn(DealingErrorKind.TaishogaiShohyo))
                {
                    // 対象外証憑
                    data.saasdata.smartEvidenceFlg = SmartEvidenceFlg.NA;
                    data.husen1 = FusenKind.FK1_FusenTaishogai;
                    HasErrorFusen = true;
                }
                else if (d.DealingErrorKind.IsOn(DealingErrorKind.ShohyoShubetsu))
                {
                    // 証憑種別エラー
                    data.saasdata.smartEvidenceFlg = SmartEvidenceFlg.InvalidType;
                    data.husen1 = FusenKind.FK1_FusenTaishogai;
                    HasErrorFusen = true;
                }
                else
                {
                    data.saasdata.smartEvidenceFlg = SmartEvidenceFlg.Valid;
                }
            }
            else
            {
                data.saasdata.smartEvidenceFlg = SmartEvidenceFlg.Default;
            }

            data.saasdata.inputSubType = d.InputSubType;
            data.invoicdeKBN = d.InvoiceType;
        }

        /// <summary>
        /// Checks in priority order: any error kind gives Shusei, then an uncertain dealing gives
        /// Kakunin, then the dealing kind picks Suiron or Settei only when the manager reports that
        /// option available, and FK1_None otherwise.
        /// </summary>
        private FusenKind GetFusen1(TorihikiDataContract d, DealingErrorKind errorKind)
        {
            bool enableFusen;

            if (errorKind != DealingErrorKind.None)
            {
                return FusenKind.FK1_FusenShusei;
            }

            if (d.UncertainDealingFlag)
            {
                return FusenKind.FK1_FusenKakunin;
            }

            if (d.DealingKind == SmartDealingKind.SDK_Reasoning)
            {
                enableFusen = false;
                _smartManager.IsExtFusenSuironAvailable(out enableFusen);
                if (enableFusen)
                {
                    return FusenKind.FK1_FusenSuiron;
                }

                return FusenKind.FK1_None;
            }
            else
            {
                enableFusen = false;
                _smartManager.IsExtFusenSetteiAvailable(out enableFusen);
                if (enableFusen)
                {
                    return FusenKind.FK1_FusenSettei;
                }

                return FusenKind.FK1_None;
            }
        }

        /// <summary>
        /// Returns the first cached record with the GUID; QueryKamoku throws when there is none.
        /// </summary>
        private SmartKanjoRecord QueryKanjoKamoku(string id)
        {
            return this.QueryKamoku(id).First();
        }

        private IEnumerable<SmartKanjoRecord> QueryKamoku(string id)
        {
            // new Guid throws FormatException for a string that is not a GUID, and the query is
            // deferred, so each Count or First call enumerates the cache again.
            IEnumerable<SmartKanjoRecord> list = KamokuCache.Instance.CurrentKamokuList.Where(k => k.dsGUID == new Guid(id));
            if (list.Count() == 0)
            {
                throw new Exception(Message.Message_KamokuQueryFail);
            }

            return list;
        }

        private SmartHojoRecord? QueryHojoKamoku(string id, string hojoId)
        {
            // The Kanjo is looked up first, so an unknown Kanjo ID throws even when hojoId is
            // empty.
            var hojoList = this.HojoCollectioToHojoList(QueryKamoku(id).ToList()[0].hojoCollection);

            if (hojoList.Count == 0 || string.IsNullOrEmpty(hojoId))
            {
                return null;
            }

            // A non-empty hojoId that matches no Hojo under this Kanjo throws rather than
            // returning null.
            var list = hojoList.Where(h => h.Value.dsGUID == new Guid(hojoId));
            if (list.Count() == 0)
            {
                throw new Exception(Message.Message_KamokuQueryFail);
            }

            return list.ToList()[0];
        }

        /// <summary>
        /// Copies each item by index, from 0 to the count GetCount reports, into a list of nullable
        /// records matching QueryHojoKamoku's return type.
        /// </summary>
        private List<SmartHojoRecord?> HojoCollectioToHojoList(IHojoCollection col)
        {
            var list = new List<SmartHojoRecord?>();

            var n = 0;
            col.GetCount(out n);
            for (int i = 0; i < n; i++)
            {
                SmartHojoRecord record;
                col.Get(i, out record);
                list.Add(record);
            }

            return list;
        }
    }
}
