/*
 * Backs a WPF form that edits one ShiwakeEntry, an entry with a date, an amount, a text and a
 * debit/credit account pair, and keeps the form's lists, labels, error area, tax flags and preview
 * in step with it. All account, sub-account and binder data come from the IKantanTorihikiBook
 * given to the constructor. Each list is rebuilt by a 更新 method and assigned to a property that
 * raises PropertyChanged, and the account-list setters go on to rebuild their sub-account lists.
 * ShiwakeEntry_PropertyChanged is the hub: a type change relabels the form, picking a binder row
 * copies its accounts, text and amount into the entry, and any account change drops that pick.
 * DataChanged and ReloadBinderList are public entry points that rebuild the lists while carrying
 * over what the user had chosen or typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Common;
using Obtato.CommonApp.WPF.Control.Misc;
using System.Windows;
using Obtato.Kaikei.Logger;
using System.Windows.Threading;
using System.ComponentModel;
using Obtato.Kaikei.Utility;
using Obtato.CommonApp.WPF.Control.Calendar;

namespace Obtato.Kaikei.KantanTorihiki {
    /// <summary>
    /// 簡単取引ビューの ViewModel
    /// </summary>
    public class KantanTorihikiViewModel : ViewModelBase, IKantanTorihikiViewModel {

        /// <summary>
        /// Heights for the two account lists. TorihikiShudanHeight switches between them by 取引タイプ,
        /// while AiteKanjoHeight always returns the long one.
        /// </summary>
        private const int KamokuListSizeShort = 236;
        private const int KamokuListSizeLong = 290;

        /// <summary>
        /// Binder rows built by 取引辞書リスト更新; the 取引 branch of the change handler searches them for
        /// the row whose Id equals ShiwakeEntry.取引.
        /// </summary>
        private IEnumerable<TorihikiBinderEntity> _取引辞書リスト;
        private bool _よく使う取引有効;
        /// <summary>
        /// Starts at the short height, the one every type except Furikae uses.
        /// </summary>
        private int _TorihikiShudanHeight = KamokuListSizeShort;
        private ShiwakeEntry _ShiwakeEntry;
        private Range<DateTime> _会計期間;
        private DateTime _既定の取引日;
        private DEF _DateFormat;
        private KamokuSearchStyle _検索スタイル;
        private CodeMatchingType _サーチキーマッチング方式;
        private CodeDisplayPos _サーチキー表示位置;
        private int _勘定科目サーチキーインデックス;
        private int _補助科目サーチキーインデックス;
        private string _取引手段タイトル;
        private string _相手タイトル;
        private Visibility _SwapButtonVisibility;
        private Visibility _取引手段補助科目表示;
        private Visibility _相手補助科目表示;
        private bool _UseIme;
        private bool _UseRoman;
        private IEnumerable<KamokuEntity> _取引手段分類リスト;
        private IEnumerable<KamokuEntity> _取引手段勘定科目リスト;
        private IEnumerable<KamokuEntity> _取引手段補助科目リスト;
        private IEnumerable<KamokuEntity> _相手分類リスト;
        private IEnumerable<KamokuEntity> _相手勘定科目リスト;
        private IEnumerable<KamokuEntity> _相手補助科目リスト;
        private bool _IsBinderError;
        private bool _isTorihikiShudanError;
        private bool _isTorihikiShudanHojoError;
        private bool _isAiteError;
        private bool _isAiteHojoError;
        private bool _isBekkiError;
        private string _ErrorInfoText;
        private Visibility _ErrorInfoVisibility;
        private ITaxView _TaxView;
        private bool _消費税率表示;
        private bool _消費税額表示;
        private bool _軽減税率表示;
        private bool _軽減税率入力可;
        private bool _インボイス対応表示;
        private bool _区分記載請求書入力可;
        private IJournalPreview _ShiwakePreview;
        private bool _部門表示;
        private ShiwakePreviewFormat _仕訳プレビュー書式;
        private int _金額入力桁数;
        private int _摘要文字列長;
        private string _摘要文字コード;

        // ツールチップ
        private const string MSG200 = "取引があった日付を選択します。\n経費はレシートや領収書の日付、売上や仕入は納品日などを選択します。";
        private const string MSG201 = "取引の支払いや受取の手段を選択します。";
        private const string MSG202 = "振替元（出金元）を選択します。普通預金から現金を引き出した場合は、振替元には普通預金を選択します。";
        private const string MSG203 = "選択した取引手段の補助科目を選択します。\n適切な補助科目が見つからない場合は［科目設定］画面から補助科目を追加できます。";
        private const string MSG204 = "選択した振替元の補助科目を選択します。\n適切な補助科目が見つからない場合は［科目設定］画面から補助科目を追加できます。";
        private const string MSG205 = "取引に一番当てはまるものを選択します。\n適切な科目が見つからない場合は［科目設定］画面から科目を追加できます。";
        private const string MSG206 = "振替先（入金先）を選択します。普通預金から現金を引き出した場合は、振替先には現金を選択します。";
        private const string MSG207 = "選択した相手勘定の補助科目を選択します。\n適切な補助科目が見つからない場合は［科目設定］画面から補助科目を追加できます。";
        private const string MSG208 = "選択した振替先の補助科目を選択します。\n適切な補助科目が見つからない場合は［科目設定］画面から補助科目を追加できます。";
        private const string MSG209 = "取引の内容やメモを入力します。入力すると、後で取引を探しやすくなります。\n入力しなくても構いません。";
        private const string MSG210 = "チェックして取引を登録すると、摘要や金額の入力内容もそのまま残ります。\n家賃や電話代など、定期的に発生する取引をまとめて入力するときに便利です。";

        #region コンストラクタ

        /// <summary>
        /// 簡単取引ブック
        /// </summary>
        public IKantanTorihikiBook Book { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KantanTorihikiViewModel(IKantanTorihikiBook book) {
            // Book is assigned first because the ShiwakeEntry constructor call, the change handler
            // and every list refresh read it.
            Book = book;
            ShiwakeEntry = new ShiwakeEntry(book);
            // Subscribed before the initial values are set, so any change events those assignments
            // raise already run the handler and its preview refresh.
            ShiwakeEntry.PropertyChanged += ShiwakeEntry_PropertyChanged;
            // The entry starts as Shunyu, dated today, with amount 0.
            ShiwakeEntry.取引タイプ = TorihikiType.Shunyu;
            既定の取引日 = DateTime.Today;
            ShiwakeEntry.取引日 = 既定の取引日;
            ShiwakeEntry.金額 = 0;
            DateFormat = DEF.和暦;
            ErrorInfoVisibility = Visibility.Collapsed;
            // Sub-account selectors start Hidden, keeping their layout space, and the sub-list
            // setters show them once a non-empty list arrives.
            取引手段補助科目表示 = Visibility.Hidden;
            相手補助科目表示 = Visibility.Hidden;
            UseIme = true;
            UseRoman = true;

            // Binder rows first, then the two account lists; each account-list assignment also
            // rebuilds its sub-account list through the setter.
            取引辞書リスト更新();
            取引手段リスト更新();
            相手勘定リスト更新();
        }

        /// <summary>
        /// ShiwakeEntry のプロパティ変更イベント処理
        /// </summary>
        void ShiwakeEntry_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Branches on the property name the entry reports; a name no branch handles goes
            // straight to the preview refresh at the end.
            if (e.PropertyName == "取引タイプ") {
                // 表示を切り替える
                if (ShiwakeEntry.取引タイプ == TorihikiType.Furikae) {
                    取引手段タイトル = "振替元";
                    相手タイトル = "振替先";
                    SwapButtonVisibility = Visibility.Visible;
                    TorihikiShudanHeight = KamokuListSizeLong;
                }
                else {
                    取引手段タイトル = "取引手段";
                    相手タイトル = "相手勘定";
                    SwapButtonVisibility = Visibility.Collapsed;
                    TorihikiShudanHeight = KamokuListSizeShort;
                }
                // The four side-dependent tooltip getters read 取引タイプ, so their names are raised
                // here for bindings to re-read them, together with 取引タイプ itself.
                OnPropertyChanged("取引手段勘定ツールチップ");
                OnPropertyChanged("取引手段補助ツールチップ");
                OnPropertyChanged("相手勘定ツールチップ");
                OnPropertyChanged("相手補助ツールチップ");
                OnPropertyChanged("取引タイプ");

                // 取引手段リストと相手勘定リストを更新する
                if (Book != null) {
                    取引手段リスト更新();
                    相手勘定リスト更新();
                }
            }
            else if (e.PropertyName == "取引") {
                // 辞書行が変更されたので、それに応じて取引手段勘定科目、取引手段補助科目、
                // 相手勘定科目と相手補助科目を変更する
                if (ShiwakeEntry.取引 != null) {
                    // 辞書行を検索する
                    TorihikiBinderEntity binder = 取引辞書リスト
                                            .Where(x => x.Id == ShiwakeEntry.取引)
                                            .FirstOrDefault();
                    if (binder != null) {
                        // 取引タイプを変更
                        ShiwakeEntry.取引タイプ = binder.TorihikiType;
                        // With notifications off, the account assignments below do not reach the
                        // 取引手段勘定科目 or 相手勘定科目 branches, which would set 取引 back to null and undo
                        // this pick.
                        ShiwakeEntry.DisablePropertyChangedNotification = true;

                        // 科目を変更
                        if ((binder.TorihikiType == TorihikiType.Shishutsu) ||
                            (binder.TorihikiType == TorihikiType.Furikae)) {
                            // 出金と振替の場合は普通の場合と構成が逆になる
                            ShiwakeEntry.取引手段勘定科目 = binder.CreditKanjoId;
                            // A sub-account Id of null or 0 both mean none, and either is stored
                            // as null.
                            if (binder.CreditHojoId != null && binder.CreditHojoId != 0) {
                                ShiwakeEntry.取引手段補助科目 = binder.CreditHojoId;
                            }
                            else {
                                ShiwakeEntry.取引手段補助科目 = null;
                            }

                            ShiwakeEntry.相手勘定科目 = binder.DebitKanjoId;
                            if (binder.DebitHojoId != null && binder.DebitHojoId != 0) {
                                ShiwakeEntry.相手補助科目 = binder.DebitHojoId;
                            }
                            else {
                                ShiwakeEntry.相手補助科目 = null;
                            }
                        }
                        else {
                            ShiwakeEntry.取引手段勘定科目 = binder.DebitKanjoId;
                            if (binder.DebitHojoId != null && binder.DebitHojoId != 0) {
                                ShiwakeEntry.取引手段補助科目 = binder.DebitHojoId;
                            }
                            else {
                                ShiwakeEntry.取引手段補助科目 = null;
                            }

                            ShiwakeEntry.相手勘定科目 = binder.CreditKanjoId;
                            if (binder.CreditHojoId != null && binder.CreditHojoId != 0) {
                                ShiwakeEntry.相手補助科目 = binder.CreditHojoId;
                            }
                            else {
                                ShiwakeEntry.相手補助科目 = null;
                            }
                        }

                        // 辞書行の金額と摘要を変更
                        try {
                            // SetBinder runs inside try/finally so notifications are switched back
                            // on even if it throws; otherwise later edits to the entry would go
                            // unreported.
                            Book.SetBinder(binder.Id);
                        }
                        finally {
                            ShiwakeEntry.DisablePropertyChangedNotification = false;
                        }
                        // The accounts were set quietly, so the view is told to read the entry again.
                        OnPropertyChanged("ShiwakeEntry");

                        // These run after notifications are back on, so the text and amount
                        // changes are raised normally; GetBinderAmount is read after SetBinder has
                        // told the Book which row is chosen.
                        ShiwakeEntry.摘要 = binder.Tekiyo;
                        ShiwakeEntry.金額 = Book.GetBinderAmount();
                    }
                    // Tax flags are reset on every non-null 取引 change, whether or not a matching
                    // row was found.
                    ShiwakeEntry.軽減税率適用 = false;
                    ShiwakeEntry.区分記載請求書 = false;
                }
            }
            else if (e.PropertyName == "取引手段勘定科目") {
                // 取引が選択されていたら解除する
                ShiwakeEntry.取引 = null;
                // The 相手 list the Book returns is rebuilt after the 取引手段 change, and assigning it
                // also rebuilds the 相手 sub-accounts.
                相手勘定リスト更新();

                // 取引手段補助科目リストを更新する
                取引手段補助科目リスト更新();

                ShiwakeEntry.軽減税率適用 = false;
                ShiwakeEntry.区分記載請求書 = false;
            }
            else if (e.PropertyName == "相手勘定科目") {
                // 取引が選択されていたら解除する
                ShiwakeEntry.取引 = null;
                // Mirror of the branch above: the other side's list is rebuilt from the Book, then
                // this side's sub-accounts.
                取引手段リスト更新();

                // 相手補助科目リストを更新する
                相手補助科目リスト更新();

                ShiwakeEntry.軽減税率適用 = false;
                ShiwakeEntry.区分記載請求書 = false;
            }
            else if ((e.PropertyName == "取引手段補助科目") || (e.PropertyName == "相手補助科目")) {
                // 取引が選択されていたら解除する
                ShiwakeEntry.取引 = null;

                ShiwakeEntry.軽減税率適用 = false;
                ShiwakeEntry.区分記載請求書 = false;
            }

            // プレビューを変更
            if (Book != null) {
                // While an error text is shown the preview is cleared instead of being requested
                // from the Book.
                if (ErrorInfoVisibility == Visibility.Visible) {
                    ShiwakePreview = null;
                }
                else {
                    ShiwakePreview = Book.GetPreview();
                }
                // Tax view and tax input flags are reread each time; switching either 入力可 flag off
                // also clears the matching flag on the entry inside its setter.
                TaxView = Book.GetTaxView();

                消費税額表示 = Book.ShowZeiAmount;
                消費税率表示 = Book.ShowZeiRate;
                軽減税率入力可 = Book.IsKeigenZeiritsuApplicable;
                区分記載請求書入力可 = Book.IsKubunKisaiEditable;
            }
        }

        #endregion

        #region 辞書リスト

        /// <summary>
        /// Builds one TorihikiBinderEntity per binder header that has a detail row and whose debit
        /// and credit accounts fit one of the three TorihikiType patterns.
        /// </summary>
        public void 取引辞書リスト更新() {
            // Each Enum result is copied into a List once, so the loop can search it repeatedly.
            var headers = new List<IBinderHeaderRecord>(Book.EnumBinderHeader());
            var details = new List<IShiwakeDetailRecord>(Book.EnumBinderDetail());
            var hitcounts = new List<IHitCountTable>(Book.EnumBinderHitCount());
            var kamokuList = new List<IKanjoKamokuRecord>(Book.EnumBinderKamoku());
            // A second list holding the same records, passed to the two predicates that take a
            // list argument.
            var kamokuListShishutsu = new List<IKanjoKamokuRecord>(kamokuList);

            var list = new List<TorihikiBinderEntity>();

            foreach (IBinderHeaderRecord header in headers) {
                // header.Id に対応する明細（detail）を見つける
                // 明細がみつからなかった場合は次のループに進む
                if (details.Count(x => header.Id == x.Id) == 0) {
                    continue;
                }
                IShiwakeDetailRecord detail = details.First(x => header.Id == x.Id);

                // detal から借方科目と貸方科目を逆引きする
                IKanjoKamokuRecord debitKamoku = kamokuList
                    .First(x => detail.DebitKanjoId == x.KanjoId);
                IKanjoKamokuRecord creditKanjo = kamokuList
                    .First(x => detail.CreditKanjoId == x.KanjoId);

                // 取引エントリを作る
                var entity = new TorihikiBinderEntity();
                entity.Id = header.Id;
                entity.Title = header.Title;

                // Tests run in the order Shunyu, Shishutsu, Furikae, and the first pair that
                // passes sets the type; a row that passes none is left out of the list.
                if (KantanTorihiki.IsShyunyuDebit(debitKamoku, kamokuListShishutsu) &&
                    KantanTorihiki.IsShyunyuCredit(creditKanjo)) {
                    entity.TorihikiType = TorihikiType.Shunyu;
                }
                else if (KantanTorihiki.IsShishutsuDebit(debitKamoku) &&
                         KantanTorihiki.IsShishutsuCredit(creditKanjo, kamokuListShishutsu)) {
                    entity.TorihikiType = TorihikiType.Shishutsu;
                }
                else if (KantanTorihiki.IsFurikaeKanjo(debitKamoku) &&
                         KantanTorihiki.IsFurikaeKanjo(creditKanjo)) {
                    entity.TorihikiType = TorihikiType.Furikae;
                }
                else {
                    continue;
                }
                // HitCount falls back to 0 when the Book has no IHitCountTable entry for the
                // header's Id.
                var hit = hitcounts.FirstOrDefault(x => header.Id == x.Id);
                entity.HitCount = (hit == null) ? 0 : hit.HitCount;
                entity.Tekiyo = detail.Tekiyo;
                // The amount is worked out per type by KantanTorihiki.GetTorihikiAmount from the
                // detail and both accounts, then converted to decimal.
                entity.Amount = Convert.ToDecimal(
                    KantanTorihiki.GetTorihikiAmount(entity.TorihikiType,
                                                detail,
                                                debitKamoku,
                                                creditKanjo)
                    );
                entity.CreditKanjoTitle = creditKanjo.Name;
                entity.DebitKanjoTitle = debitKamoku.Name;
                // Ids are taken from the detail, and the change handler copies them into the entry
                // when this row is picked.
                entity.CreditKanjoId = detail.CreditKanjoId;
                entity.CreditHojoId = detail.CreditHojoId;
                entity.DebitKanjoId = detail.DebitKanjoId;
                entity.DebitHojoId = detail.DebitHojoId;

                list.Add(entity);
            }

            // A new list is assigned every time, so the setter's reference check never suppresses
            // the notification.
            取引辞書リスト = list;
        }

        public IEnumerable<TorihikiBinderEntity> 取引辞書リスト {
            get { return _取引辞書リスト; }
            set {
                // Reference comparison only: a different list with equal contents still counts as
                // a change.
                if (_取引辞書リスト == value) { return; }
                _取引辞書リスト = value;
                OnPropertyChanged("取引辞書リスト");
            }
        }

        public bool よく使う取引有効 {
            get { return _よく使う取引有効; }
            set {
                if (_よく使う取引有効 == value) { return; }
                _よく使う取引有効 = value;
                OnPropertyChanged("よく使う取引有効");
            }
        }

        #endregion

        #region 入力スキーマ関連
        
        public ShiwakeEntry ShiwakeEntry {
            get { return _ShiwakeEntry; }
            set {
                if (_ShiwakeEntry == value) { return; }
                _ShiwakeEntry = value;
                OnPropertyChanged("ShiwakeEntry");
            }
        }

        public Range<DateTime> 会計期間 {
            get { return _会計期間; }
            set {
                // Compares the two endpoints, so assigning a new Range with the same From and To
                // raises nothing.
                if (_会計期間.From == value.From && _会計期間.To == value.To) { return; }
                _会計期間 = value;
                OnPropertyChanged("会計期間");
            }
        }

        /// <summary>
        /// 既定の取引日
        /// </summary>
        public DateTime 既定の取引日 {
            get { return _既定の取引日; }
            set {
                if (_既定の取引日 == value) { return; }
                _既定の取引日 = value;
                OnPropertyChanged("既定の取引日");
            }
        }

        public DEF DateFormat {
            get { return _DateFormat; }
            set {
                if (_DateFormat == value) { return; }
                _DateFormat = value;
                OnPropertyChanged("DateFormat");
            }
        }

        #endregion

        #region 環境設定関連

        /// <summary>
        /// 科目サーチキー検索方式
        /// </summary>
        public KamokuSearchStyle 検索スタイル {
            get { return _検索スタイル; }
            set {
                if (_検索スタイル == value) { return; }
                _検索スタイル = value;
                OnPropertyChanged("検索スタイル");
            }
        }

        /// <summary>
        /// 科目サーチキー・マッチング方式
        /// </summary>
        public CodeMatchingType サーチキーマッチング方式 {
            get { return _サーチキーマッチング方式; }
            set {
                if (_サーチキーマッチング方式 == value) { return; }
                _サーチキーマッチング方式 = value;
                OnPropertyChanged("サーチキーマッチング方式");
            }
        }

        /// <summary>
        /// 科目サーチキー表示位置
        /// </summary>
        public CodeDisplayPos サーチキー表示位置 {
            get { return _サーチキー表示位置; }
            set {
                if (_サーチキー表示位置 == value) { return; }
                _サーチキー表示位置 = value;
                OnPropertyChanged("サーチキー表示位置");
            }
        }

        /// <summary>
        /// 勘定科目の英文キーのカラムのインデックス
        /// </summary>
        public int 勘定科目サーチキーインデックス {
            get { return _勘定科目サーチキーインデックス; }
            set {
                if (_勘定科目サーチキーインデックス == value) { return; }
                _勘定科目サーチキーインデックス = value;
                OnPropertyChanged("勘定科目サーチキーインデックス");
            }
        }

        /// <summary>
        /// 補助科目の英文キーのカラムのインデックス
        /// </summary>
        public int 補助科目サーチキーインデックス {
            get { return _補助科目サーチキーインデックス; }
            set {
                if (_補助科目サーチキーインデックス == value) { return; }
                _補助科目サーチキーインデックス = value;
                OnPropertyChanged("補助科目サーチキーインデックス");
            }
        }

        /// <summary>
        /// 取引手段タイトル
        /// </summary>
        public string 取引手段タイトル {
            get { return _取引手段タイトル; }
            set {
                if (_取引手段タイトル == value) { return; }
                _取引手段タイトル = value;
                OnPropertyChanged("取引手段タイトル");
            }
        }

        /// <summary>
        /// 取引手段リストの高さ
        /// </summary>
        public int TorihikiShudanHeight {
            get { return _TorihikiShudanHeight; }
            set {
                // Raises PropertyChanged on every assignment, even when the height is unchanged.
                _TorihikiShudanHeight = value;
                OnPropertyChanged("TorihikiShudanHeight");
            }
        }

        /// <summary>
        /// 相手勘定タイトル
        /// </summary>
        public string 相手タイトル {
            get { return _相手タイトル; }
            set {
                if (_相手タイトル == value) { return; }
                _相手タイトル = value;
                OnPropertyChanged("相手タイトル");
            }
        }

        /// <summary>
        /// The 相手 list uses the long height whatever the type.
        /// </summary>
        public int AiteKanjoHeight {
            get { return KamokuListSizeLong; }
        }

        public Visibility SwapButtonVisibility {
            get { return _SwapButtonVisibility; }
            set {
                if (_SwapButtonVisibility == value) { return; }
                _SwapButtonVisibility = value;
                OnPropertyChanged("SwapButtonVisibility");
            }
        }

        public Visibility 取引手段補助科目表示 {
            get { return _取引手段補助科目表示; }
            set {
                if (_取引手段補助科目表示 == value) { return; }
                _取引手段補助科目表示 = value;
                OnPropertyChanged("取引手段補助科目表示");
            }
        }

        public Visibility 相手補助科目表示 {
            get { return _相手補助科目表示; }
            set {
                if (_相手補助科目表示 == value) { return; }
                _相手補助科目表示 = value;
                OnPropertyChanged("相手補助科目表示");
            }
        }

        public bool UseIme {
            get { return _UseIme; }
            set {
                if (_UseIme == value) { return; }
                _UseIme = value;
                OnPropertyChanged("UseIme");
            }
        }

        public bool UseRoman {
            get { return _UseRoman; }
            set {
                if (_UseRoman == value) { return; }
                _UseRoman = value;
                OnPropertyChanged("UseRoman");
            }
        }

        #endregion

        #region 科目選択関連

        /// <summary>
        /// 取引手段の分類リストを更新する
        /// </summary>
        public void 取引手段リスト更新() {
            // 勘定科目リストを作る
            var list = new List<KamokuEntity>();
            // Each account the Book offers for the 取引手段 side becomes a KamokuEntity through
            // KantanTorihiki.CreateKamokuEntity.
            foreach (IKanjoKamokuRecord record in Book.EnumTorihikiShudan()) {
                list.Add(KantanTorihiki.CreateKamokuEntity(record));
            }
            // A new list always passes the setter's check, so this also rebuilds the 取引手段
            // sub-account list.
            取引手段勘定科目リスト = list;

            // The dummy row shares DaiKbn 255 with the accounts that have it and is added, first
            // in the list, only when at least one account has that value.
            bool hasRelatedKamoku = list.Any(x => x.DaiKbn == 255);

            // 分類リストを作る
            List<KamokuEntity> daiKbnList = new List<KamokuEntity>();
            if (hasRelatedKamoku) { 
                // 関連科目を表すダミー行
                daiKbnList.Add(new KamokuEntity() {
                    Id = 0,
                    DaiKbn = 255,
                    IsSelectable = true,
                    Title = "[関連科目]",
                });
            }
            // 全科目行
            foreach (IKanjoKamokuRecord record in Book.EnumTorihikiShudanDaiKBN()) {
                // Group rows from the Book follow the dummy row, in the order the Book returns
                // them.
                daiKbnList.Add(KantanTorihiki.CreateKamokuEntity(record));
            }

            取引手段分類リスト = daiKbnList;
        }

        public IEnumerable<KamokuEntity> 取引手段分類リスト {
            get { return _取引手段分類リスト; }
            set {
                // No equality check here: every assignment raises PropertyChanged.
                _取引手段分類リスト = value;
                OnPropertyChanged("取引手段分類リスト");
            }
        }

        /// <summary>
        /// (勘定科目)
        /// </summary>
        public IEnumerable<KamokuEntity> 取引手段勘定科目リスト {
            get { return _取引手段勘定科目リスト; }
            set {
                if (_取引手段勘定科目リスト == value) { return; }
                _取引手段勘定科目リスト = value;
                OnPropertyChanged("取引手段勘定科目リスト");

                // Runs only when a different list instance arrives, so the sub-account list always
                // follows the account list.
                取引手段補助科目リスト更新();
            }
        }

        /// <summary>
        /// The Book call takes no account argument, so which account's sub-accounts are listed is
        /// decided inside the Book.
        /// </summary>
        private void 取引手段補助科目リスト更新() {
            // 補助科目リストを作る
            var list = new List<KamokuEntity>();
            foreach (IHojoKamokuRecord record in Book.EnumTorihikiShudanHojo()) {
                list.Add(KantanTorihiki.CreateKamokuEntity(record));
            }
            取引手段補助科目リスト = list;
        }
        
        /// <summary>
        /// (補助科目)
        /// </summary>
        public IEnumerable<KamokuEntity> 取引手段補助科目リスト {
            get { return _取引手段補助科目リスト; }
            set {
                if (_取引手段補助科目リスト == value) { return; }
                _取引手段補助科目リスト = value;
                OnPropertyChanged("取引手段補助科目リスト");
                // Null or empty: hide the selector and clear the entry's pick. Otherwise show it
                // and pick the first Id only when nothing is chosen yet; an existing pick is kept
                // as is.
                if (value == null || value.Count() == 0) { 
                    取引手段補助科目表示 = Visibility.Hidden;
                    // This assignment goes through the entry, so if the entry reports it, the
                    // handler's sub-account branch also drops any binder pick.
                    ShiwakeEntry.取引手段補助科目 = null;
                }
                else {
                    取引手段補助科目表示 = Visibility.Visible;
                    if (ShiwakeEntry.取引手段補助科目 == null) {
                        ShiwakeEntry.取引手段補助科目 = value.First().Id;
                    }
                }
            }
        }

        /// <summary>
        /// 相手勘定リストを更新する
        /// </summary>
        public void 相手勘定リスト更新() {
            // 相手勘定リストを作る
            var list = new List<KamokuEntity>();
            // Same steps as 取引手段リスト更新, using the Book's 相手 enumerations.
            foreach (IKanjoKamokuRecord record in Book.EnumAiteKanjo()) {
                list.Add(KantanTorihiki.CreateKamokuEntity(record));
            }
            相手勘定科目リスト = list;

            // As on the 取引手段 side, the [関連科目] row is added only when some account has DaiKbn 255.
            bool hasRelatedKamoku = list.Any(x => x.DaiKbn == 255);

            // 分類リストを作る
            List<KamokuEntity> daiKbnList = new List<KamokuEntity>();
            if (hasRelatedKamoku) {
                // 関連科目を表すダミー行
                daiKbnList.Add(new KamokuEntity() {
                    Id = 0,
                    DaiKbn = 255,
                    IsSelectable = true,
                    Title = "[関連科目]",
                });
            }
            // 全科目行
            foreach (IKanjoKamokuRecord record in Book.EnumAiteKanjoDaiKBN()) {
                daiKbnList.Add(KantanTorihiki.CreateKamokuEntity(record));
            }

            相手分類リスト = daiKbnList;
        }

        public IEnumerable<KamokuEntity> 相手分類リスト {
            get { return _相手分類リスト; }
            set {
                // No equality check here: every assignment raises PropertyChanged.
                _相手分類リスト = value;
                OnPropertyChanged("相手分類リスト");
            }
        }

        /// <summary>
        /// (勘定科目)
        /// </summary>
        public IEnumerable<KamokuEntity> 相手勘定科目リスト {
            get { return _相手勘定科目リスト; }
            set {
                if (_相手勘定科目リスト == value) { return; }
                _相手勘定科目リスト = value;
                OnPropertyChanged("相手勘定科目リスト");

                // Runs only when a different list instance arrives, keeping the 相手 sub-accounts in
                // step with the account list.
                相手補助科目リスト更新();
            }
        }

        /// <summary>
        /// The 相手 sub-accounts come from the Book, which decides for which account, and go through
        /// the setter below.
        /// </summary>
        private void 相手補助科目リスト更新() {
            // 相手補助科目リストを作る
            var list = new List<KamokuEntity>();
            foreach (IHojoKamokuRecord record in Book.EnumAiteHojo()) {
                list.Add(KantanTorihiki.CreateKamokuEntity(record));
            }
            相手補助科目リスト = list;
        }

        /// <summary>
        /// (補助科目)
        /// </summary>
        public IEnumerable<KamokuEntity> 相手補助科目リスト {
            get { return _相手補助科目リスト; }
            set {
                if (_相手補助科目リスト == value) { return; }
                _相手補助科目リスト = value;
                OnPropertyChanged("相手補助科目リスト");

                // Same rule as the 取引手段 side: empty hides and clears, non-empty shows and picks
                // the first Id only when none is chosen.
                if (value == null || value.Count() == 0) { 
                    相手補助科目表示 = Visibility.Hidden;
                    ShiwakeEntry.相手補助科目 = null;
                }
                else {
                    相手補助科目表示 = Visibility.Visible;
                    if (ShiwakeEntry.相手補助科目 == null) {
                        ShiwakeEntry.相手補助科目 = value.First().Id;
                    }
                }
            }
        }

        #endregion

        #region エラー

        /// <summary>
        /// No code in this class sets these error flags; their values arrive through the public
        /// setters.
        /// </summary>
        public bool IsBinderError {
            get { return _IsBinderError; }
            set {
                if (_IsBinderError == value) { return; }
                _IsBinderError = value;
                OnPropertyChanged("IsBinderError");
            }
        }

        public bool IsTorihikiShudanError {
            get { return _isTorihikiShudanError; }
            set {
                if (_isTorihikiShudanError == value) { return; }
                _isTorihikiShudanError = value;
                OnPropertyChanged("IsTorihikiShudanError");
            }
        }

        public bool IsTorihikiShudanHojoError {
            get { return _isTorihikiShudanHojoError; }
            set {
                if (_isTorihikiShudanHojoError == value) { return; }
                _isTorihikiShudanHojoError = value;
                OnPropertyChanged("IsTorihikiShudanHojoError");
            }
        }

        public bool IsAiteError {
            get { return _isAiteError; }
            set {
                if (_isAiteError == value) { return; }
                _isAiteError = value;
                OnPropertyChanged("IsAiteError");
            }
        }

        public bool IsAiteHojoError {
            get { return _isAiteHojoError; }
            set {
                if (_isAiteHojoError == value) { return; }
                _isAiteHojoError = value;
                OnPropertyChanged("IsAiteHojoError");
            }
        }

        public bool IsBekkiError {
            get { return _isBekkiError; }
            set {
                if (_isBekkiError == value) { return; }
                _isBekkiError = value;
                OnPropertyChanged("IsBekkiError");
            }
        }

        /// <summary>
        /// エラー情報テキスト
        /// </summary>
        public string ErrorInfoText {
            get { return _ErrorInfoText; }
            set {
                if (_ErrorInfoText == value) { return; }
                _ErrorInfoText = value;
                OnPropertyChanged("ErrorInfoText");

                // Null or empty text collapses the error area; any other text shows it, which
                // makes the change handler clear the preview on its next run.
                if (String.IsNullOrEmpty(value)) {
                    ErrorInfoVisibility = Visibility.Collapsed;
                }
                else {
                    ErrorInfoVisibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// エラー情報テキストの表示状態
        /// </summary>
        public Visibility ErrorInfoVisibility {
            get { return _ErrorInfoVisibility; }
            set {
                if (_ErrorInfoVisibility == value) { return; }
                _ErrorInfoVisibility = value;
                OnPropertyChanged("ErrorInfoVisibility");
            }
        }

        #endregion

        #region 消費税

        public ITaxView TaxView {
            get { return _TaxView; }
            set {
                if (_TaxView == value) { return; }
                _TaxView = value;
                OnPropertyChanged("TaxView");
            }
        }

        public bool 消費税率表示 {
            get { return _消費税率表示; }
            set {
                if (_消費税率表示 == value) { return; }
                _消費税率表示 = value;
                OnPropertyChanged("消費税率表示");
            }
        }

        public bool 消費税額表示 {
            get { return _消費税額表示; }
            set {
                if (_消費税額表示 == value) { return; }
                _消費税額表示 = value;
                OnPropertyChanged("消費税額表示");
            }
        }

        public bool 軽減税率表示 {
            get { return _軽減税率表示; }
            set {
                if (_軽減税率表示 == value) { return; }
                _軽減税率表示 = value;
                OnPropertyChanged("軽減税率表示");
            }
        }

        public bool 軽減税率入力可 {
            get { return _軽減税率入力可; }
            set {
                if (_軽減税率入力可 == value) { return; }
                // Switching input off first clears the entry's flag, so a value the user can no
                // longer edit does not stay set; switching it on leaves the flag alone.
                if (value == false) {
                    ShiwakeEntry.軽減税率適用 = false;
                }
                _軽減税率入力可 = value;
                OnPropertyChanged("軽減税率入力可");
            }
        }

        public bool インボイス対応表示 {
            get { return _インボイス対応表示; }
            set {
                if (_インボイス対応表示 == value) { return; }
                _インボイス対応表示 = value;
                OnPropertyChanged("インボイス対応表示");
            }
        }

        public bool 区分記載請求書入力可 {
            get { return _区分記載請求書入力可; }
            set {
                if (_区分記載請求書入力可 == value) { return; }
                // Same rule as 軽減税率入力可: switching off clears the entry's flag, switching on leaves
                // it.
                if (value == false) {
                    ShiwakeEntry.区分記載請求書 = false;
                }
                _区分記載請求書入力可 = value;
                OnPropertyChanged("区分記載請求書入力可");
            }
        }

        #endregion

        #region 仕訳プレビュー

        /// <summary>
        /// プレビュー仕訳
        /// </summary>
        public IJournalPreview ShiwakePreview {
            get { return _ShiwakePreview; }
            set {
                if (_ShiwakePreview == value) { return; }
                _ShiwakePreview = value;
                OnPropertyChanged("ShiwakePreview");
            }
        }

        public bool 部門表示 {
            get { return _部門表示; }
            set {
                if (_部門表示 == value) { return; }
                _部門表示 = value;
                OnPropertyChanged("部門表示");
            }
        }

        /// <summary>
        /// 仕訳プレビュー、取引詳細の書式
        /// </summary>
        public ShiwakePreviewFormat 仕訳プレビュー書式 {
            get { return _仕訳プレビュー書式; }
            set {
                if (_仕訳プレビュー書式 == value) { return; }
                _仕訳プレビュー書式 = value;
                OnPropertyChanged("仕訳プレビュー書式");
            }
        }

        #endregion

        /// <summary>
        /// 金額入力桁数
        /// </summary>
        public int 金額入力桁数 {
            get { return _金額入力桁数; }
            set {
                if (_金額入力桁数 == value) { return; }
                _金額入力桁数 = value;
                OnPropertyChanged("金額入力桁数");
            }
        }

        /// <summary>
        /// 摘要文字列長
        /// </summary>
        public int 摘要文字列長 {
            get { return _摘要文字列長; }
            set {
                if (_摘要文字列長 == value) { return; }
                _摘要文字列長 = value;
                OnPropertyChanged("摘要文字列長");
            }
        }

        /// <summary>
        /// 摘要文字コード
        /// </summary>
        public string 摘要文字コード {
            get { return _摘要文字コード; }
            set {
                if (_摘要文字コード == value) { return; }
                _摘要文字コード = value;
                OnPropertyChanged("摘要文字コード");
            }
        }

        #region ツールチップ

        public string 取引日ツールチップ {
            get { return MSG200; }
        }

        public string 取引手段勘定ツールチップ {
            get {
                // Furikae selects the 振替元 wording; every other type gets the generic one, e.g.
                // Shunyu returns MSG201.
                if (ShiwakeEntry.取引タイプ == TorihikiType.Furikae) {
                    return MSG202;
                }
                return MSG201;
            }
        }

        public string 取引手段補助ツールチップ {
            get {
                // Same split by type as the account tooltip above, for the sub-account selector.
                if (ShiwakeEntry.取引タイプ == TorihikiType.Furikae) {
                    return MSG204;
                }
                return MSG203;
            }
        }

        public string 相手勘定ツールチップ {
            get {
                // Furikae selects the 振替先 wording; other types get the 相手勘定 wording.
                if (ShiwakeEntry.取引タイプ == TorihikiType.Furikae) {
                    return MSG206;
                }
                return MSG205;
            }
        }

        public string 相手補助ツールチップ {
            get {
                // Same split by type, for the 相手 sub-account selector.
                if (ShiwakeEntry.取引タイプ == TorihikiType.Furikae) {
                    return MSG208;
                }
                return MSG207;
            }
        }

        public string 摘要ツールチップ {
            get { return MSG209; }
        }

        public string 続けて登録ツールチップ {
            get { return MSG210; }
        }

        #endregion


        /// <summary>
        /// データが変更されたことを通知する
        /// </summary>
        public void DataChanged() {
            // The binder pick and both tax flags are saved first, because the rebuild and the
            // handler call below can overwrite them.
            int? dataToriihki = ShiwakeEntry.取引;
            bool dataKeigenZeiritsuTekiyo = ShiwakeEntry.軽減税率適用;
            bool dataKubunKisai = ShiwakeEntry.区分記載請求書;

            // Every list is rebuilt from the Book's current data.
            取引辞書リスト更新();
            取引手段リスト更新();
            取引手段補助科目リスト更新();
            相手勘定リスト更新();
            相手補助科目リスト更新();

            // ShiwakeEntry の取引手段勘定科目、相手勘定科目を IKantanTorihikiBook に戻す
            if (Book != null) {
                // The entry's current picks are pushed back into the Book, with 0 standing for no
                // selection.
                Book.SetKanjo(ShiwakeEntry.取引手段勘定科目 ?? 0);
                Book.SetHojo(ShiwakeEntry.取引手段補助科目 ?? 0);
                Book.SetAiteKanjo(ShiwakeEntry.相手勘定科目 ?? 0);
                Book.SetAiteHojo(ShiwakeEntry.相手補助科目 ?? 0);

                // Only true flags are sent; a false flag makes no Set call.
                if (ShiwakeEntry.軽減税率適用) {
                    Book.SetKeigenZeiritsu(true);
                }
                if (ShiwakeEntry.区分記載請求書) {
                    Book.SetKubunKisai(true);
                }
            }

            // 取引が変更されたので仕訳プレビューが更新される
            ShiwakeEntry_PropertyChanged(null, new PropertyChangedEventArgs("取引"));

            // 取引を保存
            ShiwakeEntry.取引 = null;
            ShiwakeEntry.取引 = dataToriihki;
            // Tax flags are restored only where input is still allowed, because the handler reset
            // them to false.
            if (軽減税率入力可) {
                ShiwakeEntry.軽減税率適用 = dataKeigenZeiritsuTekiyo;
            }
            if (区分記載請求書入力可) {
                ShiwakeEntry.区分記載請求書 = dataKubunKisai;
            }
        }

        /// <summary>
        /// Rebuilds only the binder list. With doNotClear the amount and text held before the
        /// rebuild are written back afterward; without it they are left as the rebuild's events
        /// left them.
        /// </summary>
        public void ReloadBinderList(bool doNotClear) {
            decimal kingaku = ShiwakeEntry.金額;
            String tekiyo = ShiwakeEntry.摘要;
            取引辞書リスト更新();
            if (doNotClear) {
                ShiwakeEntry.金額 = kingaku;
                ShiwakeEntry.摘要 = tekiyo;
            }
        }

    }
}
