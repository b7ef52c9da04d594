using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 画像重複確認APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartImagesDuplicationResponseDto
    {
        [DataMember(Name = "has_error", Order = 0)]
        public bool HasError { get; set; }

        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        [DataMember(Name = "error_detail", Order = 2)]
        public string ErrorDetail { get; set; }

        [DataMember(Name = "result", Order = 3)]
        public SmartImagesDuplicationResult Result { get; set; }
    }

    [DataContract(Namespace = "")]
    public class SmartImagesDuplicationResult
    {
        [DataMember(Name = "duplicate_image_array", Order = 0)]
        public List<SmartImagesDuplicationImageItem> DuplicateImageArray { get; set; }
    }

    /// <summary>
    /// 重複確認する画像1件です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartImagesDuplicationImageItem
    {
        [DataMember(Name = "index", Order = 0)]
        public int Index { get; set; }

        [DataMember(Name = "original_file_name", Order = 1)]
        public string OriginalFileName { get; set; }

        [DataMember(Name = "original_file_hash", Order = 2)]
        public string OriginalFileHash { get; set; }
    }
}
