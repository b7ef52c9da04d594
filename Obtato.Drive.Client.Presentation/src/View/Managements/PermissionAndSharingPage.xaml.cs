using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;

namespace Obtato.Drive.Client.Presentation.View.Managements
{
    /// <summary>
    /// アクセス権設定のページ
    /// フォルダのツリーに、ユーザーごとのアクセス権の列(フィールド名 "User" + ユーザーキー)を足し引きする。
    /// </summary>
    public partial class PermissionAndSharingPage : Page, IPermissionAndSharingPage
    {
        private const string USER_FIELD_PREFIX = "User";

        public PermissionAndSharingPage()
        {
            InitializeComponent();
        }

        private FieldLayout Layout
        {
            get
            {
                if (this.permissionGrid.FieldLayouts.Count == 0)
                {
                    this.permissionGrid.FieldLayouts.Add(new FieldLayout());
                }
                return this.permissionGrid.FieldLayouts[0];
            }
        }

        private IEnumerable<Field> UserFields
        {
            get { return this.Layout.Fields.Where(f => f.Name != null && f.Name.StartsWith(USER_FIELD_PREFIX)).ToList(); }
        }

        private static string FieldName(long userKey)
        {
            return USER_FIELD_PREFIX + userKey;
        }

        public void AddUserColumn(ShMgUserInfo userInfo)
        {
            if (!this.HasUserColumn(userInfo.UserKey))
            {
                this.Layout.Fields.Add(new Field { Name = FieldName(userInfo.UserKey), Label = userInfo.UserName });
            }
        }

        public void RemoveUserColumn(long userKey)
        {
            var field = this.Layout.Fields[FieldName(userKey)];
            if (field != null)
            {
                this.Layout.Fields.Remove(field);
            }
        }

        public void FilterColumn(IEnumerable<long> userKeys)
        {
            var names = new HashSet<string>(userKeys.Select(FieldName));
            foreach (var field in this.UserFields)
            {
                field.Visibility = names.Contains(field.Name) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool HasUserColumn(long userKey)
        {
            return this.Layout.Fields[FieldName(userKey)] != null;
        }

        public void RemoveAllAccessRightColumns()
        {
            foreach (var field in this.UserFields)
            {
                this.Layout.Fields.Remove(field);
            }
        }

        public void ResetDataPresenterState()
        {
            this.Layout.SortedFields.Clear();
            this.permissionGrid.ActiveRecord = null;
        }
    }
}
