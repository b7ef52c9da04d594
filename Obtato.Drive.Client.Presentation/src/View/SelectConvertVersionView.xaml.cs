/*
 * Code-behind for a version-selection window that adds one rule to closing. When the window
 * closes, its DataContext is disposed if it implements IDisposable, so the view model lives only
 * as long as this window.
 */
using Infragistics.Windows.DataPresenter;
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// SelectConvertVersionView.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectConvertVersionView
    {

        public SelectConvertVersionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WindowのCloseイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Disposal follows base.OnClosing, so Closing handlers still see an undisposed view
            // model.
            base.OnClosing(e);
            // 閉じるタイミングでリソースの解放を行います。
            if (DataContext != null && DataContext is System.IDisposable)
            {
                ((System.IDisposable)DataContext).Dispose();
            }
        }
    }
}
