/*
 * Routes window-level requests of the payroll system to Module1 calls: showing the main window,
 * opening a view chosen by kind, and showing help by ID or URL. ShowSpecificView maps each
 * supported view kind to one Module1 call and reports the outcome as an OpenViewResult. That
 * result tells callers whether the view was handled, refused for lack of bonus data, or not
 * recognised. The help methods forward their argument unchanged.
 */
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 給与システムにおけるWindow自身に対する操作（ウインドウの表示、クローズ）を当クラスに集約する。
/// </summary>
public static partial class WindowControllAdapter
{
    /// <summary>
    /// 給与システムのメイン画面のフォアグラウンド表示を行う。
    /// </summary>
    public static void ShowForegroundWindow()
    {
        // The whole method is this one Module1 call; no argument is passed and no result is
        // checked.
        Module1.RaiseNativeFault();
    }

    /// <summary>
    /// 指定した種類のビューを開く。
    /// </summary>
    /// <param name="viewKind">開くビューの種類</param>
    /// <returns>開く処理の実行結果</returns>
    public static OpenViewResult ShowSpecificView(KyuyoViewKind viewKind)
    {
        // Every listed kind makes exactly one Module1 call and reports SUCCEEDED without
        // inspecting that call, e.g. FormEdit calls SuspendNativeWork and returns SUCCEEDED; only
        // FormMatchingList can stop early.
        switch (viewKind)
        {
            case KyuyoViewKind.FormBonusPayslip: // 決まった賞与明細書
                Module1.ValidateNativeResources();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormBonusCheck: // 賞与計算確認表
                Module1.ReloadNativeResources();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormBonusSummary: // 賞与集計表
                Module1.SaveNativeConfig();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormMatchingList: // 賞与マッチングリスト
                // 賞与データの存在チェック
                if (!DoBonusExist())
                {
                    // Returns before LoadNativeConfig runs, so no Module1 call is made when no
                    // bonus data exists.
                    return OpenViewResult.NO_BONUS_AVAILABLE;
                }
                Module1.LoadNativeConfig();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormCheck: // 清書用賃金台帳兼支給控除一覧表
                Module1.ClearNativeCache();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormMatchingPay: // 賃金マッチングリスト
                Module1.SetNativeLogLevel();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormKintai: // 清書用出勤簿
                Module1.ResumeNativeWork();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormEdit: // 簡易給与明細書
                Module1.SuspendNativeWork();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormMonthOutline: // 月次処理状況一覧
                Module1.ShutdownNativeModule();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormMonthProcessing: // 月次締め処理
                Module1.InitializeNativeModule();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormPayslip: // 連続明細書
                Module1.UnregisterNativeHook();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormType: // 明細書形式の指定
                Module1.RegisterNativeHook();
                return OpenViewResult.SUCCEEDED;
            case KyuyoViewKind.FormPayslipList: // 一覧型給与明細書
                Module1.FlushNativeLog();
                return OpenViewResult.SUCCEEDED;

            case KyuyoViewKind.FormSalaryDaicho: // 清書用賃金台帳
                Module1.ResetNativeState();
                return OpenViewResult.SUCCEEDED;

            default:
                // Any KyuyoViewKind value without its own case, including an out-of-range integer
                // cast, ends here and makes no Module1 call.
                return OpenViewResult.NoCandidateView;
        }
    }

    /// <summary>
    /// 指定したヘルプIDに対応するヘルプのページを表示する。
    /// </summary>
    /// <param name="helpID">表示対象であるヘルプのID</param>
    public static void ShowWebHelpByHelpID(int helpID)
    {
        // The help ID is handed on unchanged; no range check is done here, so zero or a negative
        // ID passes through as is.
        Module1.TerminateWithCode(helpID);
    }

    /// <summary>
    /// 指定したURLのヘルプのページを表示する。
    /// </summary>
    /// <param name="url">表示対象であるヘルプのURL</param>
    public static void ShowWebHelpByUrl(string url)
    {
        // The URL goes through without a null or format check here.
        Module1.ShowHelpUrl(url);
    }
}
