/*
 * Runs data checks and collects income and deduction amounts for the main sheet and the
 * supplementary sheet, using adapters taken from the IoC container. Most check methods pass a call
 * on to the data-check adapter through Execute and turn its integer result into a bool by
 * comparing it with zero. The amount methods first run InitializeKojomaeAmount. That method
 * fetches output managers and depreciation adapters from the dispatcher and writes each sheet's
 * GetKojoMaeAmount value into the common output manager, so GetKojoAmount reads that manager
 * afterwards. The subject-group methods filter the subject dictionary using group codes from
 * default basis properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// データチェック関連の【業務】ロジック。
    /// </summary>
    /// <remarks>
    /// データチェック関連の【業務】ロジック。
    /// </remarks>
    public class DataCheckLogic : BaseClasses.DisposableBase, IDataCheckLogic
    {

        #region 変数

        /// <summary>
        /// IoCコンテナ。DI用。
        /// </summary>
        private InstanceContainer.IInstanceContainer container;

        /// <summary>
        /// DataCheckAdapter。
        /// </summary>
        private BizAdapter.IKaikeiDataCheckAdapter dataChkAdapter = null;

        /// <summary>
        /// KamokuListAdapter。
        /// </summary>
        private BizAdapter.IKamokuListAdapter kamokuListAdapter = null;

        /// <summary>
        /// JigyoshoSetteiAdapter。
        /// </summary>
        private BizAdapter.IJigyoshoSetteiAdapter jigyoshoSetteiAdapter = null;

        /// <summary>
        /// GenkaShokyakuListAdapter(本表)。
        /// </summary>
        private BizAdapter.IPsGenkaShokyakuListAdapter genkaShokyakuAdapterMain = null;

        /// <summary>
        /// GenkaShokyakuListAdapter(付表)。
        /// </summary>
        private BizAdapter.IPsGenkaShokyakuListAdapter genkaShokyakuAdapterSub = null;

        /// <summary>
        /// PsKessanShoCommonOutputManager(計算書共通出力管理マネージャ。
        /// </summary>
        private BizAdapter.IPsKessanShoCommonOutputManager commonOutputMgr = null;

        /// <summary>
        /// PsKessanShoOutputManager(本表)。
        /// </summary>
        private BizAdapter.IPsKessanShoOutputManager outputMgrMain = null;

        /// <summary>
        /// PsKessanShoOutputManager(付表)。
        /// </summary>
        private BizAdapter.IPsKessanShoOutputManager outputMgrSub = null;

        #endregion

        #region 定数

        /// <summary>
        /// bool値:false。
        /// </summary>
        private static readonly Int32 _native_false = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// 会計メジャーバージョン番号を設定または取得する。
        /// </summary>
        public Int32 KaikeiMajorVersion
        {
            // Backed by majorVer. Together with KaikeiMinorVersion it decides
            // isAvailableValidUsageLimitShiwake, so both should be set before
            // IsValidUsageLimitShiwake is called.
            get { return this.majorVer; }
            set { this.majorVer = value; }
        }
        /// <summary>
        /// 会計マイナーバージョン番号を設定または取得する。
        /// </summary>
        public Int32 KaikeiMinorVersion
        {
            get { return this.minorVer; }
            set { this.minorVer = value; }
        }

        /// <summary>
        /// メジャーバージョン、マイナーバージョンより、業務ロジックとして使用できるデータチェックの存在を取得する
        /// </summary>
        private bool isAvailableValidUsageLimitShiwake
        {
            get
            {
                // True for version 25.1 or later. For example, 25.0 gives false, because the major
                // version is not above 25 and the minor version 0 is below 1. Version 25.1 and
                // version 26.0 both give true.
                return ((25 < this.KaikeiMajorVersion) || (25 == this.KaikeiMajorVersion &&  1 <= this.KaikeiMinorVersion));
            }
        }
        #endregion

        /// <summary>
        /// 会計メジャーバージョン番号を保持する。
        /// </summary>
        private int majorVer;

        /// <summary>
        /// 会計マイナーバージョン番号を保持する。
        /// </summary>
        private int minorVer;
        #region 仮想科目
        /// <summary>
        /// 仮想科目用科目マスクを保持する。
        /// </summary>
        private BizAdapter.CommonDef.KamokuMask kamokumaskDefault = BizAdapter.CommonDef.KamokuMask.Pl | BizAdapter.CommonDef.KamokuMask.Kansan | 
            BizAdapter.CommonDef.KamokuMask.EplSenjuenRoyalty | BizAdapter.CommonDef.KamokuMask.EplSenjuenJigyonushi | BizAdapter.CommonDef.KamokuMask.EplSenjuenKazokuhoka;

        /// <summary>
        /// PL繰戻額科目グループを保持する。
        /// </summary>
        /// <remarks>
        /// 本科目グループは、事業者情報により変更はない。
        /// </remarks>
        private KaikeiDataModel.BasisProperty.BasisKmkGroupDetail 繰戻額科目グループ =
                                (new KaikeiDataModel.BasisProperty_PO()).DefaultKessanshoItemAssignInfo[KaikeiDataModel.BasisProperty.BasisKamokuGroup.PL_繰戻額等];

        /// <summary>
        /// PL繰入額科目グループを保持する。
        /// </summary>
        /// <remarks>
        /// 本科目グループは、事業者情報により変更はない。
        /// </remarks>
        private KaikeiDataModel.BasisProperty.BasisKmkGroupDetail 繰入額科目グループ =
                                (new KaikeiDataModel.BasisProperty_PO()).DefaultKessanshoItemAssignInfo[KaikeiDataModel.BasisProperty.BasisKamokuGroup.PL_繰入額等];

        /// <summary>
        /// EPL専従給与科目グループを保持する。
        /// </summary>
        /// <remarks>
        /// 本科目グループは、事業者情報により変更はない。
        /// </remarks>
        private KaikeiDataModel.BasisProperty.BasisKmkGroupDetail 専従給与科目グループ =
                                (new KaikeiDataModel.BasisProperty_PE()).DefaultKessanshoItemAssignInfo[KaikeiDataModel.BasisProperty.BasisKamokuGroup.EPL_専従給与];
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 【業務】コンストラクタ。
        /// </summary>
        /// <remarks>
        /// 【業務】コンストラクタ
        /// </remarks>
        /// <param name="container">IoCコンテナ。</param>
        public DataCheckLogic(InstanceContainer.IInstanceContainer container)
            : base(container)
        {
            // Only three adapters are resolved here. The output managers and depreciation adapters
            // stay null until InitializeKojomaeAmount runs.
            this.container = container;
            this.dataChkAdapter = this.container.Resolve<BizAdapter.IKaikeiDataCheckAdapter>();
            this.kamokuListAdapter = this.container.Resolve<BizAdapter.IKamokuListAdapter>();
            this.jigyoshoSetteiAdapter = this.container.Resolve<BizAdapter.IJigyoshoSetteiAdapter>();
        }

        #endregion

        #region publicメソッド

        #region 控除前の所得金額
        /// <summary>
        /// 控除前の所得金額を取得するためのアダプタインスタンスを取得、PsKessanShoCommonOutputManagerインスタンスをリセット
        /// </summary>
        private void InitializeKojomaeAmount()
        {
            // The dispatcher is resolved again for each accessor, and the fields are reassigned on
            // every call. Each public amount method therefore works on instances fetched during
            // that same call.
            this.commonOutputMgr = this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetCommonoutputMgr();
            this.outputMgrMain = Execute<BizAdapter.IPsKessanShoOutputManager>(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetOutputManagerMain());
            this.genkaShokyakuAdapterMain = Execute<BizAdapter.IPsGenkaShokyakuListAdapter>(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetGenkaShokyakuAdapterMain());
            // The sub-sheet pair is fetched only for the combined real-estate business type. These
            // fields are only ever assigned here, never cleared, so instances from an earlier call
            // stay in place when the setting later reads false.
            if (this.jigyoshoSetteiAdapter.IsFudosanKengyo)
            {
                this.outputMgrSub = Execute<BizAdapter.IPsKessanShoOutputManager>(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetOutputManagerSub());
                this.genkaShokyakuAdapterSub = Execute<BizAdapter.IPsGenkaShokyakuListAdapter>(() => this.container.Resolve<ServiceUtil.IBizAdapterDispatcher>().GetGenkaShokyakuAdapterSub());
            }
            // The item ID comes from GetKojoMaeAmountID. The last argument is the sheet slot: 0
            // for the main sheet and 1 for the sub sheet, the same slots that GetKojoAmount reads
            // from.
            Execute(() => this.commonOutputMgr.SetDouble(GetKojoMaeAmountID(), outputMgrMain.GetKojoMaeAmount(), 0));
            if (Execute<bool>(() => this.jigyoshoSetteiAdapter.IsFudosanKengyo))
            {
                // The sub slot is written only when the business type is combined, so
                // GetKojoAmount(false) depends on this write having happened.
                Execute(() => this.commonOutputMgr.SetDouble(GetKojoMaeAmountID(), outputMgrSub.GetKojoMaeAmount(), 1));
            }
        }

        /// <summary>
        /// 控除前の所得金額の項目IDを取得する
        /// </summary>
        /// <returns>控除前の所得金額のアイテムID</returns>
        private int GetKojoMaeAmountID()
        {
            // The ID depends on the filing kind: 102 when ShinkokuKind is Shotoku and 105
            // otherwise. GetKojoAmount follows the same split, reading 103 or 106.
            if (Execute<bool>(() => this.jigyoshoSetteiAdapter.ShinkokuKind == BizAdapter.CommonDef.ShinkokuKind.Shotoku))
            {
                return 102;
            }
            return 105;
        }

        /// <summary>
        /// 繰戻し額科目区分リストを取得する。
        /// </summary>
        /// <returns>繰戻し額科目区分リスト（辞書）。辞書のKeyは科目ID、Valueは科目区分。</returns>
        public IDictionary<int, int> GetKurimodoshiAmountKubun()
        {
            // Each of the three group lookups uses the same filter and differs only in which
            // default subject group it passes in.
            return FilterKamokudicRecord(this.繰戻額科目グループ);
        }

        /// <summary>
        /// 繰入れ額科目区分リストを取得する。
        /// </summary>
        /// <returns>繰入れ額科目区分リスト（辞書）。辞書のKeyは科目ID、Valueは科目区分。</returns>
        public IDictionary<int, int> GetKuriireAmountKubun()
        {
            return FilterKamokudicRecord(this.繰入額科目グループ);
        }

        /// <summary>
        /// 専従給与科目区分リストを取得する。
        /// </summary>
        /// <returns>専従給与科目区分リスト（辞書）。辞書のKeyは科目ID、Valueは科目区分。</returns>
        public IDictionary<int, int> GetSenjuuKyuuyo()
        {
            return FilterKamokudicRecord(this.専従給与科目グループ);
        }

        /// <summary>
        /// 種目別金額(普通-小計)を各種目ごとに取得する。
        /// </summary>
        /// <param name="isMain">boolean型。本表の場合はtrue、付表の場合はfalse。</param>
        /// <returns>double配列または null。</returns>
        /// <remarks>
        /// <param name="isMain">boolean型。本表の場合はtrue、付表の場合はfalse。</param>
        /// 【注意】グループ計の処理はここではしていません。
        /// </remarks>
        public double?[] GetFutsuShokyakuAmounts(bool isMain)
        {
            // The initialization runs first so the depreciation adapter fields are filled. When
            // isMain is false and no sub adapter was fetched, the result is an empty array rather
            // than null.
            InitializeKojomaeAmount();
            BizAdapter.IPsGenkaShokyakuListAdapter adapter = isMain ? this.genkaShokyakuAdapterMain : this.genkaShokyakuAdapterSub;
            if (adapter == null)
            {
                return new double?[0];
            }
            // The cache is reloaded before QueryArray so the returned rows reflect current data
            // rather than an earlier cached state.
            Execute(() => adapter.ReloadCache());     // 念のためリロード。
            BizAdapter.KessanshoRec.PsGenkaShokyakuRecord[] recs = Execute<BizAdapter.KessanshoRec.PsGenkaShokyakuRecord[]>(() => adapter.QueryArray());
            List<double?> retList = new List<double?>();
            // Each record adds one element, in the order QueryArray returns them. Null amounts are
            // kept, so positions line up with the records.
            foreach (var rec in recs)
            {
                retList.Add(rec.futsuShokyakuAmount);
            }
            return retList.ToArray();
        }

        /// <summary>
        /// 科目辞書クエリの結果から科目区分Dictionaryを作成、返却する
        /// </summary>
        /// <param name="kamokuGroup">BasisKmkGroupDetail。</param>
        /// <returns>科目区分リスト（辞書）。辞書のKeyは科目ID、Valueは科目区分。</returns>
        private IDictionary<int, int> FilterKamokudicRecord(KaikeiDataModel.BasisProperty.BasisKmkGroupDetail kamokuGroup)
        {
            // Queries every subject under kamokumaskDefault and keeps only those whose major,
            // middle, minor and special group codes all equal the given group's codes.
            // ToDictionary, keyed on kanjoId, throws ArgumentException if two matching records
            // share a kanjoId.
            Dictionary<int, BizAdapter.KamokuDicRecord> kanjoRec =
                Execute<IDictionary<int, BizAdapter.KamokuDicRecord>>(() => this.kamokuListAdapter.Query(this.kamokumaskDefault))
                    .Where(q => q.Value.kamokuGroup.daiKBN == kamokuGroup.DaiKBN &&
                                 q.Value.kamokuGroup.chuKBN == kamokuGroup.ChuKBN &&
                                 q.Value.kamokuGroup.shoKBN == kamokuGroup.ShoKBN &&
                                 q.Value.kamokuGroup.tokubetsuKBN == kamokuGroup.ShoKBN_SP)
                    .Select(q => q.Value).ToDictionary(q => q.id.kanjoId);
            Dictionary<int, int> retList = new Dictionary<int, int>();
            // Copies the matches into a plain dictionary whose value is the record's kanjoId, the
            // same number as its key. When nothing matches, the result is an empty dictionary.
            foreach (KeyValuePair<int, BizAdapter.KamokuDicRecord> rec in kanjoRec)
            {
                retList[rec.Key] = rec.Value.id.kanjoId;
            }
            return retList;
        }

        /// <summary>
        /// 控除前の所得金額を取得するためのアダプタインスタンスを取得後に確定申告用の控除前の所得金額を取得
        /// </summary>
        /// <param name="isMain">本表・付表の種類</param>
        /// <returns>計算済みの控除前の所得金額 取得失敗時0</returns>
        public double GetKojomaeAmount(bool isMain)
        {
            // Returns 0 when isMain is false and no sub output manager was ever fetched.
            InitializeKojomaeAmount();
            BizAdapter.IPsKessanShoOutputManager adapter = isMain ? this.outputMgrMain : this.outputMgrSub;
            if (adapter == null)
            {
                return 0;
            }
            return Execute<double>(() => adapter.GetKojoMaeAmount());
        }

        /// <summary>
        /// 所得控除の合計を取得する
        /// </summary>
        /// <param name="isMain">本表・付表の種類</param>
        /// <returns>所得控除の合計 取得失敗時0</returns>
        public double GetKojoAmount(bool isMain)
        {
            InitializeKojomaeAmount();
            // The slot is 0 for the main sheet and 1 for the sub sheet. A null from the common
            // output manager becomes 0.0.
            double? result = Execute<double?>(() => this.commonOutputMgr.GetDouble(this.jigyoshoSetteiAdapter.ShinkokuKind == BizAdapter.CommonDef.ShinkokuKind.Shotoku ?
                103 : 106, isMain ? 0 : 1));

            return result ?? 0.0;
        }

        /// <summary>
        /// 合計残高試算表に変更が無いか判定する
        /// </summary>
        /// <returns>true:変更なし（再計算不要）、false:変更あり</returns>
        public bool IsDataChanged()
        {
            // True whenever the adapter returns any nonzero value. Every check below that compares
            // with _native_false follows the same rule.
            return Execute<bool>(() => (this.dataChkAdapter.IsDataChanged() != _native_false));
        }

        /// <summary>
        /// 期首残高が正常に設定されているか判定する。
        /// </summary>
        /// <returns>true:期首残高設定OK、false:期首残高設定NG</returns>
        public bool IsValidBeginBalance()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidBeginBalance() != _native_false));
        }

        /// <summary>
        /// 残高が正常に設定されているか判定する。
        /// </summary>
        /// <returns>true:残高設定OK、false:残高設定NG</returns>
        public bool IsValidBalance()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidBalance() != _native_false));
        }

        /// <summary>
        /// 複合仕訳科目の設定不備をチェックする。
        /// </summary>
        /// <returns>true:複合科目設定OK、false:複合科目設定NG</returns>
        public bool IsValidFukugoZandaka()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidFukugoZandaka() != _native_false));
        }

        /// <summary>
        /// 未確定勘定の整合性を確認する。
        /// </summary>
        /// <returns>判定結果。true:未確定勘定の整合性を確認OK、false:未確定勘定の整合性を確認NG</returns>
        public bool IsValidMikakuteiKanjo()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidMikakuteiKanjo() != _native_false));
        }

        /// <summary>
        /// 承認を行うことが可能か判定する
        /// </summary>
        /// <returns>true:承認を行うことが可能、false:承認を行うことが不可能</returns>
        public bool IsValidShonin()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidShonin() != _native_false));
        }

        /// <summary>
        /// 前年度が承認されてないか判定する。
        /// </summary>
        /// <returns>true:前年度が承認されていない、false:前年度は承認済み</returns>
        public bool IsValidShoninPrevNendo()
        {
            return Execute<bool>(() => (this.dataChkAdapter.IsValidShoninPrevNendo() != _native_false));
        }

        /// <summary>
        /// 資産、負債の残高が正常に設定されているか判定する。
        /// </summary>
        /// <param name="isMain">本表・付表の種類。</param>
        /// <returns>返り値はint型の配列。
        /// 返り値の配列の要素数と添え字の関係
        /// [0]:資産負債両建科目の科目ID
        /// [1]:設定不正な資産科目の科目ID。返却値が0の場合は設定正常を表す。
        /// [2]:設定不正な負債科目の科目ID。返却値が0の場合は設定正常を表す。
        /// </returns>
        public int[] IsValidZandakaShiroiro(bool isMain)
        {
            // The bool is passed to the adapter as 1 for main and 0 for sub. The returned array is
            // handed back unchanged.
            return Execute<int[]>(() => (this.dataChkAdapter.IsValidZandakaShiroiro(isMain == true ? 1 : 0)));
        }

        /// <summary>
        /// 複合科目名を取得する。
        /// </summary>
        /// <returns>複合科目名。</returns>
        public string GetFukugoKamokuName()
        {
            return Execute<string>(() => this.dataChkAdapter.FukugoKamokuName);
        }

        /// <summary>
        /// 科目名を取得する。
        /// </summary>
        /// <param name="id">科目ID。</param>
        /// <returns>科目名称文字列。</returns>
        public string GetKamokuName(int id)
        {
            // The ID is passed straight to the data-check adapter, which returns the subject name.
            return Execute<string>(() => this.dataChkAdapter.GetKamokuName(id));
        }

        /// <summary>
        /// 消費税の使用制限に違反した仕訳の存在をチェックする。
        /// </summary>
        /// <returns>true:使用制限に違反している、false:使用制限に違反していない</returns>
        public bool IsValidUsageLimitShiwake()
        {
            //新コアでは対応外のエラーを出さない様に実装
            if(false == this.isAvailableValidUsageLimitShiwake)
            { 
                // Below version 25.1 the adapter is not called, and the check reports true.
                return true;
            }

            // Same zero comparison as the other checks, reached only on version 25.1 or later.
            return Execute<bool>(() => (this.dataChkAdapter.IsValidUsageLimitShiwake() != _native_false));
        }
        #endregion

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // _disposed comes from the base class and makes repeated calls do nothing. Each
            // adapter that is not null is disposed and then set to null, so none is disposed
            // twice.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (this.dataChkAdapter != null)
                    {
                        this.dataChkAdapter.Dispose();
                        this.dataChkAdapter = null;
                    }
                    if (this.kamokuListAdapter != null)
                    {
                        this.kamokuListAdapter.Dispose();
                        this.kamokuListAdapter = null;
                    }
                    if (this.genkaShokyakuAdapterMain != null)
                    {
                        this.genkaShokyakuAdapterMain.Dispose();
                        this.genkaShokyakuAdapterMain = null;
                    }
                    if (this.genkaShokyakuAdapterSub != null)
                    {
                        this.genkaShokyakuAdapterSub.Dispose();
                        this.genkaShokyakuAdapterSub = null;
                    }
                    if (this.commonOutputMgr != null)
                    {
                        this.commonOutputMgr.Dispose();
                        this.commonOutputMgr = null;
                    }
                    if (this.outputMgrMain != null)
                    {
                        this.outputMgrMain.Dispose();
                        this.outputMgrMain = null;
                    }
                    if (this.outputMgrSub != null)
                    {
                        this.outputMgrSub.Dispose();
                        this.outputMgrSub = null;
                    }
                }
                // The flag is set even when disposing is false, so a later call with disposing
                // true no longer releases the adapters.
                _disposed = true;
            }
        }
        #endregion
    }
}
