/*
 * Fills the inherited BasisProperty tables for one variant when an instance is constructed. The
 * view mask information for the account-definition table is set up first, then the default
 * assignment of account groups to statement items. The assignment table covers balance-sheet
 * groups plus three 収支内訳書 groups. Each entry gives classification codes (DaiKBN, ChuKBN, ShoKBN),
 * a MainB, sometimes a MainW, and a CSGroup, but never a SubB. The public static 青農兼業時資本 describes
 * the same BS_資本 group as the table entry but with ChuKBN 30 instead of 10, and CSGroup資本 equals
 * the CSGroup 50 both of them use.
 */
using System.Security.Cryptography;

namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;

    /// <summary>
    /// 原価計算基本情報の内容
    /// </summary>
    public class BasisProperty_PE : BasisProperty
    {
        /// <summary>
        /// 青農兼業時の資本金科目
        /// </summary>
        public static BasisProperty.BasisKmkGroupDetail 青農兼業時資本 = new BasisProperty.BasisKmkGroupDetail
                                                                            { Id = BasisKamokuGroup.BS_資本, DaiKBN = DaiKBNType.資本, ChuKBN = 30, ShoKBN = 10, MainB = 624, CSGroup = 50 };

        /// <summary>
        /// 資本のCSGroup
        /// </summary>
        public static readonly int CSGroup資本 = 50;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BasisProperty_PE()
        {
            // Both initializers are private and are called only from this constructor, so every
            // instance has its view masks and item assignments in place once construction returns.
            InitKamokuMaskInfo();
            // Runs after the mask setup above, so both inherited tables are populated in a fixed
            // order.
            InitDefaultKessanshoItemAssignInfo();


        }

        /// <summary>
        /// 勘定科目定義テーブルのビューごとのマスク情報を初期化
        /// </summary>
        private void InitKamokuMaskInfo()
        {
            //勘定科目定義テーブルのビューごとのマスク情報のデータを一括追加する
            AddKamokuViewInfo(KamokuViewType.損益計算書ビュー, "損益計算書", KamokuMask.企業全般 | KamokuMask.事業所得 | KamokuMask.法人);
            // Add Tag003
            AddKamokuViewInfo(KamokuViewType.貸借対照表ビュー, "貸借対照表",
                KamokuMask.企業全般 | KamokuMask.農業所得 | KamokuMask.法人 | KamokuMask.農業集計表);
            // End of Add
        }

        /// <summary>
        /// 決算書項目(基本の決算書で使う項目)への紐づけテーブルの初期化
        /// </summary>
        private void InitDefaultKessanshoItemAssignInfo()
        {
            // The codes form a hierarchy: within one DaiKBN, ChuKBN steps by 10 and ShoKBN steps
            // by 10 inside each ChuKBN. For example, the current assets run ShoKBN 10 to 50 under
            // ChuKBN 10. CSGroup rises with table order: 10, 20, 30, 40 and 50 for the balance
            // sheet, then 230, 240 and 250 for the 収支内訳書 groups. The 諸口 entry sets only its
            // classification codes and leaves MainB and CSGroup unset. Only the income and expense
            // groups also carry a MainW.
            BasisKmkGroupDetail[] KessanshoItemAssigns_BasicGroup = new[] {
                #region 【主記録、従記録ともに定義がある科目群】貸借対照表

                    //------------------資産の部--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_現金預金, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 10, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_売上債権, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 20, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_有価証券, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 30, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_棚卸資産, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 40, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_他流動資産, DaiKBN = DaiKBNType.資産, ChuKBN = 10, ShoKBN = 50, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_有形固定資産, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 10, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_無形固定資産, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 20, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_投資等, DaiKBN = DaiKBNType.資産, ChuKBN = 20, ShoKBN = 30, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_繰延資産, DaiKBN = DaiKBNType.資産, ChuKBN = 30, ShoKBN = 10, MainB = 524, CSGroup = 10 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_事業主貸, DaiKBN = DaiKBNType.資産, ChuKBN = 40, ShoKBN = 10, MainB = 525, CSGroup = 20 },

                    //------------------負債・資本の部--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_仕入債務, DaiKBN = DaiKBNType.負債, ChuKBN = 10, ShoKBN = 10, MainB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_他流動負債, DaiKBN = DaiKBNType.負債, ChuKBN = 10, ShoKBN = 20, MainB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_固定負債, DaiKBN = DaiKBNType.負債, ChuKBN = 20, ShoKBN = 10, MainB = 622, CSGroup = 30 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_事業主借, DaiKBN = DaiKBNType.負債, ChuKBN = 30, ShoKBN = 10, MainB = 623, CSGroup = 40 },
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_資本, DaiKBN = DaiKBNType.資本, ChuKBN = 10, ShoKBN = 10, MainB = 624, CSGroup = 50 },
				
				//------------------諸口--------------------
				//Tag057 Add Start 2013.4.16
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.BS_諸口, DaiKBN = DaiKBNType.諸口, ChuKBN = 10, ShoKBN = 10 },
				//Tag057 Add End 2013.4.16

                #endregion

                #region 【主記録、従記録ともに定義がある科目群】収支内訳書

				//------------------収入金額--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.EPL_不動産収益, DaiKBN = DaiKBNType.収支内訳書, ChuKBN = 10, ShoKBN = 10, MainB = 704, MainW = 2104, CSGroup = 230 },

				//------------------必要経費--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.EPL_必要経費, DaiKBN = DaiKBNType.収支内訳書, ChuKBN = 20, ShoKBN = 10, MainB = 719, MainW = 2116, CSGroup = 240 },

				//------------------専従者給与等--------------------
				new BasisKmkGroupDetail { Id = BasisKamokuGroup.EPL_専従給与, DaiKBN = DaiKBNType.収支内訳書, ChuKBN = 30, ShoKBN = 10, MainB = 722, CSGroup = 250 },

                #endregion
            };

            // Every entry in this variant, including the 収支内訳書 groups, is registered under
            // KamokuType.主記録従記録指定; no main-only group is added here.
            AddToDefaultKessanshoItemAssignInfo(KessanshoItemAssigns_BasicGroup, KamokuType.主記録従記録指定);
        }
    }
}
