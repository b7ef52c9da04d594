/*
 * Two node types for the member filter tree. MemberComboTreeItem wraps one member.
 * UserComboItemTopNode is the select-all row and reports each selection change to the callback
 * given at construction before the base class handles it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>メンバー絞り込みコンボのツリー項目</summary>
    internal sealed class MemberComboTreeItem : TreeViewItemBase<ShMgUserInfo>
    {
        public MemberComboTreeItem(
            TreeViewItemBase<ShMgUserInfo> parent,
            ShMgUserInfo baseModel,
            bool createChildren = true,
            Func<ShMgUserInfo, bool> childFilter = null,
            Func<ShMgUserInfo, Task> prepareLoadChild = null,
            Func<TreeViewItemBase<ShMgUserInfo>, bool> viewFilter = null,
            IEnumerable<SortDescription> viewSort = null)
            : base(parent, baseModel, createChildren, childFilter, prepareLoadChild, viewFilter, viewSort)
        {
        }

        /// <summary>
        /// Shows the member's DisplayName, or an empty string when there is no model.
        /// </summary>
        public override string ToString() => BaseModel?.DisplayName ?? string.Empty;

        protected override TreeViewItemBase<ShMgUserInfo> CreateInstance(
            TreeViewItemBase<ShMgUserInfo> parent,
            ShMgUserInfo baseModel,
            Func<ShMgUserInfo, bool> childFilter = null,
            Func<ShMgUserInfo, Task> prepareLoadChild = null,
            Func<TreeViewItemBase<ShMgUserInfo>, bool> viewFilter = null,
            IEnumerable<SortDescription> viewSort = null)
        {
            // Nodes made through CreateInstance always build their own children, passing the child
            // filter, loader, view filter and sort along unchanged.
            return new MemberComboTreeItem(parent, baseModel, true, childFilter, prepareLoadChild, viewFilter, viewSort);
        }
    }

    /// <summary>「(すべて選択)」行（BaseModel.UserKey は -1）</summary>
    class UserComboItemTopNode : TreeViewItemBase<ShMgUserInfo>
    {
        Action<bool> CallbackAllSelectAct;

        public override string ToString()
        {
            return this.BaseModel?.DisplayName ?? string.Empty;
        }

        /// <summary>
        /// Order is the first sort key used by the member combo.
        /// </summary>
        public override int Order => 0;

        public UserComboItemTopNode(Action<bool> callbackAllSelect)
            : base(null, new ShMgUserInfo("", -1L, "") { UserName = "(すべて選択)" })
        {
            this.CallbackAllSelectAct = callbackAllSelect;
        }

        protected override void SelectedChanged()
        {
            // The callback runs before base.SelectedChanged, so member checks are updated first.
            CallbackAllSelectAct?.Invoke(this.IsSelected);
            base.SelectedChanged();
        }
    }
}
