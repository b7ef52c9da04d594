/*
 * Uploads one file to a target folder on background work while the calling thread waits on an
 * event until the upload finishes. Execute resets the result, then UploadFileProc enters
 * background mode, maps the target folder into the background model, and runs a FileUpload with a
 * progress display. The completion handler ends background mode and signals the waiting thread. An
 * error from the background is rethrown to the caller; otherwise IsSuccess and
 * BusinessExceptionInfo are copied from the uploader.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using System;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Security.Policy;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// ファイルをアップロードします。
    /// </summary>
    public class MmfUpload : CommandBase
    {
        /// <summary>
        /// 処理が成功したかどうか
        /// </summary>
        public bool IsSuccess { get; private set; }

        /// <summary>
        /// Copied from the uploader after each completed run and reset to null at the start of
        /// Execute. It stays null if the upload throws.
        /// </summary>
        public Bussiness.Entity.Ex.Exception.BussinessExceptionBase BusinessExceptionInfo = null;

        /// <summary>
        /// ファイルアップロードコマンドの新しいインスタンスを生成してます。
        /// </summary>
        /// <param name="path">ファイルのフルパス</param>
        /// <param name="model">ファイルの転送先のフォルダ情報</param>
        public MmfUpload(FileInfoBaseModel model, string path)
            : base()
        {
            TargetModel = model;
            // The root is taken from the folder passed in, before UploadFileProc replaces
            // TargetModel with its background copy.
            RootModel = model.Root;
            FilePath = path;
        }

        #region プロパティ

        /// <summary>
        /// ファイルのフルパス
        /// </summary>
        private string FilePath { get; set; }

        /// <summary>
        /// アップロード先のフォルダ
        /// </summary>
        private FileInfoBaseModel TargetModel { get; set; }

        /// <summary>
        /// ユーザーフォルダ以外かどうか
        /// </summary>
        private bool IsCommon
        {
            get
            {
                // A null root gives false, so an upload without a root is treated as a user-folder
                // upload.
                return RootModel != null && RootModel.FileAttribute != FileAttributeType.Mydocument; 
            }
        }

        /// <summary>
        /// ルートフォルダ
        /// </summary>
        private RootInfoBaseModel RootModel { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public override void Execute(object parameter)
        {
            // Both results are reset first, so an exception thrown from UploadFileProc leaves
            // IsSuccess false and BusinessExceptionInfo null.
            IsSuccess = false;
            BusinessExceptionInfo = null;
            IsSuccess = UploadFileProc();
        }

        /// <summary>
        /// ファイルのアップロード処理
        /// BeginInvokeで呼ばないと、実装によっては、PDインスタンスにアクセスできないので注意
        /// </summary>
        protected bool UploadFileProc()
        {
            // Starts unsignaled. The completion handler sets it, and the calling thread waits on
            // it below.
            using (var ev = new System.Threading.ManualResetEvent(false))
            {
                System.Exception exceptionThrown = null;

                var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                // From here on, the upload works on the background copy of the target folder.
                TargetModel = manager.GetBackgroundModel(TargetModel);

                var uploader = new Common.FileUpload(TargetModel, new List<string> { FilePath }, IsCommon, isCheck: true, isSkipMessage: false);

                // manager.End runs inside try so that the error is recorded and the event is set
                // even if End throws; otherwise WaitOne below would never return.
                EventHandler<BackgroundResultEventArgs> onBackgroundUploadEnded = (sender, e) =>
                {
                    try
                    {
                        manager.End();
                    }
                    finally
                    {
                        exceptionThrown = e.Error;
                        ev.Set();
                    }
                };

                var executoer = new Async.ExecuteBackground(uploader, onBackgroundUploadEnded, showProgress: true);
                executoer.Execute(null);

                // Blocks the calling thread until the background upload reports completion.
                ev.WaitOne();

                if (exceptionThrown != null)
                {
                    // Passes an error from the background work on to the caller of Execute.
                    throw exceptionThrown;
                }
                BusinessExceptionInfo = uploader.BusinessExceptionInfo;
                return uploader.IsSucceeded;
            }
        }
        #endregion
    }
}
