/*
 * Fills the inherited BasisProperty tables for a variant that has three statement views: the
 * profit and loss statement, the balance sheet and the manufacturing-cost calculation. The
 * constructor adds the view masks first, then registers two arrays of account-group assignments.
 * The first array holds groups that accept both main and sub records, and each of its
 * balance-sheet entries carries both a MainB and a SubB. The second array holds special groups
 * that accept only a main record. Each of these reuses the classification codes of an entry in the
 * first array and adds ShoKBN_SP to tell them apart.
 */
using System.Security.Cryptography;

namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;

    /// <summary>   
    /// 原価計算基本情報の内容       
    /// </summary>
    public class BasisProperty_PO : BasisProperty
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BasisProperty_PO()
        {
            // Both initializers are private and called only here, so the view masks and both
            // assignment groups are complete once the constructor returns.
            InitKamokuMaskInfo();
            InitDefaultKessanshoItemAssignInfo();
        }

        /// <summary>
        /// 勘定科目定義テーブルのビューごとのマスク情報を初期化
        /// </summary>
        private void InitKamokuMaskInfo()
        {
            //勘定科目定義テーブルのビューごとのマスク情報のデータを一括追加する
            AddKamokuViewInfo(KamokuViewType.損益計算書ビュー, "損益計算書", KamokuMask.企業全般 | KamokuMask.農業所得 | KamokuMask.法人);
            // The balance-sheet view uses the same four mask flags in this variant.
            AddKamokuViewInfo(KamokuViewType.貸借対照表ビュー, "貸借対照表", KamokuMask.企業全般 | KamokuMask.農業所得 | KamokuMask.法人 | KamokuMask.農業集計表);
            // This third view is the one that includes the 農業経費明細書 mask flag; the other two views
            // leave it out.
            AddKamokuViewInfo(KamokuViewType.製造原価の計算ビュー, "製造原価の計算", KamokuMask.企業全般 | KamokuMask.農業所得 | KamokuMask.法人 | KamokuMask.農業経費明細書);
        }

        /// <summary>
        /// 決算書項目(基本の決算書で使う項目)への紐づけテーブルの初期化
        /// </summary>
        private void InitDefaultKessanshoItemAssignInfo()
        {
            #region 主記録・従記録が指定できる科目群

            // Each balance-sheet entry pairs a MainB with a SubB. For example, BS_現金預金 has MainB
            // 124 and SubB 524, and the other pairs are 125/525, 222/622, 223/623 and 224/624.
            // Several entries, namely PL_売上原価, PL_差引損益計算, CR_材料費, CR_仕掛品 and 諸口, set only
            // classification codes with no MainB or CSGroup. The special groups in the next array
            // supply numbers under the same codes for three of them.
            BasisKmkGroupDetail[] KessanshoItemAssigns_BasicGroup = new[]{
				#region 貸借対照表
                //=============================================
                //貸借対照表
                //=============================================
				
                    //------------------資産の部--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_現金預金, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 10, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_売上債権, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 20, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_有価証券, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 30, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_棚卸資産, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 40, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_他流動資産, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 50, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_有形固定資産, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 10, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_無形固定資産, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 20, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_投資等, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 30, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_繰延資産, DaiKBN = DaiKBNType.資産, ChuKBN = 30, ShoKBN = 10, MainB = 124, SubB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_事業主貸, DaiKBN = DaiKBNType.資産, ChuKBN = 40, ShoKBN = 10, MainB = 125, SubB = 525, CSGroup = 20 },

                    //------------------負債・資本の部--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_仕入債務, DaiKBN = DaiKBNType.負債, ChuKBN = 10, ShoKBN = 10, MainB = 222, SubB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_他流動負債, DaiKBN = DaiKBNType.負債, ChuKBN = 10, ShoKBN = 20, MainB = 222, SubB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_固定負債, DaiKBN = DaiKBNType.負債, ChuKBN = 20, ShoKBN = 10, MainB = 222, SubB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_事業主借, DaiKBN = DaiKBNType.負債, ChuKBN = 30, ShoKBN = 10, MainB = 223, SubB = 623, CSGroup = 40 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_資本, DaiKBN = DaiKBNType.資本, ChuKBN = 10, ShoKBN = 10, MainB = 224, SubB = 624, CSGroup = 50 },
				
				//------------------諸口--------------------
				//Tag057 Add Start 2013.4.16
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_諸口, DaiKBN = DaiKBNType.諸口, ChuKBN = 10, ShoKBN = 10 },
				//Tag057 Add End 2013.4.16
				#endregion
				
				#region 損益計算書
                //=============================================
                //損益計算書
                //=============================================

				//<原価科目>
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_収入金額, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 10, MainB = 301, MainW = 2004, CSGroup = 60 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_売上原価, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 20 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_経費, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 30, MainB = 332, MainW = 2035, CSGroup = 90 },
				//<損金の部>
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_繰戻額等, DaiKBN = DaiKBNType.損金算入額, ChuKBN = 10, ShoKBN = 10, MainB = 340, CSGroup = 100 },
				//<益金の部>
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_繰入額等, DaiKBN = DaiKBNType.損金算入額, ChuKBN = 20, ShoKBN = 20, MainB = 346, CSGroup = 110 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_差引損益計算, DaiKBN = DaiKBNType.損益振替, ChuKBN = 10, ShoKBN = 10 },
				#endregion
				
				#region 製造原価の計算
                //=============================================
                //製造原価の計算
                //=============================================
				//<原価科目>
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_材料費, DaiKBN = DaiKBNType.製造原価, ChuKBN = 10, ShoKBN = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_労務費, DaiKBN = DaiKBNType.製造原価, ChuKBN = 10, ShoKBN = 20, MainB = 407, CSGroup = 140 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_製造経費, DaiKBN = DaiKBNType.製造原価, ChuKBN = 10, ShoKBN = 30, MainB = 421, CSGroup = 150 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_仕掛品, DaiKBN = DaiKBNType.製造原価, ChuKBN = 20, ShoKBN = 10 },

				#endregion
			};

            #endregion


            #region 主記録のみが指定できる科目群

            // Each special entry shares DaiKBN, ChuKBN and ShoKBN with an entry above and is told
            // apart by ShoKBN_SP. For example, the three inventory and purchase groups all use
            // 損益計算書/10/20, the codes of PL_売上原価, with ShoKBN_SP 10, 20 and 30. Their CSGroups 70,
            // 75 and 80 fall between PL_収入金額 (60) and PL_経費 (90). In the same way, the
            // raw-material groups (120, 130) sit before CR_労務費 (140), and the work-in-process
            // groups (160, 170) follow CR_製造経費 (150).
            BasisKmkGroupDetail[] KessanshoItemAssigns_OnlyMainBGroup = new[]{
                  new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_SP_期首商製品棚卸, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 20, ShoKBN_SP = 10, MainB = 303, MainW = 2007, CSGroup = 70 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_SP_当期商品仕入, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 20, ShoKBN_SP = 20, MainB = 304, MainW = 2008, CSGroup = 75 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.PL_SP_期末商製品棚卸, DaiKBN = DaiKBNType.損益計算書, ChuKBN = 10, ShoKBN = 20, ShoKBN_SP = 30, MainB = 306, MainW = 2010, CSGroup = 80 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_SP_期首原材料棚卸, DaiKBN = DaiKBNType.製造原価, ChuKBN = 10, ShoKBN = 10, ShoKBN_SP = 10, MainB = 402, CSGroup = 120 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_SP_期末原材料棚卸, DaiKBN = DaiKBNType.製造原価, ChuKBN = 10, ShoKBN = 10, ShoKBN_SP = 20, MainB = 405, CSGroup = 130 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_SP_期首仕掛品棚卸, DaiKBN = DaiKBNType.製造原価, ChuKBN = 20, ShoKBN = 10, ShoKBN_SP = 10, MainB = 425, CSGroup = 160 }
				, new BasisKmkGroupDetail { Id = BasisKamokuGroup.CR_SP_期末仕掛品棚卸, DaiKBN = DaiKBNType.製造原価, ChuKBN = 20, ShoKBN = 10, ShoKBN_SP = 20, MainB = 427, CSGroup = 170 }
			};


            #endregion

            // The groups that accept both main and sub records are registered first, under
            // KamokuType.主記録従記録指定.
            AddToDefaultKessanshoItemAssignInfo(KessanshoItemAssigns_BasicGroup, KamokuType.主記録従記録指定);
            // The special groups are registered second, under KamokuType.主記録のみ指定. The KamokuType
            // passed with each array marks which kind of record assignment its groups allow.
            AddToDefaultKessanshoItemAssignInfo(KessanshoItemAssigns_OnlyMainBGroup, KamokuType.主記録のみ指定);
        }
    }
}
