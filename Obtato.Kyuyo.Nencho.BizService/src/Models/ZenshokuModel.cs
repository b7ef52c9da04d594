/*
 * Model for the previous-employment input screen. It wraps the employee's
 * ZenshokuInfoContainerData, exposing the hire date, the taxed-on-previous-job flag and three
 * amounts as bindable properties. Getters read the container, while setters compare against
 * private shadow fields, write the container and mark the model dirty. LoadZenshokuInfo fills the
 * container and pushes its values through those setters, then rebuilds the sticky notes and clears
 * IsDirty. SaveZenshokuInfo persists the data and updates labels, and ShowOrHide年調計算未使用注意メッセージ
 * decides whether a warning shows that the entry will not be used in the year-end calculation.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.LabelFilterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 前職入力のデータモデルです。
    /// </summary>
    public class ZenshokuModel : ShinkokushoModelBase
    {
        /// <summary>
        /// The shadow fields hold the last value given to each setter; the setters compare against
        /// them, not against what the getter returns.
        /// </summary>
        private bool _前職分徴収税額あり;

        private DateTime? _入社年月日;

        private decimal? _支払金額;

        private decimal? _社会保険料等の金額;

        private decimal? _源泉徴収税額;

        /// <summary>年調計算未使用で注意メッセージの表示するかどうかを取得するFlag</summary>
        protected bool _年調計算未使用注意メッセージ表示Flag = false;

        /// <summary>
        /// 前職入力のデータモデルを初期化します。
        /// </summary>
        /// <param name="eventAggregator">イベント通知インターフェース</param>
        /// <param name="employModel">社員</param>
        public ZenshokuModel(EmployeeModel employModel, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {

        }

        /// <summary>
        /// 前職の情報を読み込みます。
        /// </summary>
        public virtual void LoadZenshokuInfo()
        {
            // The container is loaded first so the getters below have data, and the payment rule
            // is loaded for 日付書式.
            this.EmployeeModel.LoadZenshokuInfo();
            this.CommonMasterModel.LoadPaymentRule();

            this.前職分徴収税額あり = this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.IsTaxedOnPreviousJob;
            this.入社年月日 = this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate;
            this.源泉徴収税額 = this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax;
            this.支払金額 = this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount;
            this.社会保険料等の金額 = this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount;

            // 保存の注意メッセージの表示／非表示制御のNotify
            this.NotifyPropertyChanged(() => this.前職分徴収税額あり);
            this.NotifyPropertyChanged(() => this.入社年月日);
            this.NotifyPropertyChanged(() => this.支払金額);
            this.NotifyPropertyChanged(() => this.社会保険料等の金額);
            this.NotifyPropertyChanged(() => this.源泉徴収税額);

            // The flag is exposed as a string, so the string property is what gets notified.
            this.NotifyPropertyChanged(() => this.年調計算未使用注意メッセージ表示Flag);
            this.NotifyPropertyChanged(() => this.日付書式);

            // Keeps the show or hide state across reloads; it defaults to shown when there is no
            // FusenModel yet.
            var showFusen = this.FusenModel == null || this.FusenModel.IsShowFusen;
            // A fresh model is needed because FillFusenModel only appends.
            this.FusenModel = new FusenModel();
            this.FillFusenModel(this.FusenModel, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.Zenshoku);
            this.fusenModel.IsShowFusen = showFusen;

            // Clears the dirt set by the setters during loading, so only later user edits count.
            IsDirty = false;
            Is保存可能 = true;
        }

        /// <summary>
        /// 前職の情報を保存します。
        /// </summary>
        public virtual bool SaveZenshokuInfo()
        {
            if (!Is保存可能)
            {
                return false;
            }
            // The portal container and the sticky notes are saved even when nothing is dirty, so a
            // false return does not mean nothing was written.
            this.EmployeeModel.SavePortalEmployeeContainer();

            this.UpdateFusenModel(this.fusenModel, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.Zenshoku);

            if (!IsDirty)
            {
                return false;
            }
            // Only a dirty model saves the previous-job info and then updates labels SL102, SL108
            // and SL119, using a freshly loaded FuyoKojoShinkokushoModel for SL119.
            this.EmployeeModel.SaveZenshokuInfo();

            this.SetLabelSL102(DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.Zenshoku);
            this.SetLabelSL108();
            var fuyoModel = new FuyoKojoShinkokushoModel(this.EmployeeModel);
            fuyoModel.Load();
            this.SetLabelSL119(fuyoModel);

            OperationLogger.WriteFrequencyOfUseLog(OperationLogger.DISPID_前職情報_保存);

            IsDirty = false;

            return true;
        }

        /// <summary>
        /// 年調計算未使用の注意メッセージの表示Flagを更新します。
        /// </summary>
        public virtual void ShowOrHide年調計算未使用注意メッセージ()
        {
            // With no hire date, the warning is hidden only when tax was withheld. With a hire
            // date, it is hidden only when tax was withheld and the date falls in the year-end
            // adjustment year. Example: NenchoYear N with a hire date in year N-1 and tax withheld
            // gives showed = true.
            bool showed = false;
            var 前職分徴収税額あり_ = this.前職分徴収税額あり;
            if (this.入社年月日が未入力である)
            {
                if (前職分徴収税額あり_)
                {
                    showed = false;
                }
                else if (!前職分徴収税額あり_)
                {
                    showed = true;
                }
            }
            else if (前職分徴収税額あり_ && this.入社年月日が現在の年調年度である)
            {
                showed = false;
            }
            else if (前職分徴収税額あり_ && !this.入社年月日が現在の年調年度である)
            {
                showed = true;
            }
            else if (!前職分徴収税額あり_ && this.入社年月日が現在の年調年度である)
            {
                showed = true;
            }
            else if (!前職分徴収税額あり_ && !this.入社年月日が現在の年調年度である)
            {
                showed = true;
            }

            // The field is set directly because the flag has no public setter.
            this._年調計算未使用注意メッセージ表示Flag = showed;

            this.NotifyPropertyChanged(() => this.年調計算未使用注意メッセージ表示Flag);
        }

        /// <summary>
        /// 年調計算未使用にする
        /// </summary>
        public virtual void NotDoneCalculateAnnualIncome()
        {
            if (!Is保存可能)
            {
                return;
            }

            // 計算状態を「されていない」ことにして保存し直し
            this.HasCalculated = false;
            // Only HasCalculated changes before this save; IsDirty is left as it was.
            this.EmployeeModel.SavePortalEmployeeContainer();

            // 画面は変わらない。
        }

        #region 値プロパティ

        public bool 前職分徴収税額あり
        {
            get
            {
                // The getter reads the container, while the setter compares against the shadow
                // field.
                return this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.IsTaxedOnPreviousJob;
            }

            set
            {
                if (this._前職分徴収税額あり != value)
                {
                    this._前職分徴収税額あり = value;
                    this.IsDirty = true;
                    this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.IsTaxedOnPreviousJob = value;
                    this.ShowOrHide年調計算未使用注意メッセージ();
                }
            }
        }

        public DateTime? 入社年月日
        {
            get
            {
                var date = this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate;

                // NullDate, or any earlier date, is reported as no date.
                if (ShinkokushoModelBase.IsNullDate(date))
                {
                    return null;
                }
                else
                {
                    return new DateTime?(date);
                }
            }

            set
            {
                if (this._入社年月日 != value)
                {
                    // Null and NullDate are treated as the same; both are stored as NullDate.
                    if (value == null || ShinkokushoModelBase.IsNullDate(value.Value))
                    {
                        // null と NullDate は同じものとして扱う

                        if (_入社年月日 != ShinkokushoModelBase.NullDate && _入社年月日 != null)
                        {
                            // IsDirty is set only if a real date was there before. Example: shadow
                            // NullDate and value null pass the check above but do not mark dirty.
                            this.IsDirty = true;
                        }

                        this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate = ShinkokushoModelBase.NullDate;
                        _入社年月日 = ShinkokushoModelBase.NullDate;
                    }
                    else
                    {
                        this.IsDirty = true;
                        this.EmployeeModel.ZenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate = value.Value;
                        _入社年月日 = value;
                    }
                    this.NotifyPropertyChanged(() => this.入社年月日);
                    this.ShowOrHide年調計算未使用注意メッセージ();
                }
            }
        }

        public decimal? 支払金額
        {
            get
            {
                // Always non-null, because the container holds a plain amount.
                return new decimal?(this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount);
            }
            set
            {
                if (this._支払金額 != value)
                {
                    this._支払金額 = value;
                    this.IsDirty = true;
                    // A cleared (null) amount is stored as 0, so the getter then returns 0.
                    this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount = value ?? 0;
                    NotifyPropertyChanged(() => this.支払金額);
                }
            }
        }

        public decimal? 社会保険料等の金額
        {
            get
            {
                return new decimal?(this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount);
            }
            set
            {
                if (this._社会保険料等の金額 != value)
                {
                    this._社会保険料等の金額 = value;
                    this.IsDirty = true;
                    this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount = value ?? 0;
                    this.NotifyPropertyChanged(() => this.社会保険料等の金額);
                }
            }
        }

        public decimal? 源泉徴収税額
        {
            get
            {
                return new decimal?(this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax);
            }
            set
            {
                if (this._源泉徴収税額 != value)
                {
                    this._源泉徴収税額 = value;
                    this.IsDirty = true;
                    this.EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax = value ?? 0;
                    NotifyPropertyChanged(() => this.源泉徴収税額);
                }
            }
        }

        /// <summary>
        /// 取得する、年調計算未使用の注意メッセージの表示Flagに対するアクセスメソッド
        /// </summary>
        public string 年調計算未使用注意メッセージ表示Flag
        {
            get
            {
                // Reflects the result of the last ShowOrHide call, returned as "Visible" or
                // "Hidden".
                return this._年調計算未使用注意メッセージ表示Flag ? "Visible" : "Hidden";
            }
        }

        public bool Is年調計算に使用される
        {
            get
            {
                // The inverse of that last warning decision.
                return !this._年調計算未使用注意メッセージ表示Flag;
            }
        }

        #endregion 値プロパティ

        public bool 入社年月日が現在の年調年度である
        {
            get
            {
                // Only the year is compared with NenchoYear, and a missing date gives false.
                long nen = CommonMasterModel.NenchoYear;
                if (this.入社年月日.HasValue)
                {
                    return this.入社年月日.Value.Year == nen;
                }

                return false;
            }
        }

        public bool 入社年月日が未入力である
        {
            get
            {
                // True both for null and for NullDate or earlier, since the getter maps those to
                // null.
                return !this.入社年月日.HasValue;
            }
        }
    }
}
