/*
 * Holds the question titles of the guidance question list as string constants, which the
 * content-board views use as keys into the 回答リスト answer collection of 申告診断. A lookup matches on
 * each constant's value, not its identifier. Because they are const, every value is compiled into
 * each place that uses it, so changing a value changes which answer entry those lookups reach.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation
{
    /// <summary>
    /// 文字列一覧
    /// </summary>
    static class StringTable
    {
        #region 質問リスト

        /// <summary>
        /// The value, not the identifier, is what a lookup matches, and the two can differ: 事業不動産所得
        /// holds "不動産所得".
        /// </summary>
        public const string 事業営業等所得 = "事業（営業等）所得";
        public const string 事業農業所得 = "事業（農業）所得";
        /// <summary>
        /// ShindanStep1Content enables this question only while either business-income answer above
        /// is true, and clears it when both are false.
        /// </summary>
        public const string 特例適用条文 = "特例適用条文";
        public const string 事業不動産所得 = "不動産所得";
        public const string 利子所得 = "利子所得";
        public const string 配当所得 = "配当所得";
        public const string 給与所得 = "給与所得";
        public const string 雑所得公的年金等 = "雑所得（公的年金等）";
        public const string 雑所得業務 = "雑所得（業務）";
        public const string 雑所得その他 = "雑所得（その他）";
        public const string 総合課税の譲渡所得 = "総合課税の譲渡所得";
        public const string 一時所得 = "一時所得";
        /// <summary>
        /// When this answer becomes false, ShindanStep1Content also sets the separate-residence
        /// question (配偶者親族事業専従者のうち別居の者の氏名住所) to false.
        /// </summary>
        public const string 事業専従者 = "事業専従者";
        public const string 雑損控除 = "雑損控除";
        public const string 医療費控除 = "医療費控除";
        public const string 社会保険料控除 = "社会保険料控除";
        public const string 小規模企業共済等掛金控除 = "小規模企業共済等掛金控除";
        public const string 生命保険料控除 = "生命保険料控除";
        public const string 地震保険料控除 = "地震保険料控除";
        public const string 寄附金控除 = "寄附金控除";
        /// <summary>
        /// ShindanStep2Content keeps 寡婦控除 and ひとり親控除 mutually exclusive: a true answer on one sets
        /// the other to false.
        /// </summary>
        public const string 寡婦控除 = "寡婦控除";
        public const string ひとり親控除 = "ひとり親控除";
        public const string 勤労学生控除 = "勤労学生控除";
        public const string 障害者控除 = "障害者控除";
        /// <summary>
        /// 配偶者控除 and 配偶者特別控除 form the same kind of exclusive pair in ShindanStep2Content.
        /// </summary>
        public const string 配偶者控除 = "配偶者控除";
        public const string 配偶者特別控除 = "配偶者特別控除";
        public const string 扶養控除 = "扶養控除";
        public const string 所得控除の記入省略 = "所得控除の記入省略";
        public const string 特定増改築等住宅借入金等特別控除 = "（特定増改築等）住宅借入金等特別控除";
        public const string 政党等寄附金等特別控除 = "政党等寄附金等特別控除";
        public const string 住宅耐震改修特別控除 = "住宅耐震改修特別控除";
        public const string 住宅特定改修特別控除 = "住宅特定改修特別控除";
        public const string 認定長期優良住宅新築等特別税額控除 = "認定長期優良住宅新築等特別税額控除";
        public const string 災害減免額 = "災害減免額";
        public const string 定額減税 = "定額減税";
        public const string 外国税額控除等 = "外国税額控除等";
        public const string 分配時調整外国税相当額控除 = "分配時調整外国税相当額控除";
        public const string 予定納税額 = "予定納税額";
        public const string 源泉徴収税額 = "源泉徴収税額";
        public const string 専従者給与控除額の合計 = "専従者給与（控除）額の合計";
        public const string 未納付の源泉徴収税額 = "未納付の源泉徴収税額";
        public const string 本年分で差し引く繰越損失額 = "本年分で差し引く繰越損失額";
        /// <summary>
        /// The value is the short "臨時所得金額". 平均課税対象金額変動_臨時所得の金額 below holds the full phrase, so the
        /// two constants name two different entries.
        /// </summary>
        public const string 平均課税対象金額変動臨時所得の金額 = "臨時所得金額";
        public const string 延納の届出 = "延納の届出";
        public const string 還付される税金の受取場所 = "還付される税金の受取場所";
        public const string 給与公的年金等以外の所得に係る住民税の徴収方法 = "給与公的年金等以外の所得に係る住民税の徴収方法";
        public const string 所得税で控除対象配偶者などとした専従者 = "所得税で控除対象配偶者などとした専従者";
        public const string 非上場株式の少額配当等 = "非上場株式の少額配当等";
        public const string 非居住者の特例 = "非居住者の特例";
        public const string 配当割額控除額 = "配当割額控除額";
        public const string 寄附金税額控除 = "寄附金税額控除";
        public const string 株式等譲渡所得割額控除額 = "株式等譲渡所得割額控除額";
        public const string 非課税所得など = "非課税所得など";
        public const string 事業用資産の譲渡損失など = "事業用資産の譲渡損失など";

        /// <summary>
        /// The constants in this group are not referenced by the views shown here.
        /// </summary>
        public const string 前年中の開廃業 = "前年中の開（廃）業";
        public const string 他都道府県の事務所等 = "他都道府県の事務所等";
        public const string 青色申告特別控除 = "青色申告特別控除";
        public const string 雑所得一時所得等の源泉徴収税額 = "雑所得・一時所得等の源泉徴収税額";
        public const string 平均課税対象金額変動_臨時所得の金額 = "平均課税対象金額変動・臨時所得の金額";
        public const string 配偶者親族事業専従者のうち別居の者の氏名住所 = "配偶者・親族・事業専従者のうち別居の者の氏名・住所";
        public const string 損益通算の特例適用前の不動産所得 = "損益通算の特例適用前の不動産所得";
        public const string 退職所得のある配偶者親族 = "退職所得のある配偶者親族";
        #endregion

    }
}
