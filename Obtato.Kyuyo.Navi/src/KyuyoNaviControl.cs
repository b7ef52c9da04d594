/*
 * Builds a WPF navigation panel that runs inside a native parent window, known by its handle. The
 * constructor creates every menu control, wires the grid's category, guide and redraw events, then
 * calls InitNavi to fill the category list. When the grid loads, it receives the controls for the
 * current mode and the category index restored from the registry. Two fields steer everything:
 * _isOpenData picks which menus are shown and _grade picks the hint texts. ChangeCategory
 * highlights the chosen menu and saves its name to the registry. GetCategoryNo reads that name
 * back on the next load.
 */
#pragma warning disable 1591

namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// ナビコントロール本体
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class KyuyoNaviControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// 親ウィンドウ
        /// </summary>
        private System.IntPtr _parent;

        /// <summary>
        /// Startメニュー
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.StartControl _startControl;

        /// <summary>
        /// 新規の方はこちらから
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.DonyuControl _donyuControl;

        /// <summary>
        /// 給与の計算
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.KyuyoControl _kyuyoControl;

        /// <summary>
        /// 給与の計算（単品）
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.KyuyoControl_Tan _kyuyoControl_tan;

        /// <summary>
        /// 賞与の計算
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.ShoyoControl _shoyoControl;

        /// <summary>
        /// 社会保険の届出
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.ShahoControl _shahoControl;

        /// <summary>
        /// 年調
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.NenchoControl _nenchoControl;

        /// <summary>
        /// データコントロール
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.DataControl _dataControl;

        /// <summary>
        /// データコントロール
        /// </summary>
        private Obtato.Kyuyo.Navi.Controls.DataControl_Tan _dataControl_tan;


        /// <summary>
        /// Grade code: 0 and 1 choose the LTD or PRO hint texts. The value 1 combined with
        /// _isOpenData 1 chooses the single-item category list.
        /// </summary>
        private int _grade;
        /// <summary>
        /// Mode code: 0 shows the six full menus, 1 the two single-item menus, and 2 only the start
        /// menu. ChangeCategory and GetCategoryNo test this before _grade.
        /// </summary>
        private int _isOpenData;

        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER that holds the selected tab name and the guide panel
        /// flag.
        /// </summary>
        private string _regKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        public KyuyoNaviControl(System.IntPtr parent, int grade, int isOpenData, string regkey) {
            // This must run first, because it creates KyuyoNaviGrid from the markup, and the event
            // wiring and InitNavi below use that grid.
            this.InitializeComponent();

            //パラメータの設定
            _parent = parent;
            _grade = grade;
            _isOpenData = isOpenData;
            _regKey = regkey;

            //メニュー画面
            _startControl = new Controls.StartControl(parent);
            // Every menu control, including the start control above, is built whatever the mode,
            // because ChangeCategory sets the border of each one on every selection.
            _donyuControl = new Controls.DonyuControl(parent);
            _kyuyoControl = new Controls.KyuyoControl(parent);
            _kyuyoControl_tan = new Controls.KyuyoControl_Tan(parent);
            _shoyoControl = new Controls.ShoyoControl(parent);
            _shahoControl = new Controls.ShahoControl(parent);
            _nenchoControl = new Controls.NenchoControl(parent);
            _dataControl = new Controls.DataControl(parent);
            _dataControl_tan = new Controls.DataControl_Tan(parent);

            //イベント関連
            //メニュー選択イベント
            this.KyuyoNaviGrid.SendSelectCategoryEventHandle_Parent += new CommonApp.Navi.BaseNaviControl.SendSelectCategoryEventHandler(this.ChangeCategory);

            // The grid gets the same registry path that holds the selected tab.
            KyuyoNaviGrid.ShowGuidePanelRegistryPath = _regKey;
            //動画ナビ動作用イベント
            this.KyuyoNaviGrid.SendMovieGuideEventHandle += new CommonApp.Navi.BaseNaviControl.SendMovieGuideEventHandler(this.ExecMovieGuide);
            // RedrawNavi invalidates and erases the parent at once and passes no rectangle or
            // region, so the parent's whole client area is repainted.
            this.KyuyoNaviGrid.SendNaviRedrawEventHandle += new CommonApp.Navi.BaseNaviControl.SendNaviRedrawEventHandler(this.RedrawNavi);

            //ナビ描画
            this.InitNavi();
        }

        /// <summary>
        /// ナビ画面が読み込まれたときのイベント
        /// </summary>
        private void KyuyoNaviGrid_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // In each array, a control's position equals the category number that ChangeCategory
            // handles for it. In mode 0, index 0 is the new-user menu and 5 is the data menu. In
            // mode 1, 0 is the single-item payroll menu and 1 is its data menu.
            System.Windows.Controls.UserControl[] controlarray = null;
            if (_isOpenData == 0) {
                controlarray = new System.Windows.Controls.UserControl[] { this._donyuControl, this._kyuyoControl, this._shoyoControl, this._shahoControl, this._nenchoControl, this._dataControl };
            }else if(_isOpenData==1){
                controlarray = new System.Windows.Controls.UserControl[] { this._kyuyoControl_tan, this._dataControl_tan};
            }else if(_isOpenData==2){
                controlarray = new System.Windows.Controls.UserControl[] { this._startControl };
            }
            
            // The index restored from the registry decides which category opens first; it is 0
            // when no matching name is stored.
            this.KyuyoNaviGrid.SetNaviControl(controlarray, this.GetCategoryNo());
        }

        /// <summary>
        /// ナビ大分類動作
        /// </summary>
        private void ChangeCategory(object sender, CommonApp.Navi.Controls.SendSelectCategoryEventArgs e) {
            //非選択時の背景
            System.Windows.Media.SolidColorBrush deactiveBackGround = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(127, 0, 151, 61));
            // Both brushes use the same green as the menu brush in InitNavi, since 0, 151, 61
            // equals #00973d. Alpha 127 makes inactive borders about half opaque, while 255 makes
            // the active one fully opaque.
            System.Windows.Media.SolidColorBrush activeBackGround = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 151, 61));
            // Every border is reset first, so only the control chosen below ends up highlighted,
            // whichever one was active before.
            this._startControl.ControlBorder.Background = deactiveBackGround;
            this._donyuControl.ControlBorder.Background = deactiveBackGround;
            this._kyuyoControl.ControlBorder.Background = deactiveBackGround;
            this._kyuyoControl_tan.ControlBorder.Background = deactiveBackGround;
            this._shoyoControl.ControlBorder.Background = deactiveBackGround;
            this._shahoControl.ControlBorder.Background = deactiveBackGround;
            this._nenchoControl.ControlBorder.Background = deactiveBackGround;
            this._dataControl.ControlBorder.Background = deactiveBackGround;
            this._dataControl_tan.ControlBorder.Background = deactiveBackGround;

            // Mode 2 is tested before _grade, so the start-only layout takes this branch at any
            // grade. Here only category 0 exists, and its hint is set only for grade 0 or 1. For
            // the registry write, e.categoryNo must be a valid index into the name array;
            // otherwise the lookup throws.
            if(_isOpenData==2){
                if (e.categoryNo == 0) {
                    this._startControl.ControlBorder.Background = activeBackGround;
                    
                    //給与大臣の動作
                    if (_grade == 0) {
                        //ヒント再設定
                        KyuyoNaviGrid.SetHintContents(HintContents.START_LTD);
                    }else if(_grade == 1){
                        //ヒント再設定
                        KyuyoNaviGrid.SetHintContents(HintContents.START_PRO);
                    }
                }

                //レジストリにインデックスを登録する
                CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.NoDataCategoryName[e.categoryNo]);
            }else if (_grade == 0) {
                // Grade 0 reaches this branch in both mode 0 and mode 1, and it always uses the
                // six full-menu controls and DataCategoryName.
                if (e.categoryNo == 0) {
                    this._donyuControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.DONYU_LTD);
                } else if (e.categoryNo == 1) {
                    this._kyuyoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.KYUYO_LTD);
                } else if (e.categoryNo == 2) {
                    this._shoyoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.SHOYO_LTD);
                } else if (e.categoryNo == 3) {
                    this._shahoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.SYAHO_LTD);
                } else if (e.categoryNo == 4) {
                    this._nenchoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.NENCHO_LTD);
                } else if (e.categoryNo == 5) {
                    // Category 5 is the last entry of the mode 0 array built in
                    // KyuyoNaviGrid_Loaded.
                    this._dataControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.DATA_LTD);
                }

                //レジストリにインデックスを登録する
                CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.DataCategoryName[e.categoryNo]);
            } else if (_grade == 1 && _isOpenData == 0) {
                //給与大臣クラシックのナビ
                if (e.categoryNo == 0) {
                    // Grade 1 with the full menu uses the same controls and category names as
                    // grade 0, but shows the PRO hint texts.
                    this._donyuControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.DONYU_PRO);

                } else if (e.categoryNo == 1) {
                    this._kyuyoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.KYUYO_PRO);
                }
                else if (e.categoryNo == 2) {
                    this._shoyoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.SHOYO_PRO);
                }
                else if (e.categoryNo == 3) {
                    this._shahoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.SYAHO_PRO);
                }
                else if (e.categoryNo == 4) {
                    this._nenchoControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.NENCHO_PRO);
                }
                else if (e.categoryNo == 5) {
                    this._dataControl.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.DATA_PRO);
                }

                //レジストリにインデックスを登録する
                CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.DataCategoryName[e.categoryNo]);
            } else if (_grade == 1&&_isOpenData==1) {
                //給与大臣クラシックのナビ単品
                if (e.categoryNo == 0) {
                    // Grade 1 in mode 1 has two categories. For example, categoryNo 1 highlights
                    // _dataControl_tan, shows DATA_PRO_TAN and stores ProTanCategoryName[1].
                    this._kyuyoControl_tan.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.KYUYO_PRO_TAN);

                } else if (e.categoryNo == 1) {
                    this._dataControl_tan.ControlBorder.Background = activeBackGround;

                    //給与大臣の動作
                    //ヒント再設定
                    KyuyoNaviGrid.SetHintContents(HintContents.DATA_PRO_TAN);
                }

                //レジストリにインデックスを登録する
                CommonApp.Navi.NaviAction.SetRegistrySelectTab(_regKey, CategoryDefine.ProTanCategoryName[e.categoryNo]);

            }

            
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void RedrawNavi(object sender, System.Windows.RoutedEventArgs e) {
            //親に対して再描画要求
            NativeMethods.RedrawWindow(_parent, System.IntPtr.Zero, System.IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitNavi() {
            //メニュー画面の初期化
            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();
            // BrushConverter turns the hex colour text into the brush that gives the category menu
            // its colour.
            System.Windows.Media.Brush brush = (System.Windows.Media.Brush)bc.ConvertFrom("#00973d");
            
            //メニュー画面の初期化
            if (_isOpenData == 2) {
                // The list is chosen in the same order of tests as in ChangeCategory: mode 2
                // first, then grade 1 in mode 1. Any other combination gets the six-entry data
                // list.
                this.KyuyoNaviGrid.SetCatgoryMenu(CategoryDefine.NoDataCtagory, brush);
            }else if(_grade==1 && _isOpenData == 1){
                this.KyuyoNaviGrid.SetCatgoryMenu(CategoryDefine.ProTanCategory, brush);
            }else{
                this.KyuyoNaviGrid.SetCatgoryMenu(CategoryDefine.DataCategory, brush);
            }
            //各コントロールの初期化
            this._donyuControl.InitDonyuControl(_grade);
            // Only the six full-menu controls receive the grade here; the start and single-item
            // controls get no such call.
            this._kyuyoControl.InitKyuyoControl(_grade);
            this._shoyoControl.InitShoyoControl(_grade);
            this._shahoControl.InitShahoControl(_grade);
            this._nenchoControl.InitNenchoControl(_grade);
            this._dataControl.InitDataControl(_grade);
            //ガイド表示の初期化
            string url = URLString.SupportTop;
            // The guide area starts on the support top page, given the parent handle, 0 and an
            // empty string.
            this.KyuyoNaviGrid.InitGuideContents(_parent, 0, url, string.Empty);
        }

        /// <summary>
        /// 幅を親にあわせる
        /// </summary>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted=true)]
        public void SizeChange() {
            // Because of the LinkDemand attribute, the immediate caller needs unrestricted
            // environment permission under code access security.
            System.Windows.Point actualSize = new System.Windows.Point();
            actualSize = Obtato.CommonApp.Navi.NaviAction.GetWindowSize(_parent, this);

            //サイズ調整
            this.KyuyoNaviGrid.Height = actualSize.Y;
            // The size comes from the parent handle: X becomes the width and Y the height. Calling
            // this after the parent resizes keeps the grid matched to it.
            this.KyuyoNaviGrid.Width = actualSize.X;
        }

        /// <summary>
        /// 選択されたカテゴリが何カテゴリ目か、返す
        /// </summary>
        private int GetCategoryNo() {
            // This reads the category name ChangeCategory saved, with an empty string as the
            // default when nothing is stored.
            string tagName = CommonApp.Navi.NaviAction.GetRegistrySelectTab(_regKey, string.Empty);
            int index = -1;
            // Each mode must look up the same name array that ChangeCategory writes for that mode,
            // or the saved name is never found.
            if (_isOpenData == 2) {
                index = System.Array.IndexOf<string>(CategoryDefine.NoDataCategoryName, tagName);
            }else if(_isOpenData==0){
                index = System.Array.IndexOf<string>(CategoryDefine.DataCategoryName, tagName);
            }else if(_grade==1&&_isOpenData==1){
                index = System.Array.IndexOf<string>(CategoryDefine.ProTanCategoryName, tagName);
            }
            // Array.IndexOf returns -1 when the name is missing, for example on a first start with
            // the empty default, or with a name saved in another mode. The index then becomes 0,
            // the first category. Mode 1 with grade 0 matches no branch above, so it also returns
            // 0.
            if (index == -1) index = 0;
            return index;
        }

        /// <summary>
        /// ガイドビジュアル時フラグ変更
        /// </summary>
        private void ChangeGuideVisible(object sender, CommonApp.Navi.Controls.SendGuideVisibleEventArgs e) {
            // The subkey is opened writable so that SetValue below can store the flag: 1 when the
            // guide is visible, 0 otherwise.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_regKey, true);
            int i = 0;
            if (e.visible) i = 1;
            key.SetValue("ShowGuidPanel", i);
            // Close releases the registry handle once the value is written.
            key.Close();
        }

        /// <summary>
        /// クリック・ダブルクリック関連の初期化
        /// </summary>
        public void NaviShowInit() {
            string s = CommonApp.Navi.NaviAction.GetRegistrySelectTab(_regKey, string.Empty);
        }

        /// <summary>
        /// ガイド開く
        /// </summary>
        private void ExecMovieGuide(object sender, System.Windows.RoutedEventArgs e) {
            // The parent receives the literal message "OpenGuide_", sent the same way the menu
            // buttons send theirs.
            CommonApp.Navi.NaviAction.SendToParent(_parent, "OpenGuide_");
        }
    }
}

#pragma warning restore 1591
