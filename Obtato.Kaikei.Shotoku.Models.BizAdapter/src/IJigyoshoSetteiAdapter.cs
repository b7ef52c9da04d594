using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static CommonDef;
    using static KessanshoDef;
    /// <summary>
    /// Read-only view of the business settings; dates are nullable because they may not be set.
    /// </summary>
    public interface IJigyoshoSetteiAdapter : IDisposable
    {
        #region プロパティ

        /// <summary>
        /// 会計科目体系を取得する
        /// </summary>
        KamokuTaikei KamokuTaikei { get; }
        /// <summary>
        /// 申告書種類を取得する
        /// </summary>
        ShinkokuKind ShinkokuKind { get; }
        /// <summary>
        /// 会社名を取得する
        /// </summary>
        String KaishaName { get; }
        /// <summary>
        /// 事業年度開始日を取得する
        /// </summary>
        Nullable<DateTime> BOP { get; }
        /// <summary>
        /// 事業年度終了日を取得する
        /// </summary>
        Nullable<DateTime> EOP { get; }
        /// <summary>
        /// 個人を取得する
        /// </summary>
        bool IsKojin { get; }
        /// <summary>
        /// 業種を取得する
        /// </summary>
        KessanshoType Gyoshu { get; }
        /// <summary>
        /// 一般を取得する
        /// </summary>
        bool IsIppan { get; }
        /// <summary>
        /// 不動産を取得する
        /// </summary>
        bool IsFudosan { get; }
        /// <summary>
        /// 農業を取得する
        /// </summary>
        bool IsNogyo { get; }
        /// <summary>
        /// 不動産(兼業)を取得する
        /// </summary>
        bool IsFudosanKengyo { get; }
        /// <summary>
        /// 製造原価を使うを取得する
        /// </summary>
        bool UseSeizoGenka { get; }
        /// <summary>
        /// 住所１を取得する
        /// </summary>
        String Address1 { get; }
        /// <summary>
        /// 住所２を取得する
        /// </summary>
        String Address2 { get; }
        /// <summary>
        /// 電話番号を取得する
        /// </summary>
        String TelNo1 { get; }
        /// <summary>
        /// 電話番号を取得する
        /// </summary>
        String TelNo2 { get; }
        /// <summary>
        /// 電話番号を取得する
        /// </summary>
        String TelNo3 { get; }

        #endregion
    }

	/// <summary>
	/// Later versions extend the earlier ones, so any implementation of a newer version also serves
	/// callers of the older interfaces.
	/// </summary>
	public interface IJigyoshoSetteiAdapter_V2 : IJigyoshoSetteiAdapter
	{
		#region プロパティ
		/// <summary>
		/// 事業主名を取得する
		/// </summary>
        String JigyonushiName { get; }
    
		/// <summary>
		/// マイナンバー IF用
		/// </summary>
		string MyNumber { get; set; }
		#endregion

		/// <summary>
		/// My Number values are addressed by a category string and an id.
		/// </summary>
		string GetMyNumber(string category, int id);

		void SetMyNumber(string category, int id, string value);
	}

	public interface IJigyoshoSetteiAdapter_V3 : IJigyoshoSetteiAdapter_V2
	{
		#region プロパティ
		/// <summary>
		/// is_menzei
		/// </summary>
		bool IsMenzei { get; }
		/// <summary>
		/// is_kani_kazei
		/// </summary>
		bool IsKaniKazei { get; }
		#endregion

		/// <summary>
		/// Records whether My Number data has been output.
		/// </summary>
		void SetMyNumberOutputStatus(bool hasOutput);
	}

	public interface IJigyoshoSetteiAdapter_V4 : IJigyoshoSetteiAdapter_V3
	{
		/// <summary>
		/// is_denshi_chobo_on
		/// </summary>
		bool IsDenshiChoboOn { get; }
	}

	public interface IJigyoshoSetteiAdapter_V5 : IJigyoshoSetteiAdapter_V4
	{
		/// <summary>
		/// 課税期間開始日の有無
		/// </summary>
		bool IsExistKazeiKikanKaishibi { get; }
	}
}
