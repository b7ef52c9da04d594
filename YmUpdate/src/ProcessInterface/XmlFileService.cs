/*
 * Hands the update context over through a temporary file: Start serializes the context to a
 * freshly chosen temp path and exposes that path through FilePath. FilePath is set only after
 * serialization succeeds, so it stays null if Start was not called or failed, and Dispose leaves
 * the file on disk.
 */
using System.ServiceModel;
using System.IO;
using Obtato.YmUpdateBatch.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate.ProcessInterface
{
    /// <summary>
    /// 一時ファイルによる受信処理です。
    /// </summary>
    class XmlFileService : UpdateBatchService
    {
        UpdateBatchContext context;

        /// <summary>
        /// 一時ファイルによる受信処理を初期化します。
        /// </summary>
        public XmlFileService(UpdateBatchContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// ファイルパスを取得または設定します。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 通信を開始します。
        /// </summary>
        public override void Start()
        {
            // 空のファイルパスを設定
            string temp = string.Empty;

            do
            {
                // GetRandomFileName returns a random 8.3-style name; the loop repeats until the
                // path is taken by neither a file nor a directory.
                temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }
            // 既に存在していたら生成しなおす。
            while (File.Exists(temp) || Directory.Exists(temp));

            // コンテキストをシリアライズする
            ContextSerializer.Serialize(temp, this.context);

            // ファイルパスを設定
            this.FilePath = temp;
        }

        /// <summary>
        /// このメソッドは何も実行しません。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // ここで後始末はしない
            return;
        }
    }
}
