/*
 * Shared string keys under which Prism regions are registered with the region manager, so that
 * views and presenters refer to the same region without repeating literals. A region is found only
 * when the key used for lookup exactly equals the one used at registration.
 */
namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// PrismManager.RegionManager.Regions にキーとして登録するリージョン名
    /// </summary>
    public static class RegionNames
    {
        public const string MainRegion = "MainRegion";                //! メインリージョン
        public const string QuickAccessBarRegion = "QuickAccessBarRegion";      //! クイックアクセスツールバーリージョン
        public const string NenchoNaviRegion = "NenchoNaviRegion";            //! 年末調整ナビゲーションリージョン
        public const string NenchoNaviDetailRegion = "NenchoNaviDetailRegion";      //! 年末調整ナビゲーションリージョン（DetaielViewを含む）

        public const string EmployeeSelectTableViewRegion = "EmployeeSelectTableViewRegion";  //! 従業員セレクター
        public const string PortalLabelRegion = "PortalLabelRegion";            //! ポータル画面ラベル
        /// <summary>
        /// The value differs from the constant name, so any code that uses the literal must write
        /// PortalListViewRegion, not PortalListRegion.
        /// </summary>
        public const string PortalListRegion = "PortalListViewRegion";        //! 年末調整進捗一覧ListView
        public const string DepartmentViewRegion = "DepartmentViewRegion";        //! 年末調整進捗一覧　所属選択ビュー領域
        public const string FusenViewRegion = "FusenViewRegion";            //! システムふせん警告画面
        public const string PortalRibbonRegion = "PortalRibbonRegion";        //! ポータル、年調ナビゲーション用リボン

        /// <summary>
        /// These three regions make up the shinkokusho print screen: the HTML frame, its toolbar
        /// and the report viewer.
        /// </summary>
        public const string ShinkokushoFrameRegion = "ShinkokushoFrameRegion";      //! 申告書印刷画面HTML内包リージョン
        public const string ShinkokushoToolBarRegion = "ShinkokushoToolBarRegion";    //! 申告書印刷ツールバーリージョン
        public const string ShinkokushoReportRegion = "ShinkokushoReportRegion";      //! 申告書ビューワレポートリージョン
    }
}
