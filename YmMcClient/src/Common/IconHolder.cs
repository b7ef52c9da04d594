/*
 * Keeps one process-wide cache of WPF icons with a small and a large slot per key. The key is the
 * upper-cased extension, or a folder entry's own name. GetSync either reads that cache or loads an
 * icon through FileUtils and stores it via Set. GetAsync answers from the cache when it can;
 * otherwise it loads on a thread pool thread and hands the result to every callback that asked for
 * the same key in the meantime. IconList is guarded by a ReaderWriterLock and the pending-callback
 * table by its collection SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using System.Linq;
using System.Threading;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.MessageCenter.Client.Common
{
    /// <summary>
    /// フォルダと拡張子のIConを保持
    /// </summary>
    public class IconHolder : IDisposable
    {
        #region static instance
        static IconHolder _instance;

        static IconHolder()
        {
            _instance = new IconHolder();
        }

        #endregion

        private ReaderWriterLock _lock = new ReaderWriterLock();

        private IconHolder()
        {
            // Each value is a two-element array: index 0 holds the small icon and index 1 the
            // large one. Either slot may be null until that size has been stored.
            IconList = new SortedList<string, ImageSource[]>();
            // A key's presence marks a load in progress, and its list holds the callbacks waiting
            // for that load.
            CallbackList = new SortedList<string, IList<Action<ImageSource>>>();
        }

        ~IconHolder()
        {
            this.Dispose(false);
        }

        private SortedList<string, ImageSource[]> IconList { get; set; }

        /// <summary>
        /// 取得中のファイル
        /// </summary>
        private SortedList<string, IList<Action<ImageSource>>> CallbackList { get; set; }

        #region Disposed

        /// <summary>
        /// Disposeが呼ばれていたらtrue
        /// </summary>
        private bool Disposed
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        public static IconHolder Instance
        {
            get
            {
                return _instance ?? (_instance = new IconHolder());
            }
        }
        /// <summary>
        /// 同期処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="isSmall"></param>
        /// <returns></returns>
        public ImageSource GetSync(string fileName, FileAttributeType fileAttribute, bool isSmall, bool isNeedFind)
        {
            string extension = "";


            // File and History entries are keyed by their extension, or by UNKNOWN when there is
            // none. Any other attribute uses the name itself, with Folder for an empty name.
            if (fileAttribute == FileAttributeType.File || fileAttribute == FileAttributeType.History)
            {
                if (!FileUtils.GetFileExtension(fileName, out extension))
                {
                    extension = "UNKNOWN";
                }
            }
            else
            {
                fileName = string.IsNullOrEmpty(fileName) ? "Folder" : fileName;
                extension = fileName;
            }

            ImageSource icon = null;

            // When isNeedFind is false, only the stored icons are read, and null is returned if none is stored.
            if (isNeedFind)
            {
                //拡張子から高速取得

                if (fileAttribute == FileAttributeType.File || fileAttribute == FileAttributeType.History)
                {
                    // Only file-type entries load an icon here. For other types icon stays null,
                    // and Set then returns the stored UNKNOWN icon.
                    icon = FileUtils.GetImageFromExtension(fileName, isSmall);
                }

                icon = Set(extension, icon, isSmall);
            }
            else
            {
                // Cache-only read. Lookups use the upper-cased key, matching how Set stores it, so
                // .txt and .TXT share one entry.
                _lock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    ImageSource[] cached;
                    if (IconList.TryGetValue(extension.ToUpper(), out cached))
                    {
                        // The slot for the requested size may still be null, and null is returned
                        // then.
                        icon = isSmall ? cached[0] : cached[1];
                    }
                }
                finally
                {
                    _lock.ReleaseReaderLock();
                }
            }
            return icon;
        }

        /// <summary>
        /// 非同期処理
        /// </summary>
        public void GetAsync(string fileName, FileAttributeType fileAttribute, Action<ImageSource> callback, bool isSmall, bool isNeedFind = true)
        {
            // Without a callback there is nothing to deliver, so nothing is looked up.
            if (callback == null) return;
            string extension = "";

            //fileNameの編集
            if (fileAttribute == FileAttributeType.File || fileAttribute == FileAttributeType.History)
            {
                if (!FileUtils.GetFileExtension(fileName, out extension))
                {
                    extension = "UNKNOWN";
                }
            }
            else
            {
                fileName = string.IsNullOrEmpty(fileName) ? "Folder" : fileName;
                extension = fileName;
            }

            // Checks the cache only. A hit is delivered through BeginInvoke, so the callback runs
            // on a thread pool thread rather than the caller's thread.
            ImageSource imageIcon = GetSync(fileName, fileAttribute, isSmall, false);
            if (imageIcon != null)
            {
                callback.BeginInvoke(imageIcon, null, null);
                return;
            }

            // On a miss with isNeedFind false, the callback is never called.
            if (isNeedFind)
            {
                //なければ取得する
                lock (((System.Collections.ICollection)CallbackList).SyncRoot)
                {
                    // A key that is already present means another load is running; this callback
                    // joins its list and is called when that load finishes.
                    if (CallbackList.ContainsKey(extension.ToUpper()))
                    {
                        //既に取得中なら終わるまで待つ
                        CallbackList[extension.ToUpper()].Add(callback);
                        return;
                    }

                    //取得中フラグをたてる
                    CallbackList.Add(extension.ToUpper(), new List<Action<ImageSource>> { callback });

                    // The loader starts inside the lock after the key has been registered, so a
                    // request arriving meanwhile finds the key and waits instead of starting a
                    // second load.
                    new Action<string, FileAttributeType, bool>((s, t, b) =>
                    {
                        ImageSource icon = null;

                        //取得
                        string ext = "";
                        if (t == FileAttributeType.File || t == FileAttributeType.History)
                        {
                            //ファイルの場合
                            if (FileUtils.GetFileExtension(s, out ext))
                            {
                                // ext is recomputed from the raw name. For non-file entries it
                                // stays empty, which makes Set return the UNKNOWN icon.
                                ext = System.IO.Path.GetExtension(s);
                                icon = FileUtils.GetImageFromExtension(s, b);
                            }
                        }

                        icon = Set(ext, icon, b);

                        // Under the same lock every waiting callback is started with the icon and
                        // the key is removed, so the next miss starts a fresh load.
                        lock (((System.Collections.ICollection)CallbackList).SyncRoot)
                        {
                            if (CallbackList.ContainsKey(extension.ToUpper()))
                            {
                                foreach (var callback1 in CallbackList[extension.ToUpper()])
                                {
                                    callback1.BeginInvoke(icon, null, null);
                                }

                                CallbackList.Remove(extension.ToUpper());
                            }
                        }
                    }).BeginInvoke(fileName, fileAttribute, isSmall, null, null);
                }


            }
        }

        /// <summary>
        /// Writes icon into the small or large slot for name and returns the image callers should
        /// show.
        /// </summary>
        private ImageSource Set(string name, ImageSource icon, bool isSmall)
        {
            try
            {
                //書込みロック
                _lock.AcquireWriterLock(Timeout.Infinite);

                //取得できなかったときはアイコンリストから"UNKNOWN"のアイコンを渡す（存在しないファイルは排除してあるため）
                if (string.IsNullOrEmpty(name) || icon == null)
                {
                    // A missing name or icon is answered with the stored UNKNOWN icon of the
                    // requested size.
                    if (isSmall)
                    {
                        return IconList["UNKNOWN"][0];
                    }
                    return IconList["UNKNOWN"][1];
                }

                //固まっていないなら固める
                if (icon != null && icon.CanFreeze && !icon.IsFrozen)
                {
                    // Freezing makes the image read-only and usable from threads other than the
                    // one that created it, which the thread pool loads and callbacks rely on.
                    icon.Freeze();
                }

                ImageSource[] image = new ImageSource[2];
                // An existing pair is taken out and re-added so the other size's slot is kept. For
                // example, storing a small .txt icon and later a large one leaves [small, large]
                // under .TXT.
                if (IconList.ContainsKey(name.ToUpper()))
                {
                    image = IconList[name.ToUpper()];
                    IconList.Remove(name.ToUpper());
                }

                if (isSmall) { image[0] = icon; } else { image[1] = icon; }

                IconList.Add(name.ToUpper(), image);

            }
            catch
            {
                //もしもの時は全Nullの"UNKNOWN"のアイコンを渡す
                try
                {
                    // With no UNKNOWN entry this lookup throws again, is swallowed, and the method
                    // falls through to return the icon that was passed in.
                    if (isSmall)
                    { return IconList["UNKNOWN"][0]; }
                    return IconList["UNKNOWN"][1];
                }
                catch { }
            }
            finally
            {
                // The writer lock is released on every path, including the early returns inside
                // the try block.
                _lock.ReleaseWriterLock();
            }

            // Returns the frozen icon that was just stored.
            return icon;
        }

        #region Dispose

        /// <summary>
        /// Disposeが呼ばれるときに呼ばれる。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeパターン。すべてが保持していた管理対象オブジェクトを破棄します。リソースを解放。
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Only the first call does any work. From the finalizer, disposing is false and only
            // the flag is set.
            if (!this.Disposed)
            {
                //マネージリソースの解放
                if (true == disposing)
                {
                    try
                    {
                        //書込みロック
                        _lock.AcquireWriterLock(Timeout.Infinite);

                        this.IconList.Values.ToList().ForEach(n =>
                            {
                                n = null;
                            });

                        // Clearing CallbackList drops the waiting callbacks. A load that finishes
                        // afterwards finds no key and calls nobody.
                        this.IconList.Clear();

                        lock (((System.Collections.ICollection)this.CallbackList).SyncRoot)
                        {
                            this.CallbackList.Clear();
                        }
                    }
                    finally
                    {
                        _lock.ReleaseWriterLock();
                    }
                }

                this.Disposed = true;
            }
        }
        #endregion

    }
}
