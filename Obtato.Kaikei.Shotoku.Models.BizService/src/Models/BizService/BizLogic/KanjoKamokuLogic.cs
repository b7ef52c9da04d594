/*
 * Loads and saves which financial-statement item each account is assigned to, for the current
 * filing kind. Initialize resolves the item and assignment adapters and caches both record sets.
 * It then merges the saved assignments with the mask account lists, gives unmatched accounts their
 * default item from basisProperty, upserts the result and reloads the caches. Get calls
 * Initialize, builds one item's settings with all candidate accounts and keeps a deep copy in
 * shadowData. Set writes the item record, then only the accounts whose selection differs from
 * shadowData, and reinitializes, so a Get must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel;
using Obtato.Kaikei.Shotoku.Models.BizService.CLIConverter;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoRec;

    /// <summary>
    /// Disposable logic object whose adapters come from the container; the item and assignment
    /// adapters exist only after Initialize has run.
    /// </summary>
    public class KanjoKamokuLogic : DisposableBase, IKanjoKamokuLogic
    {

        #region フィールド

        /// <summary>
        /// Source for every adapter and the dispatcher; it is kept but not disposed here.
        /// </summary>
        protected InstanceContainer.IInstanceContainer container;
        protected IKamokuListAdapter kamokuListAdapter;
        protected IPsKessanShoItemAdapter kessanshoItemAdapter;
        protected IPsKessanShoKamokuAdapter kessanshoKamokuAdapter;
        /// <summary>
        /// Resolved in the constructor; its ShinkokuKind decides the table, the default items and
        /// the kind stamped on written records.
        /// </summary>
        protected IJigyoshoSetteiAdapter jigyoshoAdapter;

        /// <summary>
        /// Supplies the account masks per view type, the group details per item group type and the
        /// default item per account group.
        /// </summary>
        protected IBasisProperty basisProperty;

        /// <summary>
        /// Chosen by SetupBasisProperty; answers which statement (manufacturing cost, balance
        /// sheet, profit and loss) an item id belongs to.
        /// </summary>
        protected 勘定項目テーブル 勘定項目テーブル;
        /// <summary>
        /// Read once at construction, so later changes to the adapter's kind are not seen by code
        /// that uses this field.
        /// </summary>
        protected CommonDef.ShinkokuKind shinkokuKind;

        /// <summary>
        /// Caches of all item records and all saved assignments, refreshed by every Initialize; the
        /// Select methods filter these rather than querying again.
        /// </summary>
        protected IDictionary<int, PsKessanShoItemRecord> kessanshoItemDictionary;
        protected IDictionary<int, PsKessanShoKamokuRecord> kessanhoKamokuDictionary;

        /// <summary>
        /// Deep copy of the last Get result; UpdateKessanshoKamokuRecord compares against it, and
        /// it is reset to an empty setting when Get fails.
        /// </summary>
        protected 勘定科目設定 shadowData { get; set; }

        protected bool isMain = true;

        #endregion

        #region コンストラクタ - constructor

        public KanjoKamokuLogic(InstanceContainer.IInstanceContainer container)
            : base(container)
        {
            // Only the settings and account list adapters are resolved here; the item and
            // assignment adapters wait for Initialize, so Get and Set depend on it.
            this.container = container;
            this.jigyoshoAdapter = this.container.Resolve<IJigyoshoSetteiAdapter>();
            this.shinkokuKind = this.Execute(() => this.jigyoshoAdapter.ShinkokuKind);
            this.kamokuListAdapter = this.container.Resolve<IKamokuListAdapter>();
        }
        #endregion

        #region 初期化 - Initialize

        /// <summary>
        /// Runs on every Get and after every Set, so each call reads fresh data and repeats the
        /// reallocation.
        /// </summary>
        public void Initialize()
        {
            this.InitializeItemKamokuAdapter();
            this.SetupBasisProperty();

            // The caches must be loaded before ReallocateKessanshoKamoku, which reads both through
            // QueryCommon and GetKamokuListModified.
            this.kessanhoKamokuDictionary = this.Execute(() => this.kessanshoKamokuAdapter.Query());
            this.kessanshoItemDictionary = this.Execute(() => this.kessanshoItemAdapter.Query());

            this.ReallocateKessanshoKamoku();

            // Reloaded so the caches include the records just modified or appended.
            this.kessanhoKamokuDictionary = this.Execute(() => this.kessanshoKamokuAdapter.Query());
            this.kessanshoItemDictionary = this.Execute(() => this.kessanshoItemAdapter.Query());
        }

        /// <summary>
        /// Virtual so a subclass can pick adapters other than the main ones from the dispatcher.
        /// </summary>
        protected virtual void InitializeItemKamokuAdapter()
        {
            this.kessanshoItemAdapter = this.Execute(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetKessanshoItemAdapterMain());
            this.kessanshoKamokuAdapter = this.Execute(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetKessanshoKamokuAdapterMain());
        }

        protected virtual void SetupBasisProperty()
        {
            this.basisProperty = new BasisProperty_PO();
            // Any kind other than Aoiroippanyou gets 勘定項目テーブル_白色一般用; only Aoiroippanyou gets
            // 勘定項目テーブル_青色一般用.
            this.勘定項目テーブル = this.Execute(() => this.jigyoshoAdapter.ShinkokuKind) != CommonDef.ShinkokuKind.Aoiroippanyou ? (勘定項目テーブル)new 勘定項目テーブル_白色一般用() : new 勘定項目テーブル_青色一般用();
        }

        private void ReallocateKessanshoKamoku()
        {
            // ToList materialises the merged entries before any write, so the upserts below do not
            // touch the data being enumerated.
            foreach (var EditKamoku in this.QueryCommon(
                this.kessanshoItemDictionary,
                this.GetKamokuListModified(),
                this.kessanhoKamokuDictionary).ToList())
            {
                var rec = new PsKessanShoKamokuRecord();
                rec.itemId = EditKamoku.Value.決算書項目Id;
                rec.kanjoId = EditKamoku.Value.勘定科目Id;
                // Kind is read from the adapter again here, unlike CreateKessanshoKamokuRec, which
                // uses the cached field.
                rec.kind = this.Execute(() => this.jigyoshoAdapter.ShinkokuKind);

                // Upsert: Modify returning false is taken to mean no row exists, so the record is
                // appended instead; a failed Append is ignored.
                if (this.Execute(() => this.kessanshoKamokuAdapter.Modify(rec)) == false)
                {
                    this.Execute(() => this.kessanshoKamokuAdapter.Append(rec));
                }
            }
        }

        /// <summary>
        /// Saved assignments go in first, then accounts still missing get a default item; the order
        /// matters because the second step skips account ids already present.
        /// </summary>
        private Dictionary<int, 勘定科目設定リスト項目> QueryCommon(
            IDictionary<int, PsKessanShoItemRecord> kanjoKoumokuDic,
            IDictionary<int, KamokuDicRecord> kamokuDic,
            IDictionary<int, PsKessanShoKamokuRecord> kanjoKamokuDic)
        {
            var EditedKamokuDic = new Dictionary<int, 勘定科目設定リスト項目>();
            this.RelateKanjoIDToKamokuList(kanjoKamokuDic, kamokuDic, EditedKamokuDic, kanjoKoumokuDic);
            this.RelateDefaultKanjoIDToKamokuList(kanjoKamokuDic, kamokuDic, EditedKamokuDic, kanjoKoumokuDic);

            return EditedKamokuDic;
        }

        protected void RelateKanjoIDToKamokuList(
            IDictionary<int, PsKessanShoKamokuRecord> kanjoKamokuDic,
            IDictionary<int, KamokuDicRecord> kamokuDic,
            Dictionary<int, 勘定科目設定リスト項目> EditedKamokuDic,
            IDictionary<int, PsKessanShoItemRecord> kanjoKoumokuDic)

        {
            // Only saved rows whose key is also a key of kamokuDic are kept; rows for accounts
            // outside the given list are dropped.
            foreach (var kanjoKamoku in kanjoKamokuDic)
            {
                if (kamokuDic.Keys.ToList().Exists(k => k == kanjoKamoku.Key))
                {
                    var kamokurec = new 勘定科目設定リスト項目()
                    {
                        勘定科目Id = kanjoKamoku.Value.kanjoId,
                        決算書項目Id = kanjoKamoku.Value.itemId,
                        勘定科目名 = kamokuDic[kanjoKamoku.Key].name,
                        科目グループ = kamokuDic[kanjoKamoku.Key].kamokuGroup.CLIToContract(),
                        貸借区分 = kamokuDic[kanjoKamoku.Key].dcSide.CLIToContract(),
                        決算書項目ソートキー = kanjoKoumokuDic[kanjoKamoku.Value.itemId].order,
                        科目リストソートキー = kamokuDic[kanjoKamoku.Value.kanjoId].order
                    };

                    EditedKamokuDic.Add(kanjoKamoku.Key, kamokurec);
                }
            }
        }

        protected void RelateDefaultKanjoIDToKamokuList(
            IDictionary<int, PsKessanShoKamokuRecord> kanjoKamokuDic,
            IDictionary<int, KamokuDicRecord> kamokuDic,
            Dictionary<int, 勘定科目設定リスト項目> EditedKamokuDic,
            IDictionary<int, PsKessanShoItemRecord> kanjoKoumokuDic)
        {
            // The query is deferred, so Count and the loop each rerun the filter, and entries
            // added in the loop are already visible to it.
            var kamokuExceptEditedKamokuDic = from n in kamokuDic
                                              where EditedKamokuDic.Values.ToList().Exists(e => e.勘定科目Id == n.Key) == false
                                              select n;

            if (kamokuExceptEditedKamokuDic != null && kamokuExceptEditedKamokuDic.Count() > 0)
            {
                foreach (var kamoku in kamokuExceptEditedKamokuDic)
                {
                    勘定科目設定リスト項目 defaultRec = new 勘定科目設定リスト項目()
                    {
                        勘定科目Id = kamoku.Value.id.kanjoId,
                        勘定科目名 = kamokuDic[kamoku.Key].name,
                        科目グループ = kamokuDic[kamoku.Key].kamokuGroup.CLIToContract(),
                        貸借区分 = kamokuDic[kamoku.Key].dcSide.CLIToContract()
                    };
                    // A default id of 0 means basisProperty has no default item for the group, and
                    // the account is left out of the result.
                    defaultRec.決算書項目Id = this.GetDefaultKessanshoId(defaultRec);
                    if (defaultRec.決算書項目Id != 0)
                    {
                        // A default item outside kanjoKoumokuDic throws KeyNotFoundException here.
                        defaultRec.決算書項目ソートキー = kanjoKoumokuDic[defaultRec.決算書項目Id].order;
                        defaultRec.科目リストソートキー = kamokuDic[defaultRec.勘定科目Id].order;
                        EditedKamokuDic.Add(kamoku.Key, defaultRec);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the account's group to its basis group, then asks basisProperty for the default
        /// item under the cached filing kind.
        /// </summary>
        private int GetDefaultKessanshoId(勘定科目設定リスト項目 kamoku)//勘定科目Idを渡すと、そのKeyに対応する決算書項目Id
        {
            BasisProperty.BasisKamokuGroup 科目グループ = GetBasisKamokuGroup(kamoku);

            return this.basisProperty.GetDefaultKessanhoId(科目グループ, this.shinkokuKind);
        }

        /// <summary>
        /// Virtual so a subclass can map account groups to basis groups differently.
        /// </summary>
        protected virtual BasisProperty.BasisKamokuGroup GetBasisKamokuGroup(勘定科目設定リスト項目 kamoku)
        {
            return this.basisProperty.GetBasisKamokuGroup(kamoku.科目グループ.ContractToCLI());
        }

        private IDictionary<int, KamokuDicRecord> GetKamokuListModified()
        {
            var KamokuListResults = new List<IDictionary<int, KamokuDicRecord>>();

            // One account list query per mask in KamokuMaskInfo, covering all statement views.
            foreach (var item in this.basisProperty.KamokuMaskInfo)
            {
                var KamokuList = this.Execute(() => this.kamokuListAdapter.Query(item.Value));
                KamokuListResults.Add(KamokuList);
            }

            var KamokuDic = new Dictionary<int, KamokuDicRecord>();
            foreach (var m in KamokuListResults)
            {
                foreach (var item in m)
                {
                    // Accounts that already have a saved assignment, matched by account id, are
                    // skipped.
                    if (!this.Execute(() => this.kessanhoKamokuDictionary.ToList().Exists(d => d.Value.kanjoId == item.Value.id.kanjoId)))
                    {
                        KamokuDicRecord rec = new KamokuDicRecord();
                        // When the same key comes back from several masks, the first mask's record
                        // is kept and later ones are ignored.
                        if (!KamokuDic.TryGetValue(item.Key, out rec))
                        {
                            KamokuDic.Add(item.Key, item.Value);
                        }
                    }
                }
            }

            return KamokuDic;
        }

        public 勘定科目設定 Get(string fieldName)
        {
            ThrowIfDisposed();

            // Reloads and reallocates before reading, so the result reflects the stored data at
            // this moment.
            this.Initialize();

            try
            {
                勘定科目設定 data = null;

                // The manufacturing cost check runs first, then balance sheet; any id matching
                // neither is treated as profit and loss.
                int targetId = this.勘定項目テーブル.テーブル.Find(m => m.フィールド名 == fieldName).id;

                if (this.勘定項目テーブル.製造原価か(targetId))
                {
                    data = this.Query(CommonDef.KamokuViewType.MfgCost, targetId);
                }
                else if (this.勘定項目テーブル.貸借対応表か(targetId))
                {
                    data = this.Query(CommonDef.KamokuViewType.BalanceSheet, targetId);
                }
                else
                {
                    data = this.Query(CommonDef.KamokuViewType.ProfitAndLoss, targetId);
                }

                // A deep copy, so edits the caller makes to the returned object do not change the
                // baseline Set compares against.
                this.shadowData = KanjoKmokuUtility.DeepCopy(data);
                return data;
            }
            catch (ArgumentNullException)
            {
                this.shadowData = new 勘定科目設定();
                return new 勘定科目設定();
            }
            catch (KeyNotFoundException)
            {
                this.shadowData = new 勘定科目設定();
                return new 勘定科目設定();
            }
        }

        protected 勘定科目設定 Query(CommonDef.KamokuViewType type, int id)
        {
            var kanjoKoumokuDic = this.SelectKessanshoItem(type);
            // Throws KeyNotFoundException when the target id is not an item of this view and kind.
            var kamokuDic = this.SelectKamokuDic(type, kanjoKoumokuDic[id]);
            var kessanKamokuDic = this.SelectKessanShoKamokuDic(type);

            // Each input is filtered to this view, so only its items and the accounts in the
            // item's groups take part.
            var EditedKamokuDic = this.QueryCommon(kanjoKoumokuDic, kamokuDic, kessanKamokuDic);
            this.SetKessanshoItemNameAndSelectedStatus(id, kanjoKoumokuDic, EditedKamokuDic);

            return new 勘定科目設定()
            {
                決算書項目Id = kanjoKoumokuDic[id].id,
                決算書項目名 = kanjoKoumokuDic[id].name,
                大区分 = kanjoKoumokuDic[id].daiKBN.CLIToContract(),
                貸借区分 = kanjoKoumokuDic[id].dcSide.CLIToContract(),
                項目名変更可能か = kanjoKoumokuDic[id].canEdit,
                申告区分 = this.shinkokuKind.CLIToContract(),
                グループ種別 = kanjoKoumokuDic[id].groupType,
                科目種別 = kanjoKoumokuDic[id].itemType.CLIToContract(),
                勘定科目設定リスト = this.SortEditedKamokuDic(EditedKamokuDic).Values.ToList()
            };
        }

        private IDictionary<int, PsKessanShoItemRecord> SelectKessanshoItem(CommonDef.KamokuViewType type)
        {
            // Keeps items of the current filing kind that belong to the chosen statement, keyed by
            // item id.
            return (from n in this.kessanshoItemDictionary
                    where n.Value.kind == this.shinkokuKind && ((type == CommonDef.KamokuViewType.ProfitAndLoss && this.勘定項目テーブル.損益計算書か(n.Value.id))
                     || (type == CommonDef.KamokuViewType.MfgCost && this.勘定項目テーブル.製造原価か(n.Value.id))
                     || (type == CommonDef.KamokuViewType.BalanceSheet && this.勘定項目テーブル.貸借対応表か(n.Value.id)))
                    orderby n.Value.order
                    select n.Value).ToDictionary(q => q.id);
        }

        private IDictionary<int, KamokuDicRecord> SelectKamokuDic(CommonDef.KamokuViewType type, PsKessanShoItemRecord kessannRec)
        {
            var kamokuGroupList = GetKamokuGroupList(kessannRec);

            // Takes the accounts from this view's mask and keeps those whose large, middle, small
            // and special classes all equal one of the item's group details, keyed by account id.
            return (from n in this.kamokuListAdapter.Query(this.Execute(() => this.basisProperty.KamokuMaskInfo[type]))
                    where kamokuGroupList.Exists(k =>
                            k.DaiKBN == n.Value.kamokuGroup.daiKBN
                            && k.ChuKBN == n.Value.kamokuGroup.chuKBN
                            && k.ShoKBN == n.Value.kamokuGroup.shoKBN
                            && k.ShoKBN_SP == n.Value.kamokuGroup.tokubetsuKBN)
                     orderby n.Value.order
                     select n.Value).ToDictionary(q => q.id.kanjoId);
        }

        /// <summary>
        /// Virtual so a subclass can supply different group details for an item's group type.
        /// </summary>
        protected virtual List<BasisProperty.BasisKmkGroupDetail> GetKamokuGroupList(PsKessanShoItemRecord kessannRec)
        {
            return this.basisProperty.GetKamokuGroup(kessannRec.groupType);
        }

        protected IDictionary<int, PsKessanShoKamokuRecord> SelectKessanShoKamokuDic(CommonDef.KamokuViewType type)
        {
            // The kind check applies to every statement branch. The result is
            // keyed by account id, so two rows for one account would throw.
            return (from n in this.kessanhoKamokuDictionary
                    where n.Value.kind == this.Execute(() => this.jigyoshoAdapter.ShinkokuKind)
                     && ((type == CommonDef.KamokuViewType.ProfitAndLoss
                           && this.勘定項目テーブル.損益計算書か(n.Value.itemId))
                     || (type == CommonDef.KamokuViewType.MfgCost && this.勘定項目テーブル.製造原価か(n.Value.itemId))
                     || (type == CommonDef.KamokuViewType.BalanceSheet && this.勘定項目テーブル.貸借対応表か(n.Value.itemId)))
                    select n.Value).ToDictionary(k => k.kanjoId);
        }

        /// <summary>
        /// Every entry starts unselected. Entries assigned to the target item are selected, and
        /// their second flag is true when that item differs from the account's default item.
        /// Example: target 12, default 7, assigned 12 gives (true, true).
        /// </summary>
        protected void SetKessanshoItemNameAndSelectedStatus(int id, IDictionary<int, PsKessanShoItemRecord> kanjoKoumokuDic, Dictionary<int, 勘定科目設定リスト項目> EditedKamokuDic)
        {
            foreach (var kanjoKamoku in EditedKamokuDic)
            {
                kanjoKamoku.Value.勘定科目選択状態 = new 勘定科目選択状態();
                // Names are filled only for items in this view; entries assigned elsewhere keep no
                // item name.
                if (kanjoKoumokuDic.Keys.ToList().Exists(k => k == kanjoKamoku.Value.決算書項目Id))
                {
                    kanjoKamoku.Value.決算書項目名 = kanjoKoumokuDic[kanjoKamoku.Value.決算書項目Id].name;

                    if (kanjoKamoku.Value.決算書項目Id == id)
                    {
                        kanjoKamoku.Value.勘定科目選択状態 = new 勘定科目選択状態(true, kanjoKamoku.Value.決算書項目Id != this.GetDefaultKessanshoId(kanjoKamoku.Value));
                    }
                }
            }
        }

        private Dictionary<int, 勘定科目設定リスト項目> SortEditedKamokuDic(Dictionary<int, 勘定科目設定リスト項目> targetDic)
        {
            // Orders by item sort key, then account list sort key, and rekeys by account id; two
            // entries with one account id would throw.
            return (from n in targetDic
                    orderby n.Value.決算書項目ソートキー, n.Value.科目リストソートキー
                    select n.Value).ToDictionary(k => k.勘定科目Id);
        }

        public bool Set(勘定科目設定 data)
        {
            ThrowIfDisposed();

            // The item record is written first; if that fails, no assignment is touched and false
            // is returned.
            if (!UpdateKessanshoItemRecord(data))
            {
                return false;
            }

            var rt = UpdateKessanshoKamokuRecord(data);
            // Reinitializes even when the assignment update returned false, so the caches match
            // whatever was written.
            this.Initialize();
            return rt;
        }

        protected bool UpdateKessanshoKamokuRecord(勘定科目設定 data)
        {
            foreach (var item in data.勘定科目設定リスト)
            {
                // 科目グループ一致かつ選択状態も一致なものは更新する必要が無い
                if (this.shadowData.勘定科目設定リスト.Find(s =>
                        s.決算書項目Id == item.決算書項目Id &&
                        s.勘定科目Id == item.勘定科目Id &&
                        s.勘定科目選択状態.選択状態 != item.勘定科目選択状態.選択状態
                    ) != null)
                {
                    // The record is disposed after the write, including when the loop continues or
                    // returns.
                    using (var rec = CreateKessanshoKamokuRec(data.決算書項目Id, item))
                    {
                        if (this.Execute(() => this.kessanshoKamokuAdapter.Modify(rec)))
                        {
                            continue;
                        }
                        else
                        {
                            if (this.Execute(() => this.kessanshoKamokuAdapter.Append(rec)))
                            {
                                continue;
                            }
                            else
                            {
                                // Stops at the first failed Append; entries written before it stay
                                // written.
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private PsKessanShoKamokuRecord CreateKessanshoKamokuRec(int 決算書項目Id, 勘定科目設定リスト項目 item)
        {
            var rec = new PsKessanShoKamokuRecord();
            // Selected accounts move to the edited item; unselected ones return to their default
            // item, which can be 0 if none exists.
            if (item.勘定科目選択状態.選択状態)
            {
                rec.itemId = 決算書項目Id;
            }
            else
            {
                rec.itemId = this.GetDefaultKessanshoId(item);
            }
            rec.kanjoId = item.勘定科目Id;
            rec.kind = this.shinkokuKind;

            return rec;
        }

        /// <summary>
        /// Builds the whole item record from the settings; there is no Append fallback, so a
        /// missing item makes Set return false.
        /// </summary>
        protected bool UpdateKessanshoItemRecord(勘定科目設定 data)
        {
            var rec = new PsKessanShoItemRecord();
            rec.canEdit = data.項目名変更可能か;
            rec.daiKBN = data.大区分.ContractToCLI();
            rec.dcSide = data.貸借区分.ContractToCLI();
            rec.groupType = data.グループ種別;
            rec.id = data.決算書項目Id;
            rec.itemType = data.科目種別.ContractToCLI();
            rec.kind = data.申告区分.ContractToCLI();
            rec.name = data.決算書項目名;
            return this.Execute(() => this.kessanshoItemAdapter.Modify(rec));
        }

        #endregion

        #region クリーンアップ - Cleanup

        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated calls no-ops; each adapter is nulled after
            // disposal.
            if (!_disposed)
            {
                if (disposing)
                {
                    // マネージリソースをここで解放する
                    if (this.jigyoshoAdapter != null)
                    { this.jigyoshoAdapter.Dispose(); this.jigyoshoAdapter = null; }
                    if (this.kessanshoKamokuAdapter != null)
                    { this.kessanshoKamokuAdapter.Dispose(); this.kessanshoKamokuAdapter = null; }
                    if (this.kessanshoItemAdapter != null)
                    { this.kessanshoItemAdapter.Dispose(); this.kessanshoItemAdapter = null; }
                    if (this.kamokuListAdapter != null)
                    { this.kamokuListAdapter.Dispose(); this.kamokuListAdapter = null; }
                }
                _disposed = true;
            }
        }

        #endregion

    }
}
