using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// Converts a form item type (a class with a string Value, such as 住所Type) to and from its
    /// text, so a screen can bind a text box straight to the item. A new item from text gets
    /// the type's own default maxbytes.
    /// </summary>
    public class 帳票データTypeConverter<T> : TypeConverter where T : new()
    {
        private static readonly PropertyInfo ValueProperty = typeof(T).GetProperty("Value", typeof(string));

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null && value != null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            var item = new T();
            ValueProperty.SetValue(item, text, null);
            return item;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return value is T ? (string)ValueProperty.GetValue(value, null) : null;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
