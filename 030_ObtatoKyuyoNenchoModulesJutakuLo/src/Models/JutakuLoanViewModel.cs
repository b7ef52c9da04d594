using Microsoft.Practices.Composite.Events;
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
	}
}
