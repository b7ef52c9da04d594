/*
 * Connects the previous-employment dialog view to its model. Save persists through the model,
 * Cancel rebuilds 前職Model through the model's Load, and ShowHelp opens the help topic and writes a
 * help log entry.
 */
using System;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog
{
    public class ZenshokuInputDialogPresenter : IZenshokuInputDialogPresenter
    {
        public ZenshokuInputDialogModel Model { get; set; }

        public IZenshokuInputDialogView View { get; set; }

        public void Show()
        {
            //なにも表示しません。View側から呼ばれるため
        }

        public bool Save()
        {
            // Every path that returns gives true, so OK always closes the dialog as accepted. An
            // exception is logged and shown, and then ends the process.
            try
            {
                Model.Save();

                return Model.HasCalculated == false ? true : true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("前職情報入力");
                Environment.Exit(0);
            }
            return true;
        }

        public void Cancel()
        {
            // Load replaces 前職Model with a new instance, while the view's DataContext still refers
            // to the instance it was given in Initialize.
            Model.Load();
        }

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.前職情報入力);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_前職情報入力ダイアログ);
        }
    }
}
