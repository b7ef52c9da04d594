/*
 * Code-behind for the address-book dialog, which is owned by a native parent window. The
 * constructor attaches the owner handle, resets the view model's dialog result to -1 and binds the
 * view model; the buttons pass their work on to that view model.
 */
using Obtato.App.Atena.Zip;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Obtato.App.Atena
{
    /// <summary>
    /// JyusyorokuWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class JyusyorokuWindow : Window
    {
        internal JyusyorokuWindow(JyusyorokuViewModel jvm, IntPtr hParentWnd)
        {
            InitializeComponent();
            WindowInteropHelper ieh = new WindowInteropHelper(this);
            // Setting the native handle as Owner keeps this window above that parent window.
            ieh.Owner = hParentWnd;
            jvm.OwnerDLGResult = -1;
            this.DataContext = jvm;
        }

        public JyusyorokuWindow()
        {
        }
        
        private void btnRef_Click(object sender, RoutedEventArgs e)
        {
            JyusyorokuViewModel vm = ((JyusyorokuViewModel)this.DataContext);
            vm.SetFilePath();
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            WindowInteropHelper ieh = new WindowInteropHelper(this);
            // Passes this window's own handle so the progress window can be owned by it.
            bool result = ((JyusyorokuViewModel)this.DataContext).ProgressWindowShow(this, ieh.Handle);
        }
    }

}
