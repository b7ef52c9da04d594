/*
 * Reads every public property of the runtime type through reflection and returns the values as
 * dictionaries, either all of them or only the non-null ones, and can make a shallow clone. Both
 * dictionary methods are virtual, so a subclass can replace the reflection walk.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using System.Diagnostics.CodeAnalysis;

namespace Torrera.Business.Entity
{
    [DataContract()]
    [Serializable()]
    public class PlainBase : ICloneable
    {
        public PlainBase()
        {
        }
        #region Protected member staff
        #region プロパティの値を辞書配列に入れる
        /// <summary>プロパティの値を辞書配列に入れる</summary>
        /// <returns></returns>
        [
            SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "BLToolkit.Reflection.TypeAccessor.get_Item(System.Type)",
            Justification = "We use the TypeAccessor to get the PropertyInfo class"
            )
        ]
        public virtual Dictionary<string, object> GetPropertyList()
        {
            var paramList = new Dictionary<string, object>();
            // Keys are the property names upper-cased with the current culture, so Name becomes
            // NAME, though the exact letters can differ by culture. Add throws if two properties
            // map to the same key. Properties declared by derived types are included.
            GetType().GetProperties().ToList().ForEach(prop => paramList.Add(prop.Name.ToUpper(
                  System.Globalization.CultureInfo.CurrentCulture), prop.GetValue(this, null)));
            return paramList;
        }
        #endregion

        #region プロパティの値が入っている項目を辞書配列に入れる
        /// <summary>プロパティの値が入っている項目を辞書配列に入れる</summary>
        /// <returns></returns>
        /// <remarks>シリアライザの場合、参照プロパティには値は入っていない
        /// だからここでは値が入ったもの（但し、entitysetを含む）だけとる
        /// </remarks>
        [
            SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "BLToolkit.Reflection.TypeAccessor.get_Item(System.Type)",
            Justification = "We use the TypeAccessor to get the PropertyInfo class"
            )
        ]
        public virtual Dictionary<String, Object> GetHasValueList()
        {
            var paramList = new Dictionary<string, object>();
            //プロパティ一覧取得
            GetType().GetProperties().ToList().ForEach(prop => paramList.Add(prop.Name.ToUpper(
                  System.Globalization.CultureInfo.CurrentCulture), prop.GetValue(this, null)));
            // Null values are dropped after the full walk. A value-type property is never null, so
            // an int Id of 0 stays while a null string Name goes: {ID=0, NAME=null} becomes
            // {ID=0}.
            return paramList.Where(element => element.Value!=null).ToDictionary(
                x => x.Key, y => y.Value);
        }
        #endregion
        #endregion


        #region Implementation of ICloneable
        public Object Clone()
        {
            // The copy is shallow: reference-typed fields, including any event delegate fields of
            // subclasses, are shared with the original.
            return MemberwiseClone();
        }
        #endregion
    }
}
