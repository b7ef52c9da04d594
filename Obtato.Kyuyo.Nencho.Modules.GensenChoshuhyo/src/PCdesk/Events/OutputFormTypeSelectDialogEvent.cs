/*
 * Defines a CompositePresentationEvent whose payload carries an output form type. Subscribers read
 * that type from FormType, which the argument's constructor sets once.
 */
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events
{
    /// <summary>
    /// 出力様式選択ダイアログのイベント
    /// </summary>
    public class OutputFormTypeSelectDialogEvent : Microsoft.Practices.Composite.Presentation.Events.CompositePresentationEvent<OutputFormTypeSelectDialogEventArg>
    {        
    }

    /// <summary>
    /// 出力様式選択ダイアログのイベント作成用パラメータ
    /// </summary>
    public class OutputFormTypeSelectDialogEventArg
    {
        /// <summary>
        /// 様式の種類
        /// </summary>
        public PCDeskOutputFormType FormType { get; private set; }

        /// <summary>
        /// 出力様式選択ダイアログのイベント作成用コンストラクタ
        /// </summary>
        /// <param name="formType">様式の種類</param>
        public OutputFormTypeSelectDialogEventArg(PCDeskOutputFormType formType)
        {
            FormType = formType;
        }
    }
}
