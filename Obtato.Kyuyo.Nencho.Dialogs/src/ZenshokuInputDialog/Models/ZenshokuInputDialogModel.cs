/*
 * Loads and saves the 前職Model of one employee and mirrors three of its amounts into the employee's
 * PaymentSummaryData. Load must run before GetTitle or Save, because both use 前職Model and only
 * Load creates it. If the employee's Id is not in Parent, the new model is not filled from stored
 * data. Save stores the model first, then copies either the amounts or zeros into PreviousJob and
 * assigns PaymentSummaryData back.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog.Models
{
    /// <summary>
    /// 前職情報入力ダイアログ
    /// </summary>
    public class ZenshokuInputDialogModel : ShinkokushoModelBase
    {
        private IUnityContainer container;

        /// <summary>
        /// 前職情報
        /// </summary>
        public ZenshokuModel 前職Model;

        public ZenshokuInputDialogModel(IUnityContainer container,
            EmployeeModel employModel,
            IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection
            )
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            this.container = container;
        }

        /// <summary>
        /// Returns the result of SaveZenshokuInfo; the payment-summary copy runs whatever that
        /// result is.
        /// </summary>
        public bool Save()
        {
            // 保存
            var ret = 前職Model.SaveZenshokuInfo();

            // 給与クラウドの給与データの前職分にも反映
            var psData = EmployeeModel.PaymentSummaryData;

            // 分徴計算対象フラグが立っていれば保存
            if (前職Model.Is年調計算に使用される)
            {
                // A null amount is written as 0. For example, an empty 源泉徴収税額 gives IncomeTax 0.
                psData.PreviousJob.TotalPaymentAmount = 前職Model.支払金額 ?? 0;
                psData.PreviousJob.TotalSocialInsAmount = 前職Model.社会保険料等の金額 ?? 0;
                psData.PreviousJob.IncomeTax = 前職Model.源泉徴収税額 ?? 0;
            }
            else
            {
                // When the flag is off, all three amounts are cleared, not left at their previous
                // values.
                psData.PreviousJob.TotalPaymentAmount = 0;
                psData.PreviousJob.TotalSocialInsAmount = 0;
                psData.PreviousJob.IncomeTax = 0;
            }

            EmployeeModel.PaymentSummaryData = psData; // 差分保存
            return ret;
        }

        public void Load()
        {
            // 前職情報
            前職Model = new ZenshokuModel(
                               this.EmployeeModel,
                               this.EventAggregator,
                               this.CommonMasterModel,
                               this.LabelFilterModelCollection
                               );

            // 新規時は読み込まない
            if (this.EmployeeModel.Parent.Contains(this.EmployeeModel.Id))
            {
                // 前職情報を読み込む
                前職Model.LoadZenshokuInfo();
            }
        }

        /// <summary>
        /// 前職情報入力ダイアログタイトル取得
        /// （氏名の背景色が変わると表示の統一性が取れないためここで作成する）
        /// </summary>
        /// <returns>ダイアログタイトル</returns>
        public string GetTitle()
        {
            StringUtil su = new StringUtil();

            // Example: the name combined by StringUtil is wrapped as "前職情報入力 - <name> -".
            return "前職情報入力 - " + su.CombineName(
                前職Model.EmployeeModel.FamilyName, 前職Model.EmployeeModel.PersonalName, true) + " -";
        }
    }
}
