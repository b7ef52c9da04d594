/*
 * Wraps the business adapters for real-estate income records, office settings, depreciation lists,
 * statement output managers and user logs so that each member call is routed through the inherited
 * Execute of AdapterWrapperBase. Every wrapper is built from the adapter it forwards to plus a
 * data-control adapter and an office-settings adapter, which go to the base constructor.
 * JigyoshoSetteiAdapterWrapper and UserLogAdapterWrapper also compare a caller-set major and minor
 * version against fixed thresholds. When the version is too low they return fallback values or
 * skip the call instead of casting the adapter to a newer interface. Every wrapper disposes its
 * wrapped adapter once on explicit Dispose and then drops the reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Models.BizService.Wrapper
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoRec;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;
    using Obtato.Kaikei.Logger;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;

    /// <summary>
    /// Forwards every IFudosanShotokuAdapter member unchanged to the wrapped adapter, wrapping each
    /// call in Execute from the base class.
    /// </summary>
    public sealed class FudosanShotokuAdapterWrapper
        : AdapterWrapperBase,  IFudosanShotokuAdapter
    {
        /// <summary>
        /// The data-control and office-settings adapters are only handed to the base class. This
        /// wrapper keeps and later disposes just the adapter it forwards to.
        /// </summary>
        public FudosanShotokuAdapterWrapper(IFudosanShotokuAdapter adapter, IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
            : base (dataCtrlAdapter, jigyoshoAdapter)
        {
            this.adapter = adapter;
        }

        #region IFudosanShotokuAdapter メンバ

        public bool Append(FudosanShotokuRecord rec)
        {
            return Execute(() => adapter.Append(rec));
        }

        public bool Delete(int id)
        {
            return Execute(() => adapter.Delete(id));
        }

        public bool Modify(FudosanShotokuRecord rec)
        {
            return Execute(() => adapter.Modify(rec));
        }

        public bool ModifyOrder(FudosanShotokuRecord rec)
        {
            return Execute(() => adapter.ModifyOrder(rec));
        }

        /// <summary>
        /// Returns whatever dictionary the wrapped adapter builds, keyed by integer; no copy or
        /// filtering is done here.
        /// </summary>
        public IDictionary<int, FudosanShotokuRecord> Query()
        {
            return Execute(() => adapter.Query());
        }

        public void ReloadCache()
        {
            Execute(() => adapter.ReloadCache());
        }

        /// <summary>
        /// The Total getter is also routed through Execute, so reading the property behaves like
        /// the other wrapped calls.
        /// </summary>
        public FudosanShotokuRecord Total
        {
            get
            {
                return Execute(() => adapter.Total);
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Set by the constructor and cleared to null by Dispose(true), after which the forwarding
        /// members have nothing to call.
        /// </summary>
        private IFudosanShotokuAdapter adapter;
        private bool disposed;

        /// <summary>
        /// Public entry of the dispose pattern; it passes true so the wrapped adapter is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The disposed flag makes repeated calls no-ops. The wrapped adapter is disposed only when
        /// disposing is true, so the finalizer path leaves it untouched.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing && this.adapter != null) {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer passes false, which only marks the wrapper disposed and does not call into
        /// the wrapped adapter.
        /// </summary>
        ~FudosanShotokuAdapterWrapper()
        {
            Dispose(false);
        }

        #endregion
    }

    /// <summary>
    /// Forwards office settings and gates the members that need newer adapter interfaces (_V2, _V3,
    /// _V5) on KaikeiMajorVersion and KaikeiMinorVersion. Both version properties start at 0, so
    /// every gated member returns its fallback until the caller sets them.
    /// </summary>
    public sealed class JigyoshoSetteiAdapterWrapper
        : AdapterWrapperBase, IJigyoshoSetteiAdapterWrapper
    {
        /// <summary>
        /// Public and settable, so callers can swap the adapter after construction. Dispose
        /// disposes whichever adapter is stored here at that moment.
        /// </summary>
        public IJigyoshoSetteiAdapter adapter { get; set; }
        public int KaikeiMajorVersion { get; set; }
        public int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// Checks only the major number: 23.0 passes here, although it fails the 23.1 check in
        /// isKaikeiMyNumber.
        /// </summary>
        private bool isOver16
        {
            get { return KaikeiMajorVersion >= 23; }
        }

        /// <summary>
        /// True from version 23.1 upward. It guards the category-and-index number members and their
        /// list helpers.
        /// </summary>
        private bool isKaikeiMyNumber
        {
            get { return isKaikeiVersionAfter(23, 1); }
        }

        /// <summary>
        /// Same 26.1 threshold as isKaikeiUchiwakeShoryaku; it gates IsMenzei and IsKaniKazei.
        /// </summary>
        private bool isUriageShireKeigen
        {
            get { return isKaikeiVersionAfter(26, 1); }
        }

        /// <summary>
        /// Gates only SetMyNumberOutputStatus.
        /// </summary>
        private bool isKaikeiUchiwakeShoryaku
        {
            get { return isKaikeiVersionAfter(26, 1); }
        }

        /// <summary>
        /// 内消法税率区分が「内消法(旧)８%／内消法１０%」の対応を行っているバージョン範囲 
        /// </summary>
        private bool isUchiKeigenZeiritsuTaisho
        {
            get { return isKaikeiVersionAfter(30, 2); }
        }

        /// <summary>
        /// 指定した会計バージョン以降か
        /// </summary>
        private bool isKaikeiVersionAfter(int majorVer, int minorVer)
        {
            // A higher major number always qualifies; an equal major needs minor at or above the
            // threshold. Example with threshold 26.1: version 27.0 gives 26 < 27, true; 26.0 gives
            // 1 <= 0, false; 26.3 gives true; 25.9 gives false.
            return majorVer < KaikeiMajorVersion ||
                (majorVer == KaikeiMajorVersion && minorVer <= KaikeiMinorVersion);
        }

        /// <summary>
        /// The same office-settings adapter is given to the base class and kept as the forwarding
        /// target, so disposing this wrapper disposes the instance the base class was built with.
        /// </summary>
        public JigyoshoSetteiAdapterWrapper(IJigyoshoSetteiAdapter jigyoshoSetteiAdapter, IDataCtrlAdapter dataCtrlAdapter)
            : base(dataCtrlAdapter, jigyoshoSetteiAdapter)
        {
            this.adapter = jigyoshoSetteiAdapter;

        }
        private IJigyoshoSetteiAdapter Adapter { get { return adapter; } }

        #region IJigyoshoSetteiAdapter メンバ

        /// <summary>
        /// The plain properties from here through TelNo3 forward directly with no version check,
        /// because they come from the base IJigyoshoSetteiAdapter.
        /// </summary>
        public String Address1 { get { return Execute(() => adapter.Address1); } }
        public String Address2 { get { return Execute(() => adapter.Address2); } }
        public DateTime? BOP { get { return Execute(() => adapter.BOP); } }
        public DateTime? EOP { get { return Execute(() => adapter.EOP); } }
        public KessanshoType Gyoshu { get { return Execute(() => adapter.Gyoshu); } }
        public bool IsFudosan { get { return Execute(() => adapter.IsFudosan); } }
        public bool IsFudosanKengyo { get { return Execute(() => adapter.IsFudosanKengyo); } }
        public bool IsIppan { get { return Execute(() => adapter.IsIppan); } }
        public bool IsKojin { get { return Execute(() => adapter.IsKojin); } }
        public bool IsNogyo { get { return Execute(() => adapter.IsNogyo); } }
        public String KaishaName { get { return Execute(() => adapter.KaishaName); } }
        public KamokuTaikei KamokuTaikei { get { return Execute(() => adapter.KamokuTaikei); } }
        public ShinkokuKind ShinkokuKind { get { return Execute(() => adapter.ShinkokuKind); } }
        public String TelNo1 { get { return Execute(() => adapter.TelNo1); } }
        public String TelNo2 { get { return Execute(() => adapter.TelNo2); } }
        public String TelNo3 { get { return Execute(() => adapter.TelNo3); } }
        /// <summary>
        /// Below major version 23 this returns an empty string without calling the adapter. From 23
        /// on, it reads the name through the _V2 interface.
        /// </summary>
        public string JigyonushiName { get { return isOver16 ? Execute(() => GetJigyonushiName()) : ""; } }

        private string GetJigyonushiName()
        {
            // The cast to IJigyoshoSetteiAdapter_V2 is reached only through the isOver16 gate in
            // JigyonushiName.
            return (adapter as IJigyoshoSetteiAdapter_V2).JigyonushiName;
        }

        public bool UseSeizoGenka { get { return Execute(() => adapter.UseSeizoGenka); } }

        /// <summary>
        /// Uses the major-only gate. The getter yields an empty string and the setter silently
        /// drops the value when the major version is below 23.
        /// </summary>
        public string MyNumber
        {
            get { return isOver16 ? Execute(() => GetMyNumber()) : ""; }
            set
            {
                if (isOver16)
                    Execute(() => SetMyNumber(value));
            }
        }

        /// <summary>
        /// Returns the value just assigned, so the assignment can be passed to Execute as an
        /// expression.
        /// </summary>
        private string SetMyNumber(string value)
        {
            return (adapter as IJigyoshoSetteiAdapter_V2).MyNumber = value;
        }

        private string GetMyNumber()
        {
            return (adapter as IJigyoshoSetteiAdapter_V2).MyNumber;
        }

        /// <summary>
        /// Reads and writes index 0 of the fixed category string through the _V2 category-and-index
        /// methods, only from version 23.1.
        /// </summary>
        public string MyNumberHaigusha
        {
            get
            {
                return isKaikeiMyNumber ? Execute(() => GetMyNumber("配偶者", 0)) : "";
            }
            set
            {
                if (isKaikeiMyNumber)
                    Execute(() => SetMyNumber("配偶者", 0, value));
            }
        }

        /// <summary>
        /// Always returns exactly ten entries for indexes 0 through 9. Below 23.1 all ten are empty
        /// strings, so callers get the same shape either way.
        /// </summary>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            List<string> bangos = new List<string>();
            if (isKaikeiMyNumber)
            {
                // Each index is fetched by its own Execute call, so ten adapter reads happen in
                // order from 0 to 9.
                for (int id = 0; id <= 9; id++)
                {
                    bangos.Add(Execute(() => GetMyNumber("扶養親族", id)));
                }
            }
            else
            {
                for (int i = 0; i <= 9; i++)
                {
                    bangos.Add("");
                }
            }
            return bangos;
        }

        /// <summary>
        /// Writes entries in input order to indexes starting at 0, with no cap. An empty sequence
        /// writes nothing, and below 23.1 the input is ignored.
        /// </summary>
        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            if (isKaikeiMyNumber)
            {
                int id = 0;
                foreach (var bango in bangos)
                {
                    Execute(() => SetMyNumber("扶養親族", id, bango));
                    id++;
                }
            }
        }

        /// <summary>
        /// Like GetMyNumberFuyoShinzoku but with six entries, for indexes 0 through 5, padded with
        /// empty strings when the version is below 23.1.
        /// </summary>
        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            List<string> bangos = new List<string>();
            if (isKaikeiMyNumber)
            {
                for (int id = 0; id <= 5; id++)
                {
                    bangos.Add(Execute(() => GetMyNumber("事業専従者", id)));
                }
            }
            else
            {
                for (int i = 0; i <= 5; i++)
                {
                    bangos.Add("");
                }
            }
            return bangos;
        }

        /// <summary>
        /// Index follows input order from 0 with no upper bound, so passing more than six items
        /// sends indexes beyond those that GetMyNumberJigyoSenjusha reads back.
        /// </summary>
        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            if (isKaikeiMyNumber)
            {
                int id = 0;
                foreach (var bango in bangos)
                {
                    Execute(() => SetMyNumber("事業専従者", id, bango));
                    id++;
                }
            }
        }

        /// <summary>
        /// Generic form of the category reads: any category string and index go straight to the _V2
        /// adapter from 23.1. Lower versions return string.Empty.
        /// </summary>
        public string GetKojinBango(string category, int id)
        {
            return isKaikeiMyNumber ? Execute(() => GetMyNumber(category, id)) : string.Empty;
        }

        public void SetKojinBango(string category, int id, string value)
        {
            if (isKaikeiMyNumber)
                Execute(() => SetMyNumber(category, id, value));
        }

        /// <summary>
        /// Overloads the single-value GetMyNumber; callers reach this one only after the
        /// isKaikeiMyNumber gate.
        /// </summary>
        private string GetMyNumber(string category, int id)
        {
            return (adapter as IJigyoshoSetteiAdapter_V2).GetMyNumber(category, id);
        }

        private void SetMyNumber(string category, int id, string value)
        {
            (adapter as IJigyoshoSetteiAdapter_V2).SetMyNumber(category, id, value);       
        }

        /// <summary>
        /// 免税事業者であるか
        /// </summary>
        public bool IsMenzei
        {
            get
            {
                // Short-circuits to true below 26.1, so older versions report true without
                // touching the _V3 interface.
                return !isUriageShireKeigen || Execute(() =>
                    (adapter as IJigyoshoSetteiAdapter_V3).IsMenzei);
            }
        }

        /// <summary>
        /// 簡易課税制度を適用しているか
        /// </summary>
        public bool IsKaniKazei
        {
            get
            {
                // Same pattern as IsMenzei: true below 26.1, otherwise the _V3 value.
                return !isUriageShireKeigen || Execute(() =>
                    (adapter as IJigyoshoSetteiAdapter_V3).IsKaniKazei);
            }
        }

        /// <summary>
        /// 個人番号出力状態の設定
        /// </summary>
        /// <param name="hasOutput">true:印刷された／false:印刷されていない</param>
        public void SetMyNumberOutputStatus(bool hasOutput)
        {
            // Unlike the other members, this call is made directly on the _V3 adapter rather than
            // through Execute. Below 26.1 nothing happens.
            if (isKaikeiUchiwakeShoryaku)
            {
                (adapter as IJigyoshoSetteiAdapter_V3).SetMyNumberOutputStatus(hasOutput);
            }
        }

        /// <summary>
        /// 課税期間開始日が存在するか
        /// </summary>
        public bool IsExistKazeiKikanKaishibi
        {
            get
            {
                // Uses && rather than ||, so below 30.2 the result is false and the _V5 adapter is
                // never read.
                return isUchiKeigenZeiritsuTaisho && Execute(() =>
                    (adapter as IJigyoshoSetteiAdapter_V5)
                                                    .IsExistKazeiKikanKaishibi);
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Guards the dispose logic against running twice for this wrapper.
        /// </summary>
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Same pattern as the other wrappers: the adapter is disposed and nulled only on the
        /// explicit path, and only once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing && this.adapter != null) {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        /// <summary>
        /// Finalizer path; passes false so the adapter is left alone.
        /// </summary>
        ~JigyoshoSetteiAdapterWrapper()
        {
            Dispose(false);
        }

        #endregion
    }

    /// <summary>
    /// Forwards the four IPsGenkaShokyakuListAdapter members unchanged through Execute, with the
    /// same dispose handling as the other wrappers.
    /// </summary>
    public sealed class PsGenkaShokyakuListAdapterWrapper
        : AdapterWrapperBase, IPsGenkaShokyakuListAdapter
    {
        public PsGenkaShokyakuListAdapterWrapper(IPsGenkaShokyakuListAdapter adapter, IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
            : base(dataCtrlAdapter, jigyoshoAdapter)
        {
            this.adapter = adapter;
        }
        #region IPsGenkaShokyakuListAdapter メンバ

        public PsGenkaShokyakuRecord GetTotal()
        {
            return Execute(() => adapter.GetTotal());
        }

        public PsGenkaShokyakuRecord[] QueryArray()
        {
            return Execute(() => adapter.QueryArray());
        }

        public int QueryCount()
        {
            return Execute(() => adapter.QueryCount());
        }

        public void ReloadCache()
        {
            Execute(() => adapter.ReloadCache());
        }

        #endregion

        #region IDisposable メンバ

        private IPsGenkaShokyakuListAdapter adapter;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing && this.adapter != null) {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        ~PsGenkaShokyakuListAdapterWrapper()
        {
            Dispose(false);
        }

        #endregion
    }

    /// <summary>
    /// Forwards each output-manager read and write through Execute. Values are addressed by an
    /// integer id and, for some overloads, a row index.
    /// </summary>
    public sealed class PsKessanShoCommonOutputManagerWrapper
        : AdapterWrapperBase, IPsKessanShoCommonOutputManager
    {
        public PsKessanShoCommonOutputManagerWrapper(IPsKessanShoCommonOutputManager adapter, IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
            : base(dataCtrlAdapter, jigyoshoAdapter)
        {
            this.adapter = adapter;
        }

        #region IPsKessanShoCommonOutputManager メンバ

        /// <summary>
        /// Arguments go to the wrapped manager unchanged; any check on id and row is left to that
        /// adapter.
        /// </summary>
        public double? GetDouble(int id, int row)
        {
            return Execute(() => adapter.GetDouble(id, row));
        }

        public int GetKBN(int id)
        {
            return Execute(() => adapter.GetKBN(id));
        }

        public int GetRowCount(int id)
        {
            return Execute(() => adapter.GetRowCount(id));
        }

        public string GetString(int id)
        {
            return Execute(() => adapter.GetString(id));
        }

        public string GetString(int id, int row)
        {
            return Execute(() => adapter.GetString(id, row));
        }

        public void ReloadCache()
        {
            Execute(() => adapter.ReloadCache());
        }

        public void SetDouble(int id, double? value, int row)
        {
            Execute(() => adapter.SetDouble(id, value, row));
        }

        public void SetKBN(int id, int value)
        {
            Execute(() => adapter.SetKBN(id, value));
        }

        public void SetString(int id, string value)
        {
            Execute(() => adapter.SetString(id, value));
        }

        public void SetString(int id, string value, int row)
        {
            Execute(() => adapter.SetString(id, value, row));
        }

        /// <summary>
        /// Returns the wrapped manager's result; this wrapper does not track whether earlier Set
        /// calls were saved.
        /// </summary>
        public bool Update()
        {
            return Execute(() => adapter.Update());
        }

        #endregion

        #region IDisposable メンバ

        private IPsKessanShoCommonOutputManager adapter;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing && this.adapter != null) {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        ~PsKessanShoCommonOutputManagerWrapper()
        {
            Dispose(false);
        }
        #endregion
    }

    /// <summary>
    /// Pass-through for IPsKessanShoOutputManager. Each typed getter and setter comes in an id-only
    /// and an id-plus-row overload, all routed through Execute.
    /// </summary>
    public sealed class PsKessanShoOutputManagerWrapper
        : AdapterWrapperBase, IPsKessanShoOutputManager
    {
        public PsKessanShoOutputManagerWrapper(IPsKessanShoOutputManager adaprter, IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
            : base(dataCtrlAdapter, jigyoshoAdapter)
        {
            this.adapter = adaprter;
        }

        #region IPsKessanShoOutputManager メンバ

        public bool GetBoolean(int id)
        {
            return Execute(() => adapter.GetBoolean(id));
        }

        public bool GetBoolean(int id, int row)
        {
            return Execute(() => adapter.GetBoolean(id, row));
        }

        public DateTime? GetDate(int id)
        {
            return Execute(() => adapter.GetDate(id));
        }

        public DateTime? GetDate(int id, int row)
        {
            return Execute(() => adapter.GetDate(id, row));
        }

        public double? GetDouble(int id)
        {
            return Execute(() => adapter.GetDouble(id));
        }

        public double? GetDouble(int id, int row)
        {
            return Execute(() => adapter.GetDouble(id, row));
        }

        public int GetKBN(int id)
        {
            return Execute(() => adapter.GetKBN(id));
        }

        public int GetKBN(int id, int row)
        {
            return Execute(() => adapter.GetKBN(id, row));
        }

        /// <summary>
        /// One of the few members here not addressed by id; the value is computed by the wrapped
        /// manager.
        /// </summary>
        public double GetKojoMaeAmount()
        {
            return Execute(() => adapter.GetKojoMaeAmount());
        }

        public int? GetLong(int id)
        {
            return Execute(() => adapter.GetLong(id));
        }

        public int? GetLong(int id, int row)
        {
            return Execute(() => adapter.GetLong(id, row));
        }

        public int GetRowCount(int id)
        {
            return Execute(() => adapter.GetRowCount(id));
        }

        public string GetString(int id)
        {
            return Execute(() => adapter.GetString(id));
        }

        public string GetString(int id, int row)
        {
            return Execute(() => adapter.GetString(id, row));
        }

        public void ReloadCache()
        {
            Execute(() => adapter.ReloadCache());
        }

        public void SetBoolean(int id, bool value)
        {
            Execute(() => adapter.SetBoolean(id, value));
        }

        public void SetBoolean(int id, bool value, int row)
        {
            Execute(() => adapter.SetBoolean(id, value, row));
        }

        public void SetDate(int id, DateTime? value)
        {
            Execute(() => adapter.SetDate(id, value));
        }

        public void SetDate(int id, DateTime? value, int row)
        {
            Execute(() => adapter.SetDate(id, value, row));
        }

        public void SetDouble(int id, double? value)
        {
            Execute(() => adapter.SetDouble(id, value));
        }

        public void SetDouble(int id, double? value, int row)
        {
            Execute(() => adapter.SetDouble(id, value, row));
        }

        public void SetKBN(int id, int value)
        {
            Execute(() => adapter.SetKBN(id, value));
        }

        public void SetKBN(int id, int value, int row)
        {
            Execute(() => adapter.SetKBN(id, value, row));
        }

        /// <summary>
        /// Both nullable amounts are handed over together in one call, so the adapter receives them
        /// as a pair.
        /// </summary>
        public void SetKojoAmount(double? kojoAmount, double? fudosanKojoAmount)
        {
            Execute(() => adapter.SetKojoAmount(kojoAmount, fudosanKojoAmount));
        }

        public void SetLong(int id, int? value)
        {
            Execute(() => adapter.SetLong(id, value));
        }

        public void SetLong(int id, int? value, int row)
        {
            Execute(() => adapter.SetLong(id, value, row));
        }

        public void SetString(int id, string value)
        {
            Execute(() => adapter.SetString(id, value));
        }

        public void SetString(int id, string value, int row)
        {
            Execute(() => adapter.SetString(id, value, row));
        }

        /// <summary>
        /// SumUp and Update both return the adapter's boolean unchanged; calling one does not
        /// trigger the other here.
        /// </summary>
        public bool SumUp()
        {
            return Execute(() => adapter.SumUp());
        }

        public bool Update()
        {
            return Execute(() => adapter.Update());
        }

        #endregion

        #region IDisposable メンバ

        private IPsKessanShoOutputManager adapter;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed) {
                if (disposing && this.adapter != null) {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        ~PsKessanShoOutputManagerWrapper()
        {
            Dispose(false);
        }
        #endregion
    }
    /// <summary>
    /// Forwards user-log entries through Execute, except print entries, which are sent only when
    /// the caller-set version reaches 23.1 through the _V2 log interface.
    /// </summary>
    public sealed class UserLogAdapterWrapper : AdapterWrapperBase, IUserLogAdapterWrapper
    {
        public IUserLogAdapter adapter { get; set; }

        private bool isAvailablePrint
        {
            get
            {
                // Same test as isKaikeiVersionAfter(23, 1) in JigyoshoSetteiAdapterWrapper,
                // written inline: 23.0 gives false, 23.1 and 24.0 give true. Both parts read 0
                // until the version properties are set.
                return 23 < KaikeiMajorVersion ||
                    (23 == KaikeiMajorVersion && 1 <= KaikeiMinorVersion);
            }
        }

        /// <summary>
        /// Only the log adapter is kept; the other two adapters go to the base class.
        /// </summary>
        public UserLogAdapterWrapper(IUserLogAdapter adapter, IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
            : base(dataCtrlAdapter, jigyoshoAdapter)
        {
            this.adapter = adapter;
        }

        private IUserLogAdapter Adapter { get { return adapter; } }

        /// <summary>
        /// The only inputs to isAvailablePrint; they must be set before AppendLog_Print, otherwise
        /// the default 0.0 suppresses print entries.
        /// </summary>
        public int KaikeiMajorVersion { get; set; }
        public int KaikeiMinorVersion { get; set; }

        #region IUserLogAdapter メンバ

        public void AppendLog_Bootstrap(string screenName, string desc)
        {
            Execute(() => adapter.AppendLog_Bootstrap(screenName, desc));
        }

        public void AppendLog_Execute(string screenName, string desc)
        {
            Execute(() => adapter.AppendLog_Execute(screenName, desc));
        }

        public void AppendLog_Shutdown(string screenName, string desc)
        {
            Execute(() => adapter.AppendLog_Shutdown(screenName, desc));
        }

        /// <summary>
        /// Below 23.1 the entry is silently dropped; there is no fallback to another log method.
        /// </summary>
        public void AppendLog_Print(string screenName, string desc)
        {
            if (isAvailablePrint)
            {
                Execute(() => AppendLogPrint(screenName, desc));
            }
        }

        /// <summary>
        /// Reached only through the isAvailablePrint gate in AppendLog_Print, which decides whether
        /// the _V2 cast is tried.
        /// </summary>
        private void AppendLogPrint(string screenName, string desc)
        {
            (adapter as IUserLogAdapter_V2).AppendLog_Print(screenName, desc);
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Set on the first Dispose call, whichever path it takes.
        /// </summary>
        bool disposed;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes and nulls the log adapter only on the explicit path; later calls find disposed
        /// set and return.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && this.adapter != null)
                {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        /// <summary>
        /// Finalizer path; passes false so the log adapter is not disposed from here.
        /// </summary>
        ~UserLogAdapterWrapper()
        {
            Dispose(false);
        }

        #endregion
    }
}
