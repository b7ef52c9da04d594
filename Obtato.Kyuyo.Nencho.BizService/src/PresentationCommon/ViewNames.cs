using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// ビュー名
    /// </summary>
    public static class ViewNames
    {
        #region ポータル
        /// <summary>
        /// ポータル画面のビュー名
        /// </summary>
        public const string PortalView = "PortalView";

        #region 表示領域ビュー名

        /// <summary>
        /// ラベルのリージョンに表示するビュー名です。
        /// </summary>
        public const string PortalLabelView = "PortalLabelView";

        /// <summary>
        /// サインインユーザの一覧が表示されるリージョンに表示するビュー名です。
        /// </summary>
        public const string PortalListView = "PortalListView";

        /// <summary>
        /// ポータル画面のリボンが表示されるリージョンに表示するビュー名です。
        /// </summary>
        public const string PortalRibbonView = "PortalRibbonView";

        /// <summary>
        /// ポータルサイドバーに表示するビュー名です。
        /// </summary>
        public const string PortalSideBarView = "PortalSideBarView";
        #endregion

        #endregion

        #region メインフレーム

        /// <summary>
        /// メインの申告書画面のビュー名
        /// </summary>
        public const string NenchoMainFrameView = "NenchoMainFrameView";

        #region 表示領域ビュー名

        /// <summary>
        /// クイックアクセスバーのビュー名
        /// </summary>
        public const string QuickAccessBarView = "QuickAccessBarView";

        /// <summary>
        /// 従業員ナビゲーションビュー名
        /// </summary>
        public const string NenchoNaviView = "NenchoNaviView";

        /// <summary>
        /// 従業員ナビゲーション詳細ビュー名
        /// </summary>
        public const string NenchoNaviDetailView = "NenchoNaviDetailView";

        /// <summary>
        /// 年末調整未完了表ビュー名
        /// </summary>
        public const string WorkProgressTableView = "WorkProgressTableView";

        /// <summary>
        /// 従業員ナビゲーション詳細部品一覧ビュー名
        /// </summary>
        public const string EmployeeSelectTableView = "EmployeeSelectTableView";

        /// <summary>
        /// ビュー名：部署ビュー
        /// </summary>
        public const string DepartmentView = "DepartmentView";

        /// <summary>
        /// ユーザ付箋のビュー名
        /// </summary>
        public const string FusenView = "FusenView";

        /// <summary>
        /// 年税額計算結果表示ダイアログのビュー名
        /// </summary>
        public const string NenzeigakuDialogView = "NenzeigakuDialogView";

        /// <summary>
        /// 精算所得税表示ダイアログのビュー名
        /// </summary>
        public const string SeisanDialogView = "SeisanDialogView";

        /// <summary>
        /// 前職手入力ダイアログ
        /// </summary>
        public const string ZenshokuInputDialogView = "ZenshokuInputDialogView";

        /// <summary>
        /// 扶養手入力ダイアログ
        /// </summary>
        public const string FuyoInputDialogView = "FuyoInputDialogView";

        /// <summary>
        /// 従業員情報入力ダイアログ
        /// </summary>
        public const string CompanyInfoInputDialogView = "CompanyInfoInputDialogView";

        /// <summary>
        /// 課税額対象手入力ダイアログ
        /// </summary>
        public const string KazeigakuTnekiTargetView = "KazeigakuTnekiTargetView";

        #endregion
        #endregion

        #region 申告書帳票入力画面等

        /// <summary>
        /// 申告書レポートのビュー名
        /// </summary>
        public const string ShinkokushoView = "ShinkokushoView";

        /// <summary>
        /// ツールバーのビュー
        /// </summary>
        public const string ShinkokushoToolBarView = "ShinkokushoToolBarView";

        /// <summary>
        /// 扶養申告書ビュー
        /// </summary>
        public const string FuyokojoView = "FuyokojoView";

        /// <summary>
        /// 保険料申告書ビュー
        /// </summary>
        public const string HokenryoKojoView = "HokenryoKojoView";

        /// <summary>
        /// 基配所申告書ビュー
        /// </summary>
        public const string KihaishoKojoView = "KihaishoKojoView";

        /// <summary>
        /// 住宅ローン申告書ビュー
        /// </summary>
        public const string JutakuLoanView = "JutakuLoanView";

        /// <summary>
        /// 前職情報ビュー
        /// </summary>
        public const string ZenshokuView = "ZenshokuView";

        /// <summary>
        /// 年調明細一覧画面
        /// </summary>
        public const string NenchoMeisaiIchiranView = "NenchoMeisaiIchiranView";

        /// <summary>
        /// 年調明細書画面
        /// </summary>
        public const string NenchoMeisaiKojinView = "NenchoMeisaiKojinView";

        /// <summary>
        /// 源泉徴収票画面 (印刷プレビュー表示用)
        ///  コードナビゲーション「源泉徴収票」⇒画面表示時に利用
        /// </summary>
        public const string GensenChosyuhyoPrint = "GensenChoshuHyoPrint";

        /// <summary>
        /// 源泉徴収票画面 (帳票印刷プレビュー画面)
        /// </summary>
        public const string GensenChosyuhyoView = "GensenChoshuhyoView";

        /// <summary>
        /// 過不足税額
        /// </summary>
        public const string KafusokuZeigakuView = "KafusokuZeigakuView";

        /// <summary>
        /// 金種表
        /// </summary>
        public const string KinsyuhyoView = "KinsyuhyoView";

        /// <summary>
        /// 総括表
        /// </summary>
        public const string SokatsuhyoView = "SokatsuhyoView";

        /// <summary>
        /// 法定調書合計表
        /// </summary>
        public const string HouteiChoshoGokeihyoView = "HouteiChoshoGokeihyoView";

        /// <summary>
        /// 従業員ナビゲーションリストが空になったとき表示されるビュー名
        /// </summary>
        public const string EmployeeNotSelectedView = "EmployeeNotSelectedView";

        /// <summary>
        /// 従業員リストのビュー名
        /// </summary>
        public const string EmployeeGrid = "EmployeeGrid";
        #endregion

        #region  画面名

        /// <summary>
        /// ポータル画面ビュー名文字列
        /// </summary>
        public const string PortalViewNameString = "年末調整メイン";

        /// <summary>
        /// 年末調整メインビュー名文字列
        /// </summary>
        public const string NenchoMainFrameViewString = "年末調整メイン";

        /// <summary>
        /// 進捗一覧ビュー名文字列
        /// </summary>
        public const string WorkProgressTableViewString = "進捗一覧";

        /// <summary>
        /// 扶養申告書画面のビュー名文字列
        /// </summary>
        public const string FuyokojoViewNameString = "扶養控除等申告書";

        /// <summary>
        /// 保険料控除申告書画面のビュー名文字列
        /// </summary>
        public const string HokenryoKojoViewNameString = "保険料控除申告書";

        /// <summary>
        /// 基配所控除申告書画面のビュー名文字列
        /// </summary>
        public const string KihaishoKojoViewNameString = "基･配･所控除申告書";

        /// <summary>
        /// 住宅ローン申告書画面のビュー名文字列
        /// </summary>
        public const string JutakuLoanViewNameString = "住宅ローン控除等申告書";

        /// <summary>
        /// 前職情報画面のビュー名文字列
        /// </summary>
        public const string ZenshokuViewNameString = "前職情報入力";

        /// <summary>
        /// 年調明細一覧表の画面ビュー名文字列
        /// </summary>
        public const string NenchoMeisaiIchiranViewNameString = "年調明細一覧";

        /// <summary>
        /// 年調明細書画面のビュー名文字列
        /// </summary>
        public const string NenchoMeisaiKojinViewNameString = "年調明細個人別";

        /// <summary>
        /// 源泉徴収票/給与支払報告書画面のビュー名文字列
        /// </summary>
        public const string GensenChosyuhyoViewNameString = "源泉徴収票/給与支払報告書";

        /// <summary>
        /// 過不足税額一覧の画面ビュー名文字列
        /// </summary>
        public const string KafusokuZeigakuViewNameString = "過不足税額一覧";

        /// <summary>
        /// 金種表画面のビュー名文字列
        /// </summary>
        public const string KinsyuhyoViewNameString = "金種表";

        /// <summary>
        /// 給与支払報告書（総括表）画面のビュー名文字列
        /// </summary>
        public const string SokatsuhyoViewNameString = "給与支払報告書（総括表）";

        /// <summary>
        /// 法定調書合計表画面のビュー名文字列
        /// </summary>
        public const string HouteiChoshoGokeihyoViewNameString = "法定調書合計表";

        /// <summary>
        /// 従業員ナビゲーションリストが空になったビュー名文字列
        /// </summary>
        public const string EmployeeNotSelectedViewNameString = "従業員が選択されていません";

        /// <summary>
        /// 指定されたビューの日本語名を取得
        /// </summary>
        /// <param name="viewName">ビュー名</param>
        /// <returns>日本語名</returns>
        public static string GetViewNameString(string viewName)
        {
            // An unknown name, including the sub-region and dialog views, returns an empty string
            // rather than throwing; ShowView relies on this to skip the history update. Passing
            // null throws ArgumentNullException from the dictionary.
            if (!ViewNameDictionary.ContainsKey(viewName))
            {
                return "";
            }

            // Both PortalView and NenchoMainFrameView map to the same title, so a change from one
            // to the other publishes an unchanged title.
            return ViewNameDictionary[viewName];
        }

        /// <summary>
        /// ビュー名文字列辞書です
        /// </summary>
        private static readonly IDictionary<string, string> ViewNameDictionary = new Dictionary<string, string>()
        {
            // ポータル画面
            {PortalView, PortalViewNameString},

            // メインフレーム
            {NenchoMainFrameView, NenchoMainFrameViewString},
            {WorkProgressTableView, WorkProgressTableViewString},

            // 各申告書
            {FuyokojoView, FuyokojoViewNameString},
            {HokenryoKojoView, HokenryoKojoViewNameString},
            {KihaishoKojoView, KihaishoKojoViewNameString},
            {JutakuLoanView, JutakuLoanViewNameString},
            {ZenshokuView, ZenshokuViewNameString},
            {NenchoMeisaiIchiranView, NenchoMeisaiIchiranViewNameString},
            {NenchoMeisaiKojinView, NenchoMeisaiKojinViewNameString},
            {GensenChosyuhyoView, GensenChosyuhyoViewNameString},
            {KafusokuZeigakuView, KafusokuZeigakuViewNameString},
            {KinsyuhyoView, KinsyuhyoViewNameString},
            {SokatsuhyoView, SokatsuhyoViewNameString},
            {HouteiChoshoGokeihyoView, HouteiChoshoGokeihyoViewNameString},

            //例外
            {EmployeeNotSelectedView, EmployeeNotSelectedViewNameString},
        };
        #endregion
    }
}
