/*
 * A modal dialog that offers the next processing year and returns true to go on or false to
 * cancel. SetModel must run before the navigation button is used, since that click forwards to the
 * model, which passes it on to the facade. The view model builds the next-year label from the
 * given year plus one.
 */
using System.Windows;
using System.Windows.Controls;
using 日付の表示形式区分 = Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分;

namespace Obtato.Kyuyo.Plugin.Loader.NextYearGuidance
{
    /// <summary>
    /// NextYearGuidanceDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class NextYearGuidanceDialog : Window
    {
        #region private members
        /// <summary>
        /// Stays null until SetModel is called, and OpenNewYearNavi_Clicked dereferences it without
        /// a check.
        /// </summary>
        private NextYearGuidanceViewModel _model;
        #endregion private members

        #region constructors
        public NextYearGuidanceDialog()
        {
            InitializeComponent();
        }
        #endregion constructors

        #region public methods

        /// <summary>
        /// モデルを設定する
        /// </summary>
        /// <param name="model">モデル</param>
        public void SetModel(NextYearGuidanceViewModel model)
        {
            this._model = model;
            // The same object serves as the binding source and as the target of the navigation
            // click.
            this.DataContext = this._model;
        }

        #endregion public methods

        #region xaml events

        private void OpenNewYearNavi_Clicked(object sender, RoutedEventArgs e)
        {
            // Opening the navigation leaves the dialog open, and its result is still unset.
            this._model.OpenNenchoNavi_NendoKoshin();
        }

        private void GoNextYear_Clicked(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a modal window closes it and returns true to ShowDialog.
            this.DialogResult = true;
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion xaml events
    }

    /// <summary>
    /// 次年度案内ダイアログのビューモデル
    /// </summary>
    public class NextYearGuidanceViewModel
    {
        #region private members

        /// <summary>
        /// ファサード
        /// </summary>
        private INenchoFacade _nenchoFacade;

        /// <summary>
        /// 翌年度
        /// </summary>
        private string _翌年度;
        #endregion private members

        /// <summary>
        /// 翌年度を取得
        /// </summary>
        public string 翌年度 { get { return this._翌年度; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nenchoYear">年調年度</param>
        /// <param name="culture">年の表示方式</param>
        public NextYearGuidanceViewModel(long nenchoYear, 日付の表示形式区分 culture, INenchoFacade nenchoFacade)
        { 
            // 翌年度を作成する
            this._翌年度 =
                YearConverterUtil.ToString(nenchoYear + 1, culture) + "年度";
            // For a year of 2023 the label is 2024 formatted in the given culture followed by 年度.
            // The facade is kept only for the navigation call.
            this._nenchoFacade = nenchoFacade;
        }

        /// <summary>
        /// 年調ナビを起動する
        /// </summary>
        public void OpenNenchoNavi_NendoKoshin()
        {
            // Relies on the facade passed to the constructor being non-null.
            this._nenchoFacade.OpenNenchoNavi_NendoKoshin();
        }
    }
}
