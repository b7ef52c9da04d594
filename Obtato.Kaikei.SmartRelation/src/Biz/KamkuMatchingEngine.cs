/*
 * Reconciles the account (kanjo) and sub-account (hojo) names and GUIDs in a batch of journal
 * transactions against two snapshots of account records, then appends whatever is missing through
 * ISmartManager. Execute fills the latest and current snapshots from KamokuCache, then walks every
 * detail line: it cleans names, matches the kanjo and then the hojo by id, then by name, and
 * otherwise queues them in the additional lists. The same detail objects are rewritten in place
 * with matched names and ids. After matching, AddKanjo runs before AddHojo, and OutputLog and
 * IsNeedToOutputLog depend on the list AddKanjo creates, so they are only usable after Execute.
 */
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Resources.Message;
using Obtato.Kaikei.SmartRelation.Resources.StaticString;
using Obtato.Kaikei.SmartRelation.UI.Utility;
using Obtato.Kaikei.SmartRelation.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using log4net;

namespace Obtato.Kaikei.SmartRelation.Biz
{
    /// <summary>
    /// Keeps per-run state: two account snapshots, the queued additions, the names altered by
    /// cleaning, and the records actually appended. The addition and cleaning lists are only ever
    /// appended to in this class, so they build up over the engine's lifetime.
    /// </summary>
    public class KamkuMatchingEngine
    {
        /// <summary>
        /// Copy of KamokuCache.Instance.LatestKamokuList, refilled by ResyncLatestKamouList; used
        /// to recover GUIDs and field values of existing records.
        /// </summary>
        private List<SmartKanjoRecord?> _latestKamokuList;
        /// <summary>
        /// Copy of KamokuCache.Instance.CurrentKamokuList, refilled by ResyncCurrentKamokuList; the
        /// matching methods look here first, and AddHojo and OutputLog refill it after appends.
        /// </summary>
        private List<SmartKanjoRecord?> _currentKamokuList;
        /// <summary>
        /// Kanjo to be created, one entry per distinct name, filled by AddKanjoList and consumed by
        /// AddKanjo.
        /// </summary>
        private List<KanjoListItem> additionalKanjoList = new List<KanjoListItem>();
        /// <summary>
        /// Hojo to be created, one entry per name and parent id pair, filled by AddHojoList and
        /// consumed by AddHojo.
        /// </summary>
        private List<HojoListItem> additionalHojoList = new List<HojoListItem>();
        /// <summary>
        /// One entry for every kanjo or hojo name that cleaning or trimming changed;
        /// ShrinkCleanedKamokus filters it for the report.
        /// </summary>
        private List<CleanedKamokuListItem> cleanedKamokus = new List<CleanedKamokuListItem>();
        /// <summary>
        /// Set at the start of Execute; the resync methods need it, so they must not run earlier.
        /// </summary>
        private ISmartManager _smartManager;

        /// <summary>
        /// 追加された勘定科目リスト
        /// </summary>
        private List<SmartKamokuRecord> addedKamokuList;

        /// <summary>
        /// Records one name change made by CleaningKamokuName: the original text, the cleaned text,
        /// whether it was a kanjo, and for a hojo the already-cleaned parent kanjo name (null for a
        /// kanjo).
        /// </summary>
        public class CleanedKamokuListItem
        {
            public string SrcName { get; set; }
            public string DstName { get; set; }
            public bool IsKanjo { get; set; }
            public string OyaKanjoName { get; set; }
        }
        /// <summary>
        /// 追加勘定科目リストを取得する
        /// </summary>
        public List<KanjoListItem> AdditionalKanjoList
        {
            // Returns the engine's own list object rather than a copy, so changes a caller makes
            // are seen by AddKanjo and the report.
            get
            {
                return additionalKanjoList;
            }
        }

        /// <summary>
        /// 追加補助科目リストを取得する
        /// </summary>
        public List<HojoListItem> AdditionalHojoList
        {
            // Returns the live list, in the same way as AdditionalKanjoList.
            get
            {
                return additionalHojoList;
            }
        }

        // ロガーの取得
        static readonly ILog Log = Logger.Logger.GetLogger();
        /// <summary>
        /// 最新の勘定科目IDリストを生成する
        /// </summary>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void ResyncLatestKamouList()
        {
            // The list object is reused and cleared rather than replaced, so each resync leaves
            // only the cache's latest entries.
            KamokuCache.Instance.Resync(_smartManager, KamokuCache.KamokuResyncTarget.Latest, useArrayForLatestKamoku: true);
            if (_latestKamokuList == null)
            {
                _latestKamokuList = new List<SmartKanjoRecord?>();
            }
            else
            {
                _latestKamokuList.Clear();
            }
            foreach (var kanjo in KamokuCache.Instance.LatestKamokuList)
            {
                _latestKamokuList.Add(kanjo);
            }
        }

        /// <summary>
        /// 現在の勘定科目IDリストを生成する
        /// </summary>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void ResyncCurrentKamokuList()
        {
            // Same refill pattern as ResyncLatestKamouList, for the current target.
            KamokuCache.Instance.Resync(_smartManager, KamokuCache.KamokuResyncTarget.Current, true);
            if (_currentKamokuList == null)
            {
                _currentKamokuList = new List<SmartKanjoRecord?>();
            }
            else
            {
                _currentKamokuList.Clear();
            }
            foreach (var kanjo in KamokuCache.Instance.CurrentKamokuList)
            {
                _currentKamokuList.Add(kanjo);
            }
        }

        /// <summary>
        /// 勘定科目登録エンジンを実行して、取引をマッチングする
        /// </summary>
        /// <param name="shiwakeData">仕訳通信データ</param>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void Execute(ISmartManager smartManager,ShiwakeRelationDataContract shiwakeData)
        {
            _smartManager = smartManager;
            // The parent id obtained for key 1 is shared by the Genkin and Futsuyokin templates;
            // the Mibaraikin template below uses key 2 instead.
            int tempId = ComUtil.GetValue<int, int>(_smartManager.GetParentKamokuId, 1);
            // These three templates are used only by CreateKanjoRec, when a queued kanjo's name
            // equals one of their names.
            _defaultGenkin = CommonRecExt.CreateKamokuRecord(true);
            _defaultGenkin.name = StaticString.Kamoku_Genkin;
            _defaultGenkin.dcSide = DC_Side.Debit;
            _defaultGenkin.oyaKanjoId = tempId;
            _defaultFutsuyokin = CommonRecExt.CreateKamokuRecord(true);
            _defaultFutsuyokin.name = StaticString.Kamoku_Futsuyokin;
            _defaultFutsuyokin.dcSide = DC_Side.Debit;
            _defaultFutsuyokin.oyaKanjoId = tempId;

            _defaultMibaraikin = CommonRecExt.CreateKamokuRecord(true);
            _defaultMibaraikin.name = StaticString.Kamoku_Mibaraikin;
            _defaultMibaraikin.dcSide = DC_Side.Credit;
            _defaultMibaraikin.oyaKanjoId = ComUtil.GetValue<int, int>(_smartManager.GetParentKamokuId, 2);
            // Both snapshots must be loaded before matching, because every Match and Query method
            // reads them.
            ResyncLatestKamouList();
            ResyncCurrentKamokuList();
            int count = shiwakeData.Result.DealingArray.Count;
            for (int i = 0; i < count; i++)
            {
                // Each transaction is matched in order, so a kanjo or hojo queued by an earlier
                // detail line is reused by later lines with the same name.
                MatchingDetail(shiwakeData.Result.DealingArray[i]);
            }
            // AddKanjo must run first: it creates addedKamokuList, which AddHojo appends to, and
            // it puts new kanjo into the database so that AddHojo's resync can find them as
            // parents.
            AddKanjo(smartManager);
            AddHojo(smartManager);
        }
        private SmartKamokuRecord _defaultGenkin;

        private SmartKamokuRecord _defaultFutsuyokin;

        private SmartKamokuRecord _defaultMibaraikin;

        /// <summary>
        /// 勘定科目登録エンジンの実行過程でSmartDBに追加した勘定科目追加を行う
        /// </summary>
        /// <param name="smartManager">SmartManager</param>
        private void AddKanjo(ISmartManager smartManager)
        {
            // Recreated on every call. The first item that fails throws, and items appended before
            // it stay appended.
            addedKamokuList = new List<SmartKamokuRecord>();
            foreach (KanjoListItem item in additionalKanjoList)
            {
                SmartKamokuRecord? kanjoRec = CreateKanjoRec(item);
                // A null record means CreateKanjoRec could neither use a template nor resolve the
                // id to an existing type-1 record, and this aborts the whole add.
                if (!kanjoRec.HasValue)
                {
                    Log.DebugFormat("failed to add: Name={0} ID={1}", item.Name, item.Id);
                    throw new Exception(Message.Exception_AddKanjo);
                }
                // The record is added to the report list before the append is attempted.
                addedKamokuList.Add(kanjoRec.Value);
                try
                {
                    smartManager.AppendKamoku(kanjoRec.Value);
                }
                catch (Exception ex)
                {
                    Log.DebugFormat("failed to add: Name={0} ID={1}", item.Name, item.Id);
                    throw new Exception(Message.Exception_AddKanjo, ex);
                }
                Log.DebugFormat("added:{0}", item.Name);
            }
            Log.DebugFormat("count:{0}", additionalKanjoList.Count);
        }

        /// <summary>
        /// SmartManagerに登録する勘定科目情報を作成する
        /// </summary>
        /// <param name="kamoku">勘定科目情報</param>
        /// <returns>SmartManagerに登録する勘定科目のレコードを返却する</returns>
        private SmartKamokuRecord? CreateKanjoRec(KanjoListItem kamoku)
        {
            // Built on every call from the templates that Execute prepared, keyed by the fixed
            // account names.
            Dictionary<string, SmartKamokuRecord> settled = new Dictionary<string, SmartKamokuRecord>()
            {
                { StaticString.Kamoku_Genkin, _defaultGenkin },
                { StaticString.Kamoku_Futsuyokin, _defaultFutsuyokin},
                { StaticString.Kamoku_Mibaraikin,_defaultMibaraikin}

            };
            SmartKamokuRecord? newRec = null;
            // SmartKamokuRecord is a struct (it is used as Nullable), so temp is a copy and
            // setting its fields leaves the _default templates unchanged for later items.
            if (settled.ContainsKey(kamoku.Name))
            {
                newRec = settled[kamoku.Name];
                SmartKamokuRecord temp = newRec.Value;
                temp.dsGuid = new Guid(kamoku.Id);
                // GetRealKamokuGroup and GetRealCodeSet return defaults when the GUID is in
                // neither snapshot, which is the normal case for a freshly generated id.
                temp.kamokuGroup = GetRealKamokuGroup(new Guid(kamoku.Id));
                temp.code = GetRealCodeSet(new Guid(kamoku.Id));
                newRec = temp;
            }
            // kanjoId is 0 when the GUID is absent from both snapshots or its record's type is not
            // 1. In that case the result is the template copy, or null when the name matched no
            // template. Example: a new Kamoku_Genkin item with a new GUID returns the Genkin
            // template with that GUID; any other new name returns null.
            KamokuId kanjoId = GetRealKanjoId(new Guid(kamoku.Id));
            if (kanjoId.kanjoId == 0)
            {
                if (!newRec.HasValue)
                {
                    Log.Debug("newRec not found.");
                }
                else
                {
                    Log.DebugFormat("Fixed[{0}][{1}] ID[{2}]", kamoku.Name, newRec.Value.name, kamoku.Id);
                }
                return newRec;
            }
            var latestList = _latestKamokuList;
            Log.DebugFormat("Match Raw[{0}][{1}]", kamoku.Name, kamoku.Id);
            // The base record comes from the latest snapshot by GUID, while the id, code, group
            // and tax come from the helpers, which prefer the current snapshot.
            var realKamokuGuidRecord = latestList.Find(k => k.Value.dsGUID == new Guid(kamoku.Id)).Value;
            SmartKamokuRecord src;
            src = new SmartKamokuRecord();
            src.isKanjo = realKamokuGuidRecord.isKanjo;
            src.id = kanjoId;
            src.dsGuid = realKamokuGuidRecord.dsGUID;
            // Hojo count, common hojo id and order are reset to 0 instead of being copied from the
            // base record.
            src.hojoNum = 0;
            src.hojoCommonId = 0;
            src.order = 0;
            src.code = GetRealCodeSet(new Guid(kamoku.Id));
            src.hojoKeikoku = realKamokuGuidRecord.hojoKeikoku;
            src.kamokuGroup = GetRealKamokuGroup(new Guid(kamoku.Id));
            src.zeiId = GetRealZeiId(new Guid(kamoku.Id));
            src.addInfo = (KamokuAddInfo)realKamokuGuidRecord.addInfo;
            src.gokeiKamokuType = (GokeiKamokuType)realKamokuGuidRecord.gokeiKamokuType;
            src.dcSide = (DC_Side)realKamokuGuidRecord.dcSide;
            src.hojoKeikoku = realKamokuGuidRecord.hojoKeikoku;
            src.isKanjo = realKamokuGuidRecord.isKanjo;
            src.kessanShoItemId = realKamokuGuidRecord.kessanShoItemId;
            src.koteiKanjoId = (KoteiKamokuType)realKamokuGuidRecord.koteiKanjoId;
            src.name = realKamokuGuidRecord.name;
            src.oyaKanjoId = realKamokuGuidRecord.oyaKanjoId;
            src.roundMethod = (NUMROUND)realKamokuGuidRecord.roundMethod;
            src.showFlg = realKamokuGuidRecord.showFlg;
            src.shuyakuFlg = realKamokuGuidRecord.shuyakuFlg;
            src.statusFlg = realKamokuGuidRecord.statusFlg;
            src.userId = realKamokuGuidRecord.userId;
            src.useType = realKamokuGuidRecord.useType;
            src.yoyakuFlg = realKamokuGuidRecord.yoyakuFlg;
            src.useTorihikisaki = realKamokuGuidRecord.useTorihikisaki;
            src.uneditable = realKamokuGuidRecord.uneditable;
            src.modifyFlg = realKamokuGuidRecord.modifyFlg;
            // When the name also matched a template, the template's name replaces the copied name;
            // every other field stays from the base record.
            if (newRec.HasValue)
            {
                {
                    src.name = newRec.Value.name;
                }
            }
            return src;
        }
        /// <summary>
        /// テキストから取れたguidからKamokuIdを特定する
        /// </summary>
        /// <param name="kanjoId"></param>
        /// <returns></returns>
        private SmartKanjoRecord? GetRealKanjoItem(Guid kanjoId)
        {
            // Looks in the current snapshot first and falls back to the latest one; null when the
            // GUID is in neither.
            SmartKanjoRecord? result = _currentKamokuList.Find(m => m.Value.dsGUID == kanjoId);
            if (result.HasValue)
            {
                return result;
            }
            result = _latestKamokuList.Find(m => m.Value.dsGUID == kanjoId);
            return result;
        }
        /// <summary>
        /// Copies code1 to code3 of the kanjo found by GUID into string1 to string3, or returns a
        /// default CodeSet when nothing is found.
        /// </summary>
        private CodeSet GetRealCodeSet(Guid kanjoId)
        {
            SmartKanjoRecord? item = GetRealKanjoItem(kanjoId);
            if (!item.HasValue)
            {
                return default(CodeSet);
            }
            return new CodeSet()
            {
                string1 = item.Value.code1,
                string2 = item.Value.code2,
                string3 = item.Value.code3
            };
        }
        /// <summary>
        /// Builds the kamoku group from the found record's type and its large, middle, small and
        /// special divisions, casting the raw values to the enum types.
        /// </summary>
        private KamokuGroup GetRealKamokuGroup(Guid kanjoId)
        {
            SmartKanjoRecord? item = GetRealKanjoItem(kanjoId);
            if (!item.HasValue)
            {
                return default(KamokuGroup);
            }
            return new KamokuGroup()
            {
                type = (KamokuType)item.Value.type,
                daiKBN = (DaiKBNType)item.Value.daiKBN,
                chuKBN = item.Value.chuKBN,
                shoKBN = item.Value.shoKBN,
                tokubetsuKBN = item.Value.tokubetsuKBN
            };
        }
        private KamokuId GetRealKanjoId(Guid kanjoId)
        {
            SmartKanjoRecord? item = GetRealKanjoItem(kanjoId);
            if (!item.HasValue)
            {
                Log.Debug("new kamoku");
                return new KamokuId();
            }
            // Only a record whose type is 1 counts as an existing kanjo; any other type is handled
            // as a new kamoku with a zero id.
            if (item.Value.type != 1)
            {
                Log.Debug("new kamoku");
                return new KamokuId();
            }
            Log.DebugFormat("KanjoId:[{0}],HojoId[{1}]", item.Value.kanjoId, item.Value.hojoId);
            return new KamokuId()
            {
                kanjoId = item.Value.kanjoId,
                hojoId = item.Value.hojoId
            };
        }
        /// <summary>
        /// 補助科目をSmartManagerに追加する
        /// </summary>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private void AddHojo(ISmartManager smartManager)
        {
            // Refills the current snapshot so that kanjo appended by AddKanjo are visible to
            // CrerateHojoKamokuRecord's parent lookup.
            ResyncCurrentKamokuList();
            // Holds at most one failing hojo per parent name, because the check below skips later
            // failures under the same ParentName.
            List<HojoListItem> InvalidHojoList = new List<HojoListItem>();
            foreach (HojoListItem hojo in additionalHojoList)
            {
                SmartKamokuRecord? hojoKamokuRecord = CrerateHojoKamokuRecord(hojo);
                if (!hojoKamokuRecord.HasValue)
                {
                    // A hojo whose parent can be found in neither snapshot produces null and is
                    // skipped without an error.
                    continue;
                }
                try
                {
                    smartManager.AppendKamoku(hojoKamokuRecord.Value);
                    addedKamokuList.Add(hojoKamokuRecord.Value);
                }
                catch (ArgumentException)
                {
                    if (InvalidHojoList.Find(x => x.ParentName == hojo.ParentName) == null)
                    {
                        InvalidHojoList.Add(hojo);
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("failed to add: Name=" + hojo.Name + " ID=" + hojo.Id);
                    throw new Exception(Message.Exception_AddHojo, ex);
                }
                Log.Debug("added:" + hojoKamokuRecord.Value.name);
            }
            Log.Debug(string.Format("count:{0}", additionalHojoList.Count));
            // InvalidHojoException is thrown only after every hojo has been tried, so the
            // successful appends remain in the database and in addedKamokuList.
            if (InvalidHojoList.Count > 0)
            {
                throw new InvalidHojoException(InvalidHojoList);
            }
        }
        /// <summary>
        /// 補助科目を登録する勘定科目情報をスマートから取得する
        /// </summary>
        /// <param name="hojo"></param>
        /// <returns></returns>
        private SmartKamokuRecord? CrerateHojoKamokuRecord(HojoListItem hojo)
        {
            SmartHojoRecord? rec = null;
            // The parent is looked up by ParentId in the latest snapshot; a ParentId that is not a
            // GUID string makes new Guid throw.
            SmartKanjoRecord? raw = _latestKamokuList.Find(k => k.Value.dsGUID == new Guid(hojo.ParentId));
            // Existing-hojo path: the parent is in the latest snapshot and already holds a hojo
            // with this id, so that hojo's data is reused.
            if (ValidateKamokuOnCreateHojoKamoku(raw, hojo.Id))
            {
                Log.DebugFormat("copy from raw:ParentId[{0}]HojoId[{1}]", hojo.ParentId, hojo.Id);
                rec = HojoCollectionToHojoList(raw.Value.hojoCollection).Find(h => h.Value.dsGUID == new Guid(hojo.Id));
                Log.DebugFormat("rec.isKanjo[{0}]", rec.Value.isKanjo);
                Log.DebugFormat("rec.oyaKanjoId[{0}]", rec.Value.oyaKanjoId);
            }
            else
            {
                // New-hojo path: the parent must exist in the current snapshot, and its kanjoId
                // becomes the new hojo's oyaKanjoId. The name is trimmed to 24, the same limit
                // CleaningKamokuName uses for hojo.
                SmartKanjoRecord? cur = _currentKamokuList.Find(k => k.Value.dsGUID == new Guid(hojo.ParentId));
                if (cur.HasValue)
                {
                    Log.DebugFormat("create:ParentId[{0}]", hojo.ParentId);
                    SmartKamokuRecord src;
                    src = CommonRecExt.CreateKamokuRecord(false);
                    src.dsGuid = new Guid(hojo.Id);
                    src.oyaKanjoId = cur.Value.kanjoId;
                    src.statusFlg = StatusFlg.Active;
                    src.name = ItemTrimmer.Trim(hojo.Name, 24);
                    src.roundMethod = NUMROUND.RoundNothing;
                    return src;
                }
            }
            if (rec.HasValue)
            {
                SmartKamokuRecord src;
                src = CommonRecExt.CreateKamokuRecord(false);
                // The id comes from the current snapshot when the hojo exists there, otherwise
                // from the latest, or stays zero when absent from both.
                src.id = GetRealHojoId(hojo.ParentId, hojo.Id);
                src.isKanjo = rec.Value.isKanjo;
                src.dsGuid = rec.Value.dsGUID;
                src.code = GetRealCodeSet(hojo.ParentId, hojo.Id);
                src.zeiId = GetRealZeiId(hojo.ParentId, hojo.Id);

                // Overwrites the dsGuid set above with the GUID parsed from hojo.Id; both are
                // equal, because rec was found by that same GUID.
                src.dsGuid = new Guid(hojo.Id);
                // Unlike the new-hojo path, the parent id here comes from the copied hojo record's
                // kanjoId, not from the current parent.
                src.oyaKanjoId = rec.Value.kanjoId;
                src.statusFlg = StatusFlg.Active;
                src.name = ItemTrimmer.Trim(hojo.Name, 24);
                src.roundMethod = NUMROUND.RoundNothing;
                return src;
            }
            return null;
        }
        /// <summary>
        /// Builds the tax id from the found kanjo's taxation, rate, business and calculation
        /// divisions, or returns a default ZeiId when the GUID is in neither snapshot.
        /// </summary>
        private ZeiId GetRealZeiId(Guid kanjoId)
        {
            SmartKanjoRecord? item = GetRealKanjoItem(kanjoId);
            if (!item.HasValue)
            {
                return default(ZeiId);
            }
            ZeiKBN kbn = new ZeiKBN()
            {
                kazeiKBN = (KazeiKBN)item.Value.kazeiKBN,
                rateKBN = (RateKBN)item.Value.rateKBN,
                jigyoKBN = (JigyoKBN)item.Value.jigyoKBN
            };
            return new ZeiId()
            {
                zeiKBN = kbn,
                zeiKeisanKBN = (ZeiKeisanKBN)item.Value.zeiKeisanKBN
            };
        }
        /// <summary>
        /// Hojo variant of the tax id lookup, built the same way from the hojo record found by
        /// GetRealHojoItem.
        /// </summary>
        private ZeiId GetRealZeiId(string parentId, string hojoId)
        {
            SmartHojoRecord? item = GetRealHojoItem(parentId, hojoId);
            if (!item.HasValue)
            {
                return default(ZeiId);
            }
            ZeiKBN kbn = new ZeiKBN()
            {
                kazeiKBN = (KazeiKBN)item.Value.kazeiKBN,
                rateKBN = (RateKBN)item.Value.rateKBN,
                jigyoKBN = (JigyoKBN)item.Value.jigyoKBN
            };
            return new ZeiId()
            {
                zeiKBN = kbn,
                zeiKeisanKBN = (ZeiKeisanKBN)item.Value.zeiKeisanKBN
            };
        }
        private SmartHojoRecord? GetRealHojoItem(string parentId, string hojoId)
        {
            // q finds the parent by GUID in the given list and then the hojo by GUID inside the
            // parent's collection; it returns null when the parent is missing.
            Func<List<SmartKanjoRecord?>, SmartHojoRecord?> q = list =>
            {
                var raw = list?.Find(m => m.Value.dsGUID == new Guid(parentId));
                if (raw !=null)
                {
                    Log.DebugFormat("parentId[{0}], hojoId[{1}]", parentId, hojoId);
                    return HojoCollectionToHojoList(raw.Value.hojoCollection).Find(m => m.Value.dsGUID == new Guid(hojoId));
                }
                return default(SmartHojoRecord?);
            };
            // As with kanjo, the current snapshot is searched first and the latest only when
            // nothing is found there.
            var hojo = q(_currentKamokuList);
            if (!hojo.HasValue)
            {
                return q(_latestKamokuList);
            }
            return hojo;
        }
        private CodeSet GetRealCodeSet(string parentId, string hojoId)
        {
            SmartHojoRecord? item = GetRealHojoItem(parentId, hojoId);
            if (!item.HasValue)
            {
                return default(CodeSet);
            }
            return new CodeSet()
            {
                string1 = item.Value.code1,
                string2 = item.Value.code2,
                string3 = item.Value.code3
            };
        }
        /// <summary>
        /// Returns the kanjo and hojo ids of the existing hojo, or a zero KamokuId when it is found
        /// in neither snapshot.
        /// </summary>
        private KamokuId GetRealHojoId(string parentId, string hojoId)
        {
            SmartHojoRecord? item = GetRealHojoItem(parentId, hojoId);
            if (!item.HasValue)
            {
                Log.Debug("new hojo");
                return new KamokuId();
            }
            Log.DebugFormat("KanjoId:[{0}],HojoId[{1}]", item.Value.kanjoId, item.Value.hojoId);
            return new KamokuId()
            {
                kanjoId = item.Value.kanjoId,
                hojoId = item.Value.hojoId
            };
        }
        /// <summary>
        /// Returns true only when hojoId is non-empty, the parent record exists, it has a hojo
        /// collection, and that collection holds a hojo with this GUID. Every other case returns
        /// false.
        /// </summary>
        private bool ValidateKamokuOnCreateHojoKamoku(SmartKanjoRecord? d, string hojoId)
        {
            if (string.IsNullOrEmpty(hojoId))
            {
                return false;
            }
            Log.DebugFormat("param:hojoId[{0}]", hojoId);
            if (!d.HasValue)
            {
                return false;
            }
            if (d.Value.hojoCollection == null)
            {
                return false;
            }
            Log.DebugFormat("param:d.Hojo.Count[{0}]", ComUtil.GetValue<int>(d.Value.hojoCollection.GetCount));
            List<SmartHojoRecord?> hojoList = HojoCollectionToHojoList(d.Value.hojoCollection);
            foreach (var hojo in hojoList)
            {
                Log.DebugFormat("hojo.Id[{0}]", hojo.Value.dsGUID);
            }
            return hojoList.Exists(h => h.Value.dsGUID == new Guid(hojoId));
        }
        /// <summary>
        /// 登録した科目名と登録したかどうかを出力する
        /// </summary>
        /// <param name="sw"></param>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void OutputLog(StreamWriter sw)
        {
            // Nothing is written when no record was appended, even if names were cleaned; this
            // also requires Execute to have run.
            if (!IsNeedToOutputLog())
            {
                return;
            }
            // Refilled so that parents created during Execute can be resolved by oyaKanjoId when
            // the report rows are written.
            ResyncCurrentKamokuList();
            OutputLogExplanation(sw);
            foreach (SmartKamokuRecord kamoku in addedKamokuList)
            {
                // Each row shows whether the record is a kanjo or a hojo, the name of the current
                // kanjo whose kanjoId equals the record's oyaKanjoId, and the record's name.
                string content = string.Format(StaticString.Log_Body_Kamoku, kamoku.isKanjo ? StaticString.Kamoku_Kanjo : StaticString.Kamoku_Hojo, QueryKamokuForOutputLog(_currentKamokuList, kamoku.oyaKanjoId), kamoku.name);
                Log.Debug(content);
                sw.WriteLine(content);
            }
            List<CleanedKamokuListItem> cleanedKamokuList = ShrinkCleanedKamokus();
            OutputChangeKamokuLog(sw, cleanedKamokuList);
        }

        /// <summary>
        /// Keeps only the cleaned names that ended up as queued additions, one entry per cleaned
        /// kanjo name or per cleaned hojo name and parent name pair. Example: two details whose
        /// kanjo names differ but clean to the same queued "A" give a single row.
        /// </summary>
        private List<CleanedKamokuListItem> ShrinkCleanedKamokus()
        {
            if (cleanedKamokus.Count == 0)
            {
                return new List<CleanedKamokuListItem>();
            }
            cleanedKamokus.ForEach(m => Log.DebugFormat("cleaned {0},{1},{2},{3}", m.SrcName, m.DstName, m.OyaKanjoName, m.IsKanjo));
            additionalKanjoList.ForEach(m => Log.DebugFormat("kanjo {0}", m.Name));
            additionalHojoList.ForEach(m => Log.DebugFormat("hojo {0},{1}", m.Name, m.ParentName));
            List<CleanedKamokuListItem> cleanedKamokuList = new List<CleanedKamokuListItem>();
            foreach (var item in cleanedKamokus)
            {
                if (item.IsKanjo)
                {
                    // A kanjo change is reported only if the cleaned name was queued for creation;
                    // a cleaned name that matched an existing account is left out.
                    if (additionalKanjoList.Exists(m => m.Name == item.DstName) && !cleanedKamokuList.Exists(m => m.DstName == item.DstName))
                    {
                        Log.DebugFormat("added {0},{1},{2},{3}", item.SrcName, item.DstName, item.OyaKanjoName, item.IsKanjo);
                        cleanedKamokuList.Add(item);
                    }
                    continue;
                }
                // Hojo are compared by name and parent name, since the same hojo name may be
                // queued under several kanjo.
                if (additionalHojoList.Exists(m => m.Name == item.DstName && m.ParentName == item.OyaKanjoName) && !cleanedKamokuList.Exists(m => m.DstName == item.DstName && m.OyaKanjoName == item.OyaKanjoName))
                {
                    Log.DebugFormat("added {0},{1},{2},{3}", item.SrcName, item.DstName, item.OyaKanjoName, item.IsKanjo);
                    cleanedKamokuList.Add(item);
                }
            }
            return cleanedKamokuList;
        }

        private void OutputChangeKamokuLog(StreamWriter sw, List<CleanedKamokuListItem> list)
        {
            // An empty list writes nothing, not even the section heading.
            if (list.Count == 0)
            {
                return;
            }
            sw.WriteLine(StaticString.Log_Explanation_ChgKamoku);
            foreach (var item in list)
            {
                // Uses the same row format as the additions, with the original name in the second
                // column and the cleaned name in the third.
                string content = string.Format(StaticString.Log_Body_Kamoku, item.IsKanjo ? StaticString.Kamoku_Kanjo : StaticString.Kamoku_Hojo, item.SrcName, item.DstName);
                Log.Debug(content);
                sw.WriteLine(content);
            }
        }

        /// <summary>
        /// ログの注意書きとヘッダを出力する
        /// </summary>
        /// <param name="sw"></param>
        private static void OutputLogExplanation(StreamWriter sw)
        {
            // Writes the explanation text and then the column header, ahead of the rows OutputLog
            // writes.
            sw.WriteLine(StaticString.Log_Explanation_AddKamoku);
            sw.WriteLine(StaticString.Log_Head_Kamoku);
        }
        /// <summary>
        /// ログの内容の出力
        /// </summary>
        /// <param name="name">インポートデータ区分名</param>
        /// <param name="bop">会計開始日</param>
        /// <param name="eop">会計終了日</param>
        /// <param name="dataSource">元データ名</param>
        /// <param name="sw">streamwriter</param>
        private static void OutputLogHeader(string name, DateTime? bop, DateTime? eop, string dataSource, StreamWriter sw)
        {
            sw.WriteLine(string.Format(StaticString.Log_Head_Date, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo)));
            sw.WriteLine(string.Format(StaticString.Log_Head_DataName, name));
            sw.WriteLine(string.Format(StaticString.Log_head_DataSource, dataSource));
            sw.WriteLine(string.Format(StaticString.Log_Head_KaikaiKikan, bop.Value.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo), eop.Value.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)));
            sw.WriteLine(StaticString.Log_Head_Kamoku);
        }

        /// <summary>
        /// 科目名のstring型をlog出力用に取得する
        /// </summary>
        /// <param name="kamokus">勘定科目リスト</param>
        /// <param name="parentId">親勘定科目ID</param>
        /// <returns>科目名</returns>
        private static string QueryKamokuForOutputLog(List<SmartKanjoRecord?> kamokus, int parentId)
        {
            // The parent is found by kanjoId, an integer id, and not by GUID.
            SmartKanjoRecord? result = kamokus.Find(k => k.Value.kanjoId == parentId);
            return result.Value.name;
        }

        /// <summary>
        /// ShiwakeRelationDataContract内にあるTorihikiDataContractを1件ずつ処理する
        /// </summary>
        /// <param name="data"></param>
        private void MatchingDetail(TorihikiDataContract data)
        {
            // The number of detail lines is read once before the loop; matching rewrites fields of
            // each line but does not add or remove lines.
            int count = data.DealingDetailArray.Count;

            // The transaction summary is cleaned and trimmed before any of its detail lines are
            // processed.
            TrimSummary(data);

            for (int i = 0; i < count; i++)
            {
                // The order matters. Cleaning runs before the credit-card check so that the check
                // sees the cleaned name. MatchKanjo always leaves data.KanjoId set, whether by id,
                // by name or from AddKanjoList, and MatchHojo and GetHojoParentId rely on that.
                CleaningKamokuName(data.DealingDetailArray[i]);
                CreditCardToMibaraikin(data.DealingDetailArray[i]);
                MatchKanjo(data.DealingDetailArray[i]);
                MatchHojo(data.DealingDetailArray[i]);
            }
            foreach (HojoListItem hojo in additionalHojoList)
            {
                Log.DebugFormat("Hojo:Id[{0}], Name[{1}], ParentId[{2}]", hojo.Id, hojo.Name, hojo.ParentId);
            }
        }

        /// <summary>
        /// 仕訳摘要を整形する
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private static void TrimSummary(TorihikiDataContract data)
        {
            // Cleaning runs first and trimming second, so the 64 limit applies to the cleaned
            // text.
            data.DealingSummary = ItemTrimmer.Trim(ItemTrimmer.Cleaning(data.DealingSummary), 64);
        }

        /// <summary>
        /// 勘定科目と補助科目の名称から使用不可能な文字を削除する
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private void CleaningKamokuName(TorihikiMeisaiDataContract data)
        {
            Log.DebugFormat("before KanjoName[{0}], HojoName[{1}]", data.KanjoName, data.HojoName);
            data.KanjoName = CleaningKamokuName(true, data.KanjoName);
            // The hojo is cleaned after the kanjo, so the OyaKanjoName recorded for a hojo change
            // is the cleaned parent name.
            data.HojoName = CleaningKamokuName(false, data.HojoName, data.KanjoName);
            Log.DebugFormat("after KanjoName[{0}], HojoName[{1}]", data.KanjoName, data.HojoName);
        }

        /// <summary>
        /// CleaningKamokuName
        /// </summary>
        /// <param name="isKanjo"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string CleaningKamokuName(bool isKanjo, string name, string oyaKanjoName = null)
        {
            // Kanjo names are only cleaned; hojo names are also trimmed to 24. The change is
            // logged when the result differs and the original is not null or empty.
            string cleanedName = isKanjo ? ItemTrimmer.Cleaning(name) : ItemTrimmer.Trim(ItemTrimmer.Cleaning(name), 24);
            if (cleanedName != name && !string.IsNullOrEmpty(name))
            {
                cleanedKamokus.Add(new CleanedKamokuListItem()
                {
                    SrcName = name,
                    DstName = cleanedName,
                    IsKanjo = isKanjo,
                    OyaKanjoName = oyaKanjoName
                });
            }
            return cleanedName;
        }

        /// <summary>
        /// 勘定科目が クレジットカードの場合、勘定科目は 未払い金に変更する
        /// </summary>
        /// <param name="data"></param>
        private static void CreditCardToMibaraikin(TorihikiMeisaiDataContract data)
        {
            // Compared after cleaning; the renamed detail then matches or is queued as Mibaraikin,
            // whose name also has a template in CreateKanjoRec.
            if (data.KanjoName == StaticString.Kamoku_Creditcard)
            {
                data.KanjoName = StaticString.Kamoku_Mibaraikin;
            }
        }

        /// <summary>
        /// 勘定科目の仕訳データとのマッチングを行う
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private void MatchKanjo(TorihikiMeisaiDataContract data)
        {
            // The id match is tried first, then the name match, and the kanjo is queued only when
            // both return false, including when the record found is marked deleted.
            if (MatchKanjoById(data))
            {
                return;
            }
            if (MatchKanjoByName(data))
            {
                return;
            }
            AddKanjoList(data);
        }

        /// <summary>
        /// 仕訳データのなかにある勘定科目がビューモデルにない場合、
        /// 勘定科目追加リストに勘定科目を追加するとともに、
        /// 勘定科目を登録する取引明細データに登録予定の勘定科目ID
        /// を新たに登録する
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private void AddKanjoList(TorihikiMeisaiDataContract data)
        {
            Log.Debug("enter");
            // Names are the key. The first detail with a new name creates the entry, and later
            // details with the same name get its Id. Example: three lines named X with no match
            // produce one KanjoListItem, and all three KanjoIds equal its Id.
            if (!additionalKanjoList.Any(s => s.Name == data.KanjoName))
            {
                KanjoListItem item = new KanjoListItem()
                {
                    Id = GetKanjoId(data),
                    Name = data.KanjoName
                };
                additionalKanjoList.Add(item);
                data.KanjoId = item.Id;
                Log.DebugFormat("kamoku[{0}] is added:Count[{1}]", data.KanjoName, additionalKanjoList.Count);
            }
            else
            {
                KanjoListItem item = additionalKanjoList.Find(s => s.Name == data.KanjoName);
                data.KanjoId = item.Id;
                Log.DebugFormat("kamoku[{0}] is already added", data.KanjoName);
            }
        }

        /// <summary>
        /// 登録する勘定科目IDを取得する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetKanjoId(TorihikiMeisaiDataContract data)
        {
            // An id already on the detail is kept, for example one set by MatchKanjoByName when
            // the record found was deleted, so that GUID is reused.
            if (!string.IsNullOrEmpty(data.KanjoId))
            {
                return data.KanjoId;
            }

            var kamokus = _latestKamokuList;

            SmartKanjoRecord? raw = kamokus.Find(m => m.Value.name == data.KanjoName);
            // Not present in the latest snapshot by name, so a fresh GUID is generated.
            if (raw == null)
            {
                return Guid.NewGuid().ToString();
            }
            var current = _currentKamokuList.Find(m=>m.Value.dsGUID==raw.Value.dsGUID && m.Value.statusFlg != StatusFlg.Deleted);
            // A live record in the current snapshot already uses this GUID, so a fresh one is
            // generated rather than a duplicate. Otherwise the latest record's GUID is reused.
            if (current != null)
            {
                Log.DebugFormat("[{0}] is alive.", data.KanjoName);
                return Guid.NewGuid().ToString();
            }
            return raw.Value.dsGUID.ToString();
        }

        /// <summary>
        /// 補助科目の仕訳データとのマッチングを行う
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private void MatchHojo(TorihikiMeisaiDataContract data)
        {
            // Same order as MatchKanjo; the hojo is queued only when both matches return false.
            if (MatchHojoById(data))
            {
                return;
            }
            if (MatchHojoByName(data))
            {
                return;
            }
            AddHojoList(data);
        }

        /// <summary>
        /// 仕訳データのなかにある補助科目がビューモデルにない場合、
        /// 補助科目追加リストに補助科目を追加するとともに、
        /// 補助科目を登録する取引明細データに登録予定の科目ID
        /// を新たに登録する
        /// </summary>
        /// <param name="data">取引明細データ</param>
        private void AddHojoList(TorihikiMeisaiDataContract data)
        {
            Log.DebugFormat("data.HojoName[{0}]", data.HojoName);
            Log.DebugFormat("data.KanjoId[{0}]", data.KanjoId);
            additionalHojoList.ForEach(s =>
            {
                Log.DebugFormat("s.Name[{0}]", s.Name);
                Log.DebugFormat("s.ParentId[{0}]", s.ParentId);
            });
            // A queued hojo is reused only when both its name and its ParentId match; ParentId is
            // usually data.KanjoId, because GetHojoParentId prefers it.
            HojoListItem item = additionalHojoList.Find(s => s.Name == data.HojoName && s.ParentId == data.KanjoId);
            if (item == null)
            {
                item = new HojoListItem()
                {
                    Id = GetHojoId(data),
                    Name = data.HojoName,
                    ParentId = GetHojoParentId(data),
                    ParentName = data.KanjoName
                };
                additionalHojoList.Add(item);

                Log.DebugFormat("Id[{0}]", item.Id);
                Log.DebugFormat("Name[{0}]", item.Name);
                Log.DebugFormat("ParentId[{0}]", item.ParentId);
            }
            // Set on both paths, so every detail with the same hojo name and parent gets the same
            // id.
            data.HojoId = item.Id;
        }

        /// <summary>
        /// 勘定科目IDを取得する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetHojoParentId(TorihikiMeisaiDataContract data)
        {
            // Tried in order: the detail's own KanjoId, then a queued kanjo with the same name,
            // then a current record with the same name. When all three fail, a BizException is
            // thrown.
            if (!string.IsNullOrEmpty(data.KanjoId))
            {
                return data.KanjoId;
            }
            KanjoListItem added = additionalKanjoList.Find(m => m.Name == data.KanjoName);
            if (added != null)
            {
                Log.Debug("get from addedkanjo");
                return added.Id;
            }
            SmartKanjoRecord? current = _currentKamokuList.Find(m => m.Value.name == data.KanjoName);
            if (current != null)
            {
                Log.Debug("get from current");
                return current.Value.dsGUID.ToString();
            }
            Log.Error(Message.Exception_QueryHojoParent);
            throw new BizException(ErrMsgID.MSG999);
        }

        /// <summary>
        /// 補助科目IDを取得する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetHojoId(TorihikiMeisaiDataContract data)
        {
            // With no hojo id on the detail, a fresh GUID is generated and no snapshot is
            // consulted.
            if (string.IsNullOrEmpty(data.HojoId))
            {
                Log.DebugFormat("HojoId is not set.", data.HojoId);
                return Guid.NewGuid().ToString();
            }
            var latestList = _latestKamokuList;
            var currentList = _currentKamokuList;
            // Both ids must be GUID strings, or the constructor throws.
            var kId = new Guid(data.KanjoId);
            var hId = new Guid(data.HojoId);

            // The same hojo GUID under a different parent, in either snapshot, is treated as an
            // error and throws a BizException.
            foreach (var kamoku in latestList)
            {
                if (kamoku.Value.hojoCollection != null && HojoCollectionToHojoList(kamoku.Value.hojoCollection).Find(m => m.Value.dsGUID == hId) != null && kamoku.Value.dsGUID != kId)
                {
                    Log.Error(Message.Exception_GetHojoId);
                    throw new BizException(ErrMsgID.MSG999);
                }
            }
            foreach (var kamoku in currentList)
            {
                if (kamoku.Value.hojoCollection != null && HojoCollectionToHojoList(kamoku.Value.hojoCollection).Find(m => m.Value.dsGUID == hId) != null && kamoku.Value.dsGUID != kId)
                {
                    Log.Error(Message.Exception_GetHojoId);
                    throw new BizException(ErrMsgID.MSG999);
                }
            }

            SmartKanjoRecord? raw = latestList.Find(m => m.Value.dsGUID == new Guid(data.KanjoId));
            if (raw == null || raw.Value.hojoCollection == null)
            {
                Log.DebugFormat("kanjoId[{0}] is not found.", data.KanjoId);
                return Guid.NewGuid().ToString();
            }
            // The existing hojo is looked up under the parent by name, not by the detail's HojoId.
            SmartHojoRecord? hojo = HojoCollectionToHojoList(raw.Value.hojoCollection).Find(m => m.Value.name == data.HojoName);
            if (hojo == null)
            {
                Log.DebugFormat("[{0}] is not found.", data.HojoName);
                return Guid.NewGuid().ToString();
            }
            var current = currentList.Find(m => m.Value.dsGUID == raw.Value.dsGUID && m.Value.statusFlg != StatusFlg.Deleted);
            // If the parent is live in the current snapshot and still holds that hojo GUID as
            // non-deleted, a fresh GUID avoids a duplicate; otherwise the deleted or missing
            // hojo's GUID is reused.
            if (current.HasValue && HojoCollectionToHojoList(current.Value.hojoCollection).Exists(m => m.Value.dsGUID == hojo.Value.dsGUID && m.Value.statusFlg != StatusFlg.Deleted))
            {
                Log.DebugFormat("[{0}] is alive.", data.HojoName);
                return Guid.NewGuid().ToString();
            }
            Log.DebugFormat("hojo.dSGuid[{0}]", hojo.Value.dsGUID.ToString());
            return hojo.Value.dsGUID.ToString();
        }

        /// <summary>
        /// 仕訳データのなかにある勘定科目IDが、ビューモデルにあるかどうか
        /// を確認する。もし、あれば、仕訳データの勘定科目名を勘定科目IDで
        /// ヒットした勘定科目名に差し替える。
        /// </summary>
        /// <param name="data">取引明細データ</param>
        /// <returns></returns>
        private bool MatchKanjoById(TorihikiMeisaiDataContract data)
        {
            Log.Debug("enter");
            if (string.IsNullOrEmpty(data.KanjoId))
            {
                return false;
            }
            SmartKanjoRecord? kanjo = QueryKanjoById(data);
            if (!kanjo.HasValue)
            {
                return false;
            }
            // The detail's name is replaced before the deleted check, so a deleted kanjo falls
            // through to MatchKanjoByName and then AddKanjoList under its stored name, keeping its
            // original GUID.
            data.KanjoName = kanjo.Value.name;
            Log.DebugFormat("KanjoName[{0}]", data.KanjoName);
            if (kanjo.Value.statusFlg == StatusFlg.Deleted)
            {
                Log.DebugFormat("KanjoName[{0}] is deleted", kanjo.Value.name);
                return false;
            }
            Log.DebugFormat("KanjoName[{0}] is exist", kanjo.Value.name);
            return true;
        }
        private SmartKanjoRecord? QueryKanjoById(TorihikiMeisaiDataContract data)
        {
            //勘定科目IDで比較
            var query = _currentKamokuList.Where(k => k.Value.dsGUID == new Guid(data.KanjoId) && k.Value.type == 1);
            return GetQueryResult(query);
        }

        /// <summary>
        /// 仕訳データのなかにある勘定科目名が、ビューモデルにあるかどうか
        /// を確認する。もし、あれば、仕訳データの勘定科目云々句をヒットした勘定科目IDで
        /// 差し替える。
        /// </summary>
        /// <param name="data">取引明細データ</param>
        /// <returns></returns>
        private bool MatchKanjoByName(TorihikiMeisaiDataContract data)
        {
            if (string.IsNullOrEmpty(data.KanjoName))
            {
                return false;
            }
            SmartKanjoRecord? kanjo = QueryKanjoByName(data);
            if (!kanjo.HasValue)
            {
                return false;
            }
            // The id is written even when the record is deleted, so GetKanjoId later reuses this
            // GUID when the kanjo is queued again.
            data.KanjoId = kanjo.Value.dsGUID.ToString();
            Log.DebugFormat("kanjoId[{0}]", data.KanjoId);
            if (kanjo.Value.statusFlg == StatusFlg.Deleted)
            {
                Log.DebugFormat("KanjoName[{0}] is deleted", kanjo.Value.name);
                return false;
            }
            Log.DebugFormat("KanjoName[{0}] is exist", kanjo.Value.name);
            return true;
        }
        private SmartKanjoRecord? QueryKanjoByName(TorihikiMeisaiDataContract data)
        {
            var curKamokus = _currentKamokuList;
            var rawKamokus = _latestKamokuList;
            SmartKanjoRecord? current;
            {
                //仕訳データの勘定科目名で比較
                var query = curKamokus.Where(k => k.Value.name == data.KanjoName && k.Value.type == 1);
                current = GetQueryResult(query);
            }
            if (!current.HasValue)
            {
                Log.Debug("current not found");
                return null;
            }
            SmartKanjoRecord? raw;
            {
                //比較した結果が親勘定科目の場合で確認
                raw = QueryRawForQueryKanjoByName(current, rawKamokus, data.KanjoId);
            }
            if (!raw.HasValue)
            {
                Log.Debug("raw not found");
                return null;
            }
            // A different parent id between the snapshots rejects the match, and the caller then
            // queues the kanjo for creation.
            if (current.Value.oyaKanjoId != raw.Value.oyaKanjoId)
            {
                Log.DebugFormat("currentId[{0}],rawId[{1}]", current.Value.oyaKanjoId, raw.Value.oyaKanjoId);
                return null;
            }
            return current;
        }
        private SmartKanjoRecord? QueryRawForQueryKanjoByName(SmartKanjoRecord? current, List<SmartKanjoRecord?> rawKamoku, string kanjoId)
        {
            // raw1 matches the latest snapshot by the current record's integer kanjoId; raw2
            // matches by the detail's GUID. raw2 is used only when a KanjoId is present.
            Func<IEnumerable<SmartKanjoRecord?>> raw1 = () =>
            {
                return rawKamoku.Where(k => k.Value.kanjoId == current.Value.kanjoId);
            };
            Func<IEnumerable<SmartKanjoRecord?>> raw2 = () =>
            {
                return rawKamoku.Where(k => k.Value.dsGUID == new Guid(kanjoId));
            };
            var query2 = string.IsNullOrEmpty(kanjoId) ? raw1() : raw2();
            SmartKanjoRecord? query2R = GetQueryResult(query2);
            if (query2R.HasValue)
            {
                return query2R;
            }
            // This check can only succeed when the single element found is itself null, since
            // GetQueryResult returns any single element.
            if (query2 != null && query2.Count() == 1)
            {
                return query2.ToList()[0];
            }

            // Fallback when the id lookup finds nothing: the latest records with the same name as
            // the current match, resolved in the same way.
            var query3 = rawKamoku.Where(k2 => k2.Value.name == current.Value.name);
            SmartKanjoRecord? query3R = GetQueryResult(query3);
            if (query3R.HasValue)
            {
                return query3R;
            }
            if (query3 != null && query3.Count() == 1)
            {
                return query3.ToList()[0];
            }

            return null;
        }

        /// <summary>
        /// 仕訳データのなかにある補助科目IDが、ビューモデルにあるかどうか
        /// を確認する。もし、あれば、仕訳データの補助科目名を補助科目IDで
        /// ヒットした補助科目名に差し替える。
        /// さらに、補助科目が補助なしの場合はtrueを返す。
        /// </summary>
        /// <param name="data">取引明細データ</param>
        /// <returns></returns>
        private bool MatchHojoById(TorihikiMeisaiDataContract data)
        {
            // A detail with neither a hojo id nor a hojo name has no hojo to match, and true stops
            // MatchHojo from queuing one.
            if (string.IsNullOrEmpty(data.HojoId) && string.IsNullOrEmpty(data.HojoName))
            {
                return true;
            }
            if (string.IsNullOrEmpty(data.HojoId))
            {
                return false;
            }
            // Three outcomes: a false QueryResult means no match; true without Hojo means the
            // parent has an empty hojo collection and counts as matched; true with Hojo means the
            // hojo was found.
            HojoQueryTuple t = QueryHojoById(data);
            if (!t.QueryResult)
            {
                return t.QueryResult;
            }
            if (!t.Hojo.HasValue)
            {
                return t.QueryResult;
            }

            var hojo = t.Hojo;

            // As with kanjo, the stored name replaces the detail's name before the deleted check,
            // so a deleted hojo is queued again under its stored name.
            data.HojoName = hojo.Value.name;
            Log.DebugFormat("HojoName[{0}]", data.HojoName);
            if (hojo.Value.statusFlg == StatusFlg.Deleted)
            {
                Log.DebugFormat("Hojo[{0}][{1}][{2}] is deleted", hojo.Value.kanjoId, hojo.Value.hojoId, hojo.Value.name);
                return false;
            }
            Log.DebugFormat("HojoName[{0}] is exist", hojo.Value.name);

            return true;
        }

        private HojoQueryTuple QueryHojoById(TorihikiMeisaiDataContract data)
        {
            var t = new HojoQueryTuple();
            //補助科目IDで比較
            var query = _currentKamokuList.Where(k => k.Value.dsGUID == new Guid(data.KanjoId) && k.Value.hojoNum > 0);
            SmartKanjoRecord? kanjo = GetQueryResult(query);
            if (!kanjo.HasValue)
            {
                t.QueryResult = false;
                return t;
            }

            var hojoList = HojoCollectionToHojoList(kanjo.Value.hojoCollection);

            if (hojoList.Count == 0)
            {
                t.QueryResult = true;
                return t;
            }

            var query2 = hojoList.Where(h => h.Value.dsGUID == new Guid(data.HojoId));
            SmartHojoRecord? hojo = GetQueryResult(query2);
            if (hojo.HasValue)
            {
                t.QueryResult = true;
                t.Hojo = hojo;
                return t;
            }

            // A non-empty collection without this GUID leaves QueryResult false, so the caller
            // tries the name match next.
            return t;
        }

        /// <summary>
        /// Carries two facts from the hojo queries: whether the lookup counts as a match, and which
        /// hojo matched. Both start as no match and null.
        /// </summary>
        private class HojoQueryTuple
        {
            public bool QueryResult { get; set; }
            public SmartHojoRecord? Hojo { get; set; }

            public HojoQueryTuple()
            {
                this.Hojo = null;
                this.QueryResult = false;
            }
        }

        /// <summary>
        /// 仕訳データのなかにある補助科目が、ビューモデルにあるかどうか
        /// を確認する。もし、あれば、仕訳データの補助科目名を補助科目名で
        /// ヒットした補助科目名に差し替える。補助科目がない場合はtrueを返
        /// す。
        /// </summary>
        /// <param name="data">取引明細データ</param>
        /// <returns></returns>
        private bool MatchHojoByName(TorihikiMeisaiDataContract data)
        {
            if (string.IsNullOrEmpty(data.HojoId) && string.IsNullOrEmpty(data.HojoName))
            {
                return true;
            }
            if (string.IsNullOrEmpty(data.HojoName))
            {
                return false;
            }
            // The name lookup needs the parent GUID, because hojo are only searched inside their
            // parent.
            if (string.IsNullOrEmpty(data.KanjoId))
            {
                return false;
            }
            HojoQueryTuple t = QueryHojoByName(data);
            if (!t.QueryResult)
            {
                return t.QueryResult;
            }
            if (!t.Hojo.HasValue)
            {
                return t.QueryResult;
            }
            SmartHojoRecord? hojo = t.Hojo;
            // The matched GUID is stored even when the hojo is deleted, and GetHojoId later reuses
            // it when the hojo is queued again.
            data.HojoId = hojo.Value.dsGUID.ToString();

            Log.DebugFormat("HojoId[{0}]", data.HojoId);
            if (hojo.Value.statusFlg == StatusFlg.Deleted)
            {
                Log.DebugFormat("Hojo[{0}][{1}][{2}] is deleted", hojo.Value.kanjoId, hojo.Value.hojoId, hojo.Value.name);
                return false;
            }
            Log.DebugFormat("HojoName[{0}] is exist", hojo.Value.name);
            return true;
        }

        private HojoQueryTuple QueryHojoByName(TorihikiMeisaiDataContract data)
        {
            var t = new HojoQueryTuple();
            //補助科目名で比較
            var query = _currentKamokuList.Where(k => k.Value.dsGUID == new Guid(data.KanjoId) && k.Value.hojoNum > 0);
            SmartKanjoRecord? kanjo = GetQueryResult(query);
            if (!kanjo.HasValue)
            {
                t.QueryResult = false;
                return t;
            }
            var hojoList = HojoCollectionToHojoList(kanjo.Value.hojoCollection);
            if (hojoList.Count == 0)
            {
                t.QueryResult = true;
                return t;
            }

            var query2 = hojoList.Where(h => h.Value.name == data.HojoName);
            SmartHojoRecord? hojo = GetQueryResult(query2);
            if (hojo.HasValue)
            {
                t.QueryResult = true;
                t.Hojo = hojo;
                return t;
            }

            return t;
        }
        /// <summary>
        /// Returns null for a null or empty query and the only element when there is one. With
        /// several, it returns the first non-deleted element, or null when all are deleted.
        /// Example: a deleted and an active record with the same GUID give the active one.
        /// </summary>
        private SmartKanjoRecord? GetQueryResult(IEnumerable<SmartKanjoRecord?> query)
        {
            if (query == null)
            {
                return null;
            }
            if (query.Count() <= 0)
            {
                return null;
            }
            if (query.ToList().Count() > 1)
            {
                return query.ToList().Find(m => m.Value.statusFlg != StatusFlg.Deleted);
            }
            return query.ToList()[0];
        }
        /// <summary>
        /// Same selection rule as the kanjo overload, applied to hojo records.
        /// </summary>
        private SmartHojoRecord? GetQueryResult(IEnumerable<SmartHojoRecord?> query)
        {
            if (query == null)
            {
                return null;
            }
            if (query.Count() <= 0)
            {
                return null;
            }
            if (query.ToList().Count() > 1)
            {
                return query.ToList().Find(m => m.Value.statusFlg != StatusFlg.Deleted);
            }
            return query.ToList()[0];
        }
        private List<SmartHojoRecord?> HojoCollectionToHojoList(IHojoCollection col)
        {
            var result = new List<SmartHojoRecord?>();
            int n = 0;
            // The count is read once and each index from 0 to n-1 is fetched with Get, so the
            // result keeps the collection's order.
            col.GetCount(out n);
            for (int i = 0; i < n; ++i)
            {
                SmartHojoRecord hojoRec;
                // GetCountで取得した勘定科目個数以内の値が指定されているため、エラーは発生しない
                col.Get(i, out hojoRec);
                result.Add(hojoRec);
            }
            return result;
        }
        /// <summary>
        /// 勘定科目を新規で登録したか確認する
        /// </summary>
        /// <returns></returns>
        public bool IsNeedToOutputLog()
        {
            // True when AddKanjo or AddHojo appended at least one record; addedKamokuList is
            // created in AddKanjo, so this must be called after Execute.
            return addedKamokuList.Count > 0;
        }
    }
}
