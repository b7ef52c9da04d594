/*
 * Holds one on/off flag for each column and command of the employee grid, and derives a few grid
 * settings from those flags. Each settable flag compares the new value with its backing field,
 * stores it, and passes a lambda naming the property to NotifyPropertyChanged. Derived read-only
 * values have no fields of their own: NameColumnWidth, RecordSelectorLocation and the two label
 * flags are computed from the backing fields on every read. Because of that, the setter of each
 * flag they depend on also raises their notifications. No call order is required between setters.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Employee.Controller;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.BizService.Enums;
using Obtato.Kyuyo.Nencho.MainWindowLib;
using Infragistics.Windows.DataPresenter;
using Shinkokusho = Obtato.Kyuyo.Nencho.BizService.Shinkokusho;
using System.Linq.Expressions;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model
{
    /// <summary>
    /// Visibility flags for the employee grid columns; every flag starts true in the constructor.
    /// </summary>
    public class EmployeeGridColumnViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Backing fields for the settable flags. Only the setters and the constructor write them,
        /// while the derived properties read them directly.
        /// </summary>
        private bool _doShowSelectColumn;
        private bool _doShowCodeColumn;
        private bool _doShowNameColumn;
        private bool _doShowFusenColumn;
        private bool _doShowNenchoTaishoColumn;
        private bool _doShowEntranceDateColumn;
        private bool _doShowRetirementDateColumn;
        private bool _doShowFuyoStatusColunn;
        private bool _doShowHokenryoKojoStatusColumn;
        private bool _doShowKihaishoKojoStatusColumn;
        private bool _doShowJutakuLoanStatusColumn;
        private bool _doShowZenshokuStatusColumn;
        private bool _doShowTaxCalculationColumn;
        private bool _doShowAdjustmentColumn;
        private bool _doShowAdjustmentCommand;
        private bool _doShowCommandButton;

        /// <summary>
        /// Also drives RecordSelectorLocation, so both are notified when the flag changes.
        /// </summary>
        public bool DoShowSelectColumn
        {
            get
            {
                return _doShowSelectColumn;
            }
            set
            {
                // Assigning the value the flag already holds returns here, so it raises no
                // notification for the flag or for RecordSelectorLocation.
                if (_doShowSelectColumn != value)
                {
                    _doShowSelectColumn = value;
                    NotifyPropertyChanged(() => DoShowSelectColumn);
                    // The record selector is where the selection checkbox appears, so it follows
                    // the select column.
                    NotifyPropertyChanged(() => RecordSelectorLocation);
                }
            }
        }

        /// <summary>
        /// Plain flag pattern, shared by the code, name, nencho-taisho, date, status, tax and
        /// adjustment column properties: guard, store, and notify only the property itself.
        /// </summary>
        public bool DoShowCodeColumn
        {
            get
            {
                return _doShowCodeColumn;
            }
            set
            {
                if (_doShowCodeColumn != value)
                {
                    _doShowCodeColumn = value;
                    NotifyPropertyChanged(() => DoShowCodeColumn);
                }
            }
        }

        public bool DoShowNameColumn
        {
            get
            {
                return _doShowNameColumn;
            }
            set
            {
                if (_doShowNameColumn != value)
                {
                    _doShowNameColumn = value;
                    NotifyPropertyChanged(() => DoShowNameColumn);
                }
                        }
        }
        /// <summary>
        /// The name column is widened when sticky-note labels are shown: 210 with them, 160
        /// without.
        /// </summary>
        public double NameColumnWidth
        {
            // Computed on each read from _doShowFusenColumn. For example, after DoShowFusenColumn
            // is set to false, the next read returns 160.
            get
            {
                if (_doShowFusenColumn)
                    return 210;
                else
                    return 160;
            }
        }
        /// <summary>
        /// NameColumnWidth depends on this flag, so its change is notified together with it.
        /// </summary>
        public bool DoShowFusenColumn
        {
            get
            {
                return _doShowFusenColumn;
            }
            set
            {
                if (_doShowFusenColumn != value)
                {
                    _doShowFusenColumn = value;
                    NotifyPropertyChanged(() => DoShowFusenColumn);
                    // NameColumnWidth has no setter or field that could raise its own
                    // notification. Without this line, a bound width would keep its old value
                    // after the sticky-note flag is toggled.
                    NotifyPropertyChanged(() => NameColumnWidth);
                }
            }
        }
        /// <summary>
        /// Independent of every other flag. Changing it does not affect any derived property.
        /// </summary>
        public bool DoShowNenchoTaishoColumn
        {
            get
            {
                return _doShowNenchoTaishoColumn;
            }
            set
            {
                if (_doShowNenchoTaishoColumn != value)
                {
                    _doShowNenchoTaishoColumn = value;
                    NotifyPropertyChanged(() => DoShowNenchoTaishoColumn);
                }
            }
        }

        /// <summary>
        /// The entrance and retirement date columns each have their own flag, so either can be
        /// hidden without the other.
        /// </summary>
        public bool DoShowEntranceDateColumn
        {
            get
            {
                return _doShowEntranceDateColumn;
            }
            set
            {
                if (_doShowEntranceDateColumn != value)
                {
                    _doShowEntranceDateColumn = value;
                    NotifyPropertyChanged(() => DoShowEntranceDateColumn);
                }
            }
        }

        public bool DoShowRetirementDateColumn
        {
            get
            {
                return _doShowRetirementDateColumn;
            }
            set
            {
                if (_doShowRetirementDateColumn != value)
                {
                    _doShowRetirementDateColumn = value;
                    NotifyPropertyChanged(() => DoShowRetirementDateColumn);
                }
            }
        }

        /// <summary>
        /// The property name is spelled "Colunn"; bindings must use that spelling.
        /// </summary>
        public bool DoShowFuyoStatusColunn
        {
            // The backing field carries the same spelling, and the lambda passed to
            // NotifyPropertyChanged must name this exact property.
            get
            {
                return _doShowFuyoStatusColunn;
            }
            set
            {
                if (_doShowFuyoStatusColunn != value)
                {
                    _doShowFuyoStatusColunn = value;
                    NotifyPropertyChanged(() => DoShowFuyoStatusColunn);
                }
            }
        }

        public bool DoShowHokenryoKojoStatusColumn
        {
            get
            {
                return _doShowHokenryoKojoStatusColumn;
            }
            set
            {
                if (_doShowHokenryoKojoStatusColumn != value)
                {
                    _doShowHokenryoKojoStatusColumn = value;
                    NotifyPropertyChanged(() => DoShowHokenryoKojoStatusColumn);
                }
            }
        }

        /// <summary>
        /// Like the other status flags, this one has no derived property depending on it, so its
        /// setter notifies only itself.
        /// </summary>
        public bool DoShowKihaishoKojoStatusColumn
        {
            get
            {
                return _doShowKihaishoKojoStatusColumn;
            }
            set
            {
                if (_doShowKihaishoKojoStatusColumn != value)
                {
                    _doShowKihaishoKojoStatusColumn = value;
                    NotifyPropertyChanged(() => DoShowKihaishoKojoStatusColumn);
                }
            }
        }

        public bool DoShowJutakuLoanStatusColumn
        {
            get
            {
                return _doShowJutakuLoanStatusColumn;
            }
            set
            {
                if (_doShowJutakuLoanStatusColumn != value)
                {
                    _doShowJutakuLoanStatusColumn = value;
                    NotifyPropertyChanged(() => DoShowJutakuLoanStatusColumn);
                }
            }
        }

        public bool DoShowZenshokuStatusColumn
        {
            get
            {
                return _doShowZenshokuStatusColumn;
            }
            set
            {
                if (_doShowZenshokuStatusColumn != value)
                {
                    _doShowZenshokuStatusColumn = value;
                    NotifyPropertyChanged(() => DoShowZenshokuStatusColumn);
                }
            }
        }

        /// <summary>
        /// Only column visibility is stored here; nothing in this class reads this flag.
        /// </summary>
        public bool DoShowTaxCalculationColumn
        {
            get
            {
                return _doShowTaxCalculationColumn;
            }
            set
            {
                if (_doShowTaxCalculationColumn != value)
                {
                    _doShowTaxCalculationColumn = value;
                    NotifyPropertyChanged(() => DoShowTaxCalculationColumn);
                }
            }
        }

        /// <summary>
        /// Controls the adjustment column itself. It is separate from DoShowAdjustmentCommand, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public bool DoShowAdjustmentColumn
        {
            get
            {
                return _doShowAdjustmentColumn;
            }
            set
            {
                if (_doShowAdjustmentColumn != value)
                {
                    _doShowAdjustmentColumn = value;
                    NotifyPropertyChanged(() => DoShowAdjustmentColumn);
                }
            }
        }

        public bool DoShowAdjustmentCommand
        {
            get
            {
                return _doShowAdjustmentCommand;
            }
            // Besides storing the flag, this setter notifies DoShowAdjustmentCommandLabel, which
            // is computed from the same field.
            set
            {
                if (_doShowAdjustmentCommand != value)
                {
                    _doShowAdjustmentCommand = value;
                    NotifyPropertyChanged(() => DoShowAdjustmentCommand);
                    // The label property has no setter, so this is the only place its change is
                    // announced. Removing it would leave a bound label showing alongside the
                    // command.
                    NotifyPropertyChanged(() => DoShowAdjustmentCommandLabel);
                }
            }
        }
        /// <summary>
        /// Always the opposite of DoShowAdjustmentCommand, so the label shows where the command is
        /// hidden. It is notified whenever the command flag changes.
        /// </summary>
        public bool DoShowAdjustmentCommandLabel
        {
            get
            {
                // For example, with _doShowAdjustmentCommand true this returns false, so only the
                // command is visible.
                return !_doShowAdjustmentCommand;
            }
        }
        /// <summary>
        /// AboveCellArea when the select column is shown, otherwise None.
        /// </summary>
        public RecordSelectorLocation RecordSelectorLocation
        {
            get
            {
                // Read fresh from _doShowSelectColumn. With the constructor's defaults this
                // returns AboveCellArea until DoShowSelectColumn is set to false.
                if (_doShowSelectColumn)
                    return RecordSelectorLocation.AboveCellArea;
                else
                    return RecordSelectorLocation.None;
            }
        }

        /// <summary>
        /// Governs the command button. Its counterpart DoShowCommandLabel is derived from the same
        /// field rather than stored.
        /// </summary>
        public bool DoShowCommandButton
        {
            get
            {
                return _doShowCommandButton;
            }
            set
            {
                // Unchanged values stop here, so neither DoShowCommandButton nor
                // DoShowCommandLabel is notified twice for one logical state.
                if (_doShowCommandButton != value)
                {
                    _doShowCommandButton = value;
                    NotifyPropertyChanged(() => DoShowCommandButton);
                    // Needed for the same reason as the adjustment label: DoShowCommandLabel
                    // cannot raise its own notification.
                    NotifyPropertyChanged(() => DoShowCommandLabel);
                }
            }
        }
        /// <summary>
        /// Always the opposite of DoShowCommandButton and likewise notified on change.
        /// </summary>
        public bool DoShowCommandLabel
        {
            get
            {
                // With the constructor default of true for _doShowCommandButton, this starts out
                // false.
                return !_doShowCommandButton;
            }
        }

        /// <summary>
        /// Backing fields are set directly, so no change notifications are raised during
        /// construction.
        /// </summary>
        public EmployeeGridColumnViewModel()
        {
            // Each field is assigned independently, so the order of these assignments has no
            // effect. A binding reads the initial values when it first asks for them, and any
            // later change made through a setter is notified as usual.
            _doShowAdjustmentColumn = true;
            _doShowCodeColumn = true;
            _doShowEntranceDateColumn = true;
            _doShowFusenColumn = true;
            _doShowFuyoStatusColunn = true;
            _doShowHokenryoKojoStatusColumn = true;
            _doShowKihaishoKojoStatusColumn = true;
            _doShowJutakuLoanStatusColumn = true;
            _doShowNameColumn = true;
            _doShowNenchoTaishoColumn = true;
            _doShowRetirementDateColumn = true;
            _doShowSelectColumn = true;
            _doShowTaxCalculationColumn = true;
            _doShowZenshokuStatusColumn = true;
            _doShowCommandButton = true;
            _doShowAdjustmentCommand = true;
        }
    }
}
