/*
 * Models each table row as a tree node: data rows, subtotal rows that own child rows, and a
 * grand-total row. Each node links to its parent row and to the collection that holds it; the
 * collection's Add sets the latter and AddChild the former. The position properties read by the
 * cell style selector are recomputed from these links on every read. Counts are stored per face
 * value and amounts derived from them, and AddValues folds one row's counts into another when
 * totals are built.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
	using System;
	using System.Collections.Generic;

	using Obtato.Kyuyo.DataContract;
	using Obtato.Kyuyo.Nencho.BizService.Models;
	using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
	using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

	public class KinsyuhyoRecordModel : NullModelForPrint
	{
		public virtual bool IsAnnotationModel
		{
			get
			{
				return false;
			}
		}

		public enum RecordKind
		{
			/// <summary>
			/// データ行を表すとき
			/// </summary>
			Data,

			/// <summary>
			/// 小計行を表すとき
			/// </summary>
			Subtotal,

			/// <summary>
			/// 総計行を表すとき
			/// </summary>
			GrandTotal,
		}

		/// <summary>
		/// レコードの種類
		/// </summary>
		private readonly RecordKind _recordKind;
		public RecordKind Kind
		{
			get
			{
				return _recordKind;
			}
		}

		/// <summary>
		/// 一つ上の階層のレコードを参照する
		/// </summary>
		public KinsyuhyoRecordModel ParentRecord { get; internal set; }

		public KinsyuhyoRecordModelCollection ParentCollection { get; internal set; }

		/// <summary>
		/// Counts ParentRecord links upward, so a top-level row is 0 and a row under two subtotals
		/// is 2; the walk repeats on every read.
		/// </summary>
		public int Depth
		{
			get
			{
				int depth = 0;
				Action<KinsyuhyoRecordModel> proc = null;
				proc = record =>
				{
					if (record.ParentRecord != null)
					{
						depth++;
						proc(record.ParentRecord);
					}
				};
				proc(this);
				return depth;
			}
		}

		/// <summary>
		/// Position within the holding collection, found by a linear IndexOf; -1 when the row was
		/// never added through KinsyuhyoRecordModelCollection.Add.
		/// </summary>
		public int Index
		{
			get
			{
				if (this.ParentCollection == null) { return -1; }
				return this.ParentCollection.IndexOf(this);
			}
		}

		public bool IsFirstRecord
		{
			get
			{
				return this.Index == 0;
			}
		}

		/// <summary>
		/// Requires ParentCollection to be set. At depth 0 the collection's last item is taken to
		/// be the grand-total row, so the last real row sits one before it. Example: a top
		/// collection of 4 items marks Index 2 as last, while a child collection of 4 marks Index
		/// 3.
		/// </summary>
		public bool IsLastRecord
		{
			get
			{
				if (this.Depth == 0)
				{
					return this.Index == this.ParentCollection.Count - 2;
				}
				else
				{
					return this.Index == this.ParentCollection.Count - 1;
				}
			}
		}

		/// <summary>
		/// Example: a top-level collection of 2 holds only this row and the grand total, so there
		/// is no sibling; a child collection of 2 does have one.
		/// </summary>
		public bool ExistsSiblingRecord
		{
			get
			{
				if (this.Depth == 0)
				{
					return this.ParentCollection.Count > 2; // GrandTotal が含まれているため。
				}
				else
				{
					return this.ParentCollection.Count > 1;
				}
			}
		}

		/// <summary>
		/// Returns the ancestor whose Depth equals the argument by stepping up ParentRecord one
		/// level at a time. Example: for a depth-3 row, GetParentRecord(1) steps up twice; an
		/// argument equal to or above the row's own depth throws ArgumentException.
		/// </summary>
		public KinsyuhyoRecordModel GetParentRecord(int depth)
		{
			if (depth >= this.Depth)
			{
				throw new ArgumentException("このレコードの Depth よりも小さい値を指定してください。", "depth");
			}
			var r = this;
			while (r.Depth > depth)
			{
				r = r.ParentRecord;
			}
			return r;
		}

		/// <summary>
		/// このレコードが持つ子レコード。
		/// <para>kind が Subtotal のときのみ値を保持し、他のケースでは null を返す</para>
		/// </summary>
		private KinsyuhyoRecordModelCollection _children;
		public KinsyuhyoRecordModelCollection Children
		{
			get
			{
				return this._children;
			}
		}

		public bool HasChild
		{
			get
			{
				return this._children != null && this._children.Count > 0;
			}
		}

		public bool ExistsData { get; set; }

		/// <summary>
		/// TreeGrid でのノードが展開して表示されているときは true。
		/// </summary>
		public bool IsExpanded { get; set; }

		/// <summary>
		/// データ抽出用の氏名
		/// </summary>
		public string 氏名ForExport { get; set; }

		/// <summary>
		/// Subtotal rows show whichever single grouping value is set, 部門 or 支給形態; with both or
		/// neither set, and for grand-total rows, the tip is null. Data rows show 氏名.
		/// </summary>
		public string ScrollTip
		{
			get
			{
				if (Kind == RecordKind.Subtotal)
				{
					if (this._部門 != null && this.支給形態区分 == null)
					{
						return 部門;
					}
					else if (this._部門 == null && this.支給形態区分 != null)
					{
						return 支給形態;
					}
				}
				else if (Kind == RecordKind.Data)
				{
					return 氏名;
				}
				return null;
			}
		}

		private string _部門;
		/// <summary>
		/// Reads as an empty string on non-subtotal rows even when a value was stored, though
		/// ScrollTip checks the stored field directly.
		/// </summary>
		public string 部門
		{
			get
			{
				return Kind != RecordKind.Subtotal ? "" : _部門;
			}
			set
			{
				if (_部門 == value) { return; }
				_部門 = value;
				NotifyPropertyChanged(() => 部門);
			}
		}

		private EmployeeBasicInfoData.支給形態区分? _支給形態区分;
		public EmployeeBasicInfoData.支給形態区分? 支給形態区分
		{
			get
			{
				return this._支給形態区分;
			}
			// Changing the classification also announces 支給形態, whose text is derived from it.
			set
			{
				if (this.支給形態区分 == value) { return; }
				this._支給形態区分 = value;
				NotifyPropertyChanged(() => 支給形態区分);
				NotifyPropertyChanged(() => 支給形態);
			}
		}

		/// <summary>
		/// Empty for non-subtotal rows or when no classification is set; otherwise the formal name
		/// from EmployeeBizLogic.
		/// </summary>
		public string 支給形態
		{
			get
			{
				return Kind != RecordKind.Subtotal || 支給形態区分 == null ? "" : EmployeeBizLogic.支給形態ToFormalString((EmployeeBasicInfoData.支給形態区分)支給形態区分);
			}
		}

		private string _氏名;
		public string 氏名
		{
			get
			{
				return _氏名;
			}
			set
			{
				if (_氏名 == value) { return; }
				_氏名 = value;
				NotifyPropertyChanged(() => 氏名);
			}
		}

		private decimal _現金支給額;
		public decimal 現金支給額
		{
			get
			{
				return _現金支給額;
			}
			set
			{
				if (_現金支給額 == value) { return; }
				_現金支給額 = value;
				NotifyPropertyChanged(() => 現金支給額);
			}
		}

		private decimal _一万_枚数;
		public decimal 一万_枚数
		{
			get
			{
				return _一万_枚数;
			}
			// Each face value keeps a count and a derived amount, count times face value; e.g. 3
			// counted at 10000 gives 一万_金額 30000. The setter raises both names so bound amount
			// cells refresh.
			set
			{
				if (_一万_枚数 == value) { return; }
				_一万_枚数 = value;
				NotifyPropertyChanged(() => 一万_枚数);
				NotifyPropertyChanged(() => 一万_金額);
			}
		}

		public decimal 一万_金額
		{
			get { return 一万_枚数 * 10000; }
		}

		private decimal _五千_枚数;
		public decimal 五千_枚数
		{
			get
			{
				return _五千_枚数;
			}
			set
			{
				if (_五千_枚数 == value) { return; }
				_五千_枚数 = value;
				NotifyPropertyChanged(() => 五千_枚数);
				NotifyPropertyChanged(() => 五千_金額);
			}
		}

		public decimal 五千_金額
		{
			get { return 五千_枚数 * 5000; }
		}

		private decimal _二千_枚数;
		public decimal 二千_枚数
		{
			get
			{
				return _二千_枚数;
			}
			set
			{
				if (_二千_枚数 == value) { return; }
				_二千_枚数 = value;
				NotifyPropertyChanged(() => 二千_枚数);
				NotifyPropertyChanged(() => 二千_金額);
			}
		}

		public decimal 二千_金額
		{
			get { return 二千_枚数 * 2000; }
		}

		private decimal _一千_枚数;
		public decimal 一千_枚数
		{
			get
			{
				return _一千_枚数;
			}
			set
			{
				if (_一千_枚数 == value) { return; }
				_一千_枚数 = value;
				NotifyPropertyChanged(() => 一千_枚数);
				NotifyPropertyChanged(() => 一千_金額);
			}
		}

		public decimal 一千_金額
		{
			get { return 一千_枚数 * 1000; }
		}

		private decimal _五百_枚数;
		public decimal 五百_枚数
		{
			get
			{
				return _五百_枚数;
			}
			set
			{
				if (_五百_枚数 == value) { return; }
				_五百_枚数 = value;
				NotifyPropertyChanged(() => 五百_枚数);
				NotifyPropertyChanged(() => 五百_金額);
			}
		}

		public decimal 五百_金額
		{
			get { return 五百_枚数 * 500; }
		}

		private decimal _百_枚数;
		public decimal 百_枚数
		{
			get
			{
				return _百_枚数;
			}
			set
			{
				if (_百_枚数 == value) { return; }
				_百_枚数 = value;
				NotifyPropertyChanged(() => 百_枚数);
				NotifyPropertyChanged(() => 百_金額);
			}
		}

		public decimal 百_金額
		{
			get { return 百_枚数 * 100; }
		}

		private decimal _五十_枚数;
		public decimal 五十_枚数
		{
			get
			{
				return _五十_枚数;
			}
			set
			{
				if (_五十_枚数 == value) { return; }
				_五十_枚数 = value;
				NotifyPropertyChanged(() => 五十_枚数);
				NotifyPropertyChanged(() => 五十_金額);
			}
		}

		public decimal 五十_金額
		{
			get { return 五十_枚数 * 50; }
		}

		private decimal _十_枚数;
		public decimal 十_枚数
		{
			get
			{
				return _十_枚数;
			}
			set
			{
				if (_十_枚数 == value) { return; }
				_十_枚数 = value;
				NotifyPropertyChanged(() => 十_枚数);
				NotifyPropertyChanged(() => 十_金額);
			}
		}

		public decimal 十_金額
		{
			get { return 十_枚数 * 10; }
		}

		private decimal _五_枚数;
		public decimal 五_枚数
		{
			get
			{
				return _五_枚数;
			}
			set
			{
				if (_五_枚数 == value) { return; }
				_五_枚数 = value;
				NotifyPropertyChanged(() => 五_枚数);
				NotifyPropertyChanged(() => 五_金額);
			}
		}

		public decimal 五_金額
		{
			get { return 五_枚数 * 5; }
		}

		private decimal _一_枚数;
		public decimal 一_枚数
		{
			get
			{
				return _一_枚数;
			}
			set
			{
				if (_一_枚数 == value) { return; }
				_一_枚数 = value;
				NotifyPropertyChanged(() => 一_枚数);
				NotifyPropertyChanged(() => 一_金額);
			}
		}

		public decimal 一_金額
		{
			get { return 一_枚数; }
		}

		private decimal _現金残高;
		public decimal 現金残高
		{
			get
			{
				return _現金残高;
			}
			set
			{
				if (_現金残高 == value) { return; }
				_現金残高 = value;
				NotifyPropertyChanged(() => 現金残高);
			}
		}

		private string _注記;
		public string 注記
		{
			get
			{
				return _注記;
			}
			set
			{
				if (_注記 == value) { return; }
				_注記 = value;
				NotifyPropertyChanged(() => 注記);
			}
		}

		/// <summary>
		/// Only subtotal rows get a child collection; for other kinds Children stays null and
		/// HasChild reports false.
		/// </summary>
		public KinsyuhyoRecordModel(RecordKind recordKind)
		{
			this._recordKind = recordKind;
			if (recordKind == RecordKind.Subtotal)
			{
				this._children = new KinsyuhyoRecordModelCollection();
			}
		}

		/// <summary>
		/// Valid only on subtotal rows, since other kinds have no child collection. The
		/// collection's Add sets the child's ParentCollection, and the back link then makes its
		/// Depth one greater than this row's.
		/// </summary>
		public void AddChild(KinsyuhyoRecordModel record)
		{
			this._children.Add(record);
			record.ParentRecord = this;
		}

		/// <summary>
		/// Adds counts and cash figures, not amounts, which follow from the counts; text fields
		/// such as 氏名, 部門 and 注記 are untouched. Example: a subtotal holding 2 at 10000 that folds
		/// in a row with 1 holds 3, amount 30000.
		/// </summary>
		public void AddValues(KinsyuhyoRecordModel record)
		{
			this.現金支給額 += record.現金支給額;
			this.一万_枚数 += record.一万_枚数;
			this.五千_枚数 += record.五千_枚数;
			this.二千_枚数 += record.二千_枚数;
			this.一千_枚数 += record.一千_枚数;
			this.五百_枚数 += record.五百_枚数;
			this.百_枚数 += record.百_枚数;
			this.五十_枚数 += record.五十_枚数;
			this.十_枚数 += record.十_枚数;
			this.五_枚数 += record.五_枚数;
			this.一_枚数 += record.一_枚数;
			this.現金残高 += record.現金残高;
		}
	}

	/// <summary>
	/// List that keeps each row's ParentCollection in step with membership; the bulk and insert
	/// methods throw because they would skip that link. Hiding with new only works when the static
	/// type is this class, so calls through a List or IList reference reach the base methods.
	/// </summary>
	public class KinsyuhyoRecordModelCollection : List<KinsyuhyoRecordModel>
	{
		public new void Add(KinsyuhyoRecordModel record)
		{
			// A grand-total row records whether any rows came before it, so adding it last makes
			// ExistsData reflect the rows it totals; in an empty collection it is false.
			if (record.Kind == KinsyuhyoRecordModel.RecordKind.GrandTotal)
			{
				record.ExistsData = this.Count > 0;
			}
			base.Add(record);
			record.ParentCollection = this;
		}

		public new void AddRange(IEnumerable<KinsyuhyoRecordModel> collection)
		{
			throw new InvalidOperationException("Add メソッドを使うか正しく実装してください。");
		}

		public new void Insert(int index, KinsyuhyoRecordModel item)
		{
			throw new InvalidOperationException("Add メソッドを使うか正しく実装してください。");
		}

		public new void InsertRange(int index, IEnumerable<KinsyuhyoRecordModel> collection)
		{
			throw new InvalidOperationException("Add メソッドを使うか正しく実装してください。");
		}
	}
}
