/*
 * A WPF drop-down control that lets the user check a subset of files and folders in a tree, with a
 * file-name prefix filter. Setting ItemsSource builds one tree node per file or folder model, plus
 * a leading "select all" node, into a ListCollectionView on PART_Main. Changing SearchText
 * refreshes the filter on that view and on every node's children. AcceptCommand writes the
 * checked, visible models to SelectedItems, and CancelCommand restores the selection recorded from
 * the last SelectedItems value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Properties;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
	/// <summary>
	/// FilterDataComboBox.xaml の相互作用ロジック
	/// </summary>
	public partial class FilterDataComboBox : UserControl
	{
		/// <summary>
		/// Each change rebuilds the whole node tree, which discards any earlier checks and the root
		/// view's filter and sort.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register(nameof(ItemsSource),
				typeof(IEnumerable<FileInfoBaseModel>),
				typeof(FilterDataComboBox),
				new PropertyMetadata(null, ItemsSourcePropertyChanged));

		public static readonly DependencyProperty SelectedTextProperty =
			DependencyProperty.Register(nameof(SelectedText),
				typeof(string),
				typeof(FilterDataComboBox),
				new UIPropertyMetadata(null, SelectedTextPropertyChanged));

		public static readonly DependencyProperty SearchTextProperty =
			DependencyProperty.Register(nameof(SearchText),
				typeof(string),
				typeof(FilterDataComboBox),
				new UIPropertyMetadata(null, SearchTextPropertyChanged));

		/// <summary>
		/// A null value means every item is selected; Accept produces null in that case rather than
		/// a full list.
		/// </summary>
		public static readonly DependencyProperty SelectedItemsProperty =
			DependencyProperty.Register(nameof(SelectedItems),
				typeof(IEnumerable<FileInfoBaseModel>),
				typeof(FilterDataComboBox),
				new UIPropertyMetadata(null, SelectedItemsPropertyChanged));

		public IEnumerable<FileInfoBaseModel> ItemsSource
		{
			get => (IEnumerable<FileInfoBaseModel>)GetValue(ItemsSourceProperty);
			set => SetValue(ItemsSourceProperty, value);
		}

		private static void ItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			if (!(sender is FilterDataComboBox myControl)) return;

			myControl.InitializeItemsSource(args.NewValue as IEnumerable<FileInfoBaseModel>);
		}

		public string SelectedText
		{
			get => (string)GetValue(SelectedTextProperty);
			set => SetValue(SelectedTextProperty, value);
		}

		private static void SelectedTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
		}

		public string SearchText
		{
			get => (string)GetValue(SearchTextProperty);
			set => SetValue(SearchTextProperty, value);
		}

		private static void SearchTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			if (!(sender is FilterDataComboBox myControl)) return;

			myControl.RefreshCollectionView();
		}

		public IEnumerable<FileInfoBaseModel> SelectedItems
		{
			get => (IEnumerable<FileInfoBaseModel>)GetValue(SelectedItemsProperty);
			set => SetValue(SelectedItemsProperty, value);
		}

		private static void SelectedItemsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			if (!(sender is FilterDataComboBox myControl)) return;

			// The ID set is reset first; on the null branch it stays empty, which Cancel reads as
			// "all selected".
			myControl.InternalSelectedFileIds = new HashSet<long>();
			var items = args.NewValue as IEnumerable<FileInfoBaseModel>;
			if (items is null)
			{
				foreach (var item in myControl.GetAllItems)
				{
					item.IsSelected = true;
				}
				myControl.SelectedText = null;
				myControl.SearchText = null;
			}
			else
			{
				// These IDs are the snapshot that Cancel later restores.
				myControl.InternalSelectedFileIds = new HashSet<long>(items.Select(d => d.FileId));
				foreach (var item in myControl.GetAllItems)
				{
					item.SetIsSelected(myControl.InternalSelectedFileIds.Contains(item.BaseModel.FileId));
				}
				// With files "a.txt" and "b.txt" this gives "a.txt 他"; with only "a.txt" it gives
				// "a.txt"; an empty list gives an empty string, because null concatenated with ""
				// is "".
				myControl.SelectedText = items.FirstOrDefault()?.FileName + (items.Skip(1).Any() ? " 他" : "");
			}
		}

		public ICommand AcceptCommand { get; }

		public ICommand CancelCommand { get; }

		private IEnumerable<TreeViewItemBase<FileInfoBaseModel>> InternalItemsSource { get; set; }

		/// <summary>
		/// Walks every root except the top node and flattens its subtree. The walk is lazy, so the
		/// tree is read again on each enumeration.
		/// </summary>
		private IEnumerable<TreeViewItemBase<FileInfoBaseModel>> GetAllItems
		{
			get
			{
				foreach (var node in InternalItemsSource ?? Enumerable.Empty<TreeViewItemBase<FileInfoBaseModel>>())
				{
					if (node is DirectoryComboItemTopNode) continue;
					foreach (var item in GetAllItemsChild(node))
					{
						yield return item;
					}
				}
			}
		}

		/// <summary>
		/// Post-order: all descendants are yielded before the node itself; a null OriginChildren is
		/// treated as no children.
		/// </summary>
		private IEnumerable<TreeViewItemBase<FileInfoBaseModel>> GetAllItemsChild(TreeViewItemBase<FileInfoBaseModel> item)
		{
			foreach (var child in item.OriginChildren ?? new ObservableCollection<TreeViewItemBase<FileInfoBaseModel>>())
			{
				foreach (var ret in GetAllItemsChild(child))
				{
					yield return ret;
				}
			}
			yield return item;
		}

		/// <summary>
		/// An empty set means "everything selected", not "nothing selected".
		/// </summary>
		private HashSet<long> InternalSelectedFileIds = new HashSet<long>();

		public FilterDataComboBox()
		{
			InitializeComponent();

			AcceptCommand = new DelegateCommand(Accept);
			CancelCommand = new DelegateCommand<object>(Cancel);
		}

		private void InitializeItemsSource(IEnumerable<FileInfoBaseModel> items)
		{
			var itemsSource = items ?? Enumerable.Empty<FileInfoBaseModel>();
			// Only File and Folder entries that are not in the Common share state become roots.
			// For example, a folder, a file and a Common-shared folder yield two roots plus the
			// top node. Each root is handed the same predicate, child loader, filter and sort.
			var nodeCollection = itemsSource.Where(d => CheckFolderItem(d) && d.ShareState != ShareStateType.Common)
				.Select(f => new TreeViewItemBase<FileInfoBaseModel>(null, f, true,
					CheckFolderItem, PrepareLoadChild, ViewFilter, ViewSort)).ToList<TreeViewItemBase<FileInfoBaseModel>>();
			nodeCollection.Insert(0, new DirectoryComboItemTopNode(SelectAllNode));
			InternalItemsSource = nodeCollection;

			PART_Main.RootCollectionView = new ListCollectionView(nodeCollection);
			// The top node passes the filter unconditionally, so "select all" stays visible while
			// searching.
			PART_Main.RootCollectionView.Filter = (obj) =>
			{
				if (obj is DirectoryComboItemTopNode) return true;
				if (!(obj is TreeViewItemBase<FileInfoBaseModel> node)) return false;
				return ViewFilter(node);
			};

			foreach (var sortDescription in ViewSort)
			{
				PART_Main.RootCollectionView.SortDescriptions.Add(sortDescription);
			}

			// nodeCollection still contains the top node at index 0, so it is set selected along
			// with the roots.
			foreach (var node in nodeCollection)
			{
				node.IsSelected = true;
			}
		}

		/// <summary>
		/// Besides returning the result, the filter stores it in IsVisible, which Accept later
		/// reads to exclude hidden items.
		/// </summary>
		private bool ViewFilter(TreeViewItemBase<FileInfoBaseModel> item)
		{
			if (item is DirectoryComboItemTopNode)
			{
				item.IsVisible = true;
			}
			else if (string.IsNullOrEmpty(SearchText))
			{
				item.IsVisible = true;
			}
			else
			{
				// The match is a case-sensitive prefix test: "Re" matches "Report.xlsx" but not
				// "report.xlsx".
				item.IsVisible = item.BaseModel.FileName.StartsWith(SearchText);
			}
			return item.IsVisible;
		}

		/// <summary>
		/// Sorts by Order first, where the top node overrides Order to 0. Ties are broken by
		/// attribute, then by the first common-info name, then by file name.
		/// </summary>
		private IEnumerable<SortDescription> ViewSort
		{
			get
			{
				yield return new SortDescription(nameof(TreeViewItemBase<FileInfoBaseModel>.Order), ListSortDirection.Ascending);
				yield return new SortDescription("BaseModel." + nameof(FileInfoBaseModel.FileAttribute), ListSortDirection.Ascending);
				yield return new SortDescription("BaseModel." + nameof(FileInfoBaseModel.CommonInfo) + "[0]." + nameof(CommonInfoModel.CommonName), ListSortDirection.Ascending);
				yield return new SortDescription("BaseModel." + nameof(FileInfoBaseModel.FileName), ListSortDirection.Ascending);
			}
		}

		/// <summary>
		/// Only File and Folder attributes pass; every other attribute is excluded from the tree.
		/// </summary>
		private static bool CheckFolderItem(FileInfoBaseModel model)
		{
			switch (model.FileAttribute)
			{
				case FileAttributeType.File:
				case FileAttributeType.Folder:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Starts a background file-list load for the model and polls every 100 ms until the
		/// completion callback has ended the background manager and cleared the flag.
		/// </summary>
		private static async Task PrepareLoadChild(FileInfoBaseModel model)
		{
			bool isExecuting = true;

			var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
			var backModel = manager.GetBackgroundModel(model);
			Action callbackEnd = () =>
			{
				manager.End();
				isExecuting = false;
			};

			var command = new ExecuteBackground(new FileListWork(backModel), (sender, e) => callbackEnd());
			command.Execute(null);

			while (isExecuting)
			{
				await Task.Delay(100);
			}
		}

		/// <summary>
		/// Invoked by the top node when its checkbox changes, so it applies the same state to every
		/// item.
		/// </summary>
		private void SelectAllNode(bool isSelected)
		{
			foreach (var item in GetAllItems)
			{
				item.IsSelected = isSelected;
			}
		}

		private void RefreshCollectionView()
		{
			// Each node's child view is refreshed before the root view, so nested items re-run the
			// filter too.
			foreach (var item in GetAllItems)
			{
				item.Children.Refresh();
			}
			PART_Main.RootCollectionView.Refresh();
		}

		private void Accept()
		{
			// Hidden items are counted in the total but never in the selection. For example, with
			// 5 items all checked and visible the result is null, while with a search hiding 2 of
			// them it is a list of 3.
			var all = GetAllItems.ToList();
			var selItems = all
				.Where(d => d.IsSelected && d.IsVisible)
				.Select(d => d.BaseModel)
				.ToList();

			SelectedItems = selItems.Count == all.Count ? null : selItems;
			PART_Main.IsDropDownOpen = false;
		}

		private void Cancel(object sender)
		{
			// Ignored when the sender is a ToggleButton while the drop-down is open.
			if (sender is ToggleButton && PART_Main.IsDropDownOpen) return;
			// Restores the selection from the last SelectedItems value, or checks everything when
			// that value meant "all".
			if (InternalSelectedFileIds.Any())
			{
				foreach (var item in GetAllItems)
				{
					item.SetIsSelected(InternalSelectedFileIds.Contains(item.BaseModel.FileId));
				}
			}
			else
			{
				foreach (var item in GetAllItems)
				{
					item.IsSelected = true;
				}
			}
			PART_Main.IsDropDownOpen = false;
		}
	}

	/// <summary>
	/// Placeholder model for the top node, labelled "(すべて選択)", built on an empty folder entry.
	/// </summary>
	internal class EmptyFileInfo : FileInfoBaseModel
	{
		public string FileName => "(すべて選択)";

		public ImageSource Icon => null;

		public EmptyFileInfo() : base(new FolderFileInfo(), null)
		{
		}
	}


	/// <summary>
	/// Root entry that drives "select all": its Order of 0 sorts it first, and its selection
	/// changes are forwarded to the owning control.
	/// </summary>
	internal class DirectoryComboItemTopNode : TreeViewItemBase<FileInfoBaseModel>
	{
		private Action<bool> CallbackAllSelectAct;

		public override int Order => 0;

		public DirectoryComboItemTopNode(Action<bool> callbackAllSelect)
			: base(null, new EmptyFileInfo(), true, null, null, null, null)
		{
			CallbackAllSelectAct = callbackAllSelect;
		}

		protected override void SelectedChanged()
		{
			base.SelectedChanged();
			// Passes the node's new checked state to the callback, which is SelectAllNode for this
			// control.
			CallbackAllSelectAct?.Invoke(base.IsSelected);
		}
	}
}
