using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;
using Obtato.Kokyaku.Navi.Controls;

namespace Obtato.Kokyaku.Navi
{
    /// <summary>
    /// 顧客ナビゲータ本体（KokyakuNavi が HwndSource に載せるコントロール）
    /// </summary>
    [ComVisible(false)]
    public partial class KokyakuNaviControl : UserControl
    {
        /// <summary>親ウィンドウ（アクションの送信先）</summary>
        private readonly IntPtr _parent;
        /// <summary>1:データを開いている</summary>
        private readonly int _isOpenData;
        /// <summary>選択タブとガイドパネル状態を保存する HKEY_CURRENT_USER 配下のキー</summary>
        private readonly string _regKey;

        private readonly StartControl _startControl;
        private readonly DonyuControl _donyuControl;
        private readonly RirekiYoteiControl _rirekiYoteiControl;
        private readonly JigyoshoDataControl _jigyoshoDataControl;

        public KokyakuNaviControl(IntPtr parent, int isOpenData, string regkey)
        {
            InitializeComponent();

            _parent = parent;
            _isOpenData = isOpenData;
            _regKey = regkey;

            _startControl = new StartControl(parent);
            _donyuControl = new DonyuControl(parent);
            _rirekiYoteiControl = new RirekiYoteiControl(parent);
            _jigyoshoDataControl = new JigyoshoDataControl(parent);

            KokyakuNaviGrid.SendSelectCategoryEventHandle_Parent += ChangeCategory;
            KokyakuNaviGrid.ShowGuidePanelRegistryPath = _regKey;
            KokyakuNaviGrid.SendNaviRedrawEventHandle += RedrawNavi;

            KokyakuNaviGrid.SetCatgoryMenu(_isOpenData == 1 ? CategoryDefine.DataCategory : CategoryDefine.NoDataCategory);
        }

        /// <summary>
        /// ナビ画面が読み込まれたとき、カテゴリのコントロールを並べ、前回のタブを開く
        /// </summary>
        private void KokyakuNaviGrid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            UserControl[] controls = _isOpenData == 1
                ? new UserControl[] { _donyuControl, _rirekiYoteiControl, _jigyoshoDataControl }
                : new UserControl[] { _startControl };
            int index = Array.IndexOf(CategoryNames, NaviAction.GetRegistrySelectTab(_regKey, string.Empty));
            KokyakuNaviGrid.SetNaviControl(controls, index < 0 ? 0 : index);
        }

        private string[] CategoryNames => _isOpenData == 1 ? CategoryDefine.DataCategoryName : CategoryDefine.NoDataCategoryName;

        /// <summary>
        /// カテゴリ選択：選択したタブ名を保存する
        /// </summary>
        private void ChangeCategory(object sender, SendSelectCategoryEventArgs e)
        {
            if (e.categoryNo >= 0 && e.categoryNo < CategoryNames.Length)
            {
                NaviAction.SetRegistrySelectTab(_regKey, CategoryNames[e.categoryNo]);
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void RedrawNavi(object sender, System.Windows.RoutedEventArgs e)
        {
            NativeMethods.RedrawWindow(_parent, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
        }

        /// <summary>
        /// 幅と高さを親ウィンドウにあわせる
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void SizeChange()
        {
            System.Windows.Point size = NaviAction.GetWindowSize(_parent, this);
            KokyakuNaviGrid.Height = size.Y;
            KokyakuNaviGrid.Width = size.X;
        }
    }
}
