/*
 * Specializes the account-item logic for the agricultural case. It installs BasisProperty_PA and
 * chooses between the 白色 and 青色 agricultural item tables according to the business's filing kind;
 * the rest of the behaviour is inherited.
 */
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /*----------------------------------------------------------------------------*/
    /// <summary>
    /// 勘定科目 ビジネスロジック
    /// </summary>
    /*----------------------------------------------------------------------------*/
    public class KanjoKamokuLogic_Nogyo : KanjoKamokuLogic
    {
        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public KanjoKamokuLogic_Nogyo(IInstanceContainer container) :
            base(container)
        {
        }

        #region Protected Method

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// 基準項目インスタンスを取得する
        /// </summary>
        /*----------------------------------------------------------------------*/
        protected override void SetupBasisProperty()
        {
            basisProperty = new BasisProperty_PA();

            // Only 青色申告 selects the 青色 table, and every other filing kind gets 白色. The cast on the
            // second branch lets both branches convert to 勘定項目テーブル.
            勘定項目テーブル = jigyoshoAdapter.ShinkokuKind != BizAdapter.CommonDef.ShinkokuKind.青色申告 ?
                new 勘定項目テーブル_白色農業用() : (勘定項目テーブル)(new 勘定項目テーブル_青色農業用());
        }

        #endregion

    }
}
