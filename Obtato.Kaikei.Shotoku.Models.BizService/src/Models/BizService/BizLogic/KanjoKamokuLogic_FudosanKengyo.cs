/*
 * Adjusts the property-business account logic so that isMain is false and the item and account
 * adapters come from the dispatcher's Sub accessors. When jigyoshoAdapter reports IsNogyo, the
 * capital group is handled specially in two places. When building group lists, a capital record
 * gets one fixed detail with no allocation check. When classifying an account setting, a match
 * against that detail yields BS_資本. Every other case defers to basisProperty.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.CLIConverter;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoRec;
    using static Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel.BasisProperty;

    public class KanjoKamokuLogic_FudosanKengyo : KanjoKamokuLogic_Fudosan
    {
        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public KanjoKamokuLogic_FudosanKengyo(IInstanceContainer container) :
            base(container)
        {
        }

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// 科目テーブルEntityのAdapter初期設定
        /// </summary>
        /*----------------------------------------------------------------------*/
        protected override void InitializeItemKamokuAdapter()
        {
            // Overrides adapter setup: isMain is cleared, and both the item and account adapters
            // are taken from the dispatcher's Sub accessors.
            isMain = false;
            kessanshoItemAdapter =
                container.Resolve<IBizAdapterDispatcher>().GetKessanshoItemAdapterSub();
            kessanshoKamokuAdapter =
                container.Resolve<IBizAdapterDispatcher>().GetKessanshoKamokuAdapterSub();
        }

        protected override List<BasisKmkGroupDetail> GetKamokuGroupList(PsKessanShoItemRecord kessannRec)
        {
            // Both conditions must hold: a capital record when IsNogyo is false takes the regular
            // basisProperty lookup, like every other group type.
            List<BasisKmkGroupDetail> pagDetails = null;

            // 資本の場合
            if (kessannRec.groupType == BasisProperty_PE.CSGroup資本 && jigyoshoAdapter.IsNogyo)
            {
                // 資本金等の額は農業配賦分はないので配賦チェックなし
                pagDetails = new List<BasisKmkGroupDetail> { BasisProperty_PE.青農兼業時資本 };
            }
            else
            {
                // 通常の場合
                pagDetails = basisProperty.GetKamokuGroup(kessannRec.groupType);
            }

            return pagDetails;
        }

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// 基準階層グループ情報を取得する
        /// </summary>
        /// <param name="kamoku">判定する設定情報</param>
        /// <returns>基準項目属性</returns>
        /*----------------------------------------------------------------------*/
        protected override BasisKamokuGroup GetBasisKamokuGroup(勘定科目設定リスト項目 kamoku)
        {
            // Starts as Nothing, but both branches below overwrite it.
            BasisKamokuGroup ret = BasisKamokuGroup.Nothing;

            // 科目グループが一致する場合
            if (kamoku.決算書項目Id == BasisProperty_PE.青農兼業時資本.MainB &&
                kamoku.科目グループ.daiKBN == BasisProperty_PE.青農兼業時資本.KamokuGroup.daiKBN.CLIToContract() &&
                kamoku.科目グループ.shoKBN == BasisProperty_PE.青農兼業時資本.KamokuGroup.shoKBN &&
                kamoku.科目グループ.tokubetsuKBN == BasisProperty_PE.青農兼業時資本.KamokuGroup.tokubetsuKBN &&
                jigyoshoAdapter.IsNogyo)  // 農業併設時資本対象科目グループの場合
            {
                // Reached only when all of these match: the item Id equals MainB of the fixed
                // capital detail, daiKBN matches after CLIToContract conversion, shoKBN and
                // tokubetsuKBN match, and IsNogyo is true. Any single mismatch falls through to
                // the general lookup.
                ret = BasisKamokuGroup.BS_資本;
            }
            else
            {
                // The group is converted with ContractToCLI before the lookup, the reverse of the
                // conversion used in the comparison above.
                ret = basisProperty.GetBasisKamokuGroup(kamoku.科目グループ.ContractToCLI());
            }

            return ret;
        }
    }
}
