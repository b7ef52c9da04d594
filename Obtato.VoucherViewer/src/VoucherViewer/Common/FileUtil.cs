using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Obtato.VoucherViewer.Common.CacheUtil;
using static Obtato.VoucherViewer.Common.Enumerated;

namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// 証憑キャッシュフォルダのファイル操作。
    /// キャッシュのファイル名は CacheUtil.Elements の形 "取引ID_画像ソース区分[_ページ].拡張子" で、
    /// 受信した書類 (pdf, zip) はページにページ数を、展開した画像 (jpg, png) はページ番号を持ちます。
    /// 記帳代行の画像は画像ソース区分 3 で、全ページ保存後に完了マーカー (kds、ページにページ数) を置きます。
    /// パスは毎回 VoucherViewerConstants.VoucherImageFolderPath から作ります。
    /// </summary>
    public static class FileUtil
    {
        #region パス

        /// <summary>一時フォルダ (回転画像など)</summary>
        public static string TempFolderPath
        {
            get { return Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, VoucherViewerConstants.TEMPORARY_FOLDER); }
        }

        /// <summary>作業フォルダ (受信した書類の展開)</summary>
        public static string WorkFolderPath
        {
            get { return Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, VoucherViewerConstants.WORK_FOLDER); }
        }

        /// <summary>ZIP解凍フォルダ</summary>
        public static string ExtractZipFolderPath
        {
            get { return Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, VoucherViewerConstants.EXTRACT_ZIP_FOLDER); }
        }

        /// <summary>一時設定ファイル</summary>
        public static string TempSettingsFilePath
        {
            get { return Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, VoucherViewerConstants.TEMPORARY_SETTINGS_FILE); }
        }

        public static string CreateCacheImageFilePath(string fileName)
        {
            return Path.Combine(VoucherViewerConstants.VoucherImageFolderPath, fileName);
        }

        public static string CreateTempImageFilePath(string fileName)
        {
            return Path.Combine(TempFolderPath, fileName);
        }

        public static string CreateWorkFilePath(string fileName)
        {
            return Path.Combine(WorkFolderPath, fileName);
        }

        #endregion

        #region ファイル操作

        /// <summary>
        /// 拡張子の種類。拡張子のないパスや知らない拡張子は None。
        /// </summary>
        public static ExtensionType GetExtensionType(string filePath)
        {
            var extension = Path.GetExtension(filePath ?? string.Empty).TrimStart('.').ToLowerInvariant();
            ExtensionType type;
            if (extension.Length == 0 || !Enum.TryParse(extension, false, out type) || !Enum.IsDefined(typeof(ExtensionType), type))
            {
                return ExtensionType.None;
            }
            return type;
        }

        /// <summary>
        /// フォルダ直下の画像ファイル (jpg, png) をファイル名順で返します。
        /// </summary>
        public static List<string> GetImageFiles(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                return new List<string>();
            }
            return Directory.GetFiles(folderPath)
                .Where(x => IsImage(GetExtensionType(x)))
                .OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal)
                .ToList();
        }

        /// <summary>
        /// キャッシュフォルダに空のファイルを作ります (表示できない形式の印)。
        /// </summary>
        public static void CreateEmptyCacheFile(string fileName)
        {
            Directory.CreateDirectory(VoucherViewerConstants.VoucherImageFolderPath);
            File.WriteAllBytes(CreateCacheImageFilePath(fileName), new byte[0]);
        }

        /// <summary>
        /// ファイルを移動します。移動先にあるファイルは置き換えます。
        /// </summary>
        public static void MoveRenameFile(string sourcePath, string destinationPath)
        {
            DeleteFile(destinationPath);
            File.Move(sourcePath, destinationPath);
        }

        /// <summary>
        /// 同じフォルダでファイル名を変えます。
        /// </summary>
        /// <returns>変更後のパス</returns>
        public static string Rename(string filePath, string newFileName)
        {
            var newPath = Path.Combine(Path.GetDirectoryName(filePath), newFileName);
            if (!string.Equals(newPath, filePath, StringComparison.Ordinal))
            {
                MoveRenameFile(filePath, newPath);
            }
            return newPath;
        }

        /// <summary>
        /// 書類のファイル名にページ数を付けます。
        /// </summary>
        /// <returns>変更後のパス</returns>
        public static string RenameAddPageNumber(string filePath, int pageNumber)
        {
            var elements = new Elements(filePath);
            elements.PageNumber = pageNumber;
            return Rename(filePath, elements.FileName);
        }

        public static void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        public static void DeleteDirectory(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                Directory.Delete(folderPath, true);
            }
        }

        #endregion

        #region キャッシュ

        /// <summary>
        /// 取引のキャッシュファイル (書類、画像、印) が一つでもあるか
        /// </summary>
        public static bool CacheFileExists(Guid dealingId)
        {
            return GetDealingFiles(dealingId).Any();
        }

        /// <summary>
        /// 取引のキャッシュ画像 (jpg, png と表示できない形式の印 nff) をファイル名 (ページ) 順で返します。
        /// </summary>
        public static List<string> GetCacheFile(Guid dealingId)
        {
            return GetDealingFiles(dealingId)
                .Where(x => IsCacheImage(GetExtensionType(x)))
                .ToList();
        }

        /// <summary>
        /// 取引の受信した書類 (pdf または zip)。なければ空文字。
        /// </summary>
        public static string GetDocumentFilePath(Guid dealingId)
        {
            return GetDealingFiles(dealingId)
                .FirstOrDefault(x => IsDocument(GetExtensionType(x))) ?? string.Empty;
        }

        /// <summary>
        /// 取引の受信した書類のうち指定の形式のもの。なければ空文字。
        /// </summary>
        public static string GetDocumentFilePath(Guid dealingId, ExtensionType extensionType)
        {
            return GetDealingFiles(dealingId)
                .FirstOrDefault(x => GetExtensionType(x) == extensionType) ?? string.Empty;
        }

        /// <summary>
        /// 展開中の書類について、書類のページ数分の画像パス (まだないものを含む) を返します。
        /// PDFワーカーが書く名前 (jpg、ページ番号 1 から) と同じです。
        /// </summary>
        public static List<string> CreateCacheDummyPathList(Guid dealingId)
        {
            var documentFilePath = GetDocumentFilePath(dealingId);
            if (string.IsNullOrEmpty(documentFilePath))
            {
                return new List<string>();
            }
            var elements = new Elements(documentFilePath);
            return Enumerable.Range(1, elements.PageNumber)
                .Select(page => CreateCacheImageFilePath(CreateCacheFileName(dealingId, (int)elements.ImageSouceType, ExtensionType.jpg, page)))
                .ToList();
        }

        /// <summary>
        /// 取引の表示に要るキャッシュがそろっているか。
        /// 記帳代行は完了マーカーのページ数の画像、書類はそのページ数の画像、書類がなければ画像か印が一つあること。
        /// </summary>
        public static bool IsCompleteCacheExists(Guid dealingId)
        {
            var kicho = GetCompleteKichoCache(dealingId, out _, out _, false);
            if (kicho.HasValue)
            {
                return kicho.Value;
            }

            var cacheFiles = GetCacheFile(dealingId);
            var documentFilePath = GetDocumentFilePath(dealingId);
            if (string.IsNullOrEmpty(documentFilePath))
            {
                return 0 < cacheFiles.Count;
            }

            var pageNumber = new Elements(documentFilePath).PageNumber;
            return 0 < pageNumber && cacheFiles.Count == pageNumber;
        }

        #endregion

        #region 記帳代行キャッシュ

        /// <summary>
        /// 記帳代行の全ページを保存した印を置きます。
        /// </summary>
        /// <returns>印のパス</returns>
        public static string CreateKichoCompleteMarker(Guid voucherGuid, int pageNumber)
        {
            var fileName = CreateCacheFileName(voucherGuid, (int)VoucherImageSourceType.KichoDaiko, ExtensionType.kds, pageNumber);
            CreateEmptyCacheFile(fileName);
            return CreateCacheImageFilePath(fileName);
        }

        /// <summary>
        /// 記帳代行のキャッシュ (画像と完了マーカー) を消します。
        /// </summary>
        public static void DeleteKichoCacheFiles(Guid voucherGuid)
        {
            foreach (var filePath in GetKichoFiles(voucherGuid))
            {
                DeleteFile(filePath);
            }
        }

        /// <summary>
        /// 記帳代行のキャッシュがそろっているか。
        /// </summary>
        /// <param name="voucherGuid">証憑のID</param>
        /// <param name="filePathList">そろっているときの画像 (ページ順)</param>
        /// <param name="pageNumber">完了マーカーのページ数 (なければ 0)</param>
        /// <param name="deleteIncomplete">そろっていないキャッシュを消すか</param>
        /// <returns>記帳代行のキャッシュがなければ null、そろっていれば true、途中なら false</returns>
        public static bool? GetCompleteKichoCache(Guid voucherGuid, out List<string> filePathList, out int pageNumber, bool deleteIncomplete)
        {
            var kichoFiles = GetKichoFiles(voucherGuid);
            var marker = kichoFiles.FirstOrDefault(x => GetExtensionType(x) == ExtensionType.kds);
            var images = kichoFiles.Where(x => IsImage(GetExtensionType(x))).ToList();

            filePathList = new List<string>();
            pageNumber = marker == null ? 0 : new Elements(marker).PageNumber;

            if (marker == null && images.Count == 0)
            {
                return null;
            }

            if (marker != null && images.Count == pageNumber)
            {
                filePathList = images;
                return true;
            }

            if (deleteIncomplete)
            {
                DeleteKichoCacheFiles(voucherGuid);
            }
            return false;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// キャッシュフォルダ直下の、ファイル名がその取引IDで始まるファイル (ファイル名順)
        /// </summary>
        private static IEnumerable<string> GetDealingFiles(Guid dealingId)
        {
            var folderPath = VoucherViewerConstants.VoucherImageFolderPath;
            if (!Directory.Exists(folderPath))
            {
                return Enumerable.Empty<string>();
            }
            return Directory.GetFiles(folderPath, dealingId.ToString() + "_*")
                .Where(x => IsDealingFile(x, dealingId))
                .OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal)
                .ToList();
        }

        private static List<string> GetKichoFiles(Guid voucherGuid)
        {
            return GetDealingFiles(voucherGuid)
                .Where(x => new Elements(x).ImageSouceType == VoucherImageSourceType.KichoDaiko)
                .ToList();
        }

        private static bool IsDealingFile(string filePath, Guid dealingId)
        {
            var name = Path.GetFileNameWithoutExtension(filePath);
            var parts = name.Split('_');
            return parts.Length <= 3
                && string.Equals(parts[0], dealingId.ToString(), StringComparison.OrdinalIgnoreCase)
                && parts.Skip(1).All(x => x.Length > 0 && x.All(char.IsDigit));
        }

        private static bool IsImage(ExtensionType type)
        {
            return type == ExtensionType.jpg || type == ExtensionType.png;
        }

        private static bool IsCacheImage(ExtensionType type)
        {
            return IsImage(type) || type == ExtensionType.nff;
        }

        private static bool IsDocument(ExtensionType type)
        {
            return type == ExtensionType.pdf || type == ExtensionType.zip;
        }

        #endregion
    }
}
