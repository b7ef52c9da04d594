/*
 * Drives an initial-setup dialog where the user picks a fiscal year-end month and day from two
 * combo boxes. Choosing a month index rebuilds the day list for that month, preselects its last
 * day, and refreshes the enabled state of the day list and the February notice. Both indices are
 * zero-based: GetMonthFromIndex maps month index 0 to 1 and 11 to 12, and a day index is the day
 * minus one. InstallCommand can run only with both indices set, and it stores the chosen month and
 * day in SelectedMonth and SelectedDay.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData
{
	public class InstallWizardDialogViewModel : ViewModelBase
	{
		public static readonly string TITLE_TEXT = "初期設定";
		public static readonly string GUIDANCE_TEXT = "決算日（期末日）を選択してください";
		public static readonly string WARNING_TEXT_1 = "決算日は、";
		public static readonly string WARNING_TEXT_2 = "後から変更は出来ません。";
		public static readonly string WARNING_TEXT_3 = "後から変更したい場合は、データの作り直しが必要になります。";
		public static readonly string WARNING_TEXT_4 = "決算日は、慎重に設定してください。";
		public static readonly string FEBRUARY_TEXT =
			"2月末日を決算日とする場合、{0}日を選択してください。";

		public string FebruaryAlert { get; private set; }

		public int SelectedMonth { get; private set; }
		public int SelectedDay { get; private set; }

		public ObservableCollection<ComboBoxItem> ItemListMonths { get; private set; }
		public ObservableCollection<ComboBoxItem> ItemListDays { get; private set; }

		private const int ALL_MONTH = 12;
		private const int FEBRUARY_MONTH = 2;
		private const int BEGIN_MONTH = 1;

		private static readonly string supportUrl
			= Resources.OLRenkeiInitialSettingReferenceURL;

		private int selectedIndexMonths = -1;
		public int SelectedIndexMonths
		{
			get
			{
				return this.selectedIndexMonths;
			}
			set
			{
				if (this.selectedIndexMonths != value)
				{
					this.selectedIndexMonths = value;
					this.OnPropertyChanged(() => this.SelectedIndexMonths);

					// A non-negative index rebuilds the day list and selects its highest ID; for
					// month index 3 (April) the list holds IDs 0 to 29, so SelectedIndexDays
					// becomes 29, meaning day 30.
					if (value >= 0)
					{
						this.ItemListDays = setDays(value);
						this.OnPropertyChanged(() => this.ItemListDays);
						this.SelectedIndexDays
							= this.ItemListDays.Max(i => i.ID);
					}
					else
					{
						this.ItemListDays = new ObservableCollection<ComboBoxItem>();
						this.OnPropertyChanged(() => this.ItemListDays);
					}

					// IsVisibleFebruary is raised before FebruaryAlert because its getter is what
					// recomputes FebruaryAlert, whose own private setter raises nothing.
					this.OnPropertyChanged(() => this.IsEnabledDays);
					this.OnPropertyChanged(() => this.IsVisibleFebruary);
					this.OnPropertyChanged(() => this.FebruaryAlert);
				}
			}
		}

		private int selectedIndexDays = -1;
		public int SelectedIndexDays
		{
			get
			{
				return this.selectedIndexDays;
			}
			set
			{
				if (this.selectedIndexDays != value)
				{
					this.selectedIndexDays = value;
					this.OnPropertyChanged(() => this.SelectedIndexDays);
				}
			}
		}

		public bool IsEnabledDays
		{
			get
			{
				return !(this.SelectedIndexMonths == -1);
			}
		}

		public bool IsVisibleFebruary
		{
			get
			{
				this.FebruaryAlert = string.Format(FEBRUARY_TEXT, GetEndOfFebruary());
				// The notice names day 29 in a leap year and 28 otherwise; visibility is true only
				// when the selected index maps to month 2.
				return GetMonthFromIndex(this.SelectedIndexMonths) == FEBRUARY_MONTH ? true : false;
			}
		}

		public string SupportUrl { get; private set; }

		public DelegateCommand InstallCommand { get; private set; }

		public InstallWizardDialogViewModel()
		{
			this.ItemListMonths = setMonths();
			this.SupportUrl = supportUrl;

			this.InstallCommand = new DelegateCommand(
				this.InstallCommandExecute,
				this.canInstallCommandExecute);
		}

		private ObservableCollection<ComboBoxItem> setMonths()
		{
			List<ComboBoxItem> items = new List<ComboBoxItem>();

			// Produces IDs 0 to 11 with captions 1 to 12.
			for (int i = 0; i < ALL_MONTH; i++)
			{
				ComboBoxItem item = new ComboBoxItem();
				item.ID = i;
				item.Caption = GetMonthFromIndex(i).ToString();

				items.Add(item);
			}

			return new ObservableCollection<ComboBoxItem>(
				items.OrderBy(l => l.ID));
		}

		private ObservableCollection<ComboBoxItem> setDays(int index)
		{
			int daysCount;
			List<ComboBoxItem> items;

			int month = GetMonthFromIndex(index);
			// Indices from setMonths map only to months 1 to 12, so the default branch is not
			// reached through that list.
			switch (month)
			{
				case 1:
				case 3:
				case 5:
				case 7:
				case 8:
				case 10:
				case 12:
					daysCount = 31;
					break;
				case 2:
					daysCount = GetEndOfFebruary();
					break;
				case 4:
				case 6:
				case 9:
				case 11:
					daysCount = 30;
					break;
				default:
					daysCount = 31;
					break;
			}

			items = new List<ComboBoxItem>();

			for (int i = 0; i < daysCount; i++)
			{
				ComboBoxItem item = new ComboBoxItem();
				item.ID = i;
				item.Caption = (i + 1).ToString();

				items.Add(item);
			}

			return new ObservableCollection<ComboBoxItem>(
				items.OrderBy(l => l.ID));
		}

		private void InstallCommandExecute()
		{
			// Does nothing unless both a month and a day are selected; SelectedDay is the day
			// index plus one.
			if (this.SelectedIndexMonths == -1 || this.SelectedIndexDays == -1)
			{
				return;
			}

			this.SelectedMonth = this.GetMonthFromIndex(this.SelectedIndexMonths);
			this.SelectedDay = this.SelectedIndexDays + 1;
		}

		private bool canInstallCommandExecute()
		{
			if (this.SelectedIndexMonths == -1 || this.SelectedIndexDays == -1)
			{
				return false;
			}

			return true;
		}

		private int GetMonthFromIndex(
			int index)
		{
			// With BEGIN_MONTH at 1 this is index modulo 12 plus one, e.g. index 0 gives 1 and
			// index 11 gives 12.
			return ((index + BEGIN_MONTH - 1) % ALL_MONTH) + 1;
		}

		private int GetEndOfFebruary()
		{
			// Depends on the system clock's year, so the February day count follows whether the
			// current year is a leap year.
			return DateTime.IsLeapYear(DateTime.Now.Year) ? 29 : 28;
		}
	}

	public class ComboBoxItem
	{
		public int ID { get; set; }
		public string Caption { get; set; }
	}
}
