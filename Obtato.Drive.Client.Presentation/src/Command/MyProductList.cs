/*
 * Command that loads a product list in the background into a MyProductListModel and passes it to a
 * MyProductListPageViewModel. Execute enters background mode and runs the server request. The
 * completion handler ends background mode first, then refreshes the view model on success or
 * closes it when the result carries an error.
 */
#region using
using System;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;
#endregion
namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// MyProductList
    /// </summary>
    public class MyProductList : CommandBase
    {
        /// <summary>
        /// 会計ID
        /// </summary>
        string _obtatoId;

        /// <summary>
        /// Viewmodel
        /// </summary>
        MyProductListPageViewModel _viewModel;

        public MyProductList(string obtatoId, MyProductListPageViewModel viewModel)
		{
			this._obtatoId = obtatoId;
            this._viewModel = viewModel;
		}
		
		public override bool CanExecute(object parameter) 
		{
			return true;
		}

        public override void Execute(object parameter)
        {
            // targetModel is shared between the request and Refresh, so whatever ApiMyProductList
            // writes into it is what the view model receives.
            var targetModel = new MyProductListModel() { ObtatoId = _obtatoId };
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();

            var readCommand = new DelegateCommand(() =>
            {
                new ServerRequest(new ApiMyProductList(targetModel, true), true).Execute(null);
            });

            var resultsHandler = new EventHandler<BackgroundResultEventArgs>((sender, e) =>
            {
                manager.End();

                if (e.Error == null)
                {
                    _viewModel.Refresh(targetModel);
                }
                else
                {
                    // Unlike MemberList, the error path calls Close rather than CloseByError, and
                    // there is no busy cursor to release.
                    _viewModel.Close();
                }
            });

            var readProcess = new ExecuteBackground(readCommand, resultsHandler);
            readProcess.Execute(null);
        }
    }
}
