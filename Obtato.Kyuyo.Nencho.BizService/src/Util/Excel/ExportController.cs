/*
 * Writes a report to a file the user chooses, as comma-, tab- or space-separated values.
 * ExecExport shows the save dialog, stores the path and the chosen format in _style, lets the
 * subclass fill the header properties through SetExportInfo, then passes GetSource to Export.
 * Export opens the file, which the header and body writers share through _streamWriter. It writes
 * a two-line header and hands the rows and column definitions to CsvHelper. Any exception in this
 * process is logged and reported by message instead of propagating.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Core.Util.Excel;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace  Obtato.Kyuyo.Nencho.BizService.Util.Excel
{
    public abstract class ExportController
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        protected IUnityContainer _container;

        public string 帳票名 { get; set; }

        public string 会社名 { get; set; }

        public long 年度 { get; set; }
        
        public CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 表示形式 { get; set; }

        public DateTime 作成日 { get; set; }

        public bool Is入力項目のみ出力 { get; set; }



        // 出力先のストリームライター
        private StreamWriter _streamWriter;

        // 出力フォーマット
        private ExportFormat _format;
        protected ExportStyle _style;

        public ExportController(IUnityContainer container)
        {
            _container = container;
            // _style is created here so that ExecExport and subclasses can fill it before Export
            // reads it.
            _style = new ExportStyle();
        }

        public void ExecExport()
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = ".csv",
                OverwritePrompt = true,
                Filter = "カンマで区切られた形式|*.csv" + "|" + "タブで区切られた形式|*.txt" + "|" + "スペースで区切られた形式|*.txt",
            };

            // Cancelling the dialog writes nothing and shows no message.
            try
            {
                // ダイアログ OK 時
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var performanceLogMark = string.Format("{0}:{1}", GetType().Name, PerformanceLogMarks.Export);
                    PerformanceLogger.StartTime(performanceLogMark);

                    // フォーマット取得
                    _style.FilePath = dialog.FileName;
                    // FilterIndex is 1-based, so the three filter entries map to 1, 2 and 3.
                    _style.ExportFormat = GetExportFormat(dialog.FilterIndex);
                    // 出力項目設定
                    SetExportInfo();
                    // 出力
                    Export(GetSource());

                    // On an exception, this timing end, the operation log and the completion
                    // message are all skipped.
                    PerformanceLogger.EndTime(performanceLogMark);

                    OperationLogger.WriteCsvLog(帳票名);

                    MessageUtil.MSG018();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(string.Format("{0}:エクスポートエラー", ToString()), ex);

                MessageUtil.MSG911();
            }
        }

        /// <summary>
        /// ExportHeader and ExportBody are only usable while Export runs, because _streamWriter is
        /// assigned and disposed there.
        /// </summary>
        protected void ExportHeader()
        {
            _streamWriter.Write(GetHeaderString());
        }

        protected void ExportBody(IEnumerable collection)
        {
            // The separator comes from _format, so the header and body written in one Export use
            // the same one.
            CsvHelper.ExportToCsv(collection, GenerateColumnInfoArray(), _streamWriter, _style.OutputsVertical,
            GetSeparater());
        }

        protected abstract ColumnInfo[] GenerateColumnInfoArray();

        protected abstract IEnumerable GetSource();

        protected abstract void SetExportInfo();

        /// <summary>
        /// 出力フォーマットを取得
        /// </summary>
        /// <param name="dialogFilterIndex"></param>
        /// <returns></returns>
        protected ExportFormat GetExportFormat(int dialogFilterIndex)
        {
            // Any index outside 1 to 3 falls back to comma.
            ExportFormat format = ExportFormat.カンマ区切り;
            switch (dialogFilterIndex)
            {
                case 1:
                    format = ExportFormat.カンマ区切り;
                    break;
                case 2:
                    format = ExportFormat.タブ区切り;
                    break;
                case 3:
                    format = ExportFormat.スペース区切り;
                    break;
                default:
                    break;
            }
            return format;
        }

        /// <summary>
        /// エクスポート処理
        /// </summary>
        /// <param name="collection"></param>
        protected void Export(IEnumerable collection)
        {
            // FileMode.Create overwrites an existing file, and the text is encoded as Shift_JIS.
            // The using block disposes the writer even if writing throws, which leaves the field
            // pointing at a closed writer.
            using (StreamWriter streamWriter = _streamWriter = new StreamWriter( // 出力ストリームライター初期化
                new FileStream(_style.FilePath, FileMode.Create), Encoding.GetEncoding("shift_jis")))
            {
                // _format must be set before ExportHeader runs, because ExportHeader calls
                // GetSeparater.
                _format = _style.ExportFormat;
                // ヘッダ出力
                ExportHeader();
                // ボディ出力
                ExportBody(collection);

                streamWriter.Close();
            }
        }

        /// <summary>
        /// 出力フォーマット取得
        /// </summary>
        /// <returns>テキストフォーマット</returns>
        protected string GetSeparater()
        {
            switch (_format)
            {
                // カンマ
                case ExportFormat.カンマ区切り:
                    return ",";
                // タブ
                case ExportFormat.タブ区切り:
                    return "\t";
                // スペース
                case ExportFormat.スペース区切り:
                    return " ";
                // 仕様書外の入力は、カンマと同じ扱い
                default:
                    return ",";
            }
        }

        /// <summary>
        /// ヘッダ文字列を取得
        /// </summary>
        /// <returns>文字列</returns>
        protected virtual string GetHeaderString()
        {
            var sb = new StringBuilder();

            // Header line one quotes 帳票名, 会社名 and the creation date followed by " 作成". A null 帳票名
            // or 会社名 throws in GetOutputItemString.
            sb.AppendLine(GetOutputItemString(帳票名) + GetSeparater() +
                          GetOutputItemString(会社名) + GetSeparater() +
                          GetOutputItemString(CommonBizLogic.日付を文字列で表現する(作成日, 表示形式, true, true) + " 作成"));
            // With 西暦 and 年度 2023, the first field becomes "2023年度". A 年度 outside 1 to 9999 makes
            // the DateTime constructor throw.
            sb.AppendLine(GetOutputItemString(GetYearString(new DateTime((int)年度, 12, 31)) + "度") + GetSeparater() +
                          GetOutputItemString(GetSortString()));

            return sb.ToString();
        }

        protected string GetYearString(DateTime dateTime)
        {
            switch (表示形式)
            {
                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                    // Invariant culture keeps the year as four Gregorian digits whatever the
                    // thread culture is.
                    return dateTime.ToString("yyyy", CultureInfo.InvariantCulture) + "年";

                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦:
                default:
                    break;
            }

            // 和暦 and any other value take the era path, built from the helper's era prefix and
            // year.
            var jcHelper = new JapaneseCalendarBindHelper(dateTime);
            return jcHelper.Get年号Alphabetドット付き() + jcHelper.年 + "年";
        }

        /// <summary>
        /// 年調年を元号付きの文字列で取得
        /// </summary>
        /// <returns>元号付き年調年の文字列</returns>
        protected string GetNenchoYearString()
        {
            var str = GetYearString(new DateTime((int)年度, 12, 31));
            // Drops the trailing "年" from GetYearString, so "2023年" becomes "2023".
            return str.Remove(str.Length - 1);
        }

        protected string GetDateString(DateTime dateTime)
        {
            return CommonBizLogic.日付を文字列で表現する(dateTime, 表示形式, true, true);
        }

        protected string GetSortString(IEmployeeSelector selector = null)
        {
            Models.Employee.Sort.SortMethod sortMethod;
            // Without a selector, the sort order comes from the IEmployeeSelector registered in
            // the container.
            if (selector != null)
                sortMethod = selector.SortMethod;
            else
                sortMethod = _container.Resolve<IEmployeeSelector>().SortMethod;
            return "順序：" + sortMethod.ToString(true);
        }

        /// <summary>
        /// 項目出力文字列の取得
        /// </summary>
        /// <param name="item">出力項目</param>
        /// <returns>項目出力文字列</returns>
        protected string GetOutputItemString(string item)
        {
            // For example, the item a"b is written as "a""b". A null item throws
            // NullReferenceException at Replace.
            var output = item;
            // csv仕様に沿って、文字列中の ' " ' を ' "" ' に置換する
            output = item.Replace("\"", "\"\"");
            // 項目を ' " ' で括る
            return "\"" + output + "\"";
        }
    }
}
