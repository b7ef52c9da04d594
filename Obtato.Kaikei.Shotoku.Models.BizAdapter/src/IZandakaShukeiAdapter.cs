using System;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
    /// <summary>
    /// 残高集計アダプター
    /// </summary>
    public interface IZandakaShukeiAdapter : IDisposable {

        /// <summary>
        /// 残高を集計します
        /// </summary>
        bool SumUp();

        /// <summary>
        /// 月別科目残高を返します ○月初残高、○月15日残高のような16日別の残高にかんしては おやめください。
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="kanjoId">勘定科目ID</param>
        /// <param name="side">貸借区分</param>
        double GetBalanceBF(int month, int kanjoId, CommonDef.DC_Side side);

        /// <summary>
        /// 月別科目残高を返します
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="kanjoId">勘定科目ID</param>
        /// <param name="side">貸借区分</param>
        double GetBalanceCF(int month, int kanjoId, CommonDef.DC_Side side);

        /// <summary>
        /// 期間合計を返します
        /// </summary>
        /// <param name="from">開始月</param>
        /// <param name="to">終了月</param>
        /// <param name="kanjoId">勘定科目ID</param>
        /// <param name="side">貸借区分</param>
        double GetTermTotal(int from, int to, int kanjoId, CommonDef.DC_Side side);

        /// <summary>
        /// 期首残高を返します
        /// </summary>
        /// <param name="kanjoId">勘定科目ID</param>
        /// <param name="side">貸借区分</param>
        double GetBeginBalance(int kanjoId, CommonDef.DC_Side side);

        /// <summary>
        /// 年度内勘定科目残高を返します
        /// </summary>
        /// <param name="kanjoId">勘定科目ID</param>
        /// <param name="side">貸借区分</param>
        double GetYearBalance(int kanjoId, CommonDef.DC_Side side);

    }
}
