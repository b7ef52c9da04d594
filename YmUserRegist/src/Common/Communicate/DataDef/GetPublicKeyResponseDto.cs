/*
 * Carries the public key returned by the key-retrieval API and wraps it in a result object.
 * GetPublicKeyResponseDto maps the modules and exponent JSON members as decimal strings, and
 * GetPublicKeyResultInfo copies them across with a Success status.
 */
using System.Runtime.Serialization;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// 公開鍵取得処理の応答DTO
    /// </summary>
    [DataContract]
    public class GetPublicKeyResponseDto
    {
        #region パブリックメンバー

        /// <summary>
        /// モジュラス（10進数）
        /// </summary>
        [DataMember(Name = "modules", Order = 3, EmitDefaultValue = false)]
        public string Modules { get; set; }

        /// <summary>
        /// 指数（10進数表記）
        /// </summary>
        [DataMember(Name = "exponent", Order = 4, EmitDefaultValue = false)]
        public string Exponent { get; set; }

        #endregion
    }

    /// <summary>
    /// 公開鍵取得結果情報のクラス
    /// </summary>
    public class GetPublicKeyResultInfo
    {
       
        /// <summary>
        /// ステータス
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// ステータス種別
        /// </summary>
        public StatusType StatusType { get; set; }

        /// <summary>
        /// モジュラス（10進数）
        /// </summary>
        public string Modules { get; set; }

        /// <summary>
        /// 指数（10進数表記）
        /// </summary>
        public string Exponent { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetPublicKeyResultInfo() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dto">公開鍵取得のレスポンスDto</param>
        public GetPublicKeyResultInfo(GetPublicKeyResponseDto dto)
        {
            // Status is Success whenever dto is non-null, even when a member was absent from the
            // response and its property is null; only a null dto, which throws on the property
            // read, reaches the catch.
            try
            {
                this.Status = Status.Success;
                this.StatusType = StatusType.UnKnown;

                this.Modules = dto.Modules;
                this.Exponent = dto.Exponent;
            }
            catch
            {
                this.Status = Status.Error;
                this.StatusType = StatusType.UnKnown;

                // On the null-dto path both key parts are cleared together with the Error status.
                this.Modules = null;
                this.Exponent = null;

            }
        }
    }
}
