/*
 * Backs a print-option dialog. Save first pushes the model's selected items and then persists the
 * model through an IKyuyoService taken from the Unity container. ShowHelp opens a help topic and
 * logs the help access. Show and Cancel do nothing.
 */
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog
{
    public class HisagoGensenChoshuboPrintOptionDialogPresenter : IHisagoGensenChoshuboPrintOptionDialogPresenter
    {
        public HisagoGensenChoshuboPrintOptionDialogModel Model
		{
			get;
			set;
		}

        public IHisagoGensenChoshuboPrintOptionDialogView View
        {
            get;
            set;
        }

        /// <summary>
        /// Must be assigned before Save is called, because Save resolves IKyuyoService from it.
        /// </summary>
        public IUnityContainer Container { get; set; }

        #region プレゼンターメソッド

        public void Show()
        {
        }

        #endregion

        #region ダイアログメソッド

        public void Save()
        {
            // Called first so that Model.Save works on the result of UpdateSelectedItems.
            Model.UpdateSelectedItems();

            Model.Save(Container.Resolve<IKyuyoService>());
        }

        public void Cancel()
        {
        }

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.ヒサゴ源泉徴収簿印刷オプション);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_ヒサゴ源泉徴収簿印刷オプション);
        }

        #endregion
    }
}
