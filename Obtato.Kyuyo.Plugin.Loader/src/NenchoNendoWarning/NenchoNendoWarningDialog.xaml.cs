/*
 * Shows a modal warning when the year being processed differs from the year a module targets, and
 * returns the user's choice as DialogResult. The constructor turns the action code and the two
 * years into one NendoWarningKind. It formats the current year, the module year and each one plus
 * one as display strings, and binds them through NenchoNendoWarningViewModel. The view model
 * exposes each kind as a separate boolean so the view can show the matching message.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using 日付の表示形式区分 = Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;

namespace Obtato.Kyuyo.Plugin.Loader.NenchoNendoWarning
{
    /// <summary>
    /// NenchoNendoWarningDialog.xaml の相互作用ロジック
    /// </summary>
    /// Requirement.183:COMのpublic unsealedオブジェクトにはComVisible属性が必要とメッセージ付きで警告
    [ComVisible(false)]
    public partial class NenchoNendoWarningDialog : Window
    {
        #region private members
        /// <summary>
        /// 年表示の方式
        /// </summary>
        private 日付の表示形式区分 _yearDisplayCulture;
        #endregion private members

        #region public members
        /// <summary>
        /// HELPボタンのHELP_ID
        /// </summary>
        public int HelpId { get; set; }

        /// <summary>
        /// バインド値
        /// </summary>
        public NenchoNendoWarningViewModel _nenchoNendoWarningViewModel;

        #endregion public members

        #region constructors
        /// <summary>
        ///　コンストラクタ。
        /// </summary>
        /// <param name="action">処理区分。</param>
        /// <param name="moduleNenchoNendo">確認対象対象処理の年度。</param>
        /// <param name="currentNenchoNendo">画面への表示対象の年度。</param>
        public NenchoNendoWarningDialog(short action, long moduleNenchoNendo, long currentNenchoNendo, 日付の表示形式区分 yearDisplayCulture)
        {
            InitializeComponent();

            this._yearDisplayCulture = yearDisplayCulture;

            // PreviousYear is also the result whenever no branch below assigns a kind, for example
            // for a non-1 action with the current year below the module year.
            NendoWarningKind warningKind = NendoWarningKind.PreviousYear;
            bool bodyIs2009SharepointInstalled =
                false;

            // With action 1, the warning is PreviousYear when the current year is earlier than the
            // module's. It is NextYearNencho when the current year is exactly one later, and
            // AfterNextYear for any other case. For module 2023, current 2024 gives
            // NextYearNencho, while 2025, and also 2023 itself, give AfterNextYear.
            if (action == 1)
            {
                if (currentNenchoNendo < moduleNenchoNendo)
                {
                    warningKind = NendoWarningKind.PreviousYear;
                }
                else if (bodyIs2009SharepointInstalled)
                {
                    warningKind = NendoWarningKind.NextYear;
                }
                else
                {
                    if (currentNenchoNendo == (moduleNenchoNendo + 1))
                    {
                        warningKind = NendoWarningKind.NextYearNencho;
                    }
                    else
                    {
                        warningKind = NendoWarningKind.AfterNextYear;
                    }
                }
            }
            else
            {
                // For any other action, the same year gives NextYear_NK and a later year gives
                // AfterNextYear_NK. For module 2023, current 2023 gives NextYear_NK and current
                // 2024 gives AfterNextYear_NK.
                if (currentNenchoNendo >= moduleNenchoNendo)
                {
                    if (currentNenchoNendo == moduleNenchoNendo)
                    {
                        warningKind = NendoWarningKind.NextYear_NK;
                    }
                    else
                    {
                        warningKind = NendoWarningKind.AfterNextYear_NK;
                    }
                }
            }

            // Each following year is computed as a number before it is formatted, so the
            // culture-specific display of year plus one is produced by YearConverterUtil, not by
            // string handling.
            var vm = new NenchoNendoWarningViewModel(
                YearConverterUtil.ToString(currentNenchoNendo, yearDisplayCulture),
                YearConverterUtil.ToString(currentNenchoNendo + 1, yearDisplayCulture),
                YearConverterUtil.ToString(moduleNenchoNendo, yearDisplayCulture),
                YearConverterUtil.ToString(moduleNenchoNendo + 1, yearDisplayCulture),
                warningKind);

            this.DataContext = vm;

            this.Loaded += this.Window_Loaded;
        }
        #endregion constructors

        #region event methods
        /// <summary>
        /// 年調処理を続行するボタン処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void continue_Click(object sender, RoutedEventArgs e)
        {
            // 実行が指定された場合にはDialogResultをtrueにしてウインドウを閉じる。
            this.DialogResult = true;
            // Closing after DialogResult is set returns true to a ShowDialog caller.
            this.Close();
        }

        /// <summary>
        /// 年調処理を抜けるイベント処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // 年調処理終了が指定された場合にはDialogResultをfalseにしてウインドウを閉じる。
            this.DialogResult = false;
            // Returns false to a ShowDialog caller.
            this.Close();
        }

        /// <summary>
        /// ヘルプ表示イベント処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void show_help_Click(object sender, RoutedEventArgs e)
        {
            // ヘルプ表示をHelpManagerクラスに委譲する。
            try
            {
                // HelpId is cast to ulong, so a negative id wraps to a large value. Any exception
                // is shown in a Windows Forms message box instead of propagating from the click
                // handler.
                HelpManager.Instance.ShowHelp((ulong)this.HelpId);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 取消ボタンにフォーカスを設定する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Initial keyboard focus goes to the cancel button once the window has loaded, so a
            // key press before the user chooses does not continue processing.
            System.Windows.Input.Keyboard.Focus(cancel);
        }
        #endregion event methods
    }

    /// <summary>
    /// 年度ダイアログのビューモデル
    /// </summary>
    public class NenchoNendoWarningViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoNendoWarningViewModel(string currentNenchoNendo, string yokuNenchoNendo, string moduleNenchoNendo, string nextNenchoNendo, NendoWarningKind warningKind)
        {
            // The four strings arrive already formatted, and the view model does no year
            // arithmetic of its own.
            this.年調年度 = currentNenchoNendo;
            this.翌年調年度 = yokuNenchoNendo;
            this.モジュール年度 = moduleNenchoNendo;
            this.モジュール翌年度 = nextNenchoNendo;
            this._warningKind = warningKind;
        }

        /// <summary>
        /// Set only in the constructor. It drives every DoDisplay flag below, so at most one of
        /// them is true.
        /// </summary>
        private NendoWarningKind _warningKind { get; set; }

        /// <summary>
        /// 警告区分が前の年度ならば渡す
        /// </summary>
        public bool DoDisplayPreviousWarning { get { return this._warningKind == NendoWarningKind.PreviousYear; } }

        public bool DoDisplayNextYearWarningNencho { get { return this._warningKind == NendoWarningKind.NextYearNencho; } }

        /// <summary>
        /// 警告区分が翌年度ならば渡す
        /// </summary>
        public bool DoDisplayNextYearWarning { get { return this._warningKind == NendoWarningKind.NextYear; } }

        /// <summary>
        /// 断区分が翌々年度ならば渡す
        /// </summary>
        public bool DoDisplayAfterNextYearWarning { get { return this._warningKind == NendoWarningKind.AfterNextYear; } }

        /// <summary>
        /// 断区分が翌年度ならば渡す（ 年調人件費診断用）
        /// </summary>
        public bool DoDisplayNextYearWarningNK { get { return this._warningKind == NendoWarningKind.NextYear_NK; } }

        /// <summary>
        /// 断区分が翌々年度ならば渡す
        /// </summary>
        public bool DoDisplayAfterNextYearWarningNK { get { return this._warningKind == NendoWarningKind.AfterNextYear_NK; } }

        /// <summary>
        /// 年調年度のゲッタとセッタ
        /// </summary>
        public string 年調年度 { get; set; }

        /// <summary>
        /// 翌年調年度のゲッタとセッタ
        /// </summary>
        public string 翌年調年度 { get; set; }

        /// <summary>
        /// モジュール年度のゲッタとセッタ
        /// </summary>
        public string モジュール年度 { get; set; }

        /// <summary>
        /// モジュール翌年度のゲッタとセッタ
        /// </summary>
        public string モジュール翌年度 { get; set; }

        /// <summary>
        /// レンダリングフレームワークへのプロパティ変更通知を実行するメソッド
        /// </summary>
        /// <param name="info">プロパティ名</param>
        internal void NotifyPropertyChanged(string info)
        {
            // The year properties are plain auto-properties, so a change made after binding
            // reaches the view only when this is called with the property's name.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
