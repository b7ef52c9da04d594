/*
 * Deletes the target on the server with the given deletion mode, then removes its entity from the
 * local root tree.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// ファイルの削除
    /// </summary>
    public class ApiDeleteFile : ApiBase
    {
        /// <summary>削除方法</summary>
        private ExecModeType _mode;

        /// <summary>対象</summary>
        private FileInfoBaseModel _target;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="mode">削除方法</param>
        /// <param name="target">削除対象</param>
        /// <param name="isBackground">バックグラウンド処理か</param>
        public ApiDeleteFile(ExecModeType mode, FileInfoBaseModel target, bool isBackground = false)
            : base(isBackground)
        {
            _mode = mode;
            _target = target;
        }
        
        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            var request = _target.CreateParam(_mode);

            // The unboxing cast needs the service to return a bool; its value is discarded, and a
            // thrown exception stops Execute before the local tree is touched.
            _ = (bool)ExecuteApi(API_FILE_DELETE, request, GetProxy(_target.Root));

            // Local removal runs only after the service call has returned.
            _target.Root.DeleteEntity(_target.Entity);
        }
    }
}
