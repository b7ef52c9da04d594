/*
 * Picks the employee to select in a displayed list: the iterator's current employee if that exact
 * instance is in the list, otherwise the first entry, otherwise null.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee {

	/// <summary>
	/// 従業員選択の初期値を決定するビジネスロジックです。
	/// 優先順位は以下の通りです。
	/// 1. イテレータの現在の従業員が表示中の一覧に存在する場合、その従業員を返します。
	/// 2. 表示中の一覧が1件以上の場合、先頭の従業員を返します。
	/// 3. いずれにも該当しない場合はnullを返します。
	/// </summary>
	public class EmployeeSelectRuleBizLogic
	{

		public virtual EmployeeModel GetSelectEmployee(EmployeeIterator iterator, IEnumerable<EmployeeModel> employeesOnGrid){
			// The match is by reference; a model stays matchable across reloads because
			// EmployeeModelManager updates existing models in place instead of creating new ones.
			if (iterator.CurrentEmployeeModel != null && employeesOnGrid.FirstOrDefault(e => e == iterator.CurrentEmployeeModel) != null){
				return iterator.CurrentEmployeeModel;
			}else if (employeesOnGrid.Count() >= 1) {
				return employeesOnGrid.First();
			}
			return null;
		}	
    }
}
