/*
 * Presenter for the housing-loan input dialog. Save delegates to the model, and Cancel reloads the
 * model to drop edits. The two help methods open the same topic, and only ShowHelp also writes an
 * operation log entry. An exception during save ends the application instead of being returned to
 * the view.
 */
using System;



using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog.Models;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Common;

using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog
{
    public class JutakuLoanInputDialogPresenter : IJutakuLoanInputDialogPresenter
    {
        public JutakuLoanInputDialogModel Model
        {
            get;
            set;
        }

        public IJutakuLoanInputDialogView View
        {
            get;
            set;
        }
      
        public void Show()
        {
           
        }

        public bool Save()
        {
            try
            {
                Model.Save();

                if (!Model.HasCalculated)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from Model.Save is logged and reported with message MSG910 naming
                // this screen. The process then ends with exit code 0, and Environment.Exit does
                // not return to the caller.
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("住宅借入金等特別控除情報入力");
                System.Environment.Exit(0);
                return false;
            }
            
            return true;
        }

        public void Cancel()
        {
            //編集した情報を破棄するためにロードしなおす
            this.Model.Load();
        }

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.住宅借入金等特別控除情報入力);
            OperationLogger.WriteHelpLog(OperationLogger.DIPSID_住宅借入金特別控除情報入力);
        }

        /// <summary>
        /// Opens the same help topic as ShowHelp but writes no operation log entry.
        /// </summary>
        public void ShowInputHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.住宅借入金等特別控除情報入力);
        }
    }
}
