/*
 * Supplies the visuals shown as print thumbnails for the form that is currently chosen. The target
 * keeps the printable forms and the print model it was given. UpdateSelection finds the form whose
 * report name matches the model and whose form name matches the chosen style. It builds a one-item
 * list holding that form's test visual or preview visual and stores it under the "FORM" key of
 * ShoshikiList. Because the lookup also sets CurrentPrintForm, both ShoshikiList and
 * CurrentPrintForm stay empty until UpdateSelection has run at least once.
 */
using System;
using System.Collections.Generic;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    /// <summary>
    /// プリントサムネールを作成するためのプリントターゲット
    /// </summary>
    public class KyuyoPrintTarget : IKyuyoPrintTarget, IPrintTarget
    {
        // 印刷モデル
        private PrintViewModel _model;

        /// <summary>
        /// 帳票一覧
        /// </summary>
        protected List<IPrintForm> _printFormList;

        // 印刷対象
        private readonly Dictionary<String, IEnumerable<PrintTaishoItem>> _shoshikiList;

        // 現在の帳票
        private IPrintForm _currentPrintForm;

        /// <summary>
        /// Set once by the constructor and only returned by Description afterwards.
        /// </summary>
        private string localDescription = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printFormList">印刷可能な帳票</param>
        /// <param name="model"> </param>
        public KyuyoPrintTarget(List<IPrintForm> printFormList, PrintViewModel model, string description)
        {
            // The same list object the caller passed in is stored, so forms the caller adds later
            // are seen by GetPrintFormByName.
            _printFormList = printFormList;
            _model = model;
            _shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();
            localDescription = description;
        }

        /// <summary>
        /// 説明
        /// </summary>
        public virtual string Description
        {
            get { return localDescription; }
        }

        /// <summary>
        /// 様式一覧
        /// </summary>
        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            get { return _shoshikiList; }
        }

        /// <summary>
        /// 現在の帳票
        /// </summary>
        public IPrintForm CurrentPrintForm
        {
            get { return _currentPrintForm; }
        }

        /// <summary>
        /// 印刷モデルを設定する
        /// </summary>
        /// <param name="shoshiki">様式名称</param>
        /// <param name="hikae">控え印刷するか</param>
        /// <param name="oldSelections"> </param>
        /// <returns> 前のSelection </returns>
        public virtual List<bool> SetHikaeInsatsu(string shoshiki, bool hikae,
            List<bool> oldSelections)
        {
            // This class does no copy printing and returns null; derived targets may override it.
            return null;
        }

        /// <summary>
        /// 様式一覧を設定する
        /// </summary>
        /// <param name="shoshiki">様式名称</param>
        /// <param name="selectedList"></param>
        public virtual void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        {
            // The dictionary is cleared first, so it never holds more than the single "FORM"
            // entry. The selectedList argument is not used here.
            _shoshikiList.Clear();
            // The stored value is null when no form matches, because GetTaishoList returns null in
            // that case.
            _shoshikiList.Add("FORM", GetTaishoList(shoshiki));
        }

        /// <summary>
        /// 帳票名称による、対象帳票リスト
        /// </summary>
        /// <param name="formName">帳票名称</param>
        /// <returns></returns>
        protected virtual IEnumerable<PrintTaishoItem> GetTaishoList(string formName)
        {
            // This assignment is a side effect that CurrentPrintForm exposes. A failed lookup
            // therefore sets the current form back to null.
            _currentPrintForm = GetPrintFormByName(formName);
            if (_currentPrintForm == null)
            {
                return null;
            }
            List<PrintTaishoItem> list = new List<PrintTaishoItem>();
            // Test mode asks for the test visual with true as its argument. Otherwise the normal
            // preview visual is used.
            if (_model.IsTestMode)
            {
                list.Add(new PrintTaishoItem(formName, _currentPrintForm.GetSourceVisualTest(true)));
            }
            else
            {
                list.Add(new PrintTaishoItem(formName, _currentPrintForm.GetSourceVisualPreview()));
            }

            return list;
        }

        /// <summary>
        /// 帳票名称と帳票種類から、特定帳票を取得する。
        /// </summary>
        /// <param name="selectShosikiName"> </param>
        /// <returns></returns>
        protected virtual IPrintForm GetPrintFormByName(String selectShosikiName)
        {
            // Returns the first form that matches both the model's report name and the given form
            // name, or null when none does.
            return _printFormList.Find(form => form.ReportName == _model.PrintReportName &&
                                               form.FormName == selectShosikiName);
        }
    }
}
