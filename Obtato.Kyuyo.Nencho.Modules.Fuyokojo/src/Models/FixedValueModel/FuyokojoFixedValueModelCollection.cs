/*
 * Variant of FuyokojoModelCollection that is built with a null container. Its constructor sets
 * fixed filler text for the payer name, 法人番号 and payer address. Its own IgnoreMynumber returns
 * false without touching the container.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Common.Extensions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.FixedValueModel
{
    /// <summary>
    /// 各項目にダミー値を入れたViewModelを作成する
    /// </summary>
    public class FuyokojoFixedValueModelCollection : FuyokojoModelCollection
    {
        public FuyokojoFixedValueModelCollection() : base(null)
        {
            string dummyText1 = "ああああああああああああああああああああ";
            // Stored in 法人番号, which the base class's 法人番号_1 to 法人番号_13 read one character at a
            // time.
            string dummyText2 = "*************";
            string dummyText3 = "ああああああああああああああああああああああああああああああああああああああああｱ";

            this.給与の支払者の名称 = dummyText1;
            this.法人番号 = dummyText2;
            this.給与の支払者の所在地 = dummyText3;
        }

        /// <summary>
        /// マイナンバー印字フラグ
        /// </summary>
        public bool IgnoreMynumber
        {
            // Always false, so the 個人番号 stays printable; the container is never used here.
            get
            {
                return false;
            }
        }
    }
}
