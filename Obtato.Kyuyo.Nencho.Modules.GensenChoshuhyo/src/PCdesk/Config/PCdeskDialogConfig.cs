/*
 * Holds a single flag for whether the employee-selection dialog is shown, set to true for every
 * new instance.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class PCdeskDialogConfig
    {
        /// <summary>
        /// 出力者一覧ダイアログが表示されているかどうか
        /// </summary>
        public bool IsEmployeeSelectionDisplayed { get; set; }

        // デフォルト値は出力者一覧ダイアログは表示されている
        public PCdeskDialogConfig()
        {
            IsEmployeeSelectionDisplayed = true;
        }
    }
}
