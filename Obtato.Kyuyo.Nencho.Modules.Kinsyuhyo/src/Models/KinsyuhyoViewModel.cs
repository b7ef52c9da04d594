/*
 * Holds the screen and toolbar state for the KinsyuhyoRecordModel rows: the record tree, the
 * grouping mode, the payment date and the enable flags for each command. Aggregation, the
 * selection dialog, collapse, expand and export go to a KinsyuhyoPresenter resolved from the Unity
 * container on each call. Grouping mode, employee selection and the selection model are shared
 * with the KinsyuhyoBizLogic built in the constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Microsoft.Practices.Unity;
	using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
	using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame;

	using Obtato.Kyuyo.Nencho.BizService.Models;
	using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
	using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
	using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;

	public class KinsyuhyoViewModel : NotifyPropertyChangedObject, IKinsyuhyoToolbarModel, IPrintableToolBarModel
	{
		/// <summary>
		/// Prism の DI コンテナ
		/// </summary>
		protected readonly IUnityContainer _container;
		protected readonly KinsyuhyoBizLogic _bizLogic;

		private IList<KinsyuhyoRecordModel> _records = new List<KinsyuhyoRecordModel>();

		public KinsyuhyoBizLogic BizLogic
		{
			get { return _bizLogic; }
			
		}

		public IList<KinsyuhyoRecordModel> Records
		{
			get
			{
				return this._records;
			}
			// Null is stored as an empty list so readers never see null; only the list reference
			// is compared, so changing the same list's contents raises nothing.
			set
			{
				if (_records == value) return;
				_records = value ?? new List<KinsyuhyoRecordModel>();
				NotifyPropertyChanged(() => Records);
				NotifyPropertyChanged(() => EmployeeShowCount);
				NotifyPropertyChanged(() => ExistsEmployee);
				NotifyPropertyChanged(() => EmployeeShowCountString);
				NotifyPropertyChanged(() => 支給日String);
				NotifyPropertyChanged(() => Is現金残高あり);

				NotifyPropertyChanged(() => Can小計のみ表示);
				NotifyPropertyChanged(() => Can全明細表示);
				NotifyPropertyChanged(() => CanExport);
				NotifyPropertyChanged(() => CanPrint);
			}
		}

		/// <summary>
		/// Counts Data rows at any depth by recursing into subtotal children and skipping
		/// grand-total rows. Example: [Subtotal(Data, Data), Data, GrandTotal] gives 3. The walk
		/// reruns on every read, including each read of the Can flags below.
		/// </summary>
		public int EmployeeShowCount
		{
			get
			{
				int count = 0;
				Action<IList<KinsyuhyoRecordModel>> proc = null;
				proc = list =>
				{
					foreach (var record in list)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Data)
						{
							count++;
						}
						else if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							proc(record.Children);
						}
					}
				};
				proc(Records);
				return count;
			}
		}

		public string EmployeeShowCountString
		{
			get
			{
				// When ExistsEmployee is false the text is empty whatever the count; when it is
				// true, a zero count shows as 0名.
				return !ExistsEmployee ? "" : string.Format("{0}名", EmployeeShowCount);
			}
		}

		public bool ExistsEmployee
		{
			get
			{
				return BizLogic.Exists現金支給額;
			}
		}

		private readonly KinsyuSentakuModel _kinsyuSentakuModel = new KinsyuSentakuModel();
		public KinsyuSentakuModel KinsyuSentakuModel
		{
			get
			{
				return _kinsyuSentakuModel;
			}
		}

		public IEmployeeSelector EmployeeSelector
		{
			get
			{
				return BizLogic.EmployeeSelector;
			}
			set
			{
				BizLogic.EmployeeSelector = value;
			}
		}

		private KinsyuhyoSummaryMode _summaryMode;
		public KinsyuhyoSummaryMode SummaryMode
		{
			get
			{
				return _summaryMode;
			}
			// The mode is pushed to the biz logic before notifying, and the collapse and expand
			// flags depend on it.
			set
			{
				if (_summaryMode == value)
				{
					return;
				}
				_summaryMode = value;
				BizLogic.SummaryMode = this._summaryMode;
				NotifyPropertyChanged(() => SummaryMode);
				NotifyPropertyChanged(() => Can小計のみ表示);
				NotifyPropertyChanged(() => Can全明細表示);
			}
		}

		private DateTime _支給日;
		public DateTime 支給日
		{
			get
			{
				return _支給日;
			}
			set
			{
				if (_支給日 == value) { return; }
				_支給日 = value;
				NotifyPropertyChanged(() => 支給日);
				NotifyPropertyChanged(() => 支給日String);
			}
		}
		public string 支給日String
		{
			get
			{
				if (!ExistsEmployee) { return ""; }
				// CommonMasterModel is resolved on every read to get the configured date format.
				var commonMaster = _container.Resolve<CommonMasterModel>();
				return CommonBizLogic.日付を文字列で表現する(this._支給日, commonMaster.PaymentRule.日付の表示形式, true, true);
			}
		}

		public bool Is現金残高あり
		{
			get
			{
				// Only top-level rows are summed; subtotal children are not visited.
				return this.Records.Sum(record => record.現金残高) > 0m;
			}
		}

		public bool Can集計
		{
			get
			{
				return true;
			}
		}
		public bool Can金種選択
		{
			get
			{
				return true;
			}
		}
		public bool Can小計のみ表示
		{
			get
			{
				// Collapsing and expanding need subtotal groups, so both are disabled when
				// grouping is None.
				return this.SummaryMode != KinsyuhyoSummaryMode.None && this.EmployeeShowCount > 0;
			}
		}
		public bool Can全明細表示
		{
			get
			{
				return this.SummaryMode != KinsyuhyoSummaryMode.None && this.EmployeeShowCount > 0;
			}
		}
		public bool CanExport
		{
			get
			{
				return this.EmployeeShowCount > 0;
			}
		}
		public bool CanPrint
		{
			get
			{
				return this.EmployeeShowCount > 0;
			}
		}

		/// <summary>
		/// The selection model passed here is the same instance this view model exposes, so the biz
		/// logic sees choices made through it.
		/// </summary>
		public KinsyuhyoViewModel(IUnityContainer container)
		{
			this._container = container;
			this._bizLogic = new KinsyuhyoBizLogic(container)
			{
				KinsyuSentakuModel = this.KinsyuSentakuModel
			};
		}

		public void Do集計()
		{
			this._container.Resolve<KinsyuhyoPresenter>().Do集計();
		}

		/// <summary>
		/// Clears the biz logic, then replaces Records, which raises the derived notifications;
		/// passing true also returns grouping to None, which the SummaryMode setter forwards to the
		/// biz logic.
		/// </summary>
		public void Reset(bool resetSummaryMode)
		{
			BizLogic.Clear();
			Records = new List<KinsyuhyoRecordModel>();
			if (resetSummaryMode)
			{
				SummaryMode = KinsyuhyoSummaryMode.None;
			}
		}

		public void Do金種選択()
		{
			this._container.Resolve<KinsyuhyoPresenter>().ShowKinsyuSentakuDialog();
		}

		public void Do小計のみ表示()
		{
			this._container.Resolve<KinsyuhyoPresenter>().CollapseData();
		}

		public void Do全明細表示()
		{
			this._container.Resolve<KinsyuhyoPresenter>().ExpandAll();
		}

		public void Export()
		{
			this._container.Resolve<KinsyuhyoPresenter>().Export();
		}

	    public string ReportName { get { return "金種表#"; } }
	}
}
