/*
 * Raises requests to move to the previous or next employee in a list, and holds the current
 * employee plus first/last flags for data binding. Next and Previous only publish an
 * EmployeeIteratedEvent with a direction through the container's event aggregator; they change
 * none of this object's state. CurrentEmployeeModel, IsFirst and IsLast change only through their
 * setters, and each setter raises PropertyChanged.
 */
using Obtato.Kyuyo.Nencho.BizService.Events;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee {

	/// <summary>
	/// 従業員一覧の前の従業員または次の従業員へ移動するイテレータです。
	/// <see cref="Obtato.Kyuyo.Nencho.BizService.Models.Employee.EmployeeSelectRuleBizLogic">EmployeeSelectRuleBizLogic</see>
	/// </summary>
	public class EmployeeIterator : NotifyPropertyChangedObject {

		/// <summary>
		/// The event aggregator is resolved from this container on every publish rather than being
		/// kept in a field.
		/// </summary>
		private IUnityContainer _container;

		public EmployeeIterator(IUnityContainer container)
		{
			this._container = container;
		}

		/// <summary>
		/// 次の従業員へ移動するイベントを発行します。
		/// </summary>
		public void Next()
		{
			// Each call publishes a new argument object; CurrentEmployeeModel is not changed by
			// this method.
			this._container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>().GetEvent<EmployeeIteratedEvent>().Publish(new EmployeeIteratedEventArg() {
				Direction = EmployeeIteratedEventArg.DirectionType.Next
			});
		}

		/// <summary>
		/// 前の従業員へ移動するイベントを発行します。
		/// </summary>
		public void Previous()
		{
			this._container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>().GetEvent<EmployeeIteratedEvent>().Publish(new EmployeeIteratedEventArg() {
				Direction = EmployeeIteratedEventArg.DirectionType.Previous
			});
		}

		private EmployeeModel currentEmployeeModel;
		
		public EmployeeModel CurrentEmployeeModel
		{
			get { return this.currentEmployeeModel; }
			set {
				this.currentEmployeeModel = value;
				// The name comes from the lambda, so renaming the property keeps the notification
				// matched.
				this.NotifyPropertyChanged(() => this.CurrentEmployeeModel);
			}
		}

		private bool isFirst;

		public bool IsFirst {
			get { return this.isFirst; }
			set {
				this.isFirst = value;
				this.NotifyPropertyChanged(() => this.IsFirst);
			}
		}

		private bool isLast;

		public bool IsLast {
			get { return this.isLast; }
			set {
				this.isLast = value;
				this.NotifyPropertyChanged(() => this.IsLast);
			}
		}

		public override bool Equals(object obj)
		{
			// Two iterators are equal when neither holds an employee and their IsFirst and IsLast
			// match. They are also equal when both hold employees with the same Id and the same
			// flags. If only one holds an employee, the result is false. Example: two different
			// EmployeeModel instances with Id 5, both with IsFirst true and IsLast false, compare
			// equal.
			if (obj == null) return false;
			EmployeeIterator iterator = obj as EmployeeIterator;
			if (iterator == null) return false;
			if (this.CurrentEmployeeModel == null && iterator.CurrentEmployeeModel == null)
			{
				return this.IsFirst == iterator.IsFirst && this.IsLast == iterator.IsLast;
			}
			else
			{
				return this.CurrentEmployeeModel != null && iterator.CurrentEmployeeModel != null &&
					this.CurrentEmployeeModel.Id == iterator.CurrentEmployeeModel.Id && this.IsFirst == iterator.IsFirst && this.IsLast == iterator.IsLast;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
