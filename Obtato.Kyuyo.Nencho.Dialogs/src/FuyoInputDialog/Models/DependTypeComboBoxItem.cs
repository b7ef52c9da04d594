/*
 * Pairs a DependType value with its display text and keeps two shared, prebuilt lists of such
 * pairs: one holds all five DependType choices, and the other holds only the two elderly
 * categories, Elderly and ElderlyParentEtc. The static constructor fills both lists once, before
 * the type is first used, in the order written below.
 */
using System.Collections.Generic;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models
{
    public class DependTypeComboBoxItem
    {
        public DependType Value { get; set; }
        public string Display { get; set; }

        /// <summary>
        /// 扶養親族の区分のコンボ項目
        /// </summary>
        public static List<DependTypeComboBoxItem> 扶養親族_区分ComboItems { get; set; }
        /// <summary>
        /// 扶養親族の区分の老人老親等コンボ項目
        /// </summary>
        public static List<DependTypeComboBoxItem> 扶養親族_区分老人老親等ComboItems { get; set; }

        static DependTypeComboBoxItem()
        {
            扶養親族_区分ComboItems = new List<DependTypeComboBoxItem>() { 
                        new DependTypeComboBoxItem(){Value = DependType.General, Display = "一般"},
                        new DependTypeComboBoxItem(){Value = DependType.Younger, Display = "年少"},
                        new DependTypeComboBoxItem(){Value = DependType.Specific, Display = "特定"},
                        new DependTypeComboBoxItem(){Value = DependType.Elderly, Display = "老人"},
                        new DependTypeComboBoxItem(){Value = DependType.ElderlyParentEtc, Display = "老親等"}
                    };
            // The restricted list repeats the Value and Display pairs of the full list's last two
            // entries, but as separate instances, so editing an item in one list leaves the other
            // list unchanged.
            扶養親族_区分老人老親等ComboItems = new List<DependTypeComboBoxItem>() { 
                        new DependTypeComboBoxItem(){Value = DependType.Elderly, Display = "老人"},
                        new DependTypeComboBoxItem(){Value = DependType.ElderlyParentEtc, Display = "老親等"}
                    };
        }
    }
}
