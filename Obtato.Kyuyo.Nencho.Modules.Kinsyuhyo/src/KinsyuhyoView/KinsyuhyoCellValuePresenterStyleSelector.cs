/*
 * Chooses the style for each cell of the record tree grid from the row's record kind, the column's
 * field name and the row's place in the tree. Grand-total rows get one band of styles across the
 * five hierarchy columns. For other rows, the column matching the row's depth draws a connector,
 * the next column holds the toggle for subtotal rows, and shallower columns draw a vertical line
 * only while the ancestor at that depth has later siblings.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView
{
	using System.Windows;
	using System.Windows.Controls;
	using Infragistics.Windows.DataPresenter;

	using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
	using System.Linq;

	public class KinsyuhyoCellValuePresenterStyleSelector : StyleSelector
	{
		public const string CellValueBaseStyle = "CellValueBaseStyle";
		public const string NumberCellStyle = "NumberCellStyle";

		public const string GrandTotalNodeCenterStyle = "GrandTotalNodeCenterStyle";
		public const string GrandTotalNodeLeftStyle = "GrandTotalNodeLeftStyle";
		public const string GrandTotalNodeRightStyle = "GrandTotalNodeRightStyle";
		public const string GrandTotalLabelStyle = "GrandTotalLabelStyle";
		public const string GrandTotalNumberCellStyle = "GrandTotalNumberCellStyle";

		public const string NodeToggleStyle = "NodeToggleStyle";
		public const string NodeFirstChildStyle = "NodeFirstChildStyle";
		public const string NodeLastChildStyle = "NodeLastChildStyle";
		public const string NodeMiddleChildStyle = "NodeMiddleChildStyle";
		public const string NodeConnectStyle = "NodeConnectStyle";

		/// <summary>
		/// The container must be a CellValuePresenter or the cast throws; a row whose data item is
		/// not a KinsyuhyoRecordModel gets null, so no style is chosen.
		/// </summary>
		public override Style SelectStyle(object item, DependencyObject container)
		{
			CellValuePresenter cvp = (CellValuePresenter)container;
			KinsyuhyoRecordModel record = cvp.Record.DataItem as KinsyuhyoRecordModel;
			if (record == null) { return null; }

			string key;

			string fieldName = cvp.Field.Name;
			// Grand-total rows ignore depth: the hierarchy columns form left, centre and right
			// pieces of one band, 氏名 gets a label style and the rest number styles.
			if (record.Kind == KinsyuhyoRecordModel.RecordKind.GrandTotal)
			{
				if (fieldName == "階層Lv1")
				{
					key = GrandTotalNodeLeftStyle;
				}
				else if (new[] { "階層Lv2", "階層Lv3", "階層Lv4" }.Contains(fieldName))
				{
					key = GrandTotalNodeCenterStyle;
				}
				else if (fieldName == "階層Lv5")
				{
					key = GrandTotalNodeRightStyle;
				}
				else if (fieldName == "氏名")
				{
					key = GrandTotalLabelStyle;
				}
				else
				{
					key = GrandTotalNumberCellStyle;
				}
			}
			else
			{
				if (fieldName == "階層Lv1")
				{
					// A top-level row draws a connector only when other top-level rows exist; a
					// single top-level row leaves the column plain.
					if (record.Depth == 0)
					{
						if (record.ExistsSiblingRecord)
						{
							if (record.IsFirstRecord) { key = NodeFirstChildStyle; }
							else if (record.IsLastRecord) { key = NodeLastChildStyle; }
							else { key = NodeMiddleChildStyle; }
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else
					{
						// A deeper row continues the vertical line unless its top-level ancestor
						// is the last top-level row. Example: a depth-2 row whose depth-0 ancestor
						// is last gets the base style.
						key = record.GetParentRecord(0).IsLastRecord ? CellValueBaseStyle : NodeConnectStyle;
					}
				}
				else if (fieldName == "階層Lv2")
				{
					// Every depth-0 row shows the toggle in this column, whatever its kind.
					if (record.Depth == 0)
					{
						key = NodeToggleStyle;
					}
					else if (record.Depth == 1)
					{
						// At depth 1 only subtotal rows draw a connector, and only the last or
						// middle shape is used here.
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							if (record.IsLastRecord) { key = NodeLastChildStyle; }
							else { key = NodeMiddleChildStyle; }
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else
					{
						key = record.GetParentRecord(1).IsLastRecord ? CellValueBaseStyle : NodeConnectStyle;
					}
				}
				else if (fieldName == "階層Lv3")
				{
					if (record.Depth == 0)
					{
						key = CellValueBaseStyle;
					}
					else if (record.Depth == 1)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							key = NodeToggleStyle;
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else if (record.Depth == 2)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							if (record.IsLastRecord) { key = NodeLastChildStyle; }
							else { key = NodeMiddleChildStyle; }
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else
					{
						key = record.GetParentRecord(2).IsLastRecord ? CellValueBaseStyle : NodeConnectStyle;
					}
				}
				else if (fieldName == "階層Lv4")
				{
					// Lv3 to Lv5 repeat the pattern one level deeper each: the base style for rows
					// too shallow to reach the column, and a toggle for subtotals one level above
					// it.
					if (record.Depth <= 1)
					{
						key = CellValueBaseStyle;
					}
					else if (record.Depth == 2)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							key = NodeToggleStyle;
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else if (record.Depth == 3)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							if (record.IsLastRecord) { key = NodeLastChildStyle; }
							else { key = NodeMiddleChildStyle; }
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else
					{
						key = record.GetParentRecord(3).IsLastRecord ? CellValueBaseStyle : NodeConnectStyle;
					}
				}
				else if (fieldName == "階層Lv5")
				{
					if (record.Depth <= 2)
					{
						key = CellValueBaseStyle;
					}
					else if (record.Depth == 3)
					{
						if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
						{
							key = NodeToggleStyle;
						}
						else
						{
							key = CellValueBaseStyle;
						}
					}
					else
					{
						key = CellValueBaseStyle;
					}
				}
				else if (new[] { "氏名", "部門", "支給形態" }.Contains(fieldName))
				{
					key = CellValueBaseStyle;
				}
				else
				{
					key = NumberCellStyle;
				}
			}

			// FindResource searches upward from the cell, so every key above must be defined in
			// reachable resources or the call throws.
			return (Style)((FrameworkElement)container).FindResource(key);
		}
	}
}
