/*
 * Multi-binding converter, usable directly as a XAML markup extension, that shows a user's access
 * right in a permission cell as a symbol string. It reads the cell from values[1] and a long user
 * key from values[2]. Drive administrators always show Full. For other users only a Full right is
 * shown, and everything else shows None.
 */
using System;
using System.Windows.Markup;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;

namespace Obtato.Drive.Client.Presentation.View.Converters.SharedManagements
{
    class AccessRightDictionaryConverter : MarkupExtension, IMultiValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Every XAML use gets the same static instance; the converter keeps no per-use state.
            return _instance;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly three values are required; values[0] is not read here.
            if (values != null && values.Length == ValueCount)
            {
                IPermissionAndSharingCell cell = values[1] as IPermissionAndSharingCell;
                if (cell != null)
                {
                    object keyValue = values[2];
                    // The key must be boxed as long; an int key fails this test and shows None.
                    if (keyValue is long)
                    {
                        var key = (long)keyValue;

                        ObtatoDriveAccessRight right = cell.GetAccessRight(key);

                        // The administrator check overrides whatever right the cell returned for
                        // this key.
                        if (IsDriveAdminUserKey(key))
                        {
                            return ObtatoDriveAccessRightExtensions.ToSymbolString(ObtatoDriveAccessRight.Full);
                        }

                        // Only Full is shown. Every other right, and any bad
                        // input, shows the None symbol.
                        if (right == ObtatoDriveAccessRight.Full)
                        {
                            return ObtatoDriveAccessRightExtensions.ToSymbolString(right);
                        }
                    }
                }
            }

            return ObtatoDriveAccessRightExtensions.ToSymbolString(ObtatoDriveAccessRight.None);
        }

        //指定したアカウントがドライブ管理者のアカウントかどうか。
        //内部でアカウント情報のキャッシュを参照しているので、
        //アクセス権限の取得時点で事前に共有管理ツールに登録されているアカウント情報の
        //取得が完了している必要がある。
        private static bool IsDriveAdminUserKey(long userKey)
        {
            return ShMgUserModel.Instance.IsDriveAdminUserInCache(userKey);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private const int ValueCount = 3;

        private static AccessRightDictionaryConverter _instance = new AccessRightDictionaryConverter();
    }
}
