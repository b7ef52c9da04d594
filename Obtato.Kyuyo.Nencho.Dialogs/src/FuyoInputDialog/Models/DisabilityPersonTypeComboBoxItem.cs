/*
 * Pairs a DisabilityPersonType value with its display text and keeps one shared list of the three
 * choices, None, General and Special, in that order. The static constructor builds this list once
 * before the type is first used, and the public setter lets other code replace the whole list
 * afterward.
 */
using System.Collections.Generic;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models
{
    public class DisabilityPersonTypeComboBoxItem
    {
        public DisabilityPersonType Value { get; set; }
        public string Display { get; set; }

        /// <summary>
        /// 障害者のコンボ項目
        /// </summary>
        public static List<DisabilityPersonTypeComboBoxItem> 障害者ComboItems { get; set; }

        static DisabilityPersonTypeComboBoxItem()
        {
            障害者ComboItems = new List<DisabilityPersonTypeComboBoxItem>() { 
                        new DisabilityPersonTypeComboBoxItem(){Value = DisabilityPersonType.None, Display = "対象外"},
                        new DisabilityPersonTypeComboBoxItem(){Value = DisabilityPersonType.General, Display = "一般"},
                        new DisabilityPersonTypeComboBoxItem(){Value = DisabilityPersonType.Special, Display = "特別"}
                    };
        }
    }
}
