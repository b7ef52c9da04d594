/*
 * Extends the Infragistics XamDataGrid into a file list whose row selection is carried by each
 * record's "IsSelected" cell rather than by the grid's own selection. A second single click on the
 * active editable cell of a checked row starts editing only after the system double-click interval
 * has passed. A double-click or Enter raises CustomActionEvent with the record's data item
 * instead. The mouse, key and edit-start overrides share the NeedInEditMode, IsDoubleClick and
 * MouseDownCell state. Setting EditCellName starts an edit, and clearing it calls CommitEnd.
 * Column widths are read from YDDispInfo on first load and written back on unload or dispatcher
 * shutdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Infragistics.Windows;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using Obtato.CommonApp.CCProxy;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Entity;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.ViewModel;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using MouseButton = System.Windows.Input.MouseButton;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using TraversalRequest = System.Windows.Input.TraversalRequest;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using TreeViewItem = System.Windows.Controls.TreeViewItem;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
	public partial class BaseListViewDataGrid : XamDataGrid
	{
		protected volatile bool _isDragging;
		/// <summary>
		/// Backing delegate for CustomActionEvent; OnKeyDown (Enter) and OnMouseDoubleClick invoke
		/// it with the active or clicked record's data item.
		/// </summary>
		protected Action<object, CustomActionEventArgs> _customActionEvent;

		/// <summary>
		/// ListType.None turns off column-width loading and saving; Recycle and History use their
		/// own stored column sets, and every other value uses the common one.
		/// </summary>
		public static readonly DependencyProperty ListTypeProperty = DependencyProperty.Register("ListType", typeof(ListType), typeof(BaseListViewDataGrid), new FrameworkPropertyMetadata(ListType.None, FrameworkPropertyMetadataOptions.None));
		/// <summary>
		/// A non-null value calls StartEditMode with that name; a change to null calls CommitEnd
		/// with the old name, or "" if there was none.
		/// </summary>
		public static readonly DependencyProperty EditCellNameProperty = DependencyProperty.Register("EditCellName", typeof(string), typeof(BaseListViewDataGrid), new FrameworkPropertyMetadata(null, OnEditCellNamePropertyPropertyChanged));
		/// <summary>
		/// The callback runs only on a change of value and acts only on true, so the property must
		/// go back to false before the active record can be re-sorted again.
		/// </summary>
		public static readonly DependencyProperty NeedRefreshSortPositionProperty = DependencyProperty.Register("NeedRefreshSortPosition", typeof(bool), typeof(BaseListViewDataGrid), new FrameworkPropertyMetadata(false, OnNeedRefreshSortPositionPropertyChanged));

		/// <summary>
		/// MouseDownCell is a two-slot press history: slot 1 holds the latest pressed cell, and
		/// slot 0 holds the one pressed before it.
		/// </summary>
		public BaseListViewDataGrid()
		{
			Loaded		+= ListView_Loaded;
			Unloaded	+= ListView_Unloaded;
			// Saving on dispatcher shutdown as well as on Unloaded means widths are written when
			// the application closes, not only when the control leaves the tree.
			Dispatcher.ShutdownStarted += Dispatcher_ShutdownStarted;
			this.MouseDownCell = new CellValuePresenter[2];
		}

		/// <summary>
		/// Set once any field reports a LabelWidthResolved change; SaveFieldsStatus then stores
		/// resolved widths instead of each field's declared Width.
		/// </summary>
		private bool IsFieldSizeChanged { get; set; }
		/// <summary>
		/// Keeps repeated Loaded events from attaching the field handlers twice and from
		/// re-applying the stored widths.
		/// </summary>
		private bool IsAlreadyLoaded { get; set; }
		/// <summary>
		/// One-shot flag set in OnPreviewGotKeyboardFocus and consumed in OnGotFocus, which moves
		/// focus to the header "chkLabel" control.
		/// </summary>
		private bool IsGettingFocus { get; set; }
		/// <summary>
		/// One-shot flag set when focus arrives from a CheckBox; OnGotFocus consumes it by moving
		/// focus to the previous element.
		/// </summary>
		private bool IsLosingFocus { get; set; }

		#region       - ThunWin32 Drag&Drop UsedProperties -

		protected Point StartPoint { get; set; }
		protected Record MouseDownRecord { get; set; }
		protected CellValuePresenter[] MouseDownCell { get; set; }

		#endregion    - ThunWin32 Drag&Drop UsedProperties -

		protected bool IsEnabledEnterKey		{ get; set; }
		/// <summary>
		/// Cleared on every preview mouse press and set by the double-click handlers; the delayed
		/// edit timer and OnEditModeStarting read it so a double-click never opens an editor.
		/// </summary>
		private bool IsDoubleClick { get; set; }

		/// <summary>
		/// Marks a click that should open the editor: a press on the editable active cell of a
		/// checked row, or a StartEditMode request. OnMouseUp, the timer and OnEditModeStarting
		/// read and reset it.
		/// </summary>
		protected bool NeedInEditMode { get; set; }

		/// <summary>
		/// True when an edit is requested by name or when the grid's active cell is already in edit
		/// mode.
		/// </summary>
		protected bool IsEditMode
		{
			get { return !string.IsNullOrEmpty(this.EditCellName) || (this.ActiveCell != null && this.ActiveCell.IsInEditMode);}
		}

		/// <summary>
		/// One-shot timer that is non-null only while a click-to-edit waits out the double-click
		/// interval.
		/// </summary>
		protected Timer InEditModeDelayTimer { get; set; }

		public ListType ListType
		{
			get { return (ListType)GetValue(ListTypeProperty); }
			set { SetValue(ListTypeProperty, value); }
		}

		public string EditCellName
		{
			get { return (string)GetValue(EditCellNameProperty); }
			set { SetValue(EditCellNameProperty, value); }
		}

		public bool NeedRefreshSortPosition
		{
			get { return (bool)GetValue(NeedRefreshSortPositionProperty); }
			set { SetValue(NeedRefreshSortPositionProperty, value);}
		}

		/// <summary>
		/// The callers here each pass a single data item, so DataItem holds one element.
		/// </summary>
		public class CustomActionEventArgs : EventArgs
		{
			public object[] DataItem { get; set; }
			public CustomActionEventArgs(params object[] dataItem)
			{
				this.DataItem = dataItem;
			}
		}
		public event Action<object, CustomActionEventArgs> CustomActionEvent
		{
			add { this._customActionEvent += value; }
			remove { this._customActionEvent -= value; }
		}

		#region PropertyChanged
		/// <summary>
		/// Non-null values go to StartEditMode, whose first pass re-assigns this same property and
		/// so lands here again.
		/// </summary>
		public static void OnEditCellNamePropertyPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var sender = (BaseListViewDataGrid)obj;
			if (e.NewValue != null)
			{
				sender.StartEditMode(e.NewValue.ToString());
			}
			else
			{
				sender.CommitEnd(e.OldValue != null ? e.OldValue.ToString() : "");
			}
		}

		private static void OnNeedRefreshSortPositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue)
			{
				var view = sender as BaseListViewDataGrid;
				if (view != null && view.ActiveRecord != null)
				{
					view.ActiveRecord.RefreshSortPosition();
				}
			}
		}
		#endregion
		#region Basic Events
		/// <summary>
		/// Needs at least one field layout. It watches every field of the first layout for width
		/// changes and then applies the stored widths, once per control.
		/// </summary>
		private void ListView_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.ListType != ListType.None && !this.IsAlreadyLoaded)
			{
				foreach (var field in this.FieldLayouts[0].Fields)
				{
					field.PropertyChanged += Field_PropertyChanged;
				}
				this.InitializeFields();
				this.IsAlreadyLoaded = true;
			}
		}

		/// <summary>
		/// The same save as on Unloaded; if both run, the file is written twice with the same
		/// content.
		/// </summary>
		private void Dispatcher_ShutdownStarted(object sender, EventArgs e)
		{
			if (this.ListType != ListType.None)
			{
				this.SaveFieldsStatus();
			}
		}

		private void ListView_Unloaded(object sender, RoutedEventArgs e)
		{
			if (this.ListType != ListType.None)
			{
				this.SaveFieldsStatus();
			}
		}

		/// <summary>
		/// Only LabelWidthResolved counts, so other field property changes leave the saved widths
		/// based on the declared Width.
		/// </summary>
		private void Field_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.ListType != ListType.None && e.PropertyName == "LabelWidthResolved")
			{
				this.IsFieldSizeChanged = true;
			}
		}
		#endregion
		#region Custom Method
		/// <summary>
		/// Works in two passes. When fieldName differs from EditCellName, it only assigns the
		/// property, and the change callback calls back with the same name. Example: EditCellName
		/// is null and StartEditMode("Name") runs; the property becomes "Name", the callback
		/// re-enters, the names now match, and the Name cell of the first checked record gets the
		/// grid's StartEditMode command.
		/// </summary>
		protected virtual void StartEditMode(string fieldName)
		{
			if (!string.Equals(this.EditCellName, fieldName))
			{
				this.EditCellName = fieldName;
			}
			else
			{
				// Matching empty names end up here and clear the edit request and the global
				// IsInEdit flag.
				if (string.IsNullOrEmpty(this.EditCellName))
				{
					this.NeedInEditMode = false;
					this.EditCellName = null;
					AppModel.Instance.IsInEdit = false;
				}
				else
				{
					this.NeedInEditMode = true;
					var selRecord = this.GetSelectedRecord();
					if (selRecord != null)
					{
						var activeCell = selRecord.Cells[fieldName];
						this.ActiveCell = activeCell;

						// The command re-enters OnEditModeStarting with NeedInEditMode already
						// true, which lets it pass that gate. The return value says whether the
						// command ran.
						var suc = this.ExecuteCommand(DataPresenterCommands.StartEditMode, activeCell);
						if (suc)
						{
							AppModel.Instance.IsInEdit = true;
						}
						else
						{
							// On failure the request is cleared only if no cell is actually
							// editing. Setting EditCellName to null fires the callback, which
							// calls CommitEnd.
							if (this.ActiveCell == null || !this.ActiveCell.IsInEditMode)
							{
								this.EditCellName = null;
								AppModel.Instance.IsInEdit = false;
							}
						}
					}
					else
					{
						if (this.ActiveCell == null || !this.ActiveCell.IsInEditMode)
						{
							this.EditCellName = null;
							AppModel.Instance.IsInEdit = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the first record in list order whose IsSelected cell holds a boxed true, or null
		/// when none is checked. Every record is treated as a DataRecord with an IsSelected field.
		/// </summary>
		protected DataRecord GetSelectedRecord()
		{
			DataRecord result = null;
			foreach (DataRecord item in this.Records)
			{
				var isSelct = item.Cells["IsSelected"].Value ;
				if (isSelct.Equals(true))
				{
					result = item;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// A pair with Value false means the cell was reached only by searching in the other
		/// direction (see GetUIElementUnderMouse), so nothing is activated and the active cell and
		/// record are cleared.
		/// </summary>
		protected void SetActiveItem(KeyValuePair<CellValuePresenter, bool> underMouse)
		{
			this.SetActiveItem(!underMouse.Value ? null : underMouse.Key.Record.Cells[underMouse.Key.Field]);
		}
		/// <summary>
		/// The grid's own cell and record selection is always emptied, because selection here lives
		/// in the IsSelected cells.
		/// </summary>
		protected void SetActiveItem(Cell cell)
		{
			this.SelectedItems.Cells.Clear();
			this.SelectedItems.Records.Clear();

			if (cell == null)
			{
				this.ActiveCell = null;
				this.ActiveRecord = null;
			}
			else
			{
				this.ActiveCell = cell;
				this.ActiveRecord = cell.Record;
			}
		}

		/// <summary>
		/// Makes the active record the checked row. Without the flag, a click on an already checked
		/// row keeps the existing multi-selection; for example, with three rows checked, clicking
		/// one leaves all three checked. With the flag, every other row is unchecked. It does
		/// nothing when there is no active record or cell, or when the active cell is the
		/// IsSelected column.
		/// </summary>
		protected void SetIsSeletedField(bool isOnlyActiveRecordSelected = false)
		{
			if (this.ActiveRecord == null || this.ActiveCell == null ||
				string.Equals("IsSelected", this.ActiveCell.Field.Name, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			this.SelectedItems.Cells.Clear();
			this.SelectedItems.Records.Clear();
			if (!isOnlyActiveRecordSelected && (Boolean)((this.ActiveRecord as DataRecord).Cells["IsSelected"].Value))
			{
				return;
			}

			foreach (var row in this.Records)
			{
				(row as DataRecord).Cells["IsSelected"].Value = false;
			}
			// The uncheck loop above treats every record as a DataRecord, but only a data record
			// is checked here.
			if (this.ActiveRecord.IsDataRecord)
			{
				(this.ActiveRecord as DataRecord).Cells["IsSelected"].Value = true;
			}
		}

		/// <summary>
		/// Takes the position relative to this grid from mouse or drag arguments; any other
		/// argument type yields null.
		/// </summary>
		protected KeyValuePair<T, bool>? GetUIElementUnderMouse<T>(bool isAncestor, EventArgs e, bool needOtherDirection) where T : DependencyObject
		{
			Point? position = null;
			if (e is MouseEventArgs)
			{
				position = (e as MouseEventArgs).GetPosition(this);
			}
			else if (e is DragEventArgs)
			{
				position = (e as DragEventArgs).GetPosition(this);
			}
			if (!position.HasValue)
			{
				return null;
			}
			return this.GetUIElementUnderMouse<T>(isAncestor, position.Value, needOtherDirection);
		}
		/// <summary>
		/// Key is the found element. Value is true when the hit element is a T or one was found in
		/// the requested direction, and false when it was found only by the fallback search in the
		/// opposite direction. Example: a hit on an element inside a CellValuePresenter with
		/// isAncestor true returns (cell, true); a hit on an element that contains cells instead
		/// finds a descendant cell on the fallback and returns (cell, false).
		/// </summary>
		protected KeyValuePair<T, bool>? GetUIElementUnderMouse<T>(bool isAncestor, Point mousePosition, bool needOtherDirection) where T : DependencyObject
		{
			var element = this.InputHitTest(mousePosition);
			if (element == null)
			{
				return null;
			}

			if (element is T)
			{
				return new KeyValuePair<T, bool>(element as T, true);
			}

			var t = default(T);
			if (isAncestor)
			{
				t = Utilities.GetAncestorFromType(element as FrameworkElement, typeof(T), true) as T;
			}
			else
			{
				t = Utilities.GetDescendantFromType<T>(element as DependencyObject, true, null);
			}

			if (t != null)
			{
				return new KeyValuePair<T, bool>(t, true);
			}
			else if (needOtherDirection)
			{
				// The recursive call passes false, so the fallback searches the opposite direction
				// once and never loops back.
				var result = this.GetUIElementUnderMouse<T>(!isAncestor, mousePosition, false);
				return !result.HasValue ? result : new KeyValuePair<T, bool>(result.Value.Key, false);
			}

			return null;
		}

		/// <summary>
		/// Finds the first descendant of type T in the grid and focuses the element with the given
		/// name under that descendant's parent; it does nothing when no T exists.
		/// </summary>
		protected void SetFirstControlFocusByTypeAndName<T>(string name)
		{
			var parentCtrl = Utilities.GetDescendantFromType(this, typeof(T), false) as FrameworkElement;
			if (parentCtrl == null)
			{
				return;
			}
			SetControlFocusByName(name, parentCtrl);
		}
		protected void SetControlFocusByName(string name, FrameworkElement parentCtrl)
		{
			// Requires an element with this name below parentCtrl.Parent.
			Utilities.GetDescendantFromName(parentCtrl.Parent, name).Focus();
		}
		#endregion
		#region Context Menu
		/// <summary>
		/// Syncs each context menu item with the MenuViewModel item at the same index and reports
		/// whether any menu item ends up enabled. Items flagged ListViewItemSelected are disabled
		/// when no row is checked. Only the first min(view-model count, menu count) items are
		/// synced; the rest keep their state. Every menu item must be a MenuItem.
		/// </summary>
		private bool HasEnabledContextMenuItem()
		{
			if (this.ContextMenu == null)
			{
				return false;
			}
			if (!this.ContextMenu.HasItems)
			{
				return false;
			}
			var sele = this.GetSelectedRecord();
			var menuViewModel = Application.Current.FindResource("MenuViewModel") as MenuViewModel;
			if (menuViewModel != null)
			{
				var count = Math.Min(menuViewModel.MenuItems.Count, this.ContextMenu.Items.Count);
				for (var i = 0; i < count; i++)
				{
					// A null Header is taken to mean the item has not been bound yet, so SetBind
					// runs only for such items.
					if ((this.ContextMenu.Items[i] as MenuItem).Header == null)
					{
						menuViewModel.MenuItems[i].SetBind(this.ContextMenu.Items[i] as MenuItem);
					}
					(this.ContextMenu.Items[i] as MenuItem).IsEnabled = menuViewModel.MenuItems[i].Command.CanExecute(null);
					if ((this.ContextMenu.Items[i] as MenuItem).IsEnabled &&
						(menuViewModel.MenuItems[i].Type & MenuItemType.ListViewItemSelected) == MenuItemType.ListViewItemSelected &&
						sele == null)
					{
						(this.ContextMenu.Items[i] as MenuItem).IsEnabled = false;
					}
				}
			}
			foreach (MenuItem item in this.ContextMenu.Items)
			{
				if (item.IsEnabled)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Turning off hit testing and focus along with visibility keeps a hidden menu from taking
		/// clicks or keyboard focus.
		/// </summary>
		private void SetContextMenuVisible(bool isVisible)
		{
			if (this.ContextMenu == null)
			{
				return;
			}
			this.ContextMenu.Visibility = isVisible ? Visibility.Visible : Visibility.Hidden;
			if (this.ContextMenu.Visibility == Visibility.Visible)
			{
				this.ContextMenu.IsHitTestVisible = true;
				this.ContextMenu.Focusable = true;
			}
			else
			{
				this.ContextMenu.IsHitTestVisible = false;
				this.ContextMenu.Focusable = false;
			}
		}
		#endregion
		#region Save Status
		/// <summary>
		/// Loads the stored display info. If no file exists, defaults for this ListType are created
		/// and saved at once; otherwise the stored data is checked against this ListType. Each
		/// stored width is then applied to the field whose name matches case-insensitively, and
		/// stored columns missing from the layout are skipped.
		/// </summary>
		private void InitializeFields()
		{
			if (this.ListType != ListType.None)
			{
				var ydDispInfo = YDDispInfo.LoadFile();
			
				if (ydDispInfo == null)
				{
					ydDispInfo = new YDDispInfo();
					ydDispInfo.InitializeColumnInfo(this.ListType);
					ydDispInfo.SaveData();
				}
				else
				{
						ydDispInfo.CheckColumnInfo(this.ListType);
				}
				
				ColumnInfo info = null;
				switch (this.ListType)
				{
					case ListType.Recycle :
						info = ydDispInfo.RecycleColumnInfo;
						break ;
					case ListType.History :
						info = ydDispInfo.HistoryColumnInfo;
						break ;
					default:
						info = ydDispInfo.ColumnInfo;
						break;
				}

				for (int i = 0; i < info.ColumnItem.Count; i++)
				{
					var item = info.ColumnItem[i];
					if (this.FieldLayouts[0].Fields.Any(n => string.Equals(n.Name, item.ColumnName, StringComparison.OrdinalIgnoreCase)))
					{
						(this.FieldLayouts[0].Fields[item.ColumnName] as FieldItem).Width = new FieldLength(item.Width);
					}
				}
			}
		}

		/// <summary>
		/// Replaces this ListType's stored column set with the current layout and writes the file.
		/// Visual columns are read in position order starting at 2 for Recycle and the default list
		/// and at 1 for History, so earlier positions are not stored. Example: a Recycle layout
		/// with 6 fields stores positions 2 to 5, up to four entries in display order.
		/// </summary>
		private void SaveFieldsStatus()
		{
			if (this.ListType != ListType.None)
			{
				var ydDispInfo = YDDispInfo.LoadFile();
				if (ydDispInfo == null)
				{
					ydDispInfo = new YDDispInfo();
				}

				ColumnInfo info = null;
				int index = 1;
				switch (this.ListType)
				{
					case ListType.Recycle :
						ydDispInfo.RecycleColumnInfo = new ColumnInfo();
						info = ydDispInfo.RecycleColumnInfo;
						index = 2;
						break ;
					case ListType.History :
						ydDispInfo.HistoryColumnInfo = new ColumnInfo();
						info = ydDispInfo.HistoryColumnInfo;
						break ;
					default:
						ydDispInfo.ColumnInfo = new ColumnInfo();
						info = ydDispInfo.ColumnInfo;
						index = 2;
						break;
				}
				
				for (; index < this.FieldLayouts[0].Fields.Count; index++)
				{
					var field = this.FieldLayouts[0].Fields.FirstOrDefault(i => ((FieldItem)i).ActualPosition.Column == index);
					if (field != null)
					{
						// Before any width change has been seen, the declared Width is stored, so
						// each saved field needs an explicit Width value.
						var size = this.IsFieldSizeChanged ? ((FieldItem)field).LabelWidthResolved :
							((FieldItem)field).Width.Value.Value;
						info.ColumnItem.Add(new ColumnItem
						{
							ColumnName = ((FieldItem)field).Name,
							Width = size
						});
					}
				}
				ydDispInfo.SaveData();
			}
		}
		#endregion
		#region Overridden
		/// <summary>
		/// Consumes the focus flags set during the preview: arriving from a tree item, menu item or
		/// button lands on the header "chkLabel", and arriving from a CheckBox passes focus back to
		/// the previous element.
		/// </summary>
		protected override void OnGotFocus(RoutedEventArgs e)
		{
			if (this.IsGettingFocus)
			{
				this.SetFirstControlFocusByTypeAndName<LabelPresenter>("chkLabel");
				this.IsGettingFocus = false;
			}

			if (this.IsLosingFocus)
			{
				var request = new TraversalRequest(FocusNavigationDirection.Previous);
				(this as UIElement).MoveFocus(request);
				this.IsLosingFocus = false;
			}

			base.OnGotFocus(e);
		}

		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			// Flags are set only when the grid itself receives keyboard focus, not when one of its
			// cells does.
			if (Keyboard.FocusedElement is FrameworkElement && e.NewFocus is BaseListViewDataGrid)
			{
				if (e.OldFocus is CheckBox)
				{
					this.IsLosingFocus = true;
				}
				else if (e.OldFocus is TreeViewItem || e.OldFocus is MenuItem || e.OldFocus is Button)
				{
					this.IsGettingFocus = true;
				}
			}
			base.OnPreviewGotKeyboardFocus(e);
		}

		/// <summary>
		/// With no modifiers, Right or Down on "chkLabel" enters the first "chkField" cell, and
		/// Left or Up from the IsSelected cell of the first record returns to "chkLabel". Enter on
		/// a non-IsSelected cell outside edit mode, when IsEnabledEnterKey is set and the focused
		/// cell's editor is absent or writable, checks only that row and raises the custom action.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keyboard.Modifiers == ModifierKeys.None)
			{
				var cellValuePesenter = Keyboard.FocusedElement as FrameworkElement;
				if (e.Key == Key.Right || e.Key == Key.Down)
				{
					if (cellValuePesenter.Name == "chkLabel")
					{
						this.SetFirstControlFocusByTypeAndName<CellValuePresenter>("chkField");
						e.Handled = true;
					}
				}
				else if (e.Key == Key.Left || e.Key == Key.Up)
				{
					if (this.ActiveRecord != null && this.ActiveRecord.Index == 0)
					{
						if (this.ActiveCell != null && this.ActiveCell.Field.Name == "IsSelected")
						{
							this.SetFirstControlFocusByTypeAndName<LabelPresenter>("chkLabel");
							e.Handled = true;
						}
					}
				}
				else if (e.Key == Key.Return || e.Key == Key.Return)
				{
					if (this.ActiveRecord != null && !this.IsEditMode && this.ActiveCell != null && !string.Equals("IsSelected", this.ActiveCell.Field.Name, StringComparison.OrdinalIgnoreCase))
					{
						this.NeedInEditMode = false;
						var curentPresenter = cellValuePesenter as CellValuePresenter;
						if (IsEnabledEnterKey && curentPresenter != null && (curentPresenter.Editor == null || (curentPresenter.Editor != null && curentPresenter.Editor.IsReadOnly == false)))
						{
							this.SetIsSeletedField(true);
							if (this._customActionEvent != null)
							{
								this._customActionEvent(this, new CustomActionEventArgs((this.ActiveRecord as DataRecord).DataItem));
							}
						}
					}
				}
			}
			else if (Keyboard.Modifiers == ModifierKeys.Shift)
			{
				// F10 can arrive as Key.System with the real key in SystemKey, so both forms are
				// tested.
				if (e.Key == Key.F10 || (e.Key == Key.System && e.SystemKey == Key.F10))
				{
					if (!this.IsEditMode)
					{
						// Shift+F10 here and the Apps key in OnKeyUp hide the menu outside edit
						// mode; only OnMouseUp makes it visible again.
						this.SetContextMenuVisible(false);
						e.Handled = true;
					}
				}
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.Key == Key.Apps)
			{
				if (!this.IsEditMode)
				{
					this.SetContextMenuVisible(false);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Tab and Shift+Tab cell navigation is cancelled before the base class runs it.
		/// </summary>
		protected override void OnExecutingCommand(ExecutingCommandEventArgs e)
		{
			if (e.Command == DataPresenterCommands.CellNextByTab || e.Command == DataPresenterCommands.CellPreviousByTab)
			{
				e.Cancel = true;
			}
			base.OnExecutingCommand(e);
		}

		/// <summary>
		/// After any command, focus on an item presenter in the IsSelected field moves on to its
		/// "chkField" control.
		/// </summary>
		protected override void OnExecutedCommand(ExecutedCommandEventArgs e)
		{
			var cellValuePresenter = Keyboard.FocusedElement as DataItemPresenter;
			if (cellValuePresenter != null && cellValuePresenter.Field.Name == "IsSelected")
			{
				SetControlFocusByName("chkField", cellValuePresenter);
			}
			base.OnExecutedCommand(e);
		}

		/// <summary>
		/// Resets the click state and shifts the pressed cell into the two-slot history. For a cell
		/// hit directly outside edit mode: a right press on IsSelected toggles that row, where null
		/// counts as unchecked. A left press on an editable, non-read-only cell outside the
		/// IsSelected, Icon and FormattedFilesize columns, in a checked row and equal to the active
		/// cell, sets NeedInEditMode, the first half of click-to-edit.
		/// </summary>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			this.NeedInEditMode = false;
			this.IsDoubleClick = false;
			if (e.ChangedButton == MouseButton.Right || e.ChangedButton == MouseButton.Left)
			{
				var underMouse = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, true);
				if (underMouse != null)
				{
					this.MouseDownCell[0] = this.MouseDownCell[1];
					this.MouseDownCell[1] = underMouse.Value.Key;
					this.MouseDownRecord = underMouse.Value.Key.Record;

					if (underMouse.Value.Value)
					{
						if (!this.IsEditMode)
						{
							if (e.ChangedButton == MouseButton.Right)
							{
								if (string.Equals("IsSelected", underMouse.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
								{

									this.ActiveRecord = underMouse.Value.Key.Record;
									underMouse.Value.Key.Record.Cells["IsSelected"].Value = underMouse.Value.Key.Record.Cells["IsSelected"].Value == null || !(Boolean)underMouse.Value.Key.Record.Cells["IsSelected"].Value;
								}
							}
							else if (e.ChangedButton == MouseButton.Left)
							{
								if (!string.Equals("IsSelected", underMouse.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
								{
									if (!string.Equals("Icon", underMouse.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
									{
										if (!string.Equals("FormattedFilesize", underMouse.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
										{
											if ((Boolean) underMouse.Value.Key.Record.Cells["IsSelected"].Value)
											{
												if (underMouse.Value.Key.Field.AllowEditResolved)
												{
													if (!underMouse.Value.Key.Editor.IsReadOnly && this.ActiveCell != null)
													{
														if (underMouse.Value.Key.Record.Cells[underMouse.Value.Key.Field].
															Equals(this.ActiveCell))
														{
															this.NeedInEditMode = true;
														}
													}
												}
											}
										}
									}
								}
							}
							// Without the flag, pressing an already checked row keeps any other
							// checked rows.
							this.SetActiveItem(underMouse.Value);
							this.SetIsSeletedField();
						}
						else if (!underMouse.Value.Key.Record.Cells[underMouse.Value.Key.Field].Equals(this.ActiveCell))
						{
							this.CommitEnd("");
							e.Handled = true;
						}
					}
					else if (e.ChangedButton == MouseButton.Left)
					{
						// A cell reached only by the fallback descendant search swallows the left
						// press.
						e.Handled = true;
					}
				}
				else
				{
					// Outside any cell, a press on the Icon header label is swallowed, and a right
					// press on a checkbox inside an item presenter toggles it, or ends the edit
					// when one is in progress.
					var underMouseLabel = this.GetUIElementUnderMouse<LabelPresenter>(true, e, false);
					if (underMouseLabel != null)
					{
						if (underMouseLabel.Value.Key.Field.Name == "Icon")
						{
							e.Handled = true;
						}
					}
					if (e.ChangedButton == MouseButton.Right)
					{
						var underMouseCheckbox = this.GetUIElementUnderMouse<CheckBox>(true, e, false);
						if (underMouseCheckbox != null)
						{
							if (this.GetUIElementUnderMouse<DataItemPresenter>(true, e, false) != null)
							{
								if (!this.IsEditMode)
								{
									underMouseCheckbox.Value.Key.IsChecked = !underMouseCheckbox.Value.Key.IsChecked;
								}
								else
								{
									this.CommitEnd("");
								}
							}
						}
					}
				}
			}
			base.OnPreviewMouseDown(e);
		}

		/// <summary>
		/// After the base handling, re-activates and focuses the latest pressed cell. BeginInvoke
		/// at Render priority queues this to run after the current press is fully processed.
		/// </summary>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);

			var underMouse = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, true);
			if (underMouse != null)
			{
				if (underMouse.Value.Value)
				{
					if (this.MouseDownCell != null && this.MouseDownCell[1] != null)
					{
						this.Dispatcher.BeginInvoke(new Action(() =>
						{
							this.ActiveCell = this.MouseDownCell[1].Record.Cells[this.MouseDownCell[1].Field.Name];
							this.MouseDownCell[1].Focus(); 
						}), 
						DispatcherPriority.Render);
					}
				}
			}
		}

		/// <summary>
		/// The menu is hidden first and shown only when a right release calls for it and
		/// HasEnabledContextMenuItem finds an enabled item; otherwise the release is marked
		/// handled. A right release on the IsSelected column, on a header label or during an edit
		/// never shows it.
		/// </summary>
		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			this.SetContextMenuVisible(false);
			var ret = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, true);
			if (e.ChangedButton == MouseButton.Right)
			{
				if (ret != null)
				{
					if (ret.Value.Value)
					{
						if (!this.IsEditMode)
						{
							if (!string.Equals(ret.Value.Key.Field.Name, "IsSelected", StringComparison.OrdinalIgnoreCase))
							{
								if (this.HasEnabledContextMenuItem())
								{
									this.SetContextMenuVisible(true);
								}
								else
								{
									e.Handled = true;
								}
							}
							else
							{
								e.Handled = true;
							}
						}
					}
					else
					{
						if (this.HasEnabledContextMenuItem())
						{
							this.SetContextMenuVisible(true);
						}
						else
						{
							e.Handled = true;
						}
					}
				}
				else
				{
					var underMouseLabel = this.GetUIElementUnderMouse<LabelPresenter>(true, e, false);
					if (underMouseLabel == null)
					{
						if (this.HasEnabledContextMenuItem())
						{
							this.SetContextMenuVisible(true);
						}
						else
						{
							e.Handled = true;
						}
					}
					else
					{
						e.Handled = true;
					}
				}

			}

			// The second half of click-to-edit: if the press set NeedInEditMode and the released
			// cell still qualifies, a one-shot timer waits the system double-click time. For
			// example, with 500 ms, a release at t fires the timer at t+500. A double-click before
			// then sets IsDoubleClick and no edit starts.
			if (e.ChangedButton == MouseButton.Left)
			{
				if (ret != null)
				{
					if (ret.Value.Value)
					{
						if (!this.IsDoubleClick && this.NeedInEditMode)
						{
							if (!string.Equals("IsSelected", ret.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
							{
								if (!string.Equals("Icon", ret.Value.Key.Field.Name, StringComparison.OrdinalIgnoreCase))
								{
									if ((Boolean)ret.Value.Key.Record.Cells["IsSelected"].Value)
									{
										if (ret.Value.Key.Field.AllowEditResolved)
										{
											if (!ret.Value.Key.Editor.IsReadOnly && this.ActiveCell != null)
											{
												if (ret.Value.Key.Record.Cells[ret.Value.Key.Field].Equals(this.ActiveCell))
												{
													// A pending timer is left running, so repeated
													// releases start only one.
													if (this.InEditModeDelayTimer == null)
													{
														this.InEditModeDelayTimer = new Timer(
															(n) =>
															{
																// The timer callback runs off the UI thread, so the
																// work is marshalled back through Dispatcher.Invoke
																// before it touches the grid.
																Dispatcher.Invoke(new Action(() =>
																{
																	this.InEditModeDelayTimer.Dispose();
																	this.InEditModeDelayTimer = null;
																	if (!this.IsDoubleClick && this.NeedInEditMode)
																	{
																		this.SetIsSeletedField(true);
																		this.StartEditMode(ret.Value.Key.Field.Name);
																	}
																	this.IsDoubleClick = false;
																	this.NeedInEditMode = false;
																}));
															},
															null,
															System.Windows.Forms.SystemInformation.DoubleClickTime, Timeout.Infinite);
													}
													// Returning here keeps NeedInEditMode set for the
													// timer to read.
													return;
												}
											}
										}
									}
								}
							}
							this.NeedInEditMode = false;
						}
					}
					else
					{
						if (this.ActiveCell == null || !this.IsEditMode)
						{
							this.SetActiveItem((Cell) null);
							foreach (var row in this.Records)
							{
								(row as DataRecord).Cells["IsSelected"].Value = false;
							}
							this.SetFirstControlFocusByTypeAndName<LabelPresenter>("chkLabel");
						}
					}
				}
			}
		}

		/// <summary>
		/// Marks a double-click in progress for the edit gates; right-button double-clicks are
		/// swallowed.
		/// </summary>
		protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
		{
			this.IsDoubleClick = true;

			if (e.ChangedButton == MouseButton.Right)
			{
				e.Handled = true;
			}
			base.OnPreviewMouseDoubleClick(e);
		}

		/// <summary>
		/// Gate for every grid edit start. It cancels when the field is not editable, the editor is
		/// read-only, a double-click is in progress, or a click-to-edit timer is pending. With
		/// NeedInEditMode false, the request is cancelled and rerouted through StartEditMode, whose
		/// StartEditMode command comes back here with NeedInEditMode true and continues below.
		/// </summary>
		protected override void OnEditModeStarting(EditModeStartingEventArgs args)
		{
			if (!args.Cell.Field.AllowEditResolved || args.Editor.IsReadOnly)
			{
				this.NeedInEditMode = false;
				this.IsDoubleClick = false;

				args.Cancel = true;
				args.Handled = true;
				return;
			}

			if (this.IsDoubleClick)
			{
				this.NeedInEditMode = false;
				this.IsDoubleClick = false;

				args.Cancel = true;
				args.Handled = true;
				return;
			}

			if (NeedInEditMode && InEditModeDelayTimer != null)
			{
				this.IsDoubleClick = false;

				args.Cancel = true;
				args.Handled = true;
				return;
			}

			if (!NeedInEditMode)
			{
				NeedInEditMode = true;

				args.Cancel = true;
				args.Handled = true;
				this.SetIsSeletedField(true);
				this.StartEditMode(args.Cell.Field.Name);
				return;
			}

			IsDoubleClick = false;
			NeedInEditMode = false;

			if (string.IsNullOrEmpty(this.EditCellName))
			{
				args.Cancel = true;
				args.Handled = true;
				return;
			}

			// Editing needs exactly one checked row; with two checked rows the request is
			// cancelled.
			if (this.Records.ToList().Where(n => (Boolean)((DataRecord)n).Cells["IsSelected"].Value).Count() != 1)
			{
				args.Cancel = true;
				args.Handled = true;
				return;
			}
			// An unchecked row is made active and becomes the only checked row before its editor
			// takes focus.
			if (!(Boolean)args.Cell.Record.Cells["IsSelected"].Value)
			{
				this.SetActiveItem(args.Cell);
				this.SetIsSeletedField(true);
			}
			args.Editor.Focus();
			base.OnEditModeStarting(args);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Outside edit mode, a left double-click on a non-IsSelected cell raises the custom action
		/// only when both presses hit that cell. MouseDownRecord and MouseDownCell[0], the cell of
		/// the first press, are compared with the clicked cell.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.ChangedButton != MouseButton.Left)
			{
				return;
			}

			if (this.IsEditMode)
			{
				return;
			}
			var underMouse = this.GetUIElementUnderMouse<Infragistics.Windows.DataPresenter.CellValuePresenter>(true, e, false);

			if (underMouse != null && !string.Equals(underMouse.Value.Key.Field.Name, "IsSelected"))
			{
				var target = underMouse.Value.Key;
				if (target == null || target.Record == null || target.Record.DataItem == null)
				{
					return;
				}
				if (!this.MouseDownRecord.Equals(underMouse.Value.Key.Record))
				{
					return;
				}
				if (!this.MouseDownCell[0].Equals(underMouse.Value.Key))
				{
					return;
				}

				// Setting IsDoubleClick here also stops any pending click-to-edit timer from
				// opening the editor.
				this.IsDoubleClick = true;
				if (this._customActionEvent != null)
				{
					this._customActionEvent(this, new CustomActionEventArgs(target.Record.DataItem));
				}
			}
		}
		#endregion
	}
}
