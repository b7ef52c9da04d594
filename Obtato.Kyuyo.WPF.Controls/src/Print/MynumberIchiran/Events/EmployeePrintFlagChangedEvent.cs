using System.Runtime.InteropServices;
using Microsoft.Practices.Composite.Presentation.Events;


namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Events
{
    /// <summary>
    /// 対象者印刷有のフラグ設定を行った
    /// </summary>
    [ComVisible( false )]
    public class EmployeePrintFlagChangedEvent : CompositePresentationEvent<string>
    {
    }
}
