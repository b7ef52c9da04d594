/*
 * Looks for product data files on this machine and reports each one through SearchProgressEvent,
 * working on a background thread. StartSearchFile loads the drive list and extension settings,
 * then Search runs four stages in order: the last-opened file recorded in the registry for each
 * product version, the folder history kept under the KAIKEI key, files under a fixed folder in the
 * user's documents, and finally the network, CD and removable paths set aside by the first two
 * stages. A local candidate must have a target extension, exist, lie outside the cache folder and
 * not be hidden. IsCancel is polled throughout, and SearchEnd clears IsDoing and raises
 * SearchEndEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Timers;
using Microsoft.Win32;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Timer = System.Timers.Timer;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// 製品ファイル検索クラス
    /// </summary>
    public class SearchProductFile
    {
        /// <summary>  会計製品レジストリ値 </summary>
        protected static readonly string[] KAIKEI = { "Software\\Obtato\\Kaikei", "12", "99" };
        /// <summary>  給与製品レジストリ値 </summary>
        protected static readonly string[] KYUYO = { "Software\\Obtato\\ObtatoKyuyo", "18", "99" };
        /// <summary>  請求製品レジストリ値 </summary>
        protected static readonly string[] SEIKYU = { "Software\\Obtato\\Seikyu", "15", "99" };
        /// <summary>  顧客製品レジストリ値 </summary>
        protected static readonly string[] KOKYAKU = { "Software\\Obtato\\ObtatoKokyaku", "9", "99" };
        /// <summary>  製品レジストリ値 </summary>
        protected static readonly string[][] REGISTRY_KEY = { KAIKEI, KYUYO, SEIKYU, KOKYAKU };
        /// <summary>  Data </summary>
        protected static readonly string Data = "Data";
        /// <summary>  Folder </summary>
        protected static readonly string FOLDER = "Folder";
        /// <summary> データソース </summary>
        protected static readonly string DATASOURCE = "DataSource";
        /// <summary>  会計製品用履歴レジストリキー </summary>
        protected static readonly string FOLDER_HISTORY = "FolderHistory";
        /// <summary> 履歴保持数 </summary>
        protected static readonly int HISTORY_COUNT = 9;
        /// <summary> 弥生フォルダ名 </summary>
        protected static readonly string OBTATO_FOLDER = "Obtato";
        // サーバに取りに行きに行かないパス
        private static readonly string CacheFolderPath = FileUtility.YDFolderPath + Path.DirectorySeparatorChar;
        // フォルダ名最大長
        private static readonly int FolderNameMaxLength = 247;
        // タイムアウト時間(単位:ms)
        private static readonly double TIMEOUT = 60000;

        /// <summary>ファイル検出時のイベント</summary>
        public event Action<object, FileSearchProgressEventArgs> SearchProgressEvent;
        /// <summary>ファイル検出終了時のイベント</summary>
        public event Action SearchEndEvent;

        /// <summary>
        /// 中止中かどうか
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 検索中かどうか
        /// </summary>
        public bool IsDoing { get; set; }

        /// <summary>
        /// 検索処理デリゲート
        /// </summary>
        protected Action SearchProc { get; set; }

        /// <summary>
        /// ローカルドライブリスト
        /// </summary>
        protected List<DriveInfo> LogicalDrives { get; set; }

        /// <summary>
        /// 拡張子設定
        /// </summary>
        protected OpenExeSettings Extensions { get; set; }

        /// <summary>
        /// ファイルの存在をチェックする
        /// </summary>
        /// <param name="path">ファイルのフルパス</param>
        /// <returns>ファイルが存在する場合 : true</returns>
        public static bool IsExistFile(string path)
        {
            // Blocks the caller until File.Exists finishes on a pool thread or the TIMEOUT timer
            // (60000 ms) fires, whichever comes first. On timeout the method returns whatever
            // isExist holds at that moment, which is false unless the check has already finished.
            bool isExist = false;

            ManualResetEvent syncRoot = new ManualResetEvent(false);
            Timer fileExitTimer = new Timer(TIMEOUT);
            fileExitTimer.Elapsed += (sender, e) => syncRoot.Set();
            new Action<string>(s =>
            {
                fileExitTimer.Start();
                try
                {
                    // If File.Exists throws, the finally block still releases the waiting caller,
                    // which then gets false.
                    isExist = File.Exists(s);
                }
                finally
                {
                    fileExitTimer.Stop();
                    syncRoot.Set();
                }
            }).BeginInvoke(path, null, null);

            syncRoot.WaitOne();
            return isExist;
        }

        /// <summary>
        /// 上部メニューからの製品ファイル検索処理を実行する
        /// </summary>
        /// <returns>Bool</returns>
        public bool StartSearchFile()
        {
            // 検索中なら開始しない
            if (IsDoing)
            {
                // Returning false tells the caller that a search is already running. IsDoing is
                // cleared only in SearchEnd or on the settings failure below.
                return false;
            }

            IsDoing = true;

            // The drive list is captured once per search. GetDriveType compares path roots against
            // this snapshot, so a drive that appears after this point is treated as Network.
            LogicalDrives = DriveInfo.GetDrives().ToList();
            Extensions = new OpenExeSettings();
            // IsDoing is reset before throwing so that a later call can start a search again.
            if (!this.Extensions.Initialize())
            {
                IsDoing = false;
                throw new FatalErrorException("拡張子の設定ファイルが取得できませんでした。");
            }

            // Search runs on a thread-pool thread and SearchEnd is its completion callback, so
            // SearchEnd also runs after Search returns early on cancel. Both events are therefore
            // raised on that pool thread, not on the caller's thread.
            SearchProc = new Action(Search);
            SearchProc.BeginInvoke(this.SearchEnd, null);

            return true;
        }

        /// <summary>
        /// 製品ファイル検索実行処理
        /// </summary>
        private void Search()
        {
            // netPath collects paths on CD, network or removable drives found by the first two
            // stages. They are checked last, each under a timeout, so a slow share cannot delay
            // the local stages.
            var netPath = new List<string>();
            // kaikeiHistory receives the FolderHistory key paths found by the first stage, and the
            // second stage reads them.
            var kaikeiHistory = new List<string>();
            // キャンセルチェック
            if (IsCancel)
            {
                return;
            }
            //  製品の最終参照ファイルチェック
            try
            {
                // Each stage has its own empty catch, so a failure ends only that stage and the
                // next one still runs.
                this.CehckProductsLastFile(ref kaikeiHistory, ref netPath);
            }
            catch
            {
            }
            // キャンセルチェック
            if (IsCancel)
            {
                return;
            }
            // 会計履歴チェック
            try
            {
                if (0 < kaikeiHistory.Count)
                {
                    this.CheckKaikeiHsitory(kaikeiHistory, ref netPath);
                }
            }
            catch
            {
            }
            // キャンセルチェック
            if (IsCancel)
            {
                return;
            }
            // マイドキュメント配下の弥生フォルダから製品ファイルを検索
            try
            {
                // Exceptions from the recursive walk, such as an unreadable subfolder, end this
                // stage here.
                this.CheckObtatoFolder();
            }
            catch
            {
            }
            // キャンセルチェック
            if (IsCancel)
            {
                return;
            }
            // ネットワークドライブのファイルチェックを行う
            try
            {
                if (0 < netPath.Count)
                {
                    this.CheckNetworkPath(netPath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 製品の最終参照ファイルチェック
        /// </summary>
        /// <param name="kaikeiHistoryRegistory">会計履歴フォルダ退避用List</param>
        /// <param name="networkPath">ネットワークファイル退避用List</param>
        private void CehckProductsLastFile(ref List<string> kaikeiHistoryRegistory, ref List<string> networkPath)
        {
            // candidate maps parsed version numbers to subkey names, and SortedList keeps them in
            // ascending numeric order, so "9" sorts before "12". For example, subkeys "11", "12",
            // "20" and "X" with bounds 12 and 99 give candidates 12 and 20.
            var candidate = new SortedList<double, string>();
            foreach (var keys in REGISTRY_KEY)
            {
                if (this.IsCancel)
                {
                    return;
                }

                // The list is cleared for each product so that versions found for one product are
                // not tried under another product's registry path.
                candidate.Clear();
                double from;
                double to;
                try
                {
                    using (RegistryKey reg = Registry.CurrentUser.OpenSubKey(keys[0]))
                    {
                        if (reg == null)
                        {
                            continue;
                        }
                        // The version bounds come from the second and third entries of each array
                        // and are inclusive; for KAIKEI they are 12 and 99.
                        double.TryParse(keys[1], out from);
                        double.TryParse(keys[2], out to);
                        string[] subKeys = reg.GetSubKeyNames();
                        if (subKeys == null)
                        {
                            continue;
                        }
                        double version;
                        foreach (var sub in subKeys)
                        {
                            if (IsCancel)
                            {
                                return;
                            }

                            // Subkey names that are not numbers are skipped. Two names that parse
                            // to the same number make Add throw, and the catch below keeps the
                            // candidates added before that point.
                            if ((true == double.TryParse(sub, out version)) && (from <= version) && (version <= to))
                            {
                                candidate.Add(version, sub);
                            }
                        }
                    }
                }
                catch
                {
                }
                // A missing product key, no subkeys or no versions in range leave candidate empty,
                // and the loop moves on to the next product.
                if (candidate.Count == 0)
                {
                    continue;
                }
                // キー名の大きい順に探査を行う
                foreach (var sub in candidate.Reverse())
                {
                    // Reverse walks from the highest version down, so of candidates 12 and 20,
                    // version 20 is checked first. Every version in range is still visited, not
                    // just the newest.
                    if (this.IsCancel)
                    {
                        return;
                    }

                    try
                    {
                        // Compares array references. This holds because REGISTRY_KEY contains the
                        // KAIKEI array itself. The history key, e.g.
                        // "Software\Obtato\Kaikei\20\FolderHistory", is recorded even if the Data
                        // key below is missing.
                        if (keys.Equals(KAIKEI))
                        {
                            // 会計製品の場合レジストリの値を残しておく
                            kaikeiHistoryRegistory.Add(string.Format(keys[0] + "\\{0}\\{1}", sub.Value, FOLDER_HISTORY));
                        }

                        // Per-version data key, e.g. "Software\Obtato\Kaikei\20\Data".
                        using (RegistryKey current = Registry.CurrentUser.OpenSubKey(string.Format(keys[0] + "\\{0}\\{1}", sub.Value, Data)))
                        {
                            if (current == null)
                            {
                                continue;
                            }

                            // GetValue returns null for a missing value, and the check below then
                            // skips the entry. A value that is not a string makes the cast throw,
                            // which the catch around this version absorbs.
                            string folder = (string)current.GetValue(FOLDER);
                            string dataSource = (string)current.GetValue(DATASOURCE);

                            // 最終参照ファイルが存在しているかチェックする
                            if (string.IsNullOrEmpty(folder)
                                || string.IsNullOrEmpty(dataSource)
                                || string.IsNullOrEmpty(Path.GetExtension(dataSource))   // 最終参照ファイルに拡張子が存在するかチェック（存在しない場合は製品ファイルではないためチェックしない）
                                || dataSource.Contains(Path.DirectorySeparatorChar))     // データソースにフォルダが存在する場合は対象ファイルではないためチェックしない（DirectorySeparatorChar : Linux '/' or Win '\'）
                            {
                                continue;
                            }

                            // フォルダパスの後に「\」があると不正なパスになってしまうので、存在する場合は取り除く
                            folder = folder.TrimEnd(Path.DirectorySeparatorChar);   // Linux '/' or Win '\'
                            dataSource = dataSource.Trim(Path.DirectorySeparatorChar);  // Linux '/' or Win '\'

                            // 最終参照ファイルのパスを作成
                            string target = Path.Combine(folder, dataSource);

                            DriveType driveType;
                            // For example, Folder "D:\Data\" and DataSource "a.ext" become
                            // "D:\Data" and "D:\Data\a.ext", whose root "D:\" is looked up in the
                            // drive snapshot. A drive that is not ready yields Unknown and a
                            // rootless path yields NoRootDirectory; neither branch below takes
                            // them, so such paths are dropped.
                            driveType = this.GetDriveType(target);

                            // ドライブを判別してチェック方法を変える
                            if (driveType == DriveType.CDRom ||
                                driveType == DriveType.Network ||
                                driveType == DriveType.Removable)
                            {
                                // ドライブがネットワークドライブ、CDROM、リムーバルドライブの場合はファイル情報を取りに行かない。
                                // 後でまとめてチェックする（AsyncでDirectory.Exitest、File.ExistsをThreadWaitで実行)
                                networkPath.Add(target);
                                // Deferred paths are not checked for the cache location here.
                                // CheckNetworkPath later applies only the extension and hidden
                                // checks to them.
                                continue;
                            }
                            else if (driveType == DriveType.Fixed || driveType == DriveType.Ram)
                            {
                                // ドライブがローカルドライブの場合にファイル情報を取得する
                                if (!this.CheckLocalPath(target))
                                {
                                    continue;
                                }

                                // Only files that passed every check in CheckLocalPath are
                                // reported.
                                this.NotifyProgress(target);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 会計履歴チェック
        /// </summary>
        /// <param name="kaikeiHistoryRegistory">会計履歴フォルダ</param>
        /// <param name="networkPath">ネットワークファイルが格納されているList</param>
        private void CheckKaikeiHsitory(IList<string> kaikeiHistoryRegistory, ref List<string> networkPath)
        {
            // 会計履歴のチェック
            foreach (var target in kaikeiHistoryRegistory)
            {
                // キャンセルチェック
                if (this.IsCancel)
                {
                    return;
                }

                try
                {
                    // Each entry is a key path built in CehckProductsLastFile. A version with no
                    // FolderHistory key opens as null and is skipped.
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(target))
                    {
                        if (key == null)
                        {
                            continue;
                        }
                        // 履歴を一件ずつチェック
                        for (int i = 0; i <= HISTORY_COUNT; i++)
                        { 
                            if (IsCancel)
                            {
                                return;    
                            }
                            try
                            {
                                // The loop runs from 0 to HISTORY_COUNT inclusive, so it reads ten
                                // values named "000" through "009". Each value holds a folder
                                // path.
                                string folder = (string)key.GetValue(i.ToString("000"));

                                // 値が無い場合
                                if (string.IsNullOrEmpty(folder))
                                {
                                    continue;
                                }

                                DriveType driveType;
                                // Unlike the first stage, these paths are folders. Network ones
                                // are queued whole, and local ones have their top-level files
                                // listed without descending into subfolders.
                                driveType = this.GetDriveType(folder);

                                // ドライブを判別してチェック方法を変える
                                if (driveType == DriveType.CDRom ||
                                    driveType == DriveType.Network ||
                                    driveType == DriveType.Removable)
                                {
                                    // ドライブがネットワークドライブ、CDROM、リムーバルドライブの場合はファイル情報を取りに行かない。
                                    // 後でまとめてチェックする（AsyncでDirectory.Exitest、File.ExistsをThreadWaitで実行)
                                    networkPath.Add(folder);
                                }
                                else if (driveType == DriveType.Fixed || driveType == DriveType.Ram)
                                {
                                    // ドライブがローカルドライブの場合にファイル情報を取得する
                                    // 開けるフォルダか確認
                                    string[] files = null;
                                    try
                                    {
                                        // A missing or unreadable folder leaves files null, and
                                        // that history entry is skipped.
                                        files = Directory.GetFiles(folder);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (files == null)
                                    {
                                        continue;
                                    }

                                    foreach (var path in files)
                                    {
                                        if (this.IsCancel)
                                        {
                                            return;
                                        }

                                        if (!this.CheckLocalPath(path))
                                        {
                                            continue;
                                        }

                                        this.NotifyProgress(path);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// マイドキュメントフォルダ配下の弥生フォルダから製品ファイルを検索する
        /// </summary>
        private void CheckObtatoFolder()
        {
            // Personal is the user's documents folder. The search covers the "Obtato" folder
            // beneath it.
            string obtatoDriveFolderInfoPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), OBTATO_FOLDER);

            // If the folder does not exist, this stage ends without searching anything.
            if (string.IsNullOrEmpty(obtatoDriveFolderInfoPath) || !Directory.Exists(obtatoDriveFolderInfoPath))
            {
                return;
            }

            // 配下もチェックする
            this.GetFiles(obtatoDriveFolderInfoPath, SearchOption.AllDirectories);
        }

        /// <summary>
        /// 指定フォルダ内のファイルを検索（再帰的）
        /// </summary>
        /// <param name="directoryPath">検索フォルダパス</param>
        /// <param name="searchOption">Top or AllDirectory</param>
        private void GetFiles(string directoryPath, SearchOption searchOption)
        {
            // キャンセルチェック
            if (IsCancel)
            {
                return;
            }

            // Only the current folder's own files are listed here. The recursion below handles
            // subfolders so that hidden ones can be skipped along the way. Exceptions from
            // GetFiles or GetDirectories are not caught here and end the whole walk.
            string[] files = Directory.GetFiles(directoryPath, "*.*", SearchOption.TopDirectoryOnly);
            if (files != null)
            {
                foreach (var target in files)
                {
                    // キャンセルチェック
                    if (IsCancel)
                    {
                        return;
                    }

                    // 拡張子と存在チェック
                    if (!this.CheckLocalPath(target))
                    {
                        continue;
                    }

                    this.NotifyProgress(target);
                }
            }

            if (searchOption == SearchOption.AllDirectories)
            {
                foreach (var target in Directory.GetDirectories(directoryPath))
                {
                    // A hidden subfolder is not entered, and neither is a folder whose attributes
                    // cannot be read, because IsHidden returns true in that case.
                    if (this.IsHidden(target))
                    {
                        continue;
                    }

                    this.GetFiles(target, searchOption);
                }
            }
        }

        /// <summary>
        /// ネットワークパス上のファイルを検索
        /// </summary>
        /// <param name="networkPath">ネットワークフォルダ格納用List</param>
        private void CheckNetworkPath(List<string> networkPath)
        {
            // ネットワークドライブなどのファイルチェック
            foreach (var path in networkPath)
            {
                // キャンセルチェック
                if (this.IsCancel)
                {
                    return;
                }

                // paths is assigned inside the worker and read after the wait. If the timer fires
                // first it may still be empty, and the entry is then skipped.
                var paths = new List<string>();

                // SMB接続だと、存在確認のタイムアウト時間が不定
                // その為、接続を別スレッドに切り出し、タイムアウトタイマーで、時間監視を行う
                var syncRoot = new ManualResetEvent(false);
                var fileExistTimer = new Timer(TIMEOUT);
                fileExistTimer.Elapsed += (sender, e) => syncRoot.Set();

                // 存在確認処理は止まる可能性を持つことから
                new Action<string>((path_) =>
                {
                    // Each check has its own timer and event, so a worker that finishes late does
                    // not affect the checks that follow it.
                    fileExistTimer.Start();
                    try
                    {
                        // A directory entry yields its top-level files and a file entry yields
                        // itself. Anything else leaves paths empty.
                        if (Directory.Exists(path))
                        {
                            string[] wkPaths = Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly);
                            paths = wkPaths != null ? wkPaths.ToList() : new List<string>();
                        }
                        else if (File.Exists(path))
                        {
                            paths.Add(path);
                        }
                    }
                    finally
                    {
                        fileExistTimer.Stop();
                        syncRoot.Set();
                    }
                }).BeginInvoke(path, null, null);

                // Waits for either the worker or the 60000 ms timer, whichever signals first.
                syncRoot.WaitOne();

                if (paths.Count == 0)
                {
                    continue;
                }

                foreach (var target in paths)
                {
                    if (this.IsCancel)
                    {
                        return;
                    }

                    // Local files go through CheckLocalPath, but these paths get only the
                    // extension and hidden checks, with no existence re-check and no cache-folder
                    // check.
                    if (!this.IsTargetExtension(target) || this.IsHidden(target))
                    {
                        continue;
                    }

                    this.NotifyProgress(target);
                }
            }
        }

        /// <summary>
        /// 指定Pathがあるドライブを取得する。(ネットワークドライブの場合はNetworkを返す)
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>ドライブの種類を返す</returns>
        private DriveType GetDriveType(string path)
        {
            // ドライブを判別する
            string drivePath = Path.GetPathRoot(path);
            // GetPathRoot returns empty for a relative path such as "Data\a.ext", and that case is
            // reported as NoRootDirectory.
            if (string.IsNullOrEmpty(drivePath))
            {
                // ルートディレクトリ情報取得不可(ネットワークパスのフォルダ名のみ指定の場合)。
                return DriveType.NoRootDirectory;    
            }

            // A root not among the drives captured at start, such as the share root of a UNC path,
            // is classed as Network without touching it. The comparison ignores case, so "d:\"
            // matches "D:\".
            if (!this.LogicalDrives.Any(n =>
                n.Name.Equals(drivePath, StringComparison.OrdinalIgnoreCase)))
            {
                return DriveType.Network;
            }

            try
            {
                var drive = this.LogicalDrives.First(n =>
                n.Name.Equals(drivePath, StringComparison.OrdinalIgnoreCase));
                // A drive that is not ready, such as an empty CD drive, falls through to Unknown,
                // which the callers then drop.
                if (drive.IsReady)
                {
                    return drive.DriveType;
                }
            }
            catch
            {
            }
            return DriveType.Unknown;
        }

        /// <summary>
        /// 拡張子が対象かどうかのチェック
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>True:対象ファイルの拡張子である</returns>
        private bool IsTargetExtension(string path)
        {
            try
            {
                string ext = FileUtils.GetFileExtension(path);
                // A path counts as a target when the extension settings return a non-null entry
                // for its extension. Any exception counts as not a target.
                return this.Extensions.IsTarget(ext) != null;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// ファイル(フォルダ)の存在を確認する
        /// この処理でネットワーク上に存在しないパスとしてスローされる例外を抑制すると
        /// ファイル(フォルダ)が、ロック(ファイルが開かれている)されているかどうかチェックしていた。
        /// ロックされている状態でExsistsを行うと、制限付きのファイルアクセスの例外として扱われまた場合があるため
        /// 今後ロックの判定は、行わない。
        /// </summary>
        /// <param name="path">チェックを行うファイルのパス</param>
        /// <returns>ファイルが存在している場合にTrueを返す</returns>
        private bool IsExist(string path)
        {
            // Same timed pattern as IsExistFile, with its own timer and event for each check. An
            // exception or a timeout yields false.
            var result = false;
            var syncRoot = new ManualResetEvent(false);
            var fileExistTimer = new Timer(TIMEOUT);
            fileExistTimer.Elapsed += (sender, e) => syncRoot.Set();
            new Action<string>(s =>
            {
                fileExistTimer.Start();
                try
                {
                    result = File.Exists(s);
                }
                catch
                {
                }
                finally
                {
                    fileExistTimer.Stop();
                    syncRoot.Set();
                }
            }).BeginInvoke(path, null, null);

            // The calling search thread can block here for up to 60000 ms per file.
            syncRoot.WaitOne();
            return result;
        }

        /// <summary>
        /// キャッシュフォルダのパスかどうかを判別する
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <returns>チェック結果</returns>
        private bool IsCacheFolderPath(string path)
        {
            var cachePath = false;
            // A null or empty path is never treated as a cache path.
            if (String.IsNullOrEmpty(path))
            {
                return cachePath;
            }
            // 指定フォルダから始まっているか
            cachePath = path.StartsWith(CacheFolderPath, StringComparison.OrdinalIgnoreCase);
            // A prefix match that ignores case settles the common case without touching the disk.
            if (cachePath)
            {
                return cachePath;
            }

            // Only paths on the same root as the roaming application-data folder go on to the
            // slower walk below. Paths on any other root are reported as not in the cache.
            var root = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                return cachePath;
            }
            // キャッシュフォルダは独自ルートパスを指定しているため、パス解析処理を行わないとファイル検出処理の中に含まれてしまう

            // 例外が発生するまでは、既存処理でパス解析を行う。
            // 例外の発生ケースだと、パス解析に失敗するため、パス長を減らしながら、フォルダパスの存在をチェックし
            // フォルダ内のフォルダ一覧を昇順で取得し、現在扱っているファイルに合致するパスを作成し、処理を終了する。
            // フォルダは長かったとしても、一階層分のフォルダしか存在しない前提ならば、PathTooLongExceptionが発生しない前提で処理を行う。

            string pathRoot = "";
            int folderNameMaxLength = FolderNameMaxLength;
            while (true)
            {
                try
                {
                    // A PathTooLongException makes the loop cut path to folderNameMaxLength
                    // characters and retry, one character shorter each time: a 300-character path
                    // becomes 247, then 246, and so on until GetPathRoot succeeds. The shortened
                    // path is also the one split below. If the limit drops below the length of
                    // CacheFolderPath, the exception is rethrown to the caller.
                    pathRoot = Path.GetPathRoot(path);
                }
                catch (PathTooLongException)
                {
                    // パスが長すぎる場合に発生する例外をキャッチ
                    path = path.Substring(0, folderNameMaxLength);
                    folderNameMaxLength--;
                    if (folderNameMaxLength < CacheFolderPath.Length)
                    {
                        throw;
                    }
                    continue;
                }
                break;
            }
            // ファイルのルートまたは共有名 ex) L:\ or \\hoge\
   
            // フォルダの階層を "\" で区切った配列
            string[] folderHierarchicalStructure =
                        path.Substring(pathRoot.Length).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            if (folderHierarchicalStructure == null)
            {
                return false;
            }
            try
            {
                var checkTgtPath = pathRoot;
                // The path is rebuilt one segment at a time from its root. The walk stops when the
                // rebuilt prefix starts with CacheFolderPath (result true), when every segment is
                // used, or when CacheFolderPath no longer starts with the prefix, meaning the path
                // has left the cache folder's branch. The bound is <= Length so that the check at
                // the top also runs once after the last segment is appended.
                for (var insIdx = 0; insIdx <= folderHierarchicalStructure.Length; insIdx++)
                {
                    cachePath = checkTgtPath.StartsWith(CacheFolderPath, StringComparison.OrdinalIgnoreCase);
                    if (cachePath || (insIdx >= folderHierarchicalStructure.Length) || !CacheFolderPath.StartsWith(checkTgtPath, StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                    // ここのキャッシュフォルダ判定に nullチェックは不要とした。
                    // historyに残っている場合、2ケースのみ
                    // 1）retentionがサーバー側で内部的に残っていて、ユーザがアクセスできないケース
                    // 2）ユーザが操作で、キャッシュに保存されていたファイルを削除し、参照先が見れなくなったケース
                    // 1)ケースであれば、nullチェックが有効であるが、キャッシュが生成されているのに、retentionで上がってくるファイルはこちらのケースは考えにくい
                    // 2）とすると、参照先がNULLを返す前提で処理しても、ドライブチェック・拡張子チェックに合格することはないため
                    // 先に通常通りのチェック（ドライブチェック・拡張子チェック）を行ってもよいが、パスチェックの方が速いから、ここでnullチェックを行っても最終的なチェックの速度が改善される見込みはない。
                    DirectoryInfo checkTgtInfo = new DirectoryInfo(checkTgtPath);
                    // The segment is used as a search pattern in the current folder, and the
                    // matching entry's FullName is appended instead of the typed segment. The
                    // prefix compared against CacheFolderPath is therefore the name as the file
                    // system reports it.
                    var fileInfo = checkTgtInfo.GetFileSystemInfos(folderHierarchicalStructure[insIdx]);
                    // Zero matches or more than one end the walk with the current value of
                    // cachePath.
                    if (fileInfo.Length != 1)
                    {
                        break;
                    }
                    checkTgtPath = fileInfo[0].FullName + Path.DirectorySeparatorChar;
                }
            }
            catch
            {
            }
            // Errors during the walk, such as an unreadable folder, also leave the last computed
            // value of cachePath as the result.
            return cachePath;
        }

        /// <summary>
        /// ローカルのファイルを検査する
        /// </summary>
        /// <param name="path">対象ファイルパス</param>
        /// <returns>処理結果</returns>
        private bool CheckLocalPath(string path)
        {
            // ファイルの拡張子を判定
            if (!this.IsTargetExtension(path))
            {
                // The cheap extension lookup runs before the timed existence check, the
                // cache-folder walk and the attribute read. Failing any one step rejects the file.
                return false;
            }

            // ファイルが存在するかチェックする
            if (!this.IsExist(path))
            {
                return false;
            }

            // キャッシュフォルダにあるかチェックする
            if (this.IsCacheFolderPath(path))
            {
                // IsCacheFolderPath may rethrow PathTooLongException, which propagates from here
                // to the calling stage's catch.
                return false;
            }

            // ファイルが隠しファイルでないかチェックする
            if (this.IsHidden(path))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 制限付きのファイルアクセスにならないよう隠しファイルをチェックする。(フォルダの場合もあり
        /// </summary>
        /// <param name="path">対象ファイルパス</param>
        /// <returns>処理結果</returns>
        private bool IsHidden(string path)
        {
            try
            {
                // DirectoryInfo is tried first because the path may be a folder. The FileInfo
                // attempt runs only if reading the attributes throws, and if both attempts fail
                // the path is reported as hidden so that callers skip it.
                var dirInfo = new DirectoryInfo(path);
                return (dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
            }
            catch
            {
            }
            try
            {
                var fileInfo = new FileInfo(path);
                return (fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
            }
            catch
            {
            }
            return true;    // アクセスできないものは見ないそのまま行く
        }

        /// <summary>
        /// 途中経過の通知を行う
        /// ファイルが見つかった場合はその知らせをする
        /// </summary>
        /// <param name="path">ファイルへのパス</param>
        private void NotifyProgress(string path)
        {
            try
            {
                // Once IsCancel is set, no further files are reported, even from a stage that is
                // still looping. Exceptions thrown by handlers are swallowed so that a failing
                // subscriber does not end the search stage.
                if (!IsCancel)
                {
                    if (null != this.SearchProgressEvent)
                    {
                        this.SearchProgressEvent(this, new FileSearchProgressEventArgs(path));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 非同期処理終了時の処理
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        private void SearchEnd(IAsyncResult ar)
        {
            // IsDoing is cleared before SearchEndEvent is raised, so a handler may start a new
            // search. This class never resets IsCancel, so a caller that sets it must clear it
            // again before the next search can report anything.
            this.IsDoing = false;
            if (null != this.SearchEndEvent)
            {
                this.SearchEndEvent();
            }
        }

        /// <summary>
        /// ファイル検出時に渡されるデータ
        /// </summary>
        public class FileSearchProgressEventArgs : EventArgs
        {
            /// <summary>
            /// ファイルデータ
            /// </summary>
            public FileInfo File { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="path">ファイルへのパス</param>
            public FileSearchProgressEventArgs(string path)
            {
                // The FileInfo is built from the path alone and does not read the disk until one
                // of its properties is accessed.
                File = new FileInfo(path);
            }
        }
    }
}
