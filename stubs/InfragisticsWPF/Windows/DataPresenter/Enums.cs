// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): enumerations the grid settings and
// records use.
namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Where a record is kept: scrolling with the others, or fixed below them.</summary>
    public enum FixedRecordLocation
    {
        Scrollable,
        FixedToBottom,
    }

    /// <summary>The kind of a record.</summary>
    public enum RecordType
    {
        DataRecord,
        ExpandableFieldRecord,
    }

    /// <summary>How cell presenters are generated. The stand-in realizes every cell either way.</summary>
    public enum CellContainerGenerationMode
    {
        Virtualize,
        LazyLoad,
    }

    /// <summary>When records are created from the data source. The stand-in always creates them all at once.</summary>
    public enum RecordLoadMode
    {
        Default,
        PreloadRecords,
    }

    /// <summary>How many records or cells the user can select.</summary>
    public enum SelectionType
    {
        Default,
        None,
        Single,
        Extended,
    }

    /// <summary>Where the group-by area is shown; the stand-in has no group-by area.</summary>
    public enum GroupByAreaLocation
    {
        Default,
        None,
    }

    /// <summary>Whether the user may fix a field in place.</summary>
    public enum AllowFieldFixing
    {
        Default,
        No,
    }

    /// <summary>Where the record selector is shown.</summary>
    public enum RecordSelectorLocation
    {
        None,
        AboveCellArea,
    }

    /// <summary>The unit of a <see cref="FieldLength"/>.</summary>
    public enum FieldLengthUnitType
    {
        Pixel,
    }
}
