// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the commands a data presenter executes
// (navigation between cells and records, edit mode, selection).
using System.Windows.Input;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Commands understood by <see cref="DataPresenterBase.ExecuteCommand(RoutedCommand)"/>.</summary>
    public static class DataPresenterCommands
    {
        public static readonly RoutedCommand CellAbove = Create("CellAbove");
        public static readonly RoutedCommand CellBelow = Create("CellBelow");
        public static readonly RoutedCommand CellLeft = Create("CellLeft");
        public static readonly RoutedCommand CellRight = Create("CellRight");
        public static readonly RoutedCommand CellNext = Create("CellNext");
        public static readonly RoutedCommand CellPrevious = Create("CellPrevious");
        public static readonly RoutedCommand CellNextByTab = Create("CellNextByTab");
        public static readonly RoutedCommand CellPreviousByTab = Create("CellPreviousByTab");
        public static readonly RoutedCommand CellFirstInRecord = Create("CellFirstInRecord");
        public static readonly RoutedCommand CellFirstOverall = Create("CellFirstOverall");
        public static readonly RoutedCommand CellLastOverall = Create("CellLastOverall");
        public static readonly RoutedCommand RecordAbove = Create("RecordAbove");
        public static readonly RoutedCommand RecordBelow = Create("RecordBelow");
        public static readonly RoutedCommand RecordNext = Create("RecordNext");
        public static readonly RoutedCommand RecordPrevious = Create("RecordPrevious");
        public static readonly RoutedCommand RecordFirstOverall = Create("RecordFirstOverall");
        public static readonly RoutedCommand RecordLastOverall = Create("RecordLastOverall");
        public static readonly RoutedCommand RecordFirstDisplayed = Create("RecordFirstDisplayed");
        public static readonly RoutedCommand StartEditMode = Create("StartEditMode");
        public static readonly RoutedCommand EndEditModeAndAcceptChanges = Create("EndEditModeAndAcceptChanges");
        public static readonly RoutedCommand EndEditModeAndDiscardChanges = Create("EndEditModeAndDiscardChanges");
        public static readonly RoutedCommand ClearAllSelected = Create("ClearAllSelected");

        internal static readonly RoutedCommand[] All =
        {
            CellAbove, CellBelow, CellLeft, CellRight, CellNext, CellPrevious, CellNextByTab, CellPreviousByTab,
            CellFirstInRecord, CellFirstOverall, CellLastOverall, RecordAbove, RecordBelow, RecordNext,
            RecordPrevious, RecordFirstOverall, RecordLastOverall, RecordFirstDisplayed, StartEditMode,
            EndEditModeAndAcceptChanges, EndEditModeAndDiscardChanges, ClearAllSelected,
        };

        private static RoutedCommand Create(string name)
        {
            return new RoutedCommand(name, typeof(DataPresenterCommands));
        }
    }
}
