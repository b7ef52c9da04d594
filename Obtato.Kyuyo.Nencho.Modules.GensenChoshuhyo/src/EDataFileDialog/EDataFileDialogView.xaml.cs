/*
 * Code-behind for a modal WPF dialog that hands its work to a presenter. Initialize must be called
 * before ShowView, because ShowView and both button handlers call the presenter, and the bindings
 * use the presenter's model as data context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog
{
    /// <summary>
    /// EDataFileDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EDataFileDialogView : Window, IEDataFileDialogView
    {
        IEDataFileDialogPresenter presenter;
        protected IUnityContainer _container;

        public EDataFileDialogView(IUnityContainer container)
        {
            _container = container;
            this.InitializeComponent();
        }

        public void Initialize(IEDataFileDialogPresenter presenter)
        {
            this.presenter = presenter;
            this.DataContext = presenter.Model;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Initial focus goes to Cancel rather than Output.
            CancelButton.Focus();
        }

        /// <summary>
        /// Sets the owner, lets the presenter prepare through Show, then blocks in ShowDialog and
        /// returns its result.
        /// </summary>
        public Boolean? ShowView(Window ownerWindow)
        {
            this.Owner = ownerWindow;
            this.presenter.Show();
            return this.ShowDialog();
        }

        private void OutputButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a successful output makes Output the window's cancel button; a failed output
            // leaves the dialog unchanged.
            if (presenter.Output())
            {
                OutputButton.IsCancel = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.Cancel();
        }
    }
}
