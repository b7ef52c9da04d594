namespace Obtato.UserRegistration.Suggestion.Communicate
{
    /// <summary>
    /// 公開鍵取得結果情報
    /// </summary>
    public class GetPublicKeyResultInfo
    {
        public Status Status { get; set; }

        /// <summary>
        /// エラータイプ（エラーがない場合は UnKnown）
        /// </summary>
        public ErrorType ErrorType { get; set; }

        /// <summary>モジュラス</summary>
        public string Modules { get; set; }

        /// <summary>指数</summary>
        public string Exponent { get; set; }

        public GetPublicKeyResultInfo()
        {
        }

        /// <summary>
        /// 応答から作る。応答が無い場合はエラー。
        /// </summary>
        public GetPublicKeyResultInfo(GetPublicKeyResponseDto dto)
        {
            if (dto == null)
            {
                Status = Status.Error;
                ErrorType = ErrorType.UnKnown;
                return;
            }
            Status = Status.Success;
            ErrorType = ErrorType.UnKnown;
            Modules = dto.Modules;
            Exponent = dto.Exponent;
        }
    }
}
