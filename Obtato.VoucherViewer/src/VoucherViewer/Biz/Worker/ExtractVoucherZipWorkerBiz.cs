/*
 * Extracts a ZIP voucher into a working folder and moves each entry into the cache folder as one
 * page. Pages are numbered from 1 in the order ZipUtil.ExtractAll returns the entries, and each
 * entry keeps its own extension. A name without a page count is renamed to add the entry count. A
 * forced suspension for another dealing requeues the current one and stops, and the working folder
 * is deleted on every exit.
 */
using System;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Log;
using static Obtato.VoucherViewer.Common.CacheUtil;

namespace Obtato.VoucherViewer.Biz.Worker
{
    /// <summary>
    /// 証憑ZIP展開Worker
    /// </summary>
    public class ExtractVoucherZipWorkerBiz : BaseExtractVoucherWorkerBiz
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtractVoucherZipWorkerBiz()
            : base(ExtensionType.zip)
        {
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// ZIP展開
        /// </summary>
        protected override void ExtractExecute(string filePath)
        {
            try
            {
                var elements = new Elements(filePath);

                var imageSourceType = (int)elements.ImageSouceType;

                // ZIPファイルをすべて展開する
                var entries = ZipUtil.ExtractAll(filePath, FileUtil.ExtractZipFolderPath);

                // 証憑ファイル名にページ数が記されていない場合
                if (elements.PageNumber == 0)
                {
                    // ファイル名にページ数を付加する
                    filePath = FileUtil.RenameAddPageNumber(filePath, entries.Count);
                    // Unlike the PDF worker, all entries are extracted before the cache check, so
                    // the entry count can supply a missing page count.
                    elements.PageNumber = entries.Count;
                }

                // キャッシュファイル数がページ数と同一の場合
                if (FileUtil.GetCacheFile(elements.DealingId).Count == elements.PageNumber)
                {
                    // Already fully cached: return, and finally still removes the extracted files.
                    return;
                }

                int cashPageIndex = 1;
                foreach (var entry in entries)
                {
                    // When interrupted, entries already moved stay in the cache, and the rest are
                    // deleted along with the working folder.
                    if (IsForcedSuspension == true && TargetDealingId != TopPriorityDealingId)
                    {
                        DealingIdQueue.Enqueue(TargetDealingId);
                        Logger.Instance.Debug(new MaintenanceCode(540, 3), $"{ExtractExtensionType}展開を中断します。[取引ID：{TargetDealingId}]");
                        return;
                    }

                    var extensionType = FileUtil.GetExtensionType(entry);

                    // キャッシュファイルパスの作成
                    var cacheImageFilePath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(TargetDealingId, imageSourceType, extensionType, cashPageIndex));

                    // 展開したファイルをキャッシュファイルとして移動する
                    FileUtil.MoveRenameFile(entry, cacheImageFilePath);
                    // Gives 1-based page numbers: the first entry becomes page 1, the second page
                    // 2.
                    cashPageIndex++;
                }
            }
            finally
            {
                // Runs on every exit, including suspension and exceptions. Exceptions then pass on
                // to the worker loop.
                FileUtil.DeleteDirectory(FileUtil.ExtractZipFolderPath);
            }
        }
        #endregion
    }
}
