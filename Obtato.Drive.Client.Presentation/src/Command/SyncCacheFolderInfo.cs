/*
 * Trims one folder's cached file list in the YDStruct store so it keeps only files still listed
 * among the folder's current children, reusing their existing cache entries. Execute opens the
 * store, locates the folder by root kind, root id, root name and folder id, rewrites its Files,
 * then commits. It returns early when no folder was given, the folder has no children, or the
 * store has no entries.
 */
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command;

public class SyncCacheFolderInfo : CommandBase
{
  private FileInfoBaseModel? _targetFolder;

  public SyncCacheFolderInfo(FileInfoBaseModel? parameter)
  {
    this._targetFolder = parameter;
  }
  public SyncCacheFolderInfo(SelectedDirectories parameter)
  {
    this._targetFolder = parameter.TreeViewItem;
  }

  public override void Execute(object? parameter)
  {
    if (!this.IsSelectedCurrentFolder()) { return; }

    using var yd = new YDStruct();
    yd.Begin();
    yd.ReadFile();
    // End is still called on this early return so the store session opened by Begin is closed.
    if (yd.Entries.Count == 0) { yd.End(); return; }

    var cache = this.GetCurrentFolder();
    UpdateYDStruct(yd
      , cache!.Root is CommonRootModel, ((FileInfoBaseModel)cache.Root!).FileId, ((FileInfoBaseModel)cache.Root!).FileName
      , cache.FileId, [.. cache.Children]);

    yd.Commit();
    yd.End();
  }

  private bool IsSelectedCurrentFolder()
  {
    if (this._targetFolder == null || this._targetFolder.Children.Count == 0) { return false; }
    return true;
  }

  private FileInfoBaseModel? GetCurrentFolder()
  {
    return this._targetFolder;
  }

  private static void UpdateYDStruct(
    YDStruct yd
    , bool isCommon, long rootFileId, string rootName, long folderFileId
    , List<FileInfoBaseModel> serverFileList)
  {
    // 検索
    var folderInfo = yd.FindFolder(isCommon, rootFileId, rootName, folderFileId);
    if (folderInfo == null) { return; }

    // 設定
    List<YDStruct.FileInfo> backup = [.. folderInfo.Files];
    folderInfo.Files.Clear();

    foreach (var item in serverFileList)
    {
      if (item.FileAttribute == FileAttributeType.File)
      {
        var file = backup.Find(s => s.FileID == item.FileId);
        if (file != null)
        {
          folderInfo.Files.Add(file);
        }
      }
    }
  }
}
