/*
 * Hosts the statement's page tabs and a mask grid laid over the title area. The constructor sets
 * the tab control's SelectedValuePath to "Header", so SelectTabItem can pick a tab by its header
 * text. OpenShosaiMask stores a callback, then sizes, shows and makes focusable the mask. A left
 * click on the mask or the Escape key hides it and runs that callback. While the mask has focus,
 * arrow keys and Tab are swallowed. CloseShosaiMask only hides the mask and never runs the
 * callback.
 */
#region using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Common.Parameter;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Repository;
using Obtato.Kaikei.Shotoku.Library.Models.Common;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic.ValueObject;
using Obtato.Kaikei.Shotoku.Library.Service.ValueObject;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.ListView;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.Tabs;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.Print.Model;
using Microsoft.Practices.Composite.Events;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View
{
    /// <summary>
    /// B_NogyoView.xaml の相互作用ロジック
    /// </summary>
    public partial class B_NogyoView : UserControl, IB_NogyoView, I_View
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B_NogyoView()
        {
            // Must run first: B_NogyoTab, sosGrid and Title are created by the XAML load, and
            // every later member touches them.
            this.InitializeComponent();

           
            //ここで選択項目を決めてあげないと選択されない
            this.B_NogyoTab.SelectedValuePath = "Header";

        }
        #endregion


        #region プロパティ

        /// <summary>
        /// 現在表示しているタブ
        /// </summary>
        public object SelectedTabItem
        {
            get
            {
                // Returns the tab item object itself, not its header; the presenter casts it to
                // LazyView to read the header.
                return this.B_NogyoTab.SelectedItem;
            }
        }
        #endregion
        

        #region メソッド
        public void SelectTabItem(string headerName)
        {
            // Relies on SelectedValuePath being "Header", so a string such as "2ページ" selects the
            // tab whose Header equals it.
            this.B_NogyoTab.SelectedValue = headerName;
        }

        /// <summary>
        /// Kept from the last OpenShosaiMask call and never cleared here, so each later click or
        /// Escape on the mask reuses the same callback.
        /// </summary>
        private  Action requestCloseAction;
        /// <summary>
        /// マスクをかけて操作不能にします
        /// </summary>
        public void OpenShosaiMask(Action requestCloseAction)
        {
            this.requestCloseAction = requestCloseAction;

            // Covers only the title strip plus a 5-pixel margin, e.g. a title 40 high gives a mask
            // 45 high; before layout ActualHeight is 0, so the mask would be 5 high.
            this.sosGrid.Height = Title.ActualHeight + 5;
            this.sosGrid.Visibility = Visibility.Visible;
            // Focusable is needed for the grid to receive the KeyDown events handled below.
            this.sosGrid.Focusable = true;
        }

        /// <summary>
        /// マスクを解除します
        /// </summary>
        public void CloseShosaiMask()
        {
            // Used by the presenter's close path, so it deliberately does not run
            // requestCloseAction; that avoids publishing a close request in answer to a close.
            this.sosGrid.Visibility = Visibility.Collapsed;
            this.sosGrid.Focusable = false;
        }
        #endregion

        #region マスク操作用イベントハンドラ
        /// <summary>
        /// マウスのクリック操作がマスクから離れた時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The mask is hidden before the callback runs, so whatever the callback triggers sees
            // the mask already gone.
            this.CloseShosaiMask();
            if (requestCloseAction != null)
            {
                requestCloseAction();
            }
        }

        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys not listed pass through unhandled.
            switch (e.Key)
            {
                case Key.Down:
                case Key.Up:
                case Key.Left:
                case Key.Right:
                case Key.Tab:
                    // Marking navigation keys handled keeps keyboard focus from moving off the
                    // mask to controls underneath.
                    e.Handled = true;
                    break;
                // Escape behaves the same as clicking the mask.
                case Key.Escape:
                    this.CloseShosaiMask();
                    if (requestCloseAction != null)
                    {
                        requestCloseAction();
                    }
                    // Handled so Escape does not also reach any parent handler.
                    e.Handled = true;
                    break;
            }
        }
        #endregion


    }

    
}
