/*
 * Holds the choices of the print-option dialog: three lists of item models for the combo boxes and
 * seventeen selected item IDs, one per slot on the printed form. The constructor fills the lists
 * and the starting IDs from a `MeisaiKomokuModelManager`. `UpdateSelectedItems` copies the current
 * IDs into a new `WithholdingDataContainerData`, and `Save` then sends that container to an
 * `IKyuyoService`. Callers therefore need `UpdateSelectedItems` before `Save`, and each change of
 * selection after it is not sent until `UpdateSelectedItems` runs again.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog.Models
{
	public class HisagoGensenChoshuboPrintOptionDialogModel : NotifyPropertyChangedObject
	{
		private const string _タイトル = "ヒサゴ源泉徴収簿印刷オプション";

		private List<MeisaiKomokuModel> _明細項目_支給;
		private List<MeisaiKomokuModel> _明細項目_勤怠日数;
		private List<MeisaiKomokuModel> _明細項目_勤怠時間;
		/// <summary>
		/// Null until `UpdateSelectedItems` runs; after that it holds whatever container that last
		/// call built.
		/// </summary>
		protected WithholdingDataContainerData _withholdingData;

		private long _選択_支給1;
		private long _選択_支給2;
		private long _選択_支給3;
		private long _選択_支給4;
		private long _選択_支給5;
		private long _選択_休日;
		private long _選択_有給;
		private long _選択_特別;
		private long _選択_その他;
		private long _選択_代休;
		private long _選択_欠勤1;
		private long _選択_欠勤2;
		private long _選択_早出残業;
		private long _選択_深夜;
		private long _選択_休日出勤;
		private long _選択_労働1;
		private long _選択_労働2;
		
		public string タイトル { get { return _タイトル; } }
		public List<MeisaiKomokuModel> 明細項目_支給 { get { return _明細項目_支給; } set { _明細項目_支給 = value; } }
		public List<MeisaiKomokuModel> 明細項目_勤怠日数 { get { return _明細項目_勤怠日数; } set { _明細項目_勤怠日数 = value; } }
		public List<MeisaiKomokuModel> 明細項目_勤怠時間 { get { return _明細項目_勤怠時間; } set { _明細項目_勤怠時間 = value; } }
		/// <summary>
		/// Every selection setter raises `PropertyChanged` only when the value actually changes, so
		/// assigning the current ID again notifies no bound control.
		/// </summary>
		public long 選択_支給1 { get { return _選択_支給1; }
            set {
                if (_選択_支給1 != value)
				{
					_選択_支給1 = value;
					this.NotifyPropertyChanged(() => 選択_支給1);
				} 
			} }
		public long 選択_支給2 { get { return _選択_支給2; }
			set {
                if (_選択_支給2 != value)
				{
					_選択_支給2 = value;
					this.NotifyPropertyChanged(() => 選択_支給2);
				}
			} }
		public long 選択_支給3 { get { return _選択_支給3; }
			set {
                if (_選択_支給3 != value)
				{
					_選択_支給3 = value;
					this.NotifyPropertyChanged(() => 選択_支給3);
				}
			} }
		public long 選択_支給4 { get { return _選択_支給4; }
			set {
                if (_選択_支給4 != value)
				{
					_選択_支給4 = value;
					this.NotifyPropertyChanged(() => 選択_支給4);
				}
			} }
		public long 選択_支給5 {
			get { return _選択_支給5; }
			set {
                if (_選択_支給5 != value)
				{
					_選択_支給5 = value;
					this.NotifyPropertyChanged(() => 選択_支給5);
				}
			} }
		public long 選択_休日 {
			get { return _選択_休日; }
			set {
                if (_選択_休日 != value)
				{
					_選択_休日 = value;
					this.NotifyPropertyChanged(() => 選択_休日);
				}
			} }
		public long 選択_有給 {
			get { return _選択_有給; }
			set {
                if (_選択_有給 != value)
				{
					_選択_有給 = value;
					this.NotifyPropertyChanged(() => 選択_有給);
				}
			} }
		public long 選択_特別 {
			get { return _選択_特別; }
			set {
                if (_選択_特別 != value)
				{
					_選択_特別 = value;
					this.NotifyPropertyChanged(() => 選択_特別);
				}
			} }
		public long 選択_その他 {
			get { return _選択_その他; }
			set {
                if (_選択_その他 != value)
				{
					_選択_その他 = value;
					this.NotifyPropertyChanged(() => 選択_その他);
				}
			} }
		public long 選択_代休 {
			get { return _選択_代休; }
			set {
                if (_選択_代休 != value)
				{
					_選択_代休 = value;
					this.NotifyPropertyChanged(() => 選択_代休);
				}
			} }
		public long 選択_欠勤1 {
			get { return _選択_欠勤1; }
			set {
                if (_選択_欠勤1 != value)
				{
					_選択_欠勤1 = value;
					this.NotifyPropertyChanged(() => 選択_欠勤1);
				}
			} }
		public long 選択_欠勤2 {
			get { return _選択_欠勤2; }
			set {
                if (_選択_欠勤2 != value)
				{
					_選択_欠勤2 = value;
					this.NotifyPropertyChanged(() => 選択_欠勤2);
				}
			} }
		public long 選択_早出残業 {
			get { return _選択_早出残業; }
			set {
                if (_選択_早出残業 != value)
				{
					_選択_早出残業 = value;
					this.NotifyPropertyChanged(() => 選択_早出残業);
				}
			} }
		public long 選択_深夜 {
			get { return _選択_深夜; }
			set {
                if (_選択_深夜 != value)
				{
					_選択_深夜 = value;
					this.NotifyPropertyChanged(() => 選択_深夜);
				}
			} }
		public long 選択_休日出勤 {
			get { return _選択_休日出勤; }
			set {
				if (_選択_休日出勤 != value)
				{
					_選択_休日出勤 = value;
					this.NotifyPropertyChanged(() => 選択_休日出勤);
				}
			} }
		public long 選択_労働1 {
			get { return _選択_労働1; }
			set {
				if (_選択_労働1 != value)
				{
					_選択_労働1 = value;
					this.NotifyPropertyChanged(() => 選択_労働1);
				}
			} }
		public long 選択_労働2 {
			get { return _選択_労働2; }
			set {
                if (_選択_労働2 != value)
				{
					_選択_労働2 = value;
					this.NotifyPropertyChanged(() => 選択_労働2);
				}
			} }

		/// <summary>
		/// The manager's lists are copied, so inserting the placeholder below does not change the
		/// manager's own lists.
		/// </summary>
		public HisagoGensenChoshuboPrintOptionDialogModel(MeisaiKomokuModelManager meisaiKomokuModelManager, PrintConfig printConfig)
		{
			//とりあえずのコピー
			_明細項目_支給 = new List<MeisaiKomokuModel>(meisaiKomokuModelManager.明細項目_支給);
			// Index 0 of each list becomes a `MeisaiKomokuNullModel`, which gives each combo box
			// an entry named 使用しない with ID 0 ahead of the real items.
			_明細項目_支給.Insert(0, new MeisaiKomokuNullModel());			
			_明細項目_勤怠日数 = new List<MeisaiKomokuModel>(meisaiKomokuModelManager.明細項目_勤怠日数);
			_明細項目_勤怠日数.Insert(0, new MeisaiKomokuNullModel());
			_明細項目_勤怠時間 = new List<MeisaiKomokuModel>(meisaiKomokuModelManager.明細項目_勤怠時間);
			_明細項目_勤怠時間.Insert(0, new MeisaiKomokuNullModel());

			// Each slot starts from the item the manager returns for its kind; if it returns null,
			// for example for 支給1, `選択_支給1` starts as `MeisaiKomokuModel.NullMeisaiId`.
			選択_支給1 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給1));
			選択_支給2 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給2));
			選択_支給3 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給3));
			選択_支給4 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給4));
			選択_支給5 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給5));
			選択_休日 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働日数_休日));
			選択_有給 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_有暇));
			選択_特別 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_特別));
			選択_その他 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_他));
			選択_代休 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.諸休暇_代休));
			選択_欠勤1 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_上));
			選択_欠勤2 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.欠勤_下));
			選択_早出残業 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_早出残業));
			選択_深夜 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_深夜));
			選択_休日出勤 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_休日出勤));
			選択_労働1 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄上));
			選択_労働2 = Get明細項目ID(meisaiKomokuModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.労働時間_空欄下));
		}

		/// <summary>
		/// Turns a possibly missing item into an ID so the `long` selections never need a null
		/// check.
		/// </summary>
		private long Get明細項目ID(MeisaiKomokuModel komoku)
		{
			if (komoku == null)
				return MeisaiKomokuModel.NullMeisaiId;

			return komoku.明細項目ID;
		}

		/// <summary>
		/// A fresh container is built on each call rather than one being updated, so no value from
		/// an earlier call carries over.
		/// </summary>
		public void UpdateSelectedItems()
		{
			_withholdingData = new WithholdingDataContainerData();

			// Each form slot is copied one to one from its selection property; a new slot needs a
			// field, a property, a starting value in the constructor and a line here.
			_withholdingData.源泉徴収簿設定項目.支給1 = 選択_支給1;
			_withholdingData.源泉徴収簿設定項目.支給2 = 選択_支給2;
			_withholdingData.源泉徴収簿設定項目.支給3 = 選択_支給3;
			_withholdingData.源泉徴収簿設定項目.支給4 = 選択_支給4;
			_withholdingData.源泉徴収簿設定項目.支給5 = 選択_支給5;
			_withholdingData.源泉徴収簿設定項目.休日 = 選択_休日;
			_withholdingData.源泉徴収簿設定項目.有給 = 選択_有給;
			_withholdingData.源泉徴収簿設定項目.特別 = 選択_特別;
			_withholdingData.源泉徴収簿設定項目.その他 = 選択_その他;
			_withholdingData.源泉徴収簿設定項目.代休 = 選択_代休;
			_withholdingData.源泉徴収簿設定項目.欠勤1 = 選択_欠勤1;
			_withholdingData.源泉徴収簿設定項目.欠勤2 = 選択_欠勤2;
			_withholdingData.源泉徴収簿設定項目.早出残業 = 選択_早出残業;
			_withholdingData.源泉徴収簿設定項目.深夜 = 選択_深夜;
			_withholdingData.源泉徴収簿設定項目.休日出勤 = 選択_休日出勤;
			_withholdingData.源泉徴収簿設定項目.労働1 = 選択_労働1;
			_withholdingData.源泉徴収簿設定項目.労働2 = 選択_労働2;
		}

		/// <summary>
		/// Sends the container from the last `UpdateSelectedItems` call; the selection properties
		/// are not read again here.
		/// </summary>
		public void Save(IKyuyoService service)
		{
			service.SetWithholdingDataContainerData(_withholdingData);
		}
	}
	
	/// <summary>
	/// A placeholder item whose name and ID are fixed; values assigned to its setters are
	/// discarded.
	/// </summary>
	public class MeisaiKomokuNullModel : MeisaiKomokuModel
	{
		public string 明細項目名 { get { return "使用しない"; } set { } }
		public long 明細項目ID { get { return 0L; } set { } }
	}
}
