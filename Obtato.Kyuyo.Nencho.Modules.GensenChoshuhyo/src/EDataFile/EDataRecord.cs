/*
 * Bundles the per-employee inputs for e-filing output: the employee, the chosen municipality, the
 * withholding-slip model and the Values list that formatters copy into CSV fields. Two virtual
 * properties expose the submission flag and the municipality code, which the formatters filter and
 * group by.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// 電子申告用ファイル出力時に出力する項目データを表すクラス。
	/// </summary>
	public class EDataRecord
	{
		/// <summary>
		/// 社員マスタモデル
		/// </summary>
		public EmployeeModel EmployeeModel { get; set; }

		/// <summary>
		/// 給与支払報告書(給与支払報告書提出市区町村設定情報選択内容)
		/// </summary>
		public ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData LocalGovInfo { get; set; }

		/// <summary>
		/// 源泉徴収票情報モデル
		/// </summary>
		public GensenChoshuhyoModel GensenChoshuhyoModel { get; set; }

		/// <summary>
		/// 入力内容
		/// </summary>
		public IList<string> Values { get; set; }
		
		/// <summary>
		/// 源泉徴収票(税務署提出有無)
		/// </summary>
		public virtual bool 源泉徴収票提出有無 { get { return this.GensenChoshuhyoModel.GensenChoshuhyoInfo.税務署提出有無; } }

		/// <summary>
		/// 給与支払報告書(提出先市区町村コード)
		/// </summary>
		public virtual string 提出先市区町村コード 
		{ 
			get 
			{
				// A null code is mapped to an empty string, so records without a code still form
				// one group in the payment-report formatter, whose Dictionary cannot take a null
				// key.
				if (this.LocalGovInfo.Code == null)
				{
					return "";
				}

				return this.LocalGovInfo.Code;
			} 
		}
	}
}
