/*
 * Backs a dialog where the user picks the date range for importing dealings: either the full
 * allowed window or a custom range typed into two text boxes. The start, end and ban dates come as
 * strings from a shared WaitingViewModel. Initialize turns them into the allowed window and the
 * default text-box values. Confirm checks any typed range against that window, writes the chosen
 * range back to the parent as strings, and only on success signals the parent's ManualResetEvent
 * so a waiting thread can continue. The DSGuid members pass through to the same parent, which also
 * owns the accept command wired to Confirm.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// 取引取込対象期間指定画面のViewModel
    /// </summary>
    public class TradingScopeSettingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// CultureInfo
        /// </summary>
        private readonly CultureInfo DefaultCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// DateTimeStyles
        /// </summary>
        private readonly DateTimeStyles DefaultDTStyle;

        /// <summary>
        /// 親(取引作成画面)ViewModel
        /// </summary>
        private readonly WaitingViewModel ParentViewModel;

        #region プロパティ
        /// <summary>
        /// ラジオボタン(集計対象範囲指定)パラメータ
        /// </summary>
        public static string RadioScopeKey
        {
            get
            {
                // ChangeIsChecked compares the radio command parameter's ToString() with this key,
                // and any other non-null parameter selects the full-window option.
                return "ScopeSetting";
            }
        }

        /// <summary>
        /// 集計対象開始日
        /// </summary>
        private DateTime _TargetStartDate;

        /// <summary>
        /// 集計対象終了日
        /// </summary>
        private DateTime _TargetEndDate;

        /// <summary>
        /// 集計対象範囲指定 指定
        /// </summary>
        private bool _IsScopeSetting;

        /// <summary>
        /// 集計対象範囲指定(開始日)、テキストボックスの文字
        /// </summary>
        private string _InputStartDateText;

        /// <summary>
        /// 集計対象範囲指定(終了日)、テキストボックスの文字
        /// </summary>
        private string _InputEndDateText;

        /// <summary>
        /// コマンド
        /// </summary>
        private DelegateCommand _RadioCommand;

        /// <summary>
        /// 親ウィンドウのハンドル
        /// </summary>
        public IntPtr Parent { get { return ParentViewModel.Parent; } }

        /// <summary>
        /// 集計対象開始日
        /// </summary>
        public DateTime TargetStartDate
        {
            get
            {
                return _TargetStartDate;
            }
            set
            {
                // RaisePropertyChangedIfSet skips both the assignment and the event when the new
                // value equals the stored one, so bindings are not refreshed for repeated writes.
                RaisePropertyChangedIfSet(ref _TargetStartDate, value, nameof(TargetStartDate));
            }
        }

        /// <summary>
        /// 集計対象終了日
        /// </summary>
        public DateTime TargetEndDate
        {
            get
            {
                return _TargetEndDate;
            }
            set
            {
                RaisePropertyChangedIfSet(ref _TargetEndDate, value, nameof(TargetEndDate));
            }
        }

        /// <summary>
        /// 集計対象範囲指定 指定
        /// </summary>
        public bool IsScopeSetting
        {
            get
            {
                return _IsScopeSetting;
            }
            set
            {
                RaisePropertyChangedIfSet(ref _IsScopeSetting, value, nameof(IsScopeSetting));
            }
        }

        /// <summary>
        /// 集計対象範囲指定(開始日)、テキストボックスの文字
        /// </summary>
        public string InputStartDateText
        {
            get
            {
                return _InputStartDateText;
            }
            set
            {
                RaisePropertyChangedIfSet(ref _InputStartDateText, value, nameof(InputStartDateText));
            }
        }

        /// <summary>
        /// 集計対象範囲指定(終了日)、テキストボックスの文字
        /// </summary>
        public string InputEndDateText
        {
            get
            {
                return _InputEndDateText;
            }
            set
            {
                RaisePropertyChangedIfSet(ref _InputEndDateText, value, nameof(InputEndDateText));
            }
        }

        /// <summary>
        /// 集計取引開始禁止日
        /// </summary>
        public string BanDealingDate
        {
            get
            {
                return ParentViewModel.BanDealingDate;
            }
        }

        /// <summary>
        /// 注釈欄表示
        /// </summary>
        public bool IsVisibleBanDealingPeriod
        {
            get
            {
                return ParentViewModel.IsVisibleBanDealingPeriod;
            }
        }

        /// <summary>
        /// 取引取込対象開始日
        /// </summary>
        public string StartDate
        {
            get
            {
                return ParentViewModel.StartDate;
            }
        }

        /// <summary>
        /// 取引取込対象終了日
        /// </summary>
        public string EndDate
        {
            get
            {
                return ParentViewModel.EndDate;
            }
        }

        /// <summary>
        /// ラジオボタン切替コマンド
        /// </summary>
        public DelegateCommand RadioCommand
        {
            get
            {
                // Created on first read; every later read returns the same command instance.
                if (_RadioCommand == null)
                {
                    _RadioCommand = new DelegateCommand(ChangeIsChecked);
                }
                return _RadioCommand;
            }
        }
        #endregion

        #region INotifyPropertyChanged の実装
        /// <summary>
        ///    プロパティ変更イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///    プロパティ変更イベントの発火関数
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///    変更時のみプロパティ変更を通知する関数
        /// </summary>
        /// <param name="backingStore">プロパティの値</param>
        /// <param name="value"></param>
        /// <param name="propertyName">プロパティ名</param>
        protected void RaisePropertyChangedIfSet<T>(ref T backingStore, T value, string propertyName)
        {
            // Object.Equals copes with null on either side and compares strings by value, so
            // writing the same text into an input box raises nothing.
            if (Object.Equals(backingStore, value))
            {
                return;
            }

            backingStore = value;
            RaisePropertyChanged(propertyName);
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TradingScopeSettingViewModel()
        {
            // XAML用
            ParentViewModel = new WaitingViewModel()
            {
                StartDate = "2020/04/01",
                EndDate = "2021/03/31"
            };

            // Initialize derives the window from these sample dates, so the designer shows filled
            // text boxes.
            Initialize();
        }

        /// <summary>
        /// 取引作成ViewModelから使うためのコンストラクタ
        /// </summary>
        /// <param name="viewModel">取引作成ViewModel</param>
        public TradingScopeSettingViewModel(WaitingViewModel viewModel)
        {
            ParentViewModel = viewModel;
            // The parent's accept command now runs this dialog's Confirm, which validates and then
            // releases the parent's wait.
            ParentViewModel.AcceptCommand = new DelegateCommand(o => { Confirm(); });
            // The parent's original dates are copied before Confirm can overwrite StartDate and
            // EndDate, so the range passed in stays available after the choice.
            ParentViewModel.StartDateWithAccounting = ParentViewModel.StartDate;
            ParentViewModel.EndDateWithAccounting = ParentViewModel.EndDate;

            // At this point StartDate and EndDate still hold the parent's original values, which
            // Initialize needs.
            Initialize();
        }

        /// <summary>
        /// 決定処理
        /// </summary>
        public void Confirm()
        {
            // Custom-range branch: every failure shows the same warning and returns before the
            // parent is changed or signalled.
            if (IsScopeSetting == true) // 集計対象範囲指定選択時
            {
                DateTime StartDate;
                // Parsing uses the invariant culture and the same style as Initialize, so text
                // produced by ConvertDateTimeToString parses back to the same date.
                if (!CheckDateFormat(InputStartDateText, out StartDate))
                {
                    ShowInputDateErrorMessage();
                    return;
                }

                DateTime EndDate;
                if (!CheckDateFormat(InputEndDateText, out EndDate))
                {
                    ShowInputDateErrorMessage();
                    return;
                }

                // A start equal to the end is accepted, giving a one-day range.
                if (StartDate > EndDate)
                {
                    ShowInputDateErrorMessage();
                    return;
                }

                bool IsErrStart = false;
                bool IsErrEnd = false;

                // Example: with a window of 2020/04/01 to 2021/03/31, input 2020/03/15 to
                // 2021/04/10 sets both flags, shows one warning, and resets both boxes to the
                // window bounds so the user can confirm again.
                if (StartDate < TargetStartDate)
                {
                    IsErrStart = true;
                }

                if (EndDate > TargetEndDate)
                {
                    IsErrEnd = true;
                }

                if (IsErrStart || IsErrEnd)
                {
                    ShowInputDateErrorMessage();

                    if (IsErrStart)
                    {
                        InputStartDateText = ConvertDateTimeToString(TargetStartDate);
                    }

                    if (IsErrEnd)
                    {
                        InputEndDateText = ConvertDateTimeToString(TargetEndDate);
                    }

                    return;
                }

                // Only reached when both dates parse, are in order and lie inside the window.
                ParentViewModel.StartDate = ConvertDateTimeToString(StartDate);
                ParentViewModel.EndDate = ConvertDateTimeToString(EndDate);
            }
            else
            {

                // The full-window option writes the derived window, whose start may be later than
                // the parent's original start because of the ban date.
                ParentViewModel.StartDate = ConvertDateTimeToString(TargetStartDate);
                ParentViewModel.EndDate = ConvertDateTimeToString(TargetEndDate);

            }
            // Reached only after a valid choice; every error path above returns earlier and leaves
            // the waiter blocked.
            if (ParentViewModel.ManualResetEvent != null)
            {
                ParentViewModel.ManualResetEvent.Set();
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            DateTime _StartCalcDate;
            DateTime _EndCalcDate;
            DateTime _BannedDate;
            // A string that fails to parse leaves DateTime.MinValue, so an unparsable ban date
            // makes the parent's start date win the Max below.
            DateTime.TryParse(StartDate, DefaultCulture, DefaultDTStyle, out _StartCalcDate);
            DateTime.TryParse(EndDate, DefaultCulture, DefaultDTStyle, out _EndCalcDate);
            DateTime.TryParse(BanDealingDate, DefaultCulture, DefaultDTStyle, out _BannedDate);

            long StartTicks = _StartCalcDate.Ticks;
            // The window opens at the later of the parent's start and the day after the ban date;
            // for example, start 2020/04/01 and ban 2020/06/15 give 2020/06/16.
            DateTime later = _BannedDate.AddDays(1);
            TargetStartDate = new DateTime(Math.Max(StartTicks, later.Ticks));

            TargetEndDate = _EndCalcDate;

            // The default custom end is one month after the window start minus one day, capped at
            // the parent's end date by the Min below.
            later = TargetStartDate.AddMonthsAdjustNextMonth(1);
            later = later.AddDays(-1);
            var target = new DateTime(Math.Min(later.Ticks, _EndCalcDate.Ticks));

            // The dialog opens with the full-window option chosen and the custom boxes prefilled
            // with the window start and the one-month default end.
            IsScopeSetting = false;
            InputStartDateText = ConvertDateTimeToString(TargetStartDate);
            InputEndDateText = ConvertDateTimeToString(target);
        }

        /// <summary>
        /// ラジオボタン切り替え時の処理
        /// </summary>
        /// <param name="value">ラジオボタン情報</param>
        private void ChangeIsChecked(object value)
        {
            // A null parameter leaves the current selection unchanged.
            if (value == null)
            {
                return;
            }
            else if (value.ToString() == RadioScopeKey)
            {
                IsScopeSetting = true;
            }
            else
            {
                IsScopeSetting = false;
            }
        }

        /// <summary>
        /// 日付フォーマットが正しいかチェック
        /// </summary>
        /// <param name="text">判断する文字</param>
        /// <returns>正しければtrue</returns>
        private bool CheckDateFormat(string text, out DateTime result)
        {
            if (!DateTime.TryParse(text, DefaultCulture, DefaultDTStyle, out result))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 日付入力エラーメッセージ表示
        /// </summary>
        private void ShowInputDateErrorMessage()
        {
            // Only an OK button is offered, so the returned result is not used.
            var wMessage =
                System.Windows.MessageBox.Show(
                    StaticString.G010ErrDialogMessage,
                    StaticString.Dialog_Caption,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Warning);
        }

        /// <summary>
        /// 日付文字列の変換処理
        /// </summary>
        /// <param name="dateTime">日付</param>
        /// <returns>日付(文字列)</returns>
        private string ConvertDateTimeToString(DateTime dateTime)
        {
            // Formatting with the invariant culture keeps the output in step with the
            // invariant-culture parsing in Initialize and Confirm.
            return dateTime.ToString(StaticString.DateFormat, DefaultCulture);
        }

        /// <summary>
        /// DSGuid情報文字列
        /// </summary>
        public string DSGuidInfo { get { return ParentViewModel.DSGuidInfo; } }

        /// <summary>
        /// DSGuid情報
        /// </summary>
        public bool DSGuidInfoVisibility { get { return ParentViewModel.DSGuidInfoVisibility; } }

        /// <summary>
        /// DSGuidInfoコピーコマンド
        /// </summary>
        public ICommand CopyClipboardCommand { get { return ParentViewModel.CopyClipboardCommand; } }

        /// <summary>
        /// キーボード押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandleKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Shift+Z only has an effect when the parent enables the info; Modifiers must equal
            // Shift exactly, so Ctrl+Shift+Z is ignored.
            if (!ParentViewModel.DSGuidInfoIsEnable) return;
            if (e.Key == System.Windows.Input.Key.Z && System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Shift)
            {
                ParentViewModel.DSGuidInfoVisibility = true;
                // DSGuidInfoVisibility only forwards to the parent, so the change has to be
                // announced here by hand.
                RaisePropertyChanged("DSGuidInfoVisibility");
            }
        }

        /// <summary>
        /// DSGuidTextBlock押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DSGuidTextBlock_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Copies the parent's info text through the parent's own clipboard helper.
            ParentViewModel.CopyClipboard(DSGuidInfo);
        }
    }
}
