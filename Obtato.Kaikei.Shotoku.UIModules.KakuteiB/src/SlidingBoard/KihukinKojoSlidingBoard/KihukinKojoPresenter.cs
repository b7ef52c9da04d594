/*
 * Builds the editing state for the 寄附金控除額 board and writes it back. The constructor reads a clone
 * of the container's 所得税申告書_V2_0 and makes sure it has a 寄附金情報. It passes that object, page 1's
 * 総所得金額, and the period and sign settings to KihukinKojoViewModel. Save has the view model copy
 * its rows into that same object, attaches it to the container's form and reruns SumUp. ShowHelp
 * opens help and may publish an operation log entry.
 */
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
	public class KihukinKojoPresenter : IKihukinKojoPresenter
	{
		//---Fields
		private IUnityContainer _container;
		private WriteOperationLogEvent _writeOperationLogEvent;

		/// <summary>
		/// The 寄附金情報 of the cloned form; the view model edits its own copy, and only ApplyChanges
		/// writes into this object.
		/// </summary>
		private 寄附金情報 _originalData;

		//---Properties
		public IBaseView View { get; private set; }
		public KihukinKojoViewModel ViewModel { get; private set; }

		//---Constructors
		public KihukinKojoPresenter(IUnityContainer container, IEventAggregator eventAggregator,
			IKihukinKojoView view)
		{
			View = view;
			_container = container;

			所得税申告書_V2_0 taxForm = _container.Resolve<所得税申告書_V2_0>().Clone();
			// A missing 寄附金情報 becomes an empty one with 提出省略 set, so the view model always has an
			// object to copy from.
			if (taxForm.申告書B.AsV100().寄附金情報 == null) {
				taxForm.申告書B.AsV100().寄附金情報 = new 寄附金情報 { 提出省略 = true };
			}
			_originalData = taxForm.申告書B.AsV100().寄附金情報;
			if (_originalData == null) {
				_originalData = new 寄附金情報();
			}

			decimal? 総所得金額 = 申告書B_第一表_Model.Get総所得金額(taxForm.申告書B.Page1, false);

			ViewModel = new KihukinKojoViewModel(_originalData, 総所得金額,
				taxForm.申告書B.会計期間_自, taxForm.申告書B.会計期間_至, taxForm.申告書B.MinusSign);

			_writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
		}

		//---Methods
		public void Save()
		{
			// ApplyChanges must run first so _originalData holds the edited, non-empty rows before
			// SumUp recomputes the form.
			ViewModel.ApplyChanges();

			var taxForm = _container.Resolve<所得税申告書_V2_0>();
			taxForm.申告書B.AsV100().寄附金情報 = _originalData;
			所得税申告書 target = taxForm;
			((申告書B_Model)_container.Resolve<Obtato.Kaikei.Shotoku.Models.所得税申告書_Model>().Instance(typeof(申告書B_Model))).SumUp(ref target);
		}

		public void ShowHelp()
		{
			HelpTopicID helpID = HelpTopicID.確定申告書B_寄附金控除額;
			HelpManager.Instance.ShowHelp(helpID);
			// 操作ログに登録
			int opeLogId = new OpeLogHelp().GetOpeLogId(helpID);
			// When GetOpeLogId returns 0, the help is still shown but no log event is published.
			if (opeLogId != 0) {
				WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
				arg.Type = OperationLogType.Help;
				arg.Id = opeLogId;
				_writeOperationLogEvent.Publish(arg);
			}
		}

		//---初期値
		public static System.DateTime DateBop
		{
			// 1 January of the year parsed from the 該当年度 resource; int.Parse throws if that text
			// is not a plain integer.
			get
			{
				return new System.DateTime(
					int.Parse(Obtato.Kaikei.Shotoku.Properties.Resources.該当年度), 1, 1);
			}
		}
		/// <summary>
		/// Same year as DateBop, ending on 31 December.
		/// </summary>
		public static System.DateTime DateEop
		{
			get
			{
				return new System.DateTime(
					int.Parse(Obtato.Kaikei.Shotoku.Properties.Resources.該当年度), 12, 31);
			}
		}
	}
}
