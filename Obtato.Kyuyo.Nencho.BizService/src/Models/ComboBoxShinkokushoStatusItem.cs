/*
 * Holds the value-and-label list for the year-end adjustment declaration progress picker. A static
 * constructor fills it once with four ShinkokushoStatus entries, and the list order is the order
 * the combo box shows.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class ComboBoxShinkokushoStatusItem
    {
        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus Value { set; get; }
        public string Display { set; get; }

        /// <summary>
        /// Shared static list; because it is settable, replacing it changes what every binding
        /// sees.
        /// </summary>
        public static List<ComboBoxShinkokushoStatusItem> 進捗状況ComboItems { set; get; }
        static ComboBoxShinkokushoStatusItem()
        {
            // Shows 未処理 with the label "未済", while the other three statuses use their own enum
            // name as the label.
            進捗状況ComboItems = new List<ComboBoxShinkokushoStatusItem>()
            {
                new ComboBoxShinkokushoStatusItem(){Value = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理, Display ="未済"},
                new ComboBoxShinkokushoStatusItem(){Value = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了, Display = "完了"},
                new ComboBoxShinkokushoStatusItem(){Value = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中, Display = "途中"},
                new ComboBoxShinkokushoStatusItem(){Value = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要, Display = "不要"}
            };
        }

    }


}
