/*
 * Passes setup calls from the payroll work module to the injected IKyuyoService: initialization,
 * the service year and the initial declaration view. It also reports on the base class's service
 * host with two checks. IsRunnning accepts any host state except closing, closed or faulted.
 * IsEstablished accepts only Opened. A host that is Created or Opening therefore counts as running
 * but not as established.
 */
using System.ComponentModel.Composition;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;

namespace Nencho.Obtato.Kyuyo.BizService.Communication
{
	/// <summary>
	/// 給与ワークモジュール(給与のプロセス）制御用クラス
	/// </summary>
	[Export(typeof(IKyuyoHostController))]
	public class KyuyoHostController : HostController<IKyuyoService>,
		IKyuyoHostController
	{
		/// <summary>
		/// MEF supplies the exported IKyuyoService here, and the constructor hands it on to the
		/// base constructor.
		/// </summary>
		[ImportingConstructor]
		public KyuyoHostController(IKyuyoService service)
			: base(service)
		{
		}

		public void Initialize()
		{
			_service.Initialize();
		}

		/// <summary>
        /// 給与ワークⅠモジュールが起動済みか判定する。
        /// 事前にExecute()をコールしている必要がある。
		/// </summary>
		public bool IsRunnning()
		{
			// Each rejected state writes its own debug message, so the log shows which check
			// returned false.
			if (_serviceHost == null)
			{
				Logger.Instance.Debug("[false][_serviceHost == null]");
				return false;
			}

			if (_serviceHost.State == System.ServiceModel.CommunicationState.Closed)
			{
				Logger.Instance.Debug("[false][_serviceHost.State == System.ServiceModel.CommunicationState.Closed]");
				return false;
			}

			if (_serviceHost.State == System.ServiceModel.CommunicationState.Closing)
			{
				Logger.Instance.Debug("[false][_serviceHost.State == System.ServiceModel.CommunicationState.Closing]");
				return false;
			}

			if (_serviceHost.State == System.ServiceModel.CommunicationState.Faulted)
			{
				Logger.Instance.Debug("[false][_serviceHost.State == System.ServiceModel.CommunicationState.Faulted]");
				return false;
			}

			// Only Created, Opening and Opened reach this line, because they are the three
			// CommunicationState values not excluded above.
			Logger.Instance.Debug("[true][_serviceHost.State = " + _serviceHost.State.ToString() + "]");
			return true;
		}

		/// <summary>
		/// 確立されているかどうかを判定
		/// </summary>
		/// <returns>true:OK, false:NG</returns>
		public bool IsEstablished()
		{
			if (_serviceHost == null)
			{
				return false;
			}

			if (_serviceHost.State == System.ServiceModel.CommunicationState.Opened)
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Navi起動後給与起動時（再起動時）のサービス契約年度設定
        /// </summary>
        public void SetServiceCurrentYear(int nYear)
        {
            // The year is stored with no range check, so any int reaches the service unchanged.
            _service.CurrentServiceYear = nYear;
        }

        /// <summary>
        /// 	進行書状態の初期値引き渡し
        ///		ただし、WPFの年調画面は複数開かれない点に注意のこと
        ///		2回目以降はIf文によりこのメソッドが実行されない為
        /// </summary>
        public void SetInitialShinkokushoView(long employeeId, NenchoViewKind viewKind)
        {
            // Each call replaces any earlier value with a new ShinkokushoView built from the two
            // arguments.
            _service.ShinkokushoView = new ShinkokushoView(employeeId, viewKind);
        }
	}
}
