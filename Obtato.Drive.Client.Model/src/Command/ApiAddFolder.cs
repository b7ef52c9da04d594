/*
 * Creates a folder under the target on the server and exposes its model as NewFolder. It follows
 * the same steps as file registration, except that the new entity is a FolderFileInfo with no
 * contents and the request goes straight to the file update component through ExecuteApi, with no
 * size check or stream.
 */
using System.Data.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// フォルダの登録
    /// </summary>
    public class ApiAddFolder : ApiBase
    {
        /// <summary>フォルダ</summary>
        private FileInfoBaseModel _target;

        /// <summary>フォルダ名</summary>
        private string _name;

        /// <summary>作成した新規フォルダ情報を取得する</summary>
        public FileInfoBaseModel NewFolder { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="name">対象のの名称</param>
        /// <param name="isBackground">バックグラウンド処理か</param>
        public ApiAddFolder(FileInfoBaseModel target, string name, bool isBackground = false)
            : base(isBackground)
        {
            _target = target;
            _name = name;
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            var request = _target.CreateParam(ExecModeType.UpdateTerminal);

            // 親ディレクトリの格納
            var addTarget = GetTerminalEntity(request);
            var childs = addTarget.ChildInfo;

            var newFolder = new FolderFileInfo();
            newFolder.ParentId = addTarget.FileId;
            newFolder.FileAttribute = FileAttributeType.Folder;
            newFolder.FileName = _name;
            newFolder.ExecMode = ExecModeType.TransferTerminalInfo;
            // The terminal returned above has no children, so the new folder becomes the request's
            // deepest entity, which is where its id is read from in the response.
            childs.Add(newFolder);

            var resultinfo = (FileInfoBase)ExecuteApi(API_FILE_UPDATE, request, GetProxy(_target.Root));

            _target.Root.MergeEntity(resultinfo);

            // The created folder's id comes from the response's deepest entity; the lookup runs
            // only after MergeEntity has put the response into the root's tree.
            NewFolder = _target.Root.FindModel(GetTerminalEntity(resultinfo).FileId);

        }
    }
}
