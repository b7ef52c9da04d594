using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
    /// <summary>
    /// One printed page of the medical expense statement: the statement's heading, and only this page's rows.
    /// </summary>
    public class IryouhiPageData
    {
        public IryouhiPageData(申告書BIryouhi_V7_0 iryouhi)
        {
            this.Iryouhi = iryouhi;
            this.明細 = new List<申告書BIryouhi明細_V7_0>();
            // A page starts with the statement's own totals; a continuation page replaces them
            // with the sums of its rows.
            this.A_合計_支払った医療費 = iryouhi.A_合計_支払った医療費;
            this.B_合計_左のうち生命保険や社会保険で補てんされる金額 = iryouhi.B_合計_左のうち生命保険や社会保険で補てんされる金額;
        }

        /// <summary>
        /// The statement (address, name, year and the deduction worked out).
        /// </summary>
        public 申告書BIryouhi_V7_0 Iryouhi { get; private set; }

        /// <summary>
        /// The rows of this page.
        /// </summary>
        public List<申告書BIryouhi明細_V7_0> 明細 { get; private set; }

        public decimal? A_合計_支払った医療費 { get; set; }

        public decimal? B_合計_左のうち生命保険や社会保険で補てんされる金額 { get; set; }

        /// <summary>
        /// Pads the rows with blank ones up to rows.
        /// </summary>
        public void Fillup明細(int rows)
        {
            while (this.明細.Count < rows)
            {
                this.明細.Add(new 申告書BIryouhi明細_V7_0());
            }
        }
    }
}
