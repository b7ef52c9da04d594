/*
 * Wraps ObtatoDriveGetFileList as a workflow and converts its tree into an
 * ObtatoDriveGetFileListResult. Execute overrides the base and calls MainAsync directly on the
 * calling thread, so no worker thread, dialog or wait is involved. Main unpacks the three
 * constructor arguments, fetches an access token, runs the command and maps the entries
 * recursively into result objects. Any failure is logged and turned into an error result rather
 * than thrown.
 */
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    public class ObtatoDriveGetFileListWorkflow : DTYDWorkflowBase
    {
        System.IntPtr ParentHandle;

        protected override string FuncName
        {
            get { return "ファイル一覧取得"; }
        }
        public ObtatoDriveGetFileListResult Result { get; private set; }
        /// <summary>
        /// The base stores rootId, fileId and targetNameForward in Args in that order, and Main
        /// reads them back by position.
        /// </summary>
        public ObtatoDriveGetFileListWorkflow(long rootId, long fileId, string targetNameForward)
            : base(false, rootId, fileId, targetNameForward)
        {
            Result = new ObtatoDriveGetFileListResult();
        }

        public override void Execute(System.IntPtr parent)
        {
            // This has to be stored before MainAsync runs, because Main uses it as the parent for
            // the token request and for the command.
            ParentHandle = parent;

            MainAsync(Args);
        }
        protected override void Main(object args)
        {
            try
            {
                var argArray = (object[])args;
                // These are unboxing casts, so the arguments must be exactly long, long and
                // string.
                var RootId = (long)argArray[0];
                var FileId = (long)argArray[1];
                var TargetNameForward = (string)argArray[2];

                var yd = new ObtatoDriveGetFileList(ParentHandle, DTYDCommon.GetAccessToken(ParentHandle, false), RootId, FileId, TargetNameForward);
                yd.Execute();

                // Success is set before Files is built; if the mapping throws, the general catch
                // replaces Result with an error result.
                Result.ResultType = ResultType.Success;
                Result.Files = yd.FileList.Select(d =>
                {
                    return new ObtatoDriveFileInfoResult()
                    {
                        FileId = d.FileId,
                        FileName = d.FileName,
                        Children = GetChildren(d).ToArray()
                    };
                }).ToArray();
            }
            catch (SeldeNoException ex)
            {
                ResultLog(ex.ResultCode, ex);

                Result = new ObtatoDriveGetFileListResult()
                {
                    ResultType = ResultType.Error,
                    ResultCode = ex.ResultCode.ToString(),
                    ResultMessage = string.Join(System.Environment.NewLine, ex.ResultString)
                };
            }
            catch (System.Exception ex)
            {
                // 999 is not among ResultLog's listed codes, so it is logged as an unexpected
                // error together with the exception.
                ResultLog(999, ex);

                Result = new ObtatoDriveGetFileListResult()
                {
                    ResultType = ResultType.Error,
                    ResultCode = string.Format("{0}", 999),
                    ResultMessage = ex.Message
                };
            }
        }

        /// <summary>
        /// Yields nothing for a null target or a null ChildInfo, so leaf entries get empty Children
        /// arrays; ToArray builds every level right away.
        /// </summary>
        System.Collections.Generic.IEnumerable<ObtatoDriveFileInfoResult> GetChildren(FileInfoBase target)
        {
            if (target != null)
            {
                if (target.ChildInfo == null)
                {
                    yield break;
                }

                foreach (var t in target.ChildInfo)
                {
                    yield return new ObtatoDriveFileInfoResult()
                    {
                        FileId = t.FileId,
                        FileName = t.FileName,
                        Children = GetChildren(t).ToArray()
                    };
                }
            }
        }
    }
}
