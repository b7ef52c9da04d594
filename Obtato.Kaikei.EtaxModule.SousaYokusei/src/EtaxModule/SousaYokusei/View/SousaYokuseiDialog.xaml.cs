/*
 * Modal WPF window that refuses to close until DontClose is set to false. It attaches itself to a
 * native owner window handle, and when its host element loads it shows a loading image read from
 * another assembly's resources.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using System.Drawing;

namespace Obtato.Kaikei.EtaxModule.SousaYokusei.View
{
    /// <summary>
    /// SousaYokuseiDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SousaYokuseiDialog : Window
    {
        private IntPtr _hWndOwner;

        public bool DontClose { get; set; }

        public SousaYokuseiDialog()
        {
            // Set before InitializeComponent so the window refuses to close from the moment it
            // exists.
            this.DontClose = true;
            this.InitializeComponent();
        }

        public SousaYokuseiDialog(IntPtr hWndOwner)
            : this()
        {
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
            // Sets the Win32 owner, so the WPF window is tied to and kept above the native window
            // behind the handle.
            windowInteropHelper.Owner = hWndOwner;

            _hWndOwner = hWndOwner;
        }

        protected virtual void OnClosing(object sender, CancelEventArgs e)
        {
            if (this.DontClose)
            {
                // Cancels each close it handles while DontClose is true.
                e.Cancel = true;
            }
        }

        private void ProgressHost_Loaded(object sender, RoutedEventArgs e)
        {
            ProgressChild.Image =
                System.Drawing.Image.FromStream(
                    System.Windows.Application.GetResourceStream(
                        new Uri(@"/Obtato.Kaikei.SmartRelation;component/Resources/main-page-loading.gif", UriKind.Relative)).Stream);
        }
    }
}
