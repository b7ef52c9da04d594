/*
 * Builds the Excel export of the overpayment and shortfall list on top of ExportController, which
 * drives the export through these protected overrides. The column definitions name five row
 * values. GetSource hands over the view model's current ModelCollection, including the total row
 * once 集計 has run. SetExportInfo fills the company, report name, year, creation time and date
 * format from a freshly loaded CommonMasterModel. GetHeaderString turns those values and the view
 * model's count labels into two header rows, with the last character trimmed from the labels.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Util.Excel;
using Obtato.CommonApp.Core.Util.Excel;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Export
{
    /// <summary>
    /// 過不足税額一覧画面の、Excel出力を担当するクラス。
    /// </summary>
    public class KafusokuZeigakuExporter : ExportController
    {
        #region フィールド
        KafusokuZeigakuViewModel localViewModel;     
        #endregion

        #region ctor
        /// <summary>
        /// コンストラクター。
        /// </summary>
        /// <param name="container">IOCコンテナ。</param>
        /// <param name="viewModel">出力元の過不足税額一覧のビューモデル。</param>
        public KafusokuZeigakuExporter(IUnityContainer container, KafusokuZeigakuViewModel viewModel)
            : base(container)
        {
            this.localViewModel = viewModel;
        }
		#endregion
		
		#region Exportクラスの抽象メソッドのオーバーライド

        /// <summary>
        /// 定義すべき列（減額情報）の情報をオブジェクト配列で返すメソッド。
        /// </summary>
        /// <returns>定義すべき列（減額情報）の情報。</returns>
        protected override ColumnInfo[] GenerateColumnInfoArray()
        {
            // ColumnName values are the same strings as the KafusokuZeigakuModel property names,
            // while the header text can differ, e.g. 従業員名 over the 氏名 column.
            var columns = new List<ColumnInfo>(){ 
                new ColumnInfo()
                {
                    ColumnName = "氏名",
                    ColumnHeader = GetOutputItemString("従業員名"),
                    Format = ""
                },
                new ColumnInfo()
                {
                    ColumnName = "徴収済み税額",
                    ColumnHeader = GetOutputItemString("徴収済税額"),
                    Format = ""
                },
                new ColumnInfo()
                {
                    ColumnName = "確定年税額",
                    ColumnHeader = GetOutputItemString("年調年税額"),
                    Format = ""
                },
                new ColumnInfo()
                {
                    ColumnName = "過納税額",
                    ColumnHeader = GetOutputItemString("過納税額"),
                    Format = ""
                },
                new ColumnInfo()
                {
                    ColumnName = "不足税額",
                    ColumnHeader = GetOutputItemString("不足税額"),
                    Format = ""
                }
            };

            return columns.ToArray();
        }

        /// <summary>
        /// 出力するデータのオブジェクト配列を返すメソッド。
        /// </summary>
        /// <returns>出力するデータのオブジェクト配列を返すメソッド。</returns>
        protected override System.Collections.IEnumerable GetSource()
        {
            // ModelCollection builds a new collection on each get, so the export reads a snapshot
            // of the rows as they are at this moment.
            return localViewModel.ModelCollection;
        }

        /// <summary>
        /// 過不足税額一覧出力のヘッダー情報を設定するメソッド。
        /// </summary>
        protected override void SetExportInfo()
        {
            // Load is called before any value is read, so the header reflects a fresh load of the
            // master data on every export.
            CommonMasterModel commonMaster = this._container.Resolve<CommonMasterModel>();
            commonMaster.Load();
            this.会社名 = commonMaster.CompanyName;
            this.帳票名 = "過不足税額一覧";
            this.年度 = commonMaster.NenchoYear;
            // The creation time is the moment of export, not a stored value.
            this.作成日 = System.DateTime.Now;
            this.表示形式 = commonMaster.PaymentRule.日付の表示形式;
        }

        /// <summary>
        /// 各々の帳票において、オーバーライドし、固有の帳票ヘッダー文字列を指定する。
        /// </summary>
        /// <returns>帳票ごとに固有のヘッダーを表す文字列。</returns>
        protected override string GetHeaderString()
        {
            StringBuilder row = new StringBuilder();
            // First header row: report name, company name, and the creation date followed by "
            // 作成", joined by the separator.
            row.AppendLine(GetOutputItemString(this.帳票名) + GetSeparater()
                + GetOutputItemString(this.会社名) + GetSeparater()
                + GetOutputItemString(CommonBizLogic.日付を文字列で表現する(this.作成日, this.表示形式, true, true) + " 作成"));

            // The year text is built from December 31 of 年度, cast to int, and its last character
            // is then dropped by RemoveLast.
            string year = RemoveLast(GetYearString(new System.DateTime((int)this.年度, 12, 31)));
            // The labels end in 名, e.g. "過納税額者数： 3名", which RemoveLast turns into "過納税額者数： 3".
            string overpayment = RemoveLast(localViewModel.過納税額者数Label);
            string shortfall = RemoveLast(localViewModel.不足税額者数Label);

            // Second header row: year, sort description, overpayment count, shortfall count; the
            // sort text is requested with null typed as IEmployeeSelector.
            row.AppendLine(GetOutputItemString("年調年度：" + year) + GetSeparater()
                + GetOutputItemString(GetSortString((IEmployeeSelector)null)) + GetSeparater() 
                + GetOutputItemString(overpayment) + GetSeparater()
                + GetOutputItemString(shortfall));

            return row.ToString();
        }

        /// <summary>
        /// Drops the final character, e.g. "abc" becomes "ab"; null or empty input is returned
        /// unchanged.
        /// </summary>
        private string RemoveLast(string target)
        {
            string result = target;
            if (!string.IsNullOrEmpty(target))
            {
                result = target.Remove(target.Length - 1);
            }

            return result;
        }
        #endregion
    }
}
