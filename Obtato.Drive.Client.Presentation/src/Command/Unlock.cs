/*
 * Releases the lock on the single selected file. It drops the file's open-file record and
 * upload-ignore entry, marks the local copy read-only, removes its lock record, and then sends a
 * release request to the server in the background. Each local cleanup step logs its own errors and
 * lets the rest continue. Other errors are logged, and business exceptions are swallowed while the
 * rest are rethrown. CanExecute permits only one locked file selected in the list view.
 */
using System;
using System.IO;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity.File;
using static Obtato.Drive.Client.Model.Presentation.ObtatoDriveModel;

namespace Obtato.Drive.Client.Presentation.Command;

public class Unlock(SelectedDirectories parameter) : CommandBase
{
  private readonly SelectedDirectories _parameter = parameter;

  /// <summary>
  /// Becomes true once the background release has been started, not when the server confirms it.
  /// </summary>
  public bool IsSucceeded { get; private set; } = false;

  public override void Execute(object? parameter)
  {
    this.IsSucceeded = false;

    try
    {
      var targetFile = this._parameter.SelectedItems[0];
      YDInfo.OpenFileInfo? targetFileInfo = null;
      // This read only looks up the record, and the session is ended before use. RemoveFromYDInfo
      // reads the store again before changing it.
      using (var ydInfo = new YDInfo())
      {
        ydInfo.Begin();
        ydInfo.ReadFile();
        ydInfo.End();

        targetFileInfo = ydInfo.OpenFiles.FirstOrDefault(i => i.OpenedFileID == targetFile.FileId);
      }

      // The read-only attribute is set only when an open-file record existed for the file.
      if (targetFileInfo != null)
      {
        this.RemoveFromYDInfo(targetFileInfo);
        this.SetReadOnlyAttribute(targetFileInfo.OpenedFilePath);
      }

      this.RemoveFromYDLockInfo(targetFile);

      // Background mode stays open until the completion callback calls manager.End after the
      // release request finishes.
      var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
      var target = manager.GetBackgroundModel(targetFile);
      var proc = new Async.ExecuteBackground(new DelegateCommand(() =>
      {
        var cmd = new ServerRequest(new Model.Command.ApiReleaseFile(ExecModeType.Release, target!, false), true);
        cmd.Execute(null);
      }),
        (sender, e) =>
        {
          manager.End();
        });
      proc.Execute(null);

      this.IsSucceeded = true;
    }
    catch (Exception e)
    {
      var log = new Logger();
      log.Error(MaintenanceCode.Empty, "ロック解除中にエラーが発生しました。", e);

      // Business exceptions end the command quietly with IsSucceeded left false; anything else
      // propagates.
      if (e is BussinessExceptionBase) { return; }
      throw;
    }
  }

  /// <summary>
  /// DeleteUploadList runs in finally, so the upload-ignore entry is removed even if the lookup or
  /// commit throws. A commit happens only when the record is still present.
  /// </summary>
  private void RemoveFromYDInfo(YDInfo.OpenFileInfo targetFileInfo)
  {
    try
    {
      using (var ydInfo = new YDInfo())
      {
        ydInfo.Begin();
        ydInfo.ReadFile();
        try
        {
          // 再度取得する。ファイルリストの中身が変更された可能性のため。
          var fInfo = ydInfo.OpenFiles.FirstOrDefault(i => i.OpenedFileID == targetFileInfo.OpenedFileID);
          if (fInfo != null)
          {
            ydInfo.OpenFiles.Remove(fInfo);
            ydInfo.Commit();
          }
        }
        finally
        {
          UploadIgnoreList.Instance.DeleteUploadList(targetFileInfo.OpenedFileID);
        }

        ydInfo.End();
      }
    }
    catch (Exception e)
    {
      new Logger().Error(MaintenanceCode.Empty, "ロック解除中にエラーが発生しました。", e);
    }
  }

  /// <summary>
  /// Removes the first lock record with the file's ID and commits only when one was found. Errors
  /// are logged and not rethrown.
  /// </summary>
  private void RemoveFromYDLockInfo(FileInfoBaseModel targetFile)
  {
    try
    {
      using (var lockInfo = new YDLockInfo())
      {
        lockInfo.Begin();
        lockInfo.ReadFile();
        var targetLockFile = lockInfo.LockInfo.FirstOrDefault(i => i.FileID == targetFile.FileId);
        if (targetLockFile != null)
        {
          lockInfo.LockInfo.Remove(targetLockFile);
          lockInfo.Commit();
        }

        lockInfo.End();
      }
    }
    catch (Exception e)
    {
      new Logger().Error(MaintenanceCode.Empty, "ロック解除中にエラーが発生しました。", e);
    }
  }

  /// <summary>
  /// Adds ReadOnly only when it is missing, keeping the file's other attributes. A missing file is
  /// ignored.
  /// </summary>
  private void SetReadOnlyAttribute(string targetFilepath)
  {
    try
    {
      if (File.Exists(targetFilepath))
      {
        var attributes = File.GetAttributes(targetFilepath);
        if ((attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
        {
          File.SetAttributes(targetFilepath, attributes | FileAttributes.ReadOnly);
        }
      }
    }
    catch (Exception e)
    {
      new Logger().Error(MaintenanceCode.Empty, "ロック解除中にエラーが発生しました。", e);
    }
  }

  /// <summary>
  /// Gives true only for a list-view selection of exactly one FileInfoModel in Locked state. The
  /// selection must not be in the recycle root or history mode, must not be in cell or tree edit,
  /// and must have an entity.
  /// </summary>
  public override bool CanExecute(object? parameter)
  {
    if (!this._parameter.IsListViewItem.HasValue) { return false; }
    if (this._parameter.IsRecycleRootFolder) { return false; }
    if (this._parameter.IsHistoryMode) { return false; }
    if (this._parameter.SelectedItems[0].Entity == null) { return false; }
    if (!string.IsNullOrEmpty(this._parameter.ListViewModel.EditCellName)) { return false; }
    if (this._parameter.TreeViewItem!.IsEditable) { return false; }

    if ((bool)this._parameter.IsListViewItem)
    {
      if (this._parameter.SelectedItems.Count > 1) { return false; }
      if (this._parameter.SelectedItems[0] is FileInfoModel)
      {
        if (this._parameter.SelectedItems[0].LockState != LockStateType.Locked) { return false; }
        return true;
      }
      return false;
    }
    return false;
  }
}
