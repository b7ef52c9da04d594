/*
 * Registers a new file under the target folder on the server and exposes its model as NewFile.
 * Execute builds a request tree from the target and adds a new file entity, sized from the stream,
 * below its deepest entity. ExecuteUpload from ApiBase sends the tree together with the stream.
 * The returned tree is merged into the target's root, and NewFile is then looked up there, so it
 * is set only when Execute returns normally.
 */
using System.Data.Linq;
using System.IO;
using System.Xml.Serialization;
using Torrera.Transfer.Core;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// ファイルの登録
    /// </summary>
    public class ApiAddFile : ApiBase
    {
        /// <summary>対象</summary>
        private FileInfoBaseModel _target;

        /// <summary>ファイル名称</summary>
        private string _name;

        /// <summary>データストリーム</summary>
        private FileStream _dataStream;

        /// <summary>作成した新規ファイル情報を取得する</summary>
        public FileInfoBaseModel NewFile { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="name">名称</param>
        /// <param name="dataStream">データストリーム</param>
        /// <param name="isBackground">バックグラウンド処理か</param>
        public ApiAddFile(FileInfoBaseModel target, string name, FileStream dataStream, bool isBackground = false)
            : base(isBackground)
        {
            _target = target;
            _name = name;
            _dataStream = dataStream;
        }
        
        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            FileInfoBase resultinfo;

            var request = _target.CreateParam(ExecModeType.UpdateTerminal);

            // 親ディレクトリの格納
            var addTarget = GetTerminalEntity(request);
            var childs = addTarget.ChildInfo;

            var newFile = new FileFileInfo();
            newFile.ParentId = addTarget.FileId;
            newFile.FileAttribute = FileAttributeType.File;
            newFile.FileName = _name;
            newFile.FileData = null;
            newFile.FileSize = _dataStream.Length;
            newFile.ExecMode = ExecModeType.TransferTerminalInfo;

            // The terminal found above has no children, so after this Add the new file becomes the
            // request's terminal; ExecuteUpload relies on that when it puts small contents into
            // the terminal's FileData.
            childs.Add(newFile);

            // The proxy is chosen from the target's root, which matters only for background
            // commands.
            resultinfo = ExecuteUpload(request, _dataStream, GetProxy(_target.Root));

            _target.Root.MergeEntity(resultinfo);
            // GetTerminalEntity on the response follows the same first-child chain, so its FileId
            // is the created file's id; the lookup runs after MergeEntity has updated the root's
            // tree.
            NewFile = _target.Root.FindModel(GetTerminalEntity(resultinfo).FileId);
        }
    }
}
