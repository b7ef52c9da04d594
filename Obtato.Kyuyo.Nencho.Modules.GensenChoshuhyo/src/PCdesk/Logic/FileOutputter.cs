/*
 * Writes one run's electronic-submission output into a dated folder under a root path: the main
 * CSV with one prepared line per employee, an attachment CSV built from rows of fields, and a
 * validation log. The constructor captures the output time once, and every folder and file name is
 * built from it, so all files of one instance share one timestamp and one folder. CreateFolder has
 * to run before the writers, because StreamWriter does not create missing directories and a
 * missing folder makes them return Fail. The main CSV writer also records Start, End or Abort for
 * the file, and each employee line holding a My Number value, in the manager it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// ファイルの出力を担当するクラス
    /// </summary>
    public class FileOutputter
    {
        #region フィールド

        /// <summary>
        /// Main CSV prefix; _additionalFilePreName holds the same text, so the two CSV names differ
        /// only by the "_添付資料" suffix.
        /// </summary>
        private readonly string _csvFileName = "PCdesk電子提出用CSV_";
        private readonly string _folderName = "PCdesk電子提出用ファイル_";
        private readonly string _additionalFilePreName = "PCdesk電子提出用CSV_";
        private readonly string _additionalFilePostName = "_添付資料";
        private readonly string _csvFileExtension = ".csv";
        /// <summary>
        /// Encoding name passed to Encoding.GetEncoding by both CSV writers.
        /// </summary>
        private readonly string TextCode = "UTF-8";

        /// <summary>
        /// 作成日時(ファイル用)
        /// </summary>
        private string _outputDateTimeForFile;
        /// <summary>
        /// 作成日時(フォルダ用)
        /// </summary>
        private string _outputDateTimeForFolder;
        /// <summary>
        /// 出力日時
        /// </summary>
        private DateTime _outputDateTime;

        /// <summary>
        /// フォルダパス
        /// </summary>
        private string _folderPath;

        #endregion

        #region プロパティ

        /// <summary>
        /// Exposes only the fixed prefix, with no timestamp or extension; GetCSVFileNameWithDate
        /// adds those.
        /// </summary>
        public string CsvFileName
        {
            get { return _csvFileName; }
        }

        /// <summary>
        /// 出力日時
        /// </summary>
        public DateTime OutputDateTime
        {
            get { return _outputDateTime; }
            private set { _outputDateTime = value; }
        }

        /// <summary>
        /// エラーログファイルのパス
        /// </summary>
        public string ErrorLogFilePath { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">CSVファイル出力先ルートパス</param>
        public FileOutputter(string path)
        {
            // Captured once here. Later calls reuse it, so files written at different moments
            // still carry the same stamp.
            _outputDateTime = DateTime.Now;
            // An empty culture name gives the invariant culture, so the digits and calendar in the
            // stamps do not follow the user's current culture.
            CultureInfo enUs = new CultureInfo("", false);
            // The 14-digit stamp is precise to the second and is used in both CSV names. Because
            // the writers open in append mode, a name that is already taken in the folder gets
            // more lines added to it.
            _outputDateTimeForFile = _outputDateTime.ToString("yyyyMMddHHmmss", enUs);
            // The 8-digit date stamp names the folder. Instances created on the same day share
            // that folder, and their files are kept apart by the second-level stamp.
            _outputDateTimeForFolder = _outputDateTime.ToString("yyyyMMdd", enUs);

            // The folder path is only computed here; CreateFolder creates the folder on disk.
            _folderPath = Path.Combine(path, GetFolderNameWithDate());
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// CSVファイル出力メソッド
        /// </summary>
        /// <param name="outputDatas">CSVデータ</param>
        /// <param name="mynumberManager">マイナンバー管理オブジェクト</param>
        /// <returns>実行結果格納オブジェクト</returns>
        public ExecutionResultContainer OutputCSVFile(Dictionary<IPCdeskEmployeeModel, string> outputDatas, PCdeskMynumberManager mynumberManager)
        {
            // Null or empty input fails before any file is opened or any log entry is made.
            if (outputDatas == null || outputDatas.Count == 0)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "出力するデータの入力がありません。");
            }
            if (mynumberManager == null)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "マイナンバー管理オブジェクトが設定されていません。");
            }

            string path = Path.Combine(_folderPath, GetCSVFileNameWithDate());
            try
            {
                // Passing true opens in append mode: an existing file grows instead of being
                // replaced, and a missing file is created. A missing folder throws, and the catch
                // below handles it.
                using (StreamWriter sw = new StreamWriter(path, true, Encoding.GetEncoding(TextCode)))
                {
                    //マイナンバーCSV書き出し開始ログエントリー
                    mynumberManager.EntryLog_FileExport(path, PCdeskMyNumberLogType.Start);

                    // Lines follow the dictionary's enumeration order. The value is the finished
                    // CSV line, and the key supplies the item list that is used only to decide
                    // whether to log.
                    foreach (KeyValuePair<IPCdeskEmployeeModel, string> employee in outputDatas)
                    {
                        // The line is written before its item list is read. If GetCSVData or the
                        // check then throws, the line stays in the file while the result is Fail.
                        sw.WriteLine(employee.Value);

                        IPCdeskEmployeeModel iempModel = employee.Key;
                        // The list is read at fixed positions up to index 137, so it needs at
                        // least 138 entries. A shorter list throws, and the method returns Fail.
                        List<string> listItems = iempModel.GetCSVData();

                        // The log entry receives the family and personal names joined with no
                        // separator, plus the item at index 137.
                        if (ContainsMynumber(listItems))
                        {
                            //マイナンバーを含んでいる場合マイナンバーCSV書き出しをログエントリー
                            mynumberManager.EntryLog_FileExportMynumber(string.Format("{0}{1}", iempModel.EmployeeModel.FamilyName, iempModel.EmployeeModel.PersonalName), listItems[137]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //マイナンバーCSV書き出し中断ログエントリー
                mynumberManager.EntryLog_FileExport(path, PCdeskMyNumberLogType.Abort);

                // Any exception from opening the file, writing or reading items ends here with a
                // fixed message. Abort is logged even when opening failed before Start was logged.
                return new ExecutionResultContainer(ExecutionResult.Fail, "CSVファイルの出力に失敗しました。");
            }

            //マイナンバーCSV書き出し終了ログエントリー
            mynumberManager.EntryLog_FileExport(path, PCdeskMyNumberLogType.End);

            // Reached only when every line was written and the writer was disposed without an
            // exception, after End was logged.
            return new ExecutionResultContainer(ExecutionResult.Success, "CSVファイルの出力に成功しました。");
        }

        /// <summary>
        /// マイナンバーを含んでいるかチェックします
        /// </summary>
        /// <param name="list">チェック用リスト</param>
        /// <returns>マイナンバーを含んでいるならTrue含んでいないならFalse</returns>
        private bool ContainsMynumber(List<string> list)
        {
            // Returns true when any of the twelve listed positions is non-empty, or when position
            // 93 holds exactly 12 characters. Example: all twelve empty and list[93] with 11
            // characters gives false; with 12 characters it gives true.
            return !string.IsNullOrEmpty(list[94])
                || !string.IsNullOrEmpty(list[98])
                || !string.IsNullOrEmpty(list[102])
                || !string.IsNullOrEmpty(list[106])
                || !string.IsNullOrEmpty(list[110])
                || !string.IsNullOrEmpty(list[114])
                || !string.IsNullOrEmpty(list[118])
                || !string.IsNullOrEmpty(list[122])
                || !string.IsNullOrEmpty(list[126])
                || !string.IsNullOrEmpty(list[130])
                || !string.IsNullOrEmpty(list[131])
                || !string.IsNullOrEmpty(list[132])
                || (!string.IsNullOrEmpty(list[93]) && list[93].Length == 12);
        }

        /// <summary>
        /// 添付資料CSVファイル出力メソッド
        /// </summary>
        /// <param name="additionalFileData">添付資料CSVデータ</param>
        /// <returns>実行結果格納オブジェクト</returns>
        public ExecutionResultContainer OutputAdditionalFile(List<List<string>> additionalFileData)
        {
            // A null argument throws when the foreach starts, inside the try, and returns Fail.
            try
            {
                // Uses append mode and the same second-level stamp as the main CSV, so repeated
                // calls on one instance add rows to the same attachment file.
                using (StreamWriter sw = new StreamWriter(Path.Combine(_folderPath, GetAddionalFileNameWithDate()), true, Encoding.GetEncoding(TextCode)))
                {
                    foreach (List<string> lostItem in additionalFileData)
                    {
                        // IndexOutOfとかにならないように、一応if文
                        if(lostItem == null 
                            || lostItem.Count == 0)
                        {
                            // Null or empty rows are skipped entirely and leave no blank line.
                            continue;
                        }
                            
                        string str = string.Empty;
                        for (int i = 0; i < lostItem.Count; i++)
                        {
                            // A comma follows every field except the last. Example: ["A","B","C"]
                            // builds "A," then "A,B," then "A,B,C". Fields are written as they
                            // are, with no quoting.
                            str += lostItem[i] + (lostItem.Count - 1 > i ? "," : string.Empty);
                        }

                        sw.WriteLine(str);
                    }
                }
            }
            catch (Exception)
            {
                // The exception detail is discarded here as well; callers see only this message.
                return new ExecutionResultContainer(ExecutionResult.Fail, "添付資料の書き出しに失敗しました。");
            }

            return new ExecutionResultContainer(ExecutionResult.Success, "添付資料の書き出しに成功しました。");
        }

        /// <summary>
        /// フォルダ作成処理
        /// </summary>
        /// <returns>実行結果格納オブジェクト</returns>
        public ExecutionResultContainer CreateFolder()
        {
            try
            {
                // An existing folder counts as success, so this can be called repeatedly.
                if (!Directory.Exists(_folderPath))
                {
                    // 指定フォルダ作成
                    Directory.CreateDirectory(_folderPath);
                }
            }
            catch (Exception)
            {
                // Errors raised by Directory.CreateDirectory, such as denied access, end here.
                return new ExecutionResultContainer(ExecutionResult.Fail, "フォルダの作成失敗しました。");
            }
            return new ExecutionResultContainer(ExecutionResult.Success, "フォルダの作成に成功しました。");
        }

        /// <summary>
        /// バリデーションエラーログの出力を行います
        /// </summary>
        /// <param name="errorMessageManager">エラー情報</param>
        /// <returns>処理結果情報</returns>
        public ExecutionResultContainer OutputValidationErrorLogFile(PCdeskErrorMessageManager errorMessageManager)
        {
            // A null manager fails without creating a logger, and ErrorLogFilePath keeps its
            // previous value.
            if (errorMessageManager == null)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "ログファイルの出力に失敗しました。");
            }

            // The logger receives the same captured time that the CSV names are built from.
            PCdeskValidationLogger logger = new PCdeskValidationLogger(_outputDateTime);

            logger.SetCaution(errorMessageManager.CautionItems);
            logger.SetFatal(errorMessageManager.FatalItems);
            // The log targets the same dated folder as the CSV files.
            logger.SetFolder(_folderPath);

            ExecutionResultContainer resultContaioner = logger.Execute();

            // Stored after Execute regardless of the result it returned.
            ErrorLogFilePath = logger.GetLogFilePath();

            return resultContaioner;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// CSVファイル名の取得
        /// </summary>
        /// <returns></returns>
        string GetCSVFileNameWithDate()
        {
            // The shape is the prefix, then the 14-digit stamp, then ".csv".
            return CsvFileName + _outputDateTimeForFile + _csvFileExtension;
        }

        string GetAddionalFileNameWithDate()
        {
            // The shape is the prefix, the 14-digit stamp, "_添付資料", then ".csv".
            return _additionalFilePreName + _outputDateTimeForFile + _additionalFilePostName + _csvFileExtension;
        }

        /// <summary>
        /// フォルダ名の取得
        /// </summary>
        /// <returns></returns>
        string GetFolderNameWithDate()
        {
            // The folder prefix followed by the 8-digit date, with no extension.
            return _folderName + _outputDateTimeForFolder;
        }
        #endregion
    }
}
