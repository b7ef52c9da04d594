/*
 * Maps dealing IDs to cached image file names and back again. GetCacheDealingId replaces a dealing
 * ID with the cache dealing ID of the link entry that lists it, so several dealings can share one
 * set of cache files. Elements builds names of the form id_sourceType_page.ext, or
 * id_sourceType.ext when the page number is zero or less. Its path constructor splits such a name
 * on underscores to recover those parts. GetTotalPage reads the page part from the document path
 * that FileUtil returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.VoucherViewer.Files;

namespace Obtato.VoucherViewer.Common
{
    public class CacheUtil
    {
        public static Guid GetCacheDealingId(Guid dealingId, List<TemporarySettings.ImageIdLinkDataDto> linkList)
        {
            var dealingIdCache = dealingId;

            // SingleOrDefault throws if more than one link entry lists the same dealing ID; when
            // no entry matches, the input ID is returned unchanged.
            var linkData = linkList.SingleOrDefault(x => x.DealingIdExists(dealingId));
            if (linkData != null && linkData.CacheDealingId != Guid.Empty)
            {
                dealingIdCache = linkData.CacheDealingId;
            }

            return dealingIdCache;
        }

        public static int GetTotalPage(Guid dealingId)
        {
            var filePath = FileUtil.GetDocumentFilePath(dealingId);
            if (string.IsNullOrEmpty(filePath))
            {
                // A missing document path counts as zero pages.
                return 0;
            }

            var elements = new Elements(filePath);
            // The page count is the page part parsed from the file name, so a name with fewer than
            // three parts gives 0.
            return elements.PageNumber;
        }

        public class Elements
        {
            public Guid DealingId { get; set; }
            public Enumerated.VoucherImageSourceType ImageSouceType { get; set; }
            public int PageNumber { get; set; }
            public Enumerated.ExtensionType ExtType { get; set; }
            public string FileName
            {
                get
                {
                    // Example: page 3, Smart, jpg gives "{guid}_1_0003.jpg" with the enum name
                    // written as the lowercase extension; page 0 gives "{guid}_1.jpg".
                    return (0 < PageNumber) ? string.Format("{0}_{1}_{2:d4}.{3}", DealingId, (int)ImageSouceType, PageNumber, ExtType) : string.Format("{0}_{1}.{2}", DealingId, (int)ImageSouceType, ExtType);
                }
            }

            public Elements(Guid dealingId, int? imageSourceType, Enumerated.ExtensionType extType, int pageNumber = 0)
            {
                DealingId = dealingId;
                PageNumber = pageNumber;
                // A null source type defaults to Smart, which is written as 1.
                ImageSouceType = !imageSourceType.HasValue ? Enumerated.VoucherImageSourceType.Smart : (Enumerated.VoucherImageSourceType)imageSourceType.Value;
                ExtType = extType;
            }

            public Elements(string filePath)
            {
                ExtType = FileUtil.GetExtensionType(filePath);
                var elements = GetFileNameElements(filePath);
                // new Guid throws if the first part is not a GUID, and int.Parse below throws on
                // non-numeric parts; the parsed source number is not checked against the defined
                // enum values.
                DealingId = new Guid(elements[0]);
                PageNumber = 0;
                ImageSouceType = Enumerated.VoucherImageSourceType.Smart;

                if (2 <= elements.Length)
                {
                    ImageSouceType = (Enumerated.VoucherImageSourceType)int.Parse(elements[1]);
                }
                if (3 <= elements.Length)
                {
                    PageNumber = int.Parse(elements[2]);
                }
            }

            private string[] GetFileNameElements(string filePath)
            {
                var fileName = Path.GetFileNameWithoutExtension(filePath);
                return fileName.Split('_');
            }
        }

        public static string CreateCacheFileName(Guid dealingId, int? imageSourceType, Enumerated.ExtensionType extType, int pageNumber = 0)
        {
            var elements = new Elements(dealingId, imageSourceType, extType, pageNumber);
            return elements.FileName;
        }
    }
}
