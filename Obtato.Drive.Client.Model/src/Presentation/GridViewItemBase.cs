/*
 * Wraps a base model as a grid row that can be selected and hidden. Both flags raise change
 * notices through RaisePropertyChangedIfSet. A change of selection also runs the SelectedChanged
 * hook, which subclasses may override.
 */
using System;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation {

    /// <summary>
    /// グリッドビューアイテム型定義。
    /// </summary>
    /// <typeparam name="TBaseModel"></typeparam>
    public class GridViewItemBase<TBaseModel> : PropertyChangedBase where TBaseModel : IViewItem {
        /// <summary>ベースモデル。</summary>
        public virtual TBaseModel BaseModel { get; private set; }

        /// <summary>
        /// 表示順。ベースモデルが無い場合は 100。
        /// </summary>
        public virtual int Order {
            get {
                // With no base model the row sorts at 100.
                return BaseModel?.Order ?? 100;
            }
        }

        private bool _IsSelected;
        /// <summary>選択状態。</summary>
        public bool IsSelected {
            get {
                return _IsSelected;
            }
            set {
                // SelectedChanged is handed over as the action to run when the value is set.
                this.RaisePropertyChangedIfSet(ref _IsSelected, value, nameof(IsSelected), new Action[] { this.SelectedChanged });
            }
        }

        private bool _IsVisible;
        /// <summary>表示状態。</summary>
        public bool IsVisible {
            get {
                return _IsVisible;
            }
            set {
                this.RaisePropertyChangedIfSet(ref _IsVisible, value, nameof(IsVisible), null);
            }
        }

        public GridViewItemBase(TBaseModel baseModel) {
            this.BaseModel = baseModel;
            // Every row starts out visible.
            this.IsVisible = true;
        }

        protected virtual void SelectedChanged() {
        }
    }
}
