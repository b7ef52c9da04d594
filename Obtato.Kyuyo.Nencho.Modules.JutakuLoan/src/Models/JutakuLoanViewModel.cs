/*
 * Extends the loan deduction model so that each load rebuilds the FusenModel for the JutakuLoan
 * attach destination, and each save writes that model back after the base save.
 */
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models
{
	/// <summary>
	/// 住宅借入金特別控除申告書のViewModelです。
	/// </summary>
	public class JutakuLoanViewModel : JutakuLoanModel
	{
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="employModel">従業員マスタです。</param>
        /// <param name="eventAggregator">イベント アグリゲータです。</param>
        /// <param name="commonMasterModel">共通マスタです。</param>
        /// <param name="labelFilterModelCollection">付箋フィルターです。</param>
		public JutakuLoanViewModel(EmployeeModel employModel,
			IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
			LabelFilterModelCollection labelFilterModelCollection)
			: base(employModel, eventAggregator, commonMasterModel, labelFilterModelCollection)
		{ }

		/// <summary>
		/// 申告書データを読み込み、付箋を作り直します。付箋の表示／非表示は前の付箋から引き継ぎます。
		/// </summary>
		public override void LoadJutakuLoanInfo()
		{
			base.LoadJutakuLoanInfo();

			// Read the visibility flag before the model is replaced; with no earlier model, it
			// defaults to shown.
			bool isShowFusen = this.FusenModel == null || this.FusenModel.IsShowFusen;
			// A new instance is filled rather than the old one being reused, and only IsShowFusen
			// carries over.
			this.FusenModel = new FusenModel();
			FillFusenModel(this.FusenModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.JutakuLoan);
			this.FusenModel.IsShowFusen = isShowFusen;
		}

		/// <summary>
		/// 申告書データと付箋を保存します。全件未入力のときはFalseを返します。
		/// </summary>
		public override bool SaveJutakuLoanInfo()
		{
			// The base save runs first, and its result is returned unchanged whatever the note
			// update does.
			bool result = base.SaveJutakuLoanInfo();

			// If no note model has been loaded, the note update is skipped.
			if (this.fusenModel != null)
			{
				UpdateFusenModel(this.fusenModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.JutakuLoan);
			}
			return result;
		}
	}
}
