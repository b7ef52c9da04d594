/*
 * Hosts a variant of the transaction navigation panel with the same wiring. The constructor
 * creates a TorihikiViewModel, binds it as the data context and stores the parent window handle.
 * TorihikiControl_Click forwards the clicked button's ActionMessage to that handle. SetChoboString
 * fills one of four simple-book slots and shows the matching item, and it relies on the
 * constructor having created the view model.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TorihikiControl_OLRenkei
	{
        public TorihikiControl_OLRenkei(IntPtr parent)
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
            // The handle comes from the constructor, and the message comes from whichever button
            // raised the click.
            NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
        }
        #endregion
        public void SetChoboString(string name, int type, int no)
        {
            // Slots 0 to 3 map to view model slots 1 to 4. For example, no = 0 sets choboName1 and
            // choboToolTip1 and shows Torihiki_SimpleBook1. Any other value of no changes nothing.
            switch (no)
            {
                case 0:
                    _viewModel.choboName1 = name;
                    // A type of 1 selects the expense-payment tooltip; every other type value gets
                    // the cash, deposit, receivable and payable text.
                    if (type == 1)
                        _viewModel.choboToolTip1 = "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    else
                        _viewModel.choboToolTip1 = "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
                    // Only visibility is raised here. A repeated call with the same no overwrites
                    // the name and tooltip and keeps the item shown.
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
