using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 事業所設定ロジックのインターフェースです。
    /// </summary>
    public interface IJigyoshoSetteiLogic : IDisposable
    {
        /// <summary>
        /// 事業開始つまり、年度開始日を取得します。
        /// </summary>
        System.Nullable<DateTime> BOP { get; }

        /// <summary>
        /// 事業所終了つまり、年度終了日を取得します。
        /// </summary>
        System.Nullable<DateTime> EOP { get; }

        /// <summary>
        /// 事業種類を取得します。
        /// </summary>
        Data.KessanshoType Gyoshu { get; }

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
        /// 会社名を取得します。
        /// </summary>
        string KaishaName { get; }

        /// <summary>
        /// 科目体系を取得します。
        /// </summary>
        int KamokuTaikei { get; }

        /// <summary>
        /// 申告種類を取得します。
        /// </summary>
        Data.ShinkokuKind ShinkokuKind { get; }

        /// <summary>
        /// 製造原価科目を利用ならtrue.
        /// </summary>
        bool UseSeizoGenka { get; }

        /// <summary>
        /// URL medif情報 住所1
        /// </summary>
        string Address1 { get; }

        /// <summary>
        /// URL medif情報 住所2
        /// </summary>
        string Address2 { get; }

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
        /// 事業主の正式名称を取得する事ができます。
        /// </summary>
        string JigyonushiName { get; }
        
        /// <summary>
        /// マイナンバーを取得、または設定します。
        /// </summary>
        string MyNumber { get; set; }

        /// <summary>
        /// マイナンバー（配偶者）を取得、または設定します。
        /// </summary>
        string MyNumberHaigusha { get; set; }

        /// <summary>
        /// マイナンバー(扶養親族)を取得します。
        /// </summary>
        /// <returns>マイナンバー(扶養親族)を順に返します。</returns>
        IEnumerable<string> GetMyNumberFuyoShinzoku();

        /// <summary>
        /// マイナンバー(扶養親族)を設定します。
        /// </summary>
        /// <param name="bangos">マイナンバーを順に渡します。</param>
        void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos);

        /// <summary>
        /// マイナンバー(事業専従者)を取得します。
        /// </summary>
        /// <returns>マイナンバー(事業専従者)を順に返します。</returns>
        IEnumerable<string> GetMyNumberJigyoSenjusha();

        /// <summary>
        /// マイナンバー(事業専従者)を設定します。
        /// </summary>
        /// <param name="bangos">マイナンバーを順に渡します。</param>
        void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos);

        /// <summary>
        /// 免税事業者フラグを取得します。
        /// </summary>
        bool IsMenzei { get; }

        /// <summary>
        /// 簡易課税区分を取得します。
        /// </summary>
        bool IsKaniKazei { get; }

        /// <summary>
        /// 電子帳簿保存をチェックする。
        /// </summary>
        bool IsDenshiChoboOn { get; }

        /// <summary>
        /// 事業所設定の課税期間開始日が設定されているかを表す値を取得します。
        /// </summary>
        bool IsExistKazeiKikanKaishibi { get; }
    }
}
