/*
 * Defines a WCF message contract whose only content is the Parameter string carried as a message
 * header, so its message body stays empty.
 */
using System.ServiceModel;

// 参考URL
// http://technet.microsoft.com/ja-jp/library/ms733016.aspx

namespace Obtato.Drive.OLRenkei.Interface.Container
{
    [MessageContract]
    public class MessageContainer
    {
        /// <summary>
        /// 見出し：json形式の電子調書情報取得画面用データ
        /// </summary>
        [MessageHeader]
        public string Parameter { get; set; }
    }
}
