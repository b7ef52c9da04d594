/*
 * Deletes cached files under the client's local folder. It walks every top-level directory whose
 * name starts with C_ or S_, deleting files depth-first and then removing directories that became
 * empty, from the leaves upward. A file listed as open or created in YDInfo is kept. A file known
 * to YDStruct is kept while inside the retention window, if retention is enabled. A file unknown
 * to YDStruct is deleted only if it has a .kyr or .rd17 extension and is old enough. A failed
 * delete is logged and skipped, while an exception from walking the folders ends the run silently.
 */
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Entity.File.Utils;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 緊急的にすべてのキャッシュファイルを削除する
    /// </summary>
    public class CleanUpCashFolder : CommandBase
    {
        /// <summary>
        /// Loaded on first access through Settings and then reused for every file in the same run.
        /// </summary>
        private YDSettings settings;

        public CleanUpCashFolder()
        {
        }

        protected YDSettings Settings
        {
            get
            {
                if (this.settings == null)
                {
                    this.settings = YDSettings.LoadFile();
                }
                return this.settings;
            }
        }

        public override void Execute(object parameter)
        {
            try
            {
                // Any exception thrown while enumerating directories stops the run, and the
                // folders not yet visited are left as they are.
                this.CleanupCacheFolder();
            }
            catch {}
        }

        private void CleanupCacheFolder()
        {
            var localCacheFolderPath = FileUtility.YDFolderPath;
            if (!Directory.Exists(localCacheFolderPath))
            {
                return;
            }

            // Example: "C_1" and "S_abc" match; "C_" alone does not, because .+ needs at least one
            // more character; "X_C_1" does not, because of the ^ anchor.
            var regex = new Regex(@"^(C_|S_).+");
            foreach (var path in Directory.GetDirectories(localCacheFolderPath))
            {
                if (regex.IsMatch(Path.GetFileName(path)))
                {
                    // The contents are cleaned first, so the following folder delete succeeds only
                    // if nothing was left behind.
                    this.CleanupCacheFolder(path);
                    this.TryDeleteCacheFolder(path);
                }
            }
        }

        /// <summary>
        /// Files go before subfolders, and each subfolder is cleaned and then tried for deletion,
        /// so a tree whose files are all deleted disappears from the bottom up.
        /// </summary>
        private void CleanupCacheFolder(string folderName)
        {
            foreach (string file in System.IO.Directory.GetFiles(folderName))
            {
                this.TryDeleteCacheFile(file);
            }

            foreach (string folder in System.IO.Directory.GetDirectories(folderName))
            {
                this.CleanupCacheFolder(folder);
                this.TryDeleteCacheFolder(folder);
            }
        }

        private bool TryDeleteCacheFile(string fileName)
        {
            // YDInfo is read again for every file; a path listed in OpenFiles or CreateFiles is
            // compared to the full path by exact string match and left in place.
            using (var info = new YDInfo())
            {
                info.Begin();
                info.ReadFile();
                info.End();
                if (info.OpenFiles.Any(i => i.OpenedFilePath == fileName) ||
                    info.CreateFiles.Any(i => i.CreatedFileName == fileName))
                {
                    return false;
                }
            }

            // Looks the file up in YDStruct by its full cache path; null means YDStruct does not
            // know it.
            var target = GetYDStruct_FileInfo(fileName, isFullPath: true);
            if (target != null)
            {
                // Example with Days = 7: the cutoff is now minus 7 days, so a stamp 5 days old is
                // kept and one 8 days old is deleted. With retention disabled, known files are
                // deleted whatever their age.
                if (Settings.Cache.SaveSetting.IsEnabled)
                {
                    var outDateTime = DateTimeOffset.UtcNow.AddDays(-Settings.Cache.SaveSetting.Days);
                    var lastWriteDateTime = target.LastTimeStamp;
                    if (lastWriteDateTime >= outDateTime)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // The extension is lowercased before the check, so ".KYR" also qualifies; any
                // other extension, or none, keeps the file.
                var ext = System.IO.Path.GetExtension(fileName);
                if (!(new List<string> {".kyr", ".rd17"}).Contains(ext.ToLower()))
                {
                    return false;
                }

                if (Settings.Cache.SaveSetting.IsEnabled)
                {
                    var outDateTime = DateTimeOffset.UtcNow.AddDays(-Settings.Cache.SaveSetting.Days);
                    // Unknown files are aged by the file system's UTC last-write time, while known
                    // files use LastTimeStamp from YDStruct.
                    var lastWriteDateTime = new System.IO.FileInfo(fileName).LastWriteTimeUtc;
                    if (lastWriteDateTime >= outDateTime)
                    {
                        return false;
                    }
                }
            }

            try
            {
                var attr = System.IO.File.GetAttributes(fileName);
                // Attributes are reset to Normal before deleting, because File.Delete refuses
                // read-only files.
                System.IO.File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(fileName);
                return true;
            }
            catch(Exception e)
            {
                // The error is logged and false is returned, so the caller moves on to the next
                // entry.
                var logger = new Logger();
                logger.Error(MaintenanceCode.Empty, "キャッシュフォルダクリーンアップ処理中にエラーが発生しました。", e);
                return false;
            }
        }

        private bool TryDeleteCacheFolder(string folderName)
        {
            // A folder is kept while anything remains inside it, so one kept file also keeps every
            // folder above it.
            if (System.IO.Directory.GetFiles(folderName).Length != 0 ||
                System.IO.Directory.GetDirectories(folderName).Length != 0)
            {
                return false;
            }

            try
            {
                var attr = System.IO.File.GetAttributes(folderName);
                System.IO.File.SetAttributes(folderName, System.IO.FileAttributes.Directory);
                System.IO.Directory.Delete(folderName);
                return true;
            }
            catch (Exception e)
            {
                var logger = new Logger();
                logger.Error(MaintenanceCode.Empty, "キャッシュフォルダクリーンアップ処理中にエラーが発生しました。", e);
                return false;
            }
        }

        /// <summary>
        /// Parses the root, folder and file names out of the cache path and removes the matching
        /// folder or file entry from YDStruct. It commits only when an entry was found and removed.
        /// It returns true unless an exception occurs, even when nothing matched.
        /// </summary>
        private bool RemoveEntryFromYDStruct(string path, bool isFolder)
        {
            try
            {
                var rootName = YDUtils.GetRootNameFromCachePath(path, true);
                var folderName = YDUtils.GetFolderNameFromCachePath(path, true);
                var fileName = YDUtils.GetFileNameFromCachePath(path, true);

                using (var info = new YDStruct())
                {
                    info.Begin();
                    info.ReadFile();

                    var root = info.Entries.FirstOrDefault(i => i.Name == rootName);
                    if (root != null)
                    {
                        var folder = root.Folders.FirstOrDefault(i => i.Name == folderName);
                        if (folder != null)
                        {
                            if (isFolder)
                            {
                                root.Folders.Remove(folder);
                                info.Commit();
                            }
                            else
                            {
                                var file = folder.Files.FirstOrDefault(i => i.FileName == fileName);
                                if (file != null)
                                {
                                    folder.Files.Remove(file);
                                    info.Commit();
                                }
                            }
                        }
                    }
                    info.End();
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns null when the root or folder name is empty, or when the root, folder or file is
        /// not found. The struct is read and ended before its in-memory entries are searched.
        /// </summary>
        private YDStruct.FileInfo GetYDStruct_FileInfo(string filepath, bool isFullPath)
        {
            var rootName = YDUtils.GetRootNameFromCachePath(filepath, isFullPath);
            var folderName = YDUtils.GetFolderNameFromCachePath(filepath, isFullPath);
            var fileName = YDUtils.GetFileNameFromCachePath(filepath, isFullPath);

            if (!string.IsNullOrEmpty(rootName) && !string.IsNullOrEmpty(folderName))
            {
                using (var info = new YDStruct())
                {
                    info.Begin();
                    info.ReadFile();
                    info.End();

                    var root = info.Entries.FirstOrDefault(i => i.Name == rootName);
                    if (root != null)
                    {
                        var folder = root.Folders.FirstOrDefault(i => i.Name == folderName);
                        if (folder != null)
                        {
                            return folder.Files.FirstOrDefault(i => i.FileName == fileName);
                        }
                    }
                }
            }
            return null;
        }
    }
}
