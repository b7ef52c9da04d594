/*
 * Holds the employee rows of a grid as PCdeskEmployeeGridViewModel items and tracks which column
 * sort is active. Initialize fills the list from the employee models of the dialog presenter
 * resolved from the Unity container, clears the sort flags and records the startup name-sort
 * direction. SelectSortMethod leaves at most one of the eight current sort flags set. The property
 * setters raise PropertyChanged, but Initialize and SelectSortMethod write the fields directly
 * without notifying. The other methods walk the rows to set submission state in bulk, find the
 * first selected employee, and collect IDs for the correction output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
	public class PCdeskEmployeeGridViewModelCollection : List<PCdeskEmployeeGridViewModel>, INotifyPropertyChanged
	{
		/// <summary>
		/// Container passed in by the constructor; Initialize resolves the dialog presenter from it
		/// and hands it to each new grid row.
		/// </summary>
		IUnityContainer Conatiner;

		/// <summary>
		/// Startup name-sort direction, set only by Initialize and exposed read-only;
		/// ResetSortSelection and SelectSortMethod leave these two fields alone.
		/// </summary>
		private bool _is起動時の名前の昇順ソートがON;
		private bool _is起動時の名前の降順ソートがON;
		/// <summary>
		/// Current sort flags; SelectSortMethod keeps at most one of these eight set at a time.
		/// </summary>
		private bool _is名前の昇順ソートがON;
		private bool _is名前の降順ソートがON;
		private bool _isコードの昇順ソートがON;
		private bool _isコードの降順ソートがON;
		private bool _is提出区分の昇順ソートがON;
		private bool _is提出区分の降順ソートがON;
		private bool 出力帳票ソート昇順Field;
		private bool 出力帳票ソート降順Field;

		#region ソート状態保存
		/// <summary>
		///   起動時の名前の昇順ソートがONの状態か指すフラグを取得します。
		/// </summary>
		public bool Is起動時の名前の昇順ソートがON
		{
			get
			{
				return this._is起動時の名前の昇順ソートがON;
			}
		}
		/// <summary>
		///   起動時の名前の降順ソートがONの状態か指すフラグを取得します。
		/// </summary>
		public bool Is起動時の名前の降順ソートがON
		{
			get
			{
				return this._is起動時の名前の降順ソートがON;
			}
		}
		/// <summary>
		///   名前の昇順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Is名前の昇順ソートがON
		{
			get
			{
				return this._is名前の昇順ソートがON;
			}
			set
			{
				// PropertyChanged is raised only when the value actually changes, so assigning the
				// same value twice notifies once.
				if (this._is名前の昇順ソートがON != value)
				{
					this._is名前の昇順ソートがON = value;
					this.OnPropertyChanged("Is名前の昇順ソートがON");
				}
			}
		}
		/// <summary>
		///   名前の降順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Is名前の降順ソートがON
		{
			get
			{
				return this._is名前の降順ソートがON;
			}
			set
			{
				if (this._is名前の降順ソートがON != value)
				{
					this._is名前の降順ソートがON = value;
					this.OnPropertyChanged("Is名前の降順ソートがON");
				}
			}
		}
		/// <summary>
		///   コードの昇順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Isコードの昇順ソートがON
		{
			get
			{
				return this._isコードの昇順ソートがON;
			}
			set
			{
				if (this._isコードの昇順ソートがON != value)
				{
					this._isコードの昇順ソートがON = value;
					this.OnPropertyChanged("Isコードの昇順ソートがON");
				}
			}
		}
		/// <summary>
		///   コードの降順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Isコードの降順ソートがON
		{
			get
			{
				return this._isコードの降順ソートがON;
			}
			set
			{
				if (this._isコードの降順ソートがON != value)
				{
					this._isコードの降順ソートがON = value;
					this.OnPropertyChanged("Isコードの降順ソートがON");
				}
			}
		}
		/// <summary>
		///   提出区分の昇順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Is提出区分の昇順ソートがON
		{
			get
			{
				return this._is提出区分の昇順ソートがON;
			}
			set
			{
				if (this._is提出区分の昇順ソートがON != value)
				{
					this._is提出区分の昇順ソートがON = value;
					this.OnPropertyChanged("Is提出区分の昇順ソートがON");
				}
			}
		}
		/// <summary>
		///   提出区分の降順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool Is提出区分の降順ソートがON
		{
			get
			{
				return this._is提出区分の降順ソートがON;
			}
			set
			{
				if (this._is提出区分の降順ソートがON != value)
				{
					this._is提出区分の降順ソートがON = value;
					this.OnPropertyChanged("Is提出区分の降順ソートがON");
				}
			}
		}
		#endregion

		#region バインディング用プロパティ
		/// <summary>
		///   出力帳票昇順ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool 出力帳票ソート昇順
		{
			get
			{
				return this.出力帳票ソート昇順Field;
			}
			set
			{
				// Same change check as the other setters, written with Equals.
				if ((this.出力帳票ソート昇順Field.Equals(value) != true))
				{
					this.出力帳票ソート昇順Field = value;
					this.OnPropertyChanged("出力帳票ソート昇順");
				}
			}
		}
		/// <summary>
		///   出力帳票ソートがONの状態か指すフラグを取得もしくは設定します。
		/// </summary>
		public bool 出力帳票ソート降順
		{
			get
			{
				return this.出力帳票ソート降順Field;
			}
			set
			{
				if ((this.出力帳票ソート降順Field.Equals(value) != true))
				{
					this.出力帳票ソート降順Field = value;
					this.OnPropertyChanged("出力帳票ソート降順");
				}
			}
		}
		#endregion

		#region ソート用
		/// <summary>
		/// Column chosen by SelectSortMethod; each kind maps to one ascending and one descending
		/// flag.
		/// </summary>
		public enum SortKind
		{
			Name,
			Code,
			SubmissionType,
			OutputForm,
		}
		#endregion



		public event PropertyChangedEventHandler PropertyChanged;

		public PCdeskEmployeeGridViewModelCollection(IUnityContainer container)
			: base()
		{
			this.Conatiner = container;
		}

		protected void OnPropertyChanged(String prop)
		{
			// With no subscribers the event is null and nothing is raised.
			if (null != this.PropertyChanged)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
			}
		}

		/// <summary>
		/// Writes the backing fields rather than the properties, so clearing the flags raises no
		/// PropertyChanged.
		/// </summary>
		private void ResetSortSelection()
		{
			this._is名前の降順ソートがON = false;
			this._is名前の昇順ソートがON = false;
			this._isコードの降順ソートがON = false;
			this._isコードの昇順ソートがON = false;
			this._is提出区分の降順ソートがON = false;
			this._is提出区分の昇順ソートがON = false;
			this.出力帳票ソート昇順Field = false;
			this.出力帳票ソート降順Field = false;
		}

		/// <summary>
		/// Reads the base List indexer; an index outside 0..Count-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private PCdeskEmployeeGridViewModel This(int index)
		{
			return base[index];
		}

		public void Initialize(Boolean isNameSortAsc, Boolean isNameSortDesc)
		{
			// Clearing first means repeated calls rebuild the rows instead of appending
			// duplicates.
			this.Clear();

			foreach (IPCdeskEmployeeModel employee in Conatiner.Resolve<PCdeskDialogPresenter>().Model.PCdeskEmployeeModels)
			{
				// The as cast yields null for an employee model that does not implement the print
				// interface, and that null is passed on to the row.
				IPCdeskEmployeeModelForPrint modelForPrint = employee as IPCdeskEmployeeModelForPrint;
				this.Add(new PCdeskEmployeeGridViewModel(modelForPrint, this.Conatiner));
			}

			// Sorting is reset after loading, then the startup flags are stored; both can be true
			// because the two arguments are not checked against each other.
			this.ResetSortSelection();
			this._is起動時の名前の昇順ソートがON = isNameSortAsc;
			this._is起動時の名前の降順ソートがON = isNameSortDesc;
		}

		public void SelectSortMethod(SortKind sortKind, Boolean isDesc)
		{
			// Clearing first keeps a single active flag: for example Code with isDesc true leaves
			// only the code-descending flag on. Fields are set directly, so no PropertyChanged is
			// raised here.
			this.ResetSortSelection();

			switch (sortKind)
			{
				case SortKind.Name:
					if (isDesc)
					{
						this._is名前の降順ソートがON = true;
					}
					else
					{
						this._is名前の昇順ソートがON = true;
					}
					break;
				case SortKind.Code:
					if (isDesc)
					{
						this._isコードの降順ソートがON = true;
					}
					else
					{
						this._isコードの昇順ソートがON = true;
					}
					break;
				case SortKind.SubmissionType:
					if (isDesc)
					{
						this._is提出区分の降順ソートがON = true;
					}
					else
					{
						this._is提出区分の昇順ソートがON = true;
					}
					break;
				case SortKind.OutputForm:
					if (isDesc)
					{
						this.出力帳票ソート降順Field = true;
					}
					else
					{
						this.出力帳票ソート昇順Field = true;
					}
					break;
			}
		}

		/// <summary>
		/// Applies to every row: checked enables the submission type and sets it to 1, unchecked
		/// disables it and sets it to -1.
		/// </summary>
		public void SetAddorCorrectionState(Boolean ischecked)
		{
			for (int i = 0; i < this.Count; ++i)
			{
				PCdeskEmployeeGridViewModel employee = this.This(i);

				if (ischecked)
				{
					employee.Is提出区分Enable = true;
					employee.提出区分 = 1;
				}
				else
				{
					employee.Is提出区分Enable = false;
					employee.提出区分 = -1;
				}
			}
		}

		public PCdeskEmployeeModel GetSelectedViewModel()
		{
			PCdeskEmployeeModel employee = null;
			// Returns the model of the first row whose selection flag is true, or null when no row
			// is selected or the list is empty.
			for (int i = 0; i < this.Count; ++i)
			{
				PCdeskEmployeeGridViewModel viewModel = this.This(i);

				if (viewModel.選択されている == true)
				{
					// The explicit cast throws InvalidCastException if the row's model is not a
					// PCdeskEmployeeModel.
					employee = (PCdeskEmployeeModel)viewModel.ModelForPrint;
					break;
				}
			}

			return employee;
		}

		/// <summary>
		/// 「国税に訂正ありのみ出力」の処理で更新された国税従業員の従業員IDのリストを取得する
		/// </summary>
		/// <returns>更新された従業員IDのリスト</returns>
		public List<Int64> GetCorrectionTypeKokuzeiEmployeeList()
		{
			List<Int64> result = new List<Int64>();
			// IDs come out in list order; the result is an empty list when no row matches.
			for (int i = 0; i < this.Count; ++i)
			{
				PCdeskEmployeeGridViewModel viewModel = this.This(i);
				//提出区分が[国税]の従業員のうち、出力帳票が[１.全帳票 or ３.訂正ありのみ]になったものを返す
				if (viewModel.ModelForPrint.SubmissionType == 2)
				{
					if (PCDeskOutputFormType.GensenShoshuhyo == viewModel.出力帳票 || PCDeskOutputFormType.Both == viewModel.出力帳票)
					{
						result.Add(viewModel.Id);
					}
				}
			}
			return result;
		}
	}
}
