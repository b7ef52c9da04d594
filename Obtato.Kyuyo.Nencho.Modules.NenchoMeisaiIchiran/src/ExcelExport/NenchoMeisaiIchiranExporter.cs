/*
 * Exports the year-end adjustment detail list to a spreadsheet through the ExportController base
 * class, taking its options and rows from a NenchoMeisaiIchiranViewModel. SetExportInfo fills the
 * sheet-level fields (company name, form title, year, creation time, date format) from the master
 * model resolved from the container. It also copies the view model's input-items-only and
 * orientation options and reloads the view model's list model. GetSource hands back the view
 * model's DataSource as the rows. GenerateColumnInfoArray builds the column list and reads the
 * copied Is入力項目のみ出力, so it only reflects the view model's option once SetExportInfo has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Core.Util.Excel;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.Nencho.BizService.Util.Excel;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.ExcelExport
{
    public class NenchoMeisaiIchiranExporter : ExportController
    {
        #region 内部変数

        /// <summary>
        /// Supplies both the export options and the row data; it is read and reloaded in
        /// SetExportInfo and read again in GetSource.
        /// </summary>
        NenchoMeisaiIchiranViewModel _viewModel;

        #endregion

        public NenchoMeisaiIchiranExporter(IUnityContainer container, NenchoMeisaiIchiranViewModel viewModel)
            : base(container)
        {
            _viewModel = viewModel;
        }

        protected override void SetExportInfo()
        {
            var empManager = _container.Resolve<IEmployeeModelManager>();

            var model = _container.Resolve<HeaderFooterModel>("年調明細一覧#");
            // The master model supplies the company name, the adjustment year and the payment rule
            // that holds the date display format.
            var master = _container.Resolve<CommonMasterModel>();

            this.会社名 = master.CompanyName;
            this.帳票名 = "年末調整明細一覧表";
            this.年度 = master.NenchoYear;
            // Local clock time when the export info is set, so the creation date shows when the
            // export ran rather than any date stored in the data.
            this.作成日 = DateTime.Now;
            this.表示形式 = master.PaymentRule.日付の表示形式;

            // Copied into the exporter's own flag so that GenerateColumnInfoArray can decide which
            // columns to include without reading the view model again.
            this.Is入力項目のみ出力 = _viewModel.Is入力項目のみ表示;
            // The flag is inverted: when the view model's 縦方向に従業員を表示 is true, OutputsVertical
            // becomes false, and the reverse; dropping the negation swaps the sheet's orientation.
            _style.OutputsVertical = !_viewModel.Is縦方向に従業員を表示;

            // Runs last, after both options have been read; GetSource later returns DataSource
            // from this same view model.
            _viewModel.LoadIchiranModel();
        }

        protected override System.Collections.IEnumerable GetSource()
        {
            // Returns the view model's collection as it is, with no copy or filtering; the
            // input-only option narrows the columns, not the rows.
            return _viewModel.DataSource;
        }

        /// <summary>
        /// Builds the column list in a fixed order, where each ColumnName names a row value and
        /// each ColumnHeader is the text GetOutputItemString returns for the given item key; every
        /// column has an empty Format. There are 55 unconditional columns and 33 inside !Is入力項目のみ出力
        /// guards, so an input-items-only export has 55 columns and a full export has 88.
        /// </summary>
        protected override ColumnInfo[] GenerateColumnInfoArray()
        {
            var result = new List<ColumnInfo>();
            // The name comes first, so it is the leading column in either mode.
            result.Add(new ColumnInfo()
            {
                ColumnName = "氏名",
                ColumnHeader = GetOutputItemString("氏名"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "年調対象String",
                ColumnHeader = GetOutputItemString("年調対象"),
                Format = "",
            });

            // Taxable pay split into salary, bonus, in-kind and previous-employer amounts; the
            // total that follows is included only in a full export.
            result.Add(new ColumnInfo()
            {
                ColumnName = "課税支給額_給与TA",
                ColumnHeader = GetOutputItemString("課税支給額_給料・手当等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "課税支給額_賞与TA",
                ColumnHeader = GetOutputItemString("課税支給額_賞与等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "課税支給額_現物TA",
                ColumnHeader = GetOutputItemString("課税支給額_現物"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "課税支給額_前職分Amt",
                ColumnHeader = GetOutputItemString("課税支給額_前職分"),
                Format = "",
            });
            // Every guarded block holds derived figures such as totals, deduction amounts and tax
            // amounts; skipping them keeps the remaining input columns in the same relative order.
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "課税支給額_合計TA",
                    ColumnHeader = GetOutputItemString("課税支給額_合計"),
                    Format = "",
                });
            }
            // Non-taxable pay has only salary and bonus parts, with no in-kind or
            // previous-employer column.
            result.Add(new ColumnInfo()
            {
                ColumnName = "非課税支給額_給与TA",
                ColumnHeader = GetOutputItemString("非課税支給額_給料・手当等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "非課税支給額_賞与TA",
                ColumnHeader = GetOutputItemString("非課税支給額_賞与等"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                // This one guard covers five columns: the non-taxable total, the grand total of
                // pay, and the three income-after-deduction figures.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "非課税支給額_合計TA",
                    ColumnHeader = GetOutputItemString("非課税支給額_合計"),
                    Format = "",
                });

                result.Add(new ColumnInfo()
                {
                    ColumnName = "支給額総計TA",
                    ColumnHeader = GetOutputItemString("支給額総計"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "給与所得控除後の金額Amt",
                    ColumnHeader = GetOutputItemString("給与所得控除後の金額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "所得金額調整控除額Amt",
                    ColumnHeader = GetOutputItemString("所得金額調整控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "給与所得控除後の金額_調整控除後Amt",
                    ColumnHeader = GetOutputItemString("給与所得控除後の金額(調整控除後)"),
                    Format = "",
                });
            }
            // Social insurance deducted through payroll, by salary, bonus and previous employer;
            // the defined-contribution column sits between salary and bonus, and its header key is
            // parenthesised as a breakdown figure.
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料給与控除分_給与TA",
                ColumnHeader = GetOutputItemString("社会保険料_給料・手当等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "うち確定拠出年金TA",
                ColumnHeader = GetOutputItemString("(うち確定拠出年金)"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料給与控除分_賞与TA",
                ColumnHeader = GetOutputItemString("社会保険料_賞与等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料給与控除分_前職分Amt",
                ColumnHeader = GetOutputItemString("社会保険料_前職分"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "社会保険料給与控除分_合計TA",
                    ColumnHeader = GetOutputItemString("社会保険料_合計"),
                    Format = "",
                });
            }
            result.Add(new ColumnInfo()
            {
                ColumnName = "源泉徴収額_給与TA",
                ColumnHeader = GetOutputItemString("源泉徴収額_給料・手当等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "源泉徴収額_賞与TA",
                ColumnHeader = GetOutputItemString("源泉徴収額_賞与等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "源泉徴収額_前職分Amt",
                ColumnHeader = GetOutputItemString("源泉徴収額_前職分"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                // The header key uses the 源泉所得税_ prefix while its column name and neighbours use
                // 源泉徴収額_, so renaming one does not rename the other.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "源泉徴収額_合計TA",
                    ColumnHeader = GetOutputItemString("源泉所得税_合計"),
                    Format = "",
                });
            }


            // The previous-employer progress column stands on its own here; the other progress
            // columns appear further down, next to the items they track.
            result.Add(new ColumnInfo()
            {
                ColumnName = "進捗入力_前職分_String",
                ColumnHeader = GetOutputItemString("進捗状況_前職分"),
                Format = "",
            });

            // Up to four life-insurance entries, each given as a category column followed by its
            // amount column; the deduction amount for the group follows only in a full export.
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_新旧区分1_String",
                ColumnHeader = GetOutputItemString("一般の生命保険料_新旧区分1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_保険料額1Amt",
                ColumnHeader = GetOutputItemString("一般の生命保険料_保険料額1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_新旧区分2_String",
                ColumnHeader = GetOutputItemString("一般の生命保険料_新旧区分2"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_保険料額2Amt",
                ColumnHeader = GetOutputItemString("一般の生命保険料_保険料額2"),
                Format = "",
            });

            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_新旧区分3_String",
                ColumnHeader = GetOutputItemString("一般の生命保険料_新旧区分3"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_保険料額3Amt",
                ColumnHeader = GetOutputItemString("一般の生命保険料_保険料額3"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_新旧区分4_String",
                ColumnHeader = GetOutputItemString("一般の生命保険料_新旧区分4"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "一般の生命保険料_保険料額4Amt",
                ColumnHeader = GetOutputItemString("一般の生命保険料_保険料額4"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "一般の生命保険料_控除額DA",
                    ColumnHeader = GetOutputItemString("一般の生命保険料_控除額"),
                    Format = "",
                });
            }
            // Care and medical insurance has three amount columns and no category columns, unlike
            // the other insurance groups.
            result.Add(new ColumnInfo()
            {
                ColumnName = "介護医療保険料_保険料額1Amt",
                ColumnHeader = GetOutputItemString("介護医療保険料_保険料額1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "介護医療保険料_保険料額2Amt",
                ColumnHeader = GetOutputItemString("介護医療保険料_保険料額2"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "介護医療保険料_保険料額3Amt",
                ColumnHeader = GetOutputItemString("介護医療保険料_保険料額3"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "介護医療保険料_控除額DA",
                    ColumnHeader = GetOutputItemString("介護医療保険料_控除額"),
                    Format = "",
                });
            }
            // Up to three personal-pension entries in category and amount pairs, in the same
            // layout as the life-insurance group.
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_新旧区分1_String",
                ColumnHeader = GetOutputItemString("個人年金保険料_新旧区分1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_保険料額1Amt",
                ColumnHeader = GetOutputItemString("個人年金保険料_保険料額1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_新旧区分2_String",
                ColumnHeader = GetOutputItemString("個人年金保険料_新旧区分2"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_保険料額2Amt",
                ColumnHeader = GetOutputItemString("個人年金保険料_保険料額2"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_新旧区分3_String",
                ColumnHeader = GetOutputItemString("個人年金保険料_新旧区分3"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人年金保険料_保険料額3Amt",
                ColumnHeader = GetOutputItemString("個人年金保険料_保険料額3"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "個人年金保険料_控除額DA",
                    ColumnHeader = GetOutputItemString("個人年金保険料_控除額"),
                    Format = "",
                });
                // The overall life-insurance deduction shares the guard with the personal-pension
                // deduction, so it follows the three per-group deduction columns.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "生命保険料控除額DA",
                    ColumnHeader = GetOutputItemString("生命保険料控除額"),
                    Format = "",
                });
            }
            // Two earthquake-insurance entries, each a category column and an amount column.
            result.Add(new ColumnInfo()
            {
                ColumnName = "地震保険料_区分1_String",
                ColumnHeader = GetOutputItemString("地震保険料_区分1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "地震保険料_保険料額1Amt",
                ColumnHeader = GetOutputItemString("地震保険料_保険料額1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "地震保険料_区分2_String",
                ColumnHeader = GetOutputItemString("地震保険料_区分2"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "地震保険料_保険料額2Amt",
                ColumnHeader = GetOutputItemString("地震保険料_保険料額2"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                // Three deduction figures are guarded together: earthquake insurance, old
                // long-term damage insurance, and their combined amount.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "地震保険料控除額DA",
                    ColumnHeader = GetOutputItemString("地震保険料控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "旧長期損害保険料控除額DA",
                    ColumnHeader = GetOutputItemString("旧長期損害保険料控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "地震保険料等控除額DA",
                    ColumnHeader = GetOutputItemString("地震保険料等控除額"),
                    Format = "",
                });
            }
            // Self-declared social insurance has two rows, each a text column followed by an
            // amount column.
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料申告控除分_1行目_String",
                ColumnHeader = GetOutputItemString("社会保険料申告控除分1_国民年金保険料等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料申告控除分_1行目DA",
                ColumnHeader = GetOutputItemString("社会保険料申告控除分1"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料申告控除分_2行目_String",
                ColumnHeader = GetOutputItemString("社会保険料申告控除分2_国民年金保険料等"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "社会保険料申告控除分_2行目DA",
                ColumnHeader = GetOutputItemString("社会保険料申告控除分2"),
                Format = "",
            });

            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "社会保険料申告控除分合計TDA",
                    ColumnHeader = GetOutputItemString("社会保険料申告控除分合計"),
                    Format = "",
                });
                // The header key is passed to GetOutputItemString unchanged, leading space
                // included, so edits must keep it character for character.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "うち国民年金保険料等の金額Amt",
                    ColumnHeader = GetOutputItemString(" (うち国民年金保険料等の金額)"),
                    Format = "",
                });
            }
            // Four premium inputs that are always exported; their guarded total comes right after
            // them.
            result.Add(new ColumnInfo()
            {
                ColumnName = "独立行政法人中小企業基盤整備機構の共済契約の掛金Amt",
                ColumnHeader = GetOutputItemString("独立行政法人中小企業基盤整備機構の共済契約の掛金"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "企業型年金加入者掛金Amt",
                ColumnHeader = GetOutputItemString("企業型年金加入者掛金"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "個人型年金加入者掛金Amt",
                ColumnHeader = GetOutputItemString("個人型年金加入者掛金"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "心身障害者扶養共済制度に関する契約の掛金Amt",
                ColumnHeader = GetOutputItemString("心身障害者扶養共済制度に関する契約の掛金"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                result.Add(new ColumnInfo()
                {
                    ColumnName = "小規模企業共済等掛金合計TDA",
                    ColumnHeader = GetOutputItemString("小規模企業共済等掛金合計"),
                    Format = "",
                });
            }
            // The estimated total incomes of the employee and the spouse are inputs, so both stay
            // in either mode.
            result.Add(new ColumnInfo()
            {
                ColumnName = "本人_合計所得TA",
                ColumnHeader = GetOutputItemString("本人_合計所得(見積額)"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "配偶者_合計所得TA",
                ColumnHeader = GetOutputItemString("配偶者_合計所得(見積額)"),
                Format = "",
            });
            if (!Is入力項目のみ出力)
            {
                // Columns for the spouse special deduction come before the three progress columns,
                // while those for the ordinary spouse deduction come after them.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "配偶者_配偶者特別控除を受けないString",
                    ColumnHeader = GetOutputItemString("配偶者特別控除_適用なし"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "配偶者_特別控除額DA",
                    ColumnHeader = GetOutputItemString("配偶者_特別控除額"),
                    Format = "",
                });
            }

            // Three progress-status columns, for insurance deductions, the
            // basic/spouse/income-adjustment inputs and dependants, always exported.
            result.Add(new ColumnInfo()
            {
                ColumnName = "進捗入力_保険料控除_String",
                ColumnHeader = GetOutputItemString("進捗状況_保険料控除"),
                Format = "",
            });

            result.Add(new ColumnInfo()
            {
                ColumnName = "進捗入力_基配所控除_String",
                ColumnHeader = GetOutputItemString("進捗状況_基・配・所"),
                Format = "",
            });

            result.Add(new ColumnInfo()
            {
                ColumnName = "進捗入力_扶養控除_String",
                ColumnHeader = GetOutputItemString("進捗状況_扶養控除"),
                Format = "",
            });

            if (!Is入力項目のみ出力)
            {
                // The largest guarded block, eleven columns: the ordinary spouse deduction, the
                // per-person deductions, their totals, taxable income and the computed income tax.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "配偶者_配偶者控除を受けないString",
                    ColumnHeader = GetOutputItemString("配偶者控除_適用なし"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "配偶者の控除額DA",
                    ColumnHeader = GetOutputItemString("配偶者の控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "扶養控除額DA",
                    ColumnHeader = GetOutputItemString("扶養控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "障害者控除額DA",
                    ColumnHeader = GetOutputItemString("障害者控除額"),
                    Format = "",
                });
                // The column name and the header key differ here, as do those for the three tax
                // amounts below, so the key cannot be derived from the column name.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "寡婦夫控除額DA",
                    ColumnHeader = GetOutputItemString("寡婦・ひとり親控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "勤労学生控除額DA",
                    ColumnHeader = GetOutputItemString("勤労学生控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "基礎控除額DA",
                    ColumnHeader = GetOutputItemString("基礎控除額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "配偶者基礎扶養障害者等の合計TDA",
                    ColumnHeader = GetOutputItemString("配偶者/基礎/扶養/障害者等の合計"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "所得控除額の合計額TDA",
                    ColumnHeader = GetOutputItemString("所得控除額合計"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "差引課税給与所得Amt",
                    ColumnHeader = GetOutputItemString("差引課税給与所得"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "年税額TxA",
                    ColumnHeader = GetOutputItemString("算出所得税額"),
                    Format = "",
                });
            }
            // The housing-loan count, total and progress columns are exported in both modes, even
            // though the total is not a raw input.
            result.Add(new ColumnInfo()
            {
                ColumnName = "住宅借入金特別控除_適用数",
                ColumnHeader = GetOutputItemString("住宅借入金等特別控除_適用数"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "住宅借入金特別控除額_合計_TDA",
                ColumnHeader = GetOutputItemString("住宅借入金等特別控除_合計"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "進捗入力_住宅ローン_String",
                ColumnHeader = GetOutputItemString("進捗状況_住宅ローン"),
                Format = "",
            });

            if (!Is入力項目のみ出力)
            {
                // The adjusted income tax and the final annual tax are added only in a full
                // export, after the housing-loan columns.
                result.Add(new ColumnInfo()
                {
                    ColumnName = "差引年税額TxA",
                    ColumnHeader = GetOutputItemString("年調所得税額"),
                    Format = "",
                });
                result.Add(new ColumnInfo()
                {
                    ColumnName = "確定年税額TxA",
                    ColumnHeader = GetOutputItemString("年調年税額"),
                    Format = "",
                });
            }
            // The last two columns come in either mode: the over-or-under indicator, then the tax
            // amount, whose column name marks it as an absolute value.
            result.Add(new ColumnInfo()
            {
                ColumnName = "差引過不足_超過不足",
                ColumnHeader = GetOutputItemString("差引過不足_超過/不足"),
                Format = "",
            });
            result.Add(new ColumnInfo()
            {
                ColumnName = "差引過不足_税額_絶対値TxA",
                ColumnHeader = GetOutputItemString("差引過不足_税額"),
                Format = "",
            });
            // The array keeps the order of the Add calls above.
            return result.ToArray();
        }
    }
}
