/*
 * Hosts a WPF journal-entry panel as a Win32 child window inside a native host and exposes it
 * through the COM interface IKantanTorihiki. CreateControl must run first because it builds the
 * view model and the HwndSource that almost every other member uses; after that the host pushes
 * settings through the Set methods and calls SizeChange, Focus and DataChanged as needed. Standard
 * clipboard, undo and edit-selection window messages from the host are handled in WndProc and
 * applied to whichever WPF TextBox has focus. Register and confirm clicks travel back to the host
 * as custom messages sent to the plate window. Static helpers classify account records by their
 * DaiKBN, ChuKBN and ShoKBN codes and by their parent account, to decide which side of an entry an
 * account may appear on.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Common;
using Obtato.Kaikei.Common.Utility;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// かんたん取引仕訳入力ナビのエントリを実装する
    /// </summary>
    [Guid("9128EED9-86D7-433D-BAFF-00F3AD8452A3")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IKantanTorihiki))]
    public class KantanTorihiki : IKantanTorihiki, IDisposable
    {
        /// <summary>
        /// Win32 window-message and dialog-code values that WndProc compares incoming messages
        /// against or returns as its result.
        /// </summary>
        private const int WM_SETFOCUS = 7;
        private const int WM_GETDLGCODE = 0x0087;
        private const int DLGC_WANTARROWS = 0x0001;      /* Control want arrow keys           */
        private const int DLGC_WANTTAB = 0x0002;      /* Control want tab keys             */
        private const int DLGC_WANTALLKEYS = 0x0004;      /* Control want all keys             */
        private const int DLGC_WANTMESSAGE = 0x0004;      /* Pass message to control           */
        private const int DLGC_HASSETSEL = 0x0008;      /* Understands EM_SETSEL message     */
        private const int DLGC_DEFPUSHBUTTON = 0x0010;      /* Default pushbutton                */
        private const int DLGC_UNDEFPUSHBUTTON = 0x0020;      /* Non-default pushbutton            */
        private const int DLGC_RADIOBUTTON = 0x0040;      /* Radio button                      */
        private const int DLGC_WANTCHARS = 0x0080;      /* Want WM_CHAR messages             */
        private const int DLGC_STATIC = 0x0100;      /* Static item: don't include        */
        private const int DLGC_BUTTON = 0x2000;      /* Button item: can be checked       */
        private const int WM_GETTEXTLENGTH = 0x0e;
        private const int EM_CANUNDO = 0x00c6;
        private const int EM_GETSEL = 0xb0;
        private const int EM_SETSEL = 0xb1;
        private const int EM_GETLIMITTEXT = 0x00d5;
        private const int WM_CUT = 0x0300;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;
        private const int WM_CLEAR = 0x0303;
        private const int WM_UNDO = 0x0304;

        /// <summary>
        /// The WPF root visual placed in _hwndSource; WndProc asks it which element has keyboard
        /// focus.
        /// </summary>
        private KantanTorihikiControl _kantanTorihikiControl;
        /// <summary>
        /// Shared by the control's DataContext and every Set method, so it is null until
        /// CreateControl has run.
        /// </summary>
        private KantanTorihikiViewModel _viewModel;
        /// <summary>
        /// Wraps the native child window. Dispose releases it, but only on the explicit Dispose
        /// path.
        /// </summary>
        private HwndSource _hwndSource;
        /// <summary>
        /// Parent window of the hosted child window, also used by SizeChange to work out the panel
        /// size.
        /// </summary>
        private IntPtr _parentFrame;
        /// <summary>
        /// Target of the register and confirm messages sent when the panel's buttons are clicked.
        /// </summary>
        private IntPtr _parentPlate;

        /// <summary>
        /// Hook installed on _hwndSource that runs before WPF's own handling. Setting handled to
        /// true stops further processing, and the returned value then becomes the message result.
        /// Most branches act only when the focused element is a TextBox; otherwise they return zero
        /// without setting handled, so the message carries on to default handling.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam,
            IntPtr lParam, ref bool handled)
        {
            // Swallows focus messages while the left mouse button is down and the transaction-type
            // selector has focus, so that clicking an item in its drop-down does not move focus
            // away.
            if (msg == WM_SETFOCUS
                && Mouse.LeftButton == MouseButtonState.Pressed
                && _kantanTorihikiControl.HasTorihikiTypeSelectorFocus)
            {
                //取引Typeコンボのアイテムをマウスでクリック選択している時はスキップ
                handled = true;
            }
            else if (msg == WM_GETDLGCODE)
            {
                // Answers the dialog manager's query about which keys the focused control wants.
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                handled = true;
                if (focused is KamokuBoxBase)
                {
                    //kamokuBoxはEnterキーでPostedな別メッセージを無効にし，通常のEnterによる確定機構にまかせる
                    return IntPtr.Zero;
                }
                else if (focused is TextBox)
                {
                    // Reports the focused TextBox as an edit that understands EM_SETSEL, and asks
                    // for no extra keys.
                    return new IntPtr(DLGC_HASSETSEL);
                }
                else
                {
                    // Any other focused element claims no keys, leaving them to the dialog
                    // manager.
                    return IntPtr.Zero;
                }
            }
            else if (msg == WM_GETTEXTLENGTH)
            {
                //非破壊的な文字列の情報取得
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                handled = true;
                // A null Text counts as length 0. The length is in UTF-16 characters, not bytes.
                return new IntPtr((focusTextBox.Text ?? "").Length);
            }
            else if (msg == WM_CUT)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                // Cut, Copy, Paste, Clear and Undo all follow the same pattern: find the focused
                // TextBox, perform the matching TextBox operation on it, and return zero as
                // handled.
                focusTextBox.Cut();
                handled = true;
            }
            else if (msg == WM_COPY)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                focusTextBox.Copy();
                handled = true;
            }
            else if (msg == WM_PASTE)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                focusTextBox.Paste();
                handled = true;
            }
            else if (msg == WM_CLEAR)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                focusTextBox.Clear();
                handled = true;
            }
            else if (msg == WM_UNDO)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                focusTextBox.Undo();
                handled = true;
            }
            else if (msg == EM_CANUNDO)
            {
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                handled = true;
                // Returns 1 for true and 0 for false, as the EM_CANUNDO convention expects.
                if (focusTextBox.CanUndo)
                {
                    return (IntPtr)(1);
                }
                return IntPtr.Zero;
            }
            else if (msg == EM_GETSEL)
            {
                //テキストボックスの現在選択状態を読み出す
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                // The end is exclusive. For example, SelectionStart 3 with SelectionLength 4
                // reports start 3 and end 7.
                var start = focusTextBox.SelectionStart;
                var end = focusTextBox.SelectionStart + focusTextBox.SelectionLength;
                // Writes straight through wParam and lParam, so both must point to writable 32-bit
                // integers supplied by the sender.
                Marshal.WriteInt32(wParam, start);
                Marshal.WriteInt32(lParam, end);
                handled = true;
            }
            else if (msg == EM_SETSEL)
            {
                //テキストボックスの現在選択状態を書き換える
                var focused = FocusManager.GetFocusedElement(_kantanTorihikiControl);
                if (!(focused is TextBox))
                {
                    return IntPtr.Zero;
                }
                var focusTextBox = focused as TextBox;
                // ToInt32 throws OverflowException if a 64-bit pointer value does not fit in an
                // int.
                var start = wParam.ToInt32();
                var end = lParam.ToInt32();
                // The pair (0, -1) selects all text, which is checked before the general
                // negative-start rule below.
                if (start == 0 && end == -1)
                {
                    focusTextBox.SelectAll();
                }
                else if (start < 0)
                {
                    // A start of -1 removes the current selection.
                    focusTextBox.SelectionLength = 0;
                }
                else
                {
                    // A negative end means the end of the text, and a reversed pair is swapped.
                    if (end < 0)
                    {
                        // Example: end -1 with the text "abcde" becomes 5, so (2, -1) selects
                        // "cde".
                        end = (focusTextBox.Text ?? "").Length;
                    }
                    if (start > end)
                    {
                        // Example: (5, 2) becomes start 2 and end 5, which gives a selection
                        // length of 3.
                        var tmp = start;
                        start = end;
                        end = tmp;
                    }
                    focusTextBox.SelectionStart = start;
                    focusTextBox.SelectionLength = end - start;
                }
                handled = true;
            }
            return IntPtr.Zero;
        }

        #region プロパティ
        /// <summary>
        /// Guards Dispose(bool) so that the HwndSource is released at most once.
        /// </summary>
        private bool disposed;
        private Encoding sjis;
        #endregion

        #region コンストラクタ

        public KantanTorihiki()
        {
            this.disposed = false;
            // Encoding.GetEncoding looks up the code page by name when the object is constructed.
            sjis = Encoding.GetEncoding("Shift-JIS");
        }

        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~KantanTorihiki()
        {
            // The finalizer path passes false, so it only logs and does not touch _hwndSource.
            Dispose(false);
        }
        #endregion

        #region Pinvoke

        /// <summary>
        /// Window style bits for the hosted child window; CreateControl combines WS_VISIBLE and
        /// WS_CHILD.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_TABSTOP = 0x10000;
        /// <summary>
        /// Custom messages numbered from WM_USER (1024): +2 is sent on register and +3 is posted on
        /// confirm.
        /// </summary>
        private const int WM_USER_TOROKU = 1024 + 2;
        private const int WM_USER_KAKUNIN = 1024 + 3;

        /// <summary>
        /// Fixed-account ids that IsShyunyuDebit and IsShishutsuCredit compare KoteiKanjoId with.
        /// </summary>
        private const int KKT_JigyoNushi_Kashi = 3;
        private const int KKT_JigyoNushi_Kari = 6;
        #endregion

        #region public method

        /// <summary>
        /// Builds the panel and returns its native window handle for the host to embed. It must be
        /// called before any Set method, ViewModel, DataChanged or ReloadBinderList, because all of
        /// those dereference the objects created here.
        /// </summary>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parentFrame, IntPtr parentPlate, string fromDate, string toDate, IKantanTorihikiBook book)
        {
            try
            {
                // Runs a full collection, waits for finalizers, then collects again, so that
                // objects released by finalizers are also reclaimed before the new window is
                // built.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                _parentFrame = parentFrame;
                _parentPlate = parentPlate;

                HwndSourceParameters parameters = new HwndSourceParameters("KantanTorihiki");
                parameters.ParentWindow = parentFrame;
                parameters.WindowStyle = WS_VISIBLE | WS_CHILD;
                _kantanTorihikiControl = new KantanTorihikiControl();
                // The view model must exist before SetLimitDates, which clamps its dates, and
                // before the control's DataContext is set.
                _viewModel = new KantanTorihikiViewModel(book);
                // The entry date and the default date both start at today and are then pulled
                // inside the accounting period by SetLimitDates.
                _viewModel.ShiwakeEntry.取引日 = DateTime.Today;
                _viewModel.既定の取引日 = _viewModel.ShiwakeEntry.取引日;
                // Throws if the date strings are invalid, which aborts CreateControl before any
                // native window has been created.
                this.SetLimitDates(fromDate, toDate);
                _kantanTorihikiControl.DataContext = _viewModel;
                _kantanTorihikiControl.RegisterClick += this.OnRegistrClick;
                _kantanTorihikiControl.ConfirmClick += this.OnConfirmClick;

                // The window is created only after the control is fully wired. The hook is added
                // before RootVisual is set, so it sees messages from the moment content is
                // attached.
                _hwndSource = new HwndSource(parameters);
                _hwndSource.SizeToContent = SizeToContent.WidthAndHeight;
                _hwndSource.AddHook(new HwndSourceHook(this.WndProc));
                _hwndSource.RootVisual = _kantanTorihikiControl;
                return _hwndSource.Handle;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running a second Dispose(false) pass after
            // an explicit dispose.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // Logging failures are swallowed so that Dispose itself never throws because of
                // the logger.
                Logger.Instance.Debug(this.GetType().FullName + ".Dispose(bool):enter");
            }
            catch
            { }
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The flag is set only on the disposing path; a finalizer call leaves it
                    // false.
                    this.disposed = true;
                    if (_hwndSource != null)
                    {
                        _hwndSource.Dispose();
                    }
                }
            }
        }


        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            if (_kantanTorihikiControl != null)
            {
                // Resizes the control to the X and Y returned for the parent frame. It does
                // nothing before CreateControl.
                var wh = NaviAction.GetWindowSize(_parentFrame, _kantanTorihikiControl);
                _kantanTorihikiControl.Width = wh.X;
                _kantanTorihikiControl.Height = wh.Y;
            }
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public bool Focus()
        {
            // Makes the root control focusable before requesting focus. Returns true whatever
            // Focus actually achieved.
            _kantanTorihikiControl.Focusable = true;
            _kantanTorihikiControl.Focus();
            return true;
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void NotifyDeactivate()
        {
            if (_kantanTorihikiControl != null)
            {
                _kantanTorihikiControl.NotifyDeactivate();
            }
        }

        /// <summary>
        /// SendMessage is synchronous, so the host decides the outcome: any result other than 1
        /// cancels the registration.
        /// </summary>
        private void OnRegistrClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var result = User32.SendMessage(_parentPlate, WM_USER_TOROKU, IntPtr.Zero, IntPtr.Zero);
            if (result != 1)
            {
                e.Cancel = true;
            }
        }

        private void OnConfirmClick(object sender, System.EventArgs e)
        {
            // Posted asynchronously, so no result comes back and nothing can be cancelled.
            User32.PostMessage(_parentPlate, WM_USER_KAKUNIN, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Parses both dates with the invariant culture and requires from &lt;= to. It then clamps
        /// the current entry date and the default date into that range. For example, if today is
        /// after toDate, both dates become toDate. A parse failure or reversed range is logged and
        /// rethrown as ArgumentException.
        /// </summary>
        public void SetLimitDates(string fromDate, string toDate)                         //IKantanToriHiki
        {
            try
            {
                Logger.Instance.Debug("SetLimitDates() enter");
                DateTime sDate, eDate;
                if ((DateTime.TryParse(fromDate, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out sDate)) &&
                    DateTime.TryParse(toDate, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out eDate)
                      && sDate <= eDate)
                {
                    this._viewModel.会計期間 = new Range<DateTime>(sDate, eDate);
                    if (this._viewModel.ShiwakeEntry.取引日 < sDate)
                    {
                        this._viewModel.ShiwakeEntry.取引日 = sDate;
                    }
                    else if (this._viewModel.ShiwakeEntry.取引日 > eDate)
                    {
                        this._viewModel.ShiwakeEntry.取引日 = eDate;
                    }
                    if (this._viewModel.既定の取引日 < sDate)
                    {
                        this._viewModel.既定の取引日 = sDate;
                    }
                    else if (this._viewModel.既定の取引日 > eDate)
                    {
                        this._viewModel.既定の取引日 = eDate;
                    }
                }
                else
                {
                    throw new ArgumentException("日付文字列不整合");
                }
            }
            catch (Exception e)              //たぶん日付文字列の不正
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Like the other Set methods, it writes to _viewModel, logs any exception's message and
        /// rethrows it to the caller.
        /// </summary>
        public void SetUseStudyFunction(bool useStudyFunction)
        {
            try
            {
                Logger.Instance.Debug("IsUseStudyFunction() enter");
                this._viewModel.よく使う取引有効 = useStudyFunction;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Accepts index 0, 1 or 2 and throws otherwise. isKanjo 0 sets the auxiliary-account
        /// search key, and any other value sets the main-account one; for example, (2, 0) sets the
        /// auxiliary index to 2, and (3, 0) throws.
        /// </summary>
        public void SetCodeType(int index, int isKanjo)
        {
            try
            {
                Logger.Instance.Debug("SetCodeType() enter");
                if (0 <= index && 3 > index)
                {
                    if (isKanjo == 0)
                        this._viewModel.補助科目サーチキーインデックス = index;
                    else
                        this._viewModel.勘定科目サーチキーインデックス = index;
                }
                else
                {
                    throw new ArgumentException("サーチキーインデックス指定範囲不正");
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }

        }

        /// <summary>
        /// 1 selects filtering, 0 selects jumping, and any other value throws ArgumentException.
        /// </summary>
        public void SetFilterSelect(int filterType)
        {
            try
            {
                Logger.Instance.Debug("IsFilterSelect() enter");
                if (filterType == 1)    //フィルタ方式
                {
                    this._viewModel.検索スタイル = KamokuSearchStyle.Filtering;
                }
                else if (filterType == 0)   //ジャンプ方式
                {
                    this._viewModel.検索スタイル = KamokuSearchStyle.Jumping;
                }
                else
                {
                    throw new ArgumentException("サーチキーフィルタ方式指定不正");
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Maps the flag onto one of two ShiwakePreviewFormat values: false gives ObtatoFormat and
        /// true gives KokuyoFormat.
        /// </summary>
        public void SetUseKokuyoType(bool useKokuyoType)
        {
            try
            {
                Logger.Instance.Debug("IsUseKokuyoType() enter");
                if (!useKokuyoType)
                {
                    this._viewModel.仕訳プレビュー書式 = ShiwakePreviewFormat.ObtatoFormat;
                }
                else
                {
                    this._viewModel.仕訳プレビュー書式 = ShiwakePreviewFormat.KokuyoFormat;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetUseWareki(bool useWareki)
        {
            try
            {
                Logger.Instance.Debug("SetUseWareki() enter");
                // true selects the Japanese-era date format and false the Western calendar.
                this._viewModel.DateFormat = useWareki ? CommonApp.WPF.Control.Misc.DEF.和暦 : CommonApp.WPF.Control.Misc.DEF.西暦;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetImeControl(bool imeControl)
        {
            try
            {
                Logger.Instance.Debug("SetImeControl() enter");
                this._viewModel.UseIme = imeControl;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetForceRoman(bool value)
        {
            try
            {
                Logger.Instance.Debug("SetForceRoman() enter");
                this._viewModel.UseRoman = value;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetAmountDigit(int digit)
        {
            try
            {
                Logger.Instance.Debug("SetTekiyoCheckLength() enter");
                // Stores the digit count without any range check.
                _viewModel.金額入力桁数 = digit;

            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetTekiyoCheckLength(int length)
        {
            try
            {
                Logger.Instance.Debug("SetTekiyoCheckLength() enter");
                _viewModel.摘要文字列長 = length;

            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetTekiyoLengthCheck(string strCode)
        {
            try
            {
                Logger.Instance.Debug("SetTekiyoLengthCheck() enter");
                // Stores the string as given for the view model to use when checking the
                // description length.
                _viewModel.摘要文字コード = strCode;

            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        // 入金、借方
        internal static bool IsShyunyuDebit(IKanjoKamokuRecord kanjoKamoku, System.Collections.Generic.List<IKanjoKamokuRecord> searchOyaIdKamokuRecordList)
        {
            // Only postable accounts (Type 1) qualify. A cash or deposit account must also sit
            // under the parent class 1/10/10, receivables under 1/10/20, other receivables under
            // 1/10/50, payables under 2/10/10, and fixed account 3 under 1/40/10. Names are
            // checked before the fixed-account id, so a named account never reaches the last
            // branch.
            if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.Name.In(new[] { "現金", "普通預金", "定期預金", "当座預金" }))
            {
                // First throws InvalidOperationException if the parent account is missing from the
                // list, so the list must contain every parent of an account that reaches this
                // branch.
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 10;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.Name.In(new[] { "売掛金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 20;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.Name.In(new[] { "未収入金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 50;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 2 && kanjoKamoku.Name == "買掛金")
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 2 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 10;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.KoteiKanjoId == KKT_JigyoNushi_Kashi)
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 40 && oyaKanjo.ShoKBN == 10;
            }
            return false;
        }

        // 入金、貸方?
        internal static bool IsShyunyuCredit(IKanjoKamokuRecord kanjoKamoku)
        {
            // Postable accounts whose DaiKBN is 4–8 or 11–18 (0x10 to 0x12 being 16 to 18);
            // IsShishutsuDebit accepts the same set.
            return kanjoKamoku.Type == 1 && (kanjoKamoku.DaiKBN.In(new[] { 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 0x10, 0x11, 0x12 }));
        }

        // 出金?借方?
        internal static bool IsShishutsuDebit(IKanjoKamokuRecord kanjoKamoku)
        {
            return kanjoKamoku.Type == 1 && (kanjoKamoku.DaiKBN.In(new[] { 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 0x10, 0x11, 0x12 }));
        }

        // 出金、貸方
        internal static bool IsShishutsuCredit(IKanjoKamokuRecord kanjoKamoku, System.Collections.Generic.List<IKanjoKamokuRecord> searchOyaIdKamokuRecordList)
        {
            // Same parent lookup as IsShyunyuDebit, with the same requirement that the parent be
            // present in the list. Here other payables need parent 2/10/20, and fixed account 6
            // needs DaiKBN 2 with parent 2/30/10.
            if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.Name.In(new[] { "現金", "普通預金", "定期預金", "当座預金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 10;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 1 && kanjoKamoku.Name.In(new[] { "売掛金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 1 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 20;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 2 && kanjoKamoku.Name.In(new[] { "買掛金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 2 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 10;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 2 && kanjoKamoku.Name.In(new[] { "未払金" }))
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 2 && oyaKanjo.ChuKBN == 10 && oyaKanjo.ShoKBN == 20;
            }
            else if (kanjoKamoku.Type == 1 && kanjoKamoku.DaiKBN == 2 && kanjoKamoku.KoteiKanjoId == KKT_JigyoNushi_Kari)
            {
                var oyaKanjo = searchOyaIdKamokuRecordList.Where(x => kanjoKamoku.OyaKanjoId == x.KanjoId).First();
                return oyaKanjo.DaiKBN == 2 && oyaKanjo.ChuKBN == 30 && oyaKanjo.ShoKBN == 10;
            }
            return false;
        }

        // 振替科目?
        internal static bool IsFurikaeKanjo(IKanjoKamokuRecord kanjoKamoku)
        {
            // Postable accounts whose DaiKBN is 1, 2, 3 or 10, which does not overlap the income
            // and expense set above.
            return kanjoKamoku.Type == 1 && (kanjoKamoku.DaiKBN.In(new[] { 1, 2, 3, 10 }));
        }

        /// <summary>
        /// When exactly one side is taxable, that side's amount wins; for example, a taxable debit
        /// with a non-taxable credit returns DebitAmount. When both or neither side is taxable,
        /// income and transfer types take CreditAmount and all other types take DebitAmount.
        /// </summary>
        internal static double GetTorihikiAmount(TorihikiType type, IShiwakeDetailRecord shiwake, IKanjoKamokuRecord debit, IKanjoKamokuRecord credit)
        {
            var isDbKazei = IsKazei(debit);
            var isCrKazei = IsKazei(credit);
            double result = 0;
            if (isDbKazei != isCrKazei)
            {
                if (isDbKazei) result = shiwake.DebitAmount;
                else result = shiwake.CreditAmount;
            }
            else if (type == TorihikiType.Shunyu || type == TorihikiType.Furikae)
            {
                result = shiwake.CreditAmount;
            }
            else
            {
                result = shiwake.DebitAmount;
            }
            return result;
        }

        internal static bool IsKazei(IKanjoKamokuRecord record)
        {
            // Any tax class other than ZID_K_TaishoGai counts as taxable.
            return record.KazeiKBN != KazeiKBN.ZID_K_TaishoGai;
        }

        internal static KamokuEntity CreateKamokuEntity(IKanjoKamokuRecord record)
        {
            // The three search strings are kept in Str1, Str2, Str3 order. Only Type 1 accounts
            // are selectable, which matches the Type 1 requirement in the classification helpers.
            return new KamokuEntity
            {
                Id = record.KanjoId,
                Title = record.Name,
                Keys = new System.Collections.Generic.List<String> { record.Str1, record.Str2, record.Str3 },
                IsSelectable = (record.Type == 1),
                DaiKbn = record.DaiKBN,
            };
        }

        internal static KamokuEntity CreateKamokuEntity(IHojoKamokuRecord record)
        {
            // HojoId 0 is mapped to a null Id. Auxiliary accounts are always selectable and carry
            // no DaiKbn.
            return new KamokuEntity
            {
                Id = record.HojoId == 0 ? (int?)null : record.HojoId,
                Title = record.Name,
                Keys = new System.Collections.Generic.List<String> { record.Str1, record.Str2, record.Str3 },
                IsSelectable = true,
            };
        }

        public void SetTaxTitleVisible(bool visible)
        {
            try
            {
                Logger.Instance.Debug("SetTaxTitleVisible() enter");
                this._viewModel.消費税率表示 = visible;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetTaxValueVisible(bool visible)
        {
            try
            {
                Logger.Instance.Debug("SetTaxValueVisible() enter");
                this._viewModel.消費税額表示 = visible;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetBumonVisible(bool visible)
        {
            try
            {
                Logger.Instance.Debug("SetBumonVisible() enter");
                this._viewModel.部門表示 = visible;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetKeigenZeiritsuVisible(bool visible)
        {
            try
            {
                Logger.Instance.Debug("SetKeigenZeiritsuVisible() enter");
                this._viewModel.軽減税率表示 = visible;
                // Hiding the reduced-rate field also clears the flag on the current entry, so a
                // hidden value cannot stay set.
                if (!visible) _viewModel.ShiwakeEntry.軽減税率適用 = false;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetKeigenZeiritsuEditable(bool editable)
        {
            try
            {
                Logger.Instance.Debug("SetKeigenZeiritsuEditable() enter");
                this._viewModel.軽減税率入力可 = editable;
                // Making the field read-only likewise clears the current entry's reduced-rate
                // flag.
                if (!editable) _viewModel.ShiwakeEntry.軽減税率適用 = false;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetKeigenZeiritsuUse(bool use)
        {
            try
            {
                Logger.Instance.Debug("SetKeigenZeiritsuUse() enter");
                // Sets the flag directly, without consulting the visible or editable settings.
                _viewModel.ShiwakeEntry.軽減税率適用 = use;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        public void SetIsInvoiceTaioHyoji(bool value)
        {
            // Unlike the other setters, this has no logging or try/catch wrapper.
            _viewModel.インボイス対応表示 = value;
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void EnterShiwake()
        {
            try
            {
                Logger.Instance.Debug("EntryShiwake() enter");
                // Runs the control's own registration from the host side, as opposed to a button
                // click.
                _kantanTorihikiControl.Register();
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void SetPartialMatching(int matchingType)
        {
            try
            {
                Logger.Instance.Debug("SetPartialMatching() enter");
                // An enum cast accepts any int, so a value outside CodeMatchingType is stored as
                // it is.
                this._viewModel.サーチキーマッチング方式 = (CodeMatchingType)matchingType;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void SetDisplayPos(int displayPos)
        {
            try
            {
                Logger.Instance.Debug("SetDisplayPos() enter");
                // An enum cast likewise stores out-of-range values for CodeDisplayPos without
                // checking them.
                this._viewModel.サーチキー表示位置 = (CodeDisplayPos)displayPos;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// ViewModelへのアクセス
        /// </summary>
        public IKantanTorihikiViewModel ViewModel { get { return _viewModel; } }

        /// <summary>
        /// Refreshes the view model first, then pushes the entry's resulting amount into the
        /// control, so the displayed amount matches the refreshed data.
        /// </summary>
        public void DataChanged()
        {
            _viewModel.DataChanged();
            decimal kingaku = _viewModel.ShiwakeEntry.金額;
            _kantanTorihikiControl.Update金額(kingaku);
        }

        public void ReloadBinderList()
        {
            // IsChecked is nullable; only an explicit true counts as checked, and an indeterminate
            // state is treated as unchecked.
            _viewModel.ReloadBinderList(_kantanTorihikiControl.notClearCheck.IsChecked == true);
        }
    }
}
