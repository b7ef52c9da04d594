/*
 * Holds ten independent on/off flags, one for each yen amount from 一万 down to 一, plus the derived
 * IsSelectedAny, which is true when at least one flag is set. Each setter ignores assignment of
 * the value already held. On a real change it raises change notification for its own property and
 * for IsSelectedAny, so bindings on either are refreshed. No flag affects another, so any
 * combination can be selected.
 */
using System.Linq.Expressions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog.Models
{
    public class KinsyuSentakuDialogModel : NotifyPropertyChangedObject
    {
        #region フィールド

        /// <summary>
        /// Backing fields start false, so a new model has nothing selected and IsSelectedAny is
        /// false.
        /// </summary>
        private bool _isSelected一万;
        private bool _isSelected五千;
        private bool _isSelected二千;
        private bool _isSelected一千;
        private bool _isSelected五百;
        private bool _isSelected百;
        private bool _isSelected五十;
        private bool _isSelected十;
        private bool _isSelected五;
        private bool _isSelected一;

        #endregion

        #region プロパティー

        //円
        public bool IsSelected一万
        {
            get { return _isSelected一万; }
            set
            {
                // This equal-value guard means re-assigning the current value raises no
                // notifications at all.
                if (_isSelected一万 == value) return;
                _isSelected一万 = value;
                // The property is named through a lambda instead of a string literal, so renaming
                // the property keeps the notification in step.
                NotifyPropertyChanged(() => IsSelected一万);
                // IsSelectedAny has no setter or backing field, so every flag setter must raise
                // its notification too. A flag added without this line would leave bindings on
                // IsSelectedAny stale.
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected五千
        {
            get { return _isSelected五千; }
            set
            {
                // Same guard-and-notify pattern as IsSelected一万: changing this one flag alone can
                // flip IsSelectedAny.
                if (_isSelected五千 == value) return;
                _isSelected五千 = value;
                NotifyPropertyChanged(() => IsSelected五千);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected二千
        {
            get { return _isSelected二千; }
            set
            {
                if (_isSelected二千 == value) return;
                _isSelected二千 = value;
                NotifyPropertyChanged(() => IsSelected二千);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected一千
        {
            get { return _isSelected一千; }
            set
            {
                if (_isSelected一千 == value) return;
                _isSelected一千 = value;
                NotifyPropertyChanged(() => IsSelected一千);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected五百
        {
            get { return _isSelected五百; }
            set
            {
                if (_isSelected五百 == value) return;
                _isSelected五百 = value;
                NotifyPropertyChanged(() => IsSelected五百);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected百
        {
            get { return _isSelected百; }
            set
            {
                if (_isSelected百 == value) return;
                _isSelected百 = value;
                NotifyPropertyChanged(() => IsSelected百);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected五十
        {
            get { return _isSelected五十; }
            set
            {
                if (_isSelected五十 == value) return;
                _isSelected五十 = value;
                NotifyPropertyChanged(() => IsSelected五十);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected十
        {
            get { return _isSelected十; }
            set
            {
                if (_isSelected十 == value) return;
                _isSelected十 = value;
                NotifyPropertyChanged(() => IsSelected十);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected五
        {
            get { return _isSelected五; }
            set
            {
                if (_isSelected五 == value) return;
                _isSelected五 = value;
                NotifyPropertyChanged(() => IsSelected五);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        //円
        public bool IsSelected一
        {
            get { return _isSelected一; }
            set
            {
                if (_isSelected一 == value) return;
                _isSelected一 = value;
                NotifyPropertyChanged(() => IsSelected一);
                NotifyPropertyChanged(() => IsSelectedAny);
            }
        }

        public bool IsSelectedAny
        {
            // Recomputed from the backing fields on every read. Example: with all ten false it
            // gives false. Setting IsSelected百 true makes it true. Clearing that flag again makes
            // it false only if none of the other nine is set.
            get { return _isSelected一万 || _isSelected五千 || _isSelected二千 || _isSelected一千 || _isSelected五百 || _isSelected百 || _isSelected五十 || _isSelected十 || _isSelected五 || _isSelected一; }
        }

        #endregion
    }
}
