/*
 * Holds the reportName strings passed to on-the-fly reports; each value is a report title followed
 * by '#'.
 */
namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// オンザフライレポートの引数 reportName を格納しておく場所
    /// </summary>
    public static class ReportNames
    {
        /// <summary>
        /// All values end in '#', so a new entry should keep that suffix to match the others.
        /// </summary>
        public const string GensenChoshuhyo = "源泉徴収票#";
        public const string GensenChoshubo = "源泉徴収簿#";
        public const string NenchoMeisaiIchiran = "年調明細一覧#";
        public const string NenchoMeisaiKojin = "年調明細個人別#";
        public const string FuyokojoSinkokusho = "扶養控除等申告書#";
        public const string FuyokojoSinkokushoCompanyEmployeeInfo = "扶養控除申告書_会社従業員情報#";
        public const string HokenryoKojoSinkokusho = "保険料控除申告書#";
        public const string KihaishoKojoSinkokusho = "基_配_所控除申告書#";
        public const string HouteiChoshoGokeihyo = "法定調書合計表#";
        /// <summary>
        /// The two breakdown names begin with the same text as HouteiChoshoGokeihyo, so a prefix
        /// match on that title matches all three.
        /// </summary>
        public const string HouteiTsukibetsu = "法定調書合計表内訳_月別#";
        public const string HouteiJyugyoinbetsu = "法定調書合計表内訳_従業員別#";
        public const string Kinsyuhyo = "金種表#";
        public const string Sokatsuhyo = "給与支払報告書総括表#";
        public const string KahusokuZeigaku = "過不足税額一覧#";
    }
}
