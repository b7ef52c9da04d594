using System;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView.Models
{
    /// <summary>
    /// The zoom of the form shown in the declaration frame. 1 is the form's designed size; the
    /// zoom steps by 10% between 50% and 200%, and Fit makes the whole form fit the frame.
    /// </summary>
    public class ShinkokushoModel : NotifyPropertyChangedObject
    {
        public const double DesignedScale = 1.0;
        public const double MinScale = 0.5;
        public const double MaxScale = 2.0;
        public const double ScaleStep = 0.1;

        private double _scale = DesignedScale;

        public double Scale
        {
            get { return _scale; }
            private set
            {
                _scale = value;
                NotifyPropertyChanged(() => Scale);
            }
        }

        /// <summary>
        /// Changes the zoom as the kind asks; fitScale is the zoom at which the form fits the frame.
        /// </summary>
        public void ChangeScale(ScaleKind kind, double fitScale)
        {
            switch (kind)
            {
                case ScaleKind.ScaleUp:
                    Scale = Limit(Math.Round(Scale + ScaleStep, 1));
                    break;
                case ScaleKind.ScaleDown:
                    Scale = Limit(Math.Round(Scale - ScaleStep, 1));
                    break;
                case ScaleKind.Fit:
                case ScaleKind.RestoredFit:
                    Scale = Limit(fitScale);
                    break;
                case ScaleKind.RestoredMaxOfFitOrDesigned:
                    Scale = Limit(Math.Max(fitScale, DesignedScale));
                    break;
                case ScaleKind.Designed:
                case ScaleKind.RestoredDesigned:
                    Scale = DesignedScale;
                    break;
            }
        }

        /// <summary>
        /// The zoom at which a form shown at scale, taking desiredWidth x desiredHeight, fits a frame
        /// of regionWidth x regionHeight. With nothing measured yet the zoom stays as it is.
        /// </summary>
        public static double CalcFitScale(double scale, double regionWidth, double regionHeight, double desiredWidth, double desiredHeight)
        {
            if (desiredWidth <= 0 || desiredHeight <= 0 || regionWidth <= 0 || regionHeight <= 0)
            {
                return scale;
            }
            return scale * Math.Min(regionWidth / desiredWidth, regionHeight / desiredHeight);
        }

        private static double Limit(double scale)
        {
            return Math.Max(MinScale, Math.Min(MaxScale, scale));
        }
    }
}
