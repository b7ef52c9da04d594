/*
 * Wraps the on-screen list view model for printing. The three display flags read through to the
 * wrapped model on every access, so the printout follows the current screen settings. The
 * constructor only stores the model and its row count. CreateDataSource must then be called to
 * copy the rows into the base print model and load each one before printing.
 */
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// ### スプレッド印刷対応.
    /// </summary>
    /// <typeparam name="T">PageControlModelのTargetModelの型</typeparam>
    public class NenchoMeisaiIchiranPrintViewModel<T> : SelectablePrintModel<T>
    {
        private NenchoMeisaiIchiranViewModel _baseModel;

        #region FrontendVariables
        public bool Is入力項目のみ表示
        {
            get { return _baseModel.Is入力項目のみ表示; }
        }

        public bool Is非入力項目表示
        {
            get { return _baseModel.Is非入力項目表示; }
        }

        public bool Is手修正した合計額を強調する
        {
            get { return _baseModel.Is手修正した合計額を強調する; }
        }
        #endregion

        public NenchoMeisaiIchiranPrintViewModel(NenchoMeisaiIchiranViewModel model, NenchoMeisaiIchiranPage page, PageControlModel pageModel, NenchoMeisaiIchiranHeaderModel headerModel)
            : base(page, pageModel, headerModel)
        {
            this._baseModel = model;
            // The count is captured once, from the DataSource as it is at construction.
            this._totalModelCount = model.DataSource.Count;
        }

        public void CreateDataSource()
        {
            // ToList passes a separate list to Update, so later changes to the screen collection
            // do not change this list.
            Update(_baseModel.DataSource.ToList());

            // Each item must be a NenchoMeisaiIchiranModel, because with any other type the
            // as-cast gives null and the LoadOnce call throws.
            foreach (var item in targetModelCollection)
            {
                (item as NenchoMeisaiIchiranModel).LoadOnce();
            }
        }
    }
}
