using System.Collections.ObjectModel;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// The sticky notes on one form screen and whether they are shown. ShinkokushoModelBase.FillFusenModel
    /// fills it from the user labels; FusenControl (part 007) shows it.
    /// </summary>
    public class FusenModel : NotifyPropertyChangedObject
    {
        private bool _isShowFusen = true;

        /// <summary>
        /// The notes on this screen.
        /// </summary>
        public ObservableCollection<FusenItem> FusenItems { get; private set; }

        /// <summary>
        /// Whether the notes are shown; true for a new model.
        /// </summary>
        public bool IsShowFusen
        {
            get { return _isShowFusen; }
            set
            {
                if (_isShowFusen != value)
                {
                    _isShowFusen = value;
                    NotifyPropertyChanged(() => IsShowFusen);
                }
            }
        }

        public FusenModel()
        {
            FusenItems = new ObservableCollection<FusenItem>();
        }
    }
}
