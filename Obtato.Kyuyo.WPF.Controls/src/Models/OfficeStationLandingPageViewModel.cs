using System;
using System.Windows.Input;
using Obtato.CommonApp.Navi;
using Obtato.Kyuyo.WPF.Controls.Command;

namespace Obtato.Kyuyo.WPF.Controls.Models
{
    /// <summary>
    /// OfficeStationランディングページのビューモデル. Each link and button sends its action string
    /// (OfficeStationLandingPageActionString) to the host window, which opens the page or program.
    /// </summary>
    public class OfficeStationLandingPageViewModel
    {
        public OfficeStationLandingPageViewModel(IntPtr parent)
        {
            Parent = parent;
            AboutOnlineDeclarationCommand = Send(OfficeStationLandingPageActionString.AboutOnlineDeclaration);
            AboutExportCommand = Send(OfficeStationLandingPageActionString.AboutExport);
            ExecExportCommand = Send(OfficeStationLandingPageActionString.ExecExport);
            AboutImportCommand = Send(OfficeStationLandingPageActionString.AboutImport);
            ExecImportCommand = Send(OfficeStationLandingPageActionString.ExecImport);
            ViewRegisterCommand = Send(OfficeStationLandingPageActionString.ViewRegister);
            CloseCommand = Send(OfficeStationLandingPageActionString.Close);
        }

        /// <summary>
        /// 親ウィンドウのハンドル
        /// </summary>
        public IntPtr Parent { get; private set; }

        public ICommand AboutOnlineDeclarationCommand { get; private set; }
        public ICommand AboutExportCommand { get; private set; }
        public ICommand ExecExportCommand { get; private set; }
        public ICommand AboutImportCommand { get; private set; }
        public ICommand ExecImportCommand { get; private set; }
        public ICommand ViewRegisterCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        private ICommand Send(string action)
        {
            return new VariantCommand(() => NaviAction.SendToParent(Parent, action));
        }
    }
}
