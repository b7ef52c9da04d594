using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// One sticky note on a screen. Id is the ID of the user label that holds the note.
    /// </summary>
    public class FusenItem : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Note colours by label colour ID; LabelFilterModelCollection.Load replaces them on each load.
        /// </summary>
        public static Dictionary<long, FusenColor> FusenColors = new Dictionary<long, FusenColor>();

        /// <summary>
        /// The notes of every user label; ShinkokushoModelBase.FillFusenModel rebuilds the list.
        /// </summary>
        public static List<FusenItem> AllFusenItems = new List<FusenItem>();

        /// <summary>
        /// The note colours to choose from, in label colour ID order.
        /// </summary>
        public static List<Color> ColorPicker
        {
            get { return FusenColors.OrderBy(c => c.Key).Select(c => c.Value.Color).ToList(); }
        }

        /// <summary>
        /// The label colour ID of a colour; the smallest ID when no label colour matches.
        /// </summary>
        public static long GetColorId(Color color)
        {
            foreach (var c in FusenColors.OrderBy(c => c.Key))
            {
                if (c.Value.Color == color)
                {
                    return c.Key;
                }
            }
            return FusenColors.Keys.DefaultIfEmpty(0).Min();
        }

        private long _id;
        private string _comment;
        private double _top;
        private double _left;
        private double _width = 300;
        private double _height = 72;
        // The colour is kept as its channels, not as a Color field, so that the class loads where
        // WPF's PresentationCore is missing (the form models under Mono in the tests).
        private byte _colorA, _colorR, _colorG, _colorB;
        private bool _isDeleted;

        public long Id
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged(() => Id); }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; NotifyPropertyChanged(() => Comment); }
        }

        public double Top
        {
            get { return _top; }
            set { _top = value; NotifyPropertyChanged(() => Top); }
        }

        public double Left
        {
            get { return _left; }
            set { _left = value; NotifyPropertyChanged(() => Left); }
        }

        public double Width
        {
            get { return _width; }
            set { _width = value; NotifyPropertyChanged(() => Width); }
        }

        public double Height
        {
            get { return _height; }
            set { _height = value; NotifyPropertyChanged(() => Height); }
        }

        public Color Color
        {
            get { return Color.FromArgb(_colorA, _colorR, _colorG, _colorB); }
            set
            {
                _colorA = value.A; _colorR = value.R; _colorG = value.G; _colorB = value.B;
                NotifyPropertyChanged(() => Color);
            }
        }

        /// <summary>
        /// Set when the note is deleted on screen; UpdateFusenModel then takes it off its label.
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; NotifyPropertyChanged(() => IsDeleted); }
        }
    }
}
