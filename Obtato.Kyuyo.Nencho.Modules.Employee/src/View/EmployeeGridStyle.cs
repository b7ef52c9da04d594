/*
 * Holds three grid behavior switches; only DoReactSelectorChangingByDataUpdate starts enabled.
 */
#region


#endregion

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View
{
	public class EmployeeGridStyle
	{
		public bool CanModifyEmployeeIterator = false;

		public bool DoHoldCheckStatusWhenSortFilterChanged = false;

		public bool DoReactSelectorChangingByDataUpdate = true;


	}
}
