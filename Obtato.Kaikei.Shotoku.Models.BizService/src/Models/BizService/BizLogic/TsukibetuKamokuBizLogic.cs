/*
 * Reads and writes which income accounts are assigned to two monthly sales items, 家事消費等 and 雑収入.
 * Get reloads both records, picks one by field name, and lists every account in the income group,
 * marking those the record already holds. Set writes back the ids marked as selected and reloads.
 * Records and account lists come from adapters resolved from the container, and every call goes
 * through the base Execute guard.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoRec;
    using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;
    using Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel;


    /// <summary>
    /// 月別科目ＢＩＺロジッククラス
    /// </summary>
    public class TsukibetuKamokuBizLogic : DisposableBase, ITsukibetuKamokuBizLogic
    {

        #region メンバ変数
        private IInstanceContainer container;
        private IKamokuListAdapter kamokuListAdapter;
        private IPsKessanShoTsukibetsuAdapter tsukibetsuAdapter;
        /// <summary>
        /// Created directly rather than resolved from the container; it supplies the account mask
        /// and the default income account group used for filtering.
        /// </summary>
        private IBasisProperty basisProperty = new BasisProperty_PO();
        #endregion //メンバ変数

        /// <summary>
        /// 家事消費情報レコードの取得
        /// </summary>
        protected PsTsukibetsuRecord 家事消費Rec;
        /// <summary>
        /// 雑収入情報レコードの取得プロパティ
        /// </summary>
        protected PsTsukibetsuRecord 雑収入Rec;
        #region メソッド
        /// <summary>
        ///初期化処理
        /// </summary>
        public void Initialize()
        {
            // 家事消費情報レコード取得
            家事消費Rec = Execute(() => tsukibetsuAdapter.GetKajiShohi());

            // 雑収入情報レコード取得
            雑収入Rec = Execute(() => tsukibetsuAdapter.GetZatsuShyunyu());
        }
        /// <summary>
        /// Initialize runs on every call, so the result always reflects the stored records rather
        /// than values cached earlier.
        /// </summary>
        public 月別売上勘定科目設定 Get(string fieldName)
        {
            Initialize();
            PsTsukibetsuRecord 対象;
            //　フィールド名で識別
            if (fieldName == 売り上げ種別.家事消費等.ToString())
            {
                対象 = 家事消費Rec;
            }
            else if (fieldName == 売り上げ種別.雑収入.ToString())
            {
                対象 = 雑収入Rec;
            }
            else
            {
                // Any field name other than the two 売り上げ種別 member names throws ArgumentException.
                throw new ArgumentException();
            }

            var kamokuList = 勘定科目リストのDBからの選択();
            var ret = new 月別売上勘定科目設定
            {
                項目ID = (売り上げ種別)対象.id,
                科目データId = 対象.kamokuVarId,
                月別勘定科目リスト = new List<月別勘定科目>(),
            };

            // Example: if the record holds ids 3 and 7 and the group lists 3, 5 and 7, the result
            // has three entries with 3 and 7 selected. Ids held by the record but outside the
            // group are not shown.
            foreach (var item in kamokuList.Values.ToList())
            {
                var data = new 月別勘定科目()
                {
                    Id = item.id.kanjoId,
                    科目名 = item.name,
                    選択状態 = 対象.kamokuVarData.Exists(r => r == item.id.kanjoId) ? true : false,
                };

                ret.月別勘定科目リスト.Add(data);
            }

            return ret;
        }

        /// <summary>
        /// 勘定科目リストをDBから取得し返する
        /// </summary>
        /// <returns>勘定科目リストの選択結果</returns>
        private IDictionary<int, KamokuDicRecord> 勘定科目リストのDBからの選択()
        {
            // The PL_収入金額 default assignment gives the dai, chu, sho and special divisions that a
            // listed account must match exactly.
            var creditKamoku = basisProperty.DefaultKessanshoItemAssignInfo[BasisProperty.BasisKamokuGroup.PL_収入金額];

            // ToDictionary keys by kanjoId and throws ArgumentException if two matching accounts
            // share one.
            var kamokuList = Execute(() => kamokuListAdapter.Query(basisProperty.KamokuMaskInfo[CommonDef.KamokuViewType.科目選択]))
            // 貸方科目と同じ勘定科目グループを設定する
                                .Where(n => n.Value.kamokuGroup.daiKBN == creditKamoku.DaiKBN &&
                                            n.Value.kamokuGroup.chuKBN == creditKamoku.ChuKBN &&
                                            n.Value.kamokuGroup.shoKBN == creditKamoku.ShoKBN &&
                                            n.Value.kamokuGroup.tokubetsuKBN == creditKamoku.ShoKBN_SP)
                                .Select(n => n.Value)
                                .ToDictionary(q => q.id.kanjoId);

            return kamokuList;
        }

        public void Set(月別売上勘定科目設定 data)
        {
            // Only selected ids are stored, in list order; unselected entries are dropped.
            var rec = new PsTsukibetsuRecord
            {
                id = (int)data.項目ID,
                kamokuVarId = data.科目データId,
                name = data.項目名,
                kamokuVarData = new List<int>()
            };

            // The new record is disposed when the block ends, after the adapter has written it and
            // the cache has been refreshed.
            using (rec)
            {
                foreach (var item in data.月別勘定科目リスト)
                {
                    if (item.選択状態)
                    {
                        rec.kamokuVarData.Add(item.Id);
                    }
                }

                // Any 項目ID other than 家事消費等 is written as 雑収入.
                if (data.項目ID == 売り上げ種別.家事消費等)
                {
                    Execute(() => tsukibetsuAdapter.SetKajiShohi(rec));
                }
                else
                {
                    Execute(() => tsukibetsuAdapter.SetZatsuShyunyu(rec));
                }

                // 最新情報取得
                Initialize();
            }
        }
        #endregion //メソッド

        #region コンストラクタ

        public TsukibetuKamokuBizLogic(
            IInstanceContainer container
            )
            : base(container)
        {
            this.container = container;
            this.kamokuListAdapter = this.container.Resolve<IKamokuListAdapter>();
            this.tsukibetsuAdapter = this.container.Resolve<IPsKessanShoTsukibetsuAdapter>();
        }

        #endregion //コンストラクタ

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Cached records and both adapters are released only on explicit disposal, and
                    // each is nulled so a second call skips it.
                    if (家事消費Rec != null)
                    {
                        家事消費Rec.Dispose();
                        家事消費Rec = null;
                    }
                    if (雑収入Rec != null)
                    {
                        雑収入Rec.Dispose();
                        雑収入Rec = null;
                    }
                    if (this.kamokuListAdapter != null)
                    {
                        this.kamokuListAdapter.Dispose();
                        this.kamokuListAdapter = null;
                    }
                    if (this.tsukibetsuAdapter != null)
                    {
                        this.tsukibetsuAdapter.Dispose();
                        this.tsukibetsuAdapter = null;
                    }
                }

                this._disposed = true;
            }
        }

        #endregion
    }
}
