/*
 * Records file-export log entries for My Number data through the injected IKyuyoService, and keeps
 * a local result for each call in ResultList. EntryLog_FileExport sends Start, End or Abort to the
 * matching service method under one fixed file type label and stores the boolean that comes back.
 * EntryLog_FileExportMynumber logs an entry for one employee. ResultList only grows for the life
 * of the instance, in call order.
 */
using System;
using System.Collections.Generic;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// マイナンバー操作ログ
    /// </summary>
    public class PCdeskMynumberManager
    {
        /// <summary>
        /// 格納場所
        /// </summary>
        public List<PCdeskMynumberManagerResult> ResultList { get; private set; }

        public IKyuyoService KyuyoService { get; private set; }

        /// <summary>
        /// Sent as the file type label with every Start, End and Abort entry.
        /// </summary>
        readonly string FileTypeName = "PCdesk電子提出用CSV";
        public PCdeskMynumberManager(IKyuyoService kyuyoService)
        {
            KyuyoService = kyuyoService;
            ResultList = new List<PCdeskMynumberManagerResult>();
        }
        /// <summary>
        /// CSVの出力に関するログを記録する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="type"></param>
        public void EntryLog_FileExport(string filePath, PCdeskMyNumberLogType type)
        {
            bool result = false;

            switch (type)
            {
                case PCdeskMyNumberLogType.Start:
                    result = KyuyoService.EntryLog_FileExportStart(FileTypeName, filePath);
                    break;
                case PCdeskMyNumberLogType.End:
                    result = KyuyoService.EntryLog_FileExportEnd(FileTypeName, filePath);
                    break;
                case PCdeskMyNumberLogType.Abort:
                    result = KyuyoService.EntryLog_FileExportAbort(FileTypeName, filePath);
                    break;
                default:
                    // Any other enum value throws before anything is added to ResultList.
                    throw new Exception("定義されていない登録の種類が呼ばれました。");
            }

            // Reached only when the switch matched, so each stored entry pairs the service's
            // boolean with the type that produced it.
            ResultList.Add(new PCdeskMynumberManagerResult(result, type));
        }

        /// <summary>
        /// CSVの出力に関するログを記録する。
        /// </summary>
        /// <param name="employeeName"></param>
        /// <param name="employeeCode"></param>
        public void EntryLog_FileExportMynumber(string employeeName, string employeeCode)
        {
            // The finally block adds a Fail/Abort entry whether or not the service call throws; if
            // it does throw, the exception still propagates after that entry is added.
            try
            {
                KyuyoService.EntryLog_FileExportMynumber(employeeName, employeeCode);
            }
            finally
            {
                //成功しました、てのは言ってないので、最後の方にAbortで接する
                ResultList.Add(new PCdeskMynumberManagerResult(false, PCdeskMyNumberLogType.Abort));
            }

        }
    }

    /// <summary>
    /// 記録の結果
    /// Managerの記録へのパスに関しての実行結果
    /// </summary>
    public class PCdeskMynumberManagerResult
    {
        public PCdeskMynumberManagerResult(bool result, PCdeskMyNumberLogType type)
        {
            // true becomes Success and false becomes Fail, always with a null message.
            ResultContainer = new Config.ExecutionResultContainer(result ? Config.ExecutionResult.Success : Config.ExecutionResult.Fail, null);
            Type = type;
        }

        public Config.ExecutionResultContainer ResultContainer;

        public PCdeskMyNumberLogType Type { get; private set; }
    }
}
