/*
 * Gives the payer name, address and corporate number fixed text in the constructor instead of
 * reading them from the master. No container is passed to the base. IgnoreMynumber returns false
 * whenever it is read through this type.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models.FixedValueModel
{
    public class HaigushaKojoFixedValueModelCollection : HaigushaKojoModelCollection
    {
        public HaigushaKojoFixedValueModelCollection()
            : base(null)
        {
            this.給与支払者の名称_氏名 = "ああああああああああああああああああああ";
            this.給与の支払者の所在地_住所 =
                    "ああああああああああああああああああああああああああああああああああああああああｱ";
            // Each per-digit property inherited from the base reads one "*" from this string.
            this.法人番号 = "*************";
        }

        /// <summary>
        /// 個人番号を出力しない
        /// </summary>
        public new bool IgnoreMynumber
        {
            // `new` hides the base property, so code holding the base type still runs the base
            // getter.
            get
            {
                return false;
            }
        }
    }
}
