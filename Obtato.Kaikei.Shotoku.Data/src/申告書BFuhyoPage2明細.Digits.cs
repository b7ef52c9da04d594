/*
 * Gives constant digit counts for each field of a 申告書BFuhyoPage2明細 row, one totalDigits and one
 * fractionDigits getter per field. All of them are virtual so a derived class can override them,
 * and none reads instance state.
 */
namespace Obtato.Kaikei.Shotoku.Data
{
    public partial class 申告書BFuhyoPage2明細
    {
        /// <summary>
        /// The year field allows 2 total digits, fewer than the 12 of the amount fields below,
        /// although its property is also a nullable decimal.
        /// </summary>
        public virtual int 譲渡損失の生じた年分_totalDigits
        {
            get { return 2; }
        }

        public virtual int 前年から繰り越された上場株式等に係る譲渡損失の金額_totalDigits
        {
            get { return 12; }
        }

        public virtual int 株式等に係る譲渡所得等の金額から差し引く部分_totalDigits
        {
            get { return 12; }
        }

        public virtual int 分離課税所得金額から差し引く部分_totalDigits
        {
            get { return 12; }
        }

        public virtual int 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// All five fraction counts in this row are 0.
        /// </summary>
        public virtual int 譲渡損失の生じた年分_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 前年から繰り越された上場株式等に係る譲渡損失の金額_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 株式等に係る譲渡所得等の金額から差し引く部分_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 分離課税所得金額から差し引く部分_fractionDigits
        {
            get { return 0; }
        }

        public virtual int 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_fractionDigits
        {
            get { return 0; }
        }
    }
}
