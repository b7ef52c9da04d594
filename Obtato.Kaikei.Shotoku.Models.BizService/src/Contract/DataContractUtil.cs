/*
 * Provides helpers built on DataContractSerializer. One is a guard that rejects any type lacking
 * [DataContract]. The other is a deep copy that round-trips a value through serialization in
 * memory. DeepCopy always runs the guard first, so it throws NotSupportedException for any T
 * without the attribute.
 */
namespace Obtato.Kaikei.Shotoku.Contract
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// データコントラクトに関する便利な拡張機能が含まれます。
    /// </summary>
    public static class DataContractUtil
    {
        /// <summary>
        /// 型がDataContractか確認します。
        /// </summary>
        /// <typeparam name="T">検証対象の型</typeparam>
        public static void ValidateDataContract<T>()
        {
            // The attribute is looked up on the static type argument T, not on the runtime type of
            // a value, so DeepCopy<object> throws even when the passed object is a data contract.
            if (Attribute.GetCustomAttribute(typeof(T), typeof(DataContractAttribute)) == null)
            {
                // 型がDataContractでないのでエラー
                throw new NotSupportedException("target type is not Datacontract");
            }
        }

        /// <summary>
        /// データ コントラクトシリアライザでディープコピーを行います。
        /// </summary>
        /// <typeparam name="T">コピーする値の型</typeparam>
        /// <param name="target">ディープコピーするもとになるオブジェクト</param>
        /// <returns>ディープコピーされたオブジェクト</returns>
        public static T DeepCopy<T>(T target)
        {
            ValidateDataContract<T>(); 

            // ディープコピー具現化
            T obj;

            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(T));

                // シリアライズ
                serializer.WriteObject(ms, target);

                // 先頭に戻す
                ms.Position = 0;

                // デシリアライズ
                obj = (T)serializer.ReadObject(ms);
            }

            return obj;
        }

    }
}
