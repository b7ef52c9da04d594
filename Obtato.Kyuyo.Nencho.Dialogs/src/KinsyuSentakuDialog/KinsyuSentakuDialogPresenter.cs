/*
 * Presenter for a selection dialog whose model is a KinsyuSentakuDialogModel. Initialize stores
 * the view and model, then hands itself to the view, which binds to the model. Show and Cancel do
 * no work, Save returns true, and ShowHelp opens a help topic and logs the access.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog
{
    public class KinsyuSentakuDialogPresenter : IKinsyuSentakuDialogPresenter
    {
        public IKinsyuSentakuDialogView View { get; private set; }

        public KinsyuSentakuDialogModel Model { get; private set; }  
            
        public void Initialize(IKinsyuSentakuDialogView view, KinsyuSentakuDialogModel model)
        {
            this.View = view;
            // The model is assigned before View.Initialize because the view reads presenter.Model
            // to set its DataContext.
            this.Model = model;;

            this.View.Initialize(this);
            
        }

        public void Show()
        {
           
        }

        public bool Save()
        {
             
            try
            {
               
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void Cancel()
        {

        }

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.金種選択);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_金種選択);
        }
    }
}
