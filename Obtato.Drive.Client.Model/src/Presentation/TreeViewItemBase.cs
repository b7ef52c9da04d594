using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ツリー表示の1ノード。モデル(BaseModel)の子をフィルタしてノードにし、表示用のビュー(Children)で絞り込み・並べ替えをする。
    /// 子ノードは作成時(isInitializeEnabled)か、初めて展開された時に、事前処理(prepareLoadChild)の後で作る。
    /// </summary>
    public class TreeViewItemBase<TBaseModel> : PropertyChangedBase where TBaseModel : class, ITreeViewItem<TBaseModel>
    {
        private readonly Func<TBaseModel, bool> _childFilter;
        private readonly Func<TBaseModel, Task> _prepareLoadChild;
        private readonly Func<TreeViewItemBase<TBaseModel>, bool> _viewFilter;
        private readonly IEnumerable<SortDescription> _viewSort;
        private bool _isChildrenLoaded;

        /// <summary>ノードが表すモデル</summary>
        public TBaseModel BaseModel { get; private set; }

        /// <summary>親ノード(最上位はnull)</summary>
        public TreeViewItemBase<TBaseModel> Parent { get; private set; }

        /// <summary>並び順(既定は100)</summary>
        public virtual int Order => 100;

        /// <summary>子ノード(絞り込み前)</summary>
        public ObservableCollection<TreeViewItemBase<TBaseModel>> OriginChildren { get; private set; }

        /// <summary>子ノードの表示用ビュー</summary>
        public ICollectionView Children { get; private set; }

        private bool _IsSelected;
        /// <summary>選択されているか(変わると SelectedChanged を呼ぶ)</summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { RaisePropertyChangedIfSet(ref _IsSelected, value, nameof(IsSelected), new Action[] { SelectedChanged }); }
        }

        /// <summary>選択状態を設定する(SelectedChanged は呼ばない)</summary>
        public void SetIsSelected(bool value)
        {
            RaisePropertyChangedIfSet(ref _IsSelected, value, nameof(IsSelected));
        }

        private bool _IsVisible = true;
        /// <summary>表示されるか</summary>
        public bool IsVisible
        {
            get { return _IsVisible; }
            set { RaisePropertyChangedIfSet(ref _IsVisible, value, nameof(IsVisible)); }
        }

        private bool _IsExpanded;
        /// <summary>展開されているか(初めての展開で子ノードを作る)</summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                if (RaisePropertyChangedIfSet(ref _IsExpanded, value, nameof(IsExpanded)) && value && !_isChildrenLoaded)
                {
                    var _ = LoadChildrenAsync();
                }
            }
        }

        public TreeViewItemBase(
            TreeViewItemBase<TBaseModel> parent,
            TBaseModel baseModel,
            bool isInitializeEnabled = true,
            Func<TBaseModel, bool> childFilter = null,
            Func<TBaseModel, Task> prepareLoadChild = null,
            Func<TreeViewItemBase<TBaseModel>, bool> viewFilter = null,
            IEnumerable<SortDescription> viewSort = null)
        {
            Parent = parent;
            BaseModel = baseModel;
            _childFilter = childFilter;
            _prepareLoadChild = prepareLoadChild;
            _viewFilter = viewFilter;
            _viewSort = viewSort;

            OriginChildren = new ObservableCollection<TreeViewItemBase<TBaseModel>>();
            var view = new ListCollectionView(OriginChildren);
            if (viewFilter != null)
            {
                view.Filter = o => viewFilter((TreeViewItemBase<TBaseModel>)o);
            }
            foreach (var sort in viewSort ?? Enumerable.Empty<SortDescription>())
            {
                view.SortDescriptions.Add(sort);
            }
            Children = view;

            if (isInitializeEnabled)
            {
                LoadChildren();
            }
        }

        /// <summary>
        /// 子ノードを作る(派生クラスは自分の型のノードを返す)
        /// </summary>
        protected virtual TreeViewItemBase<TBaseModel> CreateInstance(
            TreeViewItemBase<TBaseModel> parent,
            TBaseModel baseModel,
            Func<TBaseModel, bool> childFilter = null,
            Func<TBaseModel, Task> prepareLoadChild = null,
            Func<TreeViewItemBase<TBaseModel>, bool> viewFilter = null,
            IEnumerable<SortDescription> viewSort = null)
        {
            return new TreeViewItemBase<TBaseModel>(parent, baseModel, true, childFilter, prepareLoadChild, viewFilter, viewSort);
        }

        /// <summary>
        /// 親に依存するプロパティの変更を、子孫まで通知する
        /// </summary>
        protected virtual void RaiseChangedParentDependentProperties()
        {
            foreach (var child in OriginChildren)
            {
                child.RaiseChangedParentDependentProperties();
            }
        }

        /// <summary>
        /// 選択が変わった
        /// </summary>
        protected virtual void SelectedChanged()
        {
        }

        private async Task LoadChildrenAsync()
        {
            _isChildrenLoaded = true;
            if (_prepareLoadChild != null)
            {
                await _prepareLoadChild(BaseModel);
            }
            LoadChildren();
        }

        private void LoadChildren()
        {
            _isChildrenLoaded = true;
            OriginChildren.Clear();
            var children = BaseModel?.Children;
            if (children == null)
            {
                return;
            }
            foreach (var child in children.ToList())
            {
                AddChild(child);
            }
            children.CollectionChanged -= BaseModel_ChildrenChanged;
            children.CollectionChanged += BaseModel_ChildrenChanged;
        }

        private void AddChild(TBaseModel child)
        {
            if (_childFilter == null || _childFilter(child))
            {
                OriginChildren.Add(CreateInstance(this, child, _childFilter, _prepareLoadChild, _viewFilter, _viewSort));
            }
        }

        private void BaseModel_ChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                LoadChildren();
                return;
            }
            foreach (TBaseModel item in e.OldItems ?? new TBaseModel[0])
            {
                foreach (var node in OriginChildren.Where(n => n.BaseModel == item).ToList())
                {
                    OriginChildren.Remove(node);
                }
            }
            foreach (TBaseModel item in e.NewItems ?? new TBaseModel[0])
            {
                AddChild(item);
            }
        }
    }
}
