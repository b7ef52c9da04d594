/*
 * Hosts the statement's tab control, exposes its selection by header, and shows a focus-trapping
 * mask over the title area. Clicking the mask or pressing Escape hides it and then runs the close
 * callback given to OpenShosaiMask.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View
{
    /// <summary>
    /// W_IppanView.xaml の相互作用ロジック
    /// </summary>
    public partial class W_IppanView : UserControl, IW_IppanView
    {
        #region Constructors

        public W_IppanView()
        {
            InitializeComponent();

            // Makes SelectedValue match a tab's Header, so SelectTabItem selects a tab by its
            // header text.
            W_IppanTab.SelectedValuePath = "Header"; 
        }

        #endregion

        public Object SelectedTabItem
        {
            get { return W_IppanTab.SelectedItem; }
        }

        public void SelectTabItem(String headerName)
        {
            this.W_IppanTab.SelectedValue = headerName;
        }


        #region お知らせ詳細付表示

        /// <summary>
        /// Last callback passed to OpenShosaiMask; it is kept after closing and replaced on the
        /// next open.
        /// </summary>
        Action requestCloseAction;
        public void OpenShosaiMask(Action requestCloseAction)
        {
            this.requestCloseAction = requestCloseAction;
            // The mask covers the title plus 5 px, using its current rendered height.
            this.sosGrid.Height = Title.ActualHeight + 5;
            this.sosGrid.Visibility = Visibility.Visible;
            this.sosGrid.Focusable = true;
        }
        /// <summary>
        /// Only hides the mask; it does not run the stored callback, so closing from code does not
        /// request a close again.
        /// </summary>
        public void CloseShosaiMask()
        {            
            this.sosGrid.Visibility = Visibility.Collapsed;            
            this.sosGrid.Focusable = false;
        }
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseShosaiMask();
            if (requestCloseAction != null)
            {
                requestCloseAction();
            }
        }

        /// <summary>
        /// Escape closes the same way a click does; Tab and the arrow keys are swallowed to keep
        /// focus on the mask.
        /// </summary>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    CloseShosaiMask();
                    if (requestCloseAction != null)
                    {
                        requestCloseAction();
                    }
                    e.Handled = true;
                    break;
                case Key.Tab:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    e.Handled = true;
                    break;
            }
        }

        #endregion

    }
}
