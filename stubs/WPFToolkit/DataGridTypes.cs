// Stand-in for the WPF Toolkit (WPFToolkit.dll): the small types of the DataGrid - the cell
// address (DataGridCellInfo), the enums and the editing event arguments.
using System;
using System.Windows;

namespace Microsoft.Windows.Controls
{
    /// <summary>Whether one row or several rows can be selected.</summary>
    public enum DataGridSelectionMode
    {
        Single,
        Extended,
    }

    /// <summary>What an edit call ends: the cell only, or the cell and its row.</summary>
    public enum DataGridEditingUnit
    {
        Cell,
        Row,
    }

    /// <summary>How an edit ends.</summary>
    public enum DataGridEditAction
    {
        Cancel,
        Commit,
    }

    /// <summary>
    /// The address of one cell: the row's data item and the column.
    /// </summary>
    public struct DataGridCellInfo : IEquatable<DataGridCellInfo>
    {
        public DataGridCellInfo(object item, DataGridColumn column)
        {
            Item = item;
            Column = column;
        }

        public object Item { get; }

        public DataGridColumn Column { get; }

        public bool IsValid => Item != null && Column != null;

        public bool Equals(DataGridCellInfo other) => Equals(Item, other.Item) && Column == other.Column;

        public override bool Equals(object obj) => obj is DataGridCellInfo other && Equals(other);

        public override int GetHashCode() => (Item?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);

        public static bool operator ==(DataGridCellInfo a, DataGridCellInfo b) => a.Equals(b);

        public static bool operator !=(DataGridCellInfo a, DataGridCellInfo b) => !a.Equals(b);
    }

    /// <summary>Raised before a cell enters editing; Cancel keeps it in display mode.</summary>
    public class DataGridBeginningEditEventArgs : EventArgs
    {
        public DataGridBeginningEditEventArgs(DataGridColumn column, DataGridRow row, RoutedEventArgs editingEventArgs)
        {
            Column = column;
            Row = row;
            EditingEventArgs = editingEventArgs;
        }

        public DataGridColumn Column { get; }
        public DataGridRow Row { get; }
        public RoutedEventArgs EditingEventArgs { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Raised once the editing element of a cell is loaded and prepared.</summary>
    public class DataGridPreparingCellForEditEventArgs : EventArgs
    {
        public DataGridPreparingCellForEditEventArgs(DataGridColumn column, DataGridRow row, RoutedEventArgs editingEventArgs, FrameworkElement editingElement)
        {
            Column = column;
            Row = row;
            EditingEventArgs = editingEventArgs;
            EditingElement = editingElement;
        }

        public DataGridColumn Column { get; }
        public DataGridRow Row { get; }
        public RoutedEventArgs EditingEventArgs { get; }
        public FrameworkElement EditingElement { get; }
    }

    /// <summary>Raised before a cell edit is committed or cancelled; Cancel keeps the cell editing.</summary>
    public class DataGridCellEditEndingEventArgs : EventArgs
    {
        public DataGridCellEditEndingEventArgs(DataGridColumn column, DataGridRow row, FrameworkElement editingElement, DataGridEditAction editAction)
        {
            Column = column;
            Row = row;
            EditingElement = editingElement;
            EditAction = editAction;
        }

        public DataGridColumn Column { get; }
        public DataGridRow Row { get; }
        public FrameworkElement EditingElement { get; }
        public DataGridEditAction EditAction { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Raised before a row edit is committed or cancelled; Cancel keeps the row editing.</summary>
    public class DataGridRowEditEndingEventArgs : EventArgs
    {
        public DataGridRowEditEndingEventArgs(DataGridRow row, DataGridEditAction editAction)
        {
            Row = row;
            EditAction = editAction;
        }

        public DataGridRow Row { get; }
        public DataGridEditAction EditAction { get; }
        public bool Cancel { get; set; }
    }
}
