/*
 * Backs the dependant-deduction input dialog as a view model. It exposes the employee's, spouse's,
 * income-adjustment person's, dependants' and retired dependants' data as bindable properties, and
 * most edits write straight through to the FuyoKojoShinkokushoModel it loads. Load扶養親族情報 must run
 * first, because almost every getter dereferences that model; it also snapshots the starting
 * counts, categories and income-adjustment state. Edits set IsDirty, often set 税額再計算Flag, and call
 * Show人数, which recounts from the underlying model, so row collections are copied back into it
 * before recounting. Save copies rows back, runs the container save with its confirm prompts, then
 * saves the companion declaration, and the label methods compare current values with the
 * snapshots.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Extension;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models
{
    /// <summary>
    /// 扶養控除等申告書入力ダイアログの共通モデルクラス
    /// </summary>
    public class FuyoInputDialogModel : ShinkokushoModelBase
    {
        /// <summary>
        /// 設定完了時用列挙体
        /// </summary>
        private enum SaveResult
        {
            /// <summary>
            /// The int result of FuyoKojoShinkokushoModel.Save is cast directly to this type, so
            /// the order matters: Success is 0 and the other members take 1 to 6 in declaration
            /// order. Reordering or inserting members changes which prompt SaveInternal shows for a
            /// given result.
            /// </summary>
            SetFuyoKojoShinkokushoContainerDataResult_Success = 0, // 成功
            SetFuyoKojoShinkokushoContainerDataResult_Confirm_DependentMyNumber, // 確認：扶養親族情報にマイナンバーの入力あり
            SetFuyoKojoShinkokushoContainerDataResult_Confirm_SposeMyNumber, // 確認：配偶者情報にマイナンバーの入力あり
            SetFuyoKojoShinkokushoContainerDataResult_Error_ChangeSetting, // エラー：設定の変更エラー
            SetFuyoKojoShinkokushoContainerDataResult_Error_DeleteDependent, // エラー：扶養親族の削除エラー
            SetFuyoKojoShinkokushoContainerDataResult_Confirm_IaaDependentMyNumber, // 確認：所得金額調整控除の対象者にマイナンバーの入力あり
            SetFuyoKojoShinkokushoContainerDataResult_Confirm_DepRetirementMyNumber, // 確認：退職者からの扶養親族にマイナンバーの入力あり

        }
        /// <summary>Unityコンテナ</summary>
        private IUnityContainer container;
        /// <summary>扶養控除等申告書モデル</summary>
        public FuyoKojoShinkokushoModel FuyoKojoShinkokushoModel { get; set; }
        /// <summary>基礎・配偶者・所得金額調整控除申告書モデル</summary>
        public KihaishoKojoShinkokushoModel KihaishoKojoShinkokushoModel { get; set; }
        /// <summary>税額再計算Flagを取得または設定します</summary>
        public bool 税額再計算Flag { get; protected set; }
        /// <summary>ダイアログタイトル</summary>
        private string _タイトル;
        /// <summary>ダイアログタイトル</summary>
        public string タイトル
        {
            get { return _タイトル; }
            // Unlike the data-backed properties, setting the title does not mark the model dirty.
            set { _タイトル = value; NotifyPropertyChanged("タイトル"); }
        }
        /// <summary>扶養親族等の詳細設定を行う</summary>
        public bool 扶養親族等の詳細設定を行う
        {
            get
            {
                // Reads straight from the loaded model. FuyoKojoShinkokushoModel is unset until
                // Load扶養親族情報 runs, so this getter and the other data-backed getters must not be
                // read before then.
                return this.FuyoKojoShinkokushoModel.PersonalInfo.DoDependDeductConfig;
            }
            set
            {
                // Switching this flag changes which source 税額計算上の合計Count reads from, so Show人数
                // reruns to republish every count. This setter does not set 税額再計算Flag.
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.DoDependDeductConfig = value;
                this.NotifyPropertyChanged("扶養親族等の詳細設定を行う");
                Show人数();
            }
        }
        /// <summary>税額計算上の合計人数</summary>
        public long 税額計算上の合計Count
        {
            get
            {
                // With detailed settings on, returns the value Show人数 last computed; with them
                // off, returns the number stored in the model. Example: stored 2 and computed 3
                // gives 2 while the flag is off, and 3 once it is turned on.
                if (扶養親族等の詳細設定を行う)
                {
                    return _税額計算上の合計Count;
                }
                else
                {
                    return FuyoKojoShinkokushoModel.DependentNumOnTaxCalculation;
                }
            }
            set
            {
                // Always stores and notifies, even while the getter ignores the field, so the
                // field stays current for when detailed settings are turned on.
                _税額計算上の合計Count = value;
                this.NotifyPropertyChanged("税額計算上の合計Count");
            }
        }
        /// <summary>税額計算上の合計人数</summary>
        private long _税額計算上の合計Count;
        /// <summary>税額計算上の合計人数(実行前)</summary>
        protected long _税額計算上の合計CountOriginal;
        /// <summary>配偶者扶養区分(実行前)</summary>
        protected DependType _配偶者扶養区分Original;
        /// <summary>配偶者障害者区分(実行前)</summary>
        protected DisabilityPersonType _配偶者_障害者Original;
        /// <summary>本人ひとり親区分(実行前)</summary>
        protected PersonalInfoData.SingleParentType _本人_ひとり親区分Original;
        /// <summary>本人障害者区分(実行前)</summary>
        protected DisabilityPersonType _本人_障害者区分Original;
        /// <summary>特定扶養親族数</summary>
        private int _特定扶養親族Count;
        /// <summary>特定扶養親族数</summary>
        public int 特定扶養親族Count
        {
            // In this class the six count properties below are written only by Show人数; their
            // setters just store the value and notify.
            get { return _特定扶養親族Count; }
            set
            {
                _特定扶養親族Count = value;
                this.NotifyPropertyChanged("特定扶養親族Count");
            }
        }
        /// <summary>老人扶養親族数</summary>
        private int _老人扶養親族Count;
        /// <summary>老人扶養親族数</summary>
        public int 老人扶養親族Count
        {
            get { return _老人扶養親族Count; }
            set
            {
                _老人扶養親族Count = value;
                this.NotifyPropertyChanged("老人扶養親族Count");
            }
        }
        /// <summary>同居老親等数</summary>
        private int _同居老親等Count;
        /// <summary>同居老親等数</summary>
        public int 同居老親等Count
        {
            get { return _同居老親等Count; }
            set
            {
                _同居老親等Count = value;
                this.NotifyPropertyChanged("同居老親等Count");
            }
        }
        /// <summary>一般の障害者数</summary>
        private int _一般の障害者Count;
        /// <summary>一般の障害者数</summary>
        public int 一般の障害者Count
        {
            get { return _一般の障害者Count; }
            set
            {
                _一般の障害者Count = value;
                this.NotifyPropertyChanged("一般の障害者Count");
            }
        }
        /// <summary>特別障害者数</summary>
        private int _特別障害者Count;
        /// <summary>特別障害者数</summary>
        public int 特別障害者Count
        {
            get { return _特別障害者Count; }
            set
            {
                _特別障害者Count = value;
                this.NotifyPropertyChanged("特別障害者Count");
            }
        }
        /// <summary>同居特別障害者数</summary>
        private int _同居特別障害者Count;
        /// <summary>同居特別障害者数</summary>
        public int 同居特別障害者Count
        {
            get { return _同居特別障害者Count; }
            set
            {
                _同居特別障害者Count = value;
                this.NotifyPropertyChanged("同居特別障害者Count");
            }
        }
        /// <summary>寡婦又は寡夫に該当する</summary>
        public bool 本人_寡婦_夫に該当する
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.IsKafu;
            }

            set
            {
                // This setter, like most of its kind here, writes and marks the model dirty even
                // when the value is unchanged. Re-selecting the same value therefore still
                // requests a tax recalculation through 税額再計算Flag.
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IsKafu = value;
                this.NotifyPropertyChanged("本人_寡婦_夫に該当する");
                税額再計算Flag = true;
                Show人数();

            }
        }
        /// <summary>寡婦又は寡夫区分</summary>
        public PersonalInfoData.WidowAndWidowerType 本人_寡婦_夫区分
        {
            get { return this.FuyoKojoShinkokushoModel.PersonalInfo.KafuType; }
            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.KafuType = value;
                this.NotifyPropertyChanged("本人_寡婦_夫区分");
                Show人数();
            }
        }
        /// <summary>障害者に該当する</summary>
        public bool 本人_障害者に該当する
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.IsShogaisha;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IsShogaisha = value;
                this.NotifyPropertyChanged("本人_障害者に該当する");
                Show人数();
            }
        }
        /// <summary>障害者区分</summary>
        public DisabilityPersonType 本人_障害者区分
        {
            get { return this.FuyoKojoShinkokushoModel.PersonalInfo.ShogaishaType; }
            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.ShogaishaType = value;
                this.NotifyPropertyChanged("本人_障害者区分");
                Show人数();
            }
        }
        /// <summary>ひとり親区分</summary>
        public PersonalInfoData.SingleParentType 本人_ひとり親区分
        {
            get { return this.FuyoKojoShinkokushoModel.PersonalInfo.SingleParent; }
            set
            {
                // Unlike most setters, this one does nothing when the value is unchanged. A
                // binding that re-pushes the current value leaves IsDirty, 税額再計算Flag and the
                // counts untouched.
                if (this.FuyoKojoShinkokushoModel.PersonalInfo.SingleParent != value)
                {
                    this.IsDirty = true;
                    this.税額再計算Flag = true;
                    this.FuyoKojoShinkokushoModel.PersonalInfo.SingleParent = value;
                    this.NotifyPropertyChanged("本人_ひとり親区分");
                    Show人数();
                }
            }
        }
        /// <summary>2021年のひとり親に関する法令が適用されているか</summary>
        public bool 本人_2021年のひとり親に関する法令適用あり
        {
            get { return this.FuyoKojoShinkokushoModel.PersonalInfo.Is2021LawStandardInfoApplied; }
        }
        /// <summary>勤労学生に該当する</summary>
        public bool 本人_勤労学生に該当する
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.IsKinroGakusei;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IsKinroGakusei = value;
                this.NotifyPropertyChanged("本人_勤労学生に該当する");
                Show人数();
            }
        }
        /// <summary>災害者フラグ</summary>
        public bool 本人_災害者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.IsSaigaisha;
            }

            set
            {
                // Marks the model dirty but, unlike the disability and widow setters, does not set
                // 税額再計算Flag. This change alone therefore adds no recalculation label in SetSL102
                // or SetSL108.
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IsSaigaisha = value;
                this.NotifyPropertyChanged("本人_災害者");
                Show人数();
            }
        }
        /// <summary>
        /// 外国人フラグ
        /// </summary>
        /// <value>
        ///   <c>true</c> if 本人_外国人; otherwise, <c>false</c>.
        /// </value>
        public bool 本人_外国人
        {
            get { return this.FuyoKojoShinkokushoModel.PersonalInfo.IsGaikokujin; }
            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IsGaikokujin = value;
                this.NotifyPropertyChanged("本人_外国人");
                Show人数();
            }
        }
        /// <summary>未成年者フラグ</summary>
        private bool _本人_未成年者;
        /// <summary>未成年者フラグ</summary>
        public bool 本人_未成年者
        {
            get { return _本人_未成年者; }
            // Computed by Show本人情報 from the employee's birthday rather than stored in the model.
            // Setting it neither marks the model dirty nor touches 税額再計算Flag, but it still
            // triggers a recount.
            set { _本人_未成年者 = value; NotifyPropertyChanged("本人_未成年者"); Show人数(); }
        }
        /// <summary>本人_所得金額調整控除</summary>
        public bool 本人_所得金額調整控除
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.IncomeAmountAdjustment;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.IncomeAmountAdjustment = value;
                this.NotifyPropertyChanged("本人_所得金額調整控除");
                // Only one party may hold the income amount adjustment, so turning it on here
                // clears the flag on the adjustment person, the spouse and every dependant. Each
                // nested setter is called only when its flag is true and is given false. The false
                // branch never re-enters this block, so the chain stops after one level.
                if (value)
                {
                    if (所得金額調整控除_所得金額調整)
                    {
                        所得金額調整控除_所得金額調整 = false;
                    }
                    if (配偶者_所得金額調整控除)
                    {
                        配偶者_所得金額調整控除 = false;
                    }
                    // A skip predicate that always returns false skips no row, so every
                    // dependant's flag is cleared.
                    this.ResetDependantIncomeAmountAdjustment(d => false);
                }
                Show人数();
            }
        }
        /// <summary>配偶者の有無</summary>
        public bool 配偶者_あり
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.HasHaigusha;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.PersonalInfo.HasHaigusha = value;
                this.NotifyPropertyChanged("配偶者_あり");
                Show人数();
            }
        }
        /// <summary>控除対象配偶者フラグ</summary>
        public bool 配偶者_控除対象配偶者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IsDeductible;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IsDeductible = value;
                this.NotifyPropertyChanged("配偶者_控除対象配偶者");
                Show人数();
            }
        }
        /// <summary>源泉徴収対象配偶者フラグ</summary>
        public bool 配偶者_源泉徴収対象配偶者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IsGensenKojoTaisho;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IsGensenKojoTaisho = value;
                this.NotifyPropertyChanged("配偶者_源泉徴収対象配偶者");
                Show人数();
            }
        }
        /// <summary>同一生計配偶者フラグ</summary>
        public bool 配偶者_同一生計配偶者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IsDouitsuSeikei;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IsDouitsuSeikei = value;
                this.NotifyPropertyChanged("配偶者_同一生計配偶者");
                Show人数();
            }
        }
        /// <summary>配偶者_所得金額調整控除</summary>
        public bool 配偶者_所得金額調整控除
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IncomeAmountAdjustment;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IncomeAmountAdjustment = value;
                this.NotifyPropertyChanged("配偶者_所得金額調整控除");
                // Mirrors the employee setter: turning the spouse flag on clears the adjustment
                // person's, the employee's and all dependants' flags. Turning it off only writes
                // and recounts.
                if (value)
                {
                    if (所得金額調整控除_所得金額調整)
                    {
                        所得金額調整控除_所得金額調整 = false;
                    }
                    if (本人_所得金額調整控除)
                    {
                        本人_所得金額調整控除 = false;
                    }
                    this.ResetDependantIncomeAmountAdjustment(d => false);
                }
                Show人数();
            }
        }
        /// <summary>表示の可視状態 (30年度以降)。</summary>
        public Visibility 配偶者_H30年度以降で表示
        {
            get
            {
                // isLaterH30 reads SpouseInfo.IsLawOf2018Applied, so this property and
                // 配偶者_H29年度以前で表示 are exact opposites and switch together.
                if (this.isLaterH30) return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 表示の可視状態 (29年度以前)。
        /// </summary>
        public Visibility 配偶者_H29年度以前で表示
        {
            get
            {
                if (this.isLaterH30) return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// 老人か否かComboBoxの区分アイテム。三十年度以降or以前
        /// </summary>
        public List<DependTypeComboBoxItem> 配偶者_区分ComboItems
        {
            get
            {
                // A new list is built on every read. Both lists hold the General and Elderly
                // values and differ only in the label shown for General, so a stored 配偶者_区分 stays
                // selectable in either layout.
                return isLaterH30
                    ? new List<DependTypeComboBoxItem>()
                    {
                        new DependTypeComboBoxItem() { Value = DependType.General, Display = "対象外" },
                        new DependTypeComboBoxItem() { Value = DependType.Elderly, Display = "老人" },
                    }
                    : new List<DependTypeComboBoxItem>()
                    {
                        new DependTypeComboBoxItem() { Value = DependType.General, Display = "一般" },
                        new DependTypeComboBoxItem() { Value = DependType.Elderly, Display = "老人" },
                    };
            }
        }

        /// <summary>
        /// 三十年度以降か否かの値。
        /// </summary>
        private bool isLaterH30 => FuyoKojoShinkokushoModel.SpouseInfo.IsLawOf2018Applied;

        /// <summary>配偶者情報：名前</summary>
        public string 配偶者_名前
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.Name;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.Name = value;
                this.NotifyPropertyChanged("配偶者_名前");
                Show人数();
            }
        }
        /// <summary>配偶者情報：フリガナ</summary>
        public string 配偶者_フリガナ
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.Kana;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.Kana = value;
                this.NotifyPropertyChanged("配偶者_フリガナ");
                Show人数();
            }
        }
        /// <summary>配偶者情報：生年月日</summary>
        public DateTime? 配偶者_生年月日
        {
            get
            {
                // The model holds a NullDate sentinel instead of a null DateTime. The getter turns
                // that sentinel into null for binding, and the setter turns null back into the
                // sentinel.
                DateTime d = this.FuyoKojoShinkokushoModel.SpouseInfo.BirthDay;
                if (ShinkokushoModelBase.IsNullDate(d))
                {
                    return null;
                }
                return d;
            }

            set
            {
                this.IsDirty = true;
                // The cast to DateTime is reached only when value is non-null, because ||
                // short-circuits.
                if ((value == null) || (ShinkokushoModelBase.IsNullDate((DateTime)value)))
                {
                    this.FuyoKojoShinkokushoModel.SpouseInfo.BirthDay = ShinkokushoModelBase.NullDate;
                }
                else
                {
                    this.FuyoKojoShinkokushoModel.SpouseInfo.BirthDay = ((DateTime)value);
                }
                this.NotifyPropertyChanged("配偶者_生年月日");
                // Change配偶者_区分 derives the spouse's category from the new birthday and assigns
                // 配偶者_区分, whose setter also sets 税額再計算Flag. It runs before Show人数 so the counts
                // use the updated category.
                Change配偶者_区分();
                Show人数();
            }
        }
        /// <summary>配偶者情報：同居</summary>
        public bool 配偶者_同居
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IsLivingTogether;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IsLivingTogether = value;
                this.NotifyPropertyChanged("配偶者_同居");
                Show人数();
            }
        }
        /// <summary>配偶者情報：非居住者</summary>
        public bool 配偶者_非居住者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.IsNonResident;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.IsNonResident = value;
                this.NotifyPropertyChanged("配偶者_非居住者");
                Show人数();
            }
        }
        /// <summary>配偶者情報：障害者</summary>
        public DisabilityPersonType 配偶者_障害者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.DisabilityType;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.DisabilityType = value;
                this.NotifyPropertyChanged("配偶者_障害者");
                Show人数();
            }
        }
        /// <summary>配偶者情報：区分</summary>
        public DependType 配偶者_区分
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.SpouseInfo.DependType;
            }

            set
            {
                this.IsDirty = true;
                this.税額再計算Flag = true;
                this.FuyoKojoShinkokushoModel.SpouseInfo.DependType = value;
                this.NotifyPropertyChanged("配偶者_区分");
                Show人数();
            }
        }

        /// <summary>扶養親族一覧</summary>
        private ObservableCollection<DependantModel> dependants;
        /// <summary>扶養親族一覧</summary>
        public ObservableCollection<DependantModel> Dependants
        {
            get
            {
                return dependants;
            }
            set
            {
                // Replacing the collection does not attach a CollectionChanged handler;
                // CopyToDependants attaches one after filling the new collection.
                dependants = value;
                this.NotifyPropertyChanged("Dependants");
            }
        }
        /// <summary>所得金額情報：名前</summary>
        public string 所得金額調整控除_名前
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.IaaDependentInfo.Name;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.IaaDependentInfo.Name = value;
                this.NotifyPropertyChanged("所得金額調整控除_名前");
                Show人数();
            }
        }
        /// <summary>所得金額情報：フリガナ</summary>
        public string 所得金額調整控除_フリガナ
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.IaaDependentInfo.Kana;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.IaaDependentInfo.Kana = value;
                this.NotifyPropertyChanged("所得金額調整控除_フリガナ");
                Show人数();
            }
        }
        /// <summary>所得金額情報：続柄</summary>
        public string 所得金額調整控除_続柄
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.IaaDependentInfo.Relationship;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.IaaDependentInfo.Relationship = value;
                this.NotifyPropertyChanged("所得金額調整控除_続柄");
                Show人数();
            }
        }
        /// <summary>所得金額情報：真偽値</summary>
        public bool 所得金額調整控除_所得金額調整
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.IaaDependentInfo.IncomeAmountAdjustment;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.IaaDependentInfo.IncomeAmountAdjustment = value;
                this.NotifyPropertyChanged("所得金額調整控除_所得金額調整");
                // Turning the adjustment person's flag on clears the spouse, employee and all
                // dependant flags, keeping one holder at a time.
                if (value)
                {
                    if (配偶者_所得金額調整控除)
                    {
                        配偶者_所得金額調整控除 = false;
                    }
                    if (本人_所得金額調整控除)
                    {
                        本人_所得金額調整控除 = false;
                    }
                    this.ResetDependantIncomeAmountAdjustment(d => false);
                }
                Show人数();
            }
        }
        /// <summary>所得金額情報：生年月日</summary>
        public DateTime? 所得金額調整控除_生年月日
        {
            get
            {
                DateTime d = this.FuyoKojoShinkokushoModel.IaaDependentInfo.Birthday;
                if (ShinkokushoModelBase.IsNullDate(d))
                {
                    return null;
                }
                return d;
            }

            set
            {
                // Neither this setter nor 所得金額調整控除_障害者 calls Show人数 or sets 税額再計算Flag, so edits to
                // these two fields trigger no recount.
                this.IsDirty = true;
                if ((value == null) || (ShinkokushoModelBase.IsNullDate((DateTime)value)))
                {
                    this.FuyoKojoShinkokushoModel.IaaDependentInfo.Birthday = ShinkokushoModelBase.NullDate;
                }
                else
                {
                    this.FuyoKojoShinkokushoModel.IaaDependentInfo.Birthday = ((DateTime)value);
                }
                this.NotifyPropertyChanged("所得金額調整控除_生年月日");
            }
        }
        /// <summary>所得金額情報：障害者区分</summary>
        public DisabilityPersonType 所得金額調整控除_障害者
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.IaaDependentInfo.DisabilityType;
            }

            set
            {
                this.IsDirty = true;
                this.FuyoKojoShinkokushoModel.IaaDependentInfo.DisabilityType = value;
                this.NotifyPropertyChanged("所得金額調整控除_障害者");
            }
        }

        /// <summary>退職扶養親族一覧</summary>
        private ObservableCollection<DepRetirementModel> depRetirements;
        /// <summary>退職扶養親族一覧</summary>
        public ObservableCollection<DepRetirementModel> DepRetirements
        {
            get
            {
                return depRetirements;
            }
            set
            {
                // As with Dependants, the change handler is attached by CopyToDepRetirements, not
                // by this setter.
                depRetirements = value;
                this.NotifyPropertyChanged("DepRetirements");
            }
        }
        /// <summary>ひとり親住民税区分</summary>
        public PersonalInfoData.SingleParentType ひとり親_住民税区分
        {
            get
            {
                return this.FuyoKojoShinkokushoModel.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment;
            }
            set
            {
                // Guarded like 本人_ひとり親区分, so an unchanged value leaves the model clean. A real
                // change marks the model dirty but triggers no recount and no recalculation flag.
                if (this.FuyoKojoShinkokushoModel.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment != value)
                {
                    this.IsDirty = true;
                    this.FuyoKojoShinkokushoModel.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment = value;
                    NotifyPropertyChanged("ひとり親_住民税区分");
                }
            }
        }
        /// <summary>従業員の性別</summary>
        public ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType 従業員の性別
        {
            // Read-only pass-through to the employee model's declaration data; it does not depend
            // on FuyoKojoShinkokushoModel.
            get { return this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Gender; }
        }

        /// <summary>扶養親族行追加有効／無効</summary>
        private bool _IsEnabled行追加;
        /// <summary>扶養親族行追加有効／無効</summary>
        public bool IsEnabled行追加
        {
            // In this class these three flags are set together by EnableDisable扶養親族ボタン.
            get { return _IsEnabled行追加; }
            set { _IsEnabled行追加 = value; NotifyPropertyChanged("IsEnabled行追加"); }
        }
        /// <summary>扶養親族行挿入有効／無効</summary>
        private bool _IsEnabled行挿入;
        /// <summary>扶養親族行挿入有効／無効</summary>
        public bool IsEnabled行挿入
        {
            get { return _IsEnabled行挿入; }
            set { _IsEnabled行挿入 = value; NotifyPropertyChanged("IsEnabled行挿入"); }
        }
        /// <summary>扶養親族行削除有効／無効</summary>
        private bool _IsEnabled行削除;
        /// <summary>扶養親族行削除有効／無効</summary>
        public bool IsEnabled行削除
        {
            get { return _IsEnabled行削除; }
            set { _IsEnabled行削除 = value; NotifyPropertyChanged("IsEnabled行削除"); }
        }


        /// <summary>退職扶養親族行追加有効／無効</summary>
        private bool _IsEnabledDepRetirements行追加;
        /// <summary>退職扶養親族行追加有効／無効</summary>
        public bool IsEnabledDepRetirements行追加
        {
            // In this class these three flags are set together by EnableDisable退職扶養親族ボタン.
            get { return _IsEnabledDepRetirements行追加; }
            set { _IsEnabledDepRetirements行追加 = value; NotifyPropertyChanged("IsEnabledDepRetirements行追加"); }
        }
        /// <summary>退職扶養親族行挿入有効／無効</summary>
        private bool _IsEnabledDepRetirements行挿入;
        /// <summary>退職扶養親族行挿入有効／無効</summary>
        public bool IsEnabledDepRetirements行挿入
        {
            get { return _IsEnabledDepRetirements行挿入; }
            set { _IsEnabledDepRetirements行挿入 = value; NotifyPropertyChanged("IsEnabledDepRetirements行挿入"); }
        }
        /// <summary>退職扶養親族行削除有効／無効</summary>
        private bool _IsEnabledDepRetirements行削除;
        /// <summary>退職扶養親族行削除有効／無効</summary>
        public bool IsEnabledDepRetirements行削除
        {
            get { return _IsEnabledDepRetirements行削除; }
            set { _IsEnabledDepRetirements行削除 = value; NotifyPropertyChanged("IsEnabledDepRetirements行削除"); }
        }

        /// <summary>年調年度</summary>
        public long 年調年度
        {
            // Year-end adjustment year from the common master. Show本人情報 and Change配偶者_区分 compute
            // ages against this same year.
            get { return this.CommonMasterModel.NenchoYear; }
        }
        /// <summary>扶養親族扶養区分人数(実行前)</summary>
        protected int[] _扶養親族_扶養区分数Original = new int[4];
        /// <summary>扶養親族障害者人数(実行前)</summary>
        protected int[] _扶養親族_障害者数Original = new int[3];
        /// <summary>
        /// 扶養控除等申告書入力ダイアログの共通モデルクラスコンストラクタ
        /// </summary>
        /// <param name="container">DIコンテナ</param>
        /// <param name="employModel">従業員モデル</param>
        /// <param name="eventAggregator">Composite Event Aggregator</param>
        /// <param name="commonMasterModel">対象年度の共通マスタ</param>
        public FuyoInputDialogModel(IUnityContainer container, EmployeeModel employModel, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            // Only stores the container. FuyoKojoShinkokushoModel and both row collections stay
            // unset until Load扶養親族情報, and Show人数 later resolves its business logic from this
            // container.
            this.container = container;
        }
        /// <summary>
        /// 扶養親族情報読み込み。
        /// </summary>
        public virtual void Load扶養親族情報()
        {
            // Order matters here. The model is created and loaded before the row collections are
            // built from it, and Show人数 runs before the snapshots below so the baseline total is
            // freshly computed.
            this.FuyoKojoShinkokushoModel = new FuyoKojoShinkokushoModel(this.EmployeeModel);
            this.FuyoKojoShinkokushoModel.Load();
            this.EmployeeModel.LoadShinkokushoEmployeeInfo();
            this.CopyToDependants();
            this.CopyToDepRetirements();
            this.Show人数();

            // Starting values that CheckNenzeigakuChangeOperation, ShouldCalculateAnnualIncome and
            // NotDoneCalculateAnnualIncome later compare against. The two Original arrays are
            // still fresh zeros from their initializers, which the accumulating count below needs.
            _税額計算上の合計CountOriginal = 税額計算上の合計Count;
            _配偶者扶養区分Original = 配偶者_区分;
            _本人_ひとり親区分Original = 本人_ひとり親区分;
            _本人_障害者区分Original = 本人_障害者区分;
            _配偶者_障害者Original = 配偶者_障害者;
            GetDependantsDisabilityAndDependTypeNum(_扶養親族_障害者数Original, _扶養親族_扶養区分数Original);
            // Save, SetSL102, SetSL108 and NotDoneCalculateAnnualIncome return early while Is保存可能
            // is false. In this class it is set to true only here.
            this.Is保存可能 = true;
            // Records which income-adjustment conditions hold before editing. Save compares a
            // fresh query with this snapshot to decide whether to label the companion declaration.
            this.beforeIaaState = this.QueryIaaState();
        }

        /// <summary>
        /// Returns true as soon as any tracked input differs from its snapshot. These are the
        /// spouse category, the single-parent type, the employee disability type, the per-type
        /// dependant counts, and the spouse disability type, which counts only when the spouse is a
        /// same-household spouse and the new type is not None. Example: a snapshot of None with a
        /// same-household spouse now set to another type gives true; without the same-household
        /// flag that difference is ignored.
        /// </summary>
        public bool CheckNenzeigakuChangeOperation()
        {
            if (_配偶者扶養区分Original != this.配偶者_区分)
            {
                return true;
            }
            if (_本人_ひとり親区分Original != this.本人_ひとり親区分)
            {
                return true;
            }
            if (_本人_障害者区分Original != this.本人_障害者区分)
            {
                return true;
            }
            if (this.配偶者_同一生計配偶者 && _配偶者_障害者Original != this.配偶者_障害者 &&
                this.配偶者_障害者 != DisabilityPersonType.None)
            {
                return true;
            }
            // Fresh zeroed arrays of the same sizes as the snapshots, so SequenceEqual compares
            // counts per enum value. A dependant moving between two types changes the arrays even
            // when the number of dependants is the same.
            var dpAry = new int[3];
            var dtAry = new int[4];
            GetDependantsDisabilityAndDependTypeNum(dpAry, dtAry);
            if (!_扶養親族_障害者数Original.SequenceEqual(dpAry))
            {
                return true;
            }
            if (!_扶養親族_扶養区分数Original.SequenceEqual(dtAry))
            {
                return true;
            }
            return false;
        }
        public void SetSL108()
        {
            // Adds the SL108 label only when saving is allowed and some edit has set 税額再計算Flag.
            if (!this.Is保存可能)
            {
                return;
            }
            if (this.税額再計算Flag)
            {
                SetLabelSL108();
            }
        }

        /// <summary>
        /// 障害者人数、控除区分人数数える。
        /// </summary>
        /// <param name="disability"></param>
        /// <param name="depend"></param>
        public void GetDependantsDisabilityAndDependTypeNum(int[] disability, int[] depend)
        {
            // Counts are added with +=, so callers must pass zeroed arrays, and each index is the
            // enum's int value, so the arrays must be longer than the largest value cast. Every
            // dependant counts toward its disability type, Younger dependants are left out of the
            // type counts, and an ElderlyParentEtc dependant living apart counts under Elderly.
            // Example: one ElderlyParentEtc living apart plus one Younger gives two disability
            // increments and one for Elderly.
            for (int i = 0; i < FuyoKojoShinkokushoModel.Dependants.Count; i++)
            {
                disability[(int)FuyoKojoShinkokushoModel.Dependants[i].DisabilityType] += 1;// 障害者人数
                var dependTpye = FuyoKojoShinkokushoModel.Dependants[i].DependType;// 扶養区分人数
                if (FuyoKojoShinkokushoModel.Dependants[i].DependType != DependType.Younger)
                {
                    if (FuyoKojoShinkokushoModel.Dependants[i].DependType == DependType.ElderlyParentEtc
                    && !FuyoKojoShinkokushoModel.Dependants[i].IsLivingTogether)
                    {
                        dependTpye = DependType.Elderly;
                    }
                    depend[(int)dependTpye] += 1;
                }
            }
        }

        /// <summary>
        /// 給与規定情報を取得し、保存します
        /// </summary>
        public virtual void Load給与規定()
        {
            // Only raises a change notification for 日付書式 so its bindings re-read it; this
            // implementation loads nothing itself.
            NotifyPropertyChanged("日付書式");
        }
        /// <summary>
        /// 扶養親族ごとのModelを作成・コピー
        /// </summary>
        protected void CopyToDependants()
        {
            // Builds a new collection from the model's rows, each wrapped by CreateDependantModel
            // so its PropertyChanged reaches dependantModel_PropertyChanged. The CollectionChanged
            // handler is attached only after filling, so these initial Adds do not run
            // DependantsChanged.
            Dependants = new ObservableCollection<DependantModel>();

            foreach (var dependant in this.FuyoKojoShinkokushoModel.Dependants)
            {
                Dependants.Add(this.CreateDependantModel(dependant));
            }

            Dependants.CollectionChanged += new NotifyCollectionChangedEventHandler(Dependants_CollectionChanged);
        }

        /// <summary>
        /// 扶養親族ごとのModelを元に戻す
        /// </summary>
        protected void CopyBackDependants()
        {
            // Rebuilds the model's list in display order from the row wrappers, so adds, inserts
            // and removals in Dependants reach the model that Show人数 and Save read. Clearing first
            // keeps rows from being listed twice.
            this.FuyoKojoShinkokushoModel.Dependants.Clear();
            foreach (var dependant in Dependants)
            {
                this.FuyoKojoShinkokushoModel.Dependants.Add(dependant.Dependant);
            }
        }

        /// <summary>
        /// 退職扶養親族ごとのModelを作成・コピー
        /// </summary>
        protected void CopyToDepRetirements()
        {
            // Same pattern as CopyToDependants: fill first, then attach the handler so loading is
            // not treated as an edit.
            DepRetirements = new ObservableCollection<DepRetirementModel>();
            foreach (var depRetirement in this.FuyoKojoShinkokushoModel.DepRetirements)
            {
                DepRetirements.Add(CreateDepRetirementModel(depRetirement));
            }
            DepRetirements.CollectionChanged += new NotifyCollectionChangedEventHandler(DepRetirements_CollectionChanged);
        }

        /// <summary>
        /// 退職扶養親族ごとのModelを元に戻す
        /// </summary>
        protected void CopyBackDepRetirements()
        {
            // Order is renumbered from 1 in display order on every copy-back. Three rows become 1,
            // 2 and 3, even after a middle row was removed or a row was inserted at the top.
            long order = 1;
            this.FuyoKojoShinkokushoModel.DepRetirements.Clear();
            foreach(var depRetirements in DepRetirements)
            {
                depRetirements.DepRetirement.Order = order++;
                this.FuyoKojoShinkokushoModel.DepRetirements.Add(depRetirements.DepRetirement);
            }
        }

        /// <summary>
        /// 扶養親族数
        /// </summary>
        protected void SetFuyoShinzokuNum()
        {
            // Writes the getter's value back to the model. With detailed settings off, the model's
            // own stored number is written back unchanged; with them on, the count from Show人数 is
            // stored.
            FuyoKojoShinkokushoModel.DependentNumOnTaxCalculation = this.税額計算上の合計Count;
        }

        /// <summary>
        /// タイトル表示
        /// </summary>
        public virtual void Showタイトル()
        {
            // タイトル
            string titleFormat = "扶養控除等情報入力 - {0} -";

            // 従業員名文字列
            StringUtil stringUtil = new StringUtil();
            // The combined family and personal name fills the {0} placeholder of the title format.
            string empName = stringUtil.CombineName(this.EmployeeModel.FamilyName, this.EmployeeModel.PersonalName, true);

            // タイトル設定
            this.タイトル = string.Format(titleFormat, empName);
        }
        /// <summary>
        /// 扶養親族に変更があったときの処理。
        /// </summary>
        protected virtual void DependantsChanged()
        {
            // The copy-back must come before Show人数, because the counts are read from the model's
            // list, not from Dependants.
            this.IsDirty = true;
            this.税額再計算Flag = true;
            this.CopyBackDependants();
            Show人数();
        }
        /// <summary>
        /// ・扶養親族の追加・削除があった場合
        /// </summary>
        /// <param name="sender">追加・削除が行われたコレクション(this.Dependants)</param>
        /// <param name="e">削除された要素情報が格納されている、NotifyCollectionChangedEventArgsクラスのインスタンス</param>
        protected virtual void Dependants_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every add, insert or removal in Dependants goes through here once the handler is
            // attached.
            DependantsChanged();
        }

        /// <summary>
        /// ・扶養親族
        /// ⇒「控除区分」が変更された場合
        /// ⇒「「同居」→「別居」」変更があった場合
        /// ⇒「障害者区分」が変更された場合
        /// ⇒「所得金額調整控除」が変更された場合
        /// </summary>
        /// <param name="sender">変更を受けて発生するイベント(扶養親族)</param>
        /// <param name="e">変更プロパティ名</param>
        protected virtual void dependantModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only category, living-together and disability changes affect the counts, so only
            // those copy back and recount. An income-adjustment change enforces the single-holder
            // rule instead. Every property change, listed or not, marks the model dirty.
            switch (e.PropertyName)
            {
                case "DependType":
                case "IsLivingTogether":
                case "DisabilityType":
                    DependantsChanged();
                    break;
                case "IncomeAmountAdjustment":
                    OnChangeDependantIncomeAmountAdjustment(sender);
                    break;
            }
            this.IsDirty = true;
        }

        /// <summary>
        /// 退職扶養親族に変更があったときの処理。
        /// </summary>
        protected virtual void DepRetirementsChanged()
        {
            // Retired dependants are not passed to Show人数's counts, so this only marks dirty and
            // copies back, leaving 税額再計算Flag as it is.
            this.IsDirty = true;
            this.CopyBackDepRetirements();
        }
        /// <summary>
        /// ・退職扶養親族の追加・削除があった場合
        /// </summary>
        /// <param name="sender">追加・削除が行われたコレクション(this.DepRetirements)</param>
        /// <param name="e">削除された要素情報が格納されている、NotifyCollectionChangedEventArgsクラスのインスタンス</param>
        protected virtual void DepRetirements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every add, insert or removal in DepRetirements goes through here once the handler is
            // attached.
            DepRetirementsChanged();
        }


        /// <summary>
        /// ・退職扶養親族
        /// ⇒「控除区分」が変更された場合
        /// ⇒「「同居」→「別居」」変更があった場合
        /// ⇒「障害者区分」が変更された場合
        /// </summary>
        /// <param name="sender">変更を受けて発生するイベント(退職扶養親族)</param>
        /// <param name="e">変更プロパティ名</param>
        protected virtual void depRetirementModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The listed properties copy the rows back into the model; every other property change
            // only marks the model dirty.
            switch (e.PropertyName)
            {
                case "DependType":
                case "IsLivingTogether":
                case "DisabilityType":
                    DepRetirementsChanged();
                    break;
            }
            this.IsDirty = true;
        }

        /// <summary>
        /// Runs when a dependant's adjustment flag changes. Turning the flag off needs no action
        /// and returns early, which also ends the chain when ResetDependantIncomeAmountAdjustment
        /// clears other rows. Turning it on clears the adjustment person, spouse, employee and
        /// every other dependant.
        /// </summary>
        private void OnChangeDependantIncomeAmountAdjustment(object sender)
        {
            // A sender that is not a DependantModel is ignored.
            var dep = sender as DependantModel;

            if (dep == null)
            {
                return;
            }

            if (!dep.IncomeAmountAdjustment)
            {
                return;
            }

            if (所得金額調整控除_所得金額調整)
            {
                所得金額調整控除_所得金額調整 = false;
            }
            if (配偶者_所得金額調整控除)
            {
                配偶者_所得金額調整控除 = false;
            }
            if (本人_所得金額調整控除)
            {
                本人_所得金額調整控除 = false;
            }
            // The changed row is matched by Identifier and skipped, so it keeps the flag that was
            // just turned on.
            this.ResetDependantIncomeAmountAdjustment(
                d => d.Identifier == dep.Identifier);
        }

        /// <summary>
        /// skip returns true for rows to leave alone. Only rows whose flag is true are assigned, so
        /// rows already false are not written at all.
        /// </summary>
        private void ResetDependantIncomeAmountAdjustment(Func<DependantModel, bool> skip)
        {
            foreach (var item in this.Dependants)
            {
                if (!skip(item))
                {
                    if (item.IncomeAmountAdjustment)
                    {
                        item.IncomeAmountAdjustment = false;
                    }
                }
            }
        }


        /// <summary>
        /// 人数表示
        /// </summary>
        public void Show人数()
        {
            // The business logic is resolved from the Unity container on each call. Each count is
            // computed from the underlying model's personal, spouse and dependant data, not from
            // the Dependants collection. Assigning 税額計算上の合計Count always updates its backing field,
            // though the getter shows that value only with detailed settings on.
            var logic = this.container.Resolve<FuyoKojoBizLogic>();

            var personal = this.FuyoKojoShinkokushoModel.PersonalInfo;
            var spouse = this.FuyoKojoShinkokushoModel.SpouseInfo;
            var dependants = this.FuyoKojoShinkokushoModel.Dependants;

            税額計算上の合計Count = logic.Count税額計算上の合計(personal, spouse, dependants);
            特定扶養親族Count = logic.Count特定扶養親族(dependants);
            老人扶養親族Count = logic.Count老人扶養親族(dependants);
            同居老親等Count = logic.Count同居老親等(dependants);
            一般の障害者Count = logic.Count一般の障害者(personal, spouse, dependants);
            特別障害者Count = logic.Count非同居特別障害者(personal, spouse, dependants);
            同居特別障害者Count = logic.Count同居特別障害者(personal, spouse, dependants);
        }
        /// <summary>
        /// 本人の生年月日から未成年者フラグを更新する。
        /// </summary>
        public void Show本人情報()
        {
            var inf = this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo;
            // A birthday equal to the NullDate sentinel gives false. Otherwise the age from
            // ResidenceTaxAgeCalculator for the year-end adjustment year is compared with
            // CommonBizDefinitions.成年年齢下限, and an age below it marks the employee as a minor.
            if (!IsNullDate(inf.Birthday))
            {
                var age = new ResidenceTaxAgeCalculator() { NenchoYear = this.CommonMasterModel.NenchoYear };
                本人_未成年者 = age.CalcAge(inf.Birthday) < CommonBizDefinitions.成年年齢下限;
            }
            else
            {
                本人_未成年者 = false;
            }
        }
        /// <summary>
        /// 配偶者情報表示
        /// </summary>
        public void Show配偶者情報()
        {
        }
        /// <summary>
        /// 扶養控除情報表示
        /// </summary>
        public void Show扶養控除情報()
        {
        }

        /// <summary>基礎・配偶者・所得金額調整控除申告書モデル作成</summary>
        /// <returns>基礎・配偶者・所得金額調整控除申告書モデル</returns>
        private KihaishoKojoShinkokushoModel CreateKihaishoKojoShinkokushoModel()
        {
            return new KihaishoKojoShinkokushoModel(this.EmployeeModel, this.CommonMasterModel);
        }

        /// <summary>
        /// All four flags stay false unless HasIaaDeductionMate holds for the employee and year;
        /// only then are the four conditions read from KihaishoKojoManagedBiz. IaaState.Equals
        /// compares all four, so a change in any one of them triggers the label in Save.
        /// </summary>
        private IaaState QueryIaaState()
        {
            var unit = new KihaishoKojoManagedBiz();
            var result = new IaaState();
            if (unit.HasIaaDeductionMate(this.FuyoKojoShinkokushoModel.EmployeeModel, this.CommonMasterModel.NenchoYear))
            {
                result.IsEmployee = unit.あなた自身が特別障害者(this.EmployeeModel);
                result.IsMate = unit.同一生計配偶者が特別障害者(this.EmployeeModel);
                result.IsDisabeldDependents = unit.扶養親族が特別障害者(this.EmployeeModel);
                result.IsYongerDependents = unit.扶養親族が23歳未満(this.EmployeeModel, this.CommonMasterModel.NenchoYear);
            }
            return result;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>保存に失敗した場合はFalse</returns>
        public bool Save()
        {
            // When saving is not allowed, nothing is written and true is returned, so callers
            // treat it as a success.
            if (!this.Is保存可能)
            {
                return true;
            }
            // 扶養親族追加削除
            this.CopyBackDependants();
            // 退職扶養親族追加削除
            this.CopyBackDepRetirements();
            // 扶養親族保存
            this.SetFuyoShinzokuNum();
            // The copy-backs and the count must be in the model before SaveInternal. A failed or
            // declined save returns false before the companion declaration is touched.
            if (!this.SaveInternal())
            {
                return false;
            }
            // The companion declaration is reloaded and saved after this one, and
            // NenchoSummaryData is set to null.
            this.EmployeeModel.LoadKihaishoKojoShinkokusho();
            this.EmployeeModel.SaveKihaishoKojoShinkokusho();
            this.EmployeeModel.NenchoSummaryData = null;

            var state = this.QueryIaaState();
            // A state that differs from the one taken in Load扶養親族情報 adds the label to the
            // companion declaration's input range.
            if (!this.beforeIaaState.Equals(state))
            {
                this.SetSL102ToKihaisho();
            }
            return true;   
        }

        private bool SaveInternal()
        {
            // Save(false) returns an int that is cast to SaveResult. Each confirm case asks the
            // user: Yes retries with Save(true) and the retry's result replaces the first, while
            // No turns the related input on and keeps the confirm value, so false is returned.
            // Error cases only show a message. Example: Save(false) gives 2 for an entered spouse
            // number, the user answers Yes, Save(true) gives 0, and the method returns true.
            var result = (SaveResult)this.FuyoKojoShinkokushoModel.Save(false);
            switch (result)
            {
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Confirm_DependentMyNumber:// 確認：扶養親族情報にマイナンバーの入力あり
                    if (MessageUtil.KyuyoMSG102() == MessageBoxResult.Yes)
                    {
                        result = (SaveResult)this.FuyoKojoShinkokushoModel.Save(true);
                    }
                    else
                    {
                        this.扶養親族等の詳細設定を行う = true;
                    }
                    break;
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Confirm_SposeMyNumber:// 確認：配偶者情報にマイナンバーの入力あり
                    if (MessageUtil.KyuyoMSG103() == MessageBoxResult.Yes)
                    {
                        result = (SaveResult)this.FuyoKojoShinkokushoModel.Save(true);
                    }
                    else
                    {
                        // Setting 配偶者_あり through its property also marks the model dirty, sets
                        // 税額再計算Flag and recounts.
                        this.配偶者_あり = true;
                    }
                    break;
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Error_ChangeSetting:// エラー：設定の変更エラー
                    MessageUtil.KyuyoMSG104();
                    break;
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Error_DeleteDependent:// エラー：扶養親族の削除エラー
                    MessageUtil.KyuyoMSG101();
                    break;
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Confirm_IaaDependentMyNumber:// 確認：所得金額調整控除対象で、マイナンバーを保持している場合 
                    if (MessageUtil.KyuyoMSG107() == MessageBoxResult.Yes)
                    {
                        result = (SaveResult)this.FuyoKojoShinkokushoModel.Save(true);
                    }
                    else
                    {
                        this.所得金額調整控除_所得金額調整 = true;
                    }
                    break;
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Confirm_DepRetirementMyNumber:// 確認：退職者からの扶養親族にマイナンバーの入力あり
                    if (MessageUtil.KyuyoMSG108() == MessageBoxResult.Yes)
                    {
                        result = (SaveResult)this.FuyoKojoShinkokushoModel.Save(true);
                    }
                    else
                    {
                        this.扶養親族等の詳細設定を行う = true;
                    }
                    break;
            }

            // Only Success returns true; any other value, including one with no SaveResult member,
            // returns false.
            switch (result)
            {
                case SaveResult.SetFuyoKojoShinkokushoContainerDataResult_Success:// 成功
                    return true;
            }
            return false;

        }
        /// <summary>
        /// キャンセル
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// 税額再計算要否判定
        /// </summary>
        /// <returns></returns>
        public bool ShouldCalculateAnnualIncome()
        {
            // Compares the current tax-calculation total with the snapshot from Load扶養親族情報.
            // Example: 2 at load and 3 now gives true. A category change that leaves the total
            // unchanged gives false here, though CheckNenzeigakuChangeOperation may still report
            // it.
            if (_税額計算上の合計CountOriginal != 税額計算上の合計Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 税額再計算フラグと保存可能フラグがtrueの場合に、年調計算未完了のラベルと次回所得情報反映のラベルを付与します
        /// ※保存可能フラグが立ってない場合は、ラベル登録を行わない
        /// </summary>
        public void SetSL102()
        {
            // Labels only when saving is allowed and 税額再計算Flag is set; the label is attached to
            // the dependant input dialog.
            if (!this.Is保存可能)
            {
                return;
            }
            if (this.税額再計算Flag)
            {
                this.SetLabelSL102(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.FuyoInputDialog);
            }
        }

        /// <summary>
        /// 基礎・配偶者・所得金額調整控除申告書の入力範囲にラベルを付与する
        /// </summary>
        private void SetSL102ToKihaisho()
        {
            // Unlike SetSL102, this ignores 税額再計算Flag. Save calls it only when the
            // income-adjustment state has changed.
            if (!this.Is保存可能)
            {
                return;
            }
            this.SetLabelSL102(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.RangeOfKihaishoDependentsInput);
        }

        /// <summary>
        /// 扶養親族同名フラグ
        /// </summary>
        /// <returns></returns>
        public bool IsFuyoshinzokuSameName()
        {
            // Returns false at once unless the adjustment person's flag is on.
            if (!所得金額調整控除_所得金額調整)
            {
                return false;
            }
            // Half-width and full-width spaces are removed from both names before an otherwise
            // exact comparison, so names that differ only in spacing match. The loop runs over a
            // ToList copy of the dependants field.
            foreach (var item in dependants.ToList())
            {
                if (所得金額調整控除_名前.Replace(" ", string.Empty).Replace("　", string.Empty) ==
                    item.Name.Replace(" ", string.Empty).Replace("　", string.Empty))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配偶者同名フラグ
        /// </summary>
        /// <returns></returns>
        public bool IsHaigushaSameName()
        {
            if (!所得金額調整控除_所得金額調整)
            {
                return false;
            }
            // Same space-insensitive comparison as IsFuyoshinzokuSameName, against the spouse's
            // name.
            if (所得金額調整控除_名前.Replace(" ", string.Empty).Replace("　", string.Empty) ==
                配偶者_名前.Replace(" ", string.Empty).Replace("　", string.Empty))
            {
                return true;
            }
            return false;
        }

        protected DependantModel CreateDependantModel()
        {
            // Creates a blank row: empty name, kana and relationship, living together, not a
            // non-resident, and NonResidentKubun 0. Other fields keep DependantInfoData defaults.
            // This handler subscription, and the one in the overload, routes row edits to
            // dependantModel_PropertyChanged.
            var newitem = new DependantModel(new DependantInfoData()
            {
                Name = string.Empty,
                Kana = string.Empty,
                Relationship = string.Empty,
                IsLivingTogether = true,
                IsNonResident = false,
                NonResidentKubun = 0,
            }, this.EventAggregator, this.EmployeeModel, this.CommonMasterModel, this.LabelFilterModelCollection);
            newitem.PropertyChanged += new PropertyChangedEventHandler(this.dependantModel_PropertyChanged);
            return newitem;
        }

        protected DependantModel CreateDependantModel(DependantInfoData dependant)
        {
            var newitem = new DependantModel(dependant, this.EventAggregator, this.EmployeeModel, this.CommonMasterModel, this.LabelFilterModelCollection);
            newitem.PropertyChanged += new PropertyChangedEventHandler(this.dependantModel_PropertyChanged);
            return newitem;
        }

        protected DepRetirementModel CreateDepRetirementModel()
        {
            // New retired-dependant rows start from DataInstanceExtension.DefaultDepRetirementData
            // and get the same change subscription as loaded rows.
            DepRetirementModel depRetirementModel = new DepRetirementModel(DataInstanceExtension.DefaultDepRetirementData, this.CommonMasterModel);
            depRetirementModel.PropertyChanged += new PropertyChangedEventHandler(this.depRetirementModel_PropertyChanged);
            return depRetirementModel;
        }

        protected DepRetirementModel CreateDepRetirementModel(DepRetirementData depRetirement)
        {
            DepRetirementModel depRetirementModel = new DepRetirementModel(depRetirement, this.CommonMasterModel);
            depRetirementModel.PropertyChanged += new PropertyChangedEventHandler(this.depRetirementModel_PropertyChanged);
            return depRetirementModel;
        }

        public void AddDependent()
        {
            // The Add raises CollectionChanged, which runs DependantsChanged to copy back, recount
            // and set the flags; the flags are also set here directly.
            Dependants.Add(this.CreateDependantModel());
            IsDirty = true;
            税額再計算Flag = true;
        }

        public void AddDepRetirement()
        {
            DepRetirements.Add(this.CreateDepRetirementModel());
            IsDirty = true;
        }

        public void DeleteDeleteDependent(DependantModel dependant)
        {
            // Removal raises CollectionChanged, which copies back and recounts. Remove leaves the
            // list unchanged for a row not in it, but the flags below are set either way.
            Dependants.Remove(dependant);
            IsDirty = true;
            税額再計算Flag = true;
        }

        public void DeleteDepRetirement(DepRetirementModel depRetirement)
        {
            DepRetirements.Remove(depRetirement);
            IsDirty = true;
        }

        public void Change配偶者_区分()
        {
            // Without a birthday the category is left unchanged. The age comes from AgeCalculator
            // for the year-end adjustment year: 69 gives General and 70 gives Elderly. Assigning
            // 配偶者_区分 marks the model dirty, sets 税額再計算Flag and recounts.
            if (!配偶者_生年月日.HasValue)
            {
                return;
            }
            var age = new AgeCalculator() { NenchoYear = this.CommonMasterModel.NenchoYear };
            if (age.CalcAge(配偶者_生年月日.Value) < 70)
            {
                配偶者_区分 = DependType.General;
            }
            else
            {
                配偶者_区分 = DependType.Elderly;
            }
        }

        public void InsertDependent(DependantModel currentDependant)
        {
            // The blank row goes before the given row. IndexOf returns -1 for a row not in the
            // list, and Insert rejects that index with ArgumentOutOfRangeException, so callers
            // must pass a current row.
            int index = Dependants.IndexOf(currentDependant);
            Dependants.Insert(index, CreateDependantModel());
            IsDirty = true;
            税額再計算Flag = true;
        }

        public void InsertDepRetirement(DepRetirementModel currentDepRetirement)
        {
            int index = DepRetirements.IndexOf(currentDepRetirement);
            // Same rule as InsertDependent: the new row goes before the given one, which must be
            // in the collection.
            DepRetirements.Insert(index, CreateDepRetirementModel());
            IsDirty = true;
        }

        public void EnableDisable寡婦又は寡夫_特別寡婦()
        {
        }

        public void EnableDisable扶養親族ボタン(bool isRecordSelected)
        {
            // Adding is always allowed; insert and delete need at least one row and a selected
            // record.
            IsEnabled行追加 = true;
            IsEnabled行挿入 = Dependants.Count >= 1 & isRecordSelected;
            IsEnabled行削除 = Dependants.Count >= 1 & isRecordSelected;
        }

        public void EnableDisable退職扶養親族ボタン(bool isRecordSelected)
        {
            // Same rule as for dependants, applied to the retired-dependant rows.
            IsEnabledDepRetirements行追加 = true;
            IsEnabledDepRetirements行挿入 = DepRetirements.Count >= 1 & isRecordSelected;
            IsEnabledDepRetirements行削除 = DepRetirements.Count >= 1 & isRecordSelected;
        }

        /// <summary>
        /// Snapshot taken in Load扶養親族情報 and compared with a fresh query in Save.
        /// </summary>
        private IaaState beforeIaaState;

        /// <summary>
        /// Value holder for the four income-adjustment conditions. All flags start false, and
        /// Equals compares them field by field, so two separately built instances with the same
        /// flags are equal.
        /// </summary>
        private class IaaState
        {
            public bool IsEmployee;
            public bool IsMate;
            public bool IsDisabeldDependents;
            public bool IsYongerDependents;

            public IaaState()
            {
                IsEmployee = false;
                this.IsMate = false;
                IsDisabeldDependents = false;
                IsYongerDependents = false;
            }

            public override bool Equals(object src)
            {
                if (!(src is IaaState))
                {
                    return false;
                }
                var state = src as IaaState;
                return state.IsDisabeldDependents == IsDisabeldDependents
                       && state.IsEmployee == this.IsEmployee
                       && state.IsMate == IsMate
                       && state.IsYongerDependents == IsYongerDependents;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        public void NotDoneCalculateAnnualIncome()
        {
            // Does nothing unless saving is allowed. Otherwise it adds the SL101 label with the
            // starting and current totals, clears HasCalculated, and saves the employee's portal
            // container.
            if (!this.Is保存可能) { return; }
            this.SetLabelSL101(_税額計算上の合計CountOriginal, this.税額計算上の合計Count);
            this.HasCalculated = false;
            this.EmployeeModel.SavePortalEmployeeContainer();
        }

        public void SetLabelSL119()
        {
            // Passes the loaded declaration model to the SetLabelSL119 overload that takes it.
            this.SetLabelSL119(this.FuyoKojoShinkokushoModel);
        }
    }
}
