namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView
{
	/// <summary>
	/// 住宅借入金特別控除申告書。
	/// </summary>
	public interface IJutakuLoanView
	{
		/// <summary>
		/// データをバインドします。
		/// </summary>
		void BindData();

        /// <summary>
		/// 付箋を追加します。
		/// </summary>
		void AddNewUserFusen();
	}
}
