using System;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog
{
    /// <summary>
    /// 配偶者合計所得金額入力ダイアログのプレゼンターです
    /// </summary>
    public class HaigushaGokeiShotokuInputDialogPresenter : IHaigushaGokeiShotokuInputDialogPresenter
    {
        /// <summary>
        /// 配偶者合計所得金額入力ダイアログのモデルです
        /// </summary>
        public HaigushaGokeiShotokuInputDialogModel Model { get; set; }

        /// <summary>
        /// 配偶者合計所得金額入力ダイアログのビューです
        /// </summary>
        public IHaigushaGokeiShotokuInputDialogView View { get; set; }

        /// <summary>
        /// 表示処理を行います
        /// </summary>
        public void Show()
        {
        }

        /// <summary>
        /// 保存処理を行います
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Save, SetLabelSL115 and SetLabelSL116 run in this order inside one try, so the
            // labels are refreshed only after the model has saved without throwing.
            try
            {
                Model.Save();
                Model.SetLabelSL115();
                Model.SetLabelSL116();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("配偶者合計所得金額入力");
                // Any exception from saving or label setting ends the whole process here, after
                // logging and a message; the return below is never reached, so callers only ever
                // observe true from this method.
                Environment.Exit(0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// キャンセル処理を行います
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// ヘルプ表示処理を行います
        /// </summary>
        /// <remarks>
        /// 選択項目によって開くトピックを切り替えるため、ダイアログごとにヘルプ表示処理を実装しています。
        /// (F1_数字4桁固定にする必要あり。)
        /// 配偶者合計所得金額入力ダイアログは、7100。
        /// </remarks>
        public void ShowHelp()
        {
            // ヘルプ
            HelpManager.Instance.ShowHelp(HelpTopicID.配偶者合計所得金額入力下ダイアログ);

            //ログを記録する
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_配偶者合計所得金額入力);
        }
    }
}
