/*
 * Wraps the service contract IShinkokuSetteiService_V4_0 as a client proxy bound to the
 * ServiceEndpoint.ShinkokuSetteiServiceV4 endpoint chosen in the constructor. Each operation
 * method hands a one-line lambda to CallService, inherited from ProxyBase. The lambda invokes the
 * same-named operation on the typed channel with the caller's arguments unchanged, and the method
 * returns what CallService yields where there is a result. The class declares no fields, so
 * nothing is cached or checked here. What a load returns after a save, import or teardown is
 * decided behind the channel.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 申告設定プロキシ Version 4.0
    /// </summary>
    public class ShinkokuSetteiProxy_V4_0 : ProxyBase<IShinkokuSetteiService_V4_0>, IShinkokuSetteiProxy_V4_0
    {
        /// <summary>
        /// 申告設定プロキシのインスタンスを生成
        /// </summary>
        public ShinkokuSetteiProxy_V4_0()
            : base(ServiceEndpoint.ShinkokuSetteiServiceV4)
        {
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 設定で保存されているデータを集計段階での所得控除に書き出す。
        /// </summary>
        public void SumUpOutPutMgr()
        {
            // No value comes back, so the caller has nothing to check once the call returns.
            this.CallService(Channel => Channel.SumUpOutPutMgr());
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Takes no arguments and touches no proxy state, since the class has no fields; its
            // whole effect lies behind the channel.
            this.CallService(Channel => Channel.Initialize());
        }

        /// <summary>
        /// 依頼税理士情報を取得
        /// </summary>
        /// <returns>依頼税理士情報</returns>
        public 依頼税理士 LoadZeirishiData()
        {
            // The 依頼税理士 result is returned exactly as CallService yields it, and no null check is
            // made here.
            return this.CallService(Channel => Channel.LoadZeirishiData());
        }

        /// <summary>
        /// 控除額設定情報を取得
        /// </summary>
        /// <returns>控除額設定情報</returns>
        public 控除額設定 LoadKojoAmountSetting()
        {
            // This method and LoadKojoAmountWithoutRefresh both read 控除額設定; the proxy adds nothing
            // to tell them apart, so the difference lies only in the service operation each one
            // calls.
            return this.CallService(Channel => Channel.LoadKojoAmountSetting());
        }

        /// <summary>
        /// 控除額設定情報を保存
        /// </summary>
        /// <param name="data">控除額設定情報</param>
        public void SaveKojoAmouontData(控除額設定 data)
        {
            // The data object is captured by the lambda and sent unchanged; nothing is validated
            // before the call.
            this.CallService(Channel => Channel.SaveKojoAmouontData(data));
        }

        /// <summary>
        /// 事業主情報を取込
        /// </summary>
        /// <param name="data">事業主情報</param>
        /// <returns>事業主情報</returns>
        public 事業主 ImportJigyoshuData(事業主 data)
        {
            // The returned 事業主 comes from the service, not from the argument, so callers should
            // not assume the two are the same instance.
            return this.CallService(Channel => Channel.ImportJigyoshuData(data));
        }

        /// <summary>
        /// 事業主情報を取得
        /// </summary>
        /// <returns>事業主情報</returns>
        public 事業主 LoadJigyoshuData()
        {
            // Each call reads 事業主 through the channel again, because the proxy keeps no copy
            // between calls.
            return this.CallService(Channel => Channel.LoadJigyoshuData());
        }

        /// <summary>
        /// 事業所情報を取込
        /// </summary>
        /// <param name="data">事業所情報</param>
        /// <returns>事業所情報</returns>
        public 事業所情報 ImportJigyoshoData(事業所情報 data)
        {
            // Follows the same import pattern as ImportJigyoshuData: the caller receives the 事業所情報
            // that the service returns.
            return this.CallService(Channel => Channel.ImportJigyoshoData(data));
        }

        /// <summary>
        /// 事業所情報を取得
        /// </summary>
        /// <returns>事業所情報</returns>
        public 事業所情報 LoadJigyoshoData()
        {
            // This is the read counterpart for 事業所情報, and every call goes through CallService
            // because nothing is cached here.
            return this.CallService(Channel => Channel.LoadJigyoshoData());
        }

        /// <summary>
        /// 入力項目を保存
        /// </summary>
        /// <param name="jigyoshu">事業主情報</param>
        /// <param name="zeirishi">依頼税理士情報</param>
        /// <param name="jigyosho">事業所情報</param>
        /// <param name="display">表示設定情報</param>
        /// <param name="kojo">控除設定情報</param>
        /// <returns>true/false</returns>
        public bool SaveAll(
            Data.申告設定.事業主 jigyoshu, Data.申告設定.依頼税理士 zeirishi,
            Data.申告設定.事業所情報 jigyosho, Data.申告設定.表示設定 display,
            Data.申告設定.控除額設定 kojo)
        {
            // The cast to IShinkokuSetteiService binds the call to that contract's five-argument
            // SaveAll. If the channel object did not implement that interface, the cast would
            // throw InvalidCastException when the method runs. The bool is passed back unchanged,
            // so its meaning is set by the service.
            return this.CallService(Channel =>
                                    ((IShinkokuSetteiService)Channel).
                                        SaveAll(jigyoshu, zeirishi, jigyosho, display, kojo));
        }

        /// <summary>
        /// 表示設定情報を取得
        /// </summary>
        /// <returns>表示設定情報</returns>
        public 表示設定 LoadDisplaySetting()
        {
            // 表示設定 is read here on its own, although both SaveAll overloads also write it.
            return this.CallService(Channel => Channel.LoadDisplaySetting());
        }

        /// <summary>
        /// 変更リストを破棄する
        /// </summary>
        public void TeardownKojoAmountSettingChange()
        {
            // Takes no arguments and returns nothing; the change list it discards, per its
            // summary, is held behind the channel, not in this class.
            this.CallService(Channel => Channel.TeardownKojoAmountSettingChange());
        }

        /// <summary>
        /// 控除額設定情報を取得する、記憶している計算結果情報を利用した計算処理は実施しない。
        /// </summary>
        /// <returns>控除額設定情報</returns>
        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            // The only difference from LoadKojoAmountSetting is the operation it calls; both
            // return 控除額設定 straight from the channel.
            return this.CallService(Channel => Channel.LoadKojoAmountWithoutRefresh());
        }

        /// <summary>
        /// 青色申告特別控除の設定情報を更新する
        /// </summary>
        /// <param name="data">控除額設定情報</param>
        public void ChangeAoiroTokubetuKojoSetting(控除額設定 data)
        {
            // Passes the whole 控除額設定 object and returns nothing, so a caller must read the result
            // back with one of the Load methods.
            this.CallService(Channel => Channel.ChangeAoiroTokubetuKojoSetting(data));
        }

        /// <summary>
        /// 画面で登録された各情報を保存
        /// </summary>
        /// <param name="事業主">事業主情報</param>
        /// <param name="依頼税理士">依頼税理士情報</param>
        /// <param name="事業所情報">事業所情報</param>
        /// <param name="表示設定">表示設定情報</param>
        /// <param name="控除額設定">控除額設定情報</param>
        /// <param name="帳票選択">帳票選択情報</param>
        /// <returns>true/false</returns>
        public bool SaveAll(
            Data.申告設定.事業主 事業主, Data.申告設定.依頼税理士 依頼税理士, Data.申告設定.事業所情報 事業所情報,
            Data.申告設定.表示設定 表示設定, Data.申告設定.控除額設定 控除額設定, Data.申告設定.帳票選択 帳票選択)
        {
            // The cast to IShinkokuSetteiService_V2_0 binds the call to that contract's SaveAll,
            // which adds 帳票選択 to the five values the other overload sends. The parameters here
            // share names with their types. The signature therefore spells every type with the
            // full Data.申告設定 prefix, and inside the body each name means the argument.
            return this.CallService(Channel => ((IShinkokuSetteiService_V2_0)Channel).SaveAll(
                                        事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, 帳票選択));
        }

        /// <summary>
        /// 帳票選択情報を取得
        /// </summary>
        /// <returns>帳票選択情報</returns>
        public 帳票選択 LoadChohyoSetting()
        {
            // In this class 帳票選択 is written only by the six-argument SaveAll; this method is its
            // read side.
            return this.CallService(Channel => Channel.LoadChohyoSetting());
        }

        /// <summary>
        /// 操作ナビ情報を取得
        /// </summary>
        /// <returns>操作ナビ設定情報</returns>
        public Data.操作ナビ LoadNavi()
        {
            // Returns the 操作ナビ object straight from the channel with no arguments.
            return this.CallService(Channel => Channel.LoadNavi());
        }

        /// <summary>
        /// 操作ナビ情報を保存
        /// </summary>
        /// <param name="data">操作ナビ情報</param>
        public void SaveNavi(Data.操作ナビ data)
        {
            // This is the write side of LoadNavi, and nothing is returned to confirm that the save
            // happened.
            this.CallService(Channel => Channel.SaveNavi(data));
        }

        /// <summary>
        /// 自己の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public string GetMyNumber()
        {
            // The number travels as a plain string, and the proxy applies no format check in
            // either direction.
            return this.CallService(Channel => Channel.GetMyNumber());
        }

        /// <summary>
        /// 自己の個人番号の設定
        /// </summary>
        /// <param name="bango">個人番号</param>
        public void SetMyNumber(string bango)
        {
            // bango is forwarded as given, with no check before the call.
            this.CallService(Channel => Channel.SetMyNumber(bango));
        }

        /// <summary>
        /// 配偶者の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public string GetMyNumberHaigusha()
        {
            // Returns the 配偶者 entry in the same string form as GetMyNumber.
            return this.CallService(Channel => Channel.GetMyNumberHaigusha());
        }

        /// <summary>
        /// 配偶者の個人番号の設定
        /// </summary>
        /// <param name="bango">個人番号</param>
        public void SetMyNumberHaigusha(string bango)
        {
            // Like SetMyNumber, this forwards the string unchanged.
            this.CallService(Channel => Channel.SetMyNumberHaigusha(bango));
        }

        /// <summary>
        /// 扶養親族の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            // The result is an IEnumerable<string> for possibly several 扶養親族. The proxy neither
            // copies nor counts it, so its length is whatever the service supplies.
            return this.CallService(Channel => Channel.GetMyNumberFuyoShinzoku());
        }

        /// <summary>
        /// 扶養親族の個人番号の設定
        /// </summary>
        /// <param name="bangos">個人番号配列</param>
        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            // The lambda captures the sequence and passes it as is. If the sequence is lazy, it is
            // enumerated wherever the channel reads it, not in this method.
            this.CallService(Channel => Channel.SetMyNumberFuyoShinzoku(bangos));
        }

        /// <summary>
        /// 事業専従者の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            // Has the same shape as GetMyNumberFuyoShinzoku, but for the 事業専従者 entries.
            return this.CallService(Channel => Channel.GetMyNumberJigyoSenjusha());
        }

        /// <summary>
        /// 事業専従者の個人番号の設定
        /// </summary>
        /// <param name="bangos">個人番号配列</param>
        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            // As with the 扶養親族 setter, the sequence is sent whole and unchecked.
            this.CallService(Channel => Channel.SetMyNumberJigyoSenjusha(bangos));
        }

        /// <summary>
        /// 個人番号を出力するかどうか
        /// </summary>
        /// <param name="hasOutput">true:出力する/false:出力しない</param>
        public void SetMyNumberOutputStatus(bool hasOutput)
        {
            // Only a flag is sent here; the stored numbers are not passed along or changed by this
            // method.
            this.CallService(Channel => Channel.SetMyNumberOutputStatus(hasOutput));
        }
    }
}
