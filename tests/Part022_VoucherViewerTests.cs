using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Obtato.VoucherViewer.Biz;
using Obtato.VoucherViewer.Biz.Worker;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The voucher viewer model (part 022): opening a voucher PDF into page images through the
    /// Spire stand-in, and the rules of the image download around it. The cache folder is a temp
    /// folder (VoucherViewerConstants.VoucherImageFolderPath).
    /// </summary>
    public class Part022_VoucherViewerTests : IDisposable
    {
        private readonly string _folder;
        private readonly string _previousFolder;

        public Part022_VoucherViewerTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "Part022_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _previousFolder = VoucherViewerConstants.VoucherImageFolderPath;
            VoucherViewerConstants.VoucherImageFolderPath = _folder;
        }

        public void Dispose()
        {
            VoucherViewerConstants.VoucherImageFolderPath = _previousFolder;
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        // A4 portrait, A4 landscape and A5: each page's image has that page's size at 300 dpi.
        private static void WriteVoucherPdf(string path)
        {
            using (var document = new PdfSharp.Pdf.PdfDocument())
            {
                document.AddPage();
                document.AddPage().Orientation = PdfSharp.PageOrientation.Landscape;
                document.AddPage().Size = PdfSharp.PageSize.A5;
                document.Save(path);
            }
        }

        private static void AssertPages(IList<string> images)
        {
            var expected = new[] { new Size(2480, 3509), new Size(3509, 2480), new Size(1750, 2480) };
            Assert.Equal(expected.Length, images.Count);
            for (int i = 0; i < images.Count; i++)
            {
                using (var image = Image.FromFile(images[i]))
                {
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    Assert.Equal(expected[i], image.Size);
                }
            }
        }

        [Fact]
        public void PreDownloadedVoucherPdfIsOpenedIntoTheCacheByThePdfWorker()
        {
            // The pre-download worker saves the document as "<id>_<source>.pdf" and queues the id
            // on the PDF worker, which counts the pages into the name and writes one image a page.
            var dealingId = Guid.NewGuid();
            WriteVoucherPdf(FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(dealingId, 1, Enumerated.ExtensionType.pdf)));
            Assert.False(FileUtil.IsCompleteCacheExists(dealingId));

            using (var worker = new ExtractVoucherPdfWorkerBiz())
            {
                worker.DealingIdQueue.Enqueue(dealingId);
                worker.Execute();
                var watch = Stopwatch.StartNew();
                while (!(FileUtil.IsCompleteCacheExists(dealingId) && !worker.IsProcessingDealingId(dealingId)) && watch.Elapsed.TotalSeconds < 60)
                {
                    Thread.Sleep(20);
                }
                worker.IsBreakLoopProcess = true;
            }

            Assert.Equal(dealingId + "_1_0003.pdf", Path.GetFileName(FileUtil.GetDocumentFilePath(dealingId)));
            var cache = FileUtil.GetCacheFile(dealingId);
            Assert.Equal(new[] { "_1_0001.jpg", "_1_0002.jpg", "_1_0003.jpg" }.Select(x => dealingId + x), cache.Select(Path.GetFileName));
            AssertPages(cache);
            Assert.Equal(cache, FileUtil.CreateCacheDummyPathList(dealingId));
        }

        [Theory]
        [InlineData("E99999-113", "M018")]
        [InlineData("E99999-141", "M009")]
        [InlineData("E99999-144", "M009")]
        [InlineData("E12345-999", "M017")]
        [InlineData("E99999-142", null)]
        [InlineData("", null)]
        public void AVoucherWithoutImageIdReportsItsErrorCodeWithoutDownloading(string errorCode, string message)
        {
            // The access key answer named no image for the voucher, only an error code.
            var info = new DealingInfo { DealingId = Guid.NewGuid(), ResultErrorCode = errorCode, AccessKey = "key" };
            MainWindowViewModel.SharedVM.DealingInfoList.Add(info);
            var biz = new GetImageFileBiz { DealingId = info.DealingId, OperationLogging = new OpeLogging() };

            biz.Execute();

            Assert.Equal(message != null, biz.Result.HasError);
            var expected = message == null ? string.Empty
                : message == "M017" ? string.Format(VoucherViewerConstants.M017, errorCode)
                : (string)typeof(VoucherViewerConstants).GetField(message).GetValue(null);
            Assert.Equal(expected, biz.Result.ErrorDetail);
            Assert.Empty(biz.Result.ImagePathList);
        }
    }
}
