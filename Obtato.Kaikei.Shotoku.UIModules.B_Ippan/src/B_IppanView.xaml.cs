// The main view of the blue-return general statement; the first commit names it (IB_IppanView) but
// holds no view, so it is written as the other statements' main views hold it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View
{
    public partial class B_IppanView : UserControl, IB_IppanView
    {
        private Action requestCloseAction;

        public B_IppanView()
        {
            InitializeComponent();

            // The pages are selected by the Header of their tab ("1ページ" to "4ページ").
            B_IppanTab.SelectedValuePath = "Header";
        }

        public object SelectedTabItem
        {
            get { return B_IppanTab.SelectedItem; }
        }

        public void SelectTabItem(string headerName)
        {
            B_IppanTab.SelectedValue = headerName;
        }

        /// <summary>
        /// Covers the title row while a detail notice is open; a click or Escape on it closes the
        /// mask and calls back.
        /// </summary>
        public void OpenShosaiMask(Action requestCloseAction)
        {
            this.requestCloseAction = requestCloseAction;
            sosGrid.Height = Title.ActualHeight + 5;
            sosGrid.Visibility = Visibility.Visible;
            sosGrid.Focusable = true;
        }

        public void CloseShosaiMask()
        {
            sosGrid.Visibility = Visibility.Collapsed;
            sosGrid.Focusable = false;
        }

        private void RequestClose()
        {
            CloseShosaiMask();
            if (requestCloseAction != null)
            {
                requestCloseAction();
            }
        }

        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RequestClose();
        }

        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    RequestClose();
                    e.Handled = true;
                    break;
                // Focus stays on the mask while it is shown.
                case Key.Tab:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    e.Handled = true;
                    break;
            }
        }
    }
}
