/*
 * Supplies the fixed choices for the submission type combo box. The static constructor fills the
 * shared list once, before the type is first used, with two entries valued 1 and 2; the list has a
 * public setter, so other code can replace it.
 */
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    public class SubmissionTypeComboBoxItem
    {
        /// <summary>
        /// 提出区分のコンボボックス用の出力結果や表示コンテンツ
        /// </summary>
        public static List<SubmissionTypeComboBoxItem> 提出区分ComboItems { get; set; }
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// 表示に使用する
        /// </summary>
        public string Display { get; set; }

        static SubmissionTypeComboBoxItem()
        {
            提出区分ComboItems = new List<SubmissionTypeComboBoxItem>()
            {
                new SubmissionTypeComboBoxItem() { Value = 1, Display = "追加" },
                new SubmissionTypeComboBoxItem() { Value = 2, Display = "訂正" }                
            };
        }

    }
}
