/*
 * Runs the shared logic for building settlement statement (決算書) forms for the income tax return.
 * It holds the adapters and output managers used by the form logic, and it copies values between
 * the common and form output managers. It also has static converters for rent-type enums,
 * difference calculations and numeric text normalisation, and it pages fixed-asset and real-estate
 * rows into fixed-size slots. The constructor sets only `container` and `jigyoshoAdapter`. The
 * other manager and adapter fields must be assigned before any member that uses them runs, because
 * most of those members use them without checking for null. Dispose releases every one of those
 * fields.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using System.Globalization;
using Obtato.Kaikei.Shotoku.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoRec;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;

    public abstract partial class KessanshoLogicBase : DisposableBase, IKessanshoLogic
    {
        #region Member

        /// <summary>
        /// Kept for resolving further services. Dispose never disposes it, so its lifetime stays
        /// with the caller.
        /// </summary>
        protected IInstanceContainer container;
        /// <summary>
        /// Built in the constructor. It supplies ShinkokuKind, EOP and the version numbers used by
        /// SetKojoAmount, 年分 and IsBeforeKaikei30_2.
        /// </summary>
        protected IJigyoshoSetteiAdapterWrapper jigyoshoAdapter;
        protected IPsGenkaShokyakuListAdapter genkaShokyakuAdapter;
        /// <summary>
        /// Read through GetKBN and GetDouble. Its cache is reloaded only when isMain is true.
        /// </summary>
        protected IPsKessanShoCommonOutputManager commonOutputMgr;
        /// <summary>
        /// The main target for Set* calls, Update, SumUp and ReloadCache. Almost every shared
        /// method needs it to be non-null.
        /// </summary>
        protected IPsKessanShoOutputManager outputMgr;
        /// <summary>
        /// This field may be null. SetCurrentFudosanAmount then does nothing instead of copying its
        /// amount.
        /// </summary>
        protected IPsKessanShoOutputManager outputMgrSub;
        protected IFudosanShotokuAdapter fudosanAdapter;
        /// <summary>
        /// Decides whether ReloadSeparatelyCache also refreshes the common manager's cache.
        /// </summary>
        protected bool isMain;

        /// <summary>
        /// Null until Setup_固定資産マッピング runs. While it is null, 固定資産マッピング returns without mapping
        /// anything.
        /// </summary>
        protected PsGenkaShokyakuRecord[] _固定資産;
        /// <summary>
        /// Number of rows on one fixed-asset page. It must be positive once records exist, because
        /// the page count divides by it.
        /// </summary>
        protected int _固定資産のページ毎の件数;
        /// <summary>
        /// Set to at least 1 by Setup_固定資産マッピング, even when there are no records.
        /// </summary>
        protected int _固定資産ページ数;

        #endregion

        #region Abstract

        public abstract 所得税申告書 SumUpInternalKaikei(所得税申告書 data);

        public abstract 所得税申告書 LoadChohyoHeadder(所得税申告書 data);

        public abstract 所得税申告書 LoadPage1(所得税申告書 data, int page);

        public abstract 所得税申告書 LoadPage2(所得税申告書 data, int page, bool isETax);

        /// <summary>
        /// SaveChohyoData calls this first and then persists through outputMgr.Update, so this
        /// method should only push values into the manager.
        /// </summary>
        public abstract void UpdateChohyoData(所得税申告書 data);

        #endregion

        #region Constructor
        /// <summary>
        /// KessanshoLogicBaseクラスのコンストラクタです。
        /// </summary>
        public KessanshoLogicBase(IInstanceContainer container)
            : base(container)
        {
            // The same container is also passed to the base constructor.
            this.container = container;
            jigyoshoAdapter = new JigyoshoSetteiAdapterWrapper(
                                container.Resolve<IJigyoshoSetteiAdapter>(),
                                container.Resolve<IDataCtrlAdapter>());
            // The version pair is copied onto the wrapper so that IsBeforeKaikei30_2 can compare
            // against it later.
            jigyoshoAdapter.KaikeiMajorVersion = KaikeiVersionMgr.Major;
            jigyoshoAdapter.KaikeiMinorVersion = KaikeiVersionMgr.Minor;

            // Starts with no fixed-asset data. SetupKoteiShisanMapping must run before rows can be
            // mapped.
            this.Init_固定資産マッピング();
        }
        #endregion

        #region 共通アルゴリズム

        /// <summary>
        /// The public form only checks disposal. An override can call the protected overload with
        /// its own field id.
        /// </summary>
        public virtual void SetTokubetsuKanjoFlg()
        {
            ThrowIfDisposed();
        }

        protected void SetTokubetsuKanjoFlg(int id)
        {
            int taxClass = commonOutputMgr.GetKBN(PsDataIdDef.Common_TokubetsuKojyoFlg);
            // The flag is true only when the common value is 1 or 3. For example, 2 or 0 gives
            // false.
            bool defaultChooseFlag = 1 == taxClass || 3 == taxClass;
            outputMgr.SetBoolean(id, defaultChooseFlag);
        }

        public virtual Decimal? GetAoiroTokubetuKojoMaeAmount()
        {
            ThrowIfDisposed();
            // The explicit cast from the manager's value to Decimal throws OverflowException for
            // NaN, infinity or out-of-range values. The result is never null despite the nullable
            // return type.
            return (Decimal)outputMgr.GetKojoMaeAmount();
        }

        public virtual void SetCurrentFudosanAmount()
        {
            ThrowIfDisposed();
        }

        protected void SetCurrentFudosanAmount(int id)
        {
            // Without a secondary manager, nothing is written and the field keeps its previous
            // value.
            if (outputMgrSub == null)
                return;
            // Copies the secondary manager's pre-deduction amount into the main manager under the
            // caller's id.
            double amount = outputMgrSub.GetKojoMaeAmount();
            outputMgr.SetDouble(id, amount);
        }

        public virtual void SetKojoAmount()
        {
            // The row id depends on ShinkokuKind: 103 for ippan and 106 for any other kind. Unlike
            // its neighbours, this method does not call ThrowIfDisposed.
            int id = (jigyoshoAdapter.ShinkokuKind == ShinkokuKind.ippan) ? 103 : 106;

            // Columns 0 and 1 of the same row become the two arguments of SetKojoAmount, in that
            // order.
            double? it = commonOutputMgr.GetDouble(id, 0);
            double? hashibutsu = commonOutputMgr.GetDouble(id, 1);

            outputMgr.SetKojoAmount(it, hashibutsu);
        }

        /// <summary>
        /// The default passes the data through unchanged, for forms without a third page.
        /// </summary>
        public virtual 所得税申告書 LoadPage3(所得税申告書 data, int page, bool isETax)
        {
            return data;
        }

        public virtual 所得税申告書 LoadPage4(所得税申告書 data)
        {
            return data;
        }

        public virtual void SaveChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();
            // The order matters: the form fields are pushed into outputMgr before Update persists
            // them. Reversing the two calls would save stale values.
            UpdateChohyoData(data);
            outputMgr.Update();
        }

        #endregion

        public virtual void ReloadSeparatelyCache()
        {
            // Only the main instance refreshes the common cache. The depreciation adapter and the
            // main manager are reloaded every time.
            if (isMain)
                commonOutputMgr.ReloadCache();
            genkaShokyakuAdapter.ReloadCache();

            outputMgr.ReloadCache();
        }

        /// <summary>
        /// The default does nothing. SetupKoteiShisanMapping, by contrast, always loads fixed-asset
        /// data.
        /// </summary>
        public virtual void SetupFudosanShotokuMapping(bool isETax, int countPerPage)
        {
        }

        public void SetupKoteiShisanMapping(int countPerPage)
        {
            // Loads the fixed-asset records again and recalculates the page count, replacing any
            // earlier setup.
            this.Setup_固定資産マッピング(countPerPage);
        }

        public void SumUp()
        {
            outputMgr.SumUp();
        }

        #region IDisposable implements

        /// <summary>
        /// Each held object is disposed and then nulled, and _disposed guards the whole block, so a
        /// second call releases nothing again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // managed elemesnts
                if (disposing)
                {
                    if (commonOutputMgr != null)
                    {
                        commonOutputMgr.Dispose();
                        commonOutputMgr = null;
                    }

                    if (fudosanAdapter != null)
                    {
                        fudosanAdapter.Dispose();
                        fudosanAdapter = null;
                    }

                    if (genkaShokyakuAdapter != null)
                    {
                        genkaShokyakuAdapter.Dispose();
                        genkaShokyakuAdapter = null;
                    }

                    if (jigyoshoAdapter != null)
                    {
                        jigyoshoAdapter.Dispose();
                        jigyoshoAdapter = null;
                    }

                    if (outputMgr != null)
                    {
                        outputMgr.Dispose();
                        outputMgr = null;
                    }

                    if (outputMgrSub != null)
                    {
                        outputMgrSub.Dispose();
                        outputMgrSub = null;
                    }
                }
            }
            // Set even when disposing is false, so later ThrowIfDisposed checks fail after a
            // finalizer-style call as well.
            _disposed = true;
        }

        #endregion

        #region Public 関数

        /// <summary>
        /// nashi maps to null and kenrikin to 権利金. Every other value, including reikin and
        /// koshinryo, falls to the default 更新料.
        /// </summary>
        public static 青色申告決算書_一般用Page3地代家賃権利金または更新料種別? KbnToType(YachinKBN kbn)
        {
            switch (kbn)
            {
                case YachinKBN.nashi: return null;
                case YachinKBN.kenrikin: return 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.権利金;
                default: return 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.更新料;
            }
        }

        /// <summary>
        /// The inverse for the 青色 enum: null gives nashi, 権利金 gives kenrikin and any other value
        /// gives koshinryo.
        /// </summary>
        public static int TypeToKbn(青色申告決算書_一般用Page3地代家賃権利金または更新料種別? type)
        {
            if (!type.HasValue)
                return (int)YachinKBN.nashi;
            if (type.Value == 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.権利金)
                return (int)YachinKBN.kenrikin;
            return (int)YachinKBN.koshinryo;
        }

        /// <summary>
        /// The same three-way mapping, applied to the 収支内訳書 enum type.
        /// </summary>
        public static int TypeToKbn(収支内訳書_一般用Page2地代家賃権利金または更新料種別? type)
        {
            if (!type.HasValue)
                return (int)YachinKBN.nashi;
            if (type.Value == 収支内訳書_一般用Page2地代家賃権利金または更新料種別.権利金)
                return (int)YachinKBN.kenrikin;
            return (int)YachinKBN.koshinryo;
        }

        /// <summary>
        /// Maps by member name, so it works for any enum T that has members named 礼金, 権利金 or 更新料.
        /// For example, reikin with a T that lacks 礼金 makes Enum.Parse throw ArgumentException,
        /// which is caught and turned into null. nashi also returns null.
        /// </summary>
        public static T? YachinKBNToType<T>(YachinKBN kbn) where T : struct
        {
            try
            {
                switch (kbn)
                {
                    case YachinKBN.reikin: return (T)Enum.Parse(typeof(T), "礼金");
                    case YachinKBN.kenrikin: return (T)Enum.Parse(typeof(T), "権利金");
                    case YachinKBN.koshinryo: return (T)Enum.Parse(typeof(T), "更新料");
                    default: return null;
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static int YachinKBNFromType<T>(T? type) where T : struct
        {
            // A null value, or an integer that is not a defined member of T, maps to nashi before
            // any name lookup.
            if (type == null || !Enum.IsDefined(typeof(T), type.Value))
                return (int)YachinKBN.nashi;

            // The mapping works by member name, so enum types with different numeric values still
            // convert. Any other name gives nashi.
            switch (Enum.GetName(typeof(T), type.Value))
            {
                case "礼金": return (int)YachinKBN.reikin;
                case "権利金": return (int)YachinKBN.kenrikin;
                case "更新料": return (int)YachinKBN.koshinryo;
                default: return (int)YachinKBN.nashi;
            }
        }

        /// <summary>
        /// 決算書の金額と内訳の合計額から差額と決算書の金額を計算する。
        /// 差額が0の時は差額はnullにして返す。
        /// </summary>
        public static Pair<decimal?, decimal?> 差額計算_一致(Amount 決算書の金額, Amount 内訳の合計額)
        {
            var result = 決算書の金額 - 内訳の合計額;
            // When the difference equals zero, only the statement amount is returned and the
            // second element is null. In every case the first element is the statement amount.
            if (result == (Amount)(decimal?)0)
                return new Pair<decimal?, decimal?>((decimal?)決算書の金額, null);

            return new Pair<decimal?, decimal?>((decimal?)決算書の金額, (decimal?)result);
        }

        /// <summary>
        /// 決算書の金額と内訳の合計額から差額と決算書の金額を計算する。
        /// 差額に正の値(超過)がなかった時は差額はnullにして返す。
        /// </summary>
        public static Pair<decimal?, decimal?> 差額計算_超過(Amount 決算書の金額, Amount 内訳の合計額)
        {
            var result = 決算書の金額 - 内訳の合計額;
            // The difference is kept only when zero does not compare as less than or equal to it.
            // That happens when the breakdown total is larger than the statement amount.
            if ((Amount)(decimal?)0 <= result)
                return new Pair<decimal?, decimal?>((decimal?)決算書の金額, null);

            return new Pair<decimal?, decimal?>((decimal?)決算書の金額, (decimal?)result);
        }

        /// <summary>
        /// DateUtility.DateToNenbunのshorthand
        /// </summary>
        protected decimal? 年分()
        {
            // Takes the year from the period end date EOP.
            return DateUtility.DateToNenbun(jigyoshoAdapter.EOP);
        }

        /// <summary>
        /// 入力値を有効な値の範囲内に調整したものを返す
        /// </summary>
        /// <param name="input">入力値</param>
        /// <param name="min">有効な最小値</param>
        /// <param name="max">有効な最大値</param>
        /// <param name="decimalDigits">少数点以下の桁数</param>
        public static string ToDecimalString(string input, decimal min, decimal max, int decimalDigits)
        {
            // Empty input, a negative digit count or an inverted range all give an empty string
            // rather than an exception.
            if (string.IsNullOrEmpty(input) || decimalDigits < 0 || min > max)
                return string.Empty;

            string result = input.Trim();

            // Full-width digits, plus, minus and full stop become their ASCII forms. All other
            // characters pass through unchanged for the regex.
            var convertTable = new Dictionary<char, char> {
                {'０', '0' }, {'１', '1' }, {'２', '2' }, {'３', '3' }, {'４', '4' }, {'５', '5' }, {'６', '6' }, {'７', '7' }, {'８', '8' }, {'９', '9' },
                {'＋', '+' }, {'－', '-' }, {'．', '.' },
            };
            result = new string(result.Select(i => convertTable.ContainsKey(i) ? convertTable[i] : i).ToArray());

            string resultStr = string.Empty;
            try
            {
                // 正規表現で数値らしい部分のみ抽出する
                Match m = Regex.Match(result, @"[+-]?(?:\d+\.?\d*|\.\d+)");

                if (!m.Success)
                    return string.Empty;

                result = m.Value;
                resultStr = ParseDecimalString(result, min, max, decimalDigits);
            }
            catch
            {
            }

            // Stays empty if no number was found or if anything threw, because the bare catch
            // swallows every exception.
            return resultStr;
        }

        private static string ParseDecimalString(string input, decimal min, decimal max, int decimalDigits)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            decimal d;
            // TryParse uses the current culture. Text it cannot read gives an empty string.
            if (!decimal.TryParse(input, out d))
                return string.Empty;

            // Rounds half away from zero before the range check. With 2 digits, 2.345 becomes
            // 2.35. With a max of 9.99, the input 9.995 rounds to 10.00 and is rejected.
            d = Math.Round(d, decimalDigits, MidpointRounding.AwayFromZero);
            if (!ValidRange(d, min, max).HasValue)
                return string.Empty;

            // Always prints exactly decimalDigits places. For example, 3 with 2 digits becomes
            // "3.00".
            string format = MakeDecimalFormatText(decimalDigits);
            string resultStr = string.Empty;
            try
            {
                resultStr = d.ToString(format);
            }
            catch
            {
            }

            return resultStr;
        }

        // 0.00のような小数点以下が指定の桁数である値を文字列化するときのフォーマットを作成する
        private static string MakeDecimalFormatText(int decimalDigits)
        {
            // Zero digits give "0", with no point. Three digits give "0.000".
            string result = "0";
            if (decimalDigits > 0)
            {
                result += ".";
                for (int i = 0; i < decimalDigits; i++)
                {
                    result += "0";
                }
            }
            return result;
        }

        public static decimal? ValidRange(decimal? input, decimal min, decimal max)
        {
            // A null input or an inverted range gives null. Both bounds are inclusive, so min and
            // max themselves pass.
            if (input == null || min > max)
                return null;

            if (min > input || max < input)
                return null;

            return input;
        }

        #region 固定資産

        /// <summary>
        /// Pages input records into slots of a fixed size. Setup must run before Mapping. Each
        /// Mapping call produces itemPerPage slots, padded with new Tout() rows. A non-eTax list
        /// that overflows one page is replaced by otherSheet placeholder rows. Init returns the
        /// pager to its unset state.
        /// </summary>
        protected class MultiPager<Tin, Tout> where Tout : new()
        {
            public int PageNum { get; private set; }

            public bool IsEtax { get; private set; }

            private Tin[] _inputRecords;
            private int _itemPerPage;

            public void Init()
            {
                _inputRecords = null;
                _itemPerPage = 0;
                this.PageNum = 0;
            }

            protected void Setup(bool isEtax, int itemPerPage, Func<Tin[]> inputRecordFunc)
            {
                // The record source is evaluated once, here. Mapping uses this snapshot until
                // Setup runs again.
                _inputRecords = inputRecordFunc();
                _itemPerPage = itemPerPage;

                IsEtax = isEtax;
                // The page count stays 1 unless eTax is set and the records exceed one page. For
                // example, 25 records at 10 per page give ceiling(2.5) = 3 pages.
                this.PageNum = 1;
                if (IsEtax && _inputRecords.Length > _itemPerPage)
                    this.PageNum = (int)Math.Ceiling((double)_inputRecords.Length / _itemPerPage);
            }

            /// <summary>
            /// Counts the blank slots needed to fill the last page. For example, with 10 per page,
            /// 23 gives 7, 20 gives 0 and 0 gives 10.
            /// </summary>
            public static int GetBlankcount(int itemPerPage, int count)
            {
                if (count == 0)
                    return itemPerPage;

                if (count % itemPerPage == 0)
                    return 0;

                return (itemPerPage - (count % itemPerPage));
            }

            protected void Mapping(int page, Func<Tin, Tout> converter, Func<int, Tout> otherSheet,
                                   Action<int, Tout> mapper)
            {
                // Before Setup, or after Init, Mapping emits nothing.
                if (_inputRecords == null)
                    return;

                // On paper with overflow, the page number is ignored and every slot comes from
                // otherSheet.
                if (IsEtax == false && _inputRecords.Length > _itemPerPage)
                {
                    for (int n = 0; n < _itemPerPage; n++)
                        mapper(n, otherSheet(n));
                    return;
                }

                // Pages are zero-based. For example, page 1 at 10 per page covers records 10 to
                // 19. Indexes past the end become blank new Tout() rows, so exactly _itemPerPage
                // calls always reach mapper.
                int firstIndex = page * _itemPerPage;
                int lastIndex = firstIndex + _itemPerPage;

                int i = 0;
                for (int n = firstIndex; n < lastIndex; n++)
                {
                    if (n < _inputRecords.Length)
                        mapper(i, converter(_inputRecords[n]));
                    else
                        mapper(i, new Tout());

                    i++;
                }
            }
        }

        /// <summary>
        /// A row of the real-estate income breakdown. The constructor fills strings with empty text
        /// and amounts with null, so a blank row renders as empty.
        /// </summary>
        public class 不動産所得の収支の内訳
        {
            public string 貸家貸地等の別;
            public string 用途;
            public string 所在地;
            public string 住所;
            public string 氏名;
            public DateTime? 契約期間_自;
            public DateTime? 契約期間_至;
            public string 面積;
            public Decimal? 月額;
            public Decimal? 年額;
            public int? 礼金権利金更新料_種別;
            public Decimal? 礼金権利金更新料_金額;
            public Decimal? その他;
            public Decimal? 保証金;
            public string 物件名称;
            public string 管理コード;

            public bool 住所は所在地と同じ;
            public int 並び順;
            public int ID;

            public 不動産所得の収支の内訳()
            {
                貸家貸地等の別 = string.Empty;
                用途 = string.Empty;
                所在地 = string.Empty;
                住所 = string.Empty;
                氏名 = string.Empty;
                契約期間_自 = null;
                契約期間_至 = null;
                面積 = string.Empty;
                月額 = null;
                年額 = null;
                礼金権利金更新料_種別 = null;
                礼金権利金更新料_金額 = null;
                その他 = null;
                保証金 = null;
                物件名称 = string.Empty;
                管理コード = string.Empty;
                住所は所在地と同じ = false;
                並び順 = 0;
                ID = 0;
            }

            public static FudosanShotokuRecord Convert(不動産所得の収支の内訳 input)
            {
                FudosanShotokuRecord result = new FudosanShotokuRecord();
                
                // A null input gives a default FudosanShotokuRecord instead of throwing.
                if (input == null)
                    return result;

                result.kind = input.貸家貸地等の別;
                result.youto = input.用途;
                result.shozaichi = input.所在地;
                result.jusho = input.住所;
                result.name = input.氏名;
                result.start = input.契約期間_自;
                result.end = input.契約期間_至;
                result.menseki = input.面積;
                result.monthAmount = (double?)input.月額;
                result.yearAmount = (double?)input.年額;
                // A null 種別 is stored as reikin, so after a round trip through the pager it comes
                // back as reikin, not null.
                result.yachinKBN = (input.礼金権利金更新料_種別 != null) ? (int)input.礼金権利金更新料_種別 : (int)YachinKBN.reikin;
                result.yachinAmount = (double?)input.礼金権利金更新料_金額;
                result.kakikaeAmount = (double?)input.その他;
                result.hoshoAmount = (double?)input.保証金;
                result.bukkenName = input.物件名称;
                result.code = input.管理コード;
                result.isEqualShozaichi = input.住所は所在地と同じ;

                result.order = input.並び順;
                result.id = input.ID;

                return result;
            }
        }

        /// <summary>
        /// Binds MultiPager to the real-estate adapter and to the row type used on the form.
        /// </summary>
        protected class 不動産所得の収支の内訳Pager : MultiPager<FudosanShotokuRecord, 不動産所得の収支の内訳>
        {
            public void Setup(bool isEtax, int 不動産所得の収支の内訳のページ毎の件数, IFudosanShotokuAdapter adapter)
            {
                // The records are taken from the adapter's Query() values in the order that Values
                // enumerates them.
                this.Setup(isEtax, 不動産所得の収支の内訳のページ毎の件数,
                           () => adapter.Query().Values.ToArray());
            }

            public void Mapping(int page, Action<int, 不動産所得の収支の内訳> mapper)
            {
                // When isEqualShozaichi is set, the address shows the location instead of the
                // stored jusho. Every other field is copied, with amounts converted to Decimal.
                Func<FudosanShotokuRecord, 不動産所得の収支の内訳> converter =
                      input => new 不動産所得の収支の内訳()
                      {
                          貸家貸地等の別 = input.kind,
                          用途 = input.youto,
                          所在地 = input.shozaichi,
                          住所 = (input.isEqualShozaichi ? input.shozaichi : input.jusho),
                          氏名 = input.name,
                          契約期間_自 = input.start,
                          契約期間_至 = input.end,
                          面積 = input.menseki,
                          月額 = (Decimal?)input.monthAmount,
                          年額 = (Decimal?)input.yearAmount,
                          礼金権利金更新料_種別 = input.yachinKBN,
                          礼金権利金更新料_金額 = (Decimal?)input.yachinAmount,
                          その他 = (Decimal?)input.kakikaeAmount,
                          保証金 = (Decimal?)input.hoshoAmount,
                          物件名称 = input.bukkenName,
                          管理コード = input.code,
                          住所は所在地と同じ = input.isEqualShozaichi,
                          並び順 = input.order,
                          ID = input.id
                      };
                // On paper overflow, only the first placeholder row reads "別紙明細". The rest stay
                // blank.
                Func<int, 不動産所得の収支の内訳> otherSheet =
                      index => new 不動産所得の収支の内訳()
                      {
                          貸家貸地等の別 = (index == 0) ? "別紙明細" : string.Empty
                      };

                this.Mapping(page, converter, otherSheet, mapper);
            }
        }

        /// <summary>
        /// A row of the fixed-asset depreciation table. Every field starts empty or null, so an
        /// unused row prints blank.
        /// </summary>
        public class 固定資産内訳
        {
            public string 名称;
            public decimal? 面積又は数量;
            public string 単位;
            public System.DateTime? 取得年月;
            public string 取得年月_年;
            public string 取得年月_月;
            public Decimal? 取得価額;
            public Decimal? 償却保証額;
            public Decimal? 償却基礎額;
            public string 償却方法;
            public decimal? 耐用年数;
            public decimal? 償却率_実値;
            public string 償却率;
            public Decimal? 償却期間;
            public Decimal? 普通償却費;
            public Decimal? 割増償却費;
            public Decimal? 償却費合計;
            public Decimal? 事業専用割合;
            public Decimal? 必要経費算入額;
            public Decimal? 未償却残高;
            public string 摘要;

            public 固定資産内訳()
            {
                名称 = string.Empty;
                面積又は数量 = null;
                単位 = string.Empty;
                取得年月 = null;
                取得年月_年 = string.Empty;
                取得年月_月 = string.Empty;
                取得価額 = null;
                償却保証額 = null;
                償却基礎額 = null;
                償却方法 = string.Empty;
                耐用年数 = null;
                償却率_実値 = null;
                償却率 = string.Empty;
                償却期間 = null;
                普通償却費 = null;
                割増償却費 = null;
                償却費合計 = null;
                事業専用割合 = null;
                必要経費算入額 = null;
                未償却残高 = null;
                摘要 = string.Empty;
            }
        }

        protected void Init_固定資産マッピング()
        {
            // Clears any earlier setup, so mapping does nothing until Setup_固定資産マッピング runs again.
            _固定資産 = null;
            _固定資産のページ毎の件数 = 0;
            _固定資産ページ数 = 0;
        }

        protected void Setup_固定資産マッピング(int 固定資産のページ毎の件数)
        {
            // The records are queried again on every setup, not cached from an earlier call.
            _固定資産 = genkaShokyakuAdapter.QueryArray();
            _固定資産のページ毎の件数 = 固定資産のページ毎の件数;
            if (_固定資産.Length == 0)
            {
                // With no records, there is still one page, so a blank table page is produced.
                _固定資産ページ数 = 1;
                return;
            }

            // Ceiling division. For example, 23 records at 10 per page give 22 / 10 + 1 = 3 pages,
            // and 20 records give 2 pages.
            _固定資産ページ数 = (_固定資産.Length - 1) / _固定資産のページ毎の件数 + 1;
        }

        protected void 固定資産マッピング(bool isEtax, int page, Action<int, 固定資産内訳> mapper)
        {
            if (_固定資産 == null)
                return;

            // On paper with more than one page, every row is a placeholder, and only the first row
            // carries "別紙明細". The page argument is ignored.
            if (_固定資産ページ数 > 1 && isEtax == false)
            {
                for (int n = 0; n < _固定資産のページ毎の件数; n++)
                {
                    固定資産内訳 内訳 = new 固定資産内訳()
                    {
                        名称 = (n == 0 ? "別紙明細" : string.Empty)
                    };
                    mapper(n, 内訳);
                }

                return;
            }

            // lastIndex is clipped to the array length. Blanks are counted from that absolute
            // index, so the final page is padded to a full page.
            int firstIndex = page * _固定資産のページ毎の件数;
            int lastIndex = Math.Min(_固定資産.Length, firstIndex + _固定資産のページ毎の件数);

            // For example, 23 records at 10 per page on page 2 gives indexes 20 to 22 plus 7
            // blanks. Page 0 gives 10 records and no blanks. An empty array on page 0 gives 10
            // blanks. A page past the data gives no rows at all.
            int blankCount = MultiPager<object, object>.GetBlankcount(_固定資産のページ毎の件数, lastIndex);

            int idx = 0;
            for (int n = firstIndex; n < lastIndex + blankCount; n++)
            {
                固定資産内訳 chosyoKoteiShisan = new 固定資産内訳();
                // Slots past lastIndex keep the blank row built just above.
                if (n < lastIndex)
                {
                    chosyoKoteiShisan.名称 = _固定資産[n].name;
                    chosyoKoteiShisan.単位 = _固定資産[n].tani;
                    chosyoKoteiShisan.取得年月 = _固定資産[n].shutokuDate;
                    chosyoKoteiShisan.取得価額 = _固定資産[n].shutokuAmount != null ? (Decimal?)_固定資産[n].shutokuAmount : null;
                    chosyoKoteiShisan.償却基礎額 = _固定資産[n].shokyakuBaseAmount != null ? (Decimal?)_固定資産[n].shokyakuBaseAmount : null;
                    chosyoKoteiShisan.普通償却費 = _固定資産[n].futsuShokyakuAmount != null ? (Decimal?)_固定資産[n].futsuShokyakuAmount : null;
                    chosyoKoteiShisan.割増償却費 = _固定資産[n].warimashiShokyakuAmount != null ? (Decimal?)_固定資産[n].warimashiShokyakuAmount : null;
                    chosyoKoteiShisan.償却費合計 = _固定資産[n].shokyakuAmountTotal != null ? (Decimal?)_固定資産[n].shokyakuAmountTotal : null;
                    chosyoKoteiShisan.事業専用割合 = _固定資産[n].businessRate != null ? (Decimal?)_固定資産[n].businessRate : null;
                    chosyoKoteiShisan.必要経費算入額 = _固定資産[n].keihiSannyuAmount != null ? (Decimal?)_固定資産[n].keihiSannyuAmount : null;
                    chosyoKoteiShisan.未償却残高 = _固定資産[n].miShokyakuAmount != null ? (Decimal?)_固定資産[n].miShokyakuAmount : null;
                    chosyoKoteiShisan.摘要 = _固定資産[n].memo;
                    // Fields that depend on the depreciation method are derived by the static
                    // helpers below, not copied directly.
                    chosyoKoteiShisan.面積又は数量 = 固定資産_面積又は数量(_固定資産[n]);
                    chosyoKoteiShisan.取得年月_年 = 固定資産_取得年月_年(_固定資産[n]);
                    chosyoKoteiShisan.取得年月_月 = 固定資産_取得年月_月(_固定資産[n]);
                    chosyoKoteiShisan.償却保証額 = 固定資産_償却保証額(_固定資産[n]);
                    chosyoKoteiShisan.償却方法 = 固定資産_償却方法(_固定資産[n]);
                    chosyoKoteiShisan.耐用年数 = 固定資産_耐用年数(_固定資産[n]);
                    chosyoKoteiShisan.償却率 = 固定資産_償却率(_固定資産[n]);
                    chosyoKoteiShisan.償却率_実値 = 固定資産_償却率_実値(_固定資産[n]);
                    chosyoKoteiShisan.償却期間 = 固定資産_償却期間(_固定資産[n]);
                }
                mapper(idx, chosyoKoteiShisan);
                idx++;
            }
        }

        /// <summary>
        /// Needs Setup_固定資産マッピング first, because _固定資産.Length is read without a null check.
        /// </summary>
        protected void 固定資産合計欄マッピング(Action<固定資産内訳> mapper)
        {
            固定資産内訳 chosyoKoteiShisan = new 固定資産内訳();
            // The adapter's totals are used only when records exist. Otherwise, mapper receives an
            // all-blank row.
            if (_固定資産.Length != 0)
            {
                var total = genkaShokyakuAdapter.GetTotal();

                chosyoKoteiShisan.普通償却費 = (total.futsuShokyakuAmount == null) ? (Decimal?)null : (Decimal)total.futsuShokyakuAmount;
                chosyoKoteiShisan.割増償却費 = (total.warimashiShokyakuAmount == null) ? (Decimal?)null : (Decimal)total.warimashiShokyakuAmount;
                chosyoKoteiShisan.償却費合計 = (total.shokyakuAmountTotal == null) ? (Decimal?)null : (Decimal)total.shokyakuAmountTotal;
                chosyoKoteiShisan.必要経費算入額 = (total.keihiSannyuAmount == null) ? (Decimal?)null : (Decimal)total.keihiSannyuAmount;
                chosyoKoteiShisan.未償却残高 = (total.miShokyakuAmount == null) ? (Decimal?)null : (Decimal)total.miShokyakuAmount;
            }

            mapper(chosyoKoteiShisan);
        }

        public static decimal? 固定資産_面積又は数量(PsGenkaShokyakuRecord rec)
        {
            // For the saitei method, or when no quantity is stored, the quantity is left blank.
            if (rec.method == (int)ShokyakuMethod.saitei || rec.num == null)
                return null;
            return (decimal)rec.num;
        }

        public static string 固定資産_取得年月_年(PsGenkaShokyakuRecord rec)
        {
            if (rec.shutokuDate == null)
                return string.Empty;
            // Gives the year in the Japanese era calendar rather than the Gregorian year, so a
            // date in 2020 gives 2. Unlike the month, this is not blanked for saitei.
            int 和暦取得年月 = new JapaneseCalendar().GetYear((System.DateTime)rec.shutokuDate);
            return 和暦取得年月.ToString();
        }

        public static string 固定資産_取得年月_月(PsGenkaShokyakuRecord rec)
        {
            // The month is blank for saitei or when there is no date. Otherwise it is the plain
            // month number without padding.
            if (rec.method == (int)ShokyakuMethod.saitei || rec.shutokuDate == null)
                return string.Empty;
            int 和暦取得月 = ((System.DateTime)rec.shutokuDate).Month;
            return 和暦取得月.ToString();
        }

        public static decimal? 固定資産_償却保証額(PsGenkaShokyakuRecord rec)
        {
            // Zero and null are both shown as blank.
            if (rec.shokyakuHoshoAmount == 0)
                return null;
            if (rec.shokyakuHoshoAmount == null)
                return null;
            return (decimal)rec.shokyakuHoshoAmount;
        }

        public static string 固定資産_償却方法(PsGenkaShokyakuRecord rec)
        {
            string resutl = string.Empty;
            // saitei, or a shokyakuJokyo of 1, gives an empty method name. Method values not
            // listed below also stay empty.
            if (rec.method == (int)ShokyakuMethod.saitei || rec.shokyakuJokyo == 1/*１：償却不要*/)
                return resutl;

            switch ((ShokyakuMethod)rec.method)
            {
                case ShokyakuMethod.teigaku:
                    // When afterZeiseiKaisei07 is false, the old-rule label with the 旧 prefix is
                    // used.
                    resutl = rec.afterZeiseiKaisei07 ? "定額" : "旧定額";
                    break;

                case ShokyakuMethod.teiritsu:
                    resutl = rec.afterZeiseiKaisei07 ? "定率" : "旧定率";
                    break;

                case ShokyakuMethod.kintou:
                    resutl = "均等";
                    break;

                case ShokyakuMethod.sokuji:
                    resutl = "即時";
                    break;

                case ShokyakuMethod.nini:
                    resutl = "任意";
                    break;
            }
            return resutl;
        }

        public static decimal? 固定資産_耐用年数(PsGenkaShokyakuRecord rec)
        {
            // The useful life is blank for saitei, sokuji and nini, when shokyakuJokyo is 1, or
            // when no value is stored.
            if (rec.method == (int)ShokyakuMethod.saitei
                || rec.method == (int)ShokyakuMethod.sokuji
                || rec.method == (int)ShokyakuMethod.nini
                || rec.shokyakuJokyo == 1/*１：償却不要*/)
                return null;

            if (rec.taiyoNensu == null)
                return null;

            return (decimal)rec.taiyoNensu;
        }

        public static string 固定資産_償却率(PsGenkaShokyakuRecord rec)
        {
            // The rate text is blank for sokuji, nini, or a shokyakuJokyo of 1. saitei still
            // returns rateStr here.
            if (rec.method == (int)ShokyakuMethod.sokuji
                || rec.method == (int)ShokyakuMethod.nini
                || rec.shokyakuJokyo == 1/*１：償却不要*/)
                return string.Empty;

            return rec.rateStr;
        }

        public static decimal? 固定資産_償却率_実値(PsGenkaShokyakuRecord rec)
        {
            if (rec.method == (int)ShokyakuMethod.sokuji
                || rec.method == (int)ShokyakuMethod.nini
                || rec.shokyakuJokyo == 1/*１：償却不要*/)
                return null;

            // saitei always reports 0.333, whatever rate is stored.
            if (rec.method == (int)ShokyakuMethod.saitei)
                return 0.333m;

            if (rec.shokyakuRate == null)
                return null;

            return (decimal)rec.shokyakuRate;
        }

        public static decimal? 固定資産_償却期間(PsGenkaShokyakuRecord rec)
        {
            if (rec.method == (int)ShokyakuMethod.saitei
                || rec.method == (int)ShokyakuMethod.sokuji
                || rec.method == (int)ShokyakuMethod.nini)
                return null;

            // Only a positive period is returned. Zero, a negative value or null all give null,
            // because a null comparison is false.
            if (rec.shokyakuKikan > 0)
            {
                if (rec.shokyakuKikan == null)
                    return null;

                return (decimal)rec.shokyakuKikan;
            }

            return null;
        }

        #endregion

        #endregion

        internal static decimal? Sum(params decimal?[] values)
        {
            // The whole null-or-sum rule is left to DecimalExtensions.SumOrNull.
            return DecimalExtensions.SumOrNull(values);
        }

        internal static decimal? Sub(decimal? value1, decimal? value2)
        {
            // Negating null stays null, so the result for a null operand follows SumOrNull's rule.
            return Sum(value1, -value2);
        }

        protected bool IsBeforeKaikei30_2()
        {
            // True when the version is below 30.2. For example, 29.9 and 30.1 give true, while
            // 30.2 and 31.0 give false.
            return (jigyoshoAdapter.KaikeiMajorVersion < 30
                || (jigyoshoAdapter.KaikeiMajorVersion == 30 && jigyoshoAdapter.KaikeiMinorVersion < 2));
        }
    }
}
