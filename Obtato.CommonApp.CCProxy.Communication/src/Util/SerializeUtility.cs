/*
 * Wraps XmlSerializer for whole objects of type T and reports failure as false or default(T)
 * instead of throwing. Initialize only checks that an object serializes, Serialize writes one to a
 * file, and Deserialize reads one back. The sharing modes of the two file methods let a reader
 * open the file while a writer holds it.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// シリアライズ／デシリアライズ処理ユーティリティクラス
    /// </summary>
    internal class SerializeUtility
    {
        public const string LOG_ERROR_SERIALIZER = "ファイルのシリアライズ／デシリアライズ処理中にエラーが発生しました。";

        /// <summary>
        /// 指定したオブジェクトを初期化する
        /// </summary>
        /// <typeparam name="T">オブジェクトの型</typeparam>
        /// <param name="obj">初期化を行うオブジェクトの参照</param>
        /// <returns>初期化を行った場合はtrue／失敗した場合はfalse</returns>
        public static bool Initialize<T>(T obj)
        {
            bool result = true;

            try
            {
                // Serializes into a throwaway MemoryStream; obj is not changed, and true means
                // only that T and obj serialize without error.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (Stream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, obj);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 指定されたPATHのファイルに指定されたオブジェクトをシリアライズする
        /// </summary>
        /// <typeparam name="T">オブジェクトの型</typeparam>
        /// <param name="obj">シリアライズ対象となるオブジェクトの参照</param>
        /// <param name="path">シリアライズ先PATH</param>
        /// <returns>シリアライズのファイル書き込みに成功した場合はtrue／失敗した場合はfalse</returns>
        public static bool Serialize<T>(T obj, string path)
        {
            bool result = true;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // FileMode.Create truncates an existing file first, so a failure partway leaves
                // only what was written before the exception, and false is returned.
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    serializer.Serialize(stream, obj);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 指定されたPATHのファイルから特定のオブジェクトをデシリアライズする
        /// </summary>
        /// <typeparam name="T">オブジェクトの型</typeparam>
        /// <param name="path">デシリアライズ対象ファイルのPATH</param>
        /// <returns>デシリアライズ失敗の場合はnull／成功の場合はパラメータで渡された情報と同じ情報で格納されているオブジェクト</returns>
        public static T Deserialize<T>(string path)
        {
            object obj = null;

            try
            {
                // If the file is missing, reading is skipped and obj stays null, which is what a
                // reference type T gets back.
                if (System.IO.File.Exists(path) == true)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // FileShare.ReadWrite lets this open succeed even while Serialize holds the
                    // file for writing with FileShare.Read.
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        obj = serializer.Deserialize(stream);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as malformed XML or a root element that does not match T,
                // gives default(T).
                return default(T);
            }

            return (T)obj;
        }
    }
}
