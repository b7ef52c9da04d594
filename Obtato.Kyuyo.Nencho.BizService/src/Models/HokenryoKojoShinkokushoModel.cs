/*
 * Holds the editable insurance-premium deduction figures for one employee and moves them between
 * the employee's stored container and four bindable child models: life insurance, earthquake
 * insurance, social insurance and small-enterprise mutual aid. Load asks EmployeeModel to fill the
 * container, then copies each stored input into the child models. The child models' setters raise
 * change notifications for every derived figure they feed, so bound views refresh after each edit.
 * No derived figure is stored in a child model; each getter recomputes it through HokenryoBizLogic
 * from the current inputs. UpdateContainerIfValueChanged compares inputs and derived figures with
 * the container and writes them back on any difference, after which Save hands persistence to
 * EmployeeModel.
 */
using System;
using System.Linq.Expressions;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// This parent model keeps no copy of the container. Every access goes through EmployeeModel,
    /// so replacing EmployeeModel changes which container Load, IsUpdated and
    /// UpdateContainerIfValueChanged touch. The child models keep whatever values they last held.
    /// </summary>
    public class HokenryoKojoShinkokushoModel
    {
        #region Parent Model Constructors

        /// <summary>
        /// The children are built eagerly with zero amounts. The earthquake rows start as None, the
        /// social rows start as UcODRateNoneApply, and the life-insurance kinds keep their enum
        /// default. Nothing is read from EmployeeModel here, so the children hold these starting
        /// values until Load copies the container in.
        /// </summary>
        public HokenryoKojoShinkokushoModel(EmployeeModel employeeModel, CommonMasterModel commonMasterModel)
        {
            EmployeeModel = employeeModel;
            CommonMasterModel = commonMasterModel;
            // The basic-info model is not created alongside these four. It is built on its first
            // read through 保険料控除基本情報.
            生命保険料控除 = new 生命保険料控除Model();
            地震保険料控除 = new 地震保険料控除Model();
            社会保険料控除 = new 社会保険料控除Model();
            小規模企業共済等掛金控除 = new 小規模企業共済等掛金控除Model();
        }

        #endregion

        #region Parent Implementation

        public EmployeeModel EmployeeModel { get; set; }

        public CommonMasterModel CommonMasterModel { get; set; }

        /// <summary>
        /// Fetched from EmployeeModel on every read, so it reflects whichever container the latest
        /// load placed there. A null EmployeeModel makes this getter throw NullReferenceException.
        /// </summary>
        public HokenryoKojoShinkokushoContainerData hokenryoKojoShinkokushoContainerData
        {
            get
            {
                return EmployeeModel.HokenryoKojoShinkokushoContainerData;
            }
        }

        /// <summary>
        /// Amounts are assigned before kinds on purpose. Each amount setter re-derives its kind
        /// through GetDefault…区分, so a stored kind assigned first could be replaced by that
        /// default. Assigning it afterwards keeps the saved value.
        /// </summary>
        protected virtual void Load生命保険料控除(
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData data)
        {
            // Each amount assignment runs the full setter. That setter raises the amount,
            // re-derives the row's kind and raises every general or pension total, so one load
            // fires a long chain of change events.
            生命保険料控除.一般生命保険料の金額1 = data.一般生命保険料の金額1;
            生命保険料控除.一般生命保険料の金額2 = data.一般生命保険料の金額2;
            生命保険料控除.一般生命保険料の金額3 = data.一般生命保険料の金額3;
            生命保険料控除.一般生命保険料の金額4 = data.一般生命保険料の金額4;
            生命保険料控除.個人年金保険料の金額1 = data.個人年金保険料の金額1;
            生命保険料控除.個人年金保険料の金額2 = data.個人年金保険料の金額2;
            生命保険料控除.個人年金保険料の金額3 = data.個人年金保険料の金額3;
            // Unlike the amount setters, the kind setters re-derive nothing, so each row ends this
            // method with exactly the kind that was stored in the container.
            生命保険料控除.一般生命保険料の区分1 = data.一般生命保険料の区分1;
            生命保険料控除.一般生命保険料の区分2 = data.一般生命保険料の区分2;
            生命保険料控除.一般生命保険料の区分3 = data.一般生命保険料の区分3;
            生命保険料控除.一般生命保険料の区分4 = data.一般生命保険料の区分4;
            生命保険料控除.個人年金保険料の区分1 = data.個人年金保険料の区分1;
            生命保険料控除.個人年金保険料の区分2 = data.個人年金保険料の区分2;
            生命保険料控除.個人年金保険料の区分3 = data.個人年金保険料の区分3;
            // Medical-care rows have no kind. Their placement after the kinds has no effect, and
            // each of these setters raises only the medical-care figures and the grand total.
            生命保険料控除.介護医療保険料の金額1 = data.介護医療保険料の金額1;
            生命保険料控除.介護医療保険料の金額2 = data.介護医療保険料の金額2;
            生命保険料控除.介護医療保険料の金額3 = data.介護医療保険料の金額3;
        }

        /// <summary>
        /// Until this runs, the children hold their constructor values, so an earlier IsUpdated
        /// call compares those values against the container.
        /// </summary>
        public void Load()
        {
            EmployeeModel.LoadHokenryoKojoShinkokusho();

            // EmployeeModel.LoadHokenryoKojoShinkokusho must run first, because the container read
            // here is taken from EmployeeModel on every access and is only filled by that call.
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData lifeInsuranceDeductInfo =
                hokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo;

            // Life insurance goes through the virtual hook, so a subclass can change which life
            // fields are loaded. The categories below are loaded here in every case.
            Load生命保険料控除(lifeInsuranceDeductInfo);

            // 金額 is set before its kind for the same reason: the 地震保険料.金額 setter re-derives the
            // kind from the amount.
            地震保険料控除.地震保険料1.金額 = lifeInsuranceDeductInfo.地震保険料の金額1;
            地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分 =
                lifeInsuranceDeductInfo.地震保険料_旧長期損害保険料の区分1;
            地震保険料控除.地震保険料2.金額 = lifeInsuranceDeductInfo.地震保険料の金額2;
            地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分 =
                lifeInsuranceDeductInfo.地震保険料_旧長期損害保険料の区分2;

            // Social-insurance amounts have no derived kind, so the order of amount and kind does
            // not matter here. Both values are assigned on the inner rows, so only the rows' own
            // notifications fire and 社会保険料控除額合計 is not raised.
            社会保険料控除.社会保険料1.金額 = lifeInsuranceDeductInfo.社会保険料の金額1;
            社会保険料控除.社会保険料1.区分 = lifeInsuranceDeductInfo.社会保険料控除の区分1;
            社会保険料控除.社会保険料2.金額 = lifeInsuranceDeductInfo.社会保険料の金額2;
            社会保険料控除.社会保険料2.区分 = lifeInsuranceDeductInfo.社会保険料控除の区分2;

            // These four go through the model's own setters, so each assignment raises the
            // small-enterprise total.
            小規模企業共済等掛金控除.独立行政法人中小企業基盤整備機構の共済契約の掛金 =
                lifeInsuranceDeductInfo.独立行政法人中小企業基盤整備機構の共済契約の掛金;
            小規模企業共済等掛金控除.企業型年金加入者掛金 =
                lifeInsuranceDeductInfo.企業型年金加入者掛金;
            小規模企業共済等掛金控除.個人型年金加入者掛金 =
                lifeInsuranceDeductInfo.個人型年金加入者掛金;
            小規模企業共済等掛金控除.心身障害者扶養共済制度に関する契約の掛金 =
                lifeInsuranceDeductInfo.心身障害者扶養共済制度に関する契約の掛金;

            // The basic-info model is created lazily on first access, so the employer and employee
            // details are loaded only after the deduction figures.
            保険料控除基本情報.LoadCompanyInfo();
            // Each of these two calls reloads its source on the master or employee model before
            // raising the header properties. They are not only notifications.
            保険料控除基本情報.LoadShinkokushoEmployeeInfo();
        }

        /// <summary>
        /// Compares against the container as EmployeeModel currently holds it. Nothing is loaded or
        /// written by this check.
        /// </summary>
        public bool IsUpdated()
        {
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData lifeInsuranceDeductInfo =
                hokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo;

            return IsUpdated(lifeInsuranceDeductInfo);
        }

        /// <summary>
        /// The checks run from inputs to derived figures and stop at the first mismatch. Because
        /// UpdateContainerIfValueChanged writes only when the check through IsUpdated returns true,
        /// a subclass that overrides this also controls when life-insurance edits get written back.
        /// </summary>
        protected virtual bool IsUpdated生命保険料(
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData cmpTarget)
        {
            // Decimal equality compares numeric value, so a stored 1000.00 and a model value of
            // 1000 count as equal and do not trigger an update.
            if (cmpTarget.一般生命保険料の金額1 != 生命保険料控除.一般生命保険料の金額1)
                return true;

            if (cmpTarget.一般生命保険料の金額2 != 生命保険料控除.一般生命保険料の金額2)
                return true;

            if (cmpTarget.一般生命保険料の金額3 != 生命保険料控除.一般生命保険料の金額3)
                return true;

            if (cmpTarget.一般生命保険料の金額4 != 生命保険料控除.一般生命保険料の金額4)
                return true;

            // The container's general deduction is compared against 一般の生命保険料の控除額, which is the
            // figure that chooses between the old-only deduction and the combined new-plus-old
            // deduction.
            if (cmpTarget.一般の生命保険料控除額 != 生命保険料控除.一般の生命保険料の控除額)
                return true;

            // Kinds are compared as enum values. A kind that GetDefault changed after an amount
            // edit therefore counts as a change even when the user never touched the kind.
            if (cmpTarget.一般生命保険料の区分1 != 生命保険料控除.一般生命保険料の区分1)
                return true;

            if (cmpTarget.一般生命保険料の区分2 != 生命保険料控除.一般生命保険料の区分2)
                return true;

            if (cmpTarget.一般生命保険料の区分3 != 生命保険料控除.一般生命保険料の区分3)
                return true;

            if (cmpTarget.一般生命保険料の区分4 != 生命保険料控除.一般生命保険料の区分4)
                return true;

            if (cmpTarget.介護医療保険料の金額1 != 生命保険料控除.介護医療保険料の金額1)
                return true;

            if (cmpTarget.介護医療保険料の金額2 != 生命保険料控除.介護医療保険料の金額2)
                return true;

            if (cmpTarget.介護医療保険料の金額3 != 生命保険料控除.介護医療保険料の金額3)
                return true;

            // The medical-care deduction is compared against the result of
            // HokenryoBizLogic.介護医療保険料の計算 applied to the three-row sum.
            if (cmpTarget.介護医療保険料控除額 != 生命保険料控除.生命保険料控除額_介護医療)
                return true;

            if (cmpTarget.個人年金保険料の金額1 != 生命保険料控除.個人年金保険料の金額1)
                return true;

            if (cmpTarget.個人年金保険料の金額2 != 生命保険料控除.個人年金保険料の金額2)
                return true;

            if (cmpTarget.個人年金保険料の金額3 != 生命保険料控除.個人年金保険料の金額3)
                return true;

            if (cmpTarget.個人年金保険料控除額 != 生命保険料控除.個人年金保険料の控除額)
                return true;

            if (cmpTarget.個人年金保険料の区分1 != 生命保険料控除.個人年金保険料の区分1)
                return true;

            if (cmpTarget.個人年金保険料の区分2 != 生命保険料控除.個人年金保険料の区分2)
                return true;

            if (cmpTarget.個人年金保険料の区分3 != 生命保険料控除.個人年金保険料の区分3)
                return true;

            // From here on, the container's stored per-contract sums are checked against sums that
            // the model recomputes from the rows on this read.
            if (cmpTarget.一般の生命保険料合計_旧契約 != 生命保険料控除.一般の生命保険料_旧契約)
                return true;

            if (cmpTarget.一般の生命保険料合計_新契約 != 生命保険料控除.一般の生命保険料_新契約)
                return true;

            if (cmpTarget.介護医療保険料合計 != 生命保険料控除.介護医療保険料_新契約)
                return true;

            if (cmpTarget.個人年金保険料合計_旧契約 != 生命保険料控除.個人年金保険料_旧契約)
                return true;

            if (cmpTarget.個人年金保険料合計_新契約 != 生命保険料控除.個人年金保険料_新契約)
                return true;

            // The grand total is compared last. By this point every input has already matched, so
            // a mismatch here can come only from the HokenryoBizLogic rules.
            if (cmpTarget.生命保険料控除額 != 生命保険料控除.生命保険料控除額_計)
                return true;

            return false;
        }

        /// <summary>
        /// Compares both the inputs and the derived totals and deductions with the stored
        /// container. If the calculation in HokenryoBizLogic changes, stored data counts as updated
        /// even when no input was touched. The first difference found returns true.
        /// </summary>
        bool IsUpdated(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData cmpTarget)
        {
            // Life insurance is checked first, then earthquake, social insurance and
            // small-enterprise aid. The order only affects which mismatch is found first, not the
            // result.
            if (IsUpdated生命保険料(cmpTarget))
                return true;

            if (cmpTarget.地震保険料の金額1 != 地震保険料控除.地震保険料1.金額)
                return true;

            // The earthquake kind decides which sum a row's amount joins, so a kind change alone
            // counts as updated even with the same amount.
            if (cmpTarget.地震保険料_旧長期損害保険料の区分1 !=
                地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分)
                return true;

            if (cmpTarget.地震保険料の金額2 != 地震保険料控除.地震保険料2.金額)
                return true;

            if (cmpTarget.地震保険料_旧長期損害保険料の区分2 !=
                地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分)
                return true;

            // Each of these three derived getters rebuilds its value from both rows at the moment
            // of the comparison.
            if (cmpTarget.地震保険料合計 != 地震保険料控除.地震保険料合計)
                return true;

            if (cmpTarget.旧長期損害保険料合計 != 地震保険料控除.旧長期損害保険料合計)
                return true;

            if (cmpTarget.地震保険料控除額 != 地震保険料控除.地震保険料控除額)
                return true;

            if (cmpTarget.社会保険料の金額1 != 社会保険料控除.社会保険料1.金額)
                return true;

            // A change that only toggles the national-pension flag on a row still makes this
            // comparison fail, because the flag is stored as this kind.
            if (cmpTarget.社会保険料控除の区分1 != 社会保険料控除.社会保険料1.区分)
                return true;

            if (cmpTarget.社会保険料の金額2 != 社会保険料控除.社会保険料2.金額)
                return true;

            if (cmpTarget.社会保険料控除の区分2 != 社会保険料控除.社会保険料2.区分)
                return true;

            if (cmpTarget.社会保険料控除額合計 != 社会保険料控除.社会保険料控除額合計)
                return true;

            // The national-pension subtotal is compared on its own, apart from the overall
            // social-insurance total it is part of.
            if (cmpTarget.社保合計のうち国民年金保険料等の合計 != 社会保険料控除.社保合計のうち国民年金保険料等の合計)
                return true;

            if (cmpTarget.独立行政法人中小企業基盤整備機構の共済契約の掛金 !=
                小規模企業共済等掛金控除.独立行政法人中小企業基盤整備機構の共済契約の掛金)
                return true;

            if (cmpTarget.企業型年金加入者掛金 != 小規模企業共済等掛金控除.企業型年金加入者掛金)
                return true;

            if (cmpTarget.個人型年金加入者掛金 != 小規模企業共済等掛金控除.個人型年金加入者掛金)
                return true;

            if (cmpTarget.心身障害者扶養共済制度に関する契約の掛金 !=
                小規模企業共済等掛金控除.心身障害者扶養共済制度に関する契約の掛金)
                return true;

            // The total is recomputed by HokenryoBizLogic.合計 from the four inputs checked just
            // above.
            if (cmpTarget.小規模企業共済等掛金控除合計 != 小規模企業共済等掛金控除.小規模企業共済等掛金控除合計)
                return true;

            return false;
        }

        /// <summary>
        /// Only getters are read on the model side, so this copy changes no model state and raises
        /// no notifications. The container passed in is changed in place.
        /// </summary>
        protected virtual void UpdateUpdateContainerFor生命保険料(
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData data)
        {
            // Amounts and kinds are written straight to the container. No default kind is
            // re-derived here, so the container ends with the model's current kinds.
            data.一般生命保険料の金額1 = 生命保険料控除.一般生命保険料の金額1;
            data.一般生命保険料の金額2 = 生命保険料控除.一般生命保険料の金額2;
            data.一般生命保険料の金額3 = 生命保険料控除.一般生命保険料の金額3;
            data.一般生命保険料の金額4 = 生命保険料控除.一般生命保険料の金額4;

            data.一般生命保険料の区分1 = 生命保険料控除.一般生命保険料の区分1;
            data.一般生命保険料の区分2 = 生命保険料控除.一般生命保険料の区分2;
            data.一般生命保険料の区分3 = 生命保険料控除.一般生命保険料の区分3;
            data.一般生命保険料の区分4 = 生命保険料控除.一般生命保険料の区分4;

            data.個人年金保険料の金額1 = 生命保険料控除.個人年金保険料の金額1;
            data.個人年金保険料の金額2 = 生命保険料控除.個人年金保険料の金額2;
            data.個人年金保険料の金額3 = 生命保険料控除.個人年金保険料の金額3;

            data.個人年金保険料の区分1 = 生命保険料控除.個人年金保険料の区分1;
            data.個人年金保険料の区分2 = 生命保険料控除.個人年金保険料の区分2;
            data.個人年金保険料の区分3 = 生命保険料控除.個人年金保険料の区分3;

            data.介護医療保険料の金額1 = 生命保険料控除.介護医療保険料の金額1;
            data.介護医療保険料の金額2 = 生命保険料控除.介護医療保険料の金額2;
            data.介護医療保険料の金額3 = 生命保険料控除.介護医療保険料の金額3;

            // Sums and deductions are read from the getters at this moment, so they reflect the
            // amounts and kinds copied just above.
            data.一般の生命保険料合計_新契約 = 生命保険料控除.一般の生命保険料_新契約;
            data.一般の生命保険料合計_旧契約 = 生命保険料控除.一般の生命保険料_旧契約;
            // This deduction is filled from 生命保険料控除額_一般, the result of 一般の生命保険料控除合計額の計算 on the old
            // and new sums. The pension deduction below is filled the same way from 生命保険料控除額_個人年金.
            data.一般の生命保険料控除額 = 生命保険料控除.生命保険料控除額_一般;
            data.個人年金保険料合計_新契約 = 生命保険料控除.個人年金保険料_新契約;
            data.個人年金保険料合計_旧契約 = 生命保険料控除.個人年金保険料_旧契約;
            data.個人年金保険料控除額 = 生命保険料控除.生命保険料控除額_個人年金;
            data.介護医療保険料合計 = 生命保険料控除.介護医療保険料_新契約;
            data.介護医療保険料控除額 = 生命保険料控除.生命保険料控除額_介護医療;
            data.生命保険料控除額 = 生命保険料控除.生命保険料控除額_計;
        }

        /// <summary>
        /// Writes into the same container object that EmployeeModel holds, and only when IsUpdated
        /// finds a difference. Returns false with nothing written when nothing differs. Save
        /// persists through EmployeeModel, so call this before Save or the edits are not included.
        /// </summary>
        public bool UpdateContainerIfValueChanged()
        {
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData lifeInsuranceDeductInfo =
                hokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo;

            // One mismatch anywhere, in an input or in a derived figure, is enough to rewrite
            // every category below, not only the category that differed.
            if (!IsUpdated(lifeInsuranceDeductInfo))
                return false;

            // Life insurance goes through the virtual hook so a subclass can change which life
            // fields are copied. The remaining categories are always copied here.
            UpdateUpdateContainerFor生命保険料(lifeInsuranceDeductInfo);

            // Earthquake inputs are copied first and their three derived figures after. Those
            // figures come from getters that recompute from both rows.
            lifeInsuranceDeductInfo.地震保険料の金額1 = 地震保険料控除.地震保険料1.金額;
            lifeInsuranceDeductInfo.地震保険料_旧長期損害保険料の区分1 =
                地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分;
            lifeInsuranceDeductInfo.地震保険料の金額2 = 地震保険料控除.地震保険料2.金額;
            lifeInsuranceDeductInfo.地震保険料_旧長期損害保険料の区分2 =
                地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分;

            lifeInsuranceDeductInfo.地震保険料合計 = 地震保険料控除.地震保険料合計;
            lifeInsuranceDeductInfo.旧長期損害保険料合計 = 地震保険料控除.旧長期損害保険料合計;
            lifeInsuranceDeductInfo.地震保険料控除額 = 地震保険料控除.地震保険料控除額;

            // Social-insurance amounts and kinds are copied row by row, followed by the total and
            // the national-pension subtotal.
            lifeInsuranceDeductInfo.社会保険料の金額1 = 社会保険料控除.社会保険料1.金額;
            lifeInsuranceDeductInfo.社会保険料控除の区分1 = 社会保険料控除.社会保険料1.区分;
            lifeInsuranceDeductInfo.社会保険料の金額2 = 社会保険料控除.社会保険料2.金額;
            lifeInsuranceDeductInfo.社会保険料控除の区分2 = 社会保険料控除.社会保険料2.区分;

            lifeInsuranceDeductInfo.社会保険料控除額合計 = 社会保険料控除.社会保険料控除額合計;
            lifeInsuranceDeductInfo.社保合計のうち国民年金保険料等の合計 =
                社会保険料控除.社保合計のうち国民年金保険料等の合計;

            // The four small-enterprise inputs and their recomputed total complete the write.
            lifeInsuranceDeductInfo.独立行政法人中小企業基盤整備機構の共済契約の掛金 =
                小規模企業共済等掛金控除.独立行政法人中小企業基盤整備機構の共済契約の掛金;
            lifeInsuranceDeductInfo.企業型年金加入者掛金 =
                小規模企業共済等掛金控除.企業型年金加入者掛金;
            lifeInsuranceDeductInfo.個人型年金加入者掛金 =
                小規模企業共済等掛金控除.個人型年金加入者掛金;
            lifeInsuranceDeductInfo.心身障害者扶養共済制度に関する契約の掛金 =
                小規模企業共済等掛金控除.心身障害者扶養共済制度に関する契約の掛金;
            lifeInsuranceDeductInfo.小規模企業共済等掛金控除合計 =
                小規模企業共済等掛金控除.小規模企業共済等掛金控除合計;

            return true;
        }

        /// <summary>
        /// IsUpdated is not checked here, so Save always delegates to EmployeeModel, even when
        /// nothing changed.
        /// </summary>
        public void Save()
        {
            EmployeeModel.SaveHokenryoKojoShinkokusho();
        }

        #endregion

        #region Child Implementation

        /// <summary>
        /// The parent raises no change notifications, so replacing a child model through one of
        /// these setters does not inform bound views.
        /// </summary>
        public 生命保険料控除Model 生命保険料控除 { get; set; }

        public 地震保険料控除Model 地震保険料控除 { get; set; }

        public 社会保険料控除Model 社会保険料控除 { get; set; }

        public 小規模企業共済等掛金控除Model 小規模企業共済等掛金控除 { get; set; }

        private 保険料控除基本情報Model _保険料控除基本情報;

        /// <summary>
        /// Created on first read with whatever EmployeeModel and CommonMasterModel hold at that
        /// moment. Replacing either model later does not rebuild this instance unless the setter is
        /// used.
        /// </summary>
        public 保険料控除基本情報Model 保険料控除基本情報
        {
            get
            {
                // The first read usually comes from the end of Load. Any earlier read builds the
                // model from whichever EmployeeModel and CommonMasterModel are set at that moment.
                if (_保険料控除基本情報 == null)
                    _保険料控除基本情報 = new 保険料控除基本情報Model(EmployeeModel, CommonMasterModel);

                return _保険料控除基本情報;
            }
            set { _保険料控除基本情報 = value; }
        }

        #endregion

        #region 生命保険料控除 Model

        /// <summary>
        /// Holds four general rows, three pension rows and three medical-care rows. Every sum and
        /// deduction is a getter that recomputes from the rows, and each setter raises the names of
        /// the figures it feeds.
        /// </summary>
        public class 生命保険料控除Model : NotifyPropertyChangedObject
        {
            /// <summary>
            /// Only the amounts are set. The kinds stay at the enum's default, so a fresh row
            /// counts in the old or new sum only if that default equals Old or New.
            /// </summary>
            public 生命保険料控除Model()
            {
                _一般生命保険料の金額1 = 0;
                _一般生命保険料の金額2 = 0;
                _一般生命保険料の金額3 = 0;
                _一般生命保険料の金額4 = 0;
                _個人年金保険料の金額1 = 0;
                _個人年金保険料の金額2 = 0;
                _個人年金保険料の金額3 = 0;
                _介護医療保険料の金額1 = 0;
                _介護医療保険料の金額2 = 0;
                _介護医療保険料の金額3 = 0;
            }

            #region 一般の生命保険料

            private decimal _一般生命保険料の金額1;

            public decimal 一般生命保険料の金額1
            {
                get { return _一般生命保険料の金額1; }
                set
                {
                    _一般生命保険料の金額1 = value;
                    NotifyPropertyChanged(() => 一般生命保険料の金額1);

                    // The field is assigned before this call, so GetDefault一般生命保険料区分 sees the new
                    // amount together with the current kind. Assigning through the property also
                    // raises the kind's notifications and the 新契約 and 旧契約 flags.
                    一般生命保険料の区分1 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般生命保険料の区分1,
                                                                                   一般生命保険料の金額1);
                    // The kind assignment above has already raised this list once. It is raised
                    // again here, and both raises see the final amount and kind.
                    this.Notify一般の生命保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 _一般生命保険料の区分1;

            /// <summary>
            /// 一般生命保険料の区分1。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般生命保険料の区分1
            {
                get { return _一般生命保険料の区分1; }
                set
                {
                    // Assigning a kind never changes the amount, so this setter cannot loop back
                    // into the amount setter. It is not guarded against equal values, so binding
                    // the same kind again still raises every notification.
                    _一般生命保険料の区分1 = value;

                    NotifyPropertyChanged(() => 一般生命保険料の区分1);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分1新契約);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分1旧契約);
                    this.Notify一般の生命保険料();
                }
            }

            /// <summary>
            /// Both flags are false when the kind is neither New nor Old. Such a row falls into
            /// neither contract sum.
            /// </summary>
            public bool Is一般生命保険料の区分1新契約
            {
                get { return 一般生命保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New; }
            }

            public bool Is一般生命保険料の区分1旧契約
            {
                get { return 一般生命保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old; }
            }

            private decimal _一般生命保険料の金額2;

            public decimal 一般生命保険料の金額2
            {
                get { return _一般生命保険料の金額2; }

                set
                {
                    _一般生命保険料の金額2 = value;
                    NotifyPropertyChanged(() => 一般生命保険料の金額2);

                    // Same sequence as row 1: store the amount, raise it, re-derive the kind from
                    // it, then raise the general totals.
                    一般生命保険料の区分2 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般生命保険料の区分2,
                                                                                   一般生命保険料の金額2);
                    this.Notify一般の生命保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 _一般生命保険料の区分2;

            /// <summary>
            /// 一般生命保険料の区分2。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般生命保険料の区分2
            {
                get { return _一般生命保険料の区分2; }
                set
                {
                    _一般生命保険料の区分2 = value;

                    NotifyPropertyChanged(() => 一般生命保険料の区分2);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分2新契約);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分2旧契約);
                    this.Notify一般の生命保険料();
                }
            }

            public bool Is一般生命保険料の区分2新契約
            {
                get { return 一般生命保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New; }
            }

            public bool Is一般生命保険料の区分2旧契約
            {
                get { return 一般生命保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old; }
            }

            private decimal _一般生命保険料の金額3;

            public decimal 一般生命保険料の金額3
            {
                get { return _一般生命保険料の金額3; }

                set
                {
                    _一般生命保険料の金額3 = value;
                    NotifyPropertyChanged(() => 一般生命保険料の金額3);

                    一般生命保険料の区分3 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般生命保険料の区分3,
                                                                                   一般生命保険料の金額3);
                    this.Notify一般の生命保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 _一般生命保険料の区分3;

            /// <summary>
            /// 一般生命保険料の区分3。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般生命保険料の区分3
            {
                get { return _一般生命保険料の区分3; }
                set
                {
                    _一般生命保険料の区分3 = value;

                    NotifyPropertyChanged(() => 一般生命保険料の区分3);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分3新契約);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分3旧契約);
                    this.Notify一般の生命保険料();
                }
            }

            public bool Is一般生命保険料の区分3新契約
            {
                get { return 一般生命保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New; }
            }

            public bool Is一般生命保険料の区分3旧契約
            {
                get { return 一般生命保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old; }
            }

            private decimal _一般生命保険料の金額4;

            public decimal 一般生命保険料の金額4
            {
                get { return _一般生命保険料の金額4; }

                set
                {
                    _一般生命保険料の金額4 = value;
                    NotifyPropertyChanged(() => 一般生命保険料の金額4);

                    一般生命保険料の区分4 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般生命保険料の区分4,
                                                                                   一般生命保険料の金額4);
                    this.Notify一般の生命保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 _一般生命保険料の区分4;

            public bool Is一般生命保険料の区分4新契約
            {
                get { return 一般生命保険料の区分4 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New; }
            }

            public bool Is一般生命保険料の区分4旧契約
            {
                get { return 一般生命保険料の区分4 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old; }
            }

            /// <summary>
            /// 一般生命保険料の区分4。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般生命保険料の区分4
            {
                get { return _一般生命保険料の区分4; }
                set
                {
                    _一般生命保険料の区分4 = value;

                    NotifyPropertyChanged(() => 一般生命保険料の区分4);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分4新契約);
                    NotifyPropertyChanged(() => Is一般生命保険料の区分4旧契約);
                    this.Notify一般の生命保険料();
                }
            }

            #endregion

            #region 個人年金保険料

            private decimal _個人年金保険料の金額1;

            public decimal 個人年金保険料の金額1
            {
                get { return _個人年金保険料の金額1; }

                set
                {
                    _個人年金保険料の金額1 = value;
                    NotifyPropertyChanged(() => 個人年金保険料の金額1);

                    // The field is assigned before this call, so GetDefault個人年金保険料区分 sees the new
                    // amount together with the current kind.
                    個人年金保険料の区分1 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料の区分1,
                                                                                     個人年金保険料の金額1);
                    // This is the pension list, not the general one, so a pension edit does not
                    // raise the general figures. The grand total appears in both lists.
                    Notfiy個人年金保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 _個人年金保険料の区分1;

            /// <summary>
            /// 個人年金保険料の区分1。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料の区分1
            {
                get { return _個人年金保険料の区分1; }
                set
                {
                    // Same pattern as the general kinds: store, raise the kind and its two flags,
                    // then raise every pension figure.
                    _個人年金保険料の区分1 = value;

                    NotifyPropertyChanged(() => 個人年金保険料の区分1);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分1新契約);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分1旧契約);
                    Notfiy個人年金保険料();
                }
            }

            public bool Is個人年金保険料の区分1新契約
            {
                get { return 個人年金保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New; }
            }

            public bool Is個人年金保険料の区分1旧契約
            {
                get { return 個人年金保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old; }
            }

            private decimal _個人年金保険料の金額2;

            public decimal 個人年金保険料の金額2
            {
                get { return _個人年金保険料の金額2; }

                set
                {
                    _個人年金保険料の金額2 = value;
                    NotifyPropertyChanged(() => 個人年金保険料の金額2);

                    個人年金保険料の区分2 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料の区分2,
                                                                                     個人年金保険料の金額2);
                    Notfiy個人年金保険料();
                }
            }

            private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 _個人年金保険料の区分2;

            /// <summary>
            /// 個人年金保険料の区分2。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料の区分2
            {
                get { return _個人年金保険料の区分2; }
                set
                {
                    _個人年金保険料の区分2 = value;

                    NotifyPropertyChanged(() => 個人年金保険料の区分2);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分2新契約);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分2旧契約);
                    Notfiy個人年金保険料();
                }
            }

            public bool Is個人年金保険料の区分2新契約
            {
                get { return 個人年金保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New; }
            }

            public bool Is個人年金保険料の区分2旧契約
            {
                get { return 個人年金保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old; }
            }

            private decimal _個人年金保険料の金額3;

            public decimal 個人年金保険料の金額3
            {
                get { return _個人年金保険料の金額3; }

                set
                {
                    _個人年金保険料の金額3 = value;
                    NotifyPropertyChanged(() => 個人年金保険料の金額3);

                    個人年金保険料の区分3 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料の区分3,
                                                                                     個人年金保険料の金額3);
                    Notfiy個人年金保険料();
                }
            }

            private
                HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 _個人年金保険料の区分3;

            /// <summary>
            /// 個人年金保険料の区分3。
            /// </summary>
            /// <remarks>
            /// ここの set はバインド用。
            /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
            /// </remarks>
            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料の区分3
            {
                get { return _個人年金保険料の区分3; }
                set
                {
                    _個人年金保険料の区分3 = value;

                    NotifyPropertyChanged(() => 個人年金保険料の区分3);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分3新契約);
                    NotifyPropertyChanged(() => Is個人年金保険料の区分3旧契約);
                    Notfiy個人年金保険料();
                }
            }

            public bool Is個人年金保険料の区分3新契約
            {
                get { return 個人年金保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New; }
            }

            public bool Is個人年金保険料の区分3旧契約
            {
                get { return 個人年金保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old; }
            }

            #endregion

            #region Notify

            /// <summary>
            /// Any change to a general-premium amount or kind can move every derived figure listed
            /// here. A new figure that depends on those inputs must be added to this list, or bound
            /// views will show stale values.
            /// </summary>
            private void Notify一般の生命保険料()
            {
                NotifyPropertyChanged(() => 一般の生命保険料_旧契約);
                NotifyPropertyChanged(() => 一般の生命保険料_新契約);
                NotifyPropertyChanged(() => 一般の生命保険料の新区分の控除額);
                NotifyPropertyChanged(() => 一般の生命保険料の旧区分の控除額);
                NotifyPropertyChanged(() => 一般の生命保険料の新区分と旧区分の控除額の合計額);
                NotifyPropertyChanged(() => 一般の生命保険料の控除額);
                NotifyPropertyChanged(() => 生命保険料控除額_計);
                NotifyPropertyChanged(() => 生命保険料控除額_一般);
            }

            #endregion

            #region 保険料控除（一般）の計算

            /// <summary>
            /// Sums only the rows whose kind is 旧契約. Rows of any other kind, including one with no
            /// kind chosen yet, fall into neither this sum nor the 新契約 sum. For example, rows 1 and
            /// 3 old with 10000 and 5000 give 15000.
            /// </summary>
            public decimal 一般の生命保険料_旧契約
            {
                get
                {
                    decimal result = default(decimal);

                    if (this.一般生命保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old)
                        result += 一般生命保険料の金額1;
                    if (this.一般生命保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old)
                        result += 一般生命保険料の金額2;
                    if (this.一般生命保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old)
                        result += 一般生命保険料の金額3;
                    if (this.一般生命保険料の区分4 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old)
                        result += 一般生命保険料の金額4;

                    return result;
                }
            }

            /// <summary>
            /// Old-contract sums go through the pre-H24 rule. The result of the H24-onward rule is
            /// computed separately in 一般の生命保険料の新区分の控除額.
            /// </summary>
            public decimal 一般の生命保険料の旧区分の控除額
            {
                get { return HokenryoBizLogic.一般の生命保険料の計算H23以前(this.一般の生命保険料_旧契約); }
            }

            /// <summary>
            /// The mirror of the old-contract sum, for New rows only. For example, rows 2 and 4
            /// marked New with 20000 and 8000 give 28000, and an Old row 1 adds nothing here.
            /// </summary>
            public decimal 一般の生命保険料_新契約
            {
                get
                {
                    decimal result = default(decimal);

                    if (this.一般生命保険料の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New)
                        result += 一般生命保険料の金額1;
                    if (this.一般生命保険料の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New)
                        result += 一般生命保険料の金額2;
                    if (this.一般生命保険料の区分3 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New)
                        result += 一般生命保険料の金額3;
                    if (this.一般生命保険料の区分4 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New)
                        result += 一般生命保険料の金額4;

                    return result;
                }
            }

            public decimal 一般の生命保険料の新区分の控除額
            {
                // Recomputed on every read, like each figure built on it, so every binding refresh
                // reruns the H24-onward rule on the current sum.
                get { return HokenryoBizLogic.一般の生命保険料の計算H24以降(this.一般の生命保険料_新契約); }
            }

            public decimal 一般の生命保険料の新区分と旧区分の控除額の合計額
            {
                get
                {
                    // The argument order is new first, then old. The final deduction below takes
                    // old first, then this combined amount, so keep each order when editing these
                    // calls.
                    return
                        HokenryoBizLogic.一般の生命保険料の新区分と旧区分の控除額の合計額の計算(this.
                                                                                                一般の生命保険料の新区分の控除額,
                                                                                            this.
                                                                                                一般の生命保険料の旧区分の控除額);
                }
            }

            /// <summary>
            /// The final general deduction is taken from the old-only deduction and the combined
            /// new-plus-old deduction. HokenryoBizLogic decides between the two.
            /// </summary>
            public decimal 一般の生命保険料の控除額
            {
                get
                {
                    return HokenryoBizLogic.一般の生命保険料の控除額の計算(this.一般の生命保険料の旧区分の控除額,
                                                                 this.一般の生命保険料の新区分と旧区分の控除額の合計額);
                }
            }

            #endregion

            #region Notify

            /// <summary>
            /// Same rule as Notify一般の生命保険料, for the personal-pension figures.
            /// </summary>
            private void Notfiy個人年金保険料()
            {
                NotifyPropertyChanged(() => 個人年金保険料_旧契約);
                NotifyPropertyChanged(() => 個人年金保険料_新契約);
                NotifyPropertyChanged(() => 個人年金保険料の新区分の控除額);
                NotifyPropertyChanged(() => 個人年金保険料の旧区分の控除額);
                NotifyPropertyChanged(() => 個人年金保険料の新区分と旧区分の控除額の合計額);
                NotifyPropertyChanged(() => 個人年金保険料の控除額);
                NotifyPropertyChanged(() => 生命保険料控除額_個人年金);
                NotifyPropertyChanged(() => 生命保険料控除額_計);
            }

            #endregion

            #region 保険料控除（個人年金）の計算

            /// <summary>
            /// The same Old-only rule applied to the three pension rows. For example, rows 1 and 2
            /// marked Old with 60000 and 40000 give 100000, and row 3 is left out unless it is also
            /// Old.
            /// </summary>
            public decimal 個人年金保険料_旧契約
            {
                get
                {
                    decimal result = default(decimal);

                    if (this.個人年金保険料の区分1 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old)
                        result += 個人年金保険料の金額1;
                    if (this.個人年金保険料の区分2 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old)
                        result += 個人年金保険料の金額2;
                    if (this.個人年金保険料の区分3 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old)
                        result += 個人年金保険料の金額3;

                    return result;
                }
            }

            /// <summary>
            /// Counts only rows marked New. A row with no matching kind adds to neither pension
            /// sum.
            /// </summary>
            public decimal 個人年金保険料_新契約
            {
                get
                {
                    decimal result = default(decimal);

                    if (this.個人年金保険料の区分1 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New)
                        result += 個人年金保険料の金額1;
                    if (this.個人年金保険料の区分2 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New)
                        result += 個人年金保険料の金額2;
                    if (this.個人年金保険料の区分3 ==
                        HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New)
                        result += 個人年金保険料の金額3;

                    return result;
                }
            }

            public decimal 個人年金保険料の新区分の控除額
            {
                get { return HokenryoBizLogic.個人年金保険料の計算H24以降(this.個人年金保険料_新契約); }
            }

            public decimal 個人年金保険料の旧区分の控除額
            {
                get { return HokenryoBizLogic.個人年金保険料の計算H23以前(this.個人年金保険料_旧契約); }
            }

            public decimal 個人年金保険料の新区分と旧区分の控除額の合計額
            {
                get
                {
                    // As with the general figures, the new-rule deduction goes first and the
                    // old-rule deduction second. 個人年金保険料の控除額 below reverses that order.
                    return
                        HokenryoBizLogic.個人年金保険料の新区分と旧区分の控除額の合計額の計算(
                            this.個人年金保険料の新区分の控除額, this.個人年金保険料の旧区分の控除額);
                }
            }

            public decimal 個人年金保険料の控除額
            {
                get
                {
                    return HokenryoBizLogic.個人年金保険料の控除額の計算(this.個人年金保険料の旧区分の控除額,
                                                                  this.個人年金保険料の新区分と旧区分の控除額の合計額);
                }
            }

            #endregion

            #region Notify

            /// <summary>
            /// A medical-care edit changes only the medical-care sum, its deduction and the grand
            /// total, so neither the general nor the pension figures are raised.
            /// </summary>
            void Notify介護医療保険料()
            {
                NotifyPropertyChanged(() => 介護医療保険料_新契約);
                NotifyPropertyChanged(() => 生命保険料控除額_介護医療);
                NotifyPropertyChanged(() => 生命保険料控除額_計);
            }

            #endregion

            private decimal _介護医療保険料の金額1;

            /// <summary>
            /// With no kind to re-derive, this setter only stores and raises. Any value, including
            /// a negative one, is stored as given.
            /// </summary>
            public decimal 介護医療保険料の金額1
            {
                get { return _介護医療保険料の金額1; }
                set
                {
                    _介護医療保険料の金額1 = value;
                    NotifyPropertyChanged(() => 介護医療保険料の金額1);
                    Notify介護医療保険料();
                }
            }

            private decimal _介護医療保険料の金額2;

            public decimal 介護医療保険料の金額2
            {
                get { return _介護医療保険料の金額2; }
                set
                {
                    _介護医療保険料の金額2 = value;
                    NotifyPropertyChanged(() => 介護医療保険料の金額2);
                    Notify介護医療保険料();
                }
            }

            private decimal _介護医療保険料の金額3;

            public decimal 介護医療保険料の金額3
            {
                get { return _介護医療保険料の金額3; }
                set
                {
                    _介護医療保険料の金額3 = value;
                    NotifyPropertyChanged(() => 介護医療保険料の金額3);
                    Notify介護医療保険料();
                }
            }

            /// <summary>
            /// Medical-care premiums have no contract kind, so all three rows always count as
            /// new-contract.
            /// </summary>
            public decimal 介護医療保険料_新契約
            {
                get { return 介護医療保険料の金額1 + 介護医療保険料の金額2 + 介護医療保険料の金額3; }
            }

            /// <summary>
            /// Takes the raw old and new sums, not the per-rule deductions, and leaves their
            /// combination to 一般の生命保険料控除合計額の計算. The container's general deduction is written from
            /// this value.
            /// </summary>
            public decimal 生命保険料控除額_一般
            {
                get
                {
                    return HokenryoBizLogic.一般の生命保険料控除合計額の計算(this.一般の生命保険料_旧契約,
                                                                   this.一般の生命保険料_新契約);
                }
            }

            /// <summary>
            /// The pension counterpart: the raw old and new pension sums go to 個人年金保険料控除合計額の計算.
            /// </summary>
            public decimal 生命保険料控除額_個人年金
            {
                get
                {
                    return HokenryoBizLogic.個人年金保険料控除合計額の計算(this.個人年金保険料_旧契約,
                                                                    this.個人年金保険料_新契約);
                }
            }

            /// <summary>
            /// All medical-care rows count as new, so this deduction comes from a single rule
            /// applied to the three-row sum.
            /// </summary>
            public decimal 生命保険料控除額_介護医療
            {
                get { return HokenryoBizLogic.介護医療保険料の計算(this.介護医療保険料_新契約); }
            }

            /// <summary>
            /// The grand total is built only from the three per-category deductions. Every Notify
            /// method for a category therefore also raises this property.
            /// </summary>
            public decimal 生命保険料控除額_計
            {
                get
                {
                    return HokenryoBizLogic.生命保険料控除の計算H24(this.生命保険料控除額_一般, this.生命保険料控除額_個人年金,
                                                              this.生命保険料控除額_介護医療);
                }
            }
        }

        #endregion

        #region 地震保険料控除 Model

        /// <summary>
        /// Holds two rows, each with an amount and a kind that places it in either the earthquake
        /// sum or the old long-term sum. The outer _金額 and _区分 wrappers exist so that edits made
        /// through them also raise the derived figures.
        /// </summary>
        public class 地震保険料控除Model : NotifyPropertyChangedObject
        {
            public 地震保険料控除Model()
            {
                // Reading 地震保険料1 creates the instance through the lazy getter, so these
                // assignments never hit null.
                地震保険料1.金額 = decimal.Zero;
                // None is assigned after the amount, so it replaces whatever GetDefault地震保険料区分
                // picked for the zero amount.
                地震保険料1.地震保険料_旧長期損害保険料の区分 =
                    HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None;
                地震保険料2.金額 = decimal.Zero;
                地震保険料2.地震保険料_旧長期損害保険料の区分 =
                    HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None;
            }

            /// <summary>
            /// Raised by the outer wrappers and setters. Changes made directly on 地震保険料1 or 地震保険料2,
            /// as Load does, do not reach these totals.
            /// </summary>
            private void Notify地震保険料控除()
            {
                NotifyPropertyChanged(() => 地震保険料合計);
                NotifyPropertyChanged(() => 地震保険料控除額_Bの金額);
                NotifyPropertyChanged(() => 地震保険料控除額);
                NotifyPropertyChanged(() => 旧長期損害保険料合計);
                NotifyPropertyChanged(() => 地震保険料控除額_Cの金額);
            }

            #region 地震保険料金額

            private 地震保険料 _地震保険料1;

            public 地震保険料 地震保険料1
            {
                get
                {
                    // Because the getter creates a row when the field is null, setting null makes
                    // the next read return a fresh row with zero and the kind's default value.
                    if (_地震保険料1 == null)
                        _地震保険料1 = new 地震保険料();

                    return _地震保険料1;
                }
                // Replacing a whole row raises the derived figures, since the new row can carry a
                // different amount and kind.
                set
                {
                    _地震保険料1 = value;
                    NotifyPropertyChanged(() => 地震保険料1);
                    Notify地震保険料控除();
                }
            }

            public decimal 地震保険料1_金額
            {
                get { return 地震保険料1.金額; }
                set
                {
                    // Setting the amount runs the inner setter, which can re-derive the row's
                    // kind. This wrapper then raises its own name and the totals. A kind changed
                    // by that re-derivation is raised only on the inner row.
                    地震保険料1.金額 = value;
                    NotifyPropertyChanged(() => 地震保険料1_金額);
                    Notify地震保険料控除();
                }
            }

            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 地震保険料1_区分
            {
                get { return 地震保険料1.地震保険料_旧長期損害保険料の区分; }
                set
                {
                    // Setting the kind leaves the amount alone. The totals are still raised,
                    // because the row's amount moves between the two sums according to this kind.
                    地震保険料1.地震保険料_旧長期損害保険料の区分 = value;
                    NotifyPropertyChanged(() => 地震保険料1_区分);
                    Notify地震保険料控除();
                }
            }


            private 地震保険料 _地震保険料2;

            public 地震保険料 地震保険料2
            {
                get
                {
                    if (_地震保険料2 == null)
                        _地震保険料2 = new 地震保険料();

                    return _地震保険料2;
                }
                set
                {
                    _地震保険料2 = value;
                    NotifyPropertyChanged(() => 地震保険料2);
                    Notify地震保険料控除();
                }
            }

            public decimal 地震保険料2_金額
            {
                get { return 地震保険料2.金額; }
                set
                {
                    地震保険料2.金額 = value;
                    NotifyPropertyChanged(() => 地震保険料2_金額);
                    Notify地震保険料控除();
                }
            }

            public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 地震保険料2_区分
            {
                get { return 地震保険料2.地震保険料_旧長期損害保険料の区分; }
                set
                {
                    地震保険料2.地震保険料_旧長期損害保険料の区分 = value;
                    NotifyPropertyChanged(() => 地震保険料2_区分);
                    Notify地震保険料控除();
                }
            }

            #endregion

            #region 地震保険料のうち旧長期損害保険料以外の計算

            public decimal 地震保険料合計
            {
                // Both rows are passed every time. HokenryoBizLogic separates earthquake amounts
                // from old long-term accident amounts by each row's kind.
                get { return HokenryoBizLogic.地震保険料の金額の合計(new 地震保険料[] {地震保険料1, 地震保険料2}); }
            }

            public decimal 旧長期損害保険料合計
            {
                get { return HokenryoBizLogic.旧長期損害保険料の金額の合計(new 地震保険料[] {地震保険料1, 地震保険料2}); }
            }

            public decimal 地震保険料控除額_Bの金額
            {
                // B depends only on the earthquake sum, so it is recomputed from both rows on each
                // read.
                get { return HokenryoBizLogic.地震保険料の金額(this.地震保険料合計); }
            }

            public decimal 地震保険料控除額_Cの金額
            {
                // C depends only on the old long-term sum and is recomputed the same way.
                get { return HokenryoBizLogic.旧長期損害保険料の金額(this.旧長期損害保険料合計); }
            }

            /// <summary>
            /// B is the earthquake part and C is the old long-term part. Each is computed from its
            /// own sum before they are combined.
            /// </summary>
            public decimal 地震保険料控除額
            {
                get { return HokenryoBizLogic.地震保険料控除額の計算(this.地震保険料控除額_Bの金額, this.地震保険料控除額_Cの金額); }
            }

            #endregion

            /// <summary>
            /// A single earthquake row. It serves both as a bindable row and as the array element
            /// HokenryoBizLogic receives for the two sums.
            /// </summary>
            public class 地震保険料 : NotifyPropertyChangedObject
            {
                private decimal _金額;
                private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType _地震保険料_旧長期損害保険料の区分;

                public decimal 金額
                {
                    get { return _金額; }
                    set
                    {
                        _金額 = value;
                        NotifyPropertyChanged(() => 金額);

                        // The field is assigned first, so GetDefault地震保険料区分 sees the new amount.
                        // Unlike the life-insurance rows, this inner setter raises no total
                        // notifications; the owning model raises them through its _金額 and _区分
                        // wrappers.
                        地震保険料_旧長期損害保険料の区分 =
                            NenchoMeisaiIchiranBizLogic.GetDefault地震保険料区分(
                                this.地震保険料_旧長期損害保険料の区分,
                                this.金額);
                    }
                }

                /// <summary>
                /// 地震保険料_旧長期損害保険料の区分。
                /// </summary>
                /// <remarks>
                /// ここの set はバインド用。
                /// 新規控除額の計算がバインド経由でしか呼ばれない為防御的に計算。
                /// </remarks>
                public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 地震保険料_旧長期損害保険料の区分
                {
                    get { return _地震保険料_旧長期損害保険料の区分; }
                    set
                    {
                        // No amount is re-derived here, so a kind set after the amount stays as
                        // set. Both flags are raised because both read this field.
                        _地震保険料_旧長期損害保険料の区分 = value;

                        NotifyPropertyChanged(() => 地震保険料_旧長期損害保険料の区分);
                        NotifyPropertyChanged(() => Is地震保険料_旧長期損害保険料の区分地震);
                        NotifyPropertyChanged(() => Is地震保険料_旧長期損害保険料の区分旧長期);
                    }
                }

                /// <summary>
                /// True for the New kind, which this model treats as earthquake. Old means old
                /// long-term, and None leaves both flags false.
                /// </summary>
                public bool Is地震保険料_旧長期損害保険料の区分地震
                {
                    get
                    {
                        return
                            this.地震保険料_旧長期損害保険料の区分 ==
                            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.
                                New;
                    }
                }

                public bool Is地震保険料_旧長期損害保険料の区分旧長期
                {
                    get
                    {
                        return
                            this.地震保険料_旧長期損害保険料の区分 ==
                            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.
                                Old;
                    }
                }
            }
        }

        #endregion

        #region 社会保険料控除 Model

        /// <summary>
        /// Holds two social-insurance rows. The total and the national-pension subtotal are
        /// recomputed by HokenryoBizLogic from both rows on each read.
        /// </summary>
        public class 社会保険料控除Model : NotifyPropertyChangedObject
        {
            #region 社会保険料

            /// <summary>
            /// Only the amount wrappers and the row setters call this. No outer wrapper exists for
            /// 区分, so a kind change on a row raises only that row's own properties.
            /// </summary>
            private void Notify社会保険料控除額()
            {
                NotifyPropertyChanged(() => 社会保険料控除額合計);
                NotifyPropertyChanged(() => 社保合計のうち国民年金保険料等の合計);
            }

            private 社会保険料 _社会保険料1;

            public 社会保険料 社会保険料1
            {
                get
                {
                    if (_社会保険料1 == null)
                        _社会保険料1 = new 社会保険料();

                    return _社会保険料1;
                }
                // Replacing a row raises both totals, because they read from whichever row objects
                // are current.
                set
                {
                    _社会保険料1 = value;
                    NotifyPropertyChanged(() => 社会保険料1);

                    Notify社会保険料控除額();
                }
            }

            public decimal 社会保険料1_金額
            {
                get { return 社会保険料1.金額; }
                set
                {
                    // The inner amount setter only stores and raises, so this wrapper is what
                    // makes the totals refresh when the amount is edited.
                    社会保険料1.金額 = value;
                    NotifyPropertyChanged(() => 社会保険料1_金額);
                    Notify社会保険料控除額();
                }
            }

            private 社会保険料 _社会保険料2;

            public 社会保険料 社会保険料2
            {
                get
                {
                    if (_社会保険料2 == null)
                        _社会保険料2 = new 社会保険料();

                    return _社会保険料2;
                }
                set
                {
                    _社会保険料2 = value;
                    NotifyPropertyChanged(() => 社会保険料2);
                    Notify社会保険料控除額();
                }
            }

            public decimal 社会保険料2_金額
            {
                get { return 社会保険料2.金額; }
                set
                {
                    社会保険料2.金額 = value;
                    NotifyPropertyChanged(() => 社会保険料2_金額);

                    Notify社会保険料控除額();
                }
            }

            #endregion

            #region 社会保険料控除額の計算

            public decimal 社会保険料控除額合計
            {
                // Both rows are passed regardless of kind. The national-pension subtotal below
                // uses the same pair of rows.
                get { return HokenryoBizLogic.社会保険料控除額の合計(new 社会保険料[] {社会保険料1, 社会保険料2}); }
            }

            /// <summary>
            /// Only rows whose kind marks them as national pension premiums and the like are
            /// counted here. They are still part of 社会保険料控除額合計.
            /// </summary>
            public decimal 社保合計のうち国民年金保険料等の合計
            {
                get { return HokenryoBizLogic.うち国民年金保険料等の合計(new 社会保険料[] {社会保険料1, 社会保険料2}); }
            }

            #endregion

            public 社会保険料控除Model()
            {
                // Reading 社会保険料1 creates the instance through the lazy getter. Both rows start as
                // 通常 with zero.
                社会保険料1.金額 = decimal.Zero;
                社会保険料1.区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateNoneApply;
                社会保険料2.金額 = decimal.Zero;
                社会保険料2.区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateNoneApply;
            }

            /// <summary>
            /// Unlike the earthquake row, this amount setter derives nothing. The kind changes only
            /// through 区分 or through the boolean flag.
            /// </summary>
            public class 社会保険料 : NotifyPropertyChangedObject
            {
                private decimal _金額;
                private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType _区分;

                public decimal 金額
                {
                    get { return _金額; }
                    set
                    {
                        _金額 = value;
                        NotifyPropertyChanged(() => 金額);
                    }
                }

                public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType 区分
                {
                    get { return _区分; }
                    set
                    {
                        _区分 = value;
                        NotifyPropertyChanged(() => 区分);
                        NotifyPropertyChanged(() => Is国民年金保険料等に該当する);
                    }
                }

                /// <summary>
                /// True only for UcODRateApply. Any other kind reads as false.
                /// </summary>
                public bool Is国民年金保険料等に該当する
                {
                    get
                    {
                        return 区分 ==
                               HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.
                                   UcODRateApply;
                    }
                    // A false value always maps to 通常. Any other kind held before is replaced, not
                    // kept.
                    set
                    {
                        区分 = value
                                   ? HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.
                                         SocialInsuranceType.UcODRateApply
                                   : HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.
                                         SocialInsuranceType.UcODRateNoneApply;
                        // The 区分 setter above has already raised this name, so each toggle raises
                        // it twice.
                        NotifyPropertyChanged(() => Is国民年金保険料等に該当する);
                    }
                }
            }
        }

        #endregion

        #region 小規模企業共済等掛金控除 Model

        /// <summary>
        /// Four plain inputs and one total. Each setter raises only that total, and the total is
        /// recomputed from all four inputs on every read.
        /// </summary>
        public class 小規模企業共済等掛金控除Model : NotifyPropertyChangedObject
        {
            public 小規模企業共済等掛金控除Model()
            {
                _独立行政法人中小企業基盤整備機構の共済契約の掛金 = 0;
                _企業型年金加入者掛金 = 0;
                _個人型年金加入者掛金 = 0;
                _心身障害者扶養共済制度に関する契約の掛金 = 0;
            }

            private decimal _独立行政法人中小企業基盤整備機構の共済契約の掛金;

            public decimal 独立行政法人中小企業基盤整備機構の共済契約の掛金
            {
                get { return _独立行政法人中小企業基盤整備機構の共済契約の掛金; }
                set
                {
                    _独立行政法人中小企業基盤整備機構の共済契約の掛金 = value;
                    NotifyPropertyChanged(() => 独立行政法人中小企業基盤整備機構の共済契約の掛金);
                    Notify小規模企業共済等掛金控除();
                }
            }

            private decimal _企業型年金加入者掛金;

            public decimal 企業型年金加入者掛金
            {
                get { return _企業型年金加入者掛金; }
                set
                {
                    _企業型年金加入者掛金 = value;
                    NotifyPropertyChanged(() => 企業型年金加入者掛金);
                    Notify小規模企業共済等掛金控除();
                }
            }

            private decimal _個人型年金加入者掛金;

            public decimal 個人型年金加入者掛金
            {
                get { return _個人型年金加入者掛金; }
                set
                {
                    _個人型年金加入者掛金 = value;
                    NotifyPropertyChanged(() => 個人型年金加入者掛金);
                    Notify小規模企業共済等掛金控除();
                }
            }

            private decimal _心身障害者扶養共済制度に関する契約の掛金;

            public decimal 心身障害者扶養共済制度に関する契約の掛金
            {
                get { return _心身障害者扶養共済制度に関する契約の掛金; }
                set
                {
                    _心身障害者扶養共済制度に関する契約の掛金 = value;
                    NotifyPropertyChanged(() => 心身障害者扶養共済制度に関する契約の掛金);
                    Notify小規模企業共済等掛金控除();
                }
            }

            public decimal 小規模企業共済等掛金控除合計
            {
                get
                {
                    // A new input would need an entry in this array, a setter that calls
                    // Notify小規模企業共済等掛金控除, and matching lines in Load, IsUpdated and
                    // UpdateContainerIfValueChanged.
                    return
                        HokenryoBizLogic.合計(new decimal[]
                                                  {
                                                      this.独立行政法人中小企業基盤整備機構の共済契約の掛金,
                                                      this.企業型年金加入者掛金, this.個人型年金加入者掛金,
                                                      this.心身障害者扶養共済制度に関する契約の掛金
                                                  });
                }
            }

            private void Notify小規模企業共済等掛金控除()
            {
                NotifyPropertyChanged(() => 小規模企業共済等掛金控除合計);
            }
        }

        #endregion

        #region 保険料控除基本情報 Model

        /// <summary>
        /// A read-only view of the employer and employee header fields. Each getter reads
        /// CommonMasterModel or EmployeeModel on every access, and the two Load methods reload
        /// those sources before raising the matching names.
        /// </summary>
        public class 保険料控除基本情報Model : NotifyPropertyChangedObject
        {
            public CommonMasterModel CommonMasterModel { get; set; }
            public EmployeeModel EmployeeModel { get; set; }

            public 保険料控除基本情報Model(EmployeeModel employeeModel, CommonMasterModel commonMasterModel)
            {
                EmployeeModel = employeeModel;
                CommonMasterModel = commonMasterModel;
            }

            public string 所轄税務署
            {
                // Nothing is cached here. The value comes from CompanyInfo as it stands at the
                // moment of each read.
                get { return this.CommonMasterModel.CompanyInfo.税務署名; }
            }

            public string 給与支払者の名称_氏名
            {
                get { return this.CommonMasterModel.CompanyInfo.社名; }
            }

            public string 給与の支払者の所在地_住所
            {
                get { return this.CommonMasterModel.CompanyInfo.所在地; }
            }

            public string 給与の支払者の法人番号
            {
                get { return this.CommonMasterModel.MynumberInfo.法人番号; }
            }

            /// <summary>
            /// Returns one character per digit box and pads with a space when the number is null or
            /// too short. For example, "12345" at index 7 gives " ". A longer string is cut at the
            /// requested index, and extra characters never show.
            /// </summary>
            string GetIndexStringOrIfOutOfIndexBeSpace(string src, int index)
            {
                // Callers pass 0 through 12. A negative index is not caught by this check and
                // would reach Substring, which throws ArgumentOutOfRangeException.
                if (src == null || src.Length <= index)
                    return " ";

                return src.Substring(index, 1);
            }

            /// <summary>
            /// 給与の支払者の法人番号_01桁目
            /// </summary>
            public string 給与の支払者の法人番号_01桁目
            {
                // Digit boxes 01 to 13 map to indexes 0 to 12, so a 13-character number fills
                // every box exactly once.
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 0); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_02桁目
            /// </summary>
            public string 給与の支払者の法人番号_02桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 1); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_03桁目
            /// </summary>
            public string 給与の支払者の法人番号_03桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 2); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_04桁目
            /// </summary>
            public string 給与の支払者の法人番号_04桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 3); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_05桁目
            /// </summary>
            public string 給与の支払者の法人番号_05桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 4); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_06桁目
            /// </summary>
            public string 給与の支払者の法人番号_06桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 5); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_07桁目
            /// </summary>
            public string 給与の支払者の法人番号_07桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 6); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_08桁目
            /// </summary>
            public string 給与の支払者の法人番号_08桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 7); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_09桁目
            /// </summary>
            public string 給与の支払者の法人番号_09桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 8); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_10桁目
            /// </summary>
            public string 給与の支払者の法人番号_10桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 9); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_11桁目
            /// </summary>
            public string 給与の支払者の法人番号_11桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 10); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_12桁目
            /// </summary>
            public string 給与の支払者の法人番号_12桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 11); }
            }

            /// <summary>
            /// 給与の支払者の法人番号_13桁目
            /// </summary>
            public string 給与の支払者の法人番号_13桁目
            {
                get { return GetIndexStringOrIfOutOfIndexBeSpace(this.CommonMasterModel.MynumberInfo.法人番号, 12); }
            }

            /// <summary>
            /// Reloads the company master first, then raises the four properties that read from it.
            /// The per-digit corporate number properties are not raised here.
            /// </summary>
            public void LoadCompanyInfo()
            {
                this.CommonMasterModel.LoadCompanyInfo();

                NotifyPropertyChanged(() => 所轄税務署);
                NotifyPropertyChanged(() => 給与支払者の名称_氏名);
                NotifyPropertyChanged(() => 給与の支払者の所在地_住所);
                NotifyPropertyChanged(() => 給与の支払者の法人番号);
            }

            #region Readonly Properties

            public string あなたの氏名のフリガナ
            {
                get
                {
                    // CombineName is called with false for both the reading and the written name,
                    // so both are joined the same way.
                    var stringUtil = new StringUtil();
                    return stringUtil.CombineName(this.EmployeeModel.FamilyNameRuby,
                                                  this.EmployeeModel.PersonalNameRuby, false);
                }
            }

            public string あなたの氏名
            {
                get
                {
                    var stringUtil = new StringUtil();
                    return stringUtil.CombineName(this.EmployeeModel.FamilyName, this.EmployeeModel.PersonalName, false);
                }
            }

            public string あなたの住所又は居所
            {
                // Reads through the employee info container that LoadShinkokushoEmployeeInfo
                // fills. If that container or its base info is null, the getter throws
                // NullReferenceException.
                get { return this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address; }
            }

            /// <summary>
            /// Reloads the employee data before raising the properties that read it. Without the
            /// reload they would return stale or empty values.
            /// </summary>
            public void LoadShinkokushoEmployeeInfo()
            {
                this.EmployeeModel.LoadShinkokushoEmployeeInfo();

                NotifyPropertyChanged(() => あなたの氏名のフリガナ);
                NotifyPropertyChanged(() => あなたの氏名);
                NotifyPropertyChanged(() => あなたの住所又は居所);
            }

            /// <summary>
            /// 対応年調年度
            /// </summary>
            public int 年度
            {
                get
                {
                    // December 31 of the target year is used, so the era year is the one in force
                    // at year end. A year in which the era changed is shown under the new era.
                    var selectedPeriodStartDate = new DateTime((int)ModuleInfo.対応年調年度, 12, 31);
                    // For example, a target year whose era began during that year gives that era's
                    // first year, 1, which gg年度 shows as 元. A year outside the range DateTime
                    // accepts makes the constructor throw.
                    return (new JapaneseCalendarBindHelper(selectedPeriodStartDate)).年;
                }
            }

            public string gg年度
            {
                get
                {
                    // Year 1 of an era is shown as "元", following Japanese date convention. Every
                    // other year is shown as its number.
                    return 年度 == 1 ? "元" : 年度.ToString();
                }
            }

            #endregion
        }

        #endregion
    }
}
