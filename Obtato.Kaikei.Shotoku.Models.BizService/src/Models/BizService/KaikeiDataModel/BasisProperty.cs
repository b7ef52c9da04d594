/*
 * Holds default account-grouping rows keyed by BasisKamokuGroup, plus name and mask settings per
 * KamokuViewType. Derived classes fill them through the protected Add methods, and callers read
 * them through the lookup methods. Lookups map a CSGroup to its rows, a KamokuGroup to the first
 * matching BasisKamokuGroup, and a BasisKamokuGroup plus filing kind to a statement item id. They
 * return an empty list, Nothing or 0 when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonRec;

    public class BasisProperty : IBasisProperty
    {
        public BasisProperty()
        {
            // Their setters are private, so these dictionaries are never replaced, only filled.
            this.KamokuViewName = new Dictionary<KamokuViewType, string>();
            this.KamokuMaskInfo = new Dictionary<KamokuViewType, KamokuMask>();
            this.DefaultKessanshoItemAssignInfo = new Dictionary<BasisKamokuGroup,BasisKmkGroupDetail>();
        }

        /// <summary>
        /// 科目の表示タイプであるKamokuViewTypeの列挙型と、
        /// 各表示タイプ毎の名称の連想リストです。
        /// </summary>
        public Dictionary<KamokuViewType, string> KamokuViewName { get; private set; }

        /// <summary>
        /// 科目で採用されている表示タイプ別に、大種類、中種類、小種類の
        /// サイズを決定したKamokuMask構造体の連想リストです。
        /// </summary>
        public Dictionary<KamokuViewType, KamokuMask> KamokuMaskInfo { get; private set; }

        public Dictionary<BasisKamokuGroup, BasisKmkGroupDetail> DefaultKessanshoItemAssignInfo { get; private set; }

        /// <summary>
        /// 科目の表示に関する情報を追加します。
        /// </summary>
        /// <param name="viewType">科目の表示タイプであるKamokuViewTypeの列挙型の値。</param>
        /// <param name="name">科目の表示タイプと対応する名前。</param>
        /// <param name="mask">科目の表示タイプに関するマスクサイズ。</param>
        protected void AddKamokuViewInfo(KamokuViewType viewType, string name, KamokuMask mask)
        {
            // If viewType is already in KamokuViewName, the first Add throws before anything is
            // stored; the paired Adds keep both dictionaries keyed by the same view types.
            this.KamokuViewName.Add(viewType, name);
            this.KamokuMaskInfo.Add(viewType, mask);
        }

        /// <summary>
        /// 科目初期の決算書項目を格納する
        /// </summary>
        /// <param name="table">科目初期の決算書項目</param>
        protected void AddToDefaultKessanshoItemAssignInfo(BasisKmkGroupDetail[] table, KamokuType kamokuType)
        {
            foreach (var item in table)
            {
                // The passed rows are changed in place, so the caller's array sees the new Type. A
                // repeated Id makes Add throw, leaving the earlier rows of the table already
                // stored.
                item.Type = kamokuType;
                this.DefaultKessanshoItemAssignInfo.Add(item.Id, item);
            }
        }

        public List<BasisKmkGroupDetail> GetKamokuGroup(int csGroup)
        {
            // Scans every row and keeps those whose CSGroup equals csGroup, in dictionary
            // enumeration order; a fresh list is returned, empty when nothing matches.
            var ret = this.DefaultKessanshoItemAssignInfo.Where(items => items.Value.CSGroup == csGroup).Select(items => items.Value);
            if (ret.Count() == 0) return new List<BasisKmkGroupDetail>();

            return ret.ToList();
        }

        public BasisKamokuGroup GetBasisKamokuGroup(KamokuGroup kamokuGroup)
        {
            // Matching is left to KamokuGroup.IsEqualKBN against each row's computed KamokuGroup;
            // when several rows match, the one enumerated first wins.
            var ret = DefaultKessanshoItemAssignInfo.Where(items => kamokuGroup.IsEqualKBN(items.Value.KamokuGroup));
            if (ret.Count() == 0) return BasisKamokuGroup.Nothing;
            return ret.First().Value.Id;
        }

        public int GetDefaultKessanhoId(BasisKamokuGroup bkg, ShinkokuKind shinkokuKind)
        {
            // Example: for a registered row with MainB 5 and MainW 7, 青色 gives 5 and any other
            // kind gives 7; Nothing or an unregistered key gives 0 without throwing.
            if (bkg == BasisKamokuGroup.Nothing || DefaultKessanshoItemAssignInfo.ContainsKey(bkg) == false) return 0;
            return DefaultKessanshoItemAssignInfo[bkg].GetKessanshoItemId(shinkokuKind);
        }

        /// <summary>
        /// ごまめYPWorks初期値の科目
        /// 科目区分は中種類小種類によるグループ分けとなっています。
        /// </summary>
        public enum BasisKamokuGroup
        {
            /// <summary>
            /// Nothing is 0 and the enum's default; members after BS_現金預金 = 1 take the next integer
            /// in declaration order, so inserting or reordering members changes their numeric
            /// values.
            /// </summary>
            Nothing = 0,

            BS_現金預金 = 1, BS_売上債権, BS_有価証券, BS_棚卸資産, BS_他流動資産,
            BS_有形固定資産, BS_無形固定資産, BS_投資等, BS_繰延資産, BS_事業主貸, BS_仕入債務,
            BS_他流動負債, BS_固定負債, BS_事業主借, BS_資本, BS_諸口,

            PL_収入金額, PL_売上原価, PL_経費, PL_繰戻額等,
            PL_繰入額等, PL_差引損益計算,

            EPL_不動産収益, EPL_必要経費, EPL_専従給与, EPL_差引損益計算,

            CR_材料費, CR_労務費, CR_製造経費, CR_仕掛品,
            ACR_生産経費, CR_材料費棚卸,

            PL_SP_期首商製品棚卸, PL_SP_当期商品仕入, PL_SP_期末商製品棚卸,
            CR_SP_期首原材料棚卸, CR_SP_期末原材料棚卸, CR_SP_期首仕掛品棚卸, CR_SP_期末仕掛品棚卸,

            PL_SP_収入金額, PL_SP_農産物棚卸, PL_SP_経費, PL_SP_農産外棚卸,
            ACR_SP_期首材料棚卸, ACR_SP_期末材料棚卸, ACR_SP_材料費期首材料棚卸, ACR_SP_材料費期末材料棚卸
        }

        public class BasisKmkGroupDetail
        {
            public BasisKmkGroupDetail()
            {
                // A new row starts as Id Nothing, Type BS, DaiKBN 現金預金 and every number 0, so an
                // unset item id reads as 0.
                this.Id = BasisKamokuGroup.Nothing;
                this.Type = KamokuType.BS;
                this.DaiKBN = DaiKBNType.現金預金;
                this.ChuKBN = 0;
                this.ShoKBN = 0;
                this.ShoKBN_SP = 0;
                this.MainB = 0;
                this.SubB = 0;
                this.MainW = 0;
                this.SubW = 0;
                this.CSGroup = 0;
            }

            public BasisKamokuGroup Id { get; set; }
            public KamokuType Type { get; set; }
            public DaiKBNType DaiKBN { get; set; }
            public byte ChuKBN { get; set; }
            public byte ShoKBN { get; set; }
            public byte ShoKBN_SP { get; set; }

            public int CSGroup { get; set; }

            // 青色用(主業)
            public int MainB { get; set; }
            // 青色用(兼業)
            public int SubB { get; set; }
            // 白色用(主業)
            public int MainW { get; set; }
            // 白色用(兼業)
            public int SubW { get; set; }

            public KamokuGroup KamokuGroup
            {
                // Built anew on each read from the current Type and KBN fields, so edits to them
                // show at once.
                get { return new KamokuGroup(Type, DaiKBN, ChuKBN, ShoKBN, ShoKBN_SP); }
            }

            public int GetKessanshoItemId(ShinkokuKind shinkokuKind)
            {
                return GetKessanshoItemId(shinkokuKind, true);
            }

            public int GetKessanshoItemId(ShinkokuKind shinkokuKind, bool isMain)
            {
                if (shinkokuKind == ShinkokuKind.青色)
                {
                    // 青色
                    return isMain ? this.MainB : this.SubB;
                }
                else
                {
                    // 白色
                    return isMain ? this.MainW : this.SubW;
                }
            }
        }
    }
}
