/*
 * Holds the text marks that name timed operations in the performance log. Code in this document
 * joins each mark to a prefix as "prefix:mark", so a start call and an end call must use the same
 * constant to pair up.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    public class PerformanceLogMarks
    {
        public const string BackgroundNenchoProcess = "バックグランド年調プロセス起動";

        public const string NenchoInitialDisplay = "年調メイン初期表示";

        public const string NenchoAllDisplay = "年調メイン全表示";

        /// <summary>
        /// KyuyoPresenterBase.ViewLoaded ends the timing keyed by ViewName plus this mark.
        /// </summary>
        public const string FunctionalDisplay = "画面起動";

        public const string PrintDisplay = "印刷画面起動";

        /// <summary>
        /// ExportController.ExecExport times the export under the class name plus this mark.
        /// </summary>
        public const string Export = "エクスポート";

        public const string WorkingProgressWindow = "進捗一覧";

        public const string GensenChosyuhyoTeisyutsu = "提出有無自動摘要";

        public const string GensenChosyuhyoTekiyo = "摘要自動設定";

        public const string KafusokuSyukei = "過不足税額集計";

        public const string SokatuhyoSyukei = "総括表集計";

        public const string KinsyuSyukei = "金種表集計";

        public const string GoukeihyoSyukei = "合計表画面集計";

        public const string JyugyoinbetsuUchiwake = "従業員別内訳";

        public const string JyugyoinbetsuUchiwakeSyukei = "従業員別内訳集計";

        public const string TsukibetsuUchiwake = "月別内訳";

        public const string TsukibetsuUchiwakeSyukei = "月別内訳集計";

        public const string JigyosyoSetting = "事業所ダイアログ";

        public const string Seisan = "精算処理";

        public const string Filter = "絞り込み";

        public const string Zeigaku = "年税額算出";
    }
}
