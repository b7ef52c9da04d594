/*
 * A WPF user control for entering a simple transaction that keeps its transaction list
 * (torihikiBinder) in step with its view model's current entry, and raises ConfirmClick and
 * RegisterClick for its host to act on. When the DataContext becomes a KantanTorihikiViewModel,
 * handlers on the view model and on its ShiwakeEntry react to list changes, transaction type
 * changes and edits. ClearEntry and Register reset the entry through the view model, whose setters
 * pass the values on. Register sets _onRegistering while RegisterClick runs, so list changes
 * raised during that call do not re-bind the list. Button, key and focus handlers log entry and
 * exit, and they log and swallow any exception instead of letting it leave the handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.Reflection;
using Obtato.Kaikei.KantanTorihiki.View;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// KantanTorihikiControl.xaml の相互作用ロジック
    /// </summary>
    public partial class KantanTorihikiControl : UserControl
    {
        /// <summary>
        /// Routed event behind the public TorihikiHighlighted event; its tunnel strategy sends it
        /// from the root of the element tree down toward the element that raised it.
        /// </summary>
        private static readonly RoutedEvent TorihikiHightlightedEvent =
            EventManager.RegisterRoutedEvent("TorihikiHighlighted", RoutingStrategy.Tunnel,
                typeof(HighlightChagnedEventHandler), typeof(KantanTorihikiControl));

        /// <summary>
        /// 初期化します。
        /// </summary>
        public KantanTorihikiControl()
        {
            InitializeComponent();
            
            // This handler adds new PropertyChanged handlers each time the DataContext changes; a
            // DataContext that is not a KantanTorihikiViewModel leaves ViewModel null and adds none.
            DataContextChanged += (sender, e) =>
                {
                    // The as cast yields null for any other DataContext; the other methods read
                    // ViewModel without a null check, so they assume a view model has been set.
                    this.ViewModel = e.NewValue as KantanTorihikiViewModel;
                    if (ViewModel == null) return;
                    ViewModel.PropertyChanged += (sender2, e2) =>
                        {
                            // A new transaction list may no longer contain the selected
                            // transaction, or may need to be bound again;
                            // OnTorihikiBinderListChanged handles both cases.
                            if (e2.PropertyName == "取引辞書リスト")
                            {
                                OnTorihikiBinderListChanged();
                                return;
                            }
                            else if (e2.PropertyName == "取引タイプ")
                            {
                                 // When the entry's transaction type changes while a transaction
                                 // is selected both in the entry and in the list, the selection is
                                 // dropped if the selected item belongs to another type. Example:
                                 // the selected item has TorihikiType Shunyu and the entry
                                 // switches to Shishutsu, so the list selection, amount,
                                 // description, transaction and both tax flags are reset, while
                                 // the accounts stay as they are.
                                 if (ViewModel.ShiwakeEntry.取引 != null
                                     && this.torihikiBinder.SelectedValue != null)
                                {
                                    var selectedTorihiki = ViewModel.取引辞書リスト.Where(x => x.Id == ViewModel.ShiwakeEntry.取引).FirstOrDefault();
                                    var selectedItem = ViewModel.取引辞書リスト.Where(x => x.Id == torihikiBinder.SelectedValue).FirstOrDefault();
                                    if (ViewModel.ShiwakeEntry.取引 == selectedTorihiki.Id
                                        && ViewModel.ShiwakeEntry.取引 == selectedItem.Id
                                        && selectedItem.TorihikiType
                                            != ViewModel.ShiwakeEntry.取引タイプ)
                                    {
                                        // Both SelectedValue and SelectedItem are cleared so
                                        // neither keeps the old choice.
                                        torihikiBinder.SelectedValue = null;
                                        torihikiBinder.SelectedItem = null;
                                        ViewModel.ShiwakeEntry.金額 = 0;
                                        ViewModel.ShiwakeEntry.摘要 = null;
                                        ViewModel.ShiwakeEntry.取引 = null;
                                        ViewModel.ShiwakeEntry.軽減税率適用 = false;
                                        ViewModel.ShiwakeEntry.区分記載請求書 = false;
                                    }
                                }
                            }
                        };

                    // Any entry change other than the transaction choice stops the fadeInOut
                    // storyboard on registerNotification, so a running registration notice ends
                    // once the user edits the entry.
                    ViewModel.ShiwakeEntry.PropertyChanged += (sender3, e3) =>
                        {
                            if (e3.PropertyName != "取引")
                                ((Storyboard)this.Resources["fadeInOut"]).Stop(registerNotification);
                        };
                };
        }

        /// <summary>
        /// Current view model taken from the DataContext; null when the DataContext is of another
        /// type.
        /// </summary>
        private KantanTorihikiViewModel ViewModel { get; set; }

        /// <summary>
        /// 取引辞書リストの情報が変化したときの処理を実行します。
        /// </summary>
        private void OnTorihikiBinderListChanged()
        {
            // Acts only while a transaction is selected; with none selected a list change does
            // nothing here.
            if (ViewModel.ShiwakeEntry.取引 != null)
            {
                // A null list, or one without the selected ID, wipes the whole entry through
                // ClearEntry, so the entry never keeps a transaction that the list lacks.
                if (ViewModel.取引辞書リスト == null
                    || ViewModel.取引辞書リスト.Where(x => x.Id == ViewModel.ShiwakeEntry.取引).Count() == 0)
                {
                    ClearEntry();
                    return;
                }

                // Skipped while Register is raising RegisterClick; otherwise the list's items
                // source is replaced and the same ID is selected again. First() cannot throw here
                // because the check above proved the ID is present.
                if (_onRegistering == false)
                {
                    // 先に再描画を行い、SelectedItemを変更すること
                    var by = ViewModel.取引辞書リスト.Where(x => x.Id == ViewModel.ShiwakeEntry.取引).First();
                    torihikiBinder.TorihikiItemsSource = ViewModel.取引辞書リスト;
                    torihikiBinder.SelectedValue = by.Id;
                }
            }
        }

        /// <summary>
        /// 取引エントリの情報をリセットします。
        /// </summary>
        private void ClearEntry()
        {
            // Resets every entry field except 取引タイプ and 取引日, plus the view model's tax display
            // flags, tax view and preview; each ShiwakeEntry setter also passes its new value on
            // to the book.
            ViewModel.ShiwakeEntry.取引 = null;
            ViewModel.ShiwakeEntry.取引手段勘定科目 = null;
            ViewModel.ShiwakeEntry.取引手段補助科目 = null;
            ViewModel.ShiwakeEntry.相手勘定科目 = null;
            ViewModel.ShiwakeEntry.相手補助科目 = null;
            ViewModel.ShiwakeEntry.摘要 = null;
            ViewModel.ShiwakeEntry.金額 = 0;
            ViewModel.ShiwakeEntry.軽減税率適用 = false;
            ViewModel.ShiwakeEntry.区分記載請求書 = false;
            ViewModel.消費税額表示 = false;
            ViewModel.消費税率表示 = false;
            ViewModel.TaxView = null;
            ViewModel.ShiwakePreview = null;
        }

        private void clearButton_Click(object sender, RoutedEventArgs e)
        {
            // The button handlers share one pattern: log enter, do the work, log and swallow any
            // exception, and log exit in finally so the exit line is written even after an error.
            string methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");

            try
            {
                ClearEntry();
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(null, exception);
            }

            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }

        private void confirmButton_Click(object sender, RoutedEventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");

            try
            {
                OnConfirmClick();
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(null, exception);
            }

            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }

        void OnConfirmClick()
        {
            // With no subscribers a confirm click does nothing.
            if (ConfirmClick != null)
                ConfirmClick(this, new EventArgs());
        }

        /// <summary>
        /// 確定ボタンがクリックされたときにイベントが発生します。
        /// </summary>
        public event EventHandler ConfirmClick;

        private void registerButton_Click(object sender, RoutedEventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");

            // Any running registration notice is stopped before the attempt, so a cancelled
            // registration leaves no notice showing.
            try
            {
                ((Storyboard)this.Resources["fadeInOut"]).Stop(registerNotification);
                Register();
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(null, exception);
            }

            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }

        /// <summary>
        /// 仕訳帳への登録を行います。
        /// </summary>
        public void Register()
        {
            // _onRegistering is true only for the duration of the RegisterClick call and is reset
            // in finally, so an exception from a handler cannot leave it set; that exception still
            // propagates to the caller.
            bool success = false;
            try
            {
                _onRegistering = true;
                success = OnRegisterClick();
            }
            finally
            {
                _onRegistering = false;
            }

            // A cancelled registration keeps the entry as typed and shows no notice.
            if (!success)
                return;

            // Unless notClearCheck is checked, the transaction, its list selection, description,
            // amount and tax flags are cleared while accounts, type and date remain. Either way
            // the fadeInOut notice then starts on registerNotification, and because these resets
            // come before Begin, their change notifications do not stop it.
            if (!notClearCheck.IsChecked.Value)
            {
                ViewModel.ShiwakeEntry.取引 = null;
                torihikiBinder.SelectedValue = null;
                ViewModel.ShiwakeEntry.摘要 = null;
                ViewModel.ShiwakeEntry.金額 = 0;
                ViewModel.ShiwakeEntry.軽減税率適用 = false;
                ViewModel.ShiwakeEntry.区分記載請求書 = false;
            }
            ((Storyboard)this.Resources["fadeInOut"]).Begin(registerNotification, true);
        }
        /// <summary>
        /// True only while RegisterClick handlers run; read by OnTorihikiBinderListChanged.
        /// </summary>
        private bool _onRegistering;

        /// <summary>
        /// Returns true when nobody subscribes. All handlers share one CancelEventArgs, so the
        /// Cancel value left after the last handler decides: true from any handler cancels, unless
        /// a later handler sets it back to false.
        /// </summary>
        bool OnRegisterClick()
        {
            if (RegisterClick != null)
            {
                var args = new CancelEventArgs();
                RegisterClick(this, args);
                return !args.Cancel;
            }

            return true;
        }

        /// <summary>
        /// 登録ボタンがクリックされたときにイベントを発生します。
        /// </summary>
        public event CancelEventHandler RegisterClick;

        /// <summary>
        /// Ctrl+PageUp and Ctrl+PageDown step the transaction type by one while focus is outside
        /// torihikiBinder. The key is marked handled even when the step is refused, and other
        /// modifiers held together with Ctrl do not block it.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");

            try
            {
                if (e.Key == Key.Prior || e.Key == Key.Next)
                {
                    if ((Keyboard.Modifiers & ModifierKeys.Control) > 0
                        && FocusManager.GetFocusedElement(this) != this.torihikiBinder
                        && torihikiBinder.HasFocus == false)
                    {
                        // 取引タイプ切替
                        e.Handled = true;
                        // Example: if the selector's value casts to n, PageDown tries n + 1 and
                        // PageUp tries n - 1; a number not defined in TorihikiType is ignored, so
                        // stepping stops at either end instead of wrapping.
                        int next = (int)torihikiTypeSelector.Value;
                        if (e.Key == Key.Next)
                        {
                            next++;
                        }
                        else
                        {
                            next--;
                        }
                        if (Enum.IsDefined(typeof(TorihikiType), next))
                        {
                            torihikiTypeSelector.Value = (TorihikiType)next;
                        }
                    }
                }
                base.OnPreviewKeyDown(e);
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(null, exception);
            }

            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.Debug(methodName + "() enter");

            try
            {
                // Focus given to the control itself is passed on to the transaction list, so the
                // control itself never keeps focus; focus moving inside it stays where it went.
                base.OnGotFocus(e);
                if (e.OriginalSource == this)
                {
                    torihikiBinder.Focus();
                }
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(null, exception);
            }

            finally
            {
                Logger.Instance.Debug(methodName + "() exit");
            }
        }

        /// <summary>
        /// 離れるときの処理を行います。
        /// </summary>
        public void NotifyDeactivate()
        {
            // Passes deactivation on to the list first and then to the entry form.
            this.torihikiBinder.NotifyDeactivate();
            this.entryForm.NotifyDeactivate();
        }

        /// <summary>
        /// 取引の選択状態が変更されると発生するイベントです。
        /// </summary>
        public event HighlightChagnedEventHandler TorihikiHighlighted
        {
            // Handlers are kept by the routed event system on this control rather than in a
            // delegate field.
            add { AddHandler(TorihikiHightlightedEvent, value); }
            remove { RemoveHandler(TorihikiHightlightedEvent, value); }
        }

        /// <summary>
        /// 取引タイプ選択コントロールがフォーカスを持っているときに真を返します。
        /// </summary>
        public bool HasTorihikiTypeSelectorFocus
        {
            get
            {
                // Lets the host tell whether keyboard focus is on the type selector.
                return torihikiTypeSelector.HasFocus;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, focus goes to fukidashi; once it loses focus it is hidden, and nothing in
            // this control shows it again.
            this.fukidashi.Focus();
        }

        private void fukidashi_LostFocus(object sender, RoutedEventArgs e)
        {
            // Hidden rather than Collapsed keeps its layout space, so the rest of the control does
            // not shift.
            fukidashi.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// 金額の情報を含む情報を更新します。
        /// </summary>
        /// <param name="金額"></param>
        public void Update金額(decimal 金額)
        {
            // Forwarded unchanged to the entry form.
            entryForm.Update金額(金額);
        }
    }
}
