/*
 * Offsets two amounts, x and y, against each other and exposes the adjusted pair as Xdash and
 * Ydash, their sum as Z and whether an offset happened as Is通算. When one amount is positive and
 * the other negative, the whole sum moves to one side and the other becomes 0. Otherwise both pass
 * through unchanged. The constructor does all the work, and every property has a private setter,
 * so the results are fixed once the object is built.
 */
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// KKOU-2513の対応として　通算対象の計算を共通化いたします
    /// </summary>
    public class Shinkoku4TuusanCommon
    {
        public decimal? Xdash { get; private set; }

        public decimal? Ydash { get; private set; }

        public decimal? Z { get; private set; }

        public bool Is通算 { get; private set; }

        public Shinkoku4TuusanCommon(decimal? x, decimal? y)
        {
            decimal?z = DecimalExtensions.SumOrNull(new decimal?[] { x, y });
            // Z becomes 0 rather than null whenever the sum comes back null.
            this.Z = z.GetValueOrDefault();

            //nullは0として扱う
            decimal xd = x.GetValueOrDefault();
            decimal yd = y.GetValueOrDefault();

            // A zero counts as either sign, so a pair such as (0, -5) or (0, 0) takes this branch.
            // A null input that reads as 0 here is kept as null in Xdash or Ydash.
            if ((xd >= 0 && yd >= 0)
                || (xd <= 0 && yd <= 0))
            {
                //通算が発生しない場合
                this.Xdash = x;
                this.Ydash = y;
                this.Is通算 = false;
                return;
            }

            //どちらかがマイナス
            this.Is通算 = true;

            // Example: x=100 and y=-30 give z=70, so the else branch sets Xdash=70 and Ydash=0.
            // With y=-130, z=-30, so Xdash=0 and Ydash=-30.
            if (xd > 0)
            {
                if (z < 0)
                {
                    //Xが黒字、Yが赤字で赤字
                    this.Xdash = 0;
                    this.Ydash = z;
                    return;
                }
                else
                {
                    //Xが黒字、Yが赤字で黒字
                    this.Xdash = z;
                    this.Ydash = 0;
                    return;
                }
            }

            // Here x is negative and y is positive. A sum of exactly 0 goes to the else branch,
            // which sets both values to 0.
            if (z < 0)
            {
                //Xが赤字、Yが黒字で赤字
                this.Xdash = z;
                this.Ydash = 0;
                return;
            }
            else
            {
                //Xが赤字、Yが黒字で黒字
                this.Xdash = 0;
                this.Ydash = z;
                return;
            }
        }
    }

}
