/*
 * One row of the fusen list, holding a FusenFilterKey, a name, a mark and the LabelFilterModel
 * entries grouped under that key. Its checkbox mirrors whether the selector's FusenFilter holds an
 * item with an equal key. Changing the checkbox adds or removes that item through FusenFilterUtil.
 * ReflectFilterStatus reads state from the filter without writing back, while the IsChecked setter
 * writes to the filter, so a refresh never feeds back into it.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;
using System.Windows.Media;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.MainWindowLib.Extensions;
using System;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen
{
    /// <summary>
    /// 付箋ListBoxのアイテムモデルクラス
    /// </summary>
    public class FusenListBoxItemModel : NotifyPropertyChangedObject
    {
        private FusenListBoxViewModel _parentViewModel;

        /// <summary>
        /// Passed to FusenFilterUtil on every add or remove of this row's filter item.
        /// </summary>
        private LabelFilterModelCollection _labelFilterModelCollection;

        /// <summary>
        /// 検索フィルタ
        /// </summary>
        private FusenFilterKey _key;

        /// <summary>
        /// 付箋名
        /// </summary>
        private string _name;

        /// <summary>
        /// 付箋マーク
        /// </summary>
        private ImageSource _fusenMark;

        /// <summary>
        /// このリストボックスアイテムが管理するのは、このリスト内のフィルタ。
        /// </summary>
        private List<LabelFilterModel> _relatedLabelFilterModels;

        /// <summary>
        /// Selector whose FusenFilter this row reads and writes. It is protected so that derived
        /// rows use the same selector.
        /// </summary>
        protected IEmployeeSelector _selector;

        public virtual bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // Assigning the current value does nothing, so no filter change or notice happens.
                if (_isChecked == value) return;

                // The field is updated first because ReflectCheckStatusToFilter reads _isChecked
                // to choose between add and remove.
                ReflectCheckStatusWithoutReflectToFilter(value);
                ReflectCheckStatusToFilter();
            }
        }

        /// <summary>
        /// このアイテムモデルが属するビューモデル。
        /// </summary>
        public FusenListBoxViewModel ParentViewModel
        {
            get
            {
                return this._parentViewModel;
            }
        }

        /// <summary>
        /// 検索フィルタ
        /// </summary>
        public FusenFilterKey Key
        {
            get
            {
                return this._key;
            }
        }

        /// <summary>
        /// 付箋名
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public string FusenCountText
        {
            get
            {
                // Wraps the detail count in parentheses. For example, related models holding 3 and
                // 2 details give (5).
                return "(" + this.CountFusen().ToString() + ")";
            }
        }

        public ImageSource FusenMark
        {
            get
            {
                return this._fusenMark;
            }
        }

        protected FusenFilterUtil _fusenFilterUtil = new FusenFilterUtil();

        /// <summary>
        /// Starts as true, so the constructor's sync raises a notice only when the row turns out
        /// unchecked.
        /// </summary>
        protected bool _isChecked = true;

        public FusenListBoxItemModel(FusenListBoxViewModel parent, LabelFilterModelCollection labelFilterModelCollection
            , IEmployeeSelector selector
            ,string name, ImageSource fusenMark, FusenFilterKey key, List<LabelFilterModel> relatedFusens)
        {
            this._parentViewModel = parent;
            this._selector = selector;
            this._labelFilterModelCollection = labelFilterModelCollection;
            this._name = name;
            this._fusenMark = fusenMark;
            this._key = key;

            this._relatedLabelFilterModels = relatedFusens;

            // Sets the initial check state from the current filter. Because this method is
            // virtual, an override runs before any derived constructor body.
            ReflectFilterStatus();
        }

        /// <summary>
        /// すべての付箋を削除します。
        /// </summary>
        public void RemoveAll()
        {
            // Calls Remove on each related model. The row's own list and the filter are left as
            // they are.
            foreach (LabelFilterModel filter in this._relatedLabelFilterModels)
            {
                filter.Remove();
            }

        }

        /// <summary>
        /// この付箋のデータ数を取得します。
        /// </summary>
        /// <returns></returns>
        private int CountFusen()
        {
            int count = 0;

            foreach (LabelFilterModel filter in this._relatedLabelFilterModels)
            {
                // Sums detail counts across all models under this key, so an empty list gives 0.
                count += filter.ConditionDetails.Count;
            }

            return count;
        }

        public virtual void ReflectFilterStatus()
        {
            FusenFilter f = this._selector.GetFilter<FusenFilter>(false);
            // A missing FusenFilter means the row is shown unchecked.
            if (f == null)
            {
                ReflectCheckStatusWithoutReflectToFilter(false);
                return;
            }

            // The row is checked when at least one filter item has a key equal to this row's key.
            if (f.FusenFilterItems.Count((e) => e.Key.Equals(_key)) > 0)
            {
                ReflectCheckStatusWithoutReflectToFilter(true);
            }
            else
            {
                ReflectCheckStatusWithoutReflectToFilter(false);
            }
        }


        protected void ReflectCheckStatusWithoutReflectToFilter(bool isChecked)
        {
            if (this._isChecked == isChecked) return;

            this._isChecked = isChecked;
            NotifyPropertyChanged(() => IsChecked);
        }

        protected virtual void ReflectCheckStatusToFilter()
        {
            if (this._isChecked)
            {
                // Both calls pass this row's key, selector and collection. Which one runs depends
                // only on the field set just before.
                this._fusenFilterUtil.AddFusenFilterItem(this._key, this._selector, this._labelFilterModelCollection);
            }
            else
            {
                this._fusenFilterUtil.RemoveFusenFilterItem(this._key, this._selector, this._labelFilterModelCollection);
            }
        }
    }
}
