using System.ServiceModel;

namespace Obtato.Drive.OLRenkei.Interface.Container
{
    /// <summary>
    /// コメント情報リクエスト用
    /// </summary>
    [MessageContract]
    public class CommentMessageContainer
    {
        /// <summary>
        /// 見出し：json形式の電子調書情報取得画面用データ
        /// </summary>
        [MessageHeader]
        public string Parameter { get; set; }
    }
}
