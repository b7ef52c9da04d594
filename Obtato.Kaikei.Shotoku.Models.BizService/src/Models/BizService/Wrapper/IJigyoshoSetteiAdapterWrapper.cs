using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using AdapterDef = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
using AdapterRec = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonRec;

namespace Obtato.Kaikei.Shotoku.Models.BizService.Wrapper
{
    /// <summary>
    /// 事業所設定
    /// </summary>
    public interface IJigyoshoSetteiAdapterWrapper
    {
        /// <summary>
        /// オリジナルの事業所設定Adapterインスタンス
        /// </summary>
        IJigyoshoSetteiAdapter adapter { get; }

        /// <summary>
        /// 会計.NETメジャーバージョン
        /// </summary>
        int KaikeiMajorVersion { get; set; }

        /// <summary>
        /// 会計.NETマイナーバージョン
        /// </summary>
        int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// URL medif情報 住所1
        /// </summary>
        string Address1 { get; }

        /// <summary>
        /// URL medif情報 住所2
        /// </summary>
        string Address2 { get; }

        /// <summary>
        /// 事業開始つまり、年度開始日を取得します。
        /// </summary>
        DateTime? BOP { get; }

        /// <summary>
        /// オブジェクトのリソースを解放します
        /// </summary>
        void Dispose();

        /// <summary>
        /// 事業所終了つまり、年度終了日を取得します。
        /// </summary>
        DateTime? EOP { get; }

        /// <summary>
        /// 事業種類を取得します。
        /// </summary>
        Models.BizAdapter.KessanshoDef.KessanshoType Gyoshu { get; }

        /// <summary>
        /// 事業年度が不動産かどうか返します。
        /// </summary>
        bool IsFudosan { get; }

        /// <summary>
        /// 事業年度が青色不動産建設業かどうか返します。
        /// </summary>
        bool IsFudosanKengyo { get; }

        /// <summary>
        /// 事業年度が一般かどうか返します。
        /// </summary>
        bool IsIppan { get; }

        /// <summary>
        /// 事業年度が個人かどうか返します。
        /// </summary>
        bool IsKojin { get; }

        /// <summary>
        /// 事業年度が農業かどうか返します。
        /// </summary>
        bool IsNogyo { get; }

        /// <summary>
        /// 事業主の正式名称を取得する事ができます。
        /// </summary>
        string JigyonushiName { get; }

        /// <summary>
        /// KaishaName
        /// </summary>
        string KaishaName { get; }

        /// <summary>
        /// 科目体系を取得します。
        /// </summary>
        Models.BizAdapter.CommonDef.KamokuTaikei KamokuTaikei { get; }

        /// <summary>
        /// マイナンバーを取得、または設定します。(本人)
        /// </summary>
        string MyNumber { get; set; }

        /// <summary>
        /// マイナンバーを取得、または設定します。(配偶者)
        /// </summary>
        string MyNumberHaigusha { get; set; }

        /// <summary>
        /// マイナンバーを取得します(扶養親族)。
        /// </summary>
        System.Collections.Generic.IEnumerable<string> GetMyNumberFuyoShinzoku();

        /// <summary>
        /// マイナンバーを設定します(扶養親族)。
        /// </summary>
        void SetMyNumberFuyoShinzoku(System.Collections.Generic.IEnumerable<string> bangos);

        /// <summary>
        /// マイナンバーを取得します(事業専従者)。
        /// </summary>
        System.Collections.Generic.IEnumerable<string> GetMyNumberJigyoSenjusha();

        /// <summary>
        /// マイナンバーを設定します(事業専従者)。
        /// </summary>
        void SetMyNumberJigyoSenjusha(System.Collections.Generic.IEnumerable<string> bangos);

        /// <summary>
        /// 個人区分の固定資産のうちの本人、配偶者以下（中表または大表）の個人番号を取得します
        /// </summary>
        string GetKojinBango(string category, int index);

        /// <summary>
        /// 個人区分の固定資産のうちの本人、配偶者以下（中表または大表）の個人番号を設定します
        /// </summary>
        void SetKojinBango(string category, int index, string value);

        /// <summary>
        /// 申告種類を取得します。
        /// </summary>
        AdapterDef.ShinkokuKind ShinkokuKind { get; }

        /// <summary>
        /// URL medif情報 電話番号1
        /// </summary>
        string TelNo1 { get; }

        /// <summary>
        /// URL medif情報 電話番号2
        /// </summary>
        string TelNo2 { get; }

        /// <summary>
        /// URL medif情報 電話番号3
        /// </summary>
        string TelNo3 { get; }

        /// <summary>
        /// 製造原価科目を利用ならtrue.
        /// </summary>
        bool UseSeizoGenka { get; }

        /// <summary>
        /// 免税事業者かどうか
        /// </summary>
        bool IsMenzei { get; }

        /// <summary>
        /// 簡易課税制度選択届出書の有無
        /// </summary>
        bool IsKaniKazei { get; }

        /// <summary>
        /// マイナンバーの出力ステータスを更新する
        /// （ステータスにより、非公開処理をしてよいかを判定する）
        /// </summary>
        void SetMyNumberOutputStatus(bool hasOutput);

        /// <summary>
        /// 課税期間開始日が存在するかどうか
        /// </summary>
        bool IsExistKazeiKikanKaishibi { get; }
    }
}
