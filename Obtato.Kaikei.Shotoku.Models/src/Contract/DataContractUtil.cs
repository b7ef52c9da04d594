using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Contract
{
    /// <summary>
    /// DataContract 属性を持つクラスのユーティリティ。
    /// </summary>
    public static class DataContractUtil
    {
        /// <summary>
        /// DeepCopy したいクラスが DataContract 属性を持つか確認する
        /// </summary>
        /// <typeparam name="T">DataContract属性を持つクラス型</typeparam>
        /// <exception cref="System.NotSupportedException">指定したクラスが DataContract 属性を持たない場合</exception>
        public static void ValidateDataContract<T>()
        {
            // Only attributes applied directly to T are checked, not those on its runtime type,
            // and the check uses the static T.
            if (System.Attribute.GetCustomAttribute(typeof(T), typeof(DataContractAttribute)) == null)
            {
                throw new NotSupportedException("target type is not Datacontract");
            }
        }

        /// <summary>
        /// 指定したインスタンスを DeepCopy する
        /// </summary>
        /// <typeparam name="T">DataContract属性を持つクラス型</typeparam>
        /// <param name="target">ディープコピーしたいインスタンス</param>
        /// <returns>DeepCopy したインスタンスを返す</returns>
        public static T DeepCopy<T>(T target)
        {
            // Runs before serialization so that types not marked with DataContract fail fast with
            // NotSupportedException.
            ValidateDataContract<T>();

            using (var ms = new MemoryStream())
            {
                // Serializer for the static T only, so derived runtime types need KnownType
                // declarations to round-trip.
                var serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, target);
                // Rewinds the stream so ReadObject starts at the data just written.
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
