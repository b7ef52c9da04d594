using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    /// <summary>
    /// What the life insurance deduction board binds: a copy of the 生命保険料情報 that ApplyChanges writes back.
    /// </summary>
    public class SeimeihokenryoKojoViewModel : 生命保険料情報
    {
        /// <summary>
        /// With the certificates omitted, how many rows per kind may be ones not declared in the year-end adjustment.
        /// </summary>
        private const int 未申告明細の上限 = 5;

        private 生命保険料情報 _original;

        public SeimeihokenryoKojoViewModel(生命保険料情報 original)
        {
            this._original = original;
            this.源泉徴収票の入力 = original.源泉徴収票の入力;
            this.源泉徴収票の金額 = original.源泉徴収票の金額;
            this.提出省略 = original.提出省略;
            foreach (var item in original.証明書記載事項)
            {
                this.証明書記載事項.Add(Copy(item));
            }
        }

        private static 生命保険料控除証明書 Copy(生命保険料控除証明書 item)
        {
            return new 生命保険料控除証明書
            {
                年末調整 = item.年末調整,
                区分 = item.区分,
                保険会社の名称 = item.保険会社の名称,
                支払保険料 = item.支払保険料,
            };
        }

        /// <summary>
        /// Checks the entries; a refused entry is thrown as a SeimeihokenryoKojoException.
        /// </summary>
        public void Validate()
        {
            if (this.提出省略)
            {
                // Omitting the certificates is allowed only while each kind has at most five rows
                // not declared through the year-end adjustment.
                var over = this.証明書記載事項
                    .Where(x => !x.IsEmpty() && x.年末調整 == 年末調整等での申告.年末調整等ではない)
                    .GroupBy(x => x.区分)
                    .FirstOrDefault(g => g.Count() > 未申告明細の上限);
                if (over != null)
                {
                    throw new SeimeihokenryoKojoException
                    {
                        Error = SeimeihokenryoKojoError.明細件数超過,
                        生命保険料の区分 = over.Key,
                    };
                }
            }
            // A blank row is allowed; a row with anything in it needs the insurer and the premium.
            foreach (var item in this.証明書記載事項.Where(x => !x.IsEmpty()))
            {
                if (string.IsNullOrEmpty(item.保険会社の名称))
                {
                    throw new SeimeihokenryoKojoException { Error = SeimeihokenryoKojoError.未入力項目あり, InvalidItem = item, InvalidProperty = "保険会社の名称" };
                }
                if (!item.支払保険料.HasValue)
                {
                    throw new SeimeihokenryoKojoException { Error = SeimeihokenryoKojoError.未入力項目あり, InvalidItem = item, InvalidProperty = "支払保険料" };
                }
            }
        }

        /// <summary>
        /// Whether the rows differ from the original data (blank rows do not count).
        /// </summary>
        public bool HasChanges()
        {
            var current = this.証明書記載事項.Where(x => !x.IsEmpty()).ToList();
            var original = this._original.証明書記載事項;
            if (current.Count != original.Count)
            {
                return true;
            }
            for (int i = 0; i < current.Count; i++)
            {
                if (current[i].年末調整 != original[i].年末調整 || current[i].区分 != original[i].区分
                    || current[i].保険会社の名称 != original[i].保険会社の名称 || current[i].支払保険料 != original[i].支払保険料)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the edits back into the original data (blank rows are left out).
        /// </summary>
        public void ApplyChanges()
        {
            this._original.源泉徴収票の入力 = this.源泉徴収票の入力;
            this._original.源泉徴収票の金額 = this.源泉徴収票の金額;
            this._original.提出省略 = this.提出省略;
            this._original.証明書記載事項.Clear();
            foreach (var item in this.証明書記載事項.Where(x => !x.IsEmpty()))
            {
                this._original.証明書記載事項.Add(Copy(item));
            }
        }
    }

    /// <summary>
    /// An entry the life insurance deduction board refuses.
    /// </summary>
    [Serializable]
    class SeimeihokenryoKojoException : ApplicationException
    {
        public SeimeihokenryoKojoError Error { get; set; }
        public 生命保険料の区分 生命保険料の区分 { get; set; }
        public 生命保険料控除証明書 InvalidItem { get; set; }
        public string InvalidProperty { get; set; }
    }
}
