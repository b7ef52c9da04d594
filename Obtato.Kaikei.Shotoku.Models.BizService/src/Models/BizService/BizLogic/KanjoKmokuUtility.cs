/*
 * Makes a deep copy of an object by serializing it with DataContractSerializer into an in-memory
 * stream and reading it back as a new, separate object graph.
 */
using System.Runtime.Serialization;
using System.IO;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 勘定科目処理用ユーティリティ
    /// </summary>
    public static class KanjoKmokuUtility
    {
        /// <summary>
        /// オブジェクトのディープコピーを生成する
        /// </summary>
        /// <remarks>
        /// 対象オブジェクトはシリアライズ可能でない場合は失敗するので注意
        /// </remarks>
        /// <typeparam name="T">
        /// 生成するコピーの型
        /// 生成するものはシリアライズ可能でなければならない
        /// </typeparam>
        /// <param name="target">コピー対象</param>
        /// <returns>ディープコピー生成物</returns>
        public static T DeepCopy<T>(T target)
        {
            T result;
            using (MemoryStream m = new MemoryStream())
            {
                // The serializer is built for the declared type T, and the same instance both
                // writes and reads, so the contract matches in both directions.
                DataContractSerializer s = new DataContractSerializer(typeof(T));
                s.WriteObject(m, target);
                // Rewinds the stream so ReadObject starts from the first written byte rather than
                // the end.
                m.Position = 0;
                result = (T)s.ReadObject(m);
            }

            return result;
        }
    }
}
