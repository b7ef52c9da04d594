/*
 * Records user operations (screen displays, prints, CSV exports, help views and usage events) in
 * an operation log by passing key/value pairs to an external logging class that is loaded at run
 * time through reflection. Setup loads that class's assembly from a path relative to the entry
 * assembly, creates and initializes one logging object, and caches it with three MethodInfo
 * handles on a lazily created singleton. Each public Write method turns a caller's view, report,
 * form or screen name into an ID string through switch tables, returns without logging when
 * nothing matches, and otherwise sends a Type pair, a Target pair and then a flush call. Setup
 * must have completed before any Write method runs, because the write helpers invoke the cached
 * handles without checking them.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// 操作ログ用クラスです。
    /// </summary>
    public class OperationLogger
    {
        // 初期化メソッド
        private MethodInfo _InitializeStartupProxy;
        // 記録メソッド
        private MethodInfo _writeOpeLogStringMethod;
        // 書き込みメソッド
        private MethodInfo _writeOpeLogFlushMethod;
        // インスタンス
        object _loggerInstance;
        // 記録クラスのインスタンス
        static OperationLogger _instance;
        // 初期化したかどうか
        bool _isInitialized;

        /// <summary>
        /// インスタンスを返します。
        /// </summary>
        public static OperationLogger GetInstance()
        {
            // The instance is created on first use; every static method reaches the shared state
            // through this one object, so the handles cached by Setup are the ones the write
            // helpers later invoke.
            if (_instance == null)
            {
                // Only the private constructor runs here, so every field starts at its default and
                // _isInitialized stays false until Setup finishes.
                _instance = new OperationLogger();
            }
            // Later calls return the same object, so state set by Setup persists for the life of
            // the process.
            return _instance;
        }

        #region / * インスタンスを外部から作成できないように --- */

        private OperationLogger() { }
        #endregion

        #region / * 記録クラス --- */

        /// <summary>
        /// 操作ログの入力準備を行います。
        /// </summary>
        public static void Setup()
        {
            // Setup can be called more than once; after one successful run the flag check below
            // turns later calls into no-ops.
            OperationLogger logger = OperationLogger.GetInstance();

            if (logger._isInitialized == false)
            {
                // Only CodeBase is set on this AssemblyName, so the assembly is located by file
                // path rather than by display name.
                AssemblyName assemblyName = new AssemblyName();
                // _logDllFilePath begins with a backslash and "..", so plain concatenation onto
                // the entry assembly's directory gives a sibling path that GetFullPath then
                // normalizes; for an entry assembly in C:\a\b the result is C:\a\ followed by the
                // DLL file name.
                assemblyName.CodeBase = Path.GetFullPath(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + _logDllFilePath);
                // Builds the full path of a fixed executable name one directory above the entry
                // assembly's directory, using Path.Combine; this path is the single argument
                // passed to the initialization method below.
                string expeDir = Path.GetFullPath(Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ".."), "YKyuyo24.exe"));
                // If the file cannot be found or loaded, this throws before any field is assigned,
                // so the singleton stays uninitialized and a later Setup call can retry.
                Assembly asm = Assembly.Load(assemblyName);
                // GetType returns null when the class name is not found in the loaded assembly,
                // and the GetMethod calls below would then fail with a NullReferenceException.
                Type t = asm.GetType(_className);
                // Methods are looked up by exact public name; GetMethod returns null for a missing
                // name, and that null only surfaces when the handle is invoked.
                logger._InitializeStartupProxy = t.GetMethod("InitializeStartupProxy");
                logger._writeOpeLogStringMethod = t.GetMethod("WriteOpeLogString17");
                // The flush handle is cached with the string handle; each log entry uses both, the
                // string method twice and then this one once.
                logger._writeOpeLogFlushMethod = t.GetMethod("WriteOpeLogFlush17");
                // The logging object is created through its public parameterless constructor; all
                // later writes are invoked on this single object.
                object instance = Activator.CreateInstance(t);
                // Initialization runs before the object is stored, so the write helpers only ever
                // see an object that has passed through this call.
                logger._InitializeStartupProxy.Invoke(instance, new object[] { expeDir});
                logger._loggerInstance = instance;
                // The flag is set only after every step above has succeeded; if any of them
                // throws, it stays false and the next Setup call repeats the whole sequence.
                logger._isInitialized = true;
            }
        }

        /// <summary>
        /// 画面表示情報を操作ログに記録します。
        /// </summary>
        /// <param name="value">画面の表示ID</param>
        public static void WriteDispLog(string value)
        {
            // Every log entry follows the same three calls: a Type pair, a Target pair, then a
            // flush; here the caller's display ID is passed through unchanged, with no mapping and
            // no empty check.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_DISPLAY);
            OperationLogger.WriteOpeLogString(KEY_TARGET, value);
            OperationLogger.WriteOpeLogFlush();
        }

        /// <summary>
        /// 年末調整モジュールにおける画面表示情報を操作ログに記録します。
        /// </summary>
        /// <param name="viewName">画面のビュー名</param>
        public static void WriteDispNenchoViewLog(string viewName)
        {
            // Every matched case assigns an ID and the default returns, so the write below runs
            // only for one of the nine listed view names.
            string dispId = String.Empty;

            // Example: "FuyokojoView" selects DISPID_扶養控除等申告書, "P20011", and the entry logged is
            // Type=Display, Target=P20011.
            switch(viewName)
            {
                case "GensenChoshuhyoView":
                    dispId = OperationLogger.DISPID_源泉徴収票;
                    break;
                case "HouteiChoshoGokeihyoView":
                    dispId = OperationLogger.DISPID_法定調書合計表;
                    break;
                case "FuyokojoView":
                    dispId = OperationLogger.DISPID_扶養控除等申告書;
                    break;
                case "HokenryoKojoView":
                    dispId = OperationLogger.DISPID_保険料控除申告書;
                    break;
                case "KihaishoKojoView":
                    dispId = OperationLogger.DISPID_基配所控除等申告書;
                    break;
                case "KazeigakuTnekiTargetView":
                    dispId = OperationLogger.DISPID_課税支給額転記_対象従業員;
                    break;
                case "JutakuLoanView":
                    dispId = OperationLogger.DISPID_住宅ローン;
                    break;
                case "ZenshokuView":
                    dispId = OperationLogger.DISPID_前職情報;
                    break;
                case "SokatsuhyoView":
                    dispId = OperationLogger.DISPID_給与支払報告書_総括表;
                    break;
                default:
                    // View names not in the table are skipped silently and nothing is logged.
                    return;
            }

            // Uses the same Display type as WriteDispLog, so both methods produce entries of the
            // same shape.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_DISPLAY);
            OperationLogger.WriteOpeLogString(KEY_TARGET, dispId);
            OperationLogger.WriteOpeLogFlush();
        }

        /// <summary>
        /// 印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="reportName">レポートの書式名</param>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        public static void WritePrintLog(string reportName, string formName)
        {
            // Two-level lookup: reportName picks a per-report mapper, and that mapper turns the
            // print dialog's form name into a FORMID; a report name that is not in the switch
            // leaves this empty.
            string printLogValue = String.Empty;

            // There is no default branch, so an unknown report name falls through to the empty
            // check below.
            switch(reportName)
            {
                // Report names in this table end with "#", so callers must pass the name with that
                // suffix for a case to match.
                case "源泉徴収票#":
                    printLogValue = GetGensenChoshuhyoPrintFormLogValue(formName);
                    break;
                case "源泉徴収簿#":
                    printLogValue = GetGensenChoshuboPrintFormLogValue(formName);
                    break;
                case "扶養控除等申告書#":
                    printLogValue = GetFuyokojoSinkokushoPrintFormLogValue(formName);
                    break;
                case "扶養控除申告書_会社従業員情報#":
                    printLogValue = GetFuyokojoSinkokushoCompanyEmployeeInfoPrintFormLogValue(formName);
                    break;
                case "保険料控除申告書#":
                    printLogValue = GetHokenryoKojoSinkokushoPrintFormLogValue(formName);
                    break;
                case "基_配_所控除申告書#":
                    printLogValue = GetKihaishoKojoSinkokushoPrintFormLogValue(formName);
                    break;
                case "法定調書合計表#":
                    printLogValue = GetHouteiChoshoGokeihyoPrintFormLogValue(formName);
                    break;
                case "給与支払報告書総括表#":
                    printLogValue = GetSokatsuhyoPrintFormLogValue(formName);
                    break;
                case "年調明細個人別#":
                    printLogValue = GetNenchoMeisaiKojinPrintFormLogValue(formName);
                    break;
                case "年調明細一覧#":
                    printLogValue = GetNenchoMeisaiIchiranPrintFormLogValue(formName);
                    break;
                case "過不足税額一覧#":
                    printLogValue = GetKahusokuZeigakuPrintFormLogValue(formName);
                    break;
                case "金種表#":
                    printLogValue = GetKinsyuhyoPrintFormLogValue(formName);
                    break;
                case "法定調書合計表内訳_従業員別#":
                    printLogValue = GetHouteiJyugyoinbetsuPrintFormLogValue(formName);
                    break;
                case "法定調書合計表内訳_月別#":
                    printLogValue = GetHouteiTsukibetsuPrintFormLogValue(formName);
                    break;
            }

            // Covers both an unknown report name and a form name the chosen mapper does not
            // recognize. Example: reportName "源泉徴収票#" with formName "A4単票（モノクロ）" yields "20120"
            // and logs Type=Print, Target=20120, while an unrecognized form name under the same
            // report yields String.Empty and returns here.
            if(printLogValue == String.Empty)
            {
                return;
            }

            // Printed forms are logged with the Print type and the form ID as the target.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_PRINT);
            OperationLogger.WriteOpeLogString(KEY_TARGET, printLogValue);
            OperationLogger.WriteOpeLogFlush();
        }

        /// <summary>
        /// CSV出力情報を操作ログに記録します。
        /// </summary>
        /// <param name="reportName">レポートの書式名</param>
        public static void WriteCsvLog(string reportName)
        {
            // Maps a CSV report name to its CSV form ID; unlike the WritePrintLog table, these
            // names carry no "#" suffix.
            string csvLogValue = String.Empty;

            switch(reportName)
            {
                case "年末調整明細一覧表":
                    csvLogValue = OperationLogger.FORMID_年末調明細一覧表_CSV;
                    break;
                case "年末調整金種表":
                    csvLogValue = OperationLogger.FORMID_金種表_CSV;
                    break;
                default:
                    // Unknown report names return here before anything is logged.
                    return;
            }

            if(csvLogValue == String.Empty)
            {
                return;
            }

            // CSV exports use the same Print type as printed forms and are told apart only by
            // their CSV form IDs.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_PRINT);
            OperationLogger.WriteOpeLogString(KEY_TARGET, csvLogValue);
            OperationLogger.WriteOpeLogFlush();
        }

        /// <summary>
        /// 年調明細個人別における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetNenchoMeisaiKojinPrintFormLogValue(string formName)
        {
            // Every per-report mapper below follows one rule: it returns the FORMID for an exact
            // form-name match and String.Empty for anything else, including null, since a switch
            // on a null string matches no case label.
            string printLogValue = String.Empty;

            switch(formName)
            {
                // String cases compare ordinally and case-sensitively, so a name that differs only
                // in bracket width or spacing does not match and produces String.Empty.
                case "年調明細個人(普通紙)":
                    printLogValue = OperationLogger.FORMID_年末調整明細書_A4単票;
                    break;
                     
            }
            
            // The empty result is what makes WritePrintLog skip logging for this report.
            return printLogValue;
        }

        /// <summary>
        /// 年調明細一覧における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetNenchoMeisaiIchiranPrintFormLogValue(string formName)
        {
            string printLogVaue = String.Empty;

            switch(formName)
            {
                case "年調明細一覧(普通紙)":
                    printLogVaue = OperationLogger.FORMID_年末調明細一覧表_A4単票;
                    break;
            }

            // Returns String.Empty for any form name other than the single listed one.
            return printLogVaue;
        }

        /// <summary>
        /// 過不足税額一覧における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetKahusokuZeigakuPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                case "過不足税額一覧表":
                    printLogValue = OperationLogger.FORMID_過不足税額一覧_A4単票;
                    break;
            }

            // The single recognized name has no paper-type suffix, unlike the other one-case
            // mappers.
            return printLogValue;
        }

        /// <summary>
        /// 金種表における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetKinsyuhyoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // This label contains a half-width space and full-width brackets, and both must
                // match exactly.
                case "金種表 単票(罫線有)":
                    printLogValue = OperationLogger.FORMID_金種表_A4単票;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 法定調書合計表内訳（従業員別）における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetHouteiJyugyoinbetsuPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // This label uses full-width parentheses, while the report key in WritePrintLog
                // uses underscores, so the two strings are matched independently.
                case "法定調書合計表内訳（従業員別）":
                    printLogValue = OperationLogger.FORMID_法定調書合計表_従業員別_A4単票;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 法定調書合計表内訳（月別）における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetHouteiTsukibetsuPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // Same rule as the employee breakdown mapper: a single exact label, otherwise
                // String.Empty.
                case "法定調書合計表内訳（月別）":
                    printLogValue = OperationLogger.FORMID_法定調書合計表_月別_A4単票;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 源泉徴収票における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetGensenChoshuhyoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // The first three labels carry a "ページ_" prefix and the later ones an "A4単票"
                // prefix, and each prefix is part of the exact match.
                case "ページ_弥生給与所得の源泉徴収票":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票;
                    break;
                case "ページ_弥生給与支払報告書(個人別明細書)":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票_給与支払報告書;
                    break;
                case "ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票_給与支払報告書_1枚に2人分を印刷;
                    break;
                // This label and the next one both map to FORMID_源泉徴収票_A4単票_モノクロ, so the log
                // records the same ID for either selection.
                case "A4単票（モノクロ）":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_モノクロ;
                    break;
                case "A4単票_普通紙給与所得の源泉徴収票":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_モノクロ;
                    break;
                case "A4単票_普通紙給与支払報告書(個人別明細書)_カラー":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_カラー_給与支払報告書;
                    break;
                case "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_モノクロ_給与支払報告書;
                    break;
                case "A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_モノクロ_受給者交付用;
                    break;
                case "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)":
                    printLogValue = OperationLogger.FORMID_源泉徴収票_A4単票_モノクロ_給与支払報告書_1枚に2人分を印刷;
                    break;
            }
            
            // Nine labels are recognized here, producing eight distinct IDs because of the shared
            // mapping above.
            return printLogValue;
        }

        /// <summary>
        /// 源泉徴収簿における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetGensenChoshuboPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // Current-year and next-year variants, each with and without ruled lines, map to
                // four distinct IDs.
                case "官庁指定用紙_本年分":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_官庁指定用紙_本年分;
                    break;
                case "官庁指定用紙(罫線有)_本年分":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_官庁指定用紙_罫線有_本年分;
                    break;
                case "官庁指定用紙_翌年分":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_官庁指定用紙_翌年分;
                    break;
                case "官庁指定用紙(罫線有)_翌年分":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_官庁指定用紙_罫線有_翌年分;
                    break;
                // The old and new layouts of the same form number are told apart only by the text
                // in parentheses.
                case "ヒサゴ GB1156(旧書式)":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_ヒサゴGB1156_旧書式;
                    break;
                case "ヒサゴ GB1156(新書式)":
                    printLogValue = OperationLogger.FORMID_源泉徴収簿_ヒサゴGB1156_新書式;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 扶養控除申告書における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetFuyokojoSinkokushoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // The same two dialog labels are reused by four mappers, and the resulting ID
                // depends on the reportName chosen in WritePrintLog. Example: "官庁指定用紙(専用紙)" gives
                // 20301 here, 20401 in the company-employee mapper, 20501 for insurance and 20561
                // in the 基配所 mapper.
                case "官庁指定用紙(専用紙)":
                    printLogValue = OperationLogger.FORMID_扶養控除申告書_官庁指定用紙_専用紙;
                    break;
                case "官庁指定タイプ(普通紙)":
                    printLogValue = OperationLogger.FORMID_扶養控除申告書_官庁指定タイプ_普通紙;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 扶養控除申告書における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetFuyokojoSinkokushoCompanyEmployeeInfoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // Same labels as the previous mapper but with the company-employee form IDs.
                case "官庁指定用紙(専用紙)":
                    printLogValue = OperationLogger.FORMID_扶養控除申告書_会社従業員情報_官庁指定用紙_専用紙;
                    break;
                case "官庁指定タイプ(普通紙)":
                    printLogValue = OperationLogger.FORMID_扶養控除申告書_会社従業員情報_官庁指定タイプ_普通紙;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 保険料控除申告書における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetHokenryoKojoSinkokushoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // Same two labels, mapped to the insurance-deduction form IDs.
                case "官庁指定用紙(専用紙)":
                    printLogValue = OperationLogger.FORMID_保険料控除申告書_官庁指定用紙_専用紙;
                    break;
                case "官庁指定タイプ(普通紙)":
                    printLogValue = OperationLogger.FORMID_保険料控除申告書_官庁指定タイプ_普通紙;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 基配所控除等申告書の印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetKihaishoKojoSinkokushoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // Same two labels, mapped to the 基配所 form IDs.
                case "官庁指定用紙(専用紙)":
                    printLogValue = OperationLogger.FORMID_基配所控除等申告書_官庁指定用紙_専用紙;
                    break;
                case "官庁指定タイプ(普通紙)":
                    printLogValue = OperationLogger.FORMID_基配所控除等申告書_官庁指定タイプ_普通紙;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 法定調書合計表における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetHouteiChoshoGokeihyoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // One dedicated-sheet label and two plain-paper labels, monochrome and color, each
                // map to their own ID.
                case "合計表官庁指定用紙":
                    printLogValue = OperationLogger.FORMID_法定調書合計表_官庁指定用紙_専用紙;
                    break;
                case "合計表モノクロ":
                    printLogValue = OperationLogger.FORMID_法定調書合計表_官庁指定タイプ_普通紙_モノクロ;
                    break;
                case "合計表カラー":
                    printLogValue = OperationLogger.FORMID_法定調書合計表_官庁指定タイプ_普通紙_カラー;
                    break;
            }

            return printLogValue;
        }

        /// <summary>
        /// 給与支払報告書における印刷情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">プリント設定ダイアログにて選択した帳票名</param>
        private static string GetSokatsuhyoPrintFormLogValue(string formName)
        {
            string printLogValue = String.Empty;

            switch(formName)
            {
                // This label is written in half-width katakana, so callers must send exactly that
                // character form.
                case "ﾋｻｺﾞ GB861":
                    printLogValue = OperationLogger.FORMID_給与支払報告書_総括表_ヒサゴGB861_OP961;
                    break;
                case "H28_ヒサゴ1155":
                    printLogValue = OperationLogger.FORMID_給与支払報告書_総括表_ヒサゴGB1155;
                    break;
                case "弥生 333201":
                    printLogValue = OperationLogger.FORMID_給与支払報告書_総括表_弥生333201;
                    break;
                case "普通紙":
                    printLogValue = OperationLogger.FORMID_給与支払報告書_総括表_普通紙;
                    break;
            }
            // Four labels are recognized; any other label leaves the print unlogged.
            return printLogValue;
        }


        /// <summary>
        /// ヘルプ情報を操作ログに記録します。
        /// </summary>
        /// <param name="value">"P00010"：「年調モジュールの起動」ヘルプ、「P00011」：「年調モジュールの起動_退職」ヘルプ</param>
        public static void WriteHelpLog(string value)
        {
            // Help views use the Help type; the value is passed through without validation.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_HELP);
            OperationLogger.WriteOpeLogString(KEY_TARGET, value);
            OperationLogger.WriteOpeLogFlush();
        }                

        /// <summary>
        /// 汎用情報を操作ログに記録します。
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        private static void WriteOpeLogString(string key, string value)
        {
            // Neither write helper calls Setup. If Setup has not completed, the cached MethodInfo
            // is null and Invoke throws NullReferenceException, and an exception raised inside the
            // invoked method reaches the caller wrapped in TargetInvocationException.
            OperationLogger instance = OperationLogger.GetInstance();
            // Arguments are passed by position, so the target method must take the key first and
            // the value second.
            instance._writeOpeLogStringMethod.Invoke(instance._loggerInstance, new object[] { key, value});
        }

        /// <summary>
        /// 操作ログの書き込みを行います。
        /// </summary>
        private static void WriteOpeLogFlush()
        {
            // Shares the same precondition as WriteOpeLogString: Setup must already have cached
            // the handle and the logging object.
            OperationLogger instance = OperationLogger.GetInstance();
            // A null argument array invokes the flush method with no parameters.
            instance._writeOpeLogFlushMethod.Invoke(instance._loggerInstance, null);
        }
        #endregion
        /// <summary>
        /// 利用頻度に関する情報を操作ログに記録します。
        /// </summary>
        /// <param name="value">画面の表示ID</param>
        public static void WriteFrequencyOfUseLog(string value)
        {
            // The Operation type covers usage-frequency events; the two personal-number methods
            // below also log through this method.
            OperationLogger.WriteOpeLogString(KEY_TYPE, VAL_OPERATION);
            OperationLogger.WriteOpeLogString(KEY_TARGET, value);
            OperationLogger.WriteOpeLogFlush();
        }

        /// <summary>
        /// 個人番号の表示に関する情報を操作ログに記録します。
        /// </summary>
        /// <param name="screenName">画面名</param>
        public static void WriteDispMynumberLog(string screenName)
        {
            // Viewing a personal-number field is logged with the Operation type, not Display,
            // using an ID reserved for personal-number display.
            string dispId = String.Empty;

            switch(screenName)
            {
                case "扶養控除等申告書":
                    dispId = OperationLogger.DISPID_扶養控除等申告書_個人番号;
                    break;
                // This label uses half-width middle dots, and the switch needs an exact match.
                case "基･配･所控除申告書":
                    dispId = OperationLogger.DISPID_基配所控除等申告書_個人番号;
                    break;
                default:
                    return;
            }

            // Delegating here gives the entry the Operation type and adds the usual Type, Target
            // and flush sequence.
            OperationLogger.WriteFrequencyOfUseLog(dispId);
        }

        /// <summary>
        /// 個人番号の印刷に関する情報を操作ログに記録します。
        /// </summary>
        /// <param name="formName">帳票名</param>
        public static void WritePrintMynumberLog(string formName)
        {
            // Maps the printed form's title to its personal-number print ID; these titles differ
            // from the labels used by the print mappers above.
            string dispId = String.Empty;

            switch(formName)
            {
                case "給与所得者の扶養控除等（異動）申告書":
                    dispId = OperationLogger.DISPID_扶養控除申告書_会社従業員情報印刷_個人番号;
                    break;
                case "源泉徴収票/給与支払報告書（個人別明細書）":
                    dispId = OperationLogger.DISPID_源泉徴収票印刷_個人番号;
                    break;
                case "給与所得の源泉徴収票等の法定調書合計表":
                    dispId = OperationLogger.DISPID_法定調書合計表印刷_個人番号;
                    break;
                case "給与支払報告書（総括表）":
                    dispId = OperationLogger.DISPID_給与支払報告書総括表印刷_個人番号;
                    break;
                default:
                    // Titles that are not listed return without logging.
                    return;
            }

            // Logged as an Operation entry through WriteFrequencyOfUseLog, like the display
            // variant.
            OperationLogger.WriteFrequencyOfUseLog(dispId);
        }

        #region / * データ管理 --- */
        #region /* 操作ログ用定数 */
        /// <summary>
        /// The key and type strings that make up each entry's Type and Target pairs; they are
        /// private, so only this class writes them.
        /// </summary>
        private static String KEY_TYPE = "Type";
        private static String KEY_TARGET = "Target"; 
        private static String VAL_DISPLAY = "Display";
        private static String VAL_PRINT = "Print";
        private static String VAL_HELP = "Help";
        private static String VAL_OPERATION = "Operation";
        /// <summary>
        /// Display and operation IDs are public so callers can pass them straight to WriteDispLog,
        /// WriteFrequencyOfUseLog or WriteHelpLog; the switch tables in this class use only some of
        /// them.
        /// </summary>
        public static String DISPID_年調モジュールの起動 = "P00010";
        public static String DISPID_年調モジュールの起動_退職 = "P00011";
        public static String DISPID_過不足税額一覧 = "P20001";
        public static String DISPID_給与支払報告書_総括表 = "P20002";
        public static String DISPID_金種表 = "P20003";
        public static String DISPID_源泉徴収票 = "P20004";
        public static String DISPID_住宅ローン = "P20005";
        public static String DISPID_進捗一覧 = "P20006";
        public static String DISPID_前職情報 = "P20007";
        public static String DISPID_年調ナビ = "P20008";
        public static String DISPID_年調明細一覧 = "P20009";
        public static String DISPID_年調明細個人別 = "P20010";
        public static String DISPID_扶養控除等申告書 = "P20011";
        public static String DISPID_法定調書合計表 = "P20012";
        public static String DISPID_保険料控除申告書 = "P20013";
        public static String DISPID_基配所控除等申告書 = "P20015";
        public static String DISPID_金種選択 = "P21002";
        public static String DISPID_システムふせん警告 = "P21003";
        public static String DISPID_従業員セレクト = "P21004";
        public static String DISPID_年税額算出 = "P21005";
        public static String DISPID_差引過不足税額の精算 = "P21006";
        public static String DISPID_前職情報入力ダイアログ = "P21007";
        public static String DISPID_ヒサゴ源泉徴収簿印刷オプション = "P21008";
        public static String DISPID_扶養控除等情報入力 = "P21009";
        public static String DISPID_法定調書合計表_内訳確認_従業員別 = "P21010";
        public static String DISPID_法定調書合計表_内訳確認_月別 = "P21011";
        public static String DISPID_振込口座_事業所情報入力 = "P21012";
        public static String DISPID_配偶者合計所得金額入力 = "P21013";
        public static String DIPSID_住宅借入金特別控除情報入力 = "P21014";
        public static String DISPID_過不足年税額一覧印刷画面 = "P22001";
        public static String DISPID_給与支払報告書総括表印刷画面 = "P22002";
        public static String DISPID_金種表印刷画面 = "P22003";
        public static String DISPID_源泉徴収票印刷画面 = "P22004";
        public static String DISPID_源泉徴収簿印刷画面 = "P22005";
        public static String DISPID_年調明細一覧印刷画面 = "P22006";
        public static String DISPID_年調明細個人別印刷画面 = "P22007";
        public static String DISPID_扶養控除等申告書印刷画面 = "P22008";
        public static String DISPID_扶養控除申告書_会社従業員情報印刷画面 = "P22009";
        public static String DISPID_法定調書合計表_内訳確認_従業員別印刷画面 = "P22010";
        public static String DISPID_法定調書合計表_内訳確認_月別印刷画面 = "P22011";
        public static String DISPID_法定調書合計表印刷画面 = "P22012";
        public static String DISPID_保険料控除申告書印刷画面 = "P22013";
        public static String DISPID_基配所控除等申告書印刷画面 = "P22015";
        /// <summary>
        /// The IDs are not listed in numeric order, so check the whole list before adding a new
        /// value.
        /// </summary>
        public static String DISPID_課税支給額転記_対象従業員 = "P20016";
        public static String DISPID_電子提出出力_画面 = "P21015";
        public static String DISPID_電子提出出力ヘルプ = "P21016";
        public static String DISPID_電子提出出力_実行 = "P21017";
        public static String DISPID_追加情報入力画面 = "P21018";
        public static String DISPID_CSV出力先指定画面 = "P21019";
        public static String DISPID_扶養控除等情報入力_保存 = "P21020";
        public static String DISPID_保険料控除申告書_保存 = "P21021";
        public static String DISPID_扶養控除等申告書_個人番号 = "P21022";
        public static String DISPID_基配所控除等申告書_保存 = "P21023";
        public static String DISPID_基配所控除等申告書_個人番号 = "P21024";
        public static String DISPID_住宅ローン_保存 = "P21025";
        public static String DISPID_前職情報_保存 = "P21026";
        public static String DISPID_扶養控除申告書_会社従業員情報印刷_個人番号 = "P21027";
        public static String DISPID_源泉徴収票印刷_個人番号 = "P21028";
        public static String DISPID_法定調書合計表印刷_個人番号 = "P21029";
        public static String DISPID_給与支払報告書総括表印刷_個人番号 = "P21030";
        public static String DISPID_年税額算出_実行 = "P21031";
        public static String DISPID_差引過不足税額の精算_実行 = "P21032";

        /// <summary>
        /// Form IDs returned by the print mappers and WriteCsvLog and sent as the Target of Print
        /// entries; unlike the DISPIDs they are plain digit strings.
        /// </summary>
        public static String FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票 = "20111";
        public static String FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票_給与支払報告書 = "20112";
        public static String FORMID_源泉徴収票_弥生ページプリンタ用源泉徴収票_給与支払報告書_1枚に2人分を印刷 = "20113";
        public static String FORMID_源泉徴収票_A4単票_モノクロ = "20120";
        public static String FORMID_源泉徴収票_A4単票_モノクロ_給与支払報告書 = "20121";
        public static String FORMID_源泉徴収票_A4単票_カラー_給与支払報告書 = "20122";
        public static String FORMID_源泉徴収票_A4単票_モノクロ_受給者交付用 = "20124";
        public static String FORMID_源泉徴収票_A4単票_モノクロ_給与支払報告書_1枚に2人分を印刷 = "20125";
        public static String FORMID_源泉徴収簿_官庁指定用紙_本年分 = "20201";
        public static String FORMID_源泉徴収簿_官庁指定用紙_罫線有_本年分 = "20202";
        public static String FORMID_源泉徴収簿_官庁指定用紙_翌年分 = "20203";
        public static String FORMID_源泉徴収簿_官庁指定用紙_罫線有_翌年分 = "20204";
        public static String FORMID_源泉徴収簿_ヒサゴGB1156_旧書式 = "20205";
        public static String FORMID_源泉徴収簿_ヒサゴGB1156_新書式 = "20206";
        public static String FORMID_扶養控除申告書_官庁指定用紙_専用紙 = "20301";
        public static String FORMID_扶養控除申告書_官庁指定タイプ_普通紙 = "20302";
        public static String FORMID_扶養控除申告書_会社従業員情報_官庁指定用紙_専用紙 = "20401";
        public static String FORMID_扶養控除申告書_会社従業員情報_官庁指定タイプ_普通紙 = "20402";
        public static String FORMID_保険料控除申告書_官庁指定用紙_専用紙 = "20501";
        public static String FORMID_保険料控除申告書_官庁指定タイプ_普通紙 = "20502";
        public static String FORMID_基配所控除等申告書_官庁指定用紙_専用紙 = "20561";
        public static String FORMID_基配所控除等申告書_官庁指定タイプ_普通紙 = "20562";
        public static String FORMID_法定調書合計表_官庁指定用紙_専用紙 = "20601";
        public static String FORMID_法定調書合計表_官庁指定タイプ_普通紙_モノクロ = "20602";
        public static String FORMID_法定調書合計表_官庁指定タイプ_普通紙_カラー = "20603";
        public static String FORMID_給与支払報告書_総括表_ヒサゴGB1155 = "20701";
        public static String FORMID_給与支払報告書_総括表_弥生333201 = "20702";
        public static String FORMID_給与支払報告書_総括表_ヒサゴGB861_OP961 = "20703";
        public static String FORMID_給与支払報告書_総括表_普通紙 = "20704";
        public static String FORMID_年末調整明細書_A4単票 = "20801";
        public static String FORMID_年末調明細一覧表_A4単票 = "20901";
        /// <summary>
        /// This ID and FORMID_金種表_CSV are used only by WriteCsvLog.
        /// </summary>
        public static String FORMID_年末調明細一覧表_CSV = "20902";
        public static String FORMID_過不足税額一覧_A4単票 = "21001";
        public static String FORMID_金種表_A4単票 = "21101";
        public static String FORMID_金種表_CSV = "21102";
        public static String FORMID_法定調書合計表_従業員別_A4単票 = "21201";
        public static String FORMID_法定調書合計表_月別_A4単票 = "21301";

        #endregion
        /// <summary>
        /// 起動DLLのパス。
        /// </summary>
        private static string _logDllFilePath = @"\..\YmStartupProxy.dll";
        /// <summary>
        /// 記録クラスのクラス名。
        /// </summary>
        private static string _className = @"Obtato.YmActivateProxy.Managed.StartupProxy";
        #endregion
    }
}
