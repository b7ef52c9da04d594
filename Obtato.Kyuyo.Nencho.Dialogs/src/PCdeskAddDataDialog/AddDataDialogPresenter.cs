/*
 * Checks the add-data dialog's model before it is accepted and opens its help. DataCheck fails
 * when either text field contains any character from the forbidden set, and ShowHelp shows the
 * help topic and writes a help log entry.
 */
using System.Text.RegularExpressions;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog
{
    public class AddDataDialogPresenter : IAddDataDialogPresenter
    {

        private string invalidCharArray = @"[℃Å⌒★☆♀♂♪♭♯,@]";

        public AddDataDialogModel Model { get; set; }

        public IAddDataDialogView View { get; set; }

        public void Show()
        {
            //nothing
        }

        public bool DataCheck()
        {
            // Regex.IsMatch throws on null input, so both fields must be non-null when OK is
            // pressed.
            if(Regex.IsMatch(Model.他の支払者住所又は所在地, invalidCharArray) || Regex.IsMatch(Model.他の支払者氏名又は名称, invalidCharArray))
            {
                return false;
            }

            return true;
        }

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.追加情報入力ダイアログ);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_追加情報入力画面);
        }
    }
}
