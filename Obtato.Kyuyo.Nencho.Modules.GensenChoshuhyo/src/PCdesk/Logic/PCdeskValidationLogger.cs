/*
 * Builds a plain-text result log for the PCdesk CSV export and writes it to a folder. Callers pass
 * in the fatal and caution message lists and the folder through the setters. Execute then derives
 * the file name from the timestamp given to the constructor, formats the messages and writes the
 * file, reporting Success or Fail instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    public class PCdeskValidationLogger : IPCdeskValidationLogger
    {
        public PCdeskValidationLogger(DateTime outputDateTime)
        {
            Fatals = new List<PCdeskErrorMessage>();
            Cautions = new List<PCdeskErrorMessage>();
            // If the folder is left empty, Path.Combine yields the bare file name, so the log
            // lands in the current working directory.
            Folder = string.Empty;
            this.OutputDateTime = outputDateTime;
        }

        List<PCdeskErrorMessage> Fatals;
        List<PCdeskErrorMessage> Cautions;
        string Folder;
        DateTime OutputDateTime;

        /// <summary>
        /// Replaces the list reference rather than copying it; CreateMessage reads Count, so a null
        /// list would throw there and Execute would report Fail.
        /// </summary>
        public void SetFatal(List<PCdeskErrorMessage> items)
        {
            this.Fatals = items;
        }

        public void SetCaution(List<PCdeskErrorMessage> items)
        {
            this.Cautions = items;
        }

        public void SetFolder(string folder)
        {
            this.Folder = folder;
        }

        string CreateMessage()
        {
            string output = "";

            // When both lists are empty, the log holds only the success sentence, with no help
            // link.
            if (Fatals.Count == 0 && Cautions.Count == 0)
            {
                return "CSVの出力は正常に行われました。";
            }

            Func<string, List<PCdeskErrorMessage>, string> createerorrList = (cap, list) =>
            {
                if (list.Count <= 0) return string.Empty;
                string localOutput = "";
                localOutput += cap;
                localOutput += System.Environment.NewLine;
                localOutput += System.Environment.NewLine;
                list.ForEach(i =>
                {
                    localOutput += i.ToString();
                    localOutput += System.Environment.NewLine;
                });
                return localOutput;
            };

            output += string.Format("{0}\r\n{1}\r\n\r\n", "こちらに出力されたログの詳細は、以下のURLのヘルプを参照してください。", "https://support.example/payroll/help/csv-log");
            output += createerorrList("・CSV出力時に問題となるエラー（以下の内容を修正しないと、CSVは出力されません。）", Fatals);

            // Cautions are written only when there are no fatal errors; any fatal entry leaves the
            // caution section out entirely.
            if (Fatals.Count == 0)
            {
                output += createerorrList("・お知らせ", Cautions);
            }

            // Each section ends with a newline, so this strips the line breaks left after the last
            // message.
            output = output.TrimEnd('\n', '\r');

            return output;
        }

        public string GetLogFilePath()
        {
            DateTime dateTime = this.OutputDateTime;
            // Every part is zero-padded (the year to four digits, the rest to two), giving a fixed
            // 14-digit stamp so that names sort by time; two runs in the same second produce the
            // same path.
            string fileName = string.Format("PCdesk電子提出用CSV_{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}_出力結果ログ",
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                dateTime.Hour,
                dateTime.Minute,
                dateTime.Second
                );
            fileName += ".txt";
            return System.IO.Path.Combine(Folder, fileName);
        }

        public ExecutionResultContainer Execute()
        {
            try
            {
                string logPath = GetLogFilePath();
                string text = CreateMessage();

                // WriteAllText overwrites an existing file of that name, and Encoding.UTF8 writes
                // a byte order mark.
                File.WriteAllText(logPath, text, Encoding.UTF8);
            }
            catch (Exception)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "ログファイルの出力に失敗しました。");
            }

            return new ExecutionResultContainer(ExecutionResult.Success, "ログファイルの出力に成功しました。");
        }
    }
}
