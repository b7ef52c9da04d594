/*
 * Reflection-based copying and traversal of object graphs. Clone walks the public properties of
 * the source's runtime type and, per property, writes simple values directly, refills collections
 * element by element, or recurses into nested objects, creating destination objects with
 * Activator.CreateInstance where they are missing. Copy wraps Clone for callers that want the
 * result returned. ForEachModifiableControl walks a graph the same way but only calls an action on
 * each INotifyPropertyChanged object it reaches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.Library.DataCopy
{
    /// <summary>
    /// D=SRCコピー窓口モジュール
    /// </summary>
    public static class DataCopyUtility
    {
        /// <summary>
        /// Types copied by assignment rather than by recursion; values are matched on
        /// Type.ToString(), so an int value matches System.Int32.
        /// </summary>
        static readonly List<string> _BuildInTypeNames = new List<string>() {
            "bool"   , "byte"   , "sbyte", "char",
            "decimal", "double" , "float", "int" ,
            "uint"   , "long"   , "ulong", "object" ,
            "short"  , "ushort" , "string",
            "System.Boolean","System.Byte", "System.SByte"  ,
            "System.Char"   , "System.Decimal", "System.Double",
            "System.Single" , "System.Int32" , "System.UInt32" ,
            "System.Int64"  , "System.UInt64" , "System.Object",
            "System.Int16"  , "System.UInt16" , "System.String",
            "System.DateTime"};

        /// <summary>
        /// src => dstへ互換詳細属性をコピーする
        /// </summary>
        public static T Copy<T>(T dst, T src)
        {
            Clone(ref dst, src);
            // The returned dst can differ from the argument: it is a new instance when dst was
            // null, or default(T) when src is null.
            return dst;
        }

        /// <summary>
        /// src => dstへ互換詳細属性をコピーする
        /// </summary>
        public static void Clone<T>(ref T dst, T src)
        {
            try
            {
                if (src == null)
                {
                    dst = default(T);
                    return;
                }
                PropertyInfo[] props = src.GetType().GetProperties();
                // With no public properties the method returns without touching dst, so a null dst
                // stays null.
                if (props == null || props.Count() == 0) { return; }

                if (dst == null)
                {
                    // The new instance has src's runtime type, which therefore needs a
                    // parameterless constructor.
                    dst = (T)Activator.CreateInstance(src.GetType());
                }

                foreach (PropertyInfo pi in props)
                {
                    object value = pi.GetValue(src, null);
                    // A null value is written only when the property is writable; otherwise it is skipped.
                    if (value == null)
                    {
                        if (pi.CanWrite)
                            pi.SetValue(dst, value, null);
                    }
                    else
                    {
                        Type type = pi.PropertyType;

                        if (type == typeof(ObservableCollection<decimal?>))
                        {
                            // These two collection types are refilled in place: the destination
                            // property must already hold a collection, and the property itself is
                            // never reassigned.
                            CloneCollection<decimal?>(value, pi.GetValue(dst, null));
                        }
                        else if (type == typeof(ObservableCollection<DateTime?>))
                        {
                            CloneCollection<DateTime?>(value, pi.GetValue(dst, null));
                        }
                        else if (IsCollection(value))
                        {
                            CloneCollection(dst, pi, value);
                        }
                        else
                        {
                            CloneInnerImpl(dst, pi, value);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// コレクションのコピー
        /// </summary>
        private static void CloneCollection<T>(object src, object dst)
        {
            IList<T> s = (IList<T>)src;
            IList<T> d = (IList<T>)dst;

            // Clear then Add keeps the same destination list instance and copies element values as
            // they are.
            d.Clear();
            foreach (T item in s)
            {
                d.Add(item);
            }
        }

        /// <summary>
        /// コレクションのコピー
        /// </summary>
        static void CloneCollection<T>(T dst, PropertyInfo pi, object value)
        {
            object dpi = pi.GetValue(dst, null);
            if (dpi == null)
            {
                dpi = Activator.CreateInstance(value.GetType());
            }

            object src = value;
            int srcCount = (src as ICollection).Count;
            int dstCount = (dpi as ICollection).Count;
            // The element type comes from the array element type or the first generic argument;
            // otherwise object is used.
            Type[] genericArgs = value.GetType().GetGenericArguments();
            Type t = value.GetType().IsArray ? value.GetType().GetElementType() : (genericArgs.Length > 0 ? genericArgs[0] : typeof(object));

            // Elements beyond the destination's count are added as the source's own references,
            // not as copies.
            for (int i = 0; i < srcCount; i++)
            {
                // Example: with 3 source and 5 destination elements, indices 0 to 2 are
                // overwritten or cloned and ReduceElements then drops the last two; with 5 source
                // and 2 destination elements, indices 0 and 1 are handled here and 2 to 4 are
                // appended.
                if (i < dstCount)
                {
                    object item = (dpi as IList)[i];
                    // Simple element types are assigned by index; other elements are deep-copied
                    // into the existing element.
                    if (_BuildInTypeNames.Where(s => s == t.ToString()).Any() || t.IsEnum)
                    {
                        (dpi as IList)[i] = (src as IList)[i];
                    }
                    else
                    {
                        // item is a local copy, so when Clone has to create a new instance, for
                        // example because the existing element is null, the new object is
                        // written back into dpi. An element filled in place is not replaced.
                        Clone(ref item, (src as IList)[i]);
                        if (item != (dpi as IList)[i])
                        {
                            (dpi as IList)[i] = item;
                        }
                    }
                }
                else
                {
                    (dpi as IList).Add((src as IList)[i]);
                }
            }

            ReduceElements(dpi as IList, (src as IList).Count);

            // A freshly created list is stored only when the property was null and is writable;
            // otherwise the existing list was changed in place.
            if (pi.GetValue(dst, null) == null && pi.CanWrite)
            {
                pi.SetValue(dst, dpi, null);
            }
        }

        /// <summary>
        /// Removes from the end until list.Count equals elementsUpto; does nothing when the list is
        /// already that short.
        /// </summary>
        private static void ReduceElements(IList list, int elementsUpto)
        {
            // プロパティに要素が存在する→削除する
            while (list.Count > elementsUpto)
            {
                list.RemoveAt(list.Count - 1);
            }
        }

        static void CloneInnerImpl<T>(T dst, PropertyInfo pi, object value)
        {
            Type t = value.GetType();
            // Checks the value's runtime type, so a boxed int? property value counts as
            // System.Int32 and is assigned.
            if (_BuildInTypeNames.Where(s => s == t.ToString()).Any() || t.IsEnum)
            {
                if (pi.CanWrite)
                    pi.SetValue(dst, value, null);
            }
            else
            {
                // For other types the existing destination object is filled in place, so the
                // object held by a read-only property is still updated.
                object dpi = pi.GetValue(dst, null);

                if (dpi == null && value != null)
                {
                    dpi = Activator.CreateInstance(value.GetType());
                    pi.SetValue(dst, dpi, null);
                }
                Clone(ref dpi, value);
            }
        }

        /// <summary>
        /// コレクションの判定
        /// </summary>
        private static bool IsCollection(object value)
        {
            // All three interfaces must be present, so arrays and List<T> qualify but a string or
            // a plain IEnumerable does not.
            return ((value is IEnumerable) && (value is ICollection) && (value is IList));
        }

        /// <summary>
        /// 書き込み可能で値を持つプロパティを再帰的にActionへ渡す。
        /// </summary>
        public static void ForEachModifiableControl<T>(
            this T target,
            Action<INotifyPropertyChanged> action)
        {
            // Objects that do not implement INotifyPropertyChanged end the walk, so their
            // properties are never visited.
            if (!(target is INotifyPropertyChanged)) return;
            // The action runs on a parent before any of its children.
            action((target as INotifyPropertyChanged));

            // プロパティ取得
            PropertyInfo[] props = target.GetType().GetProperties();
            if (props == null || props.Count() == 0) { return; }

            // No visited objects are recorded, so an object reachable by several paths receives
            // the action once per path.
            foreach (PropertyInfo pi in props)
            {
                // 書き込み可能なプロパティのみ対象
                if (pi.CanWrite)
                {
                    // 値チェック
                    object value = pi.GetValue(target, null);
                    if (value != null)
                    {
                        // Each collection element is walked on its own; elements that are not
                        // INotifyPropertyChanged are dropped by the check at the top.
                        if (IsCollection(value))
                        {
                            int cnt = (value as ICollection).Count;
                            for (int i = 0; i < cnt; i++)
                            {
                                ForEachModifiableControl((value as IList)[i], action);
                            }
                        }
                        else
                        {
                            ForEachModifiableControl(value, action);
                        }
                    }
                }
            }
        }
    }
}
