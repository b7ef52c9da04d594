/*
 * Extends the list grid for history rows: when a cell enters edit mode on a HistoryInfoModel row,
 * that model's IsGetEditingCellValue flag is set. A bubbling CommentChanged routed event is also
 * exposed, which this class or subclasses raise with the old value, the new value and the row's
 * data item.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    public class HistoryListViewDataGrid : BaseListViewDataGrid
    {
        public HistoryListViewDataGrid()
        {

        }

        /// <summary>
        /// Bubble routing lets handlers on ancestor elements receive the event too.
        /// </summary>
        public static readonly RoutedEvent CommentChangedEvent = EventManager.RegisterRoutedEvent("CommentChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HistoryListViewDataGrid));  
        public event RoutedEventHandler CommentChanged
        {
            add { base.AddHandler(CommentChangedEvent, value); }
            remove { base.RemoveHandler(CommentChangedEvent, value); }
        }
        protected void RaiseCommentChangedEvent(object oldValue, object newValue, object dataContextItem)
        {
            ValueChangedRoutedArgs args = new ValueChangedRoutedArgs(oldValue, newValue, dataContextItem, HistoryListViewDataGrid.CommentChangedEvent);
            base.RaiseEvent(args);
        }

        protected override void OnEditModeStarted(EditModeStartedEventArgs args)
        {
            // The flag is set only when the row's data item is a HistoryInfoModel; base handling
            // runs either way.
            HistoryInfoModel historyInfoModel = args.Cell.Record.DataItem as HistoryInfoModel;
            if(historyInfoModel != null)
            {
                historyInfoModel.IsGetEditingCellValue = true;
            }
            base.OnEditModeStarted(args);
        }
    }
}
