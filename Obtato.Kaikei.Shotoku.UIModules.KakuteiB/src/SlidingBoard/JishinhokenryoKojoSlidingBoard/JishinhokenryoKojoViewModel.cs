using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
    /// <summary>
    /// What the earthquake insurance deduction board binds: a copy of the 地震保険料情報 that ApplyChanges writes back.
    /// </summary>
    public class JishinhokenryoKojoViewModel : 地震保険料情報
    {
        private 地震保険料情報 _original;

        public JishinhokenryoKojoViewModel(地震保険料情報 original)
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

        private static 地震保険料控除証明書_V12 Copy(地震保険料控除証明書 item)
        {
            var copy = new 地震保険料控除証明書_V12
            {
                年末調整 = item.年末調整,
                保険会社の名称 = item.保険会社の名称,
                地震保険料 = item.地震保険料,
                旧長期損害保険料 = item.旧長期損害保険料,
            };
            var v12 = item as 地震保険料控除証明書_V12;
            if (v12 != null)
            {
                copy.地震保険料控除額計算の採用側 = v12.地震保険料控除額計算の採用側;
            }
            return copy;
        }

        /// <summary>
        /// Checks the entries: a row that is not blank needs the insurer and an earthquake or old long-term premium.
        /// </summary>
        public void Validate()
        {
            foreach (地震保険料控除証明書_V12 item in this.証明書記載事項.OfType<地震保険料控除証明書_V12>().Where(x => !x.IsEmpty()))
            {
                if (string.IsNullOrEmpty(item.保険会社の名称))
                {
                    throw new JishinhokenryoKojoException { Error = JishinhokenryoKojoError.未入力項目あり, InvalidItem = item, InvalidProperty = "保険会社の名称" };
                }
                if (!item.地震保険料.HasValue && !item.旧長期損害保険料.HasValue)
                {
                    throw new JishinhokenryoKojoException { Error = JishinhokenryoKojoError.未入力項目あり, InvalidItem = item, InvalidProperty = "地震保険料" };
                }
            }
        }

        /// <summary>
        /// Whether the rows differ from the original data (blank rows do not count).
        /// </summary>
        public bool HasChanges()
        {
            var current = this.証明書記載事項.OfType<地震保険料控除証明書_V12>().Where(x => !x.IsEmpty()).ToList();
            var original = this._original.証明書記載事項;
            if (current.Count != original.Count)
            {
                return true;
            }
            for (int i = 0; i < current.Count; i++)
            {
                if (current[i].年末調整 != original[i].年末調整 || current[i].保険会社の名称 != original[i].保険会社の名称
                    || current[i].地震保険料 != original[i].地震保険料 || current[i].旧長期損害保険料 != original[i].旧長期損害保険料)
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
            foreach (var item in this.証明書記載事項.OfType<地震保険料控除証明書_V12>().Where(x => !x.IsEmpty()))
            {
                this._original.証明書記載事項.Add(Copy(item));
            }
        }
    }

    /// <summary>
    /// An entry the earthquake insurance deduction board refuses.
    /// </summary>
    [Serializable]
    class JishinhokenryoKojoException : ApplicationException
    {
        public JishinhokenryoKojoError Error { get; set; }
        public 地震保険料控除証明書 InvalidItem { get; set; }
        public string InvalidProperty { get; set; }
    }
}
