/*
 * Returns fixed digit counts for this page's fields through virtual getters, a totalDigits and a
 * fractionDigits value per amount field, so a derived class can override any of them. CreateMeisai
 * passes the 明細 collection and the 明細_totalDigits count to 申告書B.CreateList.
 */
namespace Obtato.Kaikei.Shotoku.Data
{
    public partial class 申告書BFuhyoPage2
    {
        /// <summary>
        /// 明細 has only a totalDigits value and no fraction counterpart, and CreateMeisai passes it
        /// as the count argument.
        /// </summary>
        public virtual int 明細_totalDigits
        {
            get { return 3; }
        }

        public virtual int 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_totalDigits
        {
            get { return 13; }
        }

        public virtual int 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_totalDigits
        {
            get { return 13; }
        }

        public virtual int 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_totalDigits
        {
            get { return 12; }
        }

        public virtual int 本年分の分離課税配当所得金額_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// Each fraction count on this page is 0, against totals of 12 or 13.
        /// </summary>
        public virtual int 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 本年分の分離課税配当所得金額_fractionDigits
        {
            get { return 0; }
        }

        /// <summary>
        /// Overriding 明細_totalDigits changes the value this passes to CreateList.
        /// </summary>
        public void CreateMeisai()
        {
            Data.申告書B.CreateList(this.明細, 明細_totalDigits);
        }
    }
}
