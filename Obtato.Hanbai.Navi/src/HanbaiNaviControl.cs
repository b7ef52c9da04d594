/*
 * Hosts a WPF navigation panel inside a native parent window and picks which category tabs and
 * pages to show from the activation grade, the menu configuration and whether data is open. The
 * constructor stores that state, builds all eight page controls up front and wires the grid's
 * events; InitNavi then builds the tab menu. CreateControls runs on Loaded and again from
 * ChangeMenuKosei, and hands the grid the page array plus a start index read back from the
 * registry. When a tab is picked, ChangeCategory dims every page, brightens the chosen one, swaps
 * the hint text and saves the tab name under _regKey so the next launch reopens it. Image,
 * row-enable and guide requests are routed to one page by a category string, or forwarded to the
 * parent window as named messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Obtato.Hanbai.Navi
{
    /// <summary>
    /// HanbaiNaviControl.xaml の相互作用ロジック
    /// </summary>
    [ComVisible(false)]
    public partial class HanbaiNaviControl : System.Windows.Controls.UserControl
    {
        #region メンバー変数
        /// <summary>親ウィンドウハンドル</summary>
        private IntPtr _parent;

        /// <summary>スタート申込コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.StartControl _startControl;

        /// <summary>入力 or 導入支援コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.DonyuControl _donyuControl;

        /// <summary>売上登録コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.UriageControl _uriageControl;

        /// <summary>売上帳票印刷コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.UriageReportControl _uriageReportControl;

        /// <summary>仕入登録コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.ShiireControl _shiireControl;

        /// <summary>在庫登録コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.ZaikoControl _zaikoControl;

        /// <summary>仕入・在庫帳票印刷コントロール</summary>
        private Obtato.Hanbai.Navi.Controls.ShiireZaikoReportControl _shiireZaikoReportControl;

        /// <summary>事業所データ設定</summary>
        private Obtato.Hanbai.Navi.Controls.JigyoshoDataControl _JigyoshoDataControl;

        /// <summary>定義ファイル識別名（NW：NeXT World、PRO：Standard Pro10）</summary>
        private GradeType _grade;

        /// <summary>メニュー構成（売上・仕入）</summary>
        private MenuKosei _menuKosei;

        /// <summary>データオープンフラグ</summary>
        private bool _isOpenData;

        /// <summary>USERレジストリキー値</summary>
        private string _regKey;

        // カテゴリタブ表示順
        /// <summary>カテゴリタブ表示順 表示なし</summary>
        private const Int32 CATE_DISPIDX_NONE = -1;
        /// <summary>カテゴリタブ表示順 導入(0) / スタート</summary>
        private const Int32 CATE_DISPIDX_0 = 0;
        /// <summary>カテゴリタブ表示順 入力(1)</summary>
        private const Int32 CATE_DISPIDX_1 = 1;
        /// <summary>カテゴリタブ表示順 売上(2)</summary>
        private const Int32 CATE_DISPIDX_2 = 2;
        /// <summary>カテゴリタブ表示順 売上帳票(3)</summary>
        private const Int32 CATE_DISPIDX_3 = 3;
        /// <summary>カテゴリタブ表示順 仕入(4)</summary>
        private const Int32 CATE_DISPIDX_4 = 4;
        /// <summary>カテゴリタブ表示順 在庫(5)</summary>
        private const Int32 CATE_DISPIDX_5 = 5;
        /// <summary>カテゴリタブ表示順 仕入・在庫帳票(6)</summary>
        private const Int32 CATE_DISPIDX_6 = 6;
        /// <summary>カテゴリタブ表示順 事業所データ設定(7)</summary>
        private const Int32 CATE_DISPIDX_7 = 7;

        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        public HanbaiNaviControl(IntPtr parent,ActivateGradeType activateGrade, MenuKosei menuKosei,bool isOpenData, string regkey)
        {

            // InitializeComponent must run first because it creates HanbaiNaviGrid, which every
            // later statement in the constructor uses.
            InitializeComponent();
            _parent = parent;
            // Collapses the activation grade into _grade: NW, PRO5U, PRO2U and PRO1U all become
            // NW, and STD or any other value becomes STD. The menu and hint branches elsewhere
            // read only _grade, so for example PRO2U gets the same tabs and hints as NW.
            switch (activateGrade)
            {
                case ActivateGradeType.NW:
                case ActivateGradeType.PRO5U:
                case ActivateGradeType.PRO2U:
                case ActivateGradeType.PRO1U:
                    _grade = GradeType.NW;
                    break;
                case ActivateGradeType.STD:
                default:
                    _grade = GradeType.STD;
                    break;
            }

            // These fields must be set before InitNavi below, which reads _isOpenData, _grade and
            // _menuKosei to pick the tab set; _regKey is also where the selected tab name is
            // written and read back.
            _menuKosei = menuKosei;
            _isOpenData = isOpenData;
            _regKey = regkey;

            // All eight pages are built here whatever the configuration, each given the parent
            // handle. Only the subset chosen in CreateControls is placed in the grid, but every
            // field holds a live object, so ChangeCategory can set opacity on all of them and the
            // routing methods can reach any page without null checks.
            _startControl = new Obtato.Hanbai.Navi.Controls.StartControl(parent);
            _donyuControl = new Obtato.Hanbai.Navi.Controls.DonyuControl(parent);
            _uriageControl = new Obtato.Hanbai.Navi.Controls.UriageControl(parent);
            _uriageReportControl = new Obtato.Hanbai.Navi.Controls.UriageReportControl(parent);
            _shiireControl = new Obtato.Hanbai.Navi.Controls.ShiireControl(parent);
            _zaikoControl = new Obtato.Hanbai.Navi.Controls.ZaikoControl(parent);
            _shiireZaikoReportControl = new Obtato.Hanbai.Navi.Controls.ShiireZaikoReportControl(parent);
            _JigyoshoDataControl = new Obtato.Hanbai.Navi.Controls.JigyoshoDataControl(parent);

            // イベントハンドラの追加
            HanbaiNaviGrid.SendSelectCategoryEventHandle_Parent += new CommonApp.Navi.BaseNaviControl.SendSelectCategoryEventHandler(this.ChangeCategory);
            // The grid receives the same registry key this control uses for the saved tab.
            HanbaiNaviGrid.ShowGuidePanelRegistryPath = _regKey;
            // Each guide event is answered by a handler further down that only sends a named
            // command string to the parent window.
            HanbaiNaviGrid.SendMovieGuideEventHandle += new CommonApp.Navi.BaseNaviControl.SendMovieGuideEventHandler(this.ExecMovieGuide);
            HanbaiNaviGrid.SendNaviRedrawEventHandle += new CommonApp.Navi.BaseNaviControl.SendNaviRedrawEventHandler(RedrawNavi);
            HanbaiNaviGrid.SendInvoiceSeidoTaioEventHandle += new CommonApp.Navi.BaseNaviControl.SendInvoiceSeidoTaioEventHandler(ExecInvoiceSeidoTaioGuide);
            HanbaiNaviGrid.SendFactoringServiceEventHandle += new CommonApp.Navi.BaseNaviControl.SendFactoringServiceEventHandler(ExecFactoringServiceGuide);
            HanbaiNaviGrid.SendYoshinKanriServiceEventHandle += new CommonApp.Navi.BaseNaviControl.SendYoshinKanriServiceEventHandler(ExecYoshinKanriServiceGuide);
            // Builds the tab menu now; the page controls are attached later, when the grid raises
            // Loaded.
            InitNavi();

            // Switches on the raw activateGrade, not _grade, so each of the five known grades gets
            // its own guide content and any other value gets a shared fallback; the handle, the 3
            // and the empty string are passed the same way in every case.
            switch (activateGrade)
            {
                case ActivateGradeType.NW:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/nw/support_top", "");
                    break;
                case ActivateGradeType.PRO5U:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/pro5u/support_top", "");
                    break;
                case ActivateGradeType.PRO2U:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/pro2u/support_top", "");
                    break;
                case ActivateGradeType.PRO1U:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/pro1u/support_top", "");
                    break;
                case ActivateGradeType.STD:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/std/support_top", "");
                    break;
                default:
                    HanbaiNaviGrid.InitGuideContents(_parent, 3, "https://support.example/dealing/support_top", "");
                    break;
            }
        }
        #endregion

        #region "ロードイベント"
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HanbaiNaviGrid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Pages are placed only once the grid has loaded; CreateControls also chooses which
            // tab opens first, from the registry.
            this.CreateControls();
        }
        #endregion

        #region "カテゴリ選択イベント"
        /// <summary>
        /// カテゴリ選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeCategory(object sender, CommonApp.Navi.Controls.SendSelectCategoryEventArgs e)
        {
            // Every page is first set to half opacity and the chosen one is then raised to full,
            // so at most one page is fully opaque after each selection.
            double disableOpacity = 0.5;
            double enableOpacity = 1;

            // 透明度のリセット
            _startControl.ControlBorder.Opacity = disableOpacity;
            _donyuControl.ControlBorder.Opacity = disableOpacity;
            _uriageControl.ControlBorder.Opacity = disableOpacity;
            _uriageReportControl.ControlBorder.Opacity = disableOpacity;
            _shiireControl.ControlBorder.Opacity = disableOpacity;
            _zaikoControl.ControlBorder.Opacity = disableOpacity;
            _shiireZaikoReportControl.ControlBorder.Opacity = disableOpacity;
            _JigyoshoDataControl.ControlBorder.Opacity = disableOpacity;


            // Without open data the grid holds only the start page, so only index 0 has a page to
            // brighten; for another index nothing is brightened, but the name at that index of
            // NoDataCategoryName is still saved.
            if (!_isOpenData)
            {
                // 中身の入力が不可能な場合

                if (e.categoryNo == CATE_DISPIDX_0)
                {
                    // NW and PRO share the START_NWPRO hint; every other grade gets START_STD.
                    if (_grade == GradeType.NW
                        || _grade == GradeType.PRO)
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.START_NWPRO);
                    }
                    else
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.START_STD);
                    }
                    _startControl.ControlBorder.Opacity = enableOpacity;
                }
                // レジストリに保存する
                CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NoDataCategoryName[e.categoryNo]);

            }
            else
            {
                // 中身の入力が可能なとき
                if (_grade == GradeType.NW)
                {
                    // NEXT WORLDの場合

                    if (_menuKosei == MenuKosei.SHIIRE)
                    {
                        // In the SHIIRE menu the index is the position in the page array
                        // CreateControls builds for the same case: 0 donyu, 1 shiire, 2 zaiko, 3
                        // shiire/zaiko report, 4 jigyosho data. Picking index 2 therefore shows
                        // the ZAIKO_NW hint and brightens _zaikoControl.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_NW);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIRE_NW);
                            _shiireControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.ZAIKO_NW);
                            _zaikoControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIREZAIKOREPORT_NWPRO);
                            _shiireZaikoReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_4)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_NW);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        // The tab is saved by name, taken from the name array for this menu set;
                        // GetCategoryNo later looks the name up in the same array. categoryNo must
                        // lie within that array's bounds, or the indexer throws.
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryShiireName[e.categoryNo]);
                    }
                    else if (_menuKosei == MenuKosei.HANBAI)
                    {
                        // The HANBAI menu has four pages in CreateControls order: 0 donyu, 1
                        // uriage, 2 uriage report, 3 jigyosho data.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_NW);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGE_NW);
                            _uriageControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGEREPORT_NW);
                            _uriageReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_NW);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        // Saved through the uriage name array, which GetCategoryNo also reads when
                        // the menu is HANBAI.
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryUriageName[e.categoryNo]);
                    }
                    else
                    {
                        // Any _menuKosei other than SHIIRE or HANBAI gives the full seven-page
                        // menu. Index 3 here is _shiireControl, whereas in the SHIIRE menu index 3
                        // is the shiire/zaiko report, so the same number means a different page
                        // per menu set.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_NW);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGE_NW);
                            _uriageControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGEREPORT_NW);
                            _uriageReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIRE_NW);
                            _shiireControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_4)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.ZAIKO_NW);
                            _zaikoControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_5)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIREZAIKOREPORT_NWPRO);
                            _shiireZaikoReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_6)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_NW);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        // Saved through the full name array, matching the lookup GetCategoryNo
                        // uses for this menu set.
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryFullName[e.categoryNo]);
                    }

                }
                else if (_grade == GradeType.PRO)
                {
                    // Pro10周りの定義の場合

                    if (_menuKosei == MenuKosei.SHIIRE)
                    {
                        // Same index-to-page layout as the NW SHIIRE branch; only the hint
                        // constants differ, and the shiire/zaiko report hint is shared by both
                        // grades.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_PRO);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIRE_PRO);
                            _shiireControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.ZAIKO_PRO);
                            _zaikoControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIREZAIKOREPORT_NWPRO);
                            _shiireZaikoReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_4)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_PRO);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryShiireName[e.categoryNo]);
                    }
                    else if (_menuKosei == MenuKosei.HANBAI)
                    {
                        // Same four-page layout as the NW HANBAI branch; the uriage hint here,
                        // URIAGE_PROSTD, is also used by the STD branch.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_PRO);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGE_PROSTD);
                            _uriageControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGEREPORT_PRO);
                            _uriageReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_PRO);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryUriageName[e.categoryNo]);
                    }
                    else
                    {
                        // Full seven-page layout with PRO hints, indexed the same way as the NW
                        // full menu.
                        if (e.categoryNo == CATE_DISPIDX_0)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_PRO);
                            _donyuControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_1)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGE_PROSTD);
                            _uriageControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_2)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.URIAGEREPORT_PRO);
                            _uriageReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_3)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIRE_PRO);
                            _shiireControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_4)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.ZAIKO_PRO);
                            _zaikoControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_5)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.SHIIREZAIKOREPORT_NWPRO);
                            _shiireZaikoReportControl.ControlBorder.Opacity = enableOpacity;
                        }
                        else if (e.categoryNo == CATE_DISPIDX_6)
                        {
                            HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_PRO);
                            _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                        }
                        CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NwProCtagoryFullName[e.categoryNo]);
                    }

                }
                else
                {
                    // STD uses the same four-page order as the HANBAI menu whatever _menuKosei
                    // holds, and saves its tab through StdCtagoryName.
                    if (e.categoryNo == CATE_DISPIDX_0)
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.DONYUT_STD);
                        _donyuControl.ControlBorder.Opacity = enableOpacity;
                    }
                    else if (e.categoryNo == CATE_DISPIDX_1)
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.URIAGE_PROSTD);
                        _uriageControl.ControlBorder.Opacity = enableOpacity;
                    }
                    else if (e.categoryNo == CATE_DISPIDX_2)
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.URIAGEREPORT_STD);
                        _uriageReportControl.ControlBorder.Opacity = enableOpacity;
                    }
                    else if (e.categoryNo == CATE_DISPIDX_3)
                    {
                        HanbaiNaviGrid.SetHintContents(HintContents.JIGYOSHODATA_STD);
                        _JigyoshoDataControl.ControlBorder.Opacity = enableOpacity;
                    }
                    CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.StdCtagoryName[e.categoryNo]);
                }
            }
        }
        #endregion

        #region "ナビメニュー再描画"
        /// <summary>
        /// ナビメニュー再描画イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedrawNavi(object sender, System.Windows.RoutedEventArgs e)
        {
            // Asks the native parent window to repaint. Passing zero for both the rectangle and
            // the region makes the Win32 call cover the whole client area; Erase marks the
            // background for erasing, and EraseNow erases it before the call returns.
            NativeMethods.RedrawWindow(_parent, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate
                | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
        }
        #endregion

        #region "ナビ初期化処理"
        /// <summary>
        /// ナビ初期化処理
        /// </summary>
        private void InitNavi()
        {
            // 選択時の色
            System.Windows.Media.SolidColorBrush color = new System.Windows.Media.SolidColorBrush();
            // Opaque colour (alpha 255) that the grid receives as the highlight for the selected
            // tab.
            color.Color = System.Windows.Media.Color.FromArgb(255, 216, 11, 42);

            // The choice of tab set here must match the page set in CreateControls and the name
            // array used by ChangeCategory and GetCategoryNo for the same state. Otherwise tab
            // indexes, pages and saved names fall out of step.
            if (!_isOpenData)
            {
                // 中身の入力が不可能な場合
                HanbaiNaviGrid.SetCatgoryMenu(CategoryDefine.NoDataCategory, color);
            }
            else
            {
                // NW and PRO choose among three tab sets by _menuKosei, and anything other than
                // SHIIRE or HANBAI gets the full set; STD always gets StdCtagory.
                if (_grade == GradeType.NW ||
                    _grade == GradeType.PRO)
                {
                    // NEXT WORLD,Pro10で起動した場合

                    if (_menuKosei == MenuKosei.SHIIRE)
                    {
                        HanbaiNaviGrid.SetCatgoryMenu(CategoryDefine.NwProCtagoryShiire, color);
                    }
                    else if (_menuKosei == MenuKosei.HANBAI)
                    {
                        HanbaiNaviGrid.SetCatgoryMenu(CategoryDefine.NwProCtagoryUriage, color);
                    }
                    else
                    {
                        HanbaiNaviGrid.SetCatgoryMenu(CategoryDefine.NwProCtagoryFull, color);
                    }
                }
                else
                {
                    // Standardで起動した場合
                    HanbaiNaviGrid.SetCatgoryMenu(CategoryDefine.StdCtagory, color);
                }
            }
        }

        #endregion

        #region "サイズ変更メソッドの実装"
        /// <summary>
        /// A LinkDemand under .NET Framework code access security requires the immediate caller to
        /// hold unrestricted environment permission.
        /// </summary>
        [EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void SizeChange()
        {
            // GetWindowSize measures from the parent handle and this control; X is used as the
            // width and Y as the height.
            System.Windows.Point size = new System.Windows.Point();
            size = Obtato.CommonApp.Navi.NaviAction.GetWindowSize(_parent, this);

            // ｿﾌﾄの高さと幅を挿入
            HanbaiNaviGrid.Height = size.Y;
            HanbaiNaviGrid.Width = size.X;
        }
        #endregion

        /// <summary>
        /// コントロールを生成する
        /// </summary>
        private void CreateControls()
        {
            // Array position is the tab index: element n is the page that ChangeCategory brightens
            // when it receives categoryNo n.
            System.Windows.Controls.UserControl[] controls = null;

            // Without open data only the start page is placed, matching the single-tab no-data
            // menu.
            if (!_isOpenData)
            {
                // 中身の入力が不可能な場合

                controls = new System.Windows.Controls.UserControl[] { _startControl };
            }
            else
            {
                // 中身の入力が可能な場合

                if (_grade == GradeType.NW || _grade == GradeType.PRO)
                {
                    // NEXT WORLD,Pro10で起動した場合

                    if (_menuKosei == MenuKosei.SHIIRE)
                    {
                        // Five pages, in the order ChangeCategory's SHIIRE branches expect.
                        controls = new System.Windows.Controls.UserControl[] { _donyuControl, _shiireControl, _zaikoControl, _shiireZaikoReportControl, _JigyoshoDataControl };
                    }
                    else if (_menuKosei == MenuKosei.HANBAI)
                    {
                        // Four pages for the HANBAI menu; the STD branch below uses the same
                        // order.
                        controls = new System.Windows.Controls.UserControl[] { _donyuControl, _uriageControl, _uriageReportControl, _JigyoshoDataControl };
                    }
                    else
                    {
                        // Full seven-page set, used when _menuKosei is neither SHIIRE nor HANBAI.
                        controls = new System.Windows.Controls.UserControl[] { _donyuControl, _uriageControl, _uriageReportControl,
                                                                   _shiireControl, _zaikoControl, _shiireZaikoReportControl, _JigyoshoDataControl};
                    }
                }
                else
                {
                    // Standardで起動した場合

                    controls = new System.Windows.Controls.UserControl[] { _donyuControl, _uriageControl, _uriageReportControl, _JigyoshoDataControl };
                }
            }
            // Hands over the pages and the start index. This runs on Loaded and again from
            // ChangeMenuKosei, so a menu change rebuilds the page set and re-reads the saved tab.
            HanbaiNaviGrid.SetNaviControl(controls, GetCategoryNo());
        }

        /// <summary>
        /// 起動する、カテゴリの番号を取得する
        /// </summary>
        /// <returns></returns>
        private int GetCategoryNo()
        {
            // Reads back the tab name that ChangeCategory last saved under _regKey.
            string categoryName = CommonApp.Navi.NaviAction.GetRegistrySelectTab(_regKey, string.Empty);
            // -1 is the same not-found value Array.IndexOf returns, so one check below covers both
            // a missing name and an unset index.
            int categoryNo = -1;

            if (!_isOpenData)
            {
                // 中身の入力が不可能な場合

                categoryNo = Array.IndexOf(CategoryDefine.NoDataCategoryName, categoryName);
            }
            else
            {
                // 中身の入力が可能な場合

                if (_grade == GradeType.NW || _grade == GradeType.PRO)
                {
                    // NEXT WORLD,Pro10で起動した場合

                    if (_menuKosei == MenuKosei.SHIIRE)
                    {
                        // Each menu set searches only its own name array, so a name saved under
                        // another set may not be found there.
                        categoryNo = Array.IndexOf(CategoryDefine.NwProCtagoryShiireName, categoryName);
                    }
                    else if (_menuKosei == MenuKosei.HANBAI)
                    {

                        categoryNo = Array.IndexOf(CategoryDefine.NwProCtagoryUriageName, categoryName);
                    }
                    else
                    {
                        categoryNo = Array.IndexOf(CategoryDefine.NwProCtagoryFullName, categoryName);
                    }
                }
                else
                {
                    // Standardで起動した場合

                    categoryNo = Array.IndexOf(CategoryDefine.StdCtagoryName, categoryName);
                }
            }

            // 値が見つからなかった場合は、デフォルト値で開く
            if (categoryNo == -1)
            {
                // Example: a name saved while the full menu was shown, then looked up in the
                // HANBAI array where it is absent, gives -1, and the panel opens on tab 0.
                categoryNo = CATE_DISPIDX_0;
            }

            return categoryNo;
        }

        /// <summary>
        /// 図を折りたたむ（展開する）
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="collapsed">折りたたみ指定</param>
        public void CollapseImage(string categoryName, string controlName, bool collapsed)
        {
            // Only the two report pages take collapse requests; any other category string,
            // including "URIAGE", falls through and nothing happens. The == comparison is exact
            // and case-sensitive.
            if (categoryName == "URIAGE_REPO")
            {
                _uriageReportControl.CollapseImage(controlName, collapsed);
            }
            else if (categoryName == "SHIIRE_REPO")
            {
                _shiireZaikoReportControl.CollapseImage(controlName, collapsed);
            }
        }

        /// <summary>
        /// 画像を表示する
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="visible">表示指定</param>
        public void ShowImage(string categoryName, string controlName, bool visible)
        {
            // Routes by a fixed category key to one of seven pages; an unknown key does nothing,
            // and _startControl has no key here. The pages are reached even when they are not
            // placed in the grid.
            if (categoryName == "DOUNYU")
            {
                _donyuControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "URIAGE")
            {
                _uriageControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "URIAGE_REPO")
            {
                _uriageReportControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "SHIIRE")
            {
                _shiireControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "ZAIKO")
            {
                _zaikoControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "SHIIRE_REPO")
            {
                _shiireZaikoReportControl.ShowImage(controlName, visible);
            }
            else if (categoryName == "JIGYOSHO")
            {
                _JigyoshoDataControl.ShowImage(controlName, visible);
            }
        }

        /// <summary>
        /// 行の有効無効を設定する
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="enable">行有効無効</param>
        public void EnableUpdate(string categoryName, string controlName, bool enable)
        {
            // Uses the same key-to-page routing as ShowImage; the chosen page applies the row
            // enable or disable itself.
            if (categoryName == "DOUNYU")
            {
                _donyuControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "URIAGE")
            {
                _uriageControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "URIAGE_REPO")
            {
                _uriageReportControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "SHIIRE")
            {
                _shiireControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "ZAIKO")
            {
                _zaikoControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "SHIIRE_REPO")
            {
                _shiireZaikoReportControl.EnableUpdate(controlName, enable);
            }
            else if (categoryName == "JIGYOSHO")
            {
                _JigyoshoDataControl.EnableUpdate(controlName, enable);
            }
        }

        /// <summary>
        /// メニュー構成を変更する
        /// </summary>
        /// <param name="menuKosei">メニュー構成</param>
        public void ChangeMenuKosei(MenuKosei menuKosei)
        {
            // Only NW and PRO grades react, since STD shows one tab set whatever the menu
            // configuration; for STD the call changes nothing.
            if (_grade == GradeType.NW ||
                    _grade == GradeType.PRO)
            {
                // The new configuration is stored first, then the menu and the pages are rebuilt
                // in that order, so both read the same _menuKosei and the start tab is looked up
                // again.
                _menuKosei = menuKosei;
                this.InitNavi();
                this.CreateControls();
            }
        }

        #region "ガイド起動処理"
        /// <summary>
        /// 親メニューに動画ガイド起動処理を送る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecMovieGuide(object sender, System.Windows.RoutedEventArgs e)
        {
            // Sends the command name to the parent window handle, which carries out the action;
            // this control opens nothing itself.
            Obtato.CommonApp.Navi.NaviAction.SendToParent(_parent, "OpenMovieGuide");
        }

        /// <summary>
        /// インボイス制度への対応は何故必要？を起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecInvoiceSeidoTaioGuide(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same pattern as ExecMovieGuide, with its own command name for the parent.
            Obtato.CommonApp.Navi.NaviAction.SendToParent(_parent, "OpenInvoiceTaioGuide");
        }

        /// <summary>
        /// 売掛債権買取サービスを起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecFactoringServiceGuide(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same pattern, forwarding the factoring service command to the parent window.
            Obtato.CommonApp.Navi.NaviAction.SendToParent(_parent, "OpenFactoringServiceGuide");
        }

        private void ExecYoshinKanriServiceGuide(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same pattern, forwarding the yoshin kanri service command to the parent window.
            Obtato.CommonApp.Navi.NaviAction.SendToParent(_parent, "OpenYoshinKanriServiceGuide");
        }
        #endregion
    }
}
