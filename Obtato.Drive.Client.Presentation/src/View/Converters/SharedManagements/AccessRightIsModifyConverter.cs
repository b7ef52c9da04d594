/*
 * Multi-binding converter, usable directly as a markup extension, that tells whether a user's
 * permission entry is marked modified. It looks up values[1], a long user key, in the dictionary
 * in values[0]. It returns IsModified only when the entry exists and ShMgUserModel reports that
 * user's permission column as editable; every other case gives false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Client.Model.Presentation.Managements;

namespace Obtato.Drive.Client.Presentation.View.Converters.SharedManagements
{
    class AccessRightIsModifyConverter : MarkupExtension, IMultiValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Every XAML use receives the same static instance.
            return _instance;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length == ValueCount)
            {
                var permission = values[0] as IDictionary<long, DataPermissionEntry>;
                if (permission != null)
                {
                    object keyValue = values[1];
                    // A key boxed as any type other than long gives false.
                    if (keyValue is long)
                    {
                        var key = (long)keyValue;

                        DataPermissionEntry access_right;
                        // Both conditions must hold; a missing entry, or a column that is not
                        // editable, gives false.
                        if (permission.TryGetValue(key, out access_right) &&
                            ShMgUserModel.Instance.IsPermissionColumnEditable(key))
                        {
                            return access_right.IsModified;
                        }
                    }
                }
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private const int ValueCount = 2;

        private static AccessRightIsModifyConverter _instance = new AccessRightIsModifyConverter();
    }
}
