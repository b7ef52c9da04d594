/*
 * Pairs a string header with one Stream body member, so binary data travels as the body; the
 * service interface uses it to return audit and download data and to receive SaveHistory and
 * Reflect input.
 */
using System.IO;
using System.ServiceModel;

namespace Obtato.Drive.OLRenkei.Interface.Container
{
    /// <summary>
    /// ストリーム用
    /// </summary>
    [MessageContract]
    public class StreamContainer
    {
        /// <summary>
        /// 見出し：json形式の電子調書情報取得画面用データ
        /// </summary>
        [MessageHeader]
        public string Parameter { get; set; }

        /// <summary>
        /// 本体：バイナリストリームデータ
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Buffer { get; set; }

        /// <summary>
        /// コンストラクタ<br />
        /// - メモリストリームを生成し、格納する
        /// </summary>
        public StreamContainer( )
        {
            // Buffer starts as an empty in-memory stream rather than null, so an instance sent
            // without being filled still has a body.
            Buffer = new MemoryStream( );
        }
    }
}
