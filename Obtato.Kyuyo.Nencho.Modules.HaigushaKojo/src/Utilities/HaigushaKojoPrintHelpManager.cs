/*
 * Opens the help topic for the print screen and logs a help entry under that screen's ID.
 */
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Utilities
{
	public class HaigushaKojoPrintHelpManager : IKyuyoPrintHelpManager
	{
		public void ShowPrintViewHelp()
		{
			HelpManager.Instance.ShowHelp(HelpTopicID.配偶者控除等申告書印刷画面);
			OperationLogger.WriteHelpLog(OperationLogger.DISPID_配偶者控除等申告書印刷画面);
		}
	}
}
