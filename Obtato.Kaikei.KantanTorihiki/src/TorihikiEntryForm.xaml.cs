/*
 * A WPF input form for かんたん取引入力, plus the enums and COM-visible interfaces it shares with its
 * host. The form limits what can be typed into the date box, commits the torihikiShudan and aite
 * Kanjo selections on Tab, and swaps the two sides on request. It keeps 摘要 in step with the tekiyo
 * box in both directions. It reports swaps, selection changes and refused swaps to the host
 * through three tunneling routed events. The COM interfaces carry fixed Guids, so a host bound to
 * those identifiers keeps working only while the Guids and member layouts stay the same.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Obtato.Kaikei.KantanTorihiki;
using Obtato.Kaikei.Logger;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.CommonApp.WPF.Control.MiscCalenderCommon;

namespace Obtato.Kaikei.KantanTorihiki {
    /// <summary>
    /// かんたん取引入力の入力フォーム
    /// </summary>
    internal partial class TorihikiEntryForm : UserControl {
        /// <summary>
        /// Backing store for RowHeight. It defaults to 40.0 and is read and written only through
        /// the CLR wrapper below.
        /// </summary>
        private static readonly DependencyProperty RowHeightProperty =
            DependencyProperty.Register("RowHeight", typeof(double), typeof(TorihikiEntryForm), new PropertyMetadata(40d));

        /// <summary>
        /// Built once, when the type is initialized, from the era settings read at that moment. The
        /// pattern is a single unanchored character class, so IsMatch passes any text that contains
        /// at least one accepted character.
        /// </summary>
        private static readonly Regex _regex = new Regex(GetDateBoxPattern(), RegexOptions.Compiled);

        /// <summary>
        /// Tunnel routing sends the event from the root down to this control. It is raised only
        /// after OnKamokuSwap has finished exchanging the selections.
        /// </summary>
        private static RoutedEvent KamokuSwappedEvent =
            EventManager.RegisterRoutedEvent("KamokuSwapped", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(TorihikiEntryForm));

        /// <summary>
        /// Raised by each of the four selection-changed handlers, including when a handler's
        /// clearing of a Hojo selector changes it again.
        /// </summary>
        private static RoutedEvent KamokuChangedEvent =
            EventManager.RegisterRoutedEvent("KamokuChanged", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(TorihikiEntryForm));

        /// <summary>
        /// Raised when OnKamokuSwap refuses to swap, after its message box has closed.
        /// </summary>
        private static RoutedEvent RestoreFocusEvent =
            EventManager.RegisterRoutedEvent("RestoreFocus", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(TorihikiEntryForm));

        /// <summary>
        /// Each time the DataContext changes, the constructor subscribes to the new view model's
        /// ShiwakeEntry.PropertyChanged. ViewModel is read through an as-cast here, so the new
        /// context must be a KantanTorihikiViewModel with a ShiwakeEntry.
        /// </summary>
        public TorihikiEntryForm() {
            InitializeComponent();
            this.DataContextChanged += (sender, e) => {
                ViewModel.ShiwakeEntry.PropertyChanged += (sender2, e2) => {
                    // Only 摘要 is mirrored into tekiyo. tekiyo_TextChanged writes the box back into
                    // 摘要, which completes the two-way link.
                    if (e2.PropertyName == "摘要") {
                        tekiyo.Text = ViewModel.ShiwakeEntry.摘要;
                    }
                };
            };
        }

        /// <summary>
        /// CLR wrapper over RowHeightProperty. It sets values locally, so they override any style
        /// value.
        /// </summary>
        public double RowHeight {
            get { return (double)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        /// <summary>
        /// Returns null whenever the DataContext is any other type. Most members dereference it
        /// directly.
        /// </summary>
        private KantanTorihikiViewModel ViewModel {
            get { return DataContext as KantanTorihikiViewModel; }
        }

        /// <summary>
        /// The add and remove accessors register per-instance handlers with AddHandler, so
        /// subscribers must attach to this control or to an element the event tunnels through.
        /// </summary>
        public event RoutedEventHandler KamokuSwapped {
            add { AddHandler(KamokuSwappedEvent, value); }
            remove { RemoveHandler(KamokuSwappedEvent, value); }
        }

        public event RoutedEventHandler KamokuChanged {
            add { AddHandler(KamokuChangedEvent, value); }
            remove { RemoveHandler(KamokuChangedEvent, value); }
        }

        public event RoutedEventHandler RestoreFocus {
            add { AddHandler(RestoreFocusEvent, value); }
            remove { RemoveHandler(RestoreFocusEvent, value); }
        }

        /// <summary>
        /// 日付入力で受け付ける文字のパターンを作成する
        /// </summary>
        private static string GetDateBoxPattern() {
            // Starts empty, and each era with a non-empty short English name adds four kinds of
            // characters. For a name "X": "X", "x", the full-width upper letter 'Ａ' + 23 = 'Ｘ',
            // and the full-width lower letter 'ｘ'. Only the first letter gets full-width forms.
            // Every letter of a longer name still goes in, in both half-width cases.
            string eraChars = "";
            foreach (int era in EraSettingsSingleton.Eras) {
                string name = EraSettingsSingleton.GetShortEnglishName(era);
                if (!string.IsNullOrEmpty(name)) {
                    eraChars += name.ToUpper();
                    eraChars += name.ToLower();
                    int offset = name.ToUpper()[0] - 'A';
                    eraChars += ((char)('Ａ' + offset)).ToString();
                    eraChars += ((char)('ａ' + offset)).ToString();
                }
            }
            // The class accepts half-width and full-width digits, slashes and periods, plus the
            // era letters. A period inside a character class is literal.
            return "[0-9０-９/／.．" + eraChars + "]";
        }

        /// <summary>
        /// Only one of the two branches runs. The amount box wins when both could apply, and base
        /// handling runs only in the date-box branch.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                if (kingaku.HasFocus) {
                    // While the amount box has focus, input carrying SystemText is dropped and
                    // ordinary typed characters get through to the amount box.
                    if (!string.IsNullOrEmpty(e.SystemText)) {
                        e.Handled = true;
                        return;
                    }
                } else if (torihikibi.IsActive) {
                    // Text with no accepted character is marked handled, which drops it from the
                    // date box.
                    if (!_regex.IsMatch(e.Text)) {
                        e.Handled = true;
                    }
                    // Base handling still runs after marking, so a handled event still reaches it.
                    base.OnPreviewTextInput(e);
                }
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                // Tab in either Kanjo selector commits its pending selection but leaves the key
                // unhandled, so normal Tab navigation still moves focus. Shift is not checked
                // there, so Shift+Tab commits as well.
                if (e.Key == Key.Tab) {
                    if (torihikiShudanKanjo.HasFocus) {
                        torihikiShudanKanjo.CommitSelection();
                    } else if (aiteKanjo.HasFocus) {
                        aiteKanjo.CommitSelection();
                    } else if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) != 0 && torihikibi.IsActive) {
                        MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                        e.Handled = true;
                    }
                }
                // Base runs for every key, handled or not.
                base.OnPreviewKeyDown(e);
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        private void OnKamokuSwap(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                // The error check is skipped while IsBekkiError is true. Otherwise an error on
                // either side blocks the swap and raises RestoreFocus instead.
                if (!ViewModel.IsBekkiError) {
                    if (ViewModel.IsTorihikiShudanError || ViewModel.IsAiteError) {
                        MessageBox.Show("使用できない勘定科目が使用されています。\n振替元、振替先の設定を変更してください。",
                            "かんたん取引入力", MessageBoxButton.OK, MessageBoxImage.Hand);
                        RaiseEvent(new RoutedEventArgs(RestoreFocusEvent, this));
                        return;
                    }
                }
                // Both torihikiShudan values are saved before they are overwritten. Each Hojo is
                // assigned after its Kanjo because the Kanjo selection-changed handlers in this
                // class clear the matching Hojo.
                int? kanjo = torihikiShudanKanjo.SelectedValue;
                int? hojo = torihikiShudanHojo.SelectedValue;
                torihikiShudanKanjo.SelectedValue = aiteKanjo.SelectedValue;
                torihikiShudanHojo.SelectedValue = aiteHojo.SelectedValue;
                // Passing through null turns the assignment into a change even when kanjo equals
                // the aite value it replaces, for example when both sides held the same Kanjo.
                aiteKanjo.SelectedValue = null;
                aiteKanjo.SelectedValue = kanjo;
                aiteHojo.SelectedValue = hojo;
                RaiseEvent(new RoutedEventArgs(KamokuSwappedEvent, this));
            } catch (Exception ex) {
                // Any exception is logged and swallowed, and KamokuSwapped is not raised for that
                // call.
                Logger.Instance.Error(null, ex);
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        private void tekiyo_TextChanged(object sender, TextChangedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                // Every keystroke writes straight into the view model. The constructor's
                // PropertyChanged handler copies the same value back into tekiyo.
                ViewModel.ShiwakeEntry.摘要 = tekiyo.Text;
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        /// <summary>
        /// Forwards the notice to all four Kanjo and Hojo selectors, in that fixed order.
        /// </summary>
        public void NotifyDeactivate() {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                torihikiShudanKanjo.NotifyDeactivate();
                torihikiShudanHojo.NotifyDeactivate();
                aiteKanjo.NotifyDeactivate();
                aiteHojo.NotifyDeactivate();
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        private void torihikiShudanKanjo_SelectionChanged(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                // KamokuChanged tunnels before the Hojo selector is cleared, so handlers still see
                // the old Hojo selection.
                RaiseEvent(new RoutedEventArgs(KamokuChangedEvent, this));
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
            // Runs after the exit log, outside the try block. Any exception it throws is not
            // logged here.
            torihikiShudanHojo.SelectedValue = null;
        }

        private void torihikiShudanHojo_SelectionChanged(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                RaiseEvent(new RoutedEventArgs(KamokuChangedEvent, this));
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        private void aiteKanjo_SelectionChanged(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                RaiseEvent(new RoutedEventArgs(KamokuChangedEvent, this));
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
            // Mirrors torihikiShudanKanjo_SelectionChanged for the aite side: KamokuChanged is
            // raised first, then aiteHojo is cleared.
            aiteHojo.SelectedValue = null;
        }

        private void aiteHojo_SelectionChanged(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                RaiseEvent(new RoutedEventArgs(KamokuChangedEvent, this));
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() enter");
            try {
                // Reaches the DateBoxBase at the first child of the first child in torihikibi's
                // visual tree. This depends on the control's template, and the as-cast yields null
                // if that layout differs. Turning off the input method there means typing arrives
                // as plain text input that _regex can filter.
                var dateBoxBase = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(torihikibi, 0), 0) as DateBoxBase;
                InputMethod.SetIsInputMethodEnabled(dateBoxBase, false);
                // Binds by path only, so ErrorInfoVisibility is resolved on errorInfoPanel's
                // inherited DataContext.
                errorInfoPanel.SetBinding(UIElement.VisibilityProperty, "ErrorInfoVisibility");
            } finally {
                Logger.Instance.Debug(MethodBase.GetCurrentMethod().Name + "() exit");
            }
        }

        /// <summary>
        /// When kingaku has focus, focus moves to tekiyo before 金額 is written, so the amount box is
        /// not focused during the write. Afterwards, focus moves to the element after tekiyo in tab
        /// order, which need not be kingaku. Otherwise focus is left untouched.
        /// </summary>
        public void Update金額(decimal 金額) {
            bool hadFocus = false;
            if (kingaku.HasFocus) {
                hadFocus = true;
                tekiyo.Focus();
            }
            ViewModel.ShiwakeEntry.金額 = 金額;
            if (hadFocus) {
                tekiyo.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }

    /// <summary>
    /// 勘定科目コードの検索方法
    /// </summary>
    public enum KamokuSearchStyle {
        /// <summary>
        /// Filtering is 0, the default value of the enum.
        /// </summary>
        Filtering = 0,
        Jumping,
    }

    /// <summary>
    /// KamokuBoxが文字列として扱うフィールド
    /// </summary>
    public enum KamokuBoxItemType {
        /// <summary>
        /// Name is 0, the default value of the enum.
        /// </summary>
        Name = 0,
        SearchKey
    }

    /// <summary>
    /// KamokuPanelの動作モード
    /// </summary>
    enum CodeSearchType {
        /// <summary>
        /// Declared without a modifier, so the enum is internal to this assembly, unlike the public
        /// enums around it.
        /// </summary>
        CST_Jump = 0,
        CST_Filter
    }

    /// <summary>
    /// KamokuBoxのコード表示位置
    /// </summary>
    public enum CodeDisplayPos {
        /// <summary>
        /// Backward is 0, the default value of the enum.
        /// </summary>
        Backward = 0,
        Forward
    }

    /// <summary>
    /// KamokuBoxのテキスト検索動作
    /// </summary>
    public enum CodeMatchingType {
        /// <summary>
        /// Forward is 0, the default value of the enum.
        /// </summary>
        Forward = 0,
        Partial,
    }

    /// <summary>
    /// 仕訳プレビューのフォーマット
    /// </summary>
    public enum ShiwakePreviewFormat{
        /// <summary>
        /// Members have implicit values 0 and 1, so ObtatoFormat is the default.
        /// </summary>
        ObtatoFormat,
        KokuyoFormat,
    }

    /// <summary>
    /// Internal enum. CT_Error is the only negative value, with the others running from 0 to 3.
    /// </summary>
    enum CodeType {
        CT_Error    = -1,
        CT_Romaji   = 0,
        CT_Kana     = 1,
        CT_Code     = 2,
        CT_Num      = 3,
    }

    /// <summary>
    /// 取引入力項目選択入力のリストボックスに表示される項目の
    /// データ表現インターフェース
    /// </summary>
    public interface ITorihikiListItem {
        /// <summary>
        /// Title has a setter, but ItemType is read-only, so a list item's type is fixed by its
        /// implementation.
        /// </summary>
        string Title { get;set; }
        TorihikiItemType ItemType { get; }
    }

    /// <summary>
    /// 取引入力項目選択入力のリストボックスに表示される項目の
    /// タイプ
    /// </summary>
    public enum TorihikiItemType {
        /// <summary>
        /// Implicit values 0 to 2, so GroupHeader is the default.
        /// </summary>
        GroupHeader,
        Frequent,
        Torihiki
    }

    /// <summary>
    /// 取引のタイプ
    /// </summary>
    [Guid("2020B192-2EF7-4F05-80C3-EC99535C1700")]
    [ComVisible(true)]
    public enum TorihikiType {
        /// <summary>
        /// Numbering starts at 1, so default(TorihikiType), which is 0, matches no named member.
        /// </summary>
        Shunyu = 1,
        Shishutsu = 2,
        Furikae = 3,
    };

    [Guid("156676CA-8E66-4240-B04D-A148D24BC9A5")]
    [ComVisible(true)]
    public enum KazeiKBN {
        /// <summary>
        /// Values are fixed because COM callers see the raw integers. 24, 26 and 28 have no member,
        /// and ZID_K_None is 0.
        /// </summary>
        ZID_K_None = 0,
        ZID_K_TaishoGai = 1,
        ZID_K_KazeiUri_T = 2,
        ZID_K_KazeiUri_H = 3,
        ZID_K_KazeiUri_K = 4,
        ZID_K_KazeiUri_KK = 5,
        ZID_K_YushutuUri_T = 6,
        ZID_K_YushutuUri_H = 7,
        ZID_K_YushutuUri_K = 8,
        ZID_K_HiKazeiUri_T = 9,
        ZID_K_HiKazeiUri_H = 10,
        ZID_K_HiKazeiUri_K = 11,
        ZID_K_HiKazeiShisanUri_T = 12,
        ZID_K_HiKazeiShisanUri_H = 13,
        ZID_K_HiKazeiShisanUri_K = 14,
        ZID_K_TaishoGaiUri = 15,
        ZID_K_YuukaShoken = 16,
        ZID_K_KazeiShire_T = 17,
        ZID_K_KazeiShire_H = 18,
        ZID_K_HiKazeiShire_T = 19,
        ZID_K_HiKazeiShire_H = 20,
        ZID_K_KyotuShire_T = 21,
        ZID_K_KyotuShire_H = 22,
        ZID_K_KazeiKamotsuTaika_T = 23,
        ZID_K_HiKazeiKamotsuTaika_T = 25,
        ZID_K_KyotuKamotsuTaika_T = 27,
        ZID_K_KazeiKamotsuZei_T = 29,
        ZID_K_HiKazeiKamotsuZei_T = 30,
        ZID_K_KyotuKamotsuZei_T = 31,
        ZID_K_KamotsuChiho = 32,
        ZID_K_HikazeiShire = 33,
        ZID_K_TaishoGaiShire = 34,
        ZID_K_Fumei = 35
    }

    /// <summary>
    /// かんたん取引入力用のウィンドウを表す。
    /// </summary>
    [Guid("07A6A081-6088-4B61-A694-2082D84BBEB5")]
    [ComVisible(true)]
    public interface IKantanTorihiki {
        /// <summary>
        /// Handles cross the COM boundary as IntPtr values, and the date limits are passed as
        /// strings.
        /// </summary>
        IntPtr CreateControl(IntPtr parentFrame, IntPtr parentPlate, 
            string fromDate, string toDate, IKantanTorihikiBook book);
        void SizeChange();
        bool Focus();
        void NotifyDeactivate();
        void SetLimitDates(string fromDate, string toDate);
        void SetUseStudyFunction(bool useStudyFunction); 
        void SetCodeType(int index, int isKanjo);
        void SetFilterSelect(int filterType);
        void SetUseKokuyoType(bool useKokuyoType);
        void SetUseWareki(bool useWareki);
        void SetImeControl(bool imeControl);
        void SetForceRoman(bool value);
        void SetTaxTitleVisible(bool visible);
        void SetTaxValueVisible(bool visible);
        void SetBumonVisible(bool visible);
        void EnterShiwake();
        void SetPartialMatching(int matchingType);
        void SetDisplayPos(int displayPos);
        void SetKeigenZeiritsuVisible(bool visible);
        void SetIsInvoiceTaioHyoji(bool value);
        void DataChanged();
        void ReloadBinderList();
        void SetAmountDigit(int digit);
        void SetTekiyoCheckLength(int length);
        void SetTekiyoLengthCheck(string charCode);
        /// <summary>
        /// The only property on the interface. It exposes the error state through
        /// IKantanTorihikiViewModel.
        /// </summary>
        IKantanTorihikiViewModel ViewModel { get; }
    }

    /// <summary>
    /// かんたん取引入力におけるエラー情報インターフェース
    /// </summary>
    [Guid("F1AEE6A0-7463-4ECB-89B7-CA5B590621F1")]
    [ComVisible(true)]
    public interface IKantanTorihikiViewModel {
        /// <summary>
        /// Every member has both a getter and a setter, so a COM caller can set the error flags and
        /// text as well as read them.
        /// </summary>
        bool IsBinderError { get; set; }
        bool IsTorihikiShudanError { get; set; }
        bool IsTorihikiShudanHojoError { get; set; }
        bool IsAiteError { get; set; }
        bool IsAiteHojoError { get; set; }
        bool IsBekkiError { get; set; }
        string ErrorInfoText { get; set; }
        IJournalPreview ShiwakePreview { get; set; }
        ITaxView TaxView { get; set; }
    }

    /// <summary>
    /// ハイライト変更通知のデリゲート
    /// </summary>
    public delegate void HighlightChagnedEventHandler(object sender, HighlightChangedEventArgs e);

    /// <summary>
    /// 科目文字列の操作インターフェース。 
    /// </summary>
    [Guid("28B5070B-1A39-46AC-88A4-ECCFC2730E6D")]
    [ComVisible(true)]
    public interface IKanjoKamokuRecord {
        /// <summary>
        /// The Type and KBN members are bytes, so values above 255 cannot be stored in them.
        /// </summary>
        int KanjoId     { get; set; }
        byte Type       { get; set; }
        byte DaiKBN     { get; set; }
        byte ChuKBN     { get; set; }
        byte ShoKBN     { get; set; }
        string Name     { get; set; }
        string Str1     { get; set; }
        string Str2     { get; set; }
        string Str3     { get; set; }
        KazeiKBN KazeiKBN { get; set; }
        int OyaKanjoId  { get; set; }
        int KoteiKanjoId{ get; set; }
    }
   
    /// <summary>
    /// 補助科目名称の操作インターフェース
    /// </summary>
    [Guid("5EEE1774-AD30-4226-A5B4-A0AF021F3E11")]
    [ComVisible(true)]
    public interface IHojoKamokuRecord {
        /// <summary>
        /// Same Name and Str1 to Str3 layout as IKanjoKamokuRecord, keyed by HojoId.
        /// </summary>
        int HojoId  { get; set; }
        string Name { get; set; }
        string Str1 { get; set; }
        string Str2 { get; set; }
        string Str3 { get; set; }
    }

    /// <summary>
    /// 振替伝票ヘッダ情報の操作インターフェース
    /// </summary>
    [Guid("F156A4D9-64FB-4712-BCE8-9F06AC46E5E0")]
    [ComVisible(true)]
    public interface IBinderHeaderRecord {
        /// <summary>
        /// Id and Title pairs, returned in arrays by IKantanTorihikiBook.EnumBinderHeader.
        /// </summary>
        int Id { get; set; }
        string Title { get; set; }
    }

    /// <summary>
    /// かんたん取引入力の取引定義情報
    /// </summary>
    [Guid("DEC76EDA-5E9D-4A71-9CC9-533CCC7CAFCD")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IKantanTorihikiBook {
        /// <summary>
        /// Unlike the other COM-visible interfaces here, this one is declared IUnknown-based, so it
        /// is called only through its vtable, in member order, and not through IDispatch.
        /// </summary>
        void SetBinder(int value);
        void SetTorihikiType(TorihikiType value);
        void SetTorihikibi(string value);
        void SetKanjo(int value);
        void SetHojo(int value);
        void SetAiteKanjo(int value);
        void SetAiteHojo(int value);
        /// <summary>
        /// Amounts go in as double here, while GetBinderAmount returns decimal.
        /// </summary>
        void SetAmount(double value);
        void SetTekiyo(string value);
        void SetKeigenZeiritsu(bool value);
        void SetKubunKisai(bool value);
        IKanjoKamokuRecord[] EnumTorihikiShudanDaiKBN();
        IKanjoKamokuRecord[] EnumTorihikiShudan();
        IHojoKamokuRecord[] EnumTorihikiShudanHojo();
        IKanjoKamokuRecord[] EnumAiteKanjoDaiKBN();
        IKanjoKamokuRecord[] EnumAiteKanjo();
        IHojoKamokuRecord[] EnumAiteHojo();
        IBinderHeaderRecord[] EnumBinderHeader();
        /// <summary>
        /// Returns detail rows whose Id and amount fields are defined by IShiwakeDetailRecord.
        /// </summary>
        IShiwakeDetailRecord[] EnumBinderDetail();
        IHitCountTable[] EnumBinderHitCount();
        IKanjoKamokuRecord[] EnumBinderKamoku();
        IJournalPreview GetPreview();
        ITaxView GetTaxView();
        decimal GetBinderAmount();
        bool ShowZeiRate { get; }
        bool ShowZeiAmount { get; }
        bool IsKeigenZeiritsuApplicable { get; }
        bool IsKubunKisaiEditable { get; }
    }

    /// <summary>
    /// かんたん取引入力の振替伝票詳細情報の操作インターフェース
    /// </summary>
    [Guid("B54DAF85-0042-444F-9B09-D8C4E3EC3F35")]
    [ComVisible(true)]
    public interface IShiwakeDetailRecord {
        /// <summary>
        /// Debit and credit each carry their own Kanjo, Hojo and amount, with amounts as double.
        /// </summary>
        int Id { get; set; }
        int DebitKanjoId { get; set; }
        int DebitHojoId { get; set; }
        double DebitAmount { get; set; }
        int CreditKanjoId { get; set; }
        int CreditHojoId { get; set; }
        double CreditAmount { get; set; }
        string Tekiyo { get; set; }
    }

    /// <summary>
    /// 取引入力画面において仕訳プレビューを表示するまでの操作範囲を表す
    /// IFスタンダードなインターフェースです。<br/>
    /// ■IJournalPreview ・・仕訳情報
    /// </summary>
    [Guid("40C5A1DB-3D6E-4ED3-8A7B-08BF3AF90E71")]
    [ComVisible(true)]
    public interface IJournalPreview {
        /// <summary>
        /// Every field is a string, so amounts and tax values arrive already formatted for display.
        /// </summary>
        string DebitKanjo { get; set; }
        string DebitHojo { get; set; }
        string DebitBumon { get; set; }
        string DebitAmount { get; set; }
        string DebitTaxAmount { get; set; }
        string DebitZeiKBN { get; set; }
        string DebitZeiKeisanKBN { get; set; }
        string CreditKanjo { get; set; }
        string CreditHojo { get; set; }
        string CreditBumon { get; set; }
        string CreditAmount { get; set; }
        string CreditTaxAmount { get; set; }
        string CreditZeiKBN { get; set; }
        string CreditZeiKeisanKBN { get; set; }
        string Tekiyo { get; set; }
        string InvoiceKBN { get; set; }
        string InvoiceRateKBN { get; set; }
    }

    /// <summary>
    /// 取引入力画面において消費税情報を表示するまでの操作範囲を表す
    /// IFスタンダードなインターフェースです。<br/>
    /// ■ITaxView ・・消費税情報
    /// </summary>
    [Guid("012936C4-C2E9-43D9-B6F0-929801CB1F16")]
    [ComVisible(true)]
    public interface ITaxView{
        /// <summary>
        /// All three fields are strings for display, including the amounts.
        /// </summary>
        string Title { get; set; }
        string TaxAmount { get; set; }
        string TotalAmount { get; set; }
    }

    /// <summary>
    /// よく使われる伝票を提示するデータ定義
    /// </summary>
    [Guid("2969325D-D9C2-4962-93A6-6F10224B6D67")]
    [ComVisible(true)]
    public interface IHitCountTable {
        /// <summary>
        /// Pairs an Id with a HitCount. IKantanTorihikiBook.EnumBinderHitCount returns these in an
        /// array.
        /// </summary>
        int Id { get; set; }
        int HitCount { get; set; }
    }
}
