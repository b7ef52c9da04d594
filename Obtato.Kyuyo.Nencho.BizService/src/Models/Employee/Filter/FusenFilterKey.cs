/*
 * Builds and compares the keys that identify fusen filters by color, system code or name. The
 * constructor is internal, so code outside this assembly gets keys from FusenFilterKeyGenerator,
 * which fills the fields a kind does not use with 0 or an empty string. Equals compares only the
 * field that belongs to the kind.
 */
using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    public static class FusenFilterKeyGenerator
    {
        public static FusenFilterKey GenerateColorKey(Int64 colorId, string name)
        {
            return new FusenFilterKey(FusenFilterKind.Color, colorId, "", name);
        }

        public static FusenFilterKey GenerateSystemKey(string systemCode, string name)
        {
            return new FusenFilterKey(FusenFilterKind.SystemCode, 0, systemCode, name);
        }

        public static FusenFilterKey GenerateNameKey(string name)
        {
            return new FusenFilterKey(FusenFilterKind.Name, 0, "", name);
        }
    }

    public class FusenFilterKey
    {
        private FusenFilterKind _kind;
        private Int64 _colorId;
        private String _systemCode;
        private String _name;

        public FusenFilterKind Kind { get { return _kind; } }
        public Int64 ColorId { get { return _colorId; } }
        public string SystemCode { get { return _systemCode; } }
        public string Name { get { return _name; } }
        
        internal FusenFilterKey(FusenFilterKind kind, Int64 colorId, string systemCode, string name){
            _kind = kind;
            _colorId = colorId;
            _systemCode = systemCode;
            _name = name;
        }

        /// <summary>
        /// An overload taking FusenFilterKey; it does not override object.Equals or GetHashCode, so
        /// hash-based collections compare keys by reference. Two Color keys with colorId 5 and
        /// different names are equal. A null key throws when its Kind is read, and an unknown kind
        /// throws the exception below.
        /// </summary>
        public bool Equals(FusenFilterKey key)
        {
            if (this.Kind != key.Kind) return false;

            switch (this.Kind)
            {
                case FusenFilterKind.Color:
                    return this.ColorId == key.ColorId;
                case FusenFilterKind.Name:
                    return this.Name == key.Name;
                case FusenFilterKind.SystemCode:
                    return this.SystemCode == key.SystemCode;
                default:
                    throw new Exception("未定義のふせんフィルター種別が指定されました");
            }
        }
    }
}
