/*
 * Settings panel for the report header and footer, bound to a HeaderFooterModel passed in at
 * construction. InitControls loads the model's saved config and applies its visibility flags and
 * date-type choice to the controls. It also subscribes the model's save to UpdateSetting. The
 * radio-button handler writes the date type back to the model, and the date box reverts to the
 * last valid date when it is left empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
	/// <summary>
	/// Interaction logic for KyuyoPrintHeaderFooterControl.xaml
	/// </summary>
	public partial class KyuyoPrintHeaderFooterControl
		: PrintControlBase
	{
		#region RD用項目名

		public const string PAGE_OFFSET = "FirstPageNo";

		public const string TITLE = "Title";
		public const string WORK_DATE = "WorkDate";

		public const string OUT_COMP = "StateCompName";
		public const string OUT_PAGENUM = "StatePageNo";

		public const string OUT_WORKDATE = "StateWorkDate";

		#endregion

		private readonly HeaderFooterModel viewModel;
		/// <summary>
		/// Last date the date box accepted. InitControls seeds it from SpecificDate; before that it
		/// holds DateTime.MinValue.
		/// </summary>
		private DateTime currentValidateDate;

		public KyuyoPrintHeaderFooterControl(HeaderFooterModel model, IPrintControlContext context)
			: base(context)
		{
			if (model == null)
			{
				throw new ArgumentException("model is null", "model");
			}

			viewModel = model;
			InitializeComponent();
		}

		/// <summary>
		/// Call this after construction and before the panel is used. LoadConfig has to come before
		/// the SpecificDate snapshot, the visibility update and the radio-button update, because
		/// all three read the loaded values.
		/// </summary>
		public void InitControls()
		{
			DataContext = viewModel;
			viewModel.LoadConfig();
			currentValidateDate = viewModel.SpecificDate;
			UpdateSetting += viewModel.SaveToConfigFile;
			SetVisibility();
			SetDateRadioButtonChecked();
		}

		#region メソッド(イベントハンドラ)

		private void KyuyoPrintHeaderFooterControl_Loaded(object sender, RoutedEventArgs e)
		{
		}

		#endregion

		#region メソッド(親から子どもへのデータ設定)

		private void SetDateRadioButtonChecked()
		{
			if (viewModel.DateType == DateType.Today)
			{
				TodayRadioButton.IsChecked = true;
			}
			else
			{
				AppointedDayRadioButton.IsChecked = true;
			}
		}

		#endregion

		#region メソッド(コントロールの状態チェック)

		private void SetVisibility()
		{
			Visibility = viewModel.IsSettingVisibility;
			ReportTitleCotrol.Visibility = viewModel.IsReportTitleVisiblilty;
			PageNumberCotrol.Visibility = viewModel.IsPageNumberVisiblilty;
			CompanyNameControl.Visibility = viewModel.IsCompanyNameVisiblity;
			PrintDateControl.Visibility = viewModel.IsPrintDateVisiblity;
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// Either button's Checked or Unchecked event gives the same result. Switching to the
		/// appointed day yields Today unchecked, which sets AppointedDay, and AppointedDay checked,
		/// which also sets AppointedDay, so the order of the two events does not matter.
		/// </summary>
		private void DayTypeRadioButton_CheckedUnchecked(object sender, RoutedEventArgs e)
		{
			var radioButton = sender as RadioButton;
			if (radioButton.Equals(TodayRadioButton))
			{
				viewModel.DateType = radioButton.IsChecked.GetValueOrDefault()
				                     	? DateType.Today
				                     	: DateType.AppointedDay;
				return;
			}
			if (radioButton.Equals(AppointedDayRadioButton))
			{
				viewModel.DateType = radioButton.IsChecked.GetValueOrDefault()
				                     	? DateType.AppointedDay
				                     	: DateType.Today;
			}
		}

		/// <summary>
		/// Keeps the date box from staying empty. A non-null date becomes the new fallback, while a
		/// cleared box gets the last accepted date written back. For example, clearing it right
		/// after InitControls restores the loaded SpecificDate.
		/// </summary>
		private void DateBox_LostFocus(object sender, RoutedEventArgs e)
		{
			var dateBox = sender as DateBox;
			if (dateBox != null)
			{
				if (dateBox.Date != null)
				{
					currentValidateDate = dateBox.Date.Value;
					return;
				}
			}
			if (dateBox != null)
			{
				dateBox.Date = currentValidateDate;
			}
		}

		#endregion
	}
}
