using System.ComponentModel;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// フォルダツリーのビューモデル(表示するルートと、選択中のフォルダ)
    /// </summary>
    public class BaseTreeViewModel : ViewModelBase
    {
        /// <summary> 選択中のフォルダ </summary>
        protected FileInfoBaseModel _SelectedDirectory;

        private ICollectionView _rootCollectionView;

        /// <summary> ツリーに表示するルート </summary>
        public ICollectionView RootCollectionView
        {
            get { return this._rootCollectionView; }
            set
            {
                this._rootCollectionView = value;
                this.NotifyPropertyChanged(() => this.RootCollectionView);
            }
        }

        /// <summary> 選択中のフォルダ </summary>
        public virtual FileInfoBaseModel SelectedDirectory
        {
            get { return this._SelectedDirectory; }
            set
            {
                this._SelectedDirectory = value;
                this.NotifyPropertyChanged(() => this.SelectedDirectory);
            }
        }

        protected override void Initialize()
        {
        }
    }
}
