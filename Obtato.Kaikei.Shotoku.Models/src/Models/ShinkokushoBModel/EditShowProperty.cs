/*
 * Ties an edit flag to a show flag, either through supplied delegates or by finding bool
 * properties on a target object by name with reflection. CanAutoSetting is true only when the item
 * is shown and not edited. EditShowProperty<TValue> uses it to write a computed value into the
 * target only in that case. Name lookups happen on every read or write rather than once at
 * construction, so the target's runtime type decides which candidate name is used.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// '編集チェック' '表示チェック' ペア
    /// </summary>
    public class EditShowCheck
    {
        /// <summary>
        /// Candidates are tried in array order and the first existing property wins. For value name
        /// "X", the edit flag is looked up as "X_編集チェック", then "X_編集", then "X_入力チェック".
        /// </summary>
        public static readonly string[] EditCheckSuffixes = new[] { "_編集チェック", "_編集", "_入力チェック" };
        public static readonly string[] ShowCheckSuffixes = new[] { "_編集チェック_表示チェック", "_有効チェック", "_入力チェック_有効チェック" };

        private Func<bool> _editCheckGetter;
        private Func<bool> _showCheckGetter;
        private Action<bool> _showCheckSetter;

        public EditShowCheck(Func<bool> editCheckGetter, Func<bool> showCheckGetter, Action<bool> showCheckSetter)
        {
            _editCheckGetter = editCheckGetter;
            _showCheckGetter = showCheckGetter;
            _showCheckSetter = showCheckSetter;
        }

        public EditShowCheck(object target, string valueName)
            : this(target, AddSuffixes(valueName, EditCheckSuffixes), AddSuffixes(valueName, ShowCheckSuffixes))
        { }

        private static string[] AddSuffixes(string baseName, string[] suffixes)
        {
            return Array.ConvertAll(suffixes, suffix => baseName + suffix);
        }

        public EditShowCheck(object target, string[] editCheckNames, string[] showCheckNames)
        {
            Type type = target.GetType();
            // Unlike the show getter, this has no fallback: if none of the edit names exists, the
            // lookup yields null and the call throws.
            _editCheckGetter = () => (bool)SelectProperty(type, editCheckNames).GetValue(target, null);
            _showCheckGetter = () =>
            {
                var prop = SelectProperty(type, showCheckNames);
                // A target without any show property counts as shown, and the setter below ignores
                // writes, so such items can still be auto-set.
                return (prop == null) ? true : (bool)prop.GetValue(target, null);
            };
            _showCheckSetter = value =>
            {
                var prop = SelectProperty(type, showCheckNames);
                if (prop != null)
                {
                    prop.SetValue(target, value, null);
                }
            };
        }

        private static PropertyInfo SelectProperty(Type type, string[] propertyNames)
        {
            // A null name array acts as empty. Type.GetProperty finds public properties only and
            // returns null for absent names, which FirstOrDefault skips.
            return (from name in propertyNames ?? Enumerable.Empty<string>()
                    select type.GetProperty(name)).FirstOrDefault(prop => prop != null);
        }

        public EditShowCheck(object target, string editCheckName, string showCheckName)
            : this(target, new[] { editCheckName }, new[] { showCheckName })
        { }

        /// <summary>
        /// Compiled out of non-DEBUG builds. It throws only when none of the given names exists, so
        /// one match is enough.
        /// </summary>
        [Conditional("DEBUG")]
        protected void VerifyProperty(Type type, params string[] propertyNames)
        {
            if (propertyNames.All(propertyName => type.GetProperty(propertyName) == null))
            {
                throw new ArgumentException(string.Format(
                    "型'{0}'にプロパティ'{1}'がありません。",
                    type,
                    propertyNames.Aggregate((a, b) => a + "," + b)));
            }
        }

        public bool ShowCheck
        {
            get
            {
                return _showCheckGetter();
            }
            set
            {
                _showCheckSetter(value);
            }
        }

        public bool EditCheck { get { return _editCheckGetter(); } }

        public bool CanAutoSetting { get { return ShowCheck && !EditCheck; } }
    }

    /// <summary>
    /// '編集チェック' '表示チェック' '設定メソッド' の組
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    public class EditShowProperty<TValue> : EditShowCheck
    {
        private Action<TValue> _valueSetter;

        public EditShowProperty(Action<TValue> valueSetter, Func<bool> editCheckGetter, Func<bool> showCheckGetter, Action<bool> showCheckSetter)
            : base(editCheckGetter, showCheckGetter, showCheckSetter)
        {
            _valueSetter = valueSetter;
        }

        public EditShowProperty(object target, string valueName)
            : base(target, valueName)
        {
            Initialize(target, valueName);
        }

        public EditShowProperty(object target, string valueName, string[] editCheckNames, params string[] showCheckNames)
            : base(target, editCheckNames, showCheckNames)
        {
            Initialize(target, valueName);
        }

        private void Initialize(object target, string valueName)
        {
            Type type = target.GetType();
            _valueSetter = value => type.GetProperty(valueName).SetValue(target, value, null);
        }

        /// <summary>
        /// Set-only and takes a factory, so the value is computed only when auto-setting is
        /// allowed; a hand-edited or hidden item never evaluates it.
        /// </summary>
        public Func<TValue> Value
        {
            set
            {
                if (CanAutoSetting)
                {
                    _valueSetter(value());
                }
            }
        }
    }
}
