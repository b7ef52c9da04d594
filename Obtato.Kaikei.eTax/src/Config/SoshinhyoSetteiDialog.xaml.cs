/*
 * Lets the user edit the settings of a submission slip before it is sent, in a dialog owned by a
 * host window given by its native handle. The constructor picks the IME flags, sets the Win32
 * owner, and binds a SoshinhyoSetteiViewModel. That view model sorts the slip's document list by
 * 書類種別 into three title lists and a list of AttachmentItemView objects. It also wraps the
 * other-documents list in MiscItemView objects and copies the remarks. Edits stay in these view
 * objects until OnOK calls ApplyChanges, which commits each attachment and misc item and then the
 * remarks. Closing any other way writes nothing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Obtato.Kaikei.Common.Utility;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;

namespace Obtato.Kaikei.eTax.Config
{
    /// <summary>
    /// SoshinhyoSetteiDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SoshinhyoSetteiDialog : Window
    {
        #region Win32 Constants

        /// <summary>
        /// Win32 window-style index and bits used with GetWindowLong and SetWindowLong to remove
        /// the caption buttons.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_SYSMENU = 0x00080000;

        #endregion

        /// <summary>
        /// Native handle of the host window, kept so the help viewer can be opened over it.
        /// </summary>
        private IntPtr _hParent = IntPtr.Zero;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="hParent"></param>
        /// <param name="data"></param>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        public SoshinhyoSetteiDialog(IntPtr hParent, 送信票設定 data)
        {
            InitializeComponent();

            this._hParent = hParent;

            // 自身のアイコンを指定する。
            var iconDecoder = new IconBitmapDecoder(
                new Uri("pack://application:,,,/Obtato.Kaikei.eTax;component/Image/Shotoku.ico", UriKind.RelativeOrAbsolute),
                BitmapCreateOptions.None,
                BitmapCacheOption.Default);
            // An .ico may hold several images, and the first decoded frame is used as the window
            // icon.
            this.Icon = iconDecoder.Frames[0];

            // IME が設定されているかどうか
            var version = EtaxChohyo.KaikeiVersionMgr.Major;
            // Filled by GetImeSettings through ref, and each is read as a flag where any nonzero
            // value means on.
            var tempIme = 0;
            var tempRoman = 0;

            // Returns whether settings were read for the given major version, and the ref values
            // are only used when it returns true.
            var settings = 申告設定_Model.GetImeSettings(version, ref tempIme, ref tempRoman);

            if (settings == true)
            {
                var useIme = tempIme != 0;
                var useRoman = tempRoman != 0;

                this.Resources.Add("UseIme", useRoman);
                this.Resources.Add("UseRoman", useIme);
            }
            else
            {
                // When the settings could not be read, both resources are added as false, so the
                // XAML can still resolve both keys.
                this.Resources.Add("UseIme", false);
                this.Resources.Add("UseRoman", false);
            }

            // オーナーを設定する。
            var myhelper = new WindowInteropHelper(this);
            // Makes the host window the Win32 owner, so the dialog stays above it and is minimised
            // with it.
            myhelper.Owner = hParent;

            // 画面の高さチェック
            if (this.Height > SystemParameters.PrimaryScreenHeight)
            {
                // Clears the explicit height when the designed height exceeds the primary screen,
                // so the window is no longer fixed taller than the display.
                this.Height = Double.NaN;
            }

            // The style change needs a native handle, which exists only once the source is
            // initialized, so the buttons are hidden and the window activated there.
            SourceInitialized +=
                (sender, e) =>
                    {
                        this.HideMinimizeAndMaximizeButtons();
                        this.Activate();
                    };

            // ViewModel を指定する。
            this.DataContext = new SoshinhyoSetteiViewModel(data);

            // グループ単位でスクロールさせるための設定
            this.AddKeyboardFocusHandler();
        }

        /// <summary>
        /// OK ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOK(object sender, RoutedEventArgs e)
        {
            // The view model is the one set in the constructor, and ApplyChanges must run before
            // DialogResult is set so the data is written before the dialog returns.
            var viewModel = this.DataContext as SoshinhyoSetteiViewModel;
            viewModel.ApplyChanges();

            // Setting DialogResult closes a dialog shown with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHelp(object sender, RoutedEventArgs e)
        {
            // The adapter is disposed when the help call returns, and the help topic is opened
            // with the host window as its parent.
            using (var helper = new HelpAdapter() as IHelpAdapter)
            {
                helper.ShowHelpById(_hParent, 6000100);
            }
        }

        #region Private Methods
        /// <summary>
        /// WINDOWSの最小化ボタン、最大化ボタンを非表示
        /// </summary>
        private void HideMinimizeAndMaximizeButtons()
        {
            var helper = new WindowInteropHelper(this);
            var hwnd = helper.Handle;

            // Reads the current style so that only the two button bits are cleared and every other
            // style bit is kept.
            var currentStyle = User32.GetWindowLong(hwnd, GWL_STYLE);

            // Disable minimize and maximize buttons
            User32.SetWindowLong(hwnd, GWL_STYLE, currentStyle & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }

        #region Keyboard Focus Handler

        /// <summary>
        /// キーボードフォーカス相当操作の追加ハンドラ
        /// </summary>
        private void AddKeyboardFocusHandler()
        {
            // A handler on the window receives GotKeyboardFocus from every descendant element,
            // because the event routes up through the tree.
            this.AddHandler(
                Keyboard.GotKeyboardFocusEvent,
                new RoutedEventHandler(
                    (s, e) =>
                        {
                            var element = e.OriginalSource as FrameworkElement;

                            // ToggleButton の上でマウスボタンが押されている場合
                            // -> なにもしない
                            if ((element is ToggleButton
                                &&
                                Mouse.LeftButton == MouseButtonState.Pressed
                                ||
                                Mouse.RightButton == MouseButtonState.Pressed
                                ||
                                Mouse.MiddleButton == MouseButtonState.Pressed))
                            {
                                // Returns without expanding when a ToggleButton gets focus while
                                // the left button is down, or when the right or middle button is
                                // down on any element.
                                return;
                            }

                            // 要素先祖から Expander エレメントを取り出して開く
                            var expander = VisualUtility.FindVisualAnscestor<Expander>(element);

                            // Expands the nearest enclosing Expander, so that tabbing into a
                            // collapsed group opens it and shows the focused control. Elements
                            // outside any Expander are left alone.
                            if (expander != null)
                            {
                                expander.IsExpanded = true;
                            }
                        }));

        }

        #endregion

        #endregion

        #region Event Handlers

        /// <summary>
        /// Hyperlink_Click
        /// </summary>
        /// <see cref="https://msdn.microsoft.com/ja-jp/library/system.windows.documents.hyperlink.aspx"/>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // The link target is taken from NavigateUri as originally written and handed to the
            // shell to open.
            var currentUri = (sender as Hyperlink).NavigateUri.OriginalString;

            try
            {
                // Any failure to start the target is caught and ignored, so the dialog stays open.
                Process.Start(new ProcessStartInfo(currentUri));
            }
            catch
            {
                // NOP
            }
        }

        /// <summary>
        /// OnJumpToMiscItems
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnJumpToMiscItems(object sender, RoutedEventArgs e)
        {
            // The section is both focused and expanded, which brings it into view even when it was
            // collapsed.
            this._miscItemsSection.Focus();
            this._miscItemsSection.IsExpanded = true;
        }

        #endregion

        /// <summary>
        /// Does the same as the SourceInitialized lambda registered in the constructor.
        /// </summary>
        private void OnWindowSourceInitialized(object sender, EventArgs e)
        {
            HideMinimizeAndMaximizeButtons();
            this.Activate();
        }
    }

    /// <summary>
    /// View 用モデル
    /// </summary>
    public class SoshinhyoSetteiViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The slip data this view model reads in its constructor and writes back into in
        /// ApplyChanges.
        /// </summary>
        protected 送信票設定 _data;

        /// <summary>
        /// Starts empty and is replaced by the slip's 特記事項 in the constructor.
        /// </summary>
        private string _remarks = string.Empty;

        /// <summary>
        /// 送信票設定
        /// </summary>
        public 送信票設定 Data
        {
            get
            {
                return _data;
            }
        }

        // 添付書類の表示内容マップ
        // ※一つの (SoshinhyoId, TypedTeishutsu) -> (Title, Description) なので
        // Dictionary にするまでもないと思うが
        internal static Dictionary<SoshinhyoId, DocumentItemView> _titleMap =
            new Dictionary<SoshinhyoId, DocumentItemView>()
            {
                { SoshinhyoId.所得税確定申告書_第一表_第二表, new DocumentItemView("所得税確定申告書　第一表・第二表")},
                { SoshinhyoId.所得税確定申告書_第三表, new DocumentItemView("所得税確定申告書　第三表")},
                { SoshinhyoId.所得税確定申告書_第四表, new DocumentItemView("所得税確定申告書　第四表")},
                { SoshinhyoId.青色申告決算書_一般用, new DocumentItemView("青色申告決算書（一般用）")},
                { SoshinhyoId.青色申告決算書_農業所得用, new DocumentItemView("青色申告決算書（農業所得用）")},
                { SoshinhyoId.青色申告決算書_不動産所得用, new DocumentItemView("青色申告決算書（不動産所得用）")},
                { SoshinhyoId.収支内訳書_一般用, new DocumentItemView("収支内訳書（一般用）")},
                { SoshinhyoId.収支内訳書_不動産所得用, new DocumentItemView("収支内訳書（不動産所得用）")},
                { SoshinhyoId.所得の内訳書, new DocumentItemView("所得の内訳書")},
                { SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書, new DocumentItemView("株式等に係る譲渡所得等の金額の計算明細書")},
                { SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用, new DocumentItemView("確定申告書付表（上場株式等に係る譲渡損失の損益通算及び繰越控除用）")},
                { SoshinhyoId.先物取引に係る雑所得等の金額の計算明細書, new DocumentItemView("先物取引に係る雑所得等の金額の計算明細書")},
                { SoshinhyoId.確定申告書付表_先物取引に係る繰越損失用, new DocumentItemView("確定申告書付表（先物取引に係る繰越損失用）")},
                { SoshinhyoId.譲渡所得の内訳書, new DocumentItemView("譲渡所得の内訳書（確定申告付表兼計算明細書）【土地・建物用】")},
                { SoshinhyoId.医療費控除の明細書, new DocumentItemView("医療費控除の明細書")},
                { SoshinhyoId.セルフメディケーション税制の明細書, new DocumentItemView("セルフメディケーション税制の明細書")},
                { SoshinhyoId.医療費通知, new DocumentItemView("医療費通知")},
                { SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用, new DocumentItemView("確定申告書付表・譲渡所得の内訳書（総合譲渡用）")},
                { SoshinhyoId.居住用財産の譲渡損失等に関する明細書等, new DocumentItemView("居住用財産の譲渡損失等に関する明細書等")},
                { SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書, new DocumentItemView("不動産登記簿謄本（抄本）・登記事項証明書")},
                { SoshinhyoId.特例適用のための証明書等_譲渡所得関係書類, new DocumentItemView("特例適用のための証明書等（譲渡所得関係書類）")},
                { SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等, new DocumentItemView("医療費控除を受けるために必要な医師等が発行した証明書等")},
                { SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類, new DocumentItemView("セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類")},
                { SoshinhyoId.社会保険料の支払額を証する書類, new DocumentItemView("社会保険料の支払額を証する書類")},
                { SoshinhyoId.小規模企業共済等掛金の支払額を証する書類, new DocumentItemView("小規模企業共済等掛金の支払額を証する書類")},
                { SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等, new DocumentItemView("（特定増改築等）住宅借入金等特別控除に関する書類等")},
                { SoshinhyoId.生命保険料の支払額を証する書類, new DocumentItemView("生命保険料の支払額を証する書類", "（旧生命保険料に係るもので1契約9千円以下の証明書は提出不要です。）")},
                { SoshinhyoId.地震保険料等の支払額を証する書類, new DocumentItemView("地震保険料等の支払額を証する書類")},
                { SoshinhyoId.寄附金控除に関する書類, new DocumentItemView("寄附金の受領証等、寄附金控除に関する書類")},
                { SoshinhyoId.政党等寄附金等特別控除に関する書類, new DocumentItemView("寄附金の受理証等、政党等寄附金等特別控除に関する書類")},
                { SoshinhyoId.収支内訳書_業務に係る雑所得用, new DocumentItemView("収支内訳書（業務に係る雑所得用）")},
            };

        /// <summary>
        /// ctor
        /// </summary>
        /// <see cref="https://msdn.microsoft.com/ja-jp/library/system.collections.objectmodel.observablecollection(v=vs.110).aspx"/>
        /// <param name="data"></param>
        public SoshinhyoSetteiViewModel(送信票設定 data)
        {
            this.IncludedDox = new System.Collections.ObjectModel.ObservableCollection<DocumentItemView>();
            this.DoxToKeep   = new System.Collections.ObjectModel.ObservableCollection<DocumentItemView>();
            this.ExcludedDox = new System.Collections.ObjectModel.ObservableCollection<DocumentItemView>();

            this.Attachments =  new System.Collections.ObjectModel.ObservableCollection<AttachmentItemView>();
            this.MiscellaneousItems = new System.Collections.ObjectModel.ObservableCollection<MiscItemView>();

            // Each foreach below filters the same 提出書類リスト by one 書類種別, so each document goes to
            // the list matching its kind.
            _data = data;

            // 添付書類リスト
            foreach (var doc in data.提出書類リスト.Where(x => x.書類種別 == 送信票書類種別.添付ありの書類))
            {
                // The static _titleMap is indexed directly, so a document ID missing from the map
                // throws KeyNotFoundException and the dialog fails to build. The same
                // DocumentItemView instance is shared by every list that shows that ID.
                this.IncludedDox.Add(_titleMap[doc.Typed書類ID]);
            }

            // 添付書類リスト
            foreach (var doc in data.提出書類リスト.Where(x => x.書類種別 == 送信票書類種別.書類作成の要不要に応じて添付))
            {
                this.DoxToKeep.Add(_titleMap[doc.Typed書類ID]);
            }

            // 添付書類リスト
            foreach (var doc in data.提出書類リスト.Where(x => x.書類種別 == 送信票書類種別.添付なしの書類))
            {
                this.ExcludedDox.Add(_titleMap[doc.Typed書類ID]);
            }

            // 添付資料
            foreach (var doc in data.提出書類リスト.Where(x => x.書類種別 == 送信票書類種別.紙面で提出した添付書類))
            {
                // Paper-submitted attachments are wrapped with their raw entries, so their Submit
                // flags can be written back later.
                this.Attachments.Add(new AttachmentItemView(doc));
            }

            // その他の書類
            foreach (var item in data.その他の書類リスト)
            {
                this.MiscellaneousItems.Add(new MiscItemView(item));
            }

            // Assigning through the property raises PropertyChanged for Remarks when the value
            // differs from the empty initial value.
            Remarks = data.特記事項;
        }

        #region Properties

        /// <summary>
        /// 書類リスト (個数固定なので、リストにバインドしていないが、ここに含める)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DocumentItemView> IncludedDox { get; protected set; }

        /// <summary>
        /// 書類リスト (個数固定なので、リストにバインドしていないが、ここに含める)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DocumentItemView> DoxToKeep { get; protected set; }

        /// <summary>
        /// 書類リスト (個数固定なので、リストにバインドしていないが、ここに含める)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DocumentItemView> ExcludedDox { get; protected set; }

        /// <summary>
        /// 紙面で提出する添付書類の書類リスト
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<AttachmentItemView> Attachments { get; protected set; }

        /// <summary>
        /// その他の書類の書類リスト
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MiscItemView> MiscellaneousItems { get; protected set; }

        /// <summary>
        /// 特記事項
        /// </summary>
        public string Remarks
        {
            get
            {
                return _remarks;
            }
            set
            {
                // A null value is compared as an empty string, so setting null when the remarks
                // are already empty raises no notification.
                if (_remarks == (value ?? string.Empty)) return;

                _remarks = value;
                OnPropertyChanged("Remarks");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// プロパティ変更通知イベントを飛ばす
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Copies the handler to a local first, so a listener removed after the null check
            // cannot cause a call on null.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                var evt = new PropertyChangedEventArgs(propertyName);
                handler(this, evt);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 内容を送信票設定データに反映する。
        /// </summary>
        public void ApplyChanges()
        {
            // Only the attachments, the misc items and the remarks are written back. The three
            // title lists are read-only views.
            foreach (var attachment in Attachments)
            {
                attachment.Commit();
            }

            foreach (var miscItem in this.MiscellaneousItems)
            {
                miscItem.Commit();
            }

            _data.特記事項 = this.Remarks;
        }

        #endregion
    }

    /// <summary>
    /// 添付資料アイテムの View モデル
    /// </summary>
    public class AttachmentItemView : INotifyPropertyChanged
    {
        #region Constructor
        
        /// <summary>
        /// ctor
        /// </summary>
        public AttachmentItemView(送信票_提出書類 raw)
        {
            _raw = raw;

            this.Title = SoshinhyoSetteiViewModel._titleMap[raw.Typed書類ID].Title;
            this.Description = SoshinhyoSetteiViewModel._titleMap[raw.Typed書類ID].Description;
            // Any 提出区分 other than 未提出 shows as checked. For example, 提出されているので添付不要 gives Submit
            // true.
            this.Submit = raw.Typed提出区分 != SoshinhyoTeishutsuKBN.未提出;
        }

        #endregion Constructor

        #region Properties
        public string Title { get; set; }

        public string Description { get; set; }

        private bool _submit = false;
        public bool Submit
        {
            get
            {
                return _submit;
            }
            set
            {
                // Setting the same value again raises no PropertyChanged.
                if (_submit == value) return;

                _submit = value;
                OnPropertyChanged("Submit");
            }
        }

        #endregion
        #region Private

        /// <summary>
        /// 添付書類リストへの参照
        /// </summary>
        private 送信票_提出書類 _raw;

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// プロパティ変更通知イベントを飛ばす
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                var evt = new PropertyChangedEventArgs(propertyName);
                handler(this, evt);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 設定内容を送信票データへ反映する
        /// </summary>
        public void Commit()
        {
            // The check box maps onto exactly two values. Checked writes 提出されているので添付不要 and
            // unchecked writes 未提出, so any other value that was checked on load comes back as
            // 提出されているので添付不要.
            if (this.Submit)
            {
                _raw.Typed提出区分 = SoshinhyoTeishutsuKBN.提出されているので添付不要;
            }
            else
            {
                _raw.Typed提出区分 = SoshinhyoTeishutsuKBN.未提出;
            }
        }

        #endregion

    }
}
