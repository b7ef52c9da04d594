/*
 * Keeps the in-memory list of employee models, rebuilt from the service's portal employee list,
 * and answers filtered, sorted and counted queries over it. The constructor calls Load, so
 * creating an instance already fetches data and publishes EmployeeLoadedEvent. A reload updates
 * the existing EmployeeModel instances of employees who are still listed, so references held
 * elsewhere still point at the live model; dropped employees are flagged HasRemoved. Selector
 * queries bulk-load GensenChoshuhyo data only when the selector has the submit filter.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.ValueObject;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee {

	/// <summary>
	/// 従業員モデルの集合を管理し、フィルタリング等の制御を行います。
	/// </summary>
	public class EmployeeModelManager : IEmployeeModelManager {

		private IKyuyoService _service;

		private List<EmployeeModel> _allEmployees;

		/// <summary>
		/// 対象年度のマスター情報を保持します。
		/// </summary>
		private CommonMasterModel _commonMasterModel;

		private IEventAggregator _eventAggregator;

		private IUnityContainer _container;

		private SortExecutor _sortExecutor;

		public EmployeeModelManager(IUnityContainer container){
			// The list must exist before Load runs, because LoadInternal compares the fresh data
			// against it.
			this._allEmployees = new List<EmployeeModel>();
			this._container = container;
			this._service = container.Resolve<IKyuyoService>();
			this._commonMasterModel = container.Resolve<CommonMasterModel>();
			this._eventAggregator = container.Resolve<IEventAggregator>();
			this._sortExecutor = new SortExecutor(this._commonMasterModel, container.Resolve<IDepartmentModelManager>());
			this.Load();
		}


		/// <summary>
		/// 従業員をロードします。
		/// </summary>
		public void Load()
		{
			// LoadInternal updates the list first so that ClearNenchoInfo walks the final set of
			// models; subscribers to EmployeeLoadedEvent (payload 0) are notified only after both
			// steps.
			this.LoadInternal();
			this.ClearNenchoInfo();
			this._eventAggregator.GetEvent<EmployeeLoadedEvent>().Publish(0);
		}

		/// <summary>
		/// 申告書などの年調情報をクリアし、以降の取得時には最新の情報が取得されるようにします。
		/// </summary>
		public void ClearNenchoInfo()
		{
			// Nulling a cache makes that model's lazy getter call the service again on its next
			// read. Models dropped by LoadInternal are no longer in the list and are not touched.
			foreach (var model in this._allEmployees)
			{
				model.HokenryoKojoShinkokushoContainerData = null;
				model.KihaishoKojoShinkokushoContainerData = null;
				model.NenchoSummaryData = null;
				model.PaymentSummaryData = null;
				model.GensenChoshuhyoInfoData = null;
				model.FuyoKojoShinkokushoContainerData = null;
				model.GensenChoshuhyoInfoData = null;
			}
		}

		/// <summary>
		/// ポータル従業員一覧を取得し、従業員モデルの追加・更新・削除を行います。
		/// </summary>
		private void LoadInternal()
		{
			PortalEmployeeListContainerData portalData = this._service.GetPortalEmployeeListContainerData();
			// A null list empties the manager outright, and unlike the path below the dropped
			// models are not flagged HasRemoved.
			if (portalData.PortalEmployeeDatas == null){
				this._allEmployees.Clear();
				return;
			}
			var removeCandidate = new List<EmployeeModel>();
			// First pass: a model whose Id is missing from the fresh portal list is flagged
			// HasRemoved and then removed, so anything still holding it can tell it is stale.
			foreach (var emp in this._allEmployees){
				if (!portalData.PortalEmployeeDatas.Exists(port => port.EmployeeID == emp.Id)){
					removeCandidate.Add(emp);
					emp.HasRemoved = true;
				}
			}
			this._allEmployees.RemoveAll(emp => removeCandidate.Contains(emp));

			foreach (var emp in portalData.PortalEmployeeDatas){
				// A repeated EmployeeID in the portal data finds the model added earlier in this
				// same loop, so each Id appears only once in the list.
				var targetEmployee = this._allEmployees.Find(mdl => mdl.Id == emp.EmployeeID);
				if (targetEmployee == null){
					this._allEmployees.Add(new EmployeeModel(
						this._container,
						emp,
						this,
						this._service,
						this._commonMasterModel));
				}else{
					// After the portal container is swapped, three caches are nulled so their next
					// read fetches fresh data.
					targetEmployee.UpdatePortalEmployeeContainer(emp);
					targetEmployee.ShinkokushoEmployeeInfoContainerData = null;
					targetEmployee.ZenshokuInfoContainerData = null;
					targetEmployee.FuyoKojoShinkokushoContainerData = null;
				}
			}
			// Each employee costs one service call to read the tax-exempt carfare data, plus a
			// clear call whenever that data is not null.
			this._allEmployees.ForEach((em) => {
				if (this._service.GetTaxExemptionCarfareData(em.Id) != null)
				{
					this._service.ClearTaxExemptionCarfareData(em.Id);
				}
			});
		}

		/// <summary>
		/// 全従業員モデル一覧を従業員IDをキーに、ハッシュテーブルに変換します。
		/// </summary>
		/// <returns>従業員IDをキーとした全従業員モデルの辞書</returns>
		private Dictionary<long, EmployeeModel> GenerateAllEmployeeModelDictionary()
		{
			var dic = new Dictionary<long, EmployeeModel>();
			foreach (var model in this._allEmployees)
			{
				// Dictionary.Add throws on a repeated key; LoadInternal keeps Ids unique, so each
				// model yields exactly one entry.
				dic.Add(model.Id, model);
			}
			return dic;
		}

		/// <summary>
		/// 源泉徴収票データをロードします。
		/// </summary>
		private void LoadGensenChoshuhyoData()
		{
			// One call fetches data for all employees. Each entry is then assigned to the model
			// whose Id equals 従業員ID, which fills that model's cache so its per-employee lazy load
			// is skipped. Entries with no matching model are ignored.
			GensenChoshuhyoContainerData data =
				GensenChoshuhyoBizLogic.GetGensenChoshuhyoContainerData(this._service, this._allEmployees, this._commonMasterModel.NenchoYear);

			var employeeModels = this.GenerateAllEmployeeModelDictionary();
			foreach (var source in data.源泉徴収票情報List)
			{
				if (employeeModels.ContainsKey(source.従業員ID))
				{
					employeeModels[source.従業員ID].GensenChoshuhyoInfoData = source;
				}
			}
		}



		/// <summary>
		/// 受け取ったセレクターが源泉徴収票提出フィルターを持つ場合、追加情報をロードします。
		/// 源泉徴収票データは件数が多く、メモリーを圧迫する懸念があるため、不必要な場合はロードしないようにします。
		/// </summary>
		private void LoadAdditionalDataIfRequired(IEmployeeSelector selector){
			// This check runs on every selector query, so a selector with this filter repeats the
			// bulk load on each call.
			if (selector.HasFilter(typeof(Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter.SubmitGensenChoshuhyoFilter)))
			{
				LoadGensenChoshuhyoData();
			}
		}

		/// <summary>
		/// 全従業員一覧を取得します。
		/// </summary>
		/// <returns>全従業員一覧</returns>
		public IEnumerable<EmployeeModel> GetEmployeeModelsAll()
		{
			// Returns the live list rather than a copy, so later reloads change what callers
			// enumerate.
			return this._allEmployees;
		}

		/// <summary>
		/// デフォルトのセレクターに基づいて従業員一覧を返します。
		/// </summary>
		/// <returns>フィルター適用後の従業員一覧</returns>
		public IEnumerable<EmployeeModel> GetEmployeeModelsByDefaultSelector()
		{
			var selector = this._container.Resolve<IEmployeeSelector>();
			return this.GetEmployeeModelsBySelector(selector);
		}

		/// <summary>
		/// 指定されたセレクターの条件に合致した従業員を、ソートして返します。
		/// </summary>
		/// <returns>セレクターの条件に合致した従業員一覧</returns>
		public IEnumerable<EmployeeModel> GetEmployeeModelsBySelector(IEmployeeSelector selector)
		{
			LoadAdditionalDataIfRequired(selector);
			// Where is deferred, so IsDisplayable runs only when the sort executor or the caller
			// enumerates the sequence.
			var filtered = _allEmployees.Where(emp => selector.IsDisplayable(emp));
            return _sortExecutor.Execute(filtered, selector.SortMethod);
		}

		/// <summary>
		/// 従業員一覧の件数を返します。
		/// </summary>
		/// <returns>従業員一覧の件数</returns>
		public int GetEmployeeModelsCountAll()
		{
			return this._allEmployees.Count;
		}

		/// <summary>
		/// デフォルトのセレクターに基づく従業員一覧の件数を取得します。
		/// </summary>
		/// <returns>従業員一覧の件数</returns>
		public int GetEmployeeModelsCountByDefaultSelector()
		{
			var selector = this._container.Resolve<IEmployeeSelector>();
			return this.GetEmployeeModelsCountBySelector(selector);
		}

		/// <summary>
		/// セレクターに基づく従業員一覧の件数を取得します。
		/// </summary>
		/// <returns>セレクターの条件に合致した従業員の件数</returns>
		public int GetEmployeeModelsCountBySelector(IEmployeeSelector selector)
		{
			// Counting runs the whole select-and-sort path, including any GensenChoshuhyo bulk
			// load.
			return GetEmployeeModelsBySelector(selector).Count();
		}

		/// <summary>
		/// デフォルトのセレクターを取得します。
		/// </summary>
		public IEmployeeSelector GetDefaultSelector()
		{
			return this._container.Resolve<IEmployeeSelector>();
		}

		/// <summary>
		/// 指定された従業員がコレクション中に存在するかどうかを返します。
		/// </summary>
		public bool Contains(long employeeId){
			// Linear scan by Id over the current list.
			return this._allEmployees.Exists(emp => emp.Id == employeeId);
		}

		/// <summary>
		/// 指定された従業員IDの従業員モデルを返します。
		/// </summary>
		public EmployeeModel Find(long employeeId){
			// Returns null when no model has that Id.
			return this._allEmployees.Find(emp => emp.Id == employeeId);
		}
	}
}
