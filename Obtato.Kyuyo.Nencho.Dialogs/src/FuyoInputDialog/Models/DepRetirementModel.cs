/*
 * Wraps one retirement-allowance dependant record so it can be bound to a grid row. Each property
 * reads or writes the record's fields and raises a change notification. Some setters trigger
 * follow-up work: a birthday change recomputes the dependant type and the two 老人老親等 flags through
 * DependantModel's static logic, and a change to the non-resident flag or the relationship
 * re-evaluates whether the overseas-relative category is available. The category value itself is
 * stored only when it agrees with the combo box's selected index. The constructor runs the
 * derivations in a fixed order and then builds the combo box items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models
{
    public class DepRetirementModel : NotifyPropertyChangedObject
    {
        #region IDataObjectModel

        /// <summary>
        /// Every property reads through this record, so it must be non-null. Replacing it through
        /// the setter raises no notification, so bound controls keep showing the old values.
        /// </summary>
        FuyoKojoShinkokushoContainerData.DepRetirementData depRetirement;
        public FuyoKojoShinkokushoContainerData.DepRetirementData DepRetirement
        {
            get { return depRetirement; }
            set { depRetirement = value; }
        }
        #endregion IDataObjectModel

        /// <summary>
        /// commonMaster is assigned before Change扶養親族_区分選択項目 because that method passes it on. The
        /// combo items are built last, in their unfocused form.
        /// </summary>
        public DepRetirementModel(FuyoKojoShinkokushoContainerData.DepRetirementData depRetirement, CommonMasterModel commonMasterModel)
        {
            this.DepRetirement = depRetirement;
            this.commonMaster = commonMasterModel;

            this.Change扶養親族_区分選択項目();
            this.ToggleNonResidentKubunAvailable();

            IsNonResidentKubunComboBoxItemsFocused = false;
            SetupNonResidentKubunComboBoxItems(false);
        }

        #region プロパティ(従業員であり、扶養親族であり、対象親族)

        // 給与規定
        private CommonMasterModel commonMaster
        { get; set; }
        #region DepRetirement関連

        #region 生年月日


        public DateTime? BirthDay
        {
            get
            {
                DateTime val = DepRetirement.BirthDay;
                // The record stores "no date" as a sentinel; the getter turns that sentinel into
                // null for the UI.
                if (ShinkokushoModelBase.IsNullDate(val))
                {
                    return null;
                }
                return val;
            }
            set
            {
                // Both null and a value the sentinel test matches are stored as NullDate, so the
                // record never receives null.
                if (value == null || ShinkokushoModelBase.IsNullDate(value.Value))
                {
                    DepRetirement.BirthDay = ShinkokushoModelBase.NullDate;
                }
                else
                {
                    DepRetirement.BirthDay = value.Value;
                }

                NotifyPropertyChanged("BirthDay");
                // Recomputes the type and the 老人老親等 flags, which raises notifications for
                // DependType, Is老人老親等 and IsNot老人老親等 as well.
                this.Change扶養親族_区分選択項目();
            }
        }
        #endregion 生年月日

        #region 続柄種類

        /// <summary>続柄種類。</summary>
        public FuyoKojoShinkokushoContainerData.DependType DependType
        {
            get { return DepRetirement.DependentMemberType; }
            set
            {
                // A direct write with no re-derivation, so the next birthday change can overwrite
                // a manually chosen type.
                DepRetirement.DependentMemberType = value;

                NotifyPropertyChanged("DependType");
            }
        }

        #endregion　続柄種類

        #region 障害者区分
        public FuyoKojoShinkokushoContainerData.DisabilityPersonType DisabilityType
        {
            get
            {
                return DepRetirement.DisabledPersonType;

            }
            set
            {
                DepRetirement.DisabledPersonType = value;
                NotifyPropertyChanged("DisabilityType");
            }
        }
        #endregion 障害者区分

        #region 生計を一にするか
        public bool IsLivingTogether
        {
            get
            {
                return DepRetirement.LiveTogetherType;
            }
            set
            {
                DepRetirement.LiveTogetherType = value;

                NotifyPropertyChanged("IsLivingTogether");
            }
        }

        #endregion 生計を一にするか

        #region 非居住者かどうか


        public bool IsNonResident
        {
            get
            {
                return DepRetirement.NonResidentType;
            }
            set
            {
                // There is no equality check: every assignment notifies and then re-evaluates
                // IsNonResidentKubunAvailable.
                DepRetirement.NonResidentType = value;

                NotifyPropertyChanged("IsNonResident");

                // 非居住者の状態が変更されたら、国外居住親族区分の利用可否を再判定する
                ToggleNonResidentKubunAvailable();
            }
        }

        #endregion 非居住者かどうか


        #region 国外居住親族区分

        public short NonResidentKubun
        {
            get
            {
                return DepRetirement.NonResidentKubunType;
            }
            set
            {
                // 無限ループを回避するため等価チェックを行う
                if (DepRetirement.NonResidentKubunType != value)
                {
                    // 画面からの編集で変更された値でない場合は、値を反映しない
                    if (SelectedNonResidentKubunComboBoxIndex != value)
                    {
                        return;
                    }

                    DepRetirement.NonResidentKubunType = value;

                    NotifyPropertyChanged("NonResidentKubun");
                }
            }
        }

        /// <summary>
        /// The setter replaces the whole collection and notifies.
        /// SetupNonResidentKubunComboBoxItems creates it only once, and DependantModel fills it.
        /// </summary>
        public ObservableCollection<NonResidentKubunComboBoxItem> NonResidentKubunComboBoxItems
        {
            get
            {
                return nonResidentKubunComboBoxItems;
            }
            set
            {
                nonResidentKubunComboBoxItems = value;
                NotifyPropertyChanged("NonResidentKubunComboBoxItems");
            }
        }
        private ObservableCollection<NonResidentKubunComboBoxItem> nonResidentKubunComboBoxItems;

        public int SelectedNonResidentKubunComboBoxIndex
        {
            get
            {
                return selectedNonResidentKubunComboBoxIndex;
            }
            set
            {
                // Notifies only on an actual change, so rebinding the same index raises nothing.
                if (selectedNonResidentKubunComboBoxIndex != value)
                {
                    selectedNonResidentKubunComboBoxIndex = value;
                    NotifyPropertyChanged("SelectedNonResidentKubunComboBoxIndex");
                }
            }
        }
        private int selectedNonResidentKubunComboBoxIndex;

        /// <summary>
        /// A plain flag with no change notification; the constructor resets it to false.
        /// </summary>
        public bool IsNonResidentKubunComboBoxItemsFocused { get; set; }
        #endregion 国外居住親族区分
        #region 続柄

        public string Name
        {
            get
            {
                return DepRetirement.Name;
            }
            set
            {
                DepRetirement.Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string Kana
        {
            get
            {
                return DepRetirement.Kana;
            }
            set
            {
                DepRetirement.Kana = value;
                NotifyPropertyChanged("Kana");
            }
        }

        public string Relationship
        {
            get
            {
                return DepRetirement.Relation;
            }
            set
            {
                DepRetirement.Relation = value;
                NotifyPropertyChanged("Relationship");

                // 続柄が変更されたら、国外居住親族区分の利用可否を再判定する
                ToggleNonResidentKubunAvailable();

            }

        }
        #endregion 続柄

        #region 老親等の判定

        public bool Is老人老親等
        {
            get { return is老人老親等; }
            set
            {
                is老人老親等 = value;
                NotifyPropertyChanged("Is老人老親等");
            }
        }
        private bool is老人老親等;


        public bool IsNot老人老親等
        {
            get { return isNot老人老親等; }
            set
            {
                isNot老人老親等 = value;
                NotifyPropertyChanged("IsNot老人老親等");
            }
        }
        private bool isNot老人老親等;
        #endregion 老親等の判定
        #endregion DepRetirement関連

        #region その他


        #region 年調年度
        public long 年調年度
        {
            get
            {
                return commonMaster.NenchoYear;
            }
        }
        #endregion 年調年度

        #region 扶養親族_区分の変更
        /// <summary>
        /// Properties cannot be passed by ref, so the current values are copied to locals, passed
        /// to the shared static logic and written back. Each write-back raises a notification even
        /// when the value did not change.
        /// </summary>
        public virtual void Change扶養親族_区分選択項目()
        {
            FuyoKojoShinkokushoContainerData.DependType dependType = DependType;
            bool is老人老親等 = Is老人老親等;
            bool isNot老人老親等 = IsNot老人老親等;

            DependantModel.Change扶養親族_区分選択項目(commonMaster, BirthDay,
                ref dependType, ref is老人老親等, ref isNot老人老親等);

            DependType = dependType;
            Is老人老親等 = is老人老親等;
            IsNot老人老親等 = isNot老人老親等;
        }
        #endregion 扶養親族_区分の変更

        #region コンボボックスのItem生成

        /// <summary>国外居住親族区分コンボボックスの Items を生成する。</summary>
        public void SetupNonResidentKubunComboBoxItems(bool isFocused)
        {
            // The collection is created only when missing, so later calls refill the existing
            // instance that the view is already bound to.
            if (NonResidentKubunComboBoxItems == null)
            {
                NonResidentKubunComboBoxItems = new ObservableCollection<NonResidentKubunComboBoxItem>();
            }

            DependantModel.SetupNonResidentKubunComboBoxItems(isFocused, NonResidentKubunComboBoxItems);
        }
        #endregion コンボボックスのItem生成
        
        #region 住所

        public string Address
        {
            get
            {
                return DepRetirement.Address;
            }
            set
            {
                DepRetirement.Address = value;
                NotifyPropertyChanged("Address");
            }
        }
        #endregion 住所

        #region 退職手当等を含まない、その年の下半期分の総所得金額等       
        public double AmountWithoutRetirement
        {
            get
            {
                return DepRetirement.AmountWithoutRetirement;
            }

            set
            {
                DepRetirement.AmountWithoutRetirement = value;
                NotifyPropertyChanged("AmountWithoutRetirement");
            }
        }
        #endregion 退職手当等を含まない。

        #region 非居住者状態フラグ
        public bool IsNonResidentKubun
        {
            get { return isNonResidentKubun; }
            set
            {
                isNonResidentKubun = value;
                NotifyPropertyChanged("IsNonResidentKubun");
            }
        }
        private bool isNonResidentKubun;
        #endregion 非居住者状態フラグ

        #region 非居住者同時配偶者利用可能フラグ
        /// <summary>
        /// Notifies only on change, so repeated re-evaluation with the same outcome triggers no UI
        /// refresh.
        /// </summary>
        public bool IsNonResidentKubunAvailable
        {
            get
            {
                return isNonResidentKubunAvailable;
            }
            set
            {
                if (isNonResidentKubunAvailable != value)
                {
                    isNonResidentKubunAvailable = value;
                    NotifyPropertyChanged("IsNonResidentKubunAvailable");
                }
            }
        }
        private bool isNonResidentKubunAvailable;
        #endregion 非居住者同時配偶者利用可能フラグ

        #region 非居住者同時配偶者利用可能フラグの更新
        /// <summary>
        /// The category is available only when the dependant is non-resident and the relationship
        /// is not one of the three listed strings. For example, a non-resident with relationship
        /// "妻" gets false, a non-resident with "子" gets true, and a resident always gets false.
        /// </summary>
        public void ToggleNonResidentKubunAvailable()
        {
            // 非居住者ではない
            if (IsNonResident == false)
            {
                IsNonResidentKubunAvailable = false;
                return;
            }

            List<string> relationships = new List<string>() { "夫", "妻", "配偶者" };

            // The match is exact string equality, so variants with extra spaces count as not
            // listed, and a null relationship also leaves the category available.
            IsNonResidentKubunAvailable
                = relationships.Exists(i => { return i == Relationship; }) == false;
        }
        #endregion 非居住者同時配偶者利用可能フラグの更新

        #region 生年月日の表示形式
        public string 日付書式
        {
            get
            {
                string dateFormat;
                
                // Only the 西暦 setting selects "YMD"; every other value of 日付の表示形式 falls back to
                // "ERA_YMD".
                switch (this.commonMaster.PaymentRule.日付の表示形式)
                {
                    case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                        dateFormat = "YMD";
                        break;
                    
                    default:
                        dateFormat = "ERA_YMD";
                        break;
                }

                return dateFormat;
            }
        }
        #endregion 生年月日の表示形式
        #endregion その他
        
        #endregion プロパティ
    }

    /// <summary>
    /// One combo-box entry that pairs a short code with its display text.
    /// </summary>
    public class NonResidentKubunComboBoxItem
    {
        public short Value
        { get; set; }
        public string Display
        { get; set; }
    }
}
