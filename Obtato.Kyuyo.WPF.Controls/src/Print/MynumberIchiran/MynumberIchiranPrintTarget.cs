/*
 * Builds the single print target that the print view previews and prints. The constructor looks up
 * the form named "マイナンバー一覧" in the supplied form list and stores one PrintTaishoItem, wrapping
 * that form's visual, under the dictionary key "FORM". Whether that visual comes from
 * GetSourceVisualTest(true) or GetSourceVisualPreview depends on the view model's IsTestMode at
 * the moment the list is built. UpdateSelection clears the dictionary and rebuilds the "FORM"
 * entry for the given form name, and CurrentPrintForm is reset as a side effect of that lookup.
 * Per-item selection is not kept: SetHikaeInsatsu returns null.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print;


namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran
{
    /// <summary>
    /// 印刷対象生成クラス
    /// </summary>
    /// <remarks>
    /// 「様式名」と「印刷ビジュアル」の組み合わせコレクションを返すクラス。
    ///
    /// 今回の印刷ビューの対象は画面の状態のプレビューなので、
    /// 対象ごとの選択情報は無い
    /// </remarks>
    public class MynumberIchiranPrintTarget : IKyuyoPrintTarget
    {
        #region フィールド
        /// <summary>
        /// The view model is read only for IsTestMode when items are built.
        /// </summary>
        private PrintViewModel _model;

        #endregion

        /// <summary>
        /// 印刷説明のタイトル
        /// </summary>
        public string Description
        {
            get { return "マイナンバー一覧#"; }
        }

        /// <summary>
        /// 印刷様式リスト
        /// </summary>
        protected List<IPrintForm> _printFormList;

        /// <summary>
        /// 印刷様式リストの取得
        /// </summary>
        /// <remarks>
        /// 印刷様式リストは 印刷様式ごとに PrintTaishoItem が生成される。
        /// </remarks>
        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            // The field is assigned once, so callers holding this dictionary see every later
            // rebuild made by UpdateSelection.
            get { return _shoshikiList; }
        }

        /// <summary>
        /// 印刷様式リスト
        /// </summary>
        /// <remarks>
        /// 印刷様式リストは 印刷様式ごとに PrintTaishoItem が生成される。
        /// </remarks>
        private readonly Dictionary<string, IEnumerable<PrintTaishoItem>> _shoshikiList;

        /// <summary>
        /// 現在の印刷様式
        /// </summary>
        private IPrintForm _currentPrintForm;

        /// <summary>
        /// 現在の印刷様式を返す
        /// </summary>
        public IPrintForm CurrentPrintForm
        {
            // This is set as a side effect of each GetTaishoList call, and it becomes null when
            // the last name looked up matched no form.
            get { return _currentPrintForm; }
        }

        /// <summary>
        /// ひかえ印刷設定さす
        /// </summary>
        /// <param name="shoshiki">様式</param>
        /// <param name="hikae">ひかえ印刷チェック値</param>
        /// <param name="oldSelections">出力対象選択状態</param>
        /// <returns>出力対象選択状態</returns>
        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
        {
            //印刷対象の選択は使われない
            return null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printFormList">印刷対象リスト</param>
        /// <param name="model">印刷ビューモデル</param>
        public MynumberIchiranPrintTarget(List<IPrintForm> printFormList, PrintViewModel model)
        {
            _printFormList = printFormList;
            _model = model;

            // 印刷様式リストの作成
            _shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();

            // 台帳種別1つ固定
            _shoshikiList.Add("FORM", GetTaishoList("マイナンバー一覧"));

        }

        /// <summary>
        /// 台帳種別を指定して印刷対象リストを取得する
        /// </summary>
        /// <param name="formName">台帳種別</param>
        /// <returns>印刷対象リスト</returns>
        private IEnumerable<PrintTaishoItem> GetTaishoList(string formName)
        {
            // The lookup overwrites _currentPrintForm even on a miss, so an unknown name clears
            // CurrentPrintForm.
            this._currentPrintForm = this.GetPrintFormByName(formName);
            if (_currentPrintForm == null)
            {
                // On a miss the "FORM" entry holds null rather than an empty list. The presenter's
                // CreateSourceVisual turns the resulting exception into an empty page list.
                return null;
            }

            List<PrintTaishoItem> reprintTaishoItemList = new List<PrintTaishoItem>();

            // IsTestMode is read at build time, so a mode change takes effect only when the list
            // is next rebuilt.
            if (_model.IsTestMode)
            {
                reprintTaishoItemList.Add(
                    new PrintTaishoItem(formName, this._currentPrintForm.GetSourceVisualTest(true)));
            }
            else
            {
                reprintTaishoItemList.Add(
                    new PrintTaishoItem(formName, this._currentPrintForm.GetSourceVisualPreview()));
            }
            // The list always holds exactly one item.
            return reprintTaishoItemList;
        }

        /// <summary>
        /// 印刷対象名に対応するIPrintFormを取得する
        /// </summary>
        /// <param name="selectShosikiName">印刷対象名</param>
        /// <returns>IPrintForm、該当するものが無い場合はnull</returns>
        private IPrintForm GetPrintFormByName(string selectShosikiName)
        {
            foreach (IPrintForm f in _printFormList)
            {
                // The match is exact and case-sensitive, and the first matching form wins, so
                // later forms with the same name are never reached.
                if (f.FormName.Equals(selectShosikiName))
                {
                    return f;
                }
            }
            return null;
        }

        #region IKyuyoPrintTarget メンバー

        /// <summary>
        /// 指定されている実行対象を変更する。
        /// </summary>
        /// <param name="shoshiki">変更後の実行対象</param>
        /// <param name="selectedList"></param>
        public void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        {
            // 差し替えのため全印刷対象を取得しなおす
            _shoshikiList.Clear();
            // shoshiki is used as the form name to look up, while the dictionary key stays "FORM".
            // selectedList is not read.
            _shoshikiList.Add("FORM", this.GetTaishoList(shoshiki));
        }
        #endregion
    }
}
