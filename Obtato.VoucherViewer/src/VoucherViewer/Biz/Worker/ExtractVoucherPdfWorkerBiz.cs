/*
 * Renders each page of a cached PDF voucher to a 300 dpi JPEG cache file using Spire.Pdf,
 * numbering cache files from 1. When the document name has no page count, the file is first
 * renamed to include the PDF's page count, which GetCacheImage polls for. A forced suspension for
 * another dealing requeues the current one and stops between pages.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Log;
using static Obtato.VoucherViewer.Common.CacheUtil;

namespace Obtato.VoucherViewer.Biz.Worker
{
    /// <summary>
    /// 証憑PDF展開Worker
    /// </summary>
    public class ExtractVoucherPdfWorkerBiz : BaseExtractVoucherWorkerBiz
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtractVoucherPdfWorkerBiz()
            : base(ExtensionType.pdf)
        {
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// PDF展開
        /// </summary>
        protected override void ExtractExecute(string filePath)
        {
            var elements = new Elements(filePath);
            var imageSourceType = (int)elements.ImageSouceType;
            // Returns without loading the PDF when every page is already cached.
            if (0 < elements.PageNumber && FileUtil.GetCacheFile(elements.DealingId).Count == elements.PageNumber)
            {
                return;
            }

            using (var document = new PdfDocument())
            {
                document.LoadFromFile(filePath);

                // 証憑ファイル名にページ数が記されていない場合
                if (elements.PageNumber == 0)
                {
                    // Publishes the page count in the file name, which GetCacheImage waits for
                    // while its count is 0.
                    FileUtil.RenameAddPageNumber(filePath, document.Pages.Count);
                    elements.PageNumber = document.Pages.Count;
                }

                string cacheImageFilePath = string.Empty;

                for (int i = 0; i < document.Pages.Count; i++)
                {
                    // Only a suspension in favour of a different dealing interrupts. Pages already
                    // written stay, and the requeued dealing later renders again from the first
                    // page.
                    if (IsForcedSuspension == true && TargetDealingId != TopPriorityDealingId)
                    {
                        DealingIdQueue.Enqueue(TargetDealingId);
                        Logger.Instance.Debug(new MaintenanceCode(530, 3), $"{ExtractExtensionType}展開を中断します。[取引ID：{TargetDealingId}]");
                        return;
                    }

                    // Cache page numbers are 1-based: page index i = 0 is written as page 1.
                    cacheImageFilePath = Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, CacheUtil.CreateCacheFileName(TargetDealingId, imageSourceType, ExtensionType.jpg, i + 1));

                    using (var bitmap = document.SaveAsImage(i, PdfImageType.Bitmap, 300, 300)) //出力解像度定義300dpi
                    {
                        bitmap.Save(cacheImageFilePath, ImageFormat.Jpeg);
                    }
                }
            }
        }
        #endregion
    }
}
