/*
 * Lets a page built under another report scheme expose its repeated page data and whether it is
 * being built as a preview.
 */
using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using log4net;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// 違う帳票施策で作る帳票に代入できるインターフェース
    /// </summary>
    public interface IFlexiblePrintPage
    {
        bool CreatesAsPreview { get; set; }

        KyuyoPrintRepeatPageEx PrintPageData { get; }

    }
}
