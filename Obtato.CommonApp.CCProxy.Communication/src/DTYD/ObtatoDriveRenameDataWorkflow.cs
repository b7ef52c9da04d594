/*
 * Renames a file on the drive server that was opened locally and is tracked in YDInfo. The
 * workflow's Main unpacks a parent handle and old and new paths, skips the work when the paths are
 * equal, and runs the nested ObtatoDriveRenameData. It then maps each SeldeNoException code onto
 * Result's type, code and message. The nested class resolves the target in YDInfo, checks the
 * server for a name clash, then releases the lock, renames and relocks in that order, and records
 * the new lock id and a created-file entry in YDInfo. CurrentExecModel, set by each GetTargetModel
 * call, tells the catch blocks which step failed, so the finally block can relock under the old
 * name.
 */
using System;
using System.IO;
using System.Linq;
using Torrera.Transfer.Core;
using System.ServiceModel;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using global::Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using global::Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    using Logger = Obtato.CommonApp.CCProxy.Communication.Util.Logger;

  public class ObtatoDriveRenameDataWorkflow : DTYDWorkflowBase
  {
    protected override string FuncName
    {
      get { return "リネーム"; }
    }

    private const string ERROR_MSG_994 = "名前変更を指定された元ファイルが弥生ドライブ上に存在しません。";
    private const string ERROR_MSG_995 = "名前変更を指定された新ファイルは弥生ドライブ上に既に存在します。";
    private const string UPDATE_HISTORY_COMMENT = "次年度への繰越処理前の履歴追加";

    public ObtatoDriveRenameDataResult Result { get; set; }

    public ObtatoDriveRenameDataWorkflow(IntPtr parent, string oldDataPath, string newDataPath)
      : base(false, parent, oldDataPath, newDataPath)
    {
      Result = new ObtatoDriveRenameDataResult();
    }

    /// <summary>
    /// The parent argument is not used. Main expects Args to be an object array holding the handle,
    /// the old path and the new path in that order. Any other shape fails a cast and ends in the
    /// general catch as an unknown error.
    /// </summary>
    public override void Execute(IntPtr parent)
    {
      MainAsync(Args);
    }

    protected override void Main(object args)
    {
      try
      {
        object[] argsArray = (object[])args;
        var parent = (IntPtr)argsArray[0];
        string oldDataPath = (string)argsArray[1];
        string newDataPath = (string)argsArray[2];

        // 同じパスのためなにもせずに終了
        if (oldDataPath.Equals(newDataPath))
        {
          // The paths are compared ordinally and case-sensitively, so "a.dat" to "A.dat" still
          // goes through the full rename.
          ResultLog(0);
          return;
        }

        var renameData = new ObtatoDriveRenameData(parent, oldDataPath, newDataPath);
        renameData.Execute();

        ResultLog(0);
      }
      catch (SeldeNoException ex)
      {
        // The code is logged before it is mapped, so the log keeps the raw code even where Result
        // carries a different one.
        ResultLog(ex.ResultCode, ex);
        switch (ex.ResultCode)
        {
          // ファイルがドライブ上に存在しない場合
          case 994:
            // A missing source file counts as success with code "994". Code 72021 (illegal file
            // data) maps to the same code, but its message is MSG1021 formatted with 72021.
            Result.ResultType = ResultType.Success;
            Result.ResultCode = "994";
            Result.ResultMessage = ERROR_MSG_994;
            break;
          case 72021:
            Result.ResultType = ResultType.Success;
            Result.ResultCode = "994";
            Result.ResultMessage = string.Format(Properties.Resources.MSG1021, ex.ResultCode);
            break;
          // 同名称・別データが存在する場合
          case 995:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "995";
            Result.ResultMessage = ERROR_MSG_995;
            break;
          // 認証情報がなかった場合
          case 72030:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "997";
            Result.ResultMessage = Properties.Resources.MSG1002;
            break;
          // 通信障害
          case 72020:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "998";
            // The server's first result string is used as the message, and it is formatted with
            // the code only when it has a "{0}" placeholder.
            var msg = ex.ResultString[0];
            Result.ResultMessage = msg.Contains("{0}") ? string.Format(msg, ex.ResultCode) : msg;
            break;
          case 73040:
          // 73050 is thrown when the CanSaveFile probe fails. It shares MSG1031 with 73040.
          case 73050:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "998";
            Result.ResultMessage = string.Format(Properties.Resources.MSG1031, ex.ResultCode);
            break;
          // その他ドライブ障害
          case 72000:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "999";
            Result.ResultMessage = string.Format(Properties.Resources.MSG1029, ex.ResultCode);
            break;
          // その他障害
          default:
            Result.ResultType = ResultType.Error;
            Result.ResultCode = "999";
            Result.ResultMessage = string.Format(Properties.Resources.MSG1032, ex.ResultCode);
            break;
        }
      }
      catch (Exception ex)
      {
        // Non-drive exceptions report the whole ex.ToString(), stack trace included, as the
        // message.
        ResultLog(SeldeNoException.ExceptionCode.UnkownError, ex);
        Result.ResultType = ResultType.Error;
        Result.ResultCode = "999";
        Result.ResultMessage = ex.ToString();
      }
    }

    private class ObtatoDriveRenameData
    {
      #region プロパティー
      private string OldDataPath;
      private string NewDataPath;
      private string AccessToken { get; set; }
      private IntPtr ParentHandle { get; set; }
      /// <summary>
      /// The step whose request was built most recently. It starts as None, so failures before the
      /// release step never trigger lock recovery.
      /// </summary>
      private ExecModel CurrentExecModel { get; set; }
      /// <summary>
      /// When true, the finally block relocks, GetTargetModel's Lock case uses the old file name,
      /// and UpdateYDInfo skips adding a created-file entry.
      /// </summary>
      private bool IsNeedRestoreLockState { get; set; }

      public enum ExecModel
      {
        None,
        Lock,
        Release,
        Rename,
      }
      #endregion

      #region コンストラクタ
      public ObtatoDriveRenameData(IntPtr parent, string oldDataPath, string newDataPath)
      {
        ParentHandle = parent;
        OldDataPath = oldDataPath;
        NewDataPath = newDataPath;
            }
            #endregion

      #region 実行
      public void Execute()
      {
        // Either path being null or empty fails here. The Main catch maps this to code "999".
        if (string.IsNullOrEmpty(OldDataPath) || string.IsNullOrEmpty(NewDataPath))
        {
          Logger.Error("パラメータチェックエラー");
          throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
        }

        using (var ydInfo = new YDInfo())
        {
          // A read-only snapshot of YDInfo: Begin, ReadFile and End with no Commit.
          ydInfo.Begin();
          ydInfo.ReadFile();
          ydInfo.End();

          // SingleOrDefault throws if two open entries share the path. That exception is outside
          // the inner try, so it ends in Main's general catch.
          var target = ydInfo.OpenFiles.SingleOrDefault(t => t.OpenedFilePath == OldDataPath);
          if (target == null)
          {
            // Falls back to created files. For example, after A is renamed to B, UpdateYDInfo has
            // stored B in CreateFiles linked to A's OpenFiles record, so a later rename of B to C
            // finds that record through RecordID.
            var createdFileInfo = ydInfo.CreateFiles.SingleOrDefault(t => t.CreatedFileName == OldDataPath);
            if (createdFileInfo == null)
            {
              Logger.Error("YDInfoに元ファイル情報なし(1)");
              throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
            }

            target = ydInfo.OpenFiles.SingleOrDefault(t => t.RecordID == createdFileInfo.OpenFileRecordID);
            if (target == null)
            {
              Logger.Error("YDInfoに元ファイル情報なし(2)");
              throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
            }
          }
          var openedFileId = target.OpenedFileID;
          var lockinfo = target.LockInfo;
          // ルートは一番古い先祖
          var rootId = GetRootId(target, openedFileId);
          // 先祖階層より一つ下（親）の階層を対象とする
          // 先祖階層パス取得
          var targetParentNumber = GetParentId(target, openedFileId);

          // Stays null until the first server fetch, and the finally block passes whatever it
          // holds to RestoreLockState.
          Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase rootInfo = null;
          try
          {
            // ※リネームの場合は子の情報のみ対象とし、親の情報は別途取得する
            AccessToken = DTYDCommon.GetAccessToken(ParentHandle, true);
            // A null token becomes 72030, which Main reports as code "997".
            if (AccessToken == null)
              throw new SeldeNoException(72030);

            // 対象フォルダのファイル情報取得
            rootInfo = GetRootFileInfo(rootId, targetParentNumber);

            // 新しいパスのファイルがサーバ側に存在していないかを確認
            var resulFileInfoBases = ObtatoDriveServerApi.GetFileList(rootInfo, AccessToken);
            // Only the file name of NewDataPath is compared, ordinally and case-sensitively,
            // against the children of the first listed entry. An empty list counts as no clash.
            var isExistCloud = resulFileInfoBases.Count > 0 ? resulFileInfoBases[0].ChildInfo.SingleOrDefault(n => n.FileName == Path.GetFileName(NewDataPath)) : null;
            if (isExistCloud != null)
            {
              // 新しいパスのファイルがサーバ側に存在していたらエラー
              Logger.Error("重複エラー");
              throw new SeldeNoException(995);
            }

            var oldFileExt = Path.GetExtension(target.OpenedFileName);
            // The comparison ignores case, so ".DAT" and ".dat" match. On a mismatch the method
            // returns normally, Main logs result 0, and Result keeps its initial values.
            var targetFileExt = Path.GetExtension(OldDataPath);
            // 拡張子が異なった場合は処理しない
            if (!string.Equals(oldFileExt, targetFileExt, StringComparison.OrdinalIgnoreCase))
            {
              Logger.Warn($"開いたファイル({oldFileExt})と元データパス({targetFileExt})の拡張子が異なるため、処理を終了します。");
              return;
            }

            // 保存可能かの確認
            if (!CanSaveFile())
            {
              Logger.Error("YDInfo使用中チェックエラー");
              throw new SeldeNoException(73050);
            }

            // 実行パラメータの生成
            rootInfo = GetRootFileInfo(rootId, openedFileId);

            if (DTYDCommon.IsIllegalData(rootInfo))
              throw new SeldeNoException(72021);

            // 人が開いた状態のファイルをローカルから見れないようにするための開放
            ObtatoDriveServerApi.Unlock(GetTargetModel(ExecModel.Release, rootInfo, openedFileId, lockinfo));
            // サーバ側のファイル名称を変更
            ObtatoDriveServerApi.Rename(GetTargetModel(ExecModel.Rename, rootInfo, openedFileId));
            // 人が開いた状態のファイルをローカルから見れないようにするための再度ロック
            var model = ObtatoDriveServerApi.Lock(GetTargetModel(ExecModel.Lock, rootInfo, openedFileId));

            // YDInfo更新
            UpdateYDInfo(model);
          }
          #region 例外
          // 各関数から飛ばされた例外の処理
          catch (SeldeNoException ex)
          {
            // Only communication failures (72020) during Rename or Lock are examined. A
            // FileLockException fault cancels recovery, any other fault keeps it, and a
            // DuplicateNameException becomes 995. The finally block still runs after that new
            // throw.
            if (ex.ResultCode.Equals(72020))
            {
              if (CurrentExecModel == ExecModel.Rename || CurrentExecModel == ExecModel.Lock)
              {
                IsNeedRestoreLockState = true;
                var retException = ex.InnerException?.GetBaseException();
                if (retException != null)
                {
                  if (retException is FaultException<WrapExceptionBase> e)
                  {
                    var bussinessWrapException = e.Detail.GetException() as BussinessExceptionBase;

                    if (bussinessWrapException is FileLockException)
                    {
                      Logger.Error("他人がロック制御中");
                      IsNeedRestoreLockState = false;
                    }
                    else
                      // 意図せず、何かしら原因でロック状態が解除された可能性
                      // 製品からローカルファイルを開く際はロックがかかるが
                      // 別途リネーム、別途オープンだとロックがかからない
                      // ローカルのロックを一回外してリネームして再びロックをかけているために発生する事象と思われる
                      IsNeedRestoreLockState = true;

                    // 重複エラー
                    if (bussinessWrapException is DuplicateNameException)
                    {
                      Logger.Error("リネーム中重複エラー");
                      throw new SeldeNoException(995);
                    }
                  }
                }
              }
            }
            // Rethrows with the original code. Main then maps it.
            throw;
          }
          // その他の処理
          catch (Exception)
          {
            // 意図せず、何かしら原因でロック状態が解除された可能性
            if (CurrentExecModel == ExecModel.Rename || CurrentExecModel == ExecModel.Lock)
              IsNeedRestoreLockState = true;
            throw;
          }
          // 最終処理
          finally
          {
            // If RestoreLockState throws, its exception propagates in place of the one being
            // handled.
            if (IsNeedRestoreLockState)
              RestoreLockState(rootInfo, openedFileId);
                    }
                    #endregion
                }
            }
            #endregion

      #region 補助関数

      /// <summary>
      /// 意図せず、何かしら原因でロック状態が解除された可能性のため、回復処理を行う
      /// </summary>
      private void RestoreLockState(Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase root, long targetFileId)
      {
        // The flag is still true here, so GetTargetModel puts the old name on the lock request and
        // UpdateYDInfo records only the lock id. The flag is cleared only after both succeed.
        Logger.Info(string.Format("ロック回復開始：{0}", targetFileId));
        var model = ObtatoDriveServerApi.Lock(GetTargetModel(ExecModel.Lock, root, targetFileId));
        UpdateYDInfo(model);
        IsNeedRestoreLockState = false;
        Logger.Info("ロック回復終了");
      }

      /// <summary>
      /// ルートID取得（階層情報取得専用）
      /// </summary>
      private Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase GetRootFileInfo(long rootId, long targetFileId)
      {
        try
        {
          // A null result means the node is missing on the server, which becomes 994.
          var rootFileInfo = ObtatoDriveServerApi.GetFileInfoBase(rootId, targetFileId, AccessToken);
          if (rootFileInfo == null)
          {
            Logger.Error(string.Format("階層情報取得時エラー(1)：{0}, {1}", rootId, targetFileId));
            throw new SeldeNoException(994);
          }

          return rootFileInfo;
        }
        catch (SeldeNoException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Logger.Error("階層情報取得時エラー(2)");
          // サーバからの戻り値を直接受け取れないのでExceptionで判定
          if (ex.InnerException != null)
          {
            // Exceptions with an inner exception are classified by the server API helpers:
            // retryable becomes 72000, relogin becomes 72030, anything else is unknown. An
            // exception without an inner exception is treated as a missing file (994).
            if (ObtatoDriveServerApi.IsRetryException(ex))
              throw new SeldeNoException(72000);
            if (ObtatoDriveServerApi.IsReloginException(ex))
              throw new SeldeNoException(72030);
            throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
          }
          throw new SeldeNoException(994);
        }
      }


      private Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase GetTargetModel(ExecModel model, Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase root, long targetFileId, System.Guid lockId = default(System.Guid))
      {
        // Set before the lookup, so a lookup failure is still attributed to this step.
        CurrentExecModel = model;
        // The matching node is changed in place, and the whole root tree is returned as the
        // request body.
        var target = ExistFileInfoBase(root, targetFileId);
        if (target == null)
        {
          Logger.Error(string.Format("対象モデル取得時エラー：{0}, {1}", model, targetFileId));
          throw new SeldeNoException(994);
        }

        switch (model)
        {
          case ExecModel.Release:
            // lockId defaults to Guid.Empty. The Release step passes the lock id stored in YDInfo.
            target.FileLockId = lockId;
            target.ExecMode = ExecModeType.Release;
            break;
          case ExecModel.Rename:
            target.FileName = Path.GetFileName(NewDataPath);
            target.ExecMode = ExecModeType.Rename;
            target.Comment = UPDATE_HISTORY_COMMENT;
            break;
          case ExecModel.Lock:
            // During recovery the rename may not have taken effect, so the lock request carries
            // the old name.
            if (IsNeedRestoreLockState)
              target.FileName = Path.GetFileName(OldDataPath);
            else
              target.FileName = Path.GetFileName(NewDataPath);
            target.ExecMode = ExecModeType.OpenReadOnly;
            break;
        }

        return root;
      }

      /// <summary>
      /// YDInfoアップデート
      /// </summary>
      public void UpdateYDInfo(Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase target)
      {
        var terminal = DTYDCommon.GetTerminalEntity(target);

        using (var ydInfo = new YDInfo())
        {
          ydInfo.Begin();
          ydInfo.ReadFile();
          // The first YDInfo entry whose opened file id equals the terminal entity's id is
          // updated. If none matches, the method throws an unknown error.
          var openedFileInfo = ydInfo.OpenFiles.FirstOrDefault(t => t.OpenedFileID == terminal.FileId);
          if (openedFileInfo == null)
          {
            Logger.Error(string.Format("YDInfoアップデート時エラー：{0}", terminal.FileId));
            throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
          }
          openedFileInfo.LockInfo = target.FileLockId;
          if (!IsNeedRestoreLockState)
          {
            // Any existing entry for the new path is removed first, so renaming to the same path
            // again leaves exactly one entry.
            ydInfo.CreateFiles.RemoveAll(i => i.CreatedFileName == NewDataPath);
            var createFileInfo = new YDInfo.CreateFileInfo();
            createFileInfo.OpenFileRecordID = openedFileInfo.RecordID;
            createFileInfo.CreatedFileName = NewDataPath;
            createFileInfo.CacheFolderID = openedFileInfo.CacheFolderID;
            createFileInfo.CacheFolder = openedFileInfo.CacheFolder;
            createFileInfo.UserInfo = openedFileInfo.UserInfo;
            ydInfo.CreateFiles.Add(createFileInfo);
          }
          // Commit comes before End. Without it, the new lock id and entry would not be stored.
          ydInfo.Commit();
          ydInfo.End();
        }
      }



      private long GetRootId(YDInfo.OpenFileInfo openFileInfo, long targetFileId)
      {
        // Returns the top-level entity whose subtree contains the id, or -1. A target that is
        // itself a top-level entity is not matched, because only children are searched.
        long rootId = -1L;
        if (openFileInfo.Entities != null)
        {
          foreach (var entity in openFileInfo.Entities)
          {
            if (ExistOpenFileInfo(entity, targetFileId) != null)
            {
              rootId = entity.FileId;
              break;
            }
          }
        }
        return rootId;
      }

      /// <summary>
      /// Depth-first search. Direct children are checked before recursing, and the first match
      /// wins. The node passed in is never matched itself.
      /// </summary>
      private YDInfo.FileInfo ExistOpenFileInfo(YDInfo.FileInfo target, long id)
      {
        if (target != null && target.Children != null)
        {
          if (target.Children.Any(n => n.FileId == id))
            return target.Children.FirstOrDefault(n => n.FileId == id);
          foreach (var child in target.Children)
          {
            var found = ExistOpenFileInfo(child, id);
            if (found != null)
              return found;
          }
        }
        return null;
      }

      private long GetParentId(YDInfo.OpenFileInfo openFileInfo, long targetFileId)
      {
        // Returns the found node's ParentId, or -1 when no entity contains the id.
        long parentId = -1L;
        if (openFileInfo.Entities != null)
        {
          foreach (var entity in openFileInfo.Entities)
          {
            var found = ExistOpenFileInfo(entity, targetFileId);
            if (found != null)
            {
              parentId = found.ParentId;
              break;
            }
          }
        }
        return parentId;
      }

      private Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase ExistFileInfoBase(
        Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase target,
        long id)
      {
        // Same depth-first, children-only search as ExistOpenFileInfo, over the server's ChildInfo
        // tree.
        if (target != null && target.ChildInfo != null)
        {
          if (target.ChildInfo.Any(n => n.FileId == id))
            return target.ChildInfo.FirstOrDefault(n => n.FileId == id);
          foreach (var child in target.ChildInfo)
          {
            var found = ExistFileInfoBase(child, id);
            if (found != null)
              return found;
          }
        }
        return null;
      }

      private bool CanSaveFile()
      {
        // Probes YDInfo with a full begin, read, commit and end that changes nothing. Any
        // exception means the file cannot be saved now.
        try
        {
          using (var ydInfo = new YDInfo())
          {
            ydInfo.Begin();
            ydInfo.ReadFile();
            ydInfo.Commit();
            ydInfo.End();
          }
        }
        catch
        {
          return false;
        }
        return true;
      }
      #endregion
    }
  }
}
