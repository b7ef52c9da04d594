/*
 * Wraps one DependantInfoData record for editing: each property reads from and writes through to
 * that record and raises a change notification. Setting Birthday reruns an age-based
 * classification that may overwrite DependType and flips the paired flags Is老人老親等 and IsNot老人老親等.
 * A fixed list of five non-resident categories is built in the constructor and can be relabelled
 * later in short or long form. NonResidentKubun only stores a value that matches the currently
 * selected index of that list.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using System;
using System.Collections.ObjectModel;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models
{
    public class DependantModel : ShinkokushoModelBase
    {
        /// <summary>
        /// Dependant must be assigned before the classification runs, because Birthday and
        /// DependType read through it; a null dependant would throw at that point. The list is then
        /// built with the short labels.
        /// </summary>
        public DependantModel(DependantInfoData dependant, IEventAggregator eventAggregator, EmployeeModel employModel, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            Dependant = dependant;
            Change扶養親族_区分選択項目();
            // A fresh Guid per instance, so two models wrapping the same record still have
            // different identifiers; it has no setter and cannot change later.
            IdentifierField = Guid.NewGuid();

            this.IsNonResidentKubunComboBoxItemsFocused = false;
            this.SetupNonResidentKubunComboBoxItems(false);
        }

        private Guid IdentifierField;
        public Guid Identifier
        {
            get
            {
                return IdentifierField;
            }
        }

        private DependantInfoData dependant;
        public DependantInfoData Dependant
        {
            get
            {
                return dependant;
            }
            set
            {
                dependant = value;
            }
        }

        public DateTime? Birthday
        {
            get
            {
                DateTime birthday = Dependant.Birthday;
                // The base class's null-date sentinel surfaces here as null, so callers see "no
                // birthday" rather than a placeholder date.
                return IsNullDate(birthday) ? (DateTime?)null : birthday;
            }
            set
            {
                // Both null and the sentinel date are stored as NullDate, so the record never
                // holds a null birthday.
                if (value == null || IsNullDate((DateTime)value))
                {
                    Dependant.Birthday = NullDate;
                }
                else
                {
                    Dependant.Birthday = (DateTime)value;
                }
                NotifyPropertyChanged("Birthday");
                // This runs after the Birthday notification. It may overwrite DependType; for
                // example, entering a birthday that makes the dependant 20 sets Specific and
                // raises that property's own notification.
                Change扶養親族_区分選択項目();
            }
        }

        public DependType DependType
        {
            get
            {
                return Dependant.DependType;
            }
            set
            {
                Dependant.DependType = value;
                NotifyPropertyChanged("DependType");
            }
        }

        public DisabilityPersonType DisabilityType
        {
            get
            {
                return Dependant.DisabilityType;
            }
            set
            {
                Dependant.DisabilityType = value;
                NotifyPropertyChanged("DisabilityType");
            }
        }

        public bool IsLivingTogether
        {
            get
            {
                return Dependant.IsLivingTogether;
            }
            set
            {
                Dependant.IsLivingTogether = value;
                NotifyPropertyChanged("IsLivingTogether");
            }
        }

        public bool IsNonResident
        {
            get
            {
                return Dependant.IsNonResident;
            }
            set
            {
                Dependant.IsNonResident = value;
                NotifyPropertyChanged("IsNonResident");
            }
        }

        public short NonResidentKubun
        {
            get
            {
                return Dependant.NonResidentKubun;
            }
            set
            {
                // The value is stored only if it differs from the current one and equals
                // SelectedNonResidentKubunComboBoxIndex; otherwise it is silently dropped. For
                // example, with index 2 selected, setting 3 is ignored and setting 2 is stored, so
                // the index must be updated first. Index and value agree because list entries 0 to
                // 4 carry values 0 to 4.
                if (Dependant.NonResidentKubun != value)
                {
                    if (SelectedNonResidentKubunComboBoxIndex != value)
                    {
                        return;
                    }
                    Dependant.NonResidentKubun = value;
                    NotifyPropertyChanged("NonResidentKubun");
                }
            }
        }

        private ObservableCollection<NonResidentKubunComboBoxItem> nonResidentKubunComboBoxItems;
        public ObservableCollection<NonResidentKubunComboBoxItem> NonResidentKubunComboBoxItems
        {
            get
            {
                return nonResidentKubunComboBoxItems;
            }
            set
            {
                nonResidentKubunComboBoxItems = value; NotifyPropertyChanged("NonResidentKubunComboBoxItems");
            }
        }

        private int selectedNonResidentKubunComboBoxIndex;
        public int SelectedNonResidentKubunComboBoxIndex
        {
            get { return selectedNonResidentKubunComboBoxIndex; }
            set
            {
                // The notification is raised only on a real change, which keeps repeated
                // assignments of the same index quiet.
                if (selectedNonResidentKubunComboBoxIndex != value)
                {
                    selectedNonResidentKubunComboBoxIndex = value;
                    NotifyPropertyChanged("SelectedNonResidentKubunComboBoxIndex");
                }
            }
        }

        /// <summary>
        /// This is a plain flag with no notification, and setting it does not rebuild the list. The
        /// constructor sets it to false.
        /// </summary>
        public bool IsNonResidentKubunComboBoxItemsFocused
        {
            get;
            set;
        }

        public bool IncomeAmountAdjustment
        {
            get
            {
                return Dependant.IncomeAmountAdjustment;
            }
            set
            {
                Dependant.IncomeAmountAdjustment = value; NotifyPropertyChanged("IncomeAmountAdjustment");
            }
        }

        public string Name
        {
            get
            {
                return Dependant.Name;
            }
            set
            {
                Dependant.Name = value; NotifyPropertyChanged("Name");
            }
        }

        public string Kana
        {
            get
            {
                return Dependant.Kana;
            }
            set
            {
                Dependant.Kana = value; NotifyPropertyChanged("Kana");
            }
        }

        public string Relationship
        {
            get
            {
                return Dependant.Relationship;
            }
            set
            {
                Dependant.Relationship = value; NotifyPropertyChanged("Relationship");
            }
        }
        /// <summary>
        /// This and IsNot老人老親等 are always set together by the classification and are opposite after
        /// it runs. Both setters notify even when the value is unchanged.
        /// </summary>
        private bool is老人老親等;
        public bool Is老人老親等
        {
            get
            {
                return is老人老親等;
            }
            set
            {
                is老人老親等 = value;
                NotifyPropertyChanged("Is老人老親等");
            }
        }
        private bool isNot老人老親等;
        public bool IsNot老人老親等
        {
            get
            {
                return isNot老人老親等;
            }
            set
            {
                isNot老人老親等 = value;
                NotifyPropertyChanged("IsNot老人老親等");
            }
        }
        public long 年調年度
        {
            get
            {
                return this.CommonMasterModel.NenchoYear;
            }
        }
        /// <summary>
        /// The flags are reset to false and true first, so with no birthday or a negative age the
        /// method returns with those defaults and dependType untouched. Otherwise the age comes
        /// from AgeCalculator using the year-end adjustment year. Under 16 the result is Younger,
        /// 16 to 18 General, 19 to 22 Specific, and 23 to 69 General; these bands overwrite any
        /// earlier choice, so an Elderly dependant whose birthday is corrected to age 40 becomes
        /// General. At 70 or over, only the flags change unless the current type must be replaced.
        /// </summary>
        public static void Change扶養親族_区分選択項目(CommonMasterModel commonMaster, DateTime? birthDay, ref DependType dependType, ref bool isOld, ref bool isNotOld)
        {
            isOld = false;
            isNotOld = true;
            if (!birthDay.HasValue)
            {
                return;
            }
            AgeCalculator ageCal = new AgeCalculator() { NenchoYear = commonMaster.NenchoYear };
            int age = ageCal.CalcAge(birthDay.Value);
            if (age < 0)
            {
                return;
            }
            // 0 以上 16 未満の場合は、年少セット
            if (0 <= age && age < 16)
            {
                dependType = DependType.Younger;

            }
            // 16 以上 19 未満の場合は、一般セット
            else if (16 <= age && age < 19)
            {
                dependType = DependType.General;
            }
            // 19 以上 23 未満の場合は、特定セット
            else if (19 <= age && age < 23)
            {
                dependType = DependType.Specific;
            }
            // 23 以上 70 未満の場合は、一般セット
            else if (23 <= age && age < 70)
            {
                dependType = DependType.General;
            }
            // 70 以上の場合は、老人（老人）or 老親等（上記以外）セット
            else if (70 <= age)
            {
                isOld = true;
                isNotOld = false;
                // This keeps whichever of the two elderly categories is already chosen. Any other
                // type, for example General at age 75, defaults to ElderlyParentEtc.
                if (dependType != DependType.Elderly && dependType != DependType.ElderlyParentEtc)
                {
                    dependType = DependType.ElderlyParentEtc;
                }
            }
            return;
        }
        /// <summary>
        /// Properties cannot be passed by ref, so the current values are copied to locals,
        /// classified, and written back through the setters. The setters raise notifications for
        /// all three properties even when nothing changed. The method is virtual, so derived models
        /// can replace this step.
        /// </summary>
        public virtual void Change扶養親族_区分選択項目()
        {
            var dependType = this.DependType;
            var is老人老親等 = this.Is老人老親等;
            var isNot老人老親等 = this.IsNot老人老親等;
            Change扶養親族_区分選択項目(this.CommonMasterModel, this.Birthday, ref dependType, ref is老人老親等, ref isNot老人老親等);
            this.DependType = dependType;
            this.Is老人老親等 = is老人老親等;
            this.IsNot老人老親等 = isNot老人老親等;
        }
        /// <summary>
        /// An empty collection receives the five entries, values 0 to 4. A non-empty one has
        /// indexes 0 to 4 replaced in place, so it must already hold at least five items or the
        /// indexer throws. Each replacement raises its own collection change. When focused, entries
        /// 1 to 4 get long labels, otherwise just their two-digit code; entry 0 reads the same
        /// either way.
        /// </summary>
        public static void SetupNonResidentKubunComboBoxItems(bool isFocused, ObservableCollection<NonResidentKubunComboBoxItem> nonResidentKubuns)
        {
            if (nonResidentKubuns.Count == 0)
            {
                nonResidentKubuns.Add(new NonResidentKubunComboBoxItem() { Value = 0, Display = "未設定" });
                nonResidentKubuns.Add(new NonResidentKubunComboBoxItem() { Value = 1, Display = isFocused ? "01_30歳未満又は70歳以上" : "01" });
                nonResidentKubuns.Add(new NonResidentKubunComboBoxItem() { Value = 2, Display = isFocused ? "02_留学生" : "02" });
                nonResidentKubuns.Add(new NonResidentKubunComboBoxItem() { Value = 3, Display = isFocused ? "03_障害者" : "03" });
                nonResidentKubuns.Add(new NonResidentKubunComboBoxItem() { Value = 4, Display = isFocused ? "04_38万円以上送金" : "04" });
            }
            else
            {
                nonResidentKubuns[0] = new NonResidentKubunComboBoxItem() { Value = 0, Display = "未設定" };
                nonResidentKubuns[1] = new NonResidentKubunComboBoxItem() { Value = 1, Display = isFocused ? "01_30歳未満又は70歳以上" : "01" };
                nonResidentKubuns[2] = new NonResidentKubunComboBoxItem() { Value = 2, Display = isFocused ? "02_留学生" : "02" };
                nonResidentKubuns[3] = new NonResidentKubunComboBoxItem() { Value = 3, Display = isFocused ? "03_障害者" : "03" };
                nonResidentKubuns[4] = new NonResidentKubunComboBoxItem() { Value = 4, Display = isFocused ? "04_38万円以上送金" : "04" };
            }
        }
        public void SetupNonResidentKubunComboBoxItems(bool isFocused)
        {
            // The collection is created only once. Later calls relabel the same instance, so
            // anything holding a reference to it sees the new labels without a property change.
            if (NonResidentKubunComboBoxItems == null)
            {
                NonResidentKubunComboBoxItems = new System.Collections.ObjectModel.ObservableCollection<NonResidentKubunComboBoxItem>();
            }
            SetupNonResidentKubunComboBoxItems(isFocused, NonResidentKubunComboBoxItems);
        }
    }
}
