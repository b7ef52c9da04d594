/*
 * Holds the outcome of fetching notice or journal messages; a new instance starts as an unknown
 * error with no DTO, so callers must set both on success.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// お知らせ情報/仕訳情報の取得に関する結果情報
  /// </summary>
  public class GetMessagesResult
  {
    /// <summary>
    /// 取得結果ステータス
    /// </summary>
    public WAStatusCode Status;

    /// <summary>
    /// お知らせ情報/仕訳情報の取得結果
    /// </summary>
    public MessagesResponseDto Dto;

    public GetMessagesResult()
    {
      this.Status = WAStatusCode.WASC_ERROR_UNKNOWN;
      this.Dto = null;
    }
  }
}
