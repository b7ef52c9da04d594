using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;
using Obtato.Kaikei.Navi.Controls;

namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// 会計ナビゲータ本体（KaikeiNavi が HwndSource に載せるコントロール）
    /// </summary>
    [ComVisible(false)]
    public partial class KaikeiNaviControl : UserControl
    {
        /// <summary>親ウィンドウ（アクションの送信先）</summary>
        private readonly IntPtr _parent;
        /// <summary>ナビを載せる台のウィンドウ（大きさの基準）</summary>
        private readonly IntPtr _plateWnd;
        private readonly KAIKEIGRADE _grade;
        private readonly int _isBunsan;
        private readonly int _isHojin;
        private readonly int _isOpenData;
        private readonly int _isOLRenkei;
        /// <summary>選択タブとガイドパネル状態を保存する HKEY_CURRENT_USER 配下のキー</summary>
        private readonly string _regKey;

        private readonly StartControl _startControl;
        private readonly DonyuControl _donyuControl;
        private readonly DonyuControl_blue _donyuControl_blue;
        private readonly DonyuControl_OLRenkei _donyuControl_OLRenkei;
        private readonly TorihikiControl _torihikiControl;
        private readonly TorihikiControl_OLRenkei _torihikiControl_OLRenkei;
        private readonly ShukeiControl _shukeiControl;
        private readonly KessanShinkokuKojinControl _kessanShinkokuKojinControl;
        private readonly KessanShinkokuHojinControl _kessanShinkokuHojinControl;
        private readonly BunsekiYosanControl _bunsekiYosanControl;
        private readonly ShikinguriControl _shikinguriControl;
        private readonly JigyoshoDataControl _jigyoshoDataControl;
        private readonly JigyoshoDataControl_OLRenkei _jigyoshoDataControl_OLRenkei;

        public KaikeiNaviControl(IntPtr parent, IntPtr plateWnd, KAIKEIGRADE grade, int isBunsan, int isHojin, int isOpenData, int isOLRenkei, string regkey)
        {
            InitializeComponent();

            _parent = parent;
            _plateWnd = plateWnd;
            _grade = grade;
            _isBunsan = isBunsan;
            _isHojin = isHojin;
            _isOpenData = isOpenData;
            _isOLRenkei = isOLRenkei;
            _regKey = regkey;

            _startControl = new StartControl(parent);
            _donyuControl = new DonyuControl(parent);
            _donyuControl_blue = new DonyuControl_blue(parent);
            _donyuControl_OLRenkei = new DonyuControl_OLRenkei(parent);
            _torihikiControl = new TorihikiControl(parent);
            _torihikiControl_OLRenkei = new TorihikiControl_OLRenkei(parent);
            _shukeiControl = new ShukeiControl(parent);
            _kessanShinkokuKojinControl = new KessanShinkokuKojinControl(parent);
            _kessanShinkokuHojinControl = new KessanShinkokuHojinControl(parent);
            _bunsekiYosanControl = new BunsekiYosanControl(parent);
            _shikinguriControl = new ShikinguriControl(parent);
            _jigyoshoDataControl = new JigyoshoDataControl(parent);
            _jigyoshoDataControl_OLRenkei = new JigyoshoDataControl_OLRenkei(parent);

            KaikeiNaviGrid.SendSelectCategoryEventHandle_Parent += ChangeCategory;
            KaikeiNaviGrid.ShowGuidePanelRegistryPath = _regKey;
            KaikeiNaviGrid.SendMovieGuideEventHandle += (s, e) => NaviAction.SendToParent(_parent, ActionString.MOVIEGUIDE);
            KaikeiNaviGrid.SendShohyoKanriGuideEventHandle += (s, e) => NaviAction.SendToParent(_parent, ActionString.GUIDESHOHYOKANRI);
            KaikeiNaviGrid.SendNaviRedrawEventHandle += RedrawNavi;

            InitNavi();
        }

        /// <summary>
        /// 表示するカテゴリのメニューとカテゴリ名（レジストリ保存用）を、データ・版・連携の状態から選ぶ
        /// </summary>
        private void GetCategories(out CategoryMenuItem[] menu, out string[] names, out UserControl[] controls)
        {
            UserControl kessan = _isHojin == 1 ? _kessanShinkokuHojinControl : (UserControl)_kessanShinkokuKojinControl;

            if (_isOpenData != 1)
            {
                menu = CategoryDefine.NoDataCategory;
                names = CategoryDefine.NoDataCategoryName;
                controls = new UserControl[] { _startControl };
            }
            else if (_isBunsan == 1)
            {
                menu = CategoryDefine.BunsanCategory;
                names = CategoryDefine.BunsanCategoryName;
                controls = new UserControl[] { _torihikiControl, _jigyoshoDataControl };
            }
            else if (_isOLRenkei == 1)
            {
                menu = CategoryDefine.ProOverOnlineCategory;
                names = CategoryDefine.ProOverOnlineCategoryName;
                controls = new UserControl[] { _donyuControl_OLRenkei, _torihikiControl_OLRenkei, _shukeiControl, kessan, _jigyoshoDataControl_OLRenkei };
            }
            else if (_grade == KAIKEIGRADE.BLUE)
            {
                menu = CategoryDefine.BlueCategory;
                names = CategoryDefine.BlueCategoryName;
                controls = new UserControl[] { _donyuControl_blue, _torihikiControl, _shukeiControl, kessan, _jigyoshoDataControl };
            }
            else if (_grade == KAIKEIGRADE.STD)
            {
                menu = CategoryDefine.StdCategory;
                names = CategoryDefine.StdCategoryName;
                controls = new UserControl[] { _donyuControl, _torihikiControl, _shukeiControl, kessan, _shikinguriControl, _jigyoshoDataControl };
            }
            else
            {
                menu = CategoryDefine.ProOverCategory;
                names = CategoryDefine.ProOverCategoryName;
                controls = new UserControl[] { _donyuControl, _torihikiControl, _shukeiControl, kessan, _bunsekiYosanControl, _shikinguriControl, _jigyoshoDataControl };
            }
        }

        /// <summary>
        /// カテゴリ名に応じたヒント案内を返す
        /// </summary>
        private HintItem[] GetHints(string categoryName)
        {
            bool ae = _grade == KAIKEIGRADE.AE;
            bool proNw = _grade == KAIKEIGRADE.NW || _grade == KAIKEIGRADE.PRO2U;
            bool stdBlue = _grade == KAIKEIGRADE.STD || _grade == KAIKEIGRADE.BLUE;
            bool online = _isOLRenkei == 1;

            switch (categoryName)
            {
                case CategoryDefine.START_CATE:
                    return ae ? HintContents.START_AE : stdBlue ? HintContents.START_PROUNDER : HintContents.START_PRONW;
                case CategoryDefine.DOUNYU_CATE:
                    if (online) return HintContents.DONYU_AE_ONLINE;
                    return ae ? HintContents.DONYU_AE : proNw ? HintContents.DONYU_PRONW : stdBlue ? HintContents.DONYU_STDBLUE : HintContents.DONYU_PRO;
                case CategoryDefine.TORIHIKI_CATE:
                    if (_isBunsan == 1) return HintContents.TORIHIKI_BUNSAN;
                    if (online) return HintContents.TORIHIKI_AE_ONLINE;
                    return ae ? HintContents.TORIHIKI_AE : _grade == KAIKEIGRADE.BLUE ? HintContents.TORIHIKI_BLUE : HintContents.TORIHIKI_PRONWSTD;
                case CategoryDefine.SHUKEI_CATE:
                    return HintContents.SHUKEI;
                case CategoryDefine.KESSANSHINKOKU_CATE:
                    if (_isHojin != 1) return HintContents.KESSANKOJIN;
                    return stdBlue ? HintContents.KESSANHOJIN_STD : HintContents.KESSANHOJIN_PROOVER;
                case CategoryDefine.BUNSEKIYOSAN_CATE:
                    return HintContents.BUNSEKIYOSAN;
                case CategoryDefine.SHIKINGURI_CATE:
                    if (stdBlue) return HintContents.SHIKINGURI_STD;
                    return _isHojin == 1 ? HintContents.SHIKINGURI_PROOVER_HOJIN : HintContents.SHIKINGURI_PROOVER_KOJIN;
                case CategoryDefine.JIGYOSHO_CATE:
                    if (_isBunsan == 1) return HintContents.JIGYOSHODATA_BUNSAN;
                    if (online) return HintContents.JIGYOSHODATA_AE_ONLINE;
                    return _grade == KAIKEIGRADE.BLUE ? HintContents.JIGYOSHODATA_BLUE : proNw ? HintContents.JIGYOSHODATA_PRONW : HintContents.JIGYOSHODATA_AEPROSTD;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 版ごとのサポートサイト
        /// </summary>
        private string GetSupportUrl()
        {
            switch (_grade)
            {
                case KAIKEIGRADE.AE: return URLString.FAQ_AE;
                case KAIKEIGRADE.NW: return URLString.FAQ_NW;
                case KAIKEIGRADE.PRO2U: return URLString.FAQ_PRO2U;
                case KAIKEIGRADE.PRO: return URLString.FAQ_PRO;
                case KAIKEIGRADE.BLUE: return URLString.FAQ_BLUE;
                default: return URLString.FAQ_STD;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitNavi()
        {
            GetCategories(out CategoryMenuItem[] menu, out _, out _);
            KaikeiNaviGrid.SetCatgoryMenu(menu);

            _donyuControl.InitDonyuControl(_grade);
            _torihikiControl.InitTorihikiControl(_isBunsan, _grade);
            _shukeiControl.InitShukeiControl(_grade, _isOLRenkei);
            _kessanShinkokuHojinControl.InitKessannShinkokuHojinControl(_grade, _isOLRenkei);
            _shikinguriControl.InitShikinguriControl(_isHojin, _grade);
            _jigyoshoDataControl.InitShikinguriControl(_isBunsan, _grade);
            _jigyoshoDataControl.InitUploadDRSControl(_isBunsan, _grade);

            KaikeiNaviGrid.InitGuideContents(_parent, 1, GetSupportUrl(), ActionString.ADVISER);
        }

        /// <summary>
        /// ナビ画面が読み込まれたとき、カテゴリのコントロールを並べ、前回のタブを開く
        /// </summary>
        private void KaikeiNaviGrid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            GetCategories(out _, out string[] names, out UserControl[] controls);
            KaikeiNaviGrid.SetNaviControl(controls, GetCategoryNo(names));
        }

        /// <summary>
        /// レジストリに保存されたタブの番号（見つからなければ 0）
        /// </summary>
        private int GetCategoryNo(string[] names)
        {
            int index = Array.IndexOf(names, NaviAction.GetRegistrySelectTab(_regKey, string.Empty));
            return index < 0 ? 0 : index;
        }

        /// <summary>
        /// カテゴリ選択：ヒントを入れ替え、選択したタブ名を保存する
        /// </summary>
        private void ChangeCategory(object sender, SendSelectCategoryEventArgs e)
        {
            GetCategories(out _, out string[] names, out _);
            if (e.categoryNo < 0 || e.categoryNo >= names.Length)
            {
                return;
            }

            KaikeiNaviGrid.SetHintContents(GetHints(names[e.categoryNo]));
            NaviAction.SetRegistrySelectTab(_regKey, names[e.categoryNo]);
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void RedrawNavi(object sender, System.Windows.RoutedEventArgs e)
        {
            NativeMethods.RedrawWindow(_parent, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
        }

        /// <summary>
        /// 幅と高さを台のウィンドウにあわせる
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void SizeChange()
        {
            System.Windows.Point size = NaviAction.GetWindowSize(_plateWnd, this);
            KaikeiNaviGrid.Height = size.Y;
            KaikeiNaviGrid.Width = size.X;
        }

        /// <summary>
        /// カテゴリ内の図の表示・非表示
        /// </summary>
        public void ShowImage(string categoryName, string controlName, bool visible)
        {
            if (categoryName == CategoryDefine.KESSANSHINKOKU_CATE)
            {
                _kessanShinkokuKojinControl.ShowImage(controlName, visible);
                _kessanShinkokuHojinControl.ShowImage(controlName, visible);
            }
        }

        /// <summary>
        /// カテゴリ内のメニューの有効・無効
        /// </summary>
        public void EnableUpdate(string categoryName, string controlName, bool enable)
        {
            switch (categoryName)
            {
                case CategoryDefine.SHUKEI_CATE:
                    _shukeiControl.EnableUpdate(controlName, enable);
                    break;
                case CategoryDefine.KESSANSHINKOKU_CATE:
                    _kessanShinkokuKojinControl.EnableUpdate(controlName, enable);
                    break;
                case CategoryDefine.BUNSEKIYOSAN_CATE:
                    _bunsekiYosanControl.EnableUpdate(controlName, enable);
                    break;
                case CategoryDefine.JIGYOSHO_CATE:
                    _jigyoshoDataControl.EnableUpdate(controlName, enable);
                    _jigyoshoDataControl_OLRenkei.EnableUpdate(controlName, enable);
                    break;
            }
        }

        /// <summary>
        /// 取引カテゴリの簡易帳簿（0～3）の名前と種類を設定する
        /// </summary>
        public void SetChoboString(string name, int type, int no)
        {
            _torihikiControl.SetChoboString(name, type, no);
            _torihikiControl_OLRenkei.SetChoboString(name, type, no);
        }

        /// <summary>
        /// 消費税の課税方式（1:本則課税 2:簡易課税）を設定する
        /// </summary>
        public void SetKazeiType(int kazeiType)
        {
            _kessanShinkokuKojinControl.SetKazeiType(kazeiType);
            _kessanShinkokuHojinControl.SetKazeiType(kazeiType);
        }
    }
}
