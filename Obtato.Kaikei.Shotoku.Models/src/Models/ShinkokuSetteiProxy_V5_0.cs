/*
 * Wraps IShinkokuSetteiService_V5_0 as a client proxy bound to
 * ServiceEndpoint.ShinkokuSetteiServiceV5. It carries every operation of the 4.0 proxy plus three
 * more: a nullable 納税地種別 setter and a get/set pair that addresses personal numbers by category
 * string and index. Each operation method passes a lambda to the inherited CallService; the lambda
 * calls the same-named channel operation with the arguments untouched, and the method returns what
 * CallService yields. No fields exist, so nothing is validated, cached or ordered here, and
 * consistency between saves and loads rests with the service.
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
    /// 申告設定プロキシ Version 5.0
    /// </summary>
    public class ShinkokuSetteiProxy_V5_0 : ProxyBase<IShinkokuSetteiService_V5_0>, IShinkokuSetteiProxy_V5_0
    {
        /// <summary>
        /// 申告設定プロキシのインスタンスを生成
        /// </summary>
        public ShinkokuSetteiProxy_V5_0()
            : base(ServiceEndpoint.ShinkokuSetteiServiceV5)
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
            // A void call: the caller gets nothing back to inspect.
            this.CallService(Channel => Channel.SumUpOutPutMgr());
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Takes no arguments; since the proxy holds no state, its effect is entirely on the
            // service side.
            this.CallService(Channel => Channel.Initialize());
        }

        /// <summary>
        /// 依頼税理士情報を取得
        /// </summary>
        /// <returns>依頼税理士情報</returns>
        public 依頼税理士 LoadZeirishiData()
        {
            // The 依頼税理士 is returned as CallService yields it, with no null check in between.
            return this.CallService(Channel => Channel.LoadZeirishiData());
        }

        /// <summary>
        /// 控除額設定情報を取得
        /// </summary>
        /// <returns>控除額設定情報</returns>
        public 控除額設定 LoadKojoAmountSetting()
        {
            // The proxy does nothing to distinguish this read from LoadKojoAmountWithoutRefresh
            // beyond the operation name.
            return this.CallService(Channel => Channel.LoadKojoAmountSetting());
        }

        /// <summary>
        /// 控除額設定情報を保存
        /// </summary>
        /// <param name="data">控除額設定情報</param>
        public void SaveKojoAmouontData(控除額設定 data)
        {
            // data is captured by the lambda and sent unchanged, and nothing checks it first.
            this.CallService(Channel => Channel.SaveKojoAmouontData(data));
        }

        /// <summary>
        /// 事業主情報を取込
        /// </summary>
        /// <param name="data">事業主情報</param>
        /// <returns>事業主情報</returns>
        public 事業主 ImportJigyoshuData(事業主 data)
        {
            // The caller gets the 事業主 the service returns rather than its own argument back, so
            // the two should not be treated as the same instance.
            return this.CallService(Channel => Channel.ImportJigyoshuData(data));
        }

        /// <summary>
        /// 事業主情報を取得
        /// </summary>
        /// <returns>事業主情報</returns>
        public 事業主 LoadJigyoshuData()
        {
            // There is no local copy, so every call reaches the service.
            return this.CallService(Channel => Channel.LoadJigyoshuData());
        }

        /// <summary>
        /// 事業所情報を取込
        /// </summary>
        /// <param name="data">事業所情報</param>
        /// <returns>事業所情報</returns>
        public 事業所情報 ImportJigyoshoData(事業所情報 data)
        {
            // The import result comes from the service; a caller that keeps using the passed-in
            // 事業所情報 may miss what the service changed.
            return this.CallService(Channel => Channel.ImportJigyoshoData(data));
        }

        /// <summary>
        /// 事業所情報を取得
        /// </summary>
        /// <returns>事業所情報</returns>
        public 事業所情報 LoadJigyoshoData()
        {
            // Reads 事業所情報 afresh on each call, because nothing is stored here.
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
            // The cast selects the five-argument SaveAll declared on IShinkokuSetteiService. A
            // channel that did not implement that interface would make the cast throw
            // InvalidCastException. The bool result is returned as given.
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
            // 表示設定 has this dedicated reader, while writes go only through the SaveAll overloads.
            return this.CallService(Channel => Channel.LoadDisplaySetting());
        }

        /// <summary>
        /// 変更リストを破棄する
        /// </summary>
        public void TeardownKojoAmountSettingChange()
        {
            // Neither sends nor returns data; the change list it discards exists only behind the
            // channel.
            this.CallService(Channel => Channel.TeardownKojoAmountSettingChange());
        }

        /// <summary>
        /// 控除額設定情報を取得する、記憶している計算結果情報を利用した計算処理は実施しない。
        /// </summary>
        /// <returns>控除額設定情報</returns>
        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            // Returns 控除額設定 directly from its own operation; any difference from
            // LoadKojoAmountSetting lies in the service.
            return this.CallService(Channel => Channel.LoadKojoAmountWithoutRefresh());
        }

        /// <summary>
        /// 青色申告特別控除の設定情報を更新する
        /// </summary>
        /// <param name="data">控除額設定情報</param>
        public void ChangeAoiroTokubetuKojoSetting(控除額設定 data)
        {
            // Sends the entire 控除額設定 and returns nothing, so reading the updated settings needs a
            // separate Load call.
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
            // Casting to IShinkokuSetteiService_V2_0 binds this to that contract's six-argument
            // SaveAll, the only method here that writes 帳票選択. The parameters reuse their type
            // names, so the signature qualifies every type with Data.申告設定, and inside the body
            // each name is the argument.
            return this.CallService(Channel => ((IShinkokuSetteiService_V2_0)Channel).SaveAll(
                                        事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, 帳票選択));
        }

        /// <summary>
        /// 帳票選択情報を取得
        /// </summary>
        /// <returns>帳票選択情報</returns>
        public 帳票選択 LoadChohyoSetting()
        {
            // This is the read side of the 帳票選択 written by the six-argument SaveAll.
            return this.CallService(Channel => Channel.LoadChohyoSetting());
        }

        /// <summary>
        /// 操作ナビ情報を取得
        /// </summary>
        /// <returns>操作ナビ設定情報</returns>
        public Data.操作ナビ LoadNavi()
        {
            // Returns the 操作ナビ object exactly as the channel supplies it.
            return this.CallService(Channel => Channel.LoadNavi());
        }

        /// <summary>
        /// 操作ナビ情報を保存
        /// </summary>
        /// <param name="data">操作ナビ情報</param>
        public void SaveNavi(Data.操作ナビ data)
        {
            // Write counterpart of LoadNavi; there is no return value to confirm the write.
            this.CallService(Channel => Channel.SaveNavi(data));
        }

        /// <summary>
        /// 自己の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public string GetMyNumber()
        {
            // The number comes back as a plain string, with no formatting or checking in the
            // proxy.
            return this.CallService(Channel => Channel.GetMyNumber());
        }

        /// <summary>
        /// 自己の個人番号の設定
        /// </summary>
        /// <param name="bango">個人番号</param>
        public void SetMyNumber(string bango)
        {
            // Forwards bango unchanged, with no check before the call.
            this.CallService(Channel => Channel.SetMyNumber(bango));
        }

        /// <summary>
        /// 配偶者の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public string GetMyNumberHaigusha()
        {
            // Same string form as GetMyNumber, but for the 配偶者 entry.
            return this.CallService(Channel => Channel.GetMyNumberHaigusha());
        }

        /// <summary>
        /// 配偶者の個人番号の設定
        /// </summary>
        /// <param name="bango">個人番号</param>
        public void SetMyNumberHaigusha(string bango)
        {
            // Like SetMyNumber, this passes the string through untouched.
            this.CallService(Channel => Channel.SetMyNumberHaigusha(bango));
        }

        /// <summary>
        /// 扶養親族の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            // Returns the sequence as supplied; the proxy neither copies nor counts the entries.
            return this.CallService(Channel => Channel.GetMyNumberFuyoShinzoku());
        }

        /// <summary>
        /// 扶養親族の個人番号の設定
        /// </summary>
        /// <param name="bangos">個人番号配列</param>
        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            // The sequence is handed over as is, so any lazy enumeration happens wherever the
            // channel reads it.
            this.CallService(Channel => Channel.SetMyNumberFuyoShinzoku(bangos));
        }

        /// <summary>
        /// 事業専従者の個人番号の取得
        /// </summary>
        /// <returns>個人番号</returns>
        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            // Mirrors GetMyNumberFuyoShinzoku for the 事業専従者 entries.
            return this.CallService(Channel => Channel.GetMyNumberJigyoSenjusha());
        }

        /// <summary>
        /// 事業専従者の個人番号の設定
        /// </summary>
        /// <param name="bangos">個人番号配列</param>
        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            // Like the 扶養親族 setter, this sends the whole sequence unchecked.
            this.CallService(Channel => Channel.SetMyNumberJigyoSenjusha(bangos));
        }

        /// <summary>
        /// 個人番号を出力するかどうか
        /// </summary>
        /// <param name="hasOutput">true:出力する/false:出力しない</param>
        public void SetMyNumberOutputStatus(bool hasOutput)
        {
            // Sends only the flag; no number is passed or altered by this method.
            this.CallService(Channel => Channel.SetMyNumberOutputStatus(hasOutput));
        }

        /// <summary>
        /// 納税地種別を設定
        /// </summary>
        /// <param name="value">納税地情報</param>
        public void SetNozeichiShubetsu(申告書BPage1納税地種別? value)
        {
            // value is a nullable 申告書BPage1納税地種別, so null can reach the service as well as any
            // enum member; no check is made here.
            this.CallService(Channel => Channel.SetNozeichiShubetsu(value));
        }

        /// <summary>
        /// 個人番号取得
        /// </summary>
        /// <param name="category">個人番号情報</param>
        /// <param name="index">インデックス</param>
        /// <returns>個人番号</returns>
        public string GetKojinBango(string category, int index)
        {
            // Unlike the fixed per-role getters above, this picks a number by a category string
            // and an index. Neither is validated here, so an unknown category or out-of-range
            // index reaches the service as is.
            return this.CallService(c => c.GetKojinBango(category, index));
        }

        /// <summary>
        /// 個人番号保存
        /// </summary>
        /// <param name="category">個人番号情報</param>
        /// <param name="index">インデックス</param>
        /// <param name="value">個人番号</param>
        public void SetKojinBango(string category, int index, string value)
        {
            // Write counterpart of GetKojinBango, using the same category and index addressing;
            // value is forwarded unchanged.
            this.CallService(c => c.SetKojinBango(category, index, value));
        }
    }
}
