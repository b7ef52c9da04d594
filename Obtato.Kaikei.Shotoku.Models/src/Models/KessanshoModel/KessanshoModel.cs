/*
 * Builds the model layer for the settlement statement and 収支内訳書 forms. Thin service proxies
 * forward each operation to a remote IKessanshoService channel, with one subclass per form variant
 * that fixes its endpoint. KessanshoAdapterContainer carries the 事業所設定 adapter, and its IsIppan,
 * IsFudosan and IsFudosanKengyo flags decide which proxy and which child model are used.
 * KessanshoModelBase adds disposal, proxy switching and difference helpers to ModelBase, while
 * DummyChohyoModel and KessanshoDummyModelBase supply no-op or dummy-data behaviour. 収支内訳書Model is
 * wired up by its factories with shared messages and error info, sends summing and checks to a
 * main and a sub model, and uses ChangeModel to re-select both from the current flags and clear
 * their message lists.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    #region ServiceProxy
    /// <summary>
    /// サービスプロキシ - DI用
    /// </summary>
    public class KessanshoServiceProxy : ProxyBase<IKessanshoService>,
                                         IKessanshoServiceProxy
    {
        /// <summary>
        /// The endpoint goes to ProxyBase unchanged; the variant subclasses below pass a fixed
        /// ServiceEndpoint value, so their callers never choose one.
        /// </summary>
        public KessanshoServiceProxy(string endPoint)
            : base(endPoint)
        { }

        /// <summary>
        /// Empty, because this class adds no fields of its own to release; the models in this
        /// document give up proxies by calling Close.
        /// </summary>
        public void Dispose()
        {
        }

        public 所得税申告書 SumUpInternalKaikei(所得税申告書 data)
        {
            // Every operation follows one pattern: the lambda given to CallService receives the
            // channel and calls the same-named service operation, so the proxy adds no logic and
            // any result comes straight from the service.
            return this.CallService<所得税申告書>(
                Channel =>
                {
                return Channel.SumUpInternalKaikei(data);
                });
        }

        public void SetTokubetsuKanjoFlg()
        {
            // Void operations use the non-generic CallService overload; nothing is returned, so
            // their only effect is what the service does.
            CallService(Channel => Channel.SetTokubetsuKanjoFlg());
        }


        public decimal? GetAoiroTokubetuKojoMaeAmount()
        {
            // The nullable result is passed through as received, so a null from the service
            // reaches the caller unchanged.
            return this.CallService<decimal?>(
                Channel =>
                {
                return Channel.GetAoiroTokubetuKojoMaeAmount();
                });
        }

        public void SetCurrentFudosanAmount()
        {
            CallService(Channel => Channel.SetCurrentFudosanAmount());
        }

        public void SetKojoAmount()
        {
            CallService(Channel => Channel.SetKojoAmount());
        }

        public void SaveChohyoData(所得税申告書 data)
        {
            CallService(Channel => Channel.SaveChohyoData(data));
        }
        public void UpdateChohyoData(所得税申告書 data)
        {
            CallService(Channel => Channel.UpdateChohyoData(data));
        }
        public void ReloadSeparatelyCache()
        {
            CallService(Channel => Channel.ReloadSeparatelyCache());
        }

        public void SetupFudosanShotokuMapping(bool isETax, int countPerPage)
        {
            // isETax and countPerPage are forwarded as given, with no range check here.
            CallService(Channel => Channel.SetupFudosanShotokuMapping(isETax, countPerPage));
        }

        public void SetupKoteiShisanMapping(int countPerPage)
        {
            CallService(Channel => Channel.SetupKoteiShisanMapping(countPerPage));
        }

        public void SumUp()
        {
            CallService(Channel => Channel.SumUp());
        }


        public 所得税申告書 LoadChohyoData(所得税申告書 data, bool isETax)
        {
            // Callers get the service's 所得税申告書 through the return value.
            return this.CallService<所得税申告書>(
                Channel =>
                {
                return Channel.LoadChohyoData(data, isETax);
                });
        }
    }

    /// <summary>
    /// 青色一般用サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_BIppan : KessanshoServiceProxy
    {
        /// <summary>
        /// The parameterless constructor pins the endpoint, which lets this type meet the new()
        /// constraint of KessanshoModelBase.InitializeProxy&lt;TMain, TSub&gt;.
        /// </summary>
        public KessanshoServiceProxy_BIppan() : base(ServiceEndpoint.KessanshoServicce_AoiroIppan) { }
    }
    /// <summary>
    /// 青色農業用サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_BNogyo : KessanshoServiceProxy
    {
        public KessanshoServiceProxy_BNogyo() : base(ServiceEndpoint.KessanshoServicce_AoiroNogyo) { }
    }
    /// <summary>
    /// 青色不動産所得用サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_BFudosan : KessanshoServiceProxy
    {
        public KessanshoServiceProxy_BFudosan() : base(ServiceEndpoint.KessanshoServicce_AoiroFudosan) { }
    }
    /// <summary>
    /// 青色不動産所得(副業用)サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_BFudosanSub : KessanshoServiceProxy
    {
        /// <summary>
        /// The Sub variants serve the side-business 不動産 case; like the other subclasses, this one
        /// only fixes the endpoint.
        /// </summary>
        public KessanshoServiceProxy_BFudosanSub() : base(ServiceEndpoint.KessanshoServicce_AoiroFudosanSub) { }
    }
    /// <summary>
    /// 白色一般用サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_WIppan : KessanshoServiceProxy
    {
        public KessanshoServiceProxy_WIppan() : base(ServiceEndpoint.KessanshoServicce_ShiroIppan) { }
    }
    /// <summary>
    /// 白色不動産所得用サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_WFudosan : KessanshoServiceProxy
    {
        public KessanshoServiceProxy_WFudosan() : base(ServiceEndpoint.KessanshoServicce_ShiroFudosan) { }
    }
    /// <summary>
    /// 白色不動産所得(副業用)サービスプロキシ
    /// </summary>
    public class KessanshoServiceProxy_WFudosanSub : KessanshoServiceProxy
    {
        public KessanshoServiceProxy_WFudosanSub() : base(ServiceEndpoint.KessanshoServicce_ShiroFudosanSub) { }
    }

    #endregion

    #region Model & etc.
    /// <summary>
    /// モデール間共通で必要となる実装済みAdapterをまとめたクラス。DIコンテナに渡してContructor Injectionしてもらいます
    /// </summary>
    public class KessanshoAdapterContainer : IDisposable
    {
        /// <summary>
        /// 事業所設定Adapter
        /// </summary>
        public IJigyoshoSetteiAdapterWrapper JigyoshoAdp { get; set; }

        
        /// <summary>
        /// Create builds a container holding a fresh JigyoshoSetteiAdapterWrapper. The models below
        /// read that adapter's IsIppan, IsFudosan and IsFudosanKengyo flags to choose proxies and
        /// child models.
        /// </summary>
        public static KessanshoAdapterContainer Create()
        {
            return new KessanshoAdapterContainer()
            {
                JigyoshoAdp = new JigyoshoSetteiAdapterWrapper()
            };
        }

        #region IDisposable
        /// <summary>
        /// Guards Dispose(bool) so the adapter is disposed at most once, however many times Dispose
        /// is called.
        /// </summary>
        bool _disposed = false;

        /// <summary>
        /// リソースの解放処理を行います
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの解放処理を行います
        /// </summary>
        /// <param name="disposing">~xxx.Dispose()から呼ばれたかどうか（falseだったらファイナライザからの呼び出し）</param>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The adapter is disposed whatever the value of disposing. It is then nulled, so
                // later reads through this container see null rather than a disposed wrapper.
                JigyoshoAdp.Dispose();
                JigyoshoAdp = null;
                _disposed = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Model共通基底クラス
    /// </summary>
    public class ModelBase : IModelBase
    {
        /// <summary>
        /// Only Dispose(bool) sets this flag, and ThrowIfDisposed reads it. Derived overrides call
        /// the base last, so the flag flips only after their own cleanup has run.
        /// </summary>
        protected bool _disposed = false;

        /// <summary>
        /// Adapterをまとめたコンテナ
        /// </summary>
        public KessanshoAdapterContainer Container
        { get; set; }

        #region IDisposable
        /// <summary>
        /// リソースの解放処理を行います
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの解放処理を行います
        /// </summary>
        /// <param name="disposing">~xxx.Dispose()から呼ばれたかどうか（falseだったらファイナライザからの呼び出し）</param>
        protected virtual void Dispose(bool disposing)
        {
            // The base release only flips the flag; derived classes free their own members first
            // and then call this.
            if (!_disposed)
            {
                //Containerを減らすのはインジェクトした小口側で。 Adpなど他のメソッドも同じく。

                // ここまで実装したら_disposedをTrueに
                _disposed = true;
            }
        }

        #endregion

        protected void ThrowIfDisposed()
        {
            // Called at the start of the guarded members of 収支内訳書Model and of ReloadCache. The
            // ObjectDisposedException message is the runtime type's full name, such as the derived
            // model's type, not ModelBase.
            if (this._disposed)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }
    }
    /// <summary>
    /// 決算書編集系帳票Model
    /// </summary>
    public partial class KessanshoModelBase : ModelBase, IKessanshoModelBase
    {
        /// <summary>
        /// Optional checker. When it is set and reports 外部エラーが存在するか, GetValueWithValidation hides
        /// values. It is disposed together with this model.
        /// </summary>
        public IKessanshoDataCheck KessanshoDataCheck
        { get; set; }

        /// <summary>
        /// ModelFactory assigns the same chohyoErr object to each child model, and Dispose leaves
        /// it alone.
        /// </summary>
        public I帳票エラー情報 帳票エラー情報
        { get; set; }

        /// <summary>
        /// The current service proxy for this form. It stays null until a derived InitializeProxy
        /// assigns it, it is replaced by InitializeProxy&lt;TMain, TSub&gt;, and it is closed on
        /// Dispose.
        /// </summary>
        protected IKessanshoServiceProxy proxy;

        /// <summary>
        /// Leaves Container null. Callers must set Container before InitializeProxy&lt;TMain,
        /// TSub&gt; or ChangeModel reads the adapter flags.
        /// </summary>
        protected KessanshoModelBase() { }

        public KessanshoModelBase(KessanshoAdapterContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// プロキシを更新します
        /// </summary>
        public virtual void InitializeProxy()
        { }

        /// <summary>
        /// Shared core for derived InitializeProxy overrides. The old proxy is closed before it is
        /// replaced, then TMain is created when the adapter reports 不動産, otherwise TSub. For
        /// example, with IsFudosan true and TMain set to KessanshoServiceProxy_BFudosan, the new
        /// proxy targets the KessanshoServicce_AoiroFudosan endpoint.
        /// </summary>
        protected void InitializeProxy<TMain, TSub>()
                            where TMain : IKessanshoServiceProxy, new()
                            where TSub : IKessanshoServiceProxy, new()
        {
            // On the first call proxy is still null, so nothing is closed and a proxy is only
            // created.
            if (this.proxy != null)
            {
                this.proxy.Close();
            }

            // Requires Container and its JigyoshoAdp to be set. The flag is read on every call, so
            // calling again after the flag changes switches the endpoint.
            if (Container.JigyoshoAdp.IsFudosan)
            {
                this.proxy = new TMain();
            }
            else
            {
                this.proxy = new TSub();
            }
        }

        #region IDisposable
        /// <summary>
        /// Managed members are released only when disposing is true. base.Dispose runs in every
        /// case; on a repeated call the guard skips the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // 終了処理
                if (disposing)
                {
                    // Each member is nulled after it is released, so a repeated release finds null
                    // and skips it.
                    if (KessanshoDataCheck != null)
                    {
                        this.KessanshoDataCheck.Dispose();
                        this.KessanshoDataCheck = null;
                    }
                    if (proxy != null)
                    {
                        this.proxy.Close();
                        this.proxy = null;
                    }
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// プロキシのキャッシュをリロードします
        /// </summary>
        public virtual void ReloadCache()
        {
            // ThrowIfDisposed runs first, so a disposed model raises ObjectDisposedException
            // before the nulled proxy is touched. The proxy must already have been assigned by
            // InitializeProxy.
            this.ThrowIfDisposed();
            // Proxyを使っていないクラスで継承してください
            this.proxy.ReloadSeparatelyCache();
        }


        /// <summary>
        /// このModelの外部エラー状態適合性判定をした結果、値を返すかを判定した後に、適合しない場合はnullを返します
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected decimal? GetValueWithValidation(decimal? value)
        {
            // this.KessanshoDataCheckがnull or 外部エラーが存在しない場合
            if ( this.KessanshoDataCheck != null && this.KessanshoDataCheck.外部エラーが存在するか )
            {
                // Blanks the value whenever external errors exist. For example, 1000 comes back as
                // null while 外部エラーが存在するか is true, and as 1000 when it is false or no checker is
                // set.
                return null;
            }

            return value;
        }

        /// <summary>
        /// 決算書の金額 と 内訳の合計額 の計算を行います
        /// 差額計算（一般用・不動産所得用の贈与等で財産をもらった人の明細書のみ存在
        /// </summary>
        /// <param name="決算書の金額"></param>
        /// <param name="内訳の合計額"></param>
        /// <returns></returns>
        public static Pair<decimal?, decimal?> 差額計算_一致(Amount 決算書の金額, Amount 内訳の合計額)
        {
            // 差額 = 上記の二つの差
            var result = 決算書の金額 - 内訳の合計額;
            // Only an exact match suppresses the difference. A difference of 0 gives (決算書の金額,
            // null), while 5 or -5 gives (決算書の金額, 5) or (決算書の金額, -5). The first item is always the
            // statement amount, unchanged.
            if (result == 0)
            {
                return new Pair<decimal?, decimal?>(決算書の金額, null);
            }
            else
            {
                return new Pair<decimal?, decimal?>(決算書の金額, result);
            }
        }


        /// <summary>
        /// 決算書の金額 と 内訳の合計額 の計算を行います
        /// 差額計算（一般用・不動産所得用の贈与等で財産をもらった人の明細書のみ存在
        /// </summary>
        /// <param name="決算書の金額"></param>
        /// <param name="内訳の合計額"></param>
        /// <returns></returns>
        public static Pair<decimal?, decimal?> 差額計算_超過(Amount 決算書の金額, Amount 内訳の合計額)
        {
            // 差額 = 上記の二つの差
            var result = 決算書の金額 - 内訳の合計額;
            // Only a shortfall is reported. A difference of 0 or 20 gives (決算書の金額, null), while
            // -20, where the breakdown exceeds the statement amount, gives (決算書の金額, -20).
            if (0 <= result)
            {
                return new Pair<decimal?, decimal?>(決算書の金額, null);
            }
            else
            {
                return new Pair<decimal?, decimal?>(決算書の金額, result);
            }
        }

        /// <summary>
        /// 帳票ごとにDL方法を切り替え
        /// </summary>
        public virtual void ChangeModel()
        {
        }

        #region 不動産所得の収支の内訳
        /// <summary>
        /// 不動産所得の収支の内訳
        /// </summary>
        public class 不動産所得の収支の内訳
        {
            /// <summary>貸家貸地等の別1</summary>
            public string 貸家貸地等の別;
            /// <summary>用途２</summary>
            public string 用途;
            /// <summary>所在地 - Left3</summary>
            public string 所在地;
            /// <summary>住所 - Left</summary>
            public string 住所;
            /// <summary>氏名 - Left</summary>
            public string 氏名;
            /// <summary>契約期間_自 - Left</summary>
            public DateTime? 契約期間_自;
            /// <summary>契約期間_至 - Left</summary>
            public DateTime? 契約期間_至;
            /// <summary>面積 - Left</summary>
            public string 面積;
            /// <summary>月額</summary>
            public decimal? 月額;
            /// <summary>年額</summary>
            public decimal? 年額;
            /// <summary>礼金権利金更新料の別 - Left</summary>
            public int? 礼金権利金更新料_種別;
            /// <summary>礼金権利金更新料 - Left</summary>
            public decimal? 礼金権利金更新料_金額;
            /// <summary>他 - Left</summary>
            public decimal? その他;
            /// <summary>保証金　敷金の額（返還されないものは除く。）</summary>
            public decimal? 保証金;

            /// <summary>
            /// 初期化処理
            /// </summary>
            public 不動産所得の収支の内訳()
            {
                // Text fields start as empty strings rather than null, and every nullable date or
                // amount starts as null. An unfilled row therefore holds no values, but its
                // strings can be read without null checks.
                this.貸家貸地等の別 = string.Empty;
                this.用途 = string.Empty;
                this.所在地 = string.Empty;
                this.住所 = string.Empty;
                this.氏名 = string.Empty;
                this.契約期間_自 = default(DateTime?);
                this.契約期間_至 = default(DateTime?);
                this.面積 = string.Empty;
                this.月額 = default(decimal?);
                this.年額 = default(decimal?);
                this.礼金権利金更新料_種別 = default(int?);
                this.礼金権利金更新料_金額 = default(decimal?);
                this.その他 = default(decimal?);
                this.保証金 = default(decimal?);
            }
        }
        #endregion

        #region 固定資産内訳
        /// <summary>
        /// 固定資産内訳
        /// 「取得年月(年)」「取得年月(月)」は 自動計算も 帳票出力時は取得年月を展開してから出力します
        /// </summary>
        public class 固定資産内訳
        {
            /// <summary>名称 - Left</summary>
            public string 名称;
            /// <summary>面積又は数量 - Left</summary>
            public decimal? 面積又は数量;
            /// <summary>単位 - Left</summary>
            public string 単位;
            /// <summary>取得年月 - Logic</summary>
            public DateTime? 取得年月;
            /// <summary>取得年月年 - Logic</summary>
            public string 取得年月_年;
            /// <summary>取得年月月 - Logic</summary>
            public string 取得年月_月;
            /// <summary>取得価額 - Left</summary>
            public decimal? 取得価額;
            /// <summary>償却保証額 - Left</summary>
            public decimal? 償却保証額;
            /// <summary>償却基礎額 - Left</summary>
            public decimal? 償却基礎額;
            /// <summary>償却方法 - Left</summary>
            public string 償却方法;
            /// <summary>耐用年数</summary>
            public decimal? 耐用年数;
            /// <summary>償却率（少数扱い）</summary>
            public decimal? 償却率_実値;
            /// <summary>償却率 - Left</summary>
            public string 償却率;
            /// <summary>償却期間</summary>
            public decimal? 償却期間;
            /// <summary>普通償却費 - Logic.所得税申告書から取得する場合は計算結果を格納する</summary>
            public decimal? 普通償却費;
            /// <summary>割増償却費 - Logic.所得税申告書から取得する場合は計算結果を格納する</summary>
            public decimal? 割増償却費;
            /// <summary>償却費合計 - Left</summary>
            public decimal? 償却費合計;
            /// <summary>事業専用割合 - Left</summary>
            public decimal? 事業専用割合;
            /// <summary>必要経費算入額 - Left</summary>
            public decimal? 必要経費算入額;
            /// <summary>未償却残高 - Left</summary>
            public decimal? 未償却残高;
            /// <summary>摘要 - Left</summary>
            public string 摘要;

            /// <summary>
            /// 初期化処理
            /// </summary>
            public 固定資産内訳()
            {
                // Follows the same rule as the rental breakdown: text fields are empty, and all
                // amounts, rates and 取得年月 are null.
                this.名称 = string.Empty;
                this.面積又は数量 = default(decimal?);
                this.単位 = string.Empty;
                this.取得年月 = default(DateTime?);
                this.取得年月_年 = string.Empty;
                this.取得年月_月 = string.Empty;
                this.取得価額 = default(decimal?);
                this.償却保証額 = default(decimal?);
                this.償却基礎額 = default(decimal?);
                this.償却方法 = string.Empty;
                this.耐用年数 = default(decimal?);
                this.償却率_実値 = default(decimal?);
                this.償却率 = string.Empty;
                this.償却期間 = default(decimal?);
                this.普通償却費 = default(decimal?);
                this.割増償却費 = default(decimal?);
                this.償却費合計 = default(decimal?);
                this.事業専用割合 = default(decimal?);
                this.必要経費算入額 = default(decimal?);
                this.未償却残高 = default(decimal?);
                this.摘要 = string.Empty;
            }
        }
        #endregion
    }
    #region DymmyModel DummyModel
    /// <summary>
    /// ダミー帳票Model
    /// </summary>
    public class DummyChohyoModel : KessanshoModelBase, IShinkokuModel, IModelBase
    {
        /// <summary>
        /// 申告書データに数値を投げ込む（一般用・不動産所得用用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
        }
        /// <summary>
        /// 申告書データに数値を投げ込む（一般用・不動産所得用用, 在庫等情報が欲しいので, isEtax=false,true)
        /// </summary>
        /// <param name="data"></param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
        }
        /// <summary>
        /// 申告書データに数値を投げ込む（収支内訳書用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUp(ref 所得税申告書 data)
        {
        }
        /// <summary>
        /// プロキシのキャッシュをリロードします
        /// </summary>
        public override void ReloadCache()
        {
            //pass
        }

        /// <summary>
        /// 所得税申告書から帳票の内容となるClassにFillするイメージ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
        }

        /// <summary>
        /// 所得税申告書から帳票の内容となるClassにFillするイメージ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
        }

        /// <summary>
        /// 所得税申告書へ帳票の内容となるClassの内容を転記するイメージ
        /// 金額がFormModelDataのとき、予め計算しておいて、値のみCopyする
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void SaveChohyoData(所得税申告書 data)
        {
        }

        /// <summary>
        /// 提出書類画面から申告書データを使用した帳票の内容となるClassを再生成する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateChohyoData(所得税申告書 data)
        {
        }

        /// <summary>
        /// 平成31年まではe-Taxの電子データの取込時にイレイズする項目
        /// </summary>
        /// <param name="data"></param>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
        }

        /// <summary>
        /// InitializeProxy なんもしない
        /// </summary>
        public override void InitializeProxy()
        {
        }

        /// <summary>
        /// 特別勘定使用有無指定
        /// </summary>
        public override void Set_特別勘定使用有無()
        {
        }

        /// <summary>
        /// 控除額の設定
        /// </summary>
        public override void Set_控除額()
        {
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する（所得集計画面の基礎情報を再利用する)
        /// </summary>
        /// <returns></returns>
        public override decimal? Get_青色申告特別控除前の所得金額()
        {
            // Returns null, the same value the base contract uses for "no amount". This pairs with
            // the empty Set_ methods, so using this model as SubModel adds nothing to SumUp.
            return null;
        }

        /// <summary>
        /// 本年分の不動産所得の金額を設定する
        /// </summary>
        public override void Set_本年分の不動産所得の金額()
        {
        }
    }
    /// <summary>
    /// ダミーモデル基底クラス
    /// </summary>
    public partial class KessanshoDummyModelBase : DummyDataGenerator, IShinkokuModel, IKessanshoModelBase
    {
        #region IDisposable
        /// <summary>
        /// Does nothing, so the KessanshoDataCheck and Container assigned to this model are not
        /// released here.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
        /// <summary>
        /// 申告書データに数値を投げ込む（一般用・不動産所得用用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // Both SumUpExternal overloads and both LoadChohyoData overloads ignore isEtax and
            // fill data through SetDummyData. Because data is passed by ref, that method may
            // replace the caller's reference.
            SetDummyData(ref data);
        }
        /// <summary>
        /// 申告書データに数値を投げ込む（一般用・不動産所得用用, 在庫等情報が欲しいので, isEtax=false,true)
        /// </summary>
        /// <param name="data"></param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            SetDummyData(ref data);
        }
        /// <summary>
        /// 申告書データに数値を投げ込む（収支内訳書用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUp(ref 所得税申告書 data)
        {
            //pass
        }
        /// <summary>
        /// プロキシのキャッシュをリロードします
        /// </summary>
        public void ReloadCache()
        {
            //pass
        }

        /// <summary>
        /// 所得税申告書から帳票の内容となるClassにFillするイメージ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            SetDummyData(ref data);
        }

        /// <summary>
        /// 所得税申告書から帳票の内容となるClassにFillするイメージ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            SetDummyData(ref data);
        }

        /// <summary>
        /// 所得税申告書へ帳票の内容となるClassの内容を転記するイメージ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void SaveChohyoData(所得税申告書 data)
        {
            //pass
        }

        /// <summary>
        /// 提出書類画面から申告書データを使用した帳票の内容となるClassを再生成する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateChohyoData(所得税申告書 data)
        {
            //pass
        }

        /// <summary>
        /// 平成31年まではe-Taxの電子データの取込時にイレイズする項目
        /// </summary>
        /// <param name="data"></param>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            //pass
        }

        /// <summary>
        /// 不動産所得の収支の内訳のマッピングをします
        /// **2020年12月スコープ外、未検証**
        /// </summary>
        /// <param name="count">件数も)</param>
        /// <param name="mapper">(件数もらって Set_Dummy_Data( .... )する用の実装)</param>
        protected void 不動産所得の収支の内訳マッピング(int count, Action<int, KessanshoModelBase.不動産所得の収支の内訳> mapper)
        {
            // A single fixed end-of-day timestamp fills both contract dates, so these dates are
            // identical in every dummy row.
            var lastDate = new DateTime(2018, 12, 31, 23, 59, 59);
            // A count of 0 or less runs no iterations and never calls mapper. Otherwise mapper
            // gets indices 0 to count-1; for example, count 3 calls it with 0, 1 and 2.
            for (int i = 0; i < count; i++)
            {
                // A new row object is built on each iteration, so mapper can keep the reference it
                // receives without later rows overwriting it.
                var tmp = new KessanshoModelBase.不動産所得の収支の内訳();
                tmp.貸家貸地等の別 = this.DummyMaxFullString(10);
                tmp.用途 = this.DummyMaxFullString(12);
                tmp.所在地 = this.DummyMaxFullString(50);
                tmp.住所 = this.DummyMaxFullString(50);
                tmp.氏名 = this.DummyMaxFullString(20);
                tmp.契約期間_自 = lastDate;
                tmp.契約期間_至 = lastDate;
                // 面積 is a string field, so the decimal from DummyMaxDecimal becomes text through
                // ToString, which uses the current culture's decimal separator.
                tmp.面積 = this.DummyMaxDecimal(5, 1).ToString(); // 数字列を桁溢れしないように符号付して流し込む
                tmp.月額 = this.DummyMaxDecimal(11);
                tmp.年額 = this.DummyMaxDecimal(11);
                // The 種別 field is stored as an int, so the 礼金 enum member is converted with
                // Convert.ToInt32. Every dummy row uses this same kind.
                tmp.礼金権利金更新料_種別 = Convert.ToInt32(Data.青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別.礼金);
                tmp.礼金権利金更新料_金額 = this.DummyMaxDecimal(11);
                tmp.その他 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.保証金 = this.DummyMaxDecimal(11);
                // mapper receives the index together with the filled row; where the row goes is up
                // to the caller's delegate.
                mapper.Invoke(i, tmp);
            }
        }

        /// <summary>
        /// 固定資産内訳のマッピングをします
        /// **2020年12月スコープ外、未検証**
        /// </summary>
        /// <param name="count">件数も)</param>
        /// <param name="mapper">(件数もらって Set_Dummy_Data( .... )する用の実装)</param>
        protected void 固定資産マッピング(int count, Action<int, KessanshoModelBase.固定資産内訳> mapper)
        {
            // Same pattern as the 不動産 mapping: one fixed date, a fresh row per index, and mapper
            // called once per row.
            var lastDate = new DateTime(2018, 12, 31, 23, 59, 59);
            for (int i = 0; i < count; i++)
            {
                var tmp = new KessanshoModelBase.固定資産内訳();
                tmp.名称 = this.DummyMaxFullString(50);
                tmp.面積又は数量 = this.DummyMaxDecimal(5, 2);
                tmp.単位 = this.DummyMaxFullString(8);
                tmp.取得年月 = lastDate;
                // The year and month parts get their own dummy strings rather than being taken
                // from 取得年月, so they need not agree with that date.
                tmp.取得年月_年 = this.DummyMaxString(2);
                tmp.取得年月_月 = this.DummyMaxString(2);
                tmp.取得価額 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.償却保証額 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.償却基礎額 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.償却方法 = this.DummyMaxFullString(6);
                tmp.耐用年数 = this.DummyMaxDecimal(3);
                // The numeric rate and its text form 償却率 are filled independently, so they need
                // not match each other.
                tmp.償却率_実値 = this.DummyMaxDecimal(1, 3);
                tmp.償却率 = this.DummyMaxString(5);
                tmp.償却期間 = this.DummyMaxDecimal(2);
                tmp.普通償却費 = this.DummyMaxDecimal(12); // 数字列を桁溢れしないように符号付して流し込む
                tmp.割増償却費 = this.DummyMaxDecimal(11);
                tmp.償却費合計 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.事業専用割合 = this.DummyMaxDecimal(3, 2);
                tmp.必要経費算入額 = this.DummyMaxDecimal(11); // 数字列を桁溢れしないように符号付して流し込む
                tmp.未償却残高 = this.DummyMaxDecimal(12); // 数字列を桁溢れしないように符号付して流し込む
                tmp.摘要 = this.DummyMaxFullString(28);
                mapper.Invoke(i, tmp);
            }
        }

        /// <summary>
        /// Plain auto-properties. Unlike KessanshoModelBase, this class never consults or disposes
        /// the checker.
        /// </summary>
        public IKessanshoDataCheck KessanshoDataCheck
        { get; set; }

        public I帳票エラー情報 帳票エラー情報
        { get; set; }


        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する
        /// </summary>
        /// <returns></returns>
        public decimal? Get_青色申告特別控除前の所得金額()
        {
            return null;
        }

        /// <summary>
        /// 控除額の設定
        /// </summary>
        public void Set_控除額()
        {
        }

        /// <summary>
        /// 特別勘定使用有無指定
        /// </summary>
        public void Set_特別勘定使用有無()
        {
        }

        /// <summary>
        /// 本年分の不動産所得の金額を設定する
        /// </summary>
        public void Set_本年分の不動産所得の金額()
        {
        }

        /// <summary>
        /// InitializeProxy なんもしない
        /// </summary>
        public void InitializeProxy()
        {
        }

        /// <summary>
        /// 帳票毎にDL方法の変更
        /// </summary>
        public void ChangeModel()
        {
        }

        /// <summary>
        /// The factories assign this, but nothing in this class reads it.
        /// </summary>
        public KessanshoAdapterContainer Container { get; set; }
    }
    #endregion

    /// <summary>
    /// 収支内訳書Modelクラス
    /// </summary>
    public class 収支内訳書Model : KessanshoModelBase, IParentShinkokuModel, IShinkokuModel
    {
        #region IDisposable
        /// <summary>
        /// 終了処理はビュー側がDisposeするように、modelの終了処理でprinter.Disposeをする場合は呼ばない
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child models, the sub model and both checks are disposed only when disposing is
            // true; base.Dispose then releases this model's own checker and proxy and sets the
            // flag. MainModel and SubModel usually reference the same instances as the three named
            // children, and a child built on KessanshoModelBase ignores the second Dispose through
            // its _disposed guard.
            if (!_disposed)
            {
                // 終了処理
                if (disposing)
                {
                    if (IppanModel != null)
                    {
                        this.IppanModel.Dispose();
                        this.IppanModel = null;
                    }
                    if (FudosanModel != null)
                    {
                        this.FudosanModel.Dispose();
                        this.FudosanModel = null;
                    }
                    if (DummyModel != null)
                    {
                        this.DummyModel.Dispose();
                        this.DummyModel = null;
                    }
                    // The MainModel getter calls ThrowIfDisposed, and it still passes here because
                    // the flag is set only at the end, in base.Dispose.
                    if (MainModel != null)
                    {
                        this.MainModel.Dispose();
                        this.MainModel = null;
                    }
                    if (SubModel != null)
                    {
                        this.SubModel.Dispose();
                        this.SubModel = null;
                    }
                    if (this.控除額チェック != null)
                    {
                        this.控除額チェック.Dispose();
                        this.控除額チェック = null;
                    }
                    if (this.対応モジュールチェック != null)
                    {
                        this.対応モジュールチェック.Dispose();
                        this.対応モジュールチェック = null;
                    }
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// 控除額チェック
        /// </summary>
        public I控除額チェック_model_帳票共通 控除額チェック
        { get; set; }

        /// <summary>
        /// 対応モジュールチェック
        /// </summary>
        public I対応モジュールチェック_Model 対応モジュールチェック
        { get; set; }

        /// <summary>
        /// Backing fields for MainModel and SubModel. Their properties throw
        /// ObjectDisposedException once the model is disposed; IppanModel, FudosanModel and
        /// DummyModel are plain properties without that check.
        /// </summary>
        private IKessanshoModelBase _MainModel;
        /// <summary>
        /// Gets or sets MainModel
        /// </summary>
        public IKessanshoModelBase MainModel
        {
            get
            {
                this.ThrowIfDisposed();
                return _MainModel;
            }
            set
            {
                this.ThrowIfDisposed();
                _MainModel = value;
            }
        }

        private IKessanshoModelBase _SubModel;
        /// <summary>
        /// 副業用の不動産所得用
        /// </summary>
        public IKessanshoModelBase SubModel
        {
            get
            {
                this.ThrowIfDisposed();
                return _SubModel;
            }
            set
            {
                this.ThrowIfDisposed();
                _SubModel = value;
            }
        }

        /// <summary> 一般用 </summary>
        public IKessanshoModelBase IppanModel
        { get; set; }

        /// <summary> 不動産所得用 </summary>
        public IKessanshoModelBase FudosanModel
        { get; set; }

        /// <summary> Dummy </summary>
        public IKessanshoModelBase DummyModel
        { get; set; }

        /// <summary>
        /// 初期値代入のみ
        /// </summary>
        public 収支内訳書Model()
        {
            // Goes through the guarded setters, which pass because a new instance is not yet
            // disposed.
            this.MainModel = this.SubModel = null;
        }

        /// <summary>
        /// 申告書データに数値を投げ込む（収支内訳書用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // Passes isEtax false, but the two-argument overload ignores isEtax, so both overloads
            // end in SumUp.
            this.SumUpExternal(ref data, false);
        }

        /// <summary>
        /// 申告書データに数値を投げ込む（収支内訳書用：isEtax無関心)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax">無関心</param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            this.ThrowIfDisposed();
            this.SumUp(ref data);
        }

        /// <summary>
        /// 申告書データに数値を投げ込む（収支内訳書用）
        /// </summary>
        /// <param name="data"></param>
        public void SumUp(ref 所得税申告書 data)
        {
            this.ThrowIfDisposed();

            // Without a main model nothing runs: no 控除額 is set and neither check is made. This
            // happens after ModelFactory when the adapter reported neither IsIppan nor IsFudosan.
            if (this.MainModel == null)
            {
                // Mainに設定されるModelがない
                return;
            }

            // 控除額の設定
            this.MainModel.Set_控除額();
            // After either factory, SubModel is FudosanModel or DummyModel. The dummy's Set_控除額 is
            // empty, so the case without side-business 不動産 adds nothing here.
            if (this.SubModel != null)
            {
                this.SubModel.Set_控除額();
            }

            // 控除額の設定後に控除額チェックを行う
            if (this.控除額チェック != null)
            {
                // Both checks are optional and are skipped while unset, as after the constructor
                // alone; both factories assign them.
                this.控除額チェック.控除額チェック();
            }
            // 対応モジュールチェック
            if (this.対応モジュールチェック != null)
            {
                this.対応モジュールチェック.対応モジュールチェック();
            }
        }

        /// <summary>
        /// プロキシのキャッシュをリロードします
        /// </summary>
        public override void ReloadCache()
        {
            // This model holds no proxy, so only the disposed state is checked. Unlike the base
            // method, it does not depend on InitializeProxy having been called.
            this.ThrowIfDisposed();
        }

        #region Load / Save

        /// <summary>
        /// pass... ビュー側から申告書データを持たず
        /// </summary>
        /// <param name="data"></param>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            // Each load, save and clear member of this class only checks the disposed state. data
            // is left as given, even when it is passed by ref.
            this.ThrowIfDisposed();
        }

        /// <summary>
        /// LoadChohyoData()のEtax版
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isEtax"></param>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            this.ThrowIfDisposed();
            // pass...ビュー側から申告書データを持たず
        }

        /// <summary>
        /// 所得税申告書へ「帳票の内容となるClassのプロパティ」の内容を転記して保存するイメージ
        /// </summary>
        /// <param name="data">所得税申告書（DB新規保存）</param>
        public void SaveChohyoData(所得税申告書 data)
        {
            this.ThrowIfDisposed();

            //pass
        }

        /// <summary>
        /// 提出書類画面から申告書データを使用した帳票の内容となるClassを再生成する
        /// </summary>
        /// <param name="data">所得税申告書（DB上書き保存）</param>
        public void UpdateChohyoData(所得税申告書 data)
        {
            this.ThrowIfDisposed();
            // pass...
        }


        /// <summary>
        /// 平成31年まではe-Taxの電子データの取込時にイレイズする項目
        /// </summary>
        /// <param name="data">所得税申告書</param>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            this.ThrowIfDisposed();
            //pass;
        }
        #endregion

        /// <summary>
        /// 帳票ごとにDL方法を切り替え
        /// </summary>
        public override void ChangeModel()
        {
            // 一般
            if (this.Container.JigyoshoAdp.IsIppan)
            {
                // IsIppan and IsFudosan are tested separately rather than with else-if. When both
                // are true, FudosanModel wins as the later assignment; when neither is true,
                // MainModel keeps its previous value.
                this.MainModel = this.IppanModel;
            }
            // 不動産
            if (this.Container.JigyoshoAdp.IsFudosan)
            {
                this.MainModel = this.FudosanModel;
                // Only the 不動産 branch refreshes the proxy; IppanModel gets no InitializeProxy call
                // here.
                this.MainModel.InitializeProxy();// ここは更新する必要がある
            }
            // 不動産(副業用)
            if (this.Container.JigyoshoAdp.IsFudosanKengyo)
            {
                // When IsFudosan and IsFudosanKengyo both hold, MainModel and SubModel are the
                // same FudosanModel instance. InitializeProxy then runs on it twice, and the
                // second call closes the proxy made by the first.
                this.SubModel = this.FudosanModel;
                this.SubModel.InitializeProxy();
            }
            else
            {
                // Otherwise the no-op DummyModel takes the sub slot, so SubModel is non-null for
                // the clears below as long as DummyModel was assigned.
                this.SubModel = this.DummyModel;
            }

            // 現在保持しているメッセージリストをクリア
            this.控除額チェック.お知らせメッセージ一覧.Clear();
            // These clears require both checks and their message dictionaries to be set, as both
            // factories do.
            this.対応モジュールチェック.お知らせメッセージ一覧.Clear();
            // MainModel is null-checked because it can be unset, but SubModel is not. ChangeModel
            // therefore needs FudosanModel and DummyModel, each with a KessanshoDataCheck,
            // assigned beforehand.
            if (this.MainModel != null)
            {
                this.MainModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
                // Clearing the stored 前年度 result means the newly chosen model's check starts
                // without a result left over from the previous selection.
                this.MainModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
            }
            this.SubModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
            this.SubModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
        }

        /// <summary>
        /// 収支内訳書設定, 不動産所得の設定, チェックをする時
        /// </summary>
        /// <param name="container"></param>
        /// <param name="messageDic"></param>
        /// <param name="shinkokuModel"></param>
        /// <param name="chohyoErr"></param>
        /// <param name="exChk"></param>
        /// <returns></returns>
        public static List<IShinkokuModel> ModelFactory(
            KessanshoAdapterContainer container,
            IDictionary<お知らせメッセージID, お知らせ項目> messageDic,
            I申告設定_Model shinkokuModel, I帳票エラー情報 chohyoErr, Iデータチェック_Model_外部共通 exChk)
        {
            // The list order is fixed: the parent first, then MainModel, then SubModel. For
            // example, IsFudosan true with IsFudosanKengyo false gives [parent, FudosanModel,
            // DummyModel].
            var instanceList = new List<IShinkokuModel>();
            var Result = new 収支内訳書Model();

            // validations
            Result.Container = container;
            // Every check and child model receives the same container, messageDic and chohyoErr
            // references.
            Result.控除額チェック = new 控除額チェック_model_帳票共通(container);
            Result.控除額チェック.お知らせメッセージ一覧 = messageDic;
            Result.控除額チェック.決算書か = true;
            Result.対応モジュールチェック = new 対応モジュールチェック_Model(container);
            Result.対応モジュールチェック.お知らせメッセージ一覧 = messageDic;
            // The parent is added before its children exist. The list holds the reference, so the
            // assignments below are visible through it.
            instanceList.Add(Result);

            Result.IppanModel = new 収支内訳書_一般用_Model();
            Result.IppanModel.Container = Result.Container;
            Result.IppanModel.KessanshoDataCheck = new 収支内訳書データチェック_一般(Result.Container);
            Result.IppanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            Result.IppanModel.帳票エラー情報 = chohyoErr;
            // FudosanModel receives the container twice, once through its constructor and again
            // through the property, while IppanModel is constructed empty.
            Result.FudosanModel = new 収支内訳書_不動産所得用_Model(Result.Container);
            Result.FudosanModel.Container = Result.Container;
            Result.FudosanModel.KessanshoDataCheck = new 収支内訳書データチェック_不動産(Result.Container);
            Result.FudosanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            Result.FudosanModel.帳票エラー情報 = chohyoErr;
            Result.DummyModel = new DummyChohyoModel();
            Result.DummyModel.Container = Result.Container;
            Result.DummyModel.KessanshoDataCheck = new KessanshoDataCheckBase(Result.Container);
            Result.DummyModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            Result.DummyModel.帳票エラー情報 = chohyoErr;

            // 一般
            if (container.JigyoshoAdp.IsIppan)
            {
                Result.MainModel = Result.IppanModel;
            }
            // 不動産
            if (container.JigyoshoAdp.IsFudosan)
            {
                Result.MainModel = Result.FudosanModel;
            }

            // The as-cast yields null when MainModel was never set or does not implement
            // IShinkokuModel, so the second entry can be null.
            instanceList.Add(Result.MainModel as IShinkokuModel);
            // 不動産(副業用)
            if (container.JigyoshoAdp.IsFudosanKengyo)
            {
                // With both flags set, FudosanModel appears in the list twice, once as main and
                // once as sub.
                Result.SubModel = Result.FudosanModel;
            }
            else
            {
                // Without side-business 不動産, the dummy fills the sub slot, so the third entry is
                // never null because SubModel is unset.
                Result.SubModel = Result.DummyModel;
            }
            instanceList.Add(Result.SubModel as IShinkokuModel);

            return instanceList;
        }


        /// <summary>
        /// ダミーモデルをListに入れて返す（予め決められているメソッドを取り出してコールするために使う)
        /// </summary>
        /// <param name="container"></param>
        /// <param name="messageDic"></param>
        /// <returns></returns>
        public static List<IShinkokuModel> DummyModelFactory(
            KessanshoAdapterContainer container, IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            // Mirrors ModelFactory with Dummy implementations whose checks take no container. The
            // list shape and the main/sub choice follow the same adapter flags.
            var instanceList = new List<IShinkokuModel>();
            var Result = new Dummy収支内訳書Model();

            // validations
            Result.Container = container;
            Result.控除額チェック = new Dummy控除額チェック_model_帳票共通();
            Result.控除額チェック.お知らせメッセージ一覧 = messageDic;
            Result.控除額チェック.決算書か = true;
            Result.対応モジュールチェック = new Dummy対応モジュールチェック_Model();
            Result.対応モジュールチェック.お知らせメッセージ一覧 = messageDic;

            Result.IppanModel = new 収支内訳書_一般用_DummyModel();
            Result.IppanModel.Container = Result.Container;
            Result.IppanModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            Result.IppanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            // Unlike ModelFactory, each child gets its own Dummy_帳票エラー情報 instance instead of one
            // shared object.
            Result.IppanModel.帳票エラー情報 = new Dummy_帳票エラー情報();
            Result.FudosanModel = new 収支内訳書_不動産所得用_DummyModel();
            Result.FudosanModel.Container = Result.Container;
            Result.FudosanModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            Result.FudosanModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            Result.FudosanModel.帳票エラー情報 = new Dummy_帳票エラー情報();
            Result.DummyModel = new DummyChohyoModel();
            Result.DummyModel.Container = Result.Container;
            Result.DummyModel.KessanshoDataCheck = new Dummy_KessanshoDataCheck();
            Result.DummyModel.KessanshoDataCheck.お知らせメッセージ一覧 = messageDic;
            Result.DummyModel.帳票エラー情報 = new Dummy_帳票エラー情報();

            // Here the parent is added after its children are built. The list order still matches
            // ModelFactory: parent, main, sub.
            instanceList.Add(Result);

            // 一般
            if (container.JigyoshoAdp.IsIppan)
            {
                Result.MainModel = Result.IppanModel;
            }
            // 不動産
            if (container.JigyoshoAdp.IsFudosan)
            {
                Result.MainModel = Result.FudosanModel;
            }
            // Just as in ModelFactory, this entry is null when neither IsIppan nor IsFudosan is
            // set.
            instanceList.Add(Result.MainModel as IShinkokuModel);

            // 不動産(副業用)
            if (container.JigyoshoAdp.IsFudosanKengyo)
            {
                Result.SubModel = Result.FudosanModel;
            }
            else
            {
                Result.SubModel = Result.DummyModel;
            }
            instanceList.Add(Result.SubModel as IShinkokuModel);
            return instanceList;
        }
    }
    #endregion
}
