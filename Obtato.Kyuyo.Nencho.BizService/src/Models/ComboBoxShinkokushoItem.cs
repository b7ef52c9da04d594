/*
 * Supplies fixed value-and-label lists for three insurance premium category pickers, pairing
 * data-contract enum values with the labels shown to the user. Each class builds its two lists
 * once, in its static constructor, which runs before any static member is first read. The first
 * list holds only the real choices. The "2" list adds a leading None entry for a picker that may
 * be left unset. The lists are public and settable, so any caller can replace or mutate the shared
 * instances for every later reader.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// One picker entry for the general life insurance premium category: Value is what gets stored,
    /// Display is what the combo box shows.
    /// </summary>
    public class ComboBox一般生命保険料区分Item
    {
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 Value { set; get; }
        public string Display { set; get; }

        /// <summary>
        /// Two choices only, Old then New, with no entry for None.
        /// </summary>
        public static List<ComboBox一般生命保険料区分Item> 一般生命保険料区分ComboItems { set; get; }
        /// <summary>
        /// The same two choices behind a None entry, for a field that may stay unset; index 0 here
        /// is None, while index 0 in the first list is Old.
        /// </summary>
        public static List<ComboBox一般生命保険料区分Item> 一般生命保険料区分ComboItems2 { set; get; }
        /// <summary>
        /// Runs once per AppDomain before first use of a static member, so both lists already exist
        /// when a view binds to them.
        /// </summary>
        static ComboBox一般生命保険料区分Item()
        {
            一般生命保険料区分ComboItems = new List<ComboBox一般生命保険料区分Item>()
            {
                new ComboBox一般生命保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old, Display = "旧"},
                new ComboBox一般生命保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New, Display = "新"}
            };

            一般生命保険料区分ComboItems2 = new List<ComboBox一般生命保険料区分Item>()
            {
                new ComboBox一般生命保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.None, Display = ""},
                new ComboBox一般生命保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old, Display = "旧"},
                new ComboBox一般生命保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New, Display = "新"}
            };
        }

    }

    /// <summary>
    /// Same shape as the general life insurance entry, but for the personal pension insurance
    /// premium category enum.
    /// </summary>
    public class ComboBox個人年金保険料区分Item
    {
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 Value { set; get; }
        public string Display { set; get; }

        public static List<ComboBox個人年金保険料区分Item> 個人年金保険料区分ComboItems { set; get; }
        /// <summary>
        /// Like the first list, but with None at index 0, so every index is shifted by one against
        /// 個人年金保険料区分ComboItems.
        /// </summary>
        public static List<ComboBox個人年金保険料区分Item> 個人年金保険料区分ComboItems2 { set; get; }
        static ComboBox個人年金保険料区分Item()
        {
            個人年金保険料区分ComboItems = new List<ComboBox個人年金保険料区分Item>()
            {
                new ComboBox個人年金保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old, Display = "旧"},
                new ComboBox個人年金保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New, Display = "新"}
            };

            個人年金保険料区分ComboItems2 = new List<ComboBox個人年金保険料区分Item>()
            {
                new ComboBox個人年金保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.None, Display = ""},
                new ComboBox個人年金保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old, Display = "旧"},
                new ComboBox個人年金保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New, Display = "新"}
            };
        }

    }

    /// <summary>
    /// Entry for the earthquake premium picker, typed on the LongTermAccidentInsuranceType enum.
    /// </summary>
    public class ComboBox地震保険料区分Item
    {
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType Value { set; get; }
        public string Display { set; get; }

        public static List<ComboBox地震保険料区分Item> 地震保険料区分ComboItems { set; get; }
        public static List<ComboBox地震保険料区分Item> 地震保険料区分ComboItems2 { set; get; }
        static ComboBox地震保険料区分Item()
        {
            // Unlike the other two classes, this list puts New ("地震") before Old ("旧長期"), so code
            // that picks an entry by position must not assume Old comes first.
            地震保険料区分ComboItems = new List<ComboBox地震保険料区分Item>()
            {
                new ComboBox地震保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New, Display = "地震"},
                new ComboBox地震保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old, Display = "旧長期"}
            };

            // Order is None, New, Old; Value, not position, should be used to match a stored
            // setting.
            地震保険料区分ComboItems2 = new List<ComboBox地震保険料区分Item>()
            {
                new ComboBox地震保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None, Display=""},
                new ComboBox地震保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New, Display = "地震"},
                new ComboBox地震保険料区分Item(){Value = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old, Display = "旧長期"}
            };
        }

    }
}
