// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter.Events): the arguments of the events a
// data presenter raises. All are routed event arguments, so handlers can mark them handled.
using System;
using System.Windows;
using System.Windows.Input;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter.Events
{
    /// <summary>Routed event arguments that a handler can cancel.</summary>
    public abstract class CancellableRoutedEventArgs : RoutedEventArgs
    {
        protected CancellableRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        /// <summary>Set to stop the action the event announces.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>A record was created or its data item was replaced.</summary>
    public class InitializeRecordEventArgs : RoutedEventArgs
    {
        public InitializeRecordEventArgs(RoutedEvent routedEvent, Record record, bool reInitialize)
            : base(routedEvent)
        {
            Record = record;
            ReInitialize = reInitialize;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<InitializeRecordEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Record Record { get; private set; }

        /// <summary>False the first time a record is initialized, true when it is initialized again.</summary>
        public bool ReInitialize { get; private set; }
    }

    /// <summary>A record is about to become the active record.</summary>
    public class RecordActivatingEventArgs : CancellableRoutedEventArgs
    {
        public RecordActivatingEventArgs(RoutedEvent routedEvent, Record record)
            : base(routedEvent)
        {
            Record = record;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<RecordActivatingEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Record Record { get; private set; }
    }

    /// <summary>A record became the active record.</summary>
    public class RecordActivatedEventArgs : RoutedEventArgs
    {
        public RecordActivatedEventArgs(RoutedEvent routedEvent, Record record)
            : base(routedEvent)
        {
            Record = record;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<RecordActivatedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Record Record { get; private set; }
    }

    /// <summary>A cell became the active cell.</summary>
    public class CellActivatedEventArgs : RoutedEventArgs
    {
        public CellActivatedEventArgs(RoutedEvent routedEvent, Cell cell)
            : base(routedEvent)
        {
            Cell = cell;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<CellActivatedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Cell Cell { get; private set; }
    }

    /// <summary>The records shown in the scrolling area changed.</summary>
    public class RecordsInViewChangedEventArgs : RoutedEventArgs
    {
        public RecordsInViewChangedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<RecordsInViewChangedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }
    }

    /// <summary>A field layout is being chosen for a data item; a handler may assign another one.</summary>
    public class AssigningFieldLayoutToItemEventArgs : RoutedEventArgs
    {
        public AssigningFieldLayoutToItemEventArgs(RoutedEvent routedEvent, object item, FieldLayout fieldLayout, ExpandableFieldRecord parentExpandableFieldRecord)
            : base(routedEvent)
        {
            Item = item;
            FieldLayout = fieldLayout;
            ParentExpandableFieldRecord = parentExpandableFieldRecord;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<AssigningFieldLayoutToItemEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public object Item { get; private set; }

        /// <summary>The layout the item's record will use.</summary>
        public FieldLayout FieldLayout { get; set; }

        /// <summary>The expandable field record the item is a child of; null for top-level items.</summary>
        public ExpandableFieldRecord ParentExpandableFieldRecord { get; private set; }
    }

    /// <summary>A command is about to run.</summary>
    public class ExecutingCommandEventArgs : CancellableRoutedEventArgs
    {
        public ExecutingCommandEventArgs(RoutedEvent routedEvent, RoutedCommand command)
            : base(routedEvent)
        {
            Command = command;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<ExecutingCommandEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public RoutedCommand Command { get; private set; }
    }

    /// <summary>A command ran.</summary>
    public class ExecutedCommandEventArgs : RoutedEventArgs
    {
        public ExecutedCommandEventArgs(RoutedEvent routedEvent, RoutedCommand command)
            : base(routedEvent)
        {
            Command = command;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<ExecutedCommandEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public RoutedCommand Command { get; private set; }
    }

    /// <summary>A cell is about to enter edit mode.</summary>
    public class EditModeStartingEventArgs : CancellableRoutedEventArgs
    {
        public EditModeStartingEventArgs(RoutedEvent routedEvent, Cell cell, ValueEditor editor)
            : base(routedEvent)
        {
            Cell = cell;
            Editor = editor;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<EditModeStartingEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Cell Cell { get; private set; }

        public ValueEditor Editor { get; private set; }
    }

    /// <summary>A cell entered edit mode.</summary>
    public class EditModeStartedEventArgs : RoutedEventArgs
    {
        public EditModeStartedEventArgs(RoutedEvent routedEvent, Cell cell)
            : base(routedEvent)
        {
            Cell = cell;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<EditModeStartedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Cell Cell { get; private set; }
    }

    /// <summary>A cell is about to leave edit mode, keeping or discarding the edit.</summary>
    public class EditModeEndingEventArgs : CancellableRoutedEventArgs
    {
        public EditModeEndingEventArgs(RoutedEvent routedEvent, Cell cell, bool acceptChanges)
            : base(routedEvent)
        {
            Cell = cell;
            AcceptChanges = acceptChanges;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<EditModeEndingEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public Cell Cell { get; private set; }

        /// <summary>True when the edited value is kept, false when it is discarded.</summary>
        public bool AcceptChanges { get; set; }
    }

    /// <summary>The selected records or cells changed.</summary>
    public class SelectedItemsChangedEventArgs : RoutedEventArgs
    {
        public SelectedItemsChangedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<SelectedItemsChangedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }
    }

    /// <summary>The user asked to sort by a field; the sort has not been applied yet.</summary>
    public class SortingEventArgs : CancellableRoutedEventArgs
    {
        public SortingEventArgs(RoutedEvent routedEvent, FieldSortDescription sortDescription)
            : base(routedEvent)
        {
            SortDescription = sortDescription;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<SortingEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public FieldSortDescription SortDescription { get; private set; }
    }

    /// <summary>A sort asked for by the user has been applied.</summary>
    public class SortedEventArgs : RoutedEventArgs
    {
        public SortedEventArgs(RoutedEvent routedEvent, FieldSortDescription sortDescription)
            : base(routedEvent)
        {
            SortDescription = sortDescription;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<SortedEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public FieldSortDescription SortDescription { get; private set; }
    }

    /// <summary>A cell presenter was created for a cell.</summary>
    public class InitializeCellValuePresenterEventArgs : RoutedEventArgs
    {
        public InitializeCellValuePresenterEventArgs(RoutedEvent routedEvent, CellValuePresenter cellValuePresenter)
            : base(routedEvent)
        {
            CellValuePresenter = cellValuePresenter;
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as EventHandler<InitializeCellValuePresenterEventArgs>;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }

        public CellValuePresenter CellValuePresenter { get; private set; }
    }
}
