using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /*----------------------------------------------------------------------------*/
    /// <summary>
    /// 勘定科目 ビジネスロジック
    /// </summary>
    /*----------------------------------------------------------------------------*/
    public class KanjoKamokuLogic_Ippan : KanjoKamokuLogic
    {
        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public KanjoKamokuLogic_Ippan(IInstanceContainer container) :
            base(container)
        {
        }
    }
}
