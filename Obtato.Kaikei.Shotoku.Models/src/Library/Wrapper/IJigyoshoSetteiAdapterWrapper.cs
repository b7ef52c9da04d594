namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    using System;
    using Data;

    #region IJigyoshoSetteiAdapterWrapper

    /// <summary>
    /// IJigyoshoSetteiAdapterWrapperインタフェース
    /// </summary>
    public interface IJigyoshoSetteiAdapterWrapper : IDisposable
    {
        /// <summary>
        /// 会計期間（自）
        /// </summary>
        DateTime? BOP { get; }

        /// <summary>
        /// 会計期間（至）
        /// </summary>
        DateTime? EOP { get; }

        /// <summary>
        /// 業種
        /// </summary>
        KessanshoType Gyoshu { get; }

        /// <summary>
        /// 不動産計算取る
        ///</summary>
        Boolean IsFudosan { get; }

        /// <summary>
        /// 不動産兼業計算取るか
        ///</summary>
        Boolean IsFudosanKengyo { get; }

        /// <summary>
        /// 一般計算
        ///</summary>
        Boolean IsIppan { get; }

        /// <summary>
        /// 個人フラグ
        /// </summary>
        Boolean IsKojin { get; }

        /// <summary>
        /// 農業計算取るか
        /// </summary>
        Boolean IsNogyo { get; }

        /// <summary>
        /// 会社名
        /// </summary>
        string KaishaName { get; }

        /// <summary>
        /// 科目体系
        /// </summary>
        int KamokuTaikei { get; }

        /// <summary>
        /// 申告区分（決算書 or 申告書）
        /// </summary>
        ShinkokuKind ShinkokuKind { get; }

        /// <summary>
        /// 製造原価を使用するか
        /// </summary>
        bool UseSeizoGenka { get; }

        /// <summary>
        /// 住所
        /// </summary>
        string Address1 { get; }

        /// <summary>
        /// 住所
        /// </summary>
        string Address2 { get; }

        /// <summary>
        /// 電話（上）
        /// </summary>
        string TelNo1 { get; }

        /// <summary>
        /// 電話（中）
        /// </summary>
        string TelNo2 { get; }

        /// <summary>
        /// 電話（下)
        /// </summary>
        string TelNo3 { get; }

        /// <summary>
        /// 代表者名
        /// </summary>
        string JigyonushiName { get; }

        /// <summary>
        /// 電子帳簿で保存
        /// </summary>
        bool IsDenshiChoboOn { get; }
    }

    #endregion
}
