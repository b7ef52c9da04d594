/*
 * Sends new common information for the target to the common-set component and keeps the server's
 * answer in Response. The request tree is built with the TransferTerminalInfo and GetCommonInfo
 * modes combined, and the new entry is tied to the deepest entity's FileId and attached there.
 * Response wraps the first common info entry of the returned top-level entity.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// 共通情報を確認する
    /// </summary>
    public class ApiCheckCommonInfo : ApiBase
    {
        public FileInfoBaseModel _target;

        /// <summary>新規情報</summary>
        private CommonInfoModel _newInfo;

        /// <summary>結果の共通情報を取得する</summary>
        public CommonInfoModel Response { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="newInfo">新規情報</param>
        /// <param name="isBackground">バックグラウンド処理か</param>
        public ApiCheckCommonInfo(FileInfoBaseModel target, CommonInfoModel newInfo, bool isBackground = false)
            : base(isBackground)
        {
            _newInfo = newInfo;
            _target = target;
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            var mode = ExecModeType.TransferTerminalInfo | ExecModeType.GetCommonInfo;
            var request = _target.CreateParam(mode);

            // 親ディレクトリの格納
            var addTarget = GetTerminalEntity(request);

            var newInfo = _newInfo.ToEntity();
            // Any FileId set by ToEntity is replaced by the terminal's id before the entry is
            // attached.
            newInfo.FileId = addTarget.FileId;

            addTarget.CommonInfo.Add(newInfo);

            var resultinfo = (FileInfoBase)ExecuteApi(API_COMMON_SET, request, GetProxy(_target.Root));
            // Only the first CommonInfo entry of the response's top-level entity is read, not its
            // terminal's; the response must hold at least one entry there.
            Response = new CommonInfoModel(resultinfo.CommonInfo[0]);
        }
    }
}
