/*
 * Specializes the account-item logic by overriding the setup of its basis property and item table.
 * It installs BasisProperty_PE and picks one of two property-business item tables from the
 * business's filing kind. Everything else, including when SetupBasisProperty runs, comes from the
 * base class.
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
    public class KanjoKamokuLogic_Fudosan : KanjoKamokuLogic
    {
        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public KanjoKamokuLogic_Fudosan(IInstanceContainer container) :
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
            basisProperty = new BasisProperty_PE();

            // Only 青色申告 selects the 青色 table; any other filing kind gets the 白色 one.
            // jigyoshoAdapter is read here, so it has to be available before this override runs.
            勘定項目テーブル = jigyoshoAdapter.ShinkokuKind !=
                BizAdapter.CommonDef.ShinkokuKind.青色申告 ?
                (勘定項目テーブル)new 勘定項目テーブル_白色不動産用() :
                (勘定項目テーブル)new 勘定項目テーブル_青色不動産用();
        }
        #endregion

    }
}
