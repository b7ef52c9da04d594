using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;
    /// <summary>
    /// 決算書用科目アダプタのインターフェース
    /// </summary>
    public interface IPsKessanShoKamokuAdapter : IDisposable
    {
        /// <summary>
        /// 問合せ
        /// </summary>
        IDictionary<int, PsKessanShoKamokuRecord> Query();

        /// <summary>
        /// 追加
        /// </summary>
        bool Append(PsKessanShoKamokuRecord rec);

        /// <summary>
        /// 修正
        /// </summary>
        bool Modify(PsKessanShoKamokuRecord rec);
    }

}
