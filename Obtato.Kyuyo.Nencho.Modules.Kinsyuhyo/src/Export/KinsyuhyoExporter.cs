/*
 * Builds the Excel export of the 金種表 for ExportController. The column list depends on the view
 * model's denomination selections and its cash-balance flag. The rows are the view model's record
 * tree, flattened in display order. SetExportInfo fills the company, report name, year, creation
 * date and date format from the resolved CommonMasterModel, and GetHeaderString turns those
 * values, plus the employee sort and the payment date, into two header lines. The column keys are
 * the field-name constants of KinsyuhyoView, so grid and export stay keyed the same way.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Core.Util.Excel;
using Obtato.Kyuyo.Nencho.BizService.Util.Excel;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Export
{
    /// <summary>
    /// 金種表専用Excel出力コントローラです．
    /// </summary>
    public class KinsyuhyoExporter : ExportController
    {
        /// <summary>
        /// 画面の表示モデルです．
        /// </summary>
        private readonly KinsyuhyoViewModel viewModel;

        /// <summary>
        /// コンストラクタです．
        /// </summary>
        /// <param name="container">IUnityコンテナ</param>
        /// <param name="viewModel">画面の表示モデル</param>
        public KinsyuhyoExporter(IUnityContainer container, KinsyuhyoViewModel viewModel)
            : base(container)
        {
            this.viewModel = viewModel;
        }

        /// <summary>
        /// Excel出力列情報を返します．
        /// </summary>
        /// <returns>Excel出力列情報</returns>
        protected override ColumnInfo[] GenerateColumnInfoArray()
        {
            // The name and cash-payment columns always come first; the name column binds
            // 氏名ForExport rather than the grid's 氏名 field.
            List<ColumnInfo> columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo("氏名ForExport", GetOutputItemString("氏名"), "", ""));
            columns.Add(new ColumnInfo("現金支給額", GetOutputItemString(KinsyuhyoView.KinsyuhyoView.Field_現金支給額), "", ""));
            
            // Each selected denomination adds a pair of columns, a count column headed with the
            // denomination and an amount column headed (金額), in fixed order from 一万 down to 一.
            // With only 一万 and 五百 selected and no cash balance, the result is 2 + 2 + 2 = 6
            // columns. With all ten selected plus the balance, it is 2 + 20 + 1 = 23.
            if (this.viewModel.KinsyuSentakuModel.IsSelected一万)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一万_枚数, GetOutputItemString("一万"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一万_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected五千)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五千_枚数, GetOutputItemString("五千"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五千_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected二千)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_二千_枚数, GetOutputItemString("二千"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_二千_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected一千)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一千_枚数, GetOutputItemString("一千"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一千_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected五百)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五百_枚数, GetOutputItemString("五百"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五百_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected百)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_百_枚数, GetOutputItemString("百"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_百_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected五十)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五十_枚数, GetOutputItemString("五十"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五十_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected十)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_十_枚数, GetOutputItemString("十"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_十_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected五)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五_枚数, GetOutputItemString("五"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_五_金額, GetOutputItemString("(金額)"), "", ""));
            }
            if (this.viewModel.KinsyuSentakuModel.IsSelected一)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一_枚数, GetOutputItemString("一"), "", ""));
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_一_金額, GetOutputItemString("(金額)"), "", ""));
            }
            // The cash-balance column is appended last, and only when the view model reports a
            // balance.
            if (this.viewModel.Is現金残高あり)
            {
                columns.Add(new ColumnInfo(KinsyuhyoView.KinsyuhyoView.Field_現金残高, GetOutputItemString(KinsyuhyoView.KinsyuhyoView.Field_現金残高), "", ""));
            }

            return columns.ToArray();
        }

        /// <summary>
        /// エクセルに出力するデータを取得する．
        /// </summary>
        /// <returns>エクセルに出力するデータ</returns>
        protected override System.Collections.IEnumerable GetSource()
        {
            // Flattens the record tree depth-first, putting each parent before its children. Only
            // expanded parents contribute their children, so the export matches what the grid
            // shows expanded. For roots A (expanded, children B and C) and D (collapsed, child E),
            // the output is A, B, C, D.
            var list = new List<KinsyuhyoRecordModel>();

            // proc is declared as null before being assigned so the lambda can call itself; C#
            // will not let a lambda reference a variable in that variable's own initializer.
            Action<IList<KinsyuhyoRecordModel>> proc = null;
            proc = (records) =>
            {
                foreach (var r in records)
                {
                    list.Add(r);

                    if (r.HasChild && r.IsExpanded)
                    {
                        proc(r.Children);
                    }
                }
            };

            // Starting from the top-level records makes the flattened list follow their order.
            proc(viewModel.Records);
            return list;
        }

        /// <summary>
        /// 出力するデータの情報（会社情報・帳票名など）を設定する．
        /// </summary>
        protected override void SetExportInfo()
        {
            // Values set here are read by GetHeaderString, so the header is only complete once
            // this has run.
            CommonMasterModel commonMaster = _container.Resolve<CommonMasterModel>();

            this.会社名 = commonMaster.CompanyName;
            this.帳票名 = "年末調整金種表";
            this.年度 = commonMaster.NenchoYear;
            this.作成日 = DateTime.Today;
            this.表示形式 = commonMaster.PaymentRule.日付の表示形式;
        }

        /// <summary>
        /// エクセル出力用 ヘッダーテキストを取得します。
        /// </summary>
        /// <returns>
        /// ヘッダーテキスト
        /// </returns>
        protected override string GetHeaderString()
        {
            #region ヘッダー文字列作成

            var headerStr = new System.Text.StringBuilder();
            {
                // First header line: report name, company name and the creation date with 作成,
                // joined by the exporter's separator.
                string header = string.Join(GetSeparater(), new[]{
                        GetOutputItemString(this.帳票名),
                        GetOutputItemString(this.会社名),
                        GetOutputItemString(String.Format("{0} 作成", GetDateString(this.作成日))),
                    });
                headerStr.AppendLine(header);
            }
            {
                // Second header line: the year-end-adjustment year, the current employee sort
                // description and the payment date taken from the view model.
                string header = string.Join(GetSeparater(), new[]{
                        GetOutputItemString(string.Format("年調年度：{0}", GetNenchoYearString())),
                        GetOutputItemString(this.GetSortString(this.viewModel.EmployeeSelector)),
                        GetOutputItemString(String.Format("支給日：{0}", GetDateString(this.viewModel.支給日)))
                    });
                headerStr.AppendLine(header);
            }

            return headerStr.ToString();

            #endregion ヘッダー文字列作成
        }
    }
}
