/*
 * Uploads one file to a fixed-name folder in the first eligible customer root and reports the
 * result through the process exit code. Execute logs in automatically, refreshes all folder
 * information, then tries customers in priority order. PreparationFolder checks each customer's
 * root, access, free space and target folder, and creates the folder when it is missing. Any
 * exception ends with the Error exit code.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using System.Security.Policy;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// ファイルをアップロードします。
    /// </summary>
    public class SendMigrationToolFile : SendDataFile
    {
        /// <summary>
        /// The integer values are written to Environment.ExitCode. Execute never sets None.
        /// </summary>
        internal enum TargetFolderStatus
        {
            None = -1,
            Success = 0,
            Error = 1,
            /// <summary>
            /// お客様番号に一致するフォルダが存在しない。
            /// </summary>
            NotFoundCustomerNo = 2,
            OutOfSpace = 3,
        }

        /// <summary>
        /// ファイルアップロードコマンドの新しいインスタンスを生成してます。
        /// </summary>
        /// <param name="path">ファイルのフルパス</param>
        public SendMigrationToolFile(string path) : base(0, path, @"PC移行サポートツール")
        {
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public override void Execute(object parameter)
        {
            // IsSuccess stays false on every path except a completed upload.
            IsSuccess = false;
            try
            {
                var loginCmd = new AutoLogin();
                loginCmd.Execute(null);
                if (loginCmd.IsLoginSuccess == false)
                {
                    //異常終了
                    var message = loginCmd.ErrorMessage;
                    if (string.IsNullOrEmpty(message) == false)
                    {
                        // Only this exact message text (case ignored) maps to Error. Any other
                        // non-empty login error maps to NotFoundCustomerNo, and an empty message
                        // maps to Error.
                        if (string.Equals("ログイン情報の取得に失敗しました。\r\n一時的なシステムエラーの可能性があります。\r\n\r\nサンプルストレージのサービス稼働状況は、以下よりご確認ください。\r\n\r\n上記を確認しても解決しない場合は、お手数ですが一度アプリケーションを終了し、しばらく待ってから再度お試しください。", message, StringComparison.OrdinalIgnoreCase))
                        {
                            Environment.ExitCode = (int)TargetFolderStatus.Error;
                        }
                        else
                        {
                            Environment.ExitCode = (int)TargetFolderStatus.NotFoundCustomerNo;
                        }
                    }
                    else
                    {
                        Environment.ExitCode = (int)TargetFolderStatus.Error;
                    }
                    return;
                }
                // Computed before the refresh. A missing file makes FileInfo.Length throw, which
                // ends in the Error code.
                var size = GetFileSizeInMB(FilePath);
                //フォルダ情報を全て取得する。
                new RefreshWork(null, null, true, true).Execute(null);
                var customNohash = GetCustomNoWithAccessAuthHash();
                // The starting value makes an empty customer list report NotFoundCustomerNo.
                var statusCustNo = TargetFolderStatus.NotFoundCustomerNo;
                foreach (var customerNo in SelectTargetCustomer())
                {
                    // The previous status is passed in so that an OutOfSpace result is not
                    // replaced by a later customer the user has no access to.
                    statusCustNo = PreparationFolder(customerNo, size, customNohash, statusCustNo);
                    // Only a success whose target folder is Business ends the search early.
                    // Otherwise every customer is tried, and the status from the last one decides
                    // the result.
                    if ((statusCustNo == TargetFolderStatus.Success) && (TargetModel.FileAttribute == FileAttributeType.Business))
                    {
                        break;
                    }
                }
                if (statusCustNo == TargetFolderStatus.Success)
                {
                    IsSuccess = UploadFileProc();
                    Environment.ExitCode = IsSuccess == false ? (int)TargetFolderStatus.Error : (int)TargetFolderStatus.Success;
                }
                else
                {
                    // On failure the last status becomes the exit code, for example 3 for
                    // OutOfSpace.
                    Environment.ExitCode = (int)statusCustNo;
                }
            }
            catch
            {
                Environment.ExitCode = (int)TargetFolderStatus.Error;
            }
        }
        /// <summary>
        /// Only successful auth results that have a customer number are used. ProductType 9 comes
        /// first, then other non-zero types, then type 0, with ties ordered by customer number. For
        /// example, types 0, 9, 3 are tried as 9, 3, 0.
        /// </summary>
        private IEnumerable<string> SelectTargetCustomer()
        {
            var target = AppModel.Instance.Login.AuthResultList
                .Where(d => d.IsSuccess && d.CustomerNo != null)
                .OrderBy(d => d.ProductType != 9 ? 1 : 0)
                .ThenBy(d => d.ProductType == 0 ? 1 : 0)
                .ThenBy(d => d.CustomerNo).ToList();

            foreach (var p in target)
            {
                yield return p.CustomerNo;
            }
        }
        /// <summary>
        /// Also sets RootModel and TargetModel, which the later UploadFileProc uses. These fields
        /// are left as set by the last customer that was checked.
        /// </summary>
        private TargetFolderStatus PreparationFolder(string customerNo,long fileSize, HashSet<string> customNoHash,TargetFolderStatus custNoStatus)
        {
            RootModel = AppModel.Instance.ObtatoDrive.FindRoot(customerNo ?? "");
            if (RootModel == null)
            {
                return TargetFolderStatus.NotFoundCustomerNo;
            }
            var customerInfo = (RootModel as CustomerRootModel)?.CustomerInfo;
            if (customerInfo == null)
            {
                return TargetFolderStatus.NotFoundCustomerNo;
            }
            if (customNoHash.Contains(customerInfo.CustomerNo) == false)
            {
                // Once OutOfSpace has been seen, a later customer the user cannot access keeps
                // OutOfSpace instead of reporting NotFoundCustomerNo.
                return (custNoStatus==TargetFolderStatus.OutOfSpace)? custNoStatus: TargetFolderStatus.NotFoundCustomerNo;
            }
            // The rounded-up file size is compared as-is with the value from GetFreeSpaceSize.
            // Being strictly larger counts as out of space.
            if (fileSize > StatusBarUtils.GetFreeSpaceSize(customerInfo))
            {
                return TargetFolderStatus.OutOfSpace;
            }

            // The folder name is matched case-insensitively by comparing upper-cased names. The
            // first match is used.
            TargetModel = ((FileInfoBaseModel)RootModel).Children.FirstOrDefault(n =>  n.FileNameUpcase.Equals(TargetFolderName.ToUpperInvariant()));

            if (TargetModel != null)
            {
                return TargetFolderStatus.Success;
            }
            else
            {
                // A missing folder is created. If creation fails, the result is Error.
                if (MakeFolder())
                {
                    return TargetFolderStatus.Success;
                }
            }
            return TargetFolderStatus.Error;
        }
        /// <summary>
        /// The size is rounded up to whole megabytes. For example, 1,500,000 bytes / 1,048,576 ≈
        /// 1.43 becomes 2, and an empty file gives 0.
        /// </summary>
        public static long GetFileSizeInMB(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);

            // ファイルのサイズをMB単位で計算
            double sizeInMB = Math.Ceiling(fileInfo.Length / (1024.0 * 1024.0));

            return (long)sizeInMB;
        }
    }
}
