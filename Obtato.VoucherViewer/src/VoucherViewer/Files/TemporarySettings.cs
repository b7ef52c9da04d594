/*
 * Keeps the viewer's temporary state in a UTF-8 JSON file at FileUtil.TempSettingsFilePath. It
 * holds uploaded dealing IDs and link entries that tie one image ID to several dealing IDs and a
 * shared cache dealing ID. Load returns a new empty instance when the file is absent but null when
 * reading or parsing fails, so callers must handle null. Save first drops link entries listing
 * fewer than two dealing IDs, then overwrites the file. It does nothing when the voucher image
 * folder no longer exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Log;

namespace Obtato.VoucherViewer.Files
{
    [DataContract]
    public class TemporarySettings
    {
        public TemporarySettings()
        {
            // Both lists start empty so a new instance can be filled and saved without null
            // checks.
            UploadDealingList = new List<Guid>();
            ImageIdLinkList = new List<ImageIdLinkDataDto>();
        }

        [DataMember(Order = 0, Name = "UploadDealingList")]
        public List<Guid> UploadDealingList { get; set; }

        [DataMember(Order = 1, Name = "ImageIdLinkList")]
        public List<ImageIdLinkDataDto> ImageIdLinkList { get; set; }

        /// <summary>
        /// 不要なリンクファイルを削除
        /// 以下条件のデータ削除
        /// 複数業務との紐づけなし
        /// </summary>
        private void CleanUp()
        {
            // ToList takes a snapshot of the matches first, so removing from ImageIdLinkList does
            // not change a sequence that is still being enumerated; entries with a null or
            // single-item list are removed.
            var deleteItems = ImageIdLinkList.Where(x => !x.IsMultipleDealing).ToList();
            for (int i = 0; i < deleteItems.Count; ++i)
            {
                ImageIdLinkList.Remove(deleteItems[i]);
            }
        }

        /// <summary>
        /// 一時設定読込
        /// </summary>
        /// <returns>一時設定　エラーはnull</returns>
        public static TemporarySettings Load()
        {
            if (!File.Exists(Common.FileUtil.TempSettingsFilePath))
            {
                return new TemporarySettings();
            }

            try
            {
                using (var sr = new StreamReader(Common.FileUtil.TempSettingsFilePath, Encoding.UTF8))
                {
                    // The whole file is read and deserialized in one step.
                    return JsonUtility.ToClassData<TemporarySettings>(sr.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("[A001]一時設定の読み込みに失敗しました。", ex);
                // Returning null here keeps a read failure distinct from a missing file, which
                // gives an empty instance.
                return null;
            }
        }

        /// <summary>
        /// 一時設定保存
        /// </summary>
        /// <param name="tempSettings"></param>
        public static void Save(TemporarySettings tempSettings)
        {
            try
            {
                // フォルダの削除処理がされている場合は何もしない
                if (!Directory.Exists(VoucherViewerConstants.VoucherImageFolderPath))
                {
                    // When the folder is gone, nothing is logged or written.
                    return;
                }

                // CleanUp changes the instance that was passed in, so the caller's in-memory list
                // also loses its single-dealing entries.
                tempSettings.CleanUp();

                var jsonString = JsonUtility.ToJsonString(tempSettings);
                // append is false, so an existing settings file is replaced rather than added to.
                using (var streamWriter = new StreamWriter(Common.FileUtil.TempSettingsFilePath, false, Encoding.UTF8))
                {
                    streamWriter.Write(jsonString);
                }
                Logger.Instance.Info("[A002]一時設定を保存しました。");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("[A002]一時設定の保存に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 利用客先番号と業務ID紐づけ情報Dto
        /// </summary>
        public class ImageIdLinkDataDto
        {
            [DataMember(Order = 0, Name = "ImageId")]
            public string ImageId { get; set; }

            [DataMember(Order = 1, Name = "ImageSourceType")]
            public int? ImageSourceType { get; set; }

            [DataMember(Order = 2, Name = "DealingIdList")]
            public List<Guid> DealingIdList { get; set; }

            [DataMember(Order = 3, Name = "CacheDealingId")]
            public Guid CacheDealingId { get; set; }

            [IgnoreDataMember]
            public bool IsMultipleDealing { get { return (DealingIdList != null && 1 < DealingIdList.Count); } }

            public ImageIdLinkDataDto()
            {
                ImageId = string.Empty;
                ImageSourceType = null;
                // Guid.Empty means "no cache redirect", so GetCacheDealingId keeps the original
                // dealing ID.
                CacheDealingId = Guid.Empty;
            }

            public bool DealingIdExists(Guid dealingId)
            {
                if (DealingIdList == null)
                {
                    return false;
                }
                // A null list has no IDs, so the check returns false.
                return DealingIdList.Any(x => x == dealingId);
            }
        }
    }
}
