/*
 * Chooses the print style for each grid cell of the report by naming a resource key and looking it
 * up from the cell itself. On the grand-total row the style depends on the column alone. On other
 * rows, the five hierarchy columns are styled by the record's depth, kind, sibling position and
 * ancestors, giving each cell a child, connector, toggle or plain node style; the remaining
 * columns get a text or number style. Keys not declared here, such as NumberCellStyle and the
 * grand-total keys, come from the base selector.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{
    /// <summary>
    /// 金種表印刷機能用のCellValuePresenter値用StyleSelector
    /// </summary>
    public class KinsyuhyoPrintCellValuePresenterStyleSelector : KinsyuhyoCellValuePresenterStyleSelector
    {
        #region 定数

        /// <summary>
        /// Resource keys for the print styles; each must exist as a resource reachable from the
        /// cell, since SelectStyle ends in FindResource, which throws for a missing key.
        /// </summary>
        public const string CellValuePrintCommonStyle
            = "CellValuePrintCommonStyle";

        public const string CellValuePrintCommonFirstLayerStyle
            = "CellValuePrintCommonFirstLayerStyle";

        public const string CellValuePrintCommonNonFirstLayerStyle
            = "CellValuePrintCommonNonFirstLayerStyle";

        /// <summary>
        /// Used on the grand-total row for every column not matched by an earlier branch, for
        /// example "部門" or "支給形態".
        /// </summary>
        public const string GrandTotalNumberCellDoubleStyle
            = "GrandTotalNumberCellDoubleStyle";
        /// <summary>
        /// The NonFirstLayer keys selected below are used only in the Lv2 to Lv5 columns, while the
        /// Lv1 column uses the base selector's node keys and CellValuePrintCommonFirstLayerStyle.
        /// </summary>
        public const string NodeConnectNonFirstLayerStyle
            = "NodeConnectNonFirstLayerStyle";
        public const string NodeMiddleChildNonFirstLayerStyle
            = "NodeMiddleChildNonFirstLayerStyle";
        public const string NodeLastChildNonFirstLayerStyle
            = "NodeLastChildNonFirstLayerStyle";
        public const string NodeFirstChildNonFirstLayerStyle
            = "NodeFirstChildNonFirstLayerStyle";
        public const string NodeToggleNonFirstLayerStyle
            = "NodeToggleNonFirstLayerStyle";

        #endregion

        /// <summary>
        /// CellValuePresenterにスタイルを当てる.
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <param name="container">CellValuePresenter</param>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The selector expects to be attached to CellValuePresenter cells; any other container
            // makes this cast throw.
            var cellValuePresenter = (CellValuePresenter)container;
            var record = (cellValuePresenter.Record.DataItem as KinsyuhyoRecordModel);
            // Rows whose data item is not a KinsyuhyoRecordModel get null, leaving the cell
            // without a style from this selector.
            if (record == null) return null;

            // 【KinsyuhyoRecordModel】のスタイルを取得する
            string styleKey = null;
            // The field name is matched literally against the column names below, so a renamed
            // field falls through to the default branch of its row type: the double style on the
            // grand-total row, NumberCellStyle elsewhere.
            var columnName = cellValuePresenter.Field.Name;

            // Grand-total rows ignore depth and sibling position; the style depends on the column
            // only.
            if (record.Kind == KinsyuhyoRecordModel.RecordKind.GrandTotal)
            {
                // (総合計行)
                if (columnName == "階層Lv1")
                {
                    // The hierarchy columns on this row take left, centre and right variants: Lv1
                    // left, Lv2 to Lv4 centre, Lv5 right.
                    styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.GrandTotalNodeLeftStyle;
                }

                else if (new string[] { "階層Lv2", "階層Lv3", "階層Lv4" }.Contains(columnName))
                {
                    styleKey = KinsyuhyoCellValuePresenterStyleSelector.GrandTotalNodeCenterStyle;
                }

                else if (columnName == "階層Lv5")
                {
                    styleKey = KinsyuhyoCellValuePresenterStyleSelector.GrandTotalNodeRightStyle;
                }

                else if (columnName == "氏名")
                {
                    styleKey = KinsyuhyoCellValuePresenterStyleSelector.GrandTotalLabelStyle;
                }

                else if (columnName == "一_金額" ||
                        columnName == "五_金額" ||
                        columnName == "十_金額" ||
                        columnName == "五十_金額" ||
                        columnName == "百_金額" ||
                        columnName == "五百_金額" ||
                        columnName == "一千_金額" ||
                        columnName == "二千_金額" ||
                        columnName == "五千_金額" ||
                        columnName == "一万_金額")
                {
                    // These ten amount columns share the single grand-total number style; any
                    // other column falls to the double style below.
                    styleKey = KinsyuhyoCellValuePresenterStyleSelector.GrandTotalNumberCellStyle;
                }
                else
                {
                    styleKey = GrandTotalNumberCellDoubleStyle;
                }
            }
            else
            {
                // In the Lv1 column, a depth-0 record with siblings gets the first, last or middle
                // child style, with first taking precedence when a record is both first and last.
                // A lone depth-0 record gets the plain first-layer style. Deeper records look at
                // GetParentRecord(0): if it is last, they get the plain style, otherwise the
                // connector style.
                if (columnName == "階層Lv1")
                {
                    // (階層Lv1カラム)
                    if (record.Depth == 0)
                    {
                        if (record.ExistsSiblingRecord)
                        {
                            if (record.IsFirstRecord)
                            {
                                styleKey = KinsyuhyoCellValuePresenterStyleSelector.NodeFirstChildStyle;
                            }
                            else if (record.IsLastRecord)
                            {
                                styleKey = KinsyuhyoCellValuePresenterStyleSelector.NodeLastChildStyle;
                            }
                            else
                            {
                                styleKey = KinsyuhyoCellValuePresenterStyleSelector.NodeMiddleChildStyle;
                            }
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonFirstLayerStyle;

                        }
                    }
                    else if (record.GetParentRecord(0).IsLastRecord)
                    {
                        styleKey = CellValuePrintCommonFirstLayerStyle;

                    }
                    else
                    {
                        styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeConnectStyle;
                    }
                }
                else if (columnName == "階層Lv2")
                {
                    // (階層Lv2カラム)
                    if (record.Depth == 0)
                    {
                        // A toggle sits one column to the right of its node column: for depth-0
                        // records always, here in Lv2, and for deeper records only when they are
                        // subtotals, in Lv3 for depth 1, Lv4 for depth 2 and Lv5 for depth 3.
                        styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeToggleNonFirstLayerStyle;
                    }
                    else if (record.Depth == 1)
                    {
                        // At its own level a subtotal gets the last or middle child style
                        // according to IsLastRecord; other kinds of depth-1 record get the plain
                        // style.
                        if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
                        {
                            if (record.IsLastRecord)
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeLastChildNonFirstLayerStyle;
                            }
                            else
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeMiddleChildNonFirstLayerStyle;
                            }
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else if (record.GetParentRecord(1).IsLastRecord)
                    {
                        // Records deeper than the column's level are decided by GetParentRecord
                        // with the level index (1 here, 2 for Lv3, 3 for Lv4): if that record is
                        // last, they get the plain style, otherwise the connector style.
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else
                    {
                        styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeConnectNonFirstLayerStyle;
                    }
                }
                else if (columnName == "階層Lv3")
                {
                    // (階層Lv3カラム)
                    if (record.Depth == 0)
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else if (record.Depth == 1)
                    {
                        if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
                        {
                            styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeToggleNonFirstLayerStyle;
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else if (record.Depth == 2)
                    {
                        // Example: a depth-2 subtotal whose IsLastRecord is true gets
                        // NodeLastChildNonFirstLayerStyle here. It gets the toggle style in Lv4
                        // and the plain style in Lv5, while its Lv2 style is decided by
                        // GetParentRecord(1) and its Lv1 style by GetParentRecord(0).
                        if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
                        {
                            if (record.IsLastRecord)
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeLastChildNonFirstLayerStyle;
                            }
                            else
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeMiddleChildNonFirstLayerStyle;
                            }
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else if (record.GetParentRecord(2).IsLastRecord)
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else
                    {
                        styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeConnectNonFirstLayerStyle;
                    }
                }
                else if (columnName == "階層Lv4") 
                {
                    // (階層Lv4カラム)
                    if (record.Depth <= 1)
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else if (record.Depth == 2)
                    {
                        if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal)
                        {
                            styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeToggleNonFirstLayerStyle;
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else if (record.Depth == 3)
                    {
                        if (record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal) 
                        {
                            if (record.IsLastRecord)
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeLastChildNonFirstLayerStyle;
                            }
                            else
                            {
                                styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeMiddleChildNonFirstLayerStyle;
                            }
                        }
                        else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else if (record.GetParentRecord(3).IsLastRecord)
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else
                    {
                        styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeConnectNonFirstLayerStyle;
                    }
                }
                else if (columnName == "階層Lv5")
                { 
                    // (階層Lv5カラム)
                    if (record.Depth <= 2)
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                    else if(record.Depth == 3)
                    {
                        if( record.Kind == KinsyuhyoRecordModel.RecordKind.Subtotal )
                        {
                            styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NodeToggleNonFirstLayerStyle;
                        }else
                        {
                            styleKey = CellValuePrintCommonNonFirstLayerStyle;
                        }
                    }
                    else
                    {
                        styleKey = CellValuePrintCommonNonFirstLayerStyle;
                    }
                }

                else if (new[] { "氏名", "部門", "支給形態" }.Contains(columnName))
                {
                    // 特定のカラム
                    styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.CellValuePrintCommonStyle;
                }

                else
                {
                    // 通常のカラム
                    styleKey = KinsyuhyoPrintCellValuePresenterStyleSelector.NumberCellStyle;
                }
            }

            // Every branch above assigns a key, so the lookup always receives one. FindResource
            // searches the cell's element tree and the application resources and throws if the key
            // is absent, and the cast fails if the resource is not a Style.
            return (Style)(((FrameworkElement)container).FindResource(styleKey));
        }
    }
}
