/*
 * Adds new shared-info entries to a file's request parameter, sends it with the common-info set
 * API through the root's proxy, and merges the returned entity back into the root. The execution
 * mode depends on whether the root is a customer root. The same mode is used both to build the
 * request and to merge the result.
 */
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// 共有情報を登録するAPIのコマンドです。
    /// </summary>
    public class ApiSaveCommonInfo : ApiBase
    {
        /// <summary>
        /// 共有情報を登録する対象のモデルです。
        /// </summary>
        FileInfoBaseModel _target;

        /// <summary>
        /// 登録する新しい共有情報のリストです。
        /// </summary>
        List<CommonInfoModel> _newInfo;

        /// <summary>
        /// <see cref="ApiSaveCommonInfo"/> クラスの新しいインスタンスを作成します。
        /// </summary>
        public ApiSaveCommonInfo(FileInfoBaseModel target, List<CommonInfoModel> newInfo, bool isBackground = false)
            : base(isBackground)
        {
            _target = target;
            _newInfo = newInfo;
        }

        /// <summary>
        /// 共有情報登録APIを実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            ExecModeType mode = ExecModeType.List_Normal;

            // For example, a file under a CustomerRootModel is sent and merged as List_Customer,
            // while a file under any other root uses List_Normal.
            if (_target.Root is CustomerRootModel)
            {
                mode = ExecModeType.List_Customer;
            }

            var param = _target.CreateParam(mode);
            var paramEntity = GetTerminalEntity(param);

            foreach (var info in _newInfo)
            {
                var common = info.ToEntity();
                // Each entry is tied to the terminal entity's FileId before it is appended, so
                // every added entry points at the same file.
                common.FileId = paramEntity.FileId;
                paramEntity.CommonInfo.Add(common);
            }

            var response = (FileInfoBase)ExecuteApi(API_COMMON_SET, param, GetProxy(_target.Root));

            _target.Root.MergeEntity(response, mode);
        }
    }
}
