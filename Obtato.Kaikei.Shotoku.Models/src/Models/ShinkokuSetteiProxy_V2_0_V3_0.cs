/*
 * Forwards settings operations from the caller to a remote service through two proxy classes, one
 * bound to the V2 endpoint and one to the V3 endpoint. Each method wraps the matching contract
 * operation in a lambda and hands it to CallService from ProxyBase, which runs it against a
 * channel typed to that class's service contract. Whatever CallService returns goes straight back
 * to the caller with no checks or changes here. Neither class declares fields, so the endpoint
 * passed to the base constructor is their only setup. The V3 proxy repeats every V2 operation and
 * adds getters and setters for number strings.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models
{

    /// <summary>
    /// Obsolete with only a message and no error flag, so any use builds with a warning rather than
    /// failing.
    /// </summary>
    [Obsolete( "旧バージョンとの互換のためだけに残しています。移行完了後に削除されます。テストコード以外では使用しないでください" )]
    public class ShinkokuSetteiProxy_V2_0 : ProxyBase<IShinkokuSetteiService_V2_0>, IShinkokuSetteiProxy_V2_0
    {
        /// <summary>
        /// The endpoint is fixed here and passed to ProxyBase, so every call in this class goes to
        /// ShinkokuSetteiServiceV2; no constructor takes another endpoint.
        /// </summary>
        public ShinkokuSetteiProxy_V2_0()
            : base(ServiceEndpoint.ShinkokuSetteiServiceV2)
        { }


        #region IDisposable メンバー

        /// <summary>
        /// The body is empty, so disposing this proxy runs no cleanup of this class's own.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IShinkokuSetteiService_V2_0 メンバー

        /// <summary>
        /// Like every member below, this builds a lambda over the channel and passes it to
        /// CallService, adding no logic of its own.
        /// </summary>
        public void SumUpOutPutMgr()
        {
            this.CallService(Channel => Channel.SumUpOutPutMgr());

        }


        public void Initialize()
        {
            this.CallService(Channel => Channel.Initialize());
        }


        public 依頼税理士 LoadZeirishiData()
        {
            return this.CallService(Channel => Channel.LoadZeirishiData());
        }


        public 控除額設定 LoadKojoAmountSetting()
        {
            return this.CallService(Channel => Channel.LoadKojoAmountSetting());

        }


        /// <summary>
        /// The argument is captured by the lambda and sent as given; this class does no null check
        /// before the call.
        /// </summary>
        public void SaveKojoAmouontData( 控除額設定 data )
        {
            this.CallService(Channel => Channel.SaveKojoAmouontData(data));
        }


        /// <summary>
        /// Returns the service's result rather than the object passed in, so a caller holding the
        /// argument does not see what the service returned.
        /// </summary>
        public 事業主 ImportJigyoshuData( 事業主 data )
        {
            return this.CallService(Channel => Channel.ImportJigyoshuData(data));
        }


        public 事業主 LoadJigyoshuData()
        {
            return this.CallService(Channel => Channel.LoadJigyoshuData());
        }


        public 事業所情報 ImportJigyoshoData( 事業所情報 data )
        {
            return this.CallService(Channel => Channel.ImportJigyoshoData(data));
        }


        public 事業所情報 LoadJigyoshoData()
        {
            return this.CallService(Channel => Channel.LoadJigyoshoData());
        }


        /// <summary>
        /// The five-argument overload sends everything except the 帳票選択 settings, which only the
        /// six-argument overload below takes.
        /// </summary>
        public bool SaveAll( 事業主 jigyoshu, 依頼税理士 zeirishi, 事業所情報 jigyosho, 表示設定 display, 控除額設定 kojo )
        {
            return this.CallService(Channel => Channel.SaveAll(jigyoshu, zeirishi, jigyosho, display, kojo));
        }


        public 表示設定 LoadDisplaySetting()
        {
            return this.CallService(Channel => Channel.LoadDisplaySetting());
        }

        public void TeardownKojoAmountSettingChange()
        {
            this.CallService(Channel => Channel.TeardownKojoAmountSettingChange());
        }

        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            return this.CallService(Channel => Channel.LoadKojoAmountWithoutRefresh());
        }

        public void ChangeAoiroTokubetuKojoSetting( 控除額設定 data )
        {
            this.CallService(Channel => Channel.ChangeAoiroTokubetuKojoSetting(data));
        }

        /// <summary>
        /// Parameters share their type names; inside the lambda each name resolves to the
        /// parameter, so the six values reach the channel's six-argument SaveAll in this order.
        /// </summary>
        public bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択)
        {
            return this.CallService(Channel => Channel.SaveAll(事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, 帳票選択));
        }

        public 帳票選択 LoadChohyoSetting()
        {
            return this.CallService(Channel => Channel.LoadChohyoSetting());
        }

        public 操作ナビ LoadNavi()
        {
            return this.CallService(Channel => Channel.LoadNavi());
        }

        public void SaveNavi( 操作ナビ data )
        {
            this.CallService(Channel => Channel.SaveNavi(data));
        }

        #endregion
    }

    /// <summary>
    /// Derives from ProxyBase over the V3 contract rather than from the V2 proxy, so its channel is
    /// typed to IShinkokuSetteiService_V3_0 and the V2 operations below are declared again and
    /// reached through that same channel.
    /// </summary>
    [Obsolete( "旧バージョンとの互換のためだけに残しています。移行完了後に削除されます。テストコード以外では使用しないでください" )]
    public class ShinkokuSetteiProxy_V3_0 : ProxyBase<IShinkokuSetteiService_V3_0>, IShinkokuSetteiProxy_V3_0
    {
        /// <summary>
        /// Fixed to ShinkokuSetteiServiceV3, so both the repeated V2 operations and the number
        /// methods go to the V3 endpoint.
        /// </summary>
        public ShinkokuSetteiProxy_V3_0()
            : base(ServiceEndpoint.ShinkokuSetteiServiceV3)
        { }


        #region IDisposable メンバー

        /// <summary>
        /// Empty as in the V2 proxy; disposing runs no cleanup of this class's own.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IShinkokuSetteiService_V2_0 メンバー

        /// <summary>
        /// Same forwarding as the V2 proxy, but the call travels over the V3 channel.
        /// </summary>
        public void SumUpOutPutMgr()
        {
            this.CallService(Channel => Channel.SumUpOutPutMgr());

        }

        public void Initialize()
        {
            this.CallService(Channel => Channel.Initialize());
        }

        public 依頼税理士 LoadZeirishiData()
        {
            return this.CallService(Channel => Channel.LoadZeirishiData());
        }

        public 控除額設定 LoadKojoAmountSetting()
        {
            return this.CallService(Channel => Channel.LoadKojoAmountSetting());

        }

        public void SaveKojoAmouontData( 控除額設定 data )
        {
            this.CallService(Channel => Channel.SaveKojoAmouontData(data));
        }

        public 事業主 ImportJigyoshuData( 事業主 data )
        {
            return this.CallService(Channel => Channel.ImportJigyoshuData(data));
        }

        public 事業主 LoadJigyoshuData()
        {
            return this.CallService(Channel => Channel.LoadJigyoshuData());
        }

        public 事業所情報 ImportJigyoshoData( 事業所情報 data )
        {
            return this.CallService(Channel => Channel.ImportJigyoshoData(data));
        }

        public 事業所情報 LoadJigyoshoData()
        {
            return this.CallService(Channel => Channel.LoadJigyoshoData());
        }

        public bool SaveAll( 事業主 jigyoshu, 依頼税理士 zeirishi, 事業所情報 jigyosho, 表示設定 display, 控除額設定 kojo )
        {
            return this.CallService(Channel => Channel.SaveAll(jigyoshu, zeirishi, jigyosho, display, kojo));
        }

        public 表示設定 LoadDisplaySetting()
        {
            return this.CallService(Channel => Channel.LoadDisplaySetting());
        }

        public void TeardownKojoAmountSettingChange()
        {
            this.CallService(Channel => Channel.TeardownKojoAmountSettingChange());
        }

        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            return this.CallService(Channel => Channel.LoadKojoAmountWithoutRefresh());
        }

        public void ChangeAoiroTokubetuKojoSetting( 控除額設定 data )
        {
            this.CallService(Channel => Channel.ChangeAoiroTokubetuKojoSetting(data));
        }

        /// <summary>
        /// Same overload pair as in the V2 proxy; the six values go in the same order through the
        /// V3 channel.
        /// </summary>
        public bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択)
        {
            return this.CallService(Channel => Channel.SaveAll(事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, 帳票選択));
        }

        public 帳票選択 LoadChohyoSetting()
        {
            return this.CallService(Channel => Channel.LoadChohyoSetting());
        }

        public 操作ナビ LoadNavi()
        {
            return this.CallService(Channel => Channel.LoadNavi());
        }

        public void SaveNavi( 操作ナビ data )
        {
            this.CallService(Channel => Channel.SaveNavi(data));
        }

        #endregion

        #region IShinkokuSetteiService_V3_0 メンバー


        /// <summary>
        /// Returns the single string from CallService unchanged; a null or empty result is passed
        /// through as is.
        /// </summary>
        public string GetMyNumber()
        {
            return this.CallService(Channel => Channel.GetMyNumber());
        }

        /// <summary>
        /// The string is sent as given, with no format or length check in this class.
        /// </summary>
        public void SetMyNumber( string bango )
        {
            this.CallService(Channel => Channel.SetMyNumber(bango));
        }

        public string GetMyNumberHaigusha()
        {
            return this.CallService(Channel => Channel.GetMyNumberHaigusha());
        }

        public void SetMyNumberHaigusha( string bango )
        {
            this.CallService(Channel => Channel.SetMyNumberHaigusha(bango));
        }

        /// <summary>
        /// Returns a sequence, unlike GetMyNumber and GetMyNumberHaigusha, which return one string
        /// each.
        /// </summary>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            return this.CallService(Channel => Channel.GetMyNumberFuyoShinzoku());
        }

        /// <summary>
        /// The sequence is handed to the channel as given; an empty or null sequence is forwarded
        /// with no check here.
        /// </summary>
        public void SetMyNumberFuyoShinzoku( IEnumerable< string> bangos )
        {
            this.CallService(Channel => Channel.SetMyNumberFuyoShinzoku(bangos));
        }

        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            return this.CallService(Channel => Channel.GetMyNumberJigyoSenjusha());
        }

        /// <summary>
        /// Pairs with GetMyNumberJigyoSenjusha above and, like SetMyNumberFuyoShinzoku, forwards
        /// the sequence without checking it.
        /// </summary>
        public void SetMyNumberJigyoSenjusha( IEnumerable< string> bangos )
        {
            this.CallService(Channel => Channel.SetMyNumberJigyoSenjusha(bangos));
        }

        #endregion
    }

}
