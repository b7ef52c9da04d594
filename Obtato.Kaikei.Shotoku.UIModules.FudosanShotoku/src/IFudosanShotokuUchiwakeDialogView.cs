/*
 * Describes the view side of the same dialog. The view is handed its presenter, is shown over an
 * owner window in either append or edit mode with a nullable bool as the result, and exposes the
 * record it holds.
 */
using System.Windows;
using System.Windows.Automation;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.UI.Utility;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.Properties;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.SharedView;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    public interface IFudosanShotokuUchiwakeDialogView
    {
        void Initialize(IFudosanShotokuUchiwakeDialogPresenter presenter);
        bool? ShowView(Window ownerWindow, bool isAppend);
        FudousanDataContract Record { get; }
    }
}
