/*
 * Builds the fixed account-group setup for agricultural income statements whenever an instance is
 * constructed. The constructor first registers two account views, profit-and-loss and balance
 * sheet, each with its own mask. It then builds two arrays of BasisKmkGroupDetail entries. Each
 * entry places one BasisKamokuGroup under a division, a middle and a small classification, with
 * numeric MainB and SubB values and a CSGroup number. The first array is handed to
 * AddToDefaultKessanshoItemAssignInfo tagged as both balance sheet and profit-and-loss, the second
 * as profit-and-loss only. The class declares no fields; everything it sets up goes through
 * inherited BasisProperty methods.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;

    /// <summary>
    ///     基本プロパティ（農業所得用）クラス
    /// </summary>
    public class BasisProperty_PA : BasisProperty
    {
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public BasisProperty_PA()
        {
            // Both helpers are private and called only here, so every instance is populated once,
            // view masks first and then item groups, before the constructor returns.
            this.InitKamokuMaskInfo();
            // Builds both entry arrays and registers them. The dashed code after each entry
            // restates its classification numbers.
            this.InitDefaultKessanshoItemAssignInfo();
        }

        /// <summary>
        ///     科目マスク情報を初期化する.
        /// </summary>
        private void InitKamokuMaskInfo()
        {
            // 損益計算書
            this.AddKamokuViewInfo(KamokuViewType.ViewType_PL, "損益計算書", KamokuMask.PL_Mask);

            // 貸借対照表
            this.AddKamokuViewInfo(KamokuViewType.ViewType_BS, "貸借対照表", KamokuMask.BS_Mask);
        }

        /// <summary>
        ///     科目情報（初期化データ）
        /// </summary>
        private void InitDefaultKessanshoItemAssignInfo()
        {
            #region BS・PL
            // Balance-sheet and shared entries. Assets use CSGroup 10 except 事業主貸 (20),
            // liabilities use 30 except 事業主借 (40), and capital uses 50. The profit-and-loss,
            // sales-cost and cost-calculation groups use 60 to 110. Within each division entries
            // run in ascending ChuKBN/ShoKBN order, except the cost-calculation block, where 労務費
            // (10-20) precedes 材料費 (10-10). CR_材料費 and CR_材料費棚卸 share ChuKBN 10 and ShoKBN 10;
            // they are told apart only by Id, MainB (1032 vs 1037) and CSGroup (80 vs 90).
            BasisProperty.BasisKmkGroupDetail[] bspl = new BasisProperty.BasisKmkGroupDetail[]
            {
                // 資産の部
                new BasisProperty.BasisKmkGroupDetail     // 1-10-10
                {
                     // Id names the group, DaiKBN the division, and ChuKBN and ShoKBN the middle
                     // and small classification, which the trailing dashed code repeats as its
                     // last two parts. The MainB values used here (824, 825, 922–924, 1032, 1037,
                     // 1045, 1051) all match IDs listed in 勘定項目テーブル_青色農業用.テーブル. The SubB values
                     // (524, 525, 622–624) match IDs in 勘定項目テーブル_青色不動産用.テーブル. 諸口, PL_収入金額 and
                     // PL_経費 omit MainB and SubB and keep whatever default BasisKmkGroupDetail
                     // gives them; 諸口 also omits CSGroup.
                     Id = BasisProperty.BasisKamokuGroup.BS_現金預金 ,
                     DaiKBN = DaiKBNType.資産の部 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     MainB = 824 ,
                     SubB = 524,
                     CSGroup = 10
                } ,
                new BasisProperty.BasisKmkGroupDetail     // 1-10-20
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_売上債権,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 10,
                    ShoKBN = 20,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-10-30
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_有価証券,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 10,
                    ShoKBN = 30,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-10-40
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_棚卸資産,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 10,
                    ShoKBN = 40,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-10-50
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_他流動資産,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 10,
                    ShoKBN = 50,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                } ,
                new BasisProperty.BasisKmkGroupDetail     // 1-20-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_有形固定資産,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 20,
                    ShoKBN = 10,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-20-20
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_無形固定資産,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 20,
                    ShoKBN = 20,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-20-30
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_投資等,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 20,
                    ShoKBN = 30,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-30-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_繰延資産,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 30,
                    ShoKBN = 10,
                    MainB = 824,
                    SubB = 524,
                    CSGroup = 10
                },
                new BasisProperty.BasisKmkGroupDetail     // 1-40-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_事業主貸,
                    DaiKBN = DaiKBNType.資産の部,
                    ChuKBN = 40,
                    ShoKBN = 10,
                    MainB = 825,
                    SubB = 525,
                    CSGroup = 20
                } ,
  
                // 負債の部
                new BasisProperty.BasisKmkGroupDetail     // 2-10-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_仕入債務,
                    DaiKBN = DaiKBNType.負債の部,
                    ChuKBN = 10,
                    ShoKBN = 10,
                    MainB = 922,
                    SubB = 622,
                    CSGroup = 30
                },
                new BasisProperty.BasisKmkGroupDetail     // 2-10-20
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_他流動負債,
                    DaiKBN = DaiKBNType.負債の部,
                    ChuKBN = 10,
                    ShoKBN = 20,
                    MainB = 922,
                    SubB = 622,
                    CSGroup = 30
                },
                new BasisProperty.BasisKmkGroupDetail     // 2-20-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_固定負債,
                    DaiKBN = DaiKBNType.負債の部,
                    ChuKBN = 20,
                    ShoKBN = 10,
                    MainB = 922,
                    SubB = 622,
                    CSGroup = 30
                },
                new BasisProperty.BasisKmkGroupDetail     // 2-30-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_事業主借,
                    DaiKBN = DaiKBNType.負債の部,
                    ChuKBN = 30,
                    ShoKBN = 10,
                    MainB = 923,
                    SubB = 623,
                    CSGroup = 40
                } ,

                // 資本の部
                new BasisProperty.BasisKmkGroupDetail     // 3-30-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_資本,
                    DaiKBN = DaiKBNType.資本の部,
                    ChuKBN = 30,
                    ShoKBN = 10,
                    MainB = 924,
                    SubB = 624,
                    CSGroup = 50
                } ,

                // 諸口
                new BasisProperty.BasisKmkGroupDetail     // 10-10-10
                {
                    Id = BasisProperty.BasisKamokuGroup.BS_諸口,
                    DaiKBN = DaiKBNType.諸口,
                    ChuKBN = 10,
                    ShoKBN = 10,
                } ,

                // 収益科目
                new BasisProperty.BasisKmkGroupDetail     // 4-10-10
                {
                     Id = BasisProperty.BasisKamokuGroup.PL_収入金額,
                     DaiKBN = DaiKBNType.売上_経費 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     CSGroup = 60
                } ,             

                // 費用科目
                new BasisProperty.BasisKmkGroupDetail     // 4-20-10
                {
                    Id = BasisProperty.BasisKamokuGroup.PL_経費,
                    DaiKBN = DaiKBNType.売上_経費,
                    ChuKBN = 20,
                    ShoKBN = 10,
                    CSGroup = 80
                } ,

                // 売上原価
                new BasisProperty.BasisKmkGroupDetail     // 5-10-10
                {
                    Id = BasisProperty.BasisKamokuGroup.PL_繰戻額等,
                    DaiKBN = DaiKBNType.売上原価,
                    ChuKBN = 10,
                    ShoKBN = 10,
                    MainB = 1045,
                    CSGroup = 100
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 5-20-20
                {
                    Id = BasisProperty.BasisKamokuGroup.PL_繰入額等,
                    DaiKBN = DaiKBNType.売上原価,
                    ChuKBN = 20,
                    ShoKBN = 20,
                    MainB = 1051,
                    CSGroup = 110
                } ,

                // 労務費
                new BasisProperty.BasisKmkGroupDetail     // 7-10-20
                {
                    Id = BasisProperty.BasisKamokuGroup.CR_労務費,
                    DaiKBN = DaiKBNType.事業所得原価計算,
                    ChuKBN = 10,
                    ShoKBN = 20,
                    MainB = 1032,
                    CSGroup = 80
                },
                new BasisProperty.BasisKmkGroupDetail     // 7-10-10
                {
                    Id = BasisProperty.BasisKamokuGroup.CR_材料費,
                    DaiKBN = DaiKBNType.事業所得原価計算,
                    ChuKBN = 10,
                    ShoKBN = 10,
                    MainB = 1032,
                    CSGroup = 80
                },
                new BasisProperty.BasisKmkGroupDetail     // 7-10-30
                {
                    Id = BasisProperty.BasisKamokuGroup.ACR_生産経費,
                    DaiKBN = DaiKBNType.事業所得原価計算,
                    ChuKBN = 10,
                    ShoKBN = 30,
                    MainB = 1032,
                    CSGroup = 80
                },
                new BasisProperty.BasisKmkGroupDetail     // 7-10-10
                {
                    Id = BasisProperty.BasisKamokuGroup.CR_材料費棚卸,
                    DaiKBN = DaiKBNType.事業所得原価計算,
                    ChuKBN = 10,
                    ShoKBN = 10,
                    MainB = 1037,
                    CSGroup = 90
                },
            };
            #endregion

            #region PLSP
            // Profit-and-loss split entries. Each one shares DaiKBN, ChuKBN and ShoKBN with a
            // group in bspl and adds ShoKBN_SP, 10 or 20, as a fourth level that splits it in two.
            // For example, PL_SP_収入金額 (MainB 1002, CSGroup 60) and PL_SP_農産物棚卸 (MainB 1008,
            // CSGroup 70) both sit at 売上_経費 10-10. The four 事業所得原価計算 entries form two pairs at
            // 10-10: one pair with MainB 1032 and CSGroup 80, the other with MainB 1037 and
            // CSGroup 90, matching CR_材料費 and CR_材料費棚卸 in bspl.
            BasisProperty.BasisKmkGroupDetail[] plsp = new BasisProperty.BasisKmkGroupDetail[]
            {
                // 収益科目
                new BasisProperty.BasisKmkGroupDetail     // 4-10-10-1
                {
                     // The trailing code gains a fourth part that follows ShoKBN_SP: -1 for 10 and
                     // -2 for 20, as in 4-10-10-1 here and 4-10-10-2 next. No entry in this array
                     // sets SubB.
                     Id = BasisProperty.BasisKamokuGroup.PL_SP_収入金額,
                     DaiKBN = DaiKBNType.売上_経費 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 10 ,
                     MainB = 1002,
                     CSGroup = 60
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 4-10-10-2
                {
                     Id = BasisProperty.BasisKamokuGroup.PL_SP_農産物棚卸,
                     DaiKBN = DaiKBNType.売上_経費 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 20 ,
                     MainB = 1008,
                     CSGroup = 70
                } ,

                // 費用科目
                new BasisProperty.BasisKmkGroupDetail     // 4-20-10-1
                {
                    Id = BasisProperty.BasisKamokuGroup.PL_SP_経費,
                    DaiKBN = DaiKBNType.売上_経費,
                    ChuKBN = 20,
                    ShoKBN = 10,
                    ShoKBN_SP = 10,
                    MainB = 1032,
                    CSGroup = 80
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 4-20-10-2
                {
                    Id = BasisProperty.BasisKamokuGroup.PL_SP_農産外棚卸,
                    DaiKBN = DaiKBNType.売上_経費,
                    ChuKBN = 20,
                    ShoKBN = 10,
                    ShoKBN_SP = 20,
                    MainB = 1037,
                    CSGroup = 90
                } ,
                
                // 製造原価
                new BasisProperty.BasisKmkGroupDetail     // 7-10-10-1
                {
                     Id = BasisProperty.BasisKamokuGroup.ACR_SP_期首材料棚卸,
                     DaiKBN = DaiKBNType.事業所得原価計算 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 10 ,
                     MainB = 1032,
                     CSGroup = 80
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 7-10-10-2
                {
                     Id = BasisProperty.BasisKamokuGroup.ACR_SP_期末材料棚卸,
                     DaiKBN = DaiKBNType.事業所得原価計算 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 20 ,
                     MainB = 1032,
                     CSGroup = 80
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 7-10-10-1
                {
                     Id = BasisProperty.BasisKamokuGroup.ACR_SP_材料費期首材料棚卸,
                     DaiKBN = DaiKBNType.事業所得原価計算 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 10 ,
                     MainB = 1037,
                     CSGroup = 90
                } ,

                new BasisProperty.BasisKmkGroupDetail     // 7-10-10-2
                {
                     Id = BasisProperty.BasisKamokuGroup.ACR_SP_材料費期末材料棚卸,
                     DaiKBN = DaiKBNType.事業所得原価計算 ,
                     ChuKBN = 10 ,
                     ShoKBN = 10 ,
                     ShoKBN_SP = 20 ,
                     MainB = 1037,
                     CSGroup = 90
                } ,
            };
            #endregion

            // bspl is passed first, with KamokuType.BS and KamokuType.PL combined by bitwise OR
            // into one argument. This covers the purely balance-sheet groups as well as the PL_,
            // CR_ and ACR_ groups in the same array.
            this.AddToDefaultKessanshoItemAssignInfo( bspl , KamokuType.BS | KamokuType.PL ) ;
            // plsp is passed second, with KamokuType.PL alone. Its entries reuse classifications
            // already present in bspl and differ from them only through ShoKBN_SP.
            this.AddToDefaultKessanshoItemAssignInfo( plsp , KamokuType.PL );
        }
    }
}
