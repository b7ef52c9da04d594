/*
 * View model for a print window whose report is chosen by a name key. Initialize resolves the
 * report's model and grid collections from the Unity container under that key. It then creates the
 * config manager that backs the window-layout and panel-visibility properties. The title and name
 * properties derive display text from the key through lookup tables, and strip '#' for keys not in
 * them. The test-print, my-number print and ignore flags raise property-change notifications and
 * publish matching aggregator events so that other parts of the print frame can react.
 */
#region
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

#endregion

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
	public class PrintViewModel : NotifyPropertyChangedObject
	{
		#region field

		/// <summary>
		/// Used both to resolve report-specific objects by name and to reach the event aggregator
		/// for the flag-change events.
		/// </summary>
		private IUnityContainer _container;

		// メンバ変数
		private bool _isVisibleTestPrint = true; // テスト印刷ボタンの表示を制御

		#endregion

		#region ctor

		/// <summary>
		/// Marks this as the constructor Unity uses, with the container itself injected.
		/// </summary>
		[InjectionConstructor]
		public PrintViewModel(IUnityContainer container)
		{
			_container = container;
		}

		#endregion

		#region ReportName

		private string _printReportName;
		public string PrintReportName
		{
			get { return _printReportName; }
			// Only Initialize assigns the key, which every derived name and title property reads.
			private set
			{
				_printReportName = value;
				NotifyPropertyChanged(() => PrintReportName);
			}
		}
		#endregion

		public EmployeeModel[] EmployeeModels { get; set; }

		public IModelCollectionForPrint ModelCollection { get; set; }
		public GridViewModelCollectionBase GridViewModelCollection { get; set; }

		/// <summary>
		/// Order matters. The key is set first because both resolutions use it, and ModelCollection
		/// receives this view model before it loads its print config. ReadConfig comes last because
		/// the config manager is built from the key and the already-initialized ModelCollection.
		/// Until this has run, the config-backed properties and IsLimited dereference null and
		/// throw NullReferenceException.
		/// </summary>
		public void Initialize(string printReportName)
		{
			PrintReportName = printReportName;
			ModelCollection = _container.Resolve<IModelCollectionForPrint>(printReportName);
			ModelCollection.Initialize(this);
			ModelCollection.LoadPrintConfigFile();
			GridViewModelCollection = _container.Resolve<GridViewModelCollectionBase>(printReportName);
			GridViewModelCollection.Initialize();

			ReadConfig();
		}
		#region Formのタイトルを使用

		/// <summary>
		/// Keys end in '#'. An entry here replaces the generic title for a report whose screen name
		/// differs from its key.
		/// </summary>
		private static readonly IDictionary<string, string> TitleDictionary = new Dictionary<string, string>
			                                                                     {
				                                                                     {"源泉徴収票#", "源泉徴収票/給与支払報告書印刷画面"},
				                                                                     {"給与支払報告書総括表#", "給与支払報告書（総括表）印刷画面"},
				                                                                     {"過不足税額一覧#", "過不足税額一覧印刷画面"},
				                                                                     {"法定調書合計表内訳_月別#", "法定調書合計表内訳（月別）印刷画面"},
				                                                                     {"法定調書合計表内訳_従業員別#", "法定調書合計表内訳（従業員別）印刷画面"},
				                                                                     {"扶養控除等申告書#", "扶養控除等申告書（会社情報のみ）印刷画面"},
				                                                                     {"扶養控除申告書_会社従業員情報#", "扶養控除等申告書（会社・従業員情報）印刷画面"},
				                                                                     {"基_配_所控除申告書#", "基･配･所控除申告書印刷画面"}
			                                                                     };

		/// <summary>
		/// A listed key returns its table entry, and an unset key gives an empty string. Any other
		/// key has every '#' removed and the screen suffix appended, so "法定調書合計表#" becomes
		/// "法定調書合計表印刷画面".
		/// </summary>
		public string FormTitle
		{
			get
			{
				if (string.IsNullOrEmpty(PrintReportName)) return string.Empty;
				if (TitleDictionary.ContainsKey(PrintReportName)) return TitleDictionary[PrintReportName];

				return PrintReportName.Replace("#", string.Empty) + "印刷画面";
			}
		}

		#endregion

		#region ReportNameを使用
		/// <summary>
		/// Public and static, so it can be read without an instance. It uses the same '#'-suffixed
		/// keys as the tables below.
		/// </summary>
		public static readonly IDictionary<string, string> PrintViewModel_ChohyoNameDictionary = new Dictionary<string, string>
			                                                                                          {
				                                                                                          {"基_配_所控除申告書#", "基･配･所控除申告書"}
			                                                                                          };

		private static readonly IDictionary<string, string> ReportNameDictionary = new Dictionary<string, string>
			                                                                           {
				                                                                           {"扶養控除申告書_会社従業員情報#", "扶養控除等申告書"}
			                                                                           };

		private static readonly IDictionary<string, string> ReportFullNameDictionary = new Dictionary<string, string>
			                                                                               {
				                                                                               {"扶養控除申告書_会社従業員情報#", "給与所得者の扶養控除等（異動）申告書"},
				                                                                               {"法定調書合計表#", "給与所得の源泉徴収票等の法定調書合計表"}
			                                                                               };
		/// <summary>
		/// Same pattern as FormTitle but without a suffix. "扶養控除申告書_会社従業員情報#" maps to its table
		/// entry, while "源泉徴収票#" becomes "源泉徴収票".
		/// </summary>
		public string ReportName
		{
			get
			{
				if (string.IsNullOrEmpty(PrintReportName)) return string.Empty;

				if (ReportNameDictionary.ContainsKey(PrintReportName)) return ReportNameDictionary[PrintReportName];

				return PrintReportName.Replace("#", string.Empty);
			}
		}
		#endregion

		#region  対象年
		/// <summary>
		/// 処理年度取得
		/// </summary>
		private int JapaneseCalenderYear
		{
			get
			{
				// Builds January 1 of the resolved NenchoYear, cast to int, and returns the
				// helper's 年 value for that date. CommonMasterModel is resolved again on every
				// read.
				var bizlogic = new JapaneseCalendarBindHelper(new System.DateTime((int)_container.Resolve<CommonMasterModel>().NenchoYear, 1, 1));
				return bizlogic.年;
			}
		}
		#endregion

		#region ReportFullNameを使用

		/// <summary>
		/// Falls back to the '#'-stripped key. "法定調書合計表#" gets its long table entry, while unlisted
		/// reports get the plain key.
		/// </summary>
		public string ReportFullName
		{
			get
			{
				if (string.IsNullOrEmpty(PrintReportName)) return string.Empty;

				if (ReportFullNameDictionary.ContainsKey(PrintReportName)) return ReportFullNameDictionary[PrintReportName];

				return PrintReportName.Replace("#", string.Empty);
			}
		}

		#endregion

		#region 各種設定一時保存

		/// <summary>
		/// 各種設定一時保存でファイル存在チェック
		/// </summary>
		public bool ExistedConfig
		{
			// Valid only after Initialize, because ReadConfig creates the config manager.
			get { return _printFrameConfigManager.ExistedConfig; }
		}
		#endregion

		#region 設定一時保存Reader/Writer
		// 設定
		private PrintFrameConfigManager _printFrameConfigManager;

		/// <summary>
		/// コンフィグファイルから設定呼び出し
		/// </summary>
		private void ReadConfig()
		{
			// Replaces any previous manager, so calling Initialize again switches to the new
			// report's config.
			_printFrameConfigManager = new PrintFrameConfigManager(PrintReportName, ModelCollection);
		}

		/// <summary>
		/// 設定書き込み
		/// </summary>
		public void WriteConfig()
		{
			// The setters below only assign CurrentConfig properties; this is where the manager's
			// Write is invoked.
			_printFrameConfigManager.Write();
		}
		#endregion

		#region 対象画面設定

		/// <summary>
		/// Each config-backed property reads and writes CurrentConfig directly. It raises a change
		/// notification only when the value differs, so a binding that writes back the same value
		/// causes no event.
		/// </summary>
		public bool IsPrintSettingDisplayed
		{
			get { return _printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed != value)
				{
					_printFrameConfigManager.CurrentConfig.IsPrintSettingDisplayed = value;
					NotifyPropertyChanged(() => IsPrintSettingDisplayed);
				}
			}
		}

		public bool IsSelectionDisplayed
		{
			get { return _printFrameConfigManager.CurrentConfig.IsEmployeeSelectionDisplayed; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.IsEmployeeSelectionDisplayed != value)
				{
					_printFrameConfigManager.CurrentConfig.IsEmployeeSelectionDisplayed = value;
					NotifyPropertyChanged(() => IsSelectionDisplayed);
				}
			}
		}

		/// <summary>
		/// Size and position use exact double comparison, so any difference, however small, is
		/// stored and notified.
		/// </summary>
		public double WindowHeight
		{
			get { return _printFrameConfigManager.CurrentConfig.WindowHeight; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.WindowHeight != value)
				{
					_printFrameConfigManager.CurrentConfig.WindowHeight = value;
					NotifyPropertyChanged(() => WindowHeight);
				}
			}
		}

		public double WindowWidth
		{
			get { return _printFrameConfigManager.CurrentConfig.WindowWidth; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.WindowWidth != value)
				{
					_printFrameConfigManager.CurrentConfig.WindowWidth = value;
					NotifyPropertyChanged(() => WindowWidth);
				}
			}
		}

		public double WindowXPosition
		{
			get { return _printFrameConfigManager.CurrentConfig.WindowXPosition; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.WindowXPosition != value)
				{
					_printFrameConfigManager.CurrentConfig.WindowXPosition = value;
					NotifyPropertyChanged(() => WindowXPosition);
				}
			}
		}

		public double WindowYPosition
		{
			get { return _printFrameConfigManager.CurrentConfig.WindowYPosition; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.WindowYPosition != value)
				{
					_printFrameConfigManager.CurrentConfig.WindowYPosition = value;
					NotifyPropertyChanged(() => WindowYPosition);
				}
			}
		}

		/// <summary>
		/// CurrentConfig stores the state as a byte, so the enum is cast on read and on write and
		/// compared in byte form. For example, Maximized (2) is stored as 2.
		/// </summary>
		public WindowState WindowState
		{
			get { return (WindowState)_printFrameConfigManager.CurrentConfig.WindowState; }
			set
			{
				if (_printFrameConfigManager.CurrentConfig.WindowState != (byte)value)
				{
					_printFrameConfigManager.CurrentConfig.WindowState = (byte)value;
					NotifyPropertyChanged(() => WindowState);
				}
			}
		}
		#endregion

		#region 試用期間制限

		/// <summary>
		/// True only for the trial edition; every other ProductKind counts as unlimited. Requires
		/// Initialize to have set ModelCollection.
		/// </summary>
		public bool IsLimited
		{
			get
			{
				if (ModelCollection.ProductKind == ProductKind.TrialEdition) return true;
				return false;
			}
		}

		#endregion

		#region テスト印刷モード

		/// <summary>
		/// Writes the backing fields directly, so neither a property-change notification nor an
		/// aggregator event is raised for this reset.
		/// </summary>
		public void ResetMode()
		{
			_isTestMode = false;
			_isPrintMynumber = false;
		}

		private bool _isTestMode;

		public bool IsTestMode
		{
			get { return _isTestMode; }
			set
			{
				// An equal value returns early. Otherwise the field changes, bindings are
				// notified, and IsTestModeChangedEvent is published with an empty string, so
				// subscribers must read IsTestMode themselves.
				if (value == _isTestMode) return;
				_isTestMode = value;
				NotifyPropertyChanged(()=>IsTestMode);
				// テスト印刷かどうかの変更を通知する
				_container.GetEventAggregator().GetEvent<IsTestModeChangedEvent>().Publish(string.Empty);
			}
		}

		/// <summary>
		/// Starts true from its field initializer. It controls only whether the test-print option
		/// is shown and does not touch IsTestMode.
		/// </summary>
		public bool IsVisibleTestPrint
		{
			get { return _isVisibleTestPrint; }
			set
			{
				if (_isVisibleTestPrint != value)
				{
					_isVisibleTestPrint = value;
					NotifyPropertyChanged(() => IsVisibleTestPrint);
				}
			}
		}

		#endregion

		#region マイナンバー印刷 

		private bool _isPrintMynumber;
		public bool IsPrintMynumber
		{
			get { return _isPrintMynumber; }
			set
			{
 				// Same pattern as IsTestMode: an unchanged value returns early, otherwise the
 				// setter notifies and publishes IsPrintMynumberChangedEvent with an empty payload.
 				if(value == _isPrintMynumber) return;
				_isPrintMynumber = value;
				NotifyPropertyChanged(() => IsPrintMynumber);
				// マイナンバー印刷かどうかの変更を通知する
				_container.GetEventAggregator().GetEvent<IsPrintMynumberChangedEvent>().Publish(string.Empty);
			}
		}

		/// <summary>
		/// Visibility flag only; it starts false and publishes no aggregator event.
		/// </summary>
		private bool _isVisiblePrintMynumber;
		public bool IsVisiblePrintMynumber
		{
			get { return _isVisiblePrintMynumber; }
			set
			{
				if (_isVisiblePrintMynumber != value)
				{
					_isVisiblePrintMynumber = value;
					NotifyPropertyChanged(() => IsVisiblePrintMynumber);
				}
			}
		}

		private bool ignoreMynumber;
		public bool IgnoreMynumber
		{
			get { return ignoreMynumber; }
			set
			{
				// Publishes IgnoreMynumberChangedEvent after notifying. Unlike the two flags
				// cleared there, ResetMode leaves this one unchanged.
				if (value == ignoreMynumber) return;
				ignoreMynumber = value;
				NotifyPropertyChanged(() => IgnoreMynumber);
				_container.GetEventAggregator().GetEvent<IgnoreMynumberChangedEvent>().Publish(string.Empty);
			}
		}

		private bool isVisibleIgnoreMynumber;
		public bool IsVisibleIgnoreMynumber
		{
			get { return isVisibleIgnoreMynumber; }
			set
			{
				// Notifies bindings only; no aggregator event is published for this flag.
				if (value == isVisibleIgnoreMynumber) return;
				isVisibleIgnoreMynumber = value;
				NotifyPropertyChanged(() => IsVisibleIgnoreMynumber);
			}
		}
		#endregion
	}
}
