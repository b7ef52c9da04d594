/*
 * Uploads a file stream for a model's file entry and merges the server's response into the model's
 * root. The request carries the stream length as the file size and a null comment. The merge uses
 * List_Overall, not the List_File mode used to build the request.
 */
using System.IO;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// 資産ファイルを登録するAPIのコマンドです。
    /// </summary>
    public class ApiSaveFile : ApiBase
    {
        /// <summary>
        /// API実行対象のモデルです。
        /// </summary>
        FileInfoBaseModel _target;

        /// <summary>
        /// 送信するファイルのデータストリームです。
        /// </summary>
        FileStream _dataStream;

        /// <summary>
        /// <see cref="ApiSaveFile"/> クラスの新しいインスタンスを作成します。
        /// </summary>
        public ApiSaveFile(FileInfoBaseModel target, FileStream dataStream, bool isBackground = false)
            : base(isBackground)
        {
            _target = target;
            _dataStream = dataStream;
        }

        /// <summary>
        /// 実行 メソッドの実装です。
        /// </summary>
        public override void Execute(object parameter)
        {
            var param = _target.CreateParam(ExecModeType.List_File);
            var paramEntity = GetTerminalEntity(param);

            // Length is read from the stream as given; the stream is not repositioned here before
            // the upload.
            paramEntity.FileSize = _dataStream.Length;
            paramEntity.Comment = null;

            var response = ExecuteUpload(param, _dataStream, GetProxy(_target.Root));

            _target.Root.MergeEntity(response, ExecModeType.List_Overall);
        }
    }
}
