/*
 * Wraps the common Logout command: it runs it with a null parameter and copies its IsLoggedout
 * result into IsLoggedOut, which stays false until Execute has run.
 */
using System.ServiceModel;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class Logout : Obtato.Drive.Client.Common.CommandBase
    {
        public bool IsLoggedOut { get; private set; }

        public Logout()
        {
        }

        public override void Execute(object parameter)
        {
            Obtato.Drive.Client.Presentation.Command.Common.Logout logout = new Obtato.Drive.Client.Presentation.Command.Common.Logout();
            logout.Execute(null);
            // Read only after Execute returns, so it reflects this run.
            IsLoggedOut = logout.IsLoggedout;
        }
    }
}
