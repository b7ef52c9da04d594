/*
 * Hosts a transaction navigation panel that relays button clicks to a parent window handle and
 * adjusts which menu items are visible. The constructor must run first, since it creates the bound
 * TorihikiViewModel and stores the handle that TorihikiControl_Click reads. InitTorihikiControl
 * collapses or shows items from the isBunsan flag and the grade. SetChoboString fills one of four
 * simple-book slots in the view model and makes that slot's item visible. The two setup methods
 * touch different items, so their call order does not matter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TorihikiControl
    {
        public TorihikiControl(IntPtr parent)
        {
            InitializeComponent();
            _viewModel = new TorihikiViewModel();
            this.DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

        /// <summary>
        /// ビューモデルのインスタンス
        /// </summary>
        TorihikiViewModel _viewModel;

        #region イベントハンドラ

        private void TorihikiControl_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as BaseNaviItemButton;
            // Each button wired to this handler carries its own ActionMessage, so one handler
            // serves every menu item.
            NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
        }
        #endregion

        /// <summary>
        /// 分散入力かどうかとグレードに応じてメニュー項目の表示を切り替える
        /// </summary>
        public void InitTorihikiControl(int isBunsan, KAIKEIGRADE grade)
        {
            // Only the exact value 1 takes this branch, and then grade is ignored; any other
            // value, such as 0 or 2, goes to the grade switch.
            if(isBunsan == 1) {
                Torihiki_KamokuList.Visibility = Visibility.Collapsed;
                Torihiki_BumonList.Visibility = Visibility.Collapsed;
                Torihiki_TorihikiBinder.Visibility = Visibility.Collapsed;
                Torihiki_SiwakeBinder.Visibility = Visibility.Collapsed;
                Torihiki_DempyoBinder.Visibility = Visibility.Collapsed;
                Torihiki_TekiyoBinder.Visibility = Visibility.Collapsed;
                // Torihiki_DataSoshin is the one item this branch makes visible; every other
                // listed item is collapsed.
                Torihiki_DataSoshin.Visibility = Visibility.Visible;
                Torihiki_ObtatoImoport.Visibility = Visibility.Collapsed;
                Torihiki_ObtatoSmartRelation.Visibility = Visibility.Collapsed;
                Torihiki_SmartShohyoKanri.Visibility = Visibility.Collapsed;
            }
            else {
                // A grade that matches neither case leaves every item as the XAML declares it.
                switch (grade)
                {
                    case KAIKEIGRADE.STD:
                        Torihiki_BumonList.Visibility = Visibility.Collapsed;
                        break;
                    // BLUE hides Torihiki_BumonList, which STD also hides, and additionally hides
                    // the two ledger items and Torihiki_ObtatoImoport.
                    case KAIKEIGRADE.BLUE:
                        Torihiki_KanjoMotocho.Visibility = Visibility.Collapsed;
                        Torihiki_HojoMotocho.Visibility = Visibility.Collapsed;
                        Torihiki_BumonList.Visibility = Visibility.Collapsed;
                        Torihiki_ObtatoImoport.Visibility = Visibility.Collapsed;
                        break;
                }
            }
        }
        public void SetChoboString(string name, int type, int no)
        {
            // The value of no picks a slot from 0 to 3, which maps to choboName1–4,
            // choboToolTip1–4 and Torihiki_SimpleBook1–4. For example, no = 2 writes choboName3
            // and shows Torihiki_SimpleBook3. Values outside 0 to 3 change nothing.
            switch (no)
            {
                case 0:
                    _viewModel.choboName1 = name;
                    // A type of 1 selects the expense-payment tooltip text; any other type gets
                    // the cash, deposit, receivable and payable text.
                    if (type == 1)
                        _viewModel.choboToolTip1 = "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    else
                        _viewModel.choboToolTip1 = "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    // Visibility is only ever raised here. Calling again with the same no
                    // overwrites the name and tooltip, but the item stays shown.
                    Torihiki_SimpleBook1.Visibility = Visibility.Visible;
                    break;
                case 1:
                    _viewModel.choboName2 = name;
                    if (type == 1)
                        _viewModel.choboToolTip2 = "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    else
                        _viewModel.choboToolTip2 = "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    Torihiki_SimpleBook2.Visibility = Visibility.Visible;
                    break;
                case 2:
                    _viewModel.choboName3 = name;
                    if (type == 1)
                        _viewModel.choboToolTip3 = "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    else
                        _viewModel.choboToolTip3 = "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    Torihiki_SimpleBook3.Visibility = Visibility.Visible;
                    break;
                case 3:
                    _viewModel.choboName4 = name;
                    if (type == 1)
                        _viewModel.choboToolTip4 = "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    else
                        _viewModel.choboToolTip4 = "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    Torihiki_SimpleBook4.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
    }
}
