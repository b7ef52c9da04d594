/*
 * Shows the FusenItems of a FusenModel as FusenItemControl children of LayoutRoot. Assigning
 * FusenModel in code also sets DataContext and rebuilds the display: it removes the old item
 * controls, adds one control for each item and resets the placement of new items. The item
 * controls' change, drag and delete events are passed on as the argument-less OnFusenItemUpdated
 * event. A deleted item is only flagged IsDeleted; it stays in the model. New items cascade 10 px
 * at a time from (100, 100) and are refused once 10000 distinct ids exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
    /// <summary>
    /// FusenControl.xaml の相互作用ロジック
    /// </summary>
    public partial class FusenControl : UserControl
    {
        /// <summary>
        /// Argument-less handler type used by OnFusenItemUpdated.
        /// </summary>
        public delegate void FusenItemDeletedHandler();

        /// <summary>
        /// Raised after the item controls are cleared, and when an item control reports a change,
        /// the end of a drag, or a deletion. Adding an item and clicking one do not raise it.
        /// </summary>
        public event FusenItemDeletedHandler OnFusenItemUpdated;

        #region 依存プロパティ

        /// <summary>
        /// SetValue or a binding only stores the value; DataContext is updated and the items are
        /// rebuilt only when the value is assigned through the FusenModel property.
        /// </summary>
        public static readonly DependencyProperty FusenModelProperty = DependencyProperty.Register(
     "FusenModel",
     typeof(FusenModel),
     typeof(FusenControl),
     new UIPropertyMetadata(null));

        public FusenModel FusenModel
        {
            get
            {              
                return GetValue(FusenModelProperty) as FusenModel;
            }
            set
            {
                SetValue(FusenModelProperty, value);
                this.DataContext = value;
                InitializeFusen();
            }
        }

        protected FusenModel _Model
        {
            get
            {
                return this.DataContext as FusenModel;
            }

        }
        #endregion 依存プロパティ

        #region 初期化
        public FusenControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 付箋群の初期化
        /// </summary>
        protected void InitializeFusen()
        {
            if (FusenModel == null)
            {
                return;
            }

            // Clears first so that rebuilding does not leave a second control for each item.
            ClearFusenItemControl();

            foreach (var item in FusenModel.FusenItems)
            {
                ShowFusen(item);
            }

            // Restarts the cascade of positions for newly added items.
            NewFusenPositionX = 100;
            NewFusenPositionY = 100;
        }
        #endregion

        #region 付箋の管理

        /// <summary>
        /// 付箋アイテムをレイアウトから除く
        /// </summary>
        protected void ClearFusenItemControl()
        {
            // Collects the children first, because removing from Children while enumerating it
            // would break the enumeration; children that are not FusenItemControls stay.
            var removeTargets = new List<object>();

            foreach (var child in LayoutRoot.Children)
            {
                if (child is FusenItemControl)
                {
                    removeTargets.Add(child);
                }
            }

            foreach (var removeTarget in removeTargets)
            {
                LayoutRoot.Children.Remove(removeTarget as UIElement);
            }

            if (OnFusenItemUpdated != null)
            {
                OnFusenItemUpdated();
            }
        }

        /// <summary>
        /// 引数で与えた付箋の情報に従い新たに付箋を表示する
        /// </summary>
        /// <param name="fusenItem"></param>
        protected void ShowFusen(FusenItem fusenItem)
        {
            var itemCtrl = new FusenItemControl();

            itemCtrl.DataContext = fusenItem;

            LayoutRoot.Children.Add(itemCtrl);

            // Resize events are not subscribed, so a resize does not raise OnFusenItemUpdated.
            itemCtrl.ItemChanged += new EventHandler<FusenItemEventArgs>(itemCtrl_ItemChanged);
            itemCtrl.ItemDeleting += new EventHandler<FusenItemEventArgs>(itemCtrl_ItemDeleting);
            itemCtrl.Clicked += new EventHandler<FusenItemEventArgs>(itemCtrl_Clicked);
            itemCtrl.ItemDragged += new RoutedEventHandler(itemCtrl_ItemDragged);
        }


        /// <summary>
        /// Brings the clicked item to the front: removing the control and adding it again puts it
        /// last among the children, and later children draw on top. Source is the item control
        /// itself, as FusenItemControl passes this when it raises the event.
        /// </summary>
        private void itemCtrl_Clicked(object sender, FusenItemEventArgs e)
        {
            var fusenItem = e.Source as FrameworkElement;

            this.LayoutRoot.Children.Remove(fusenItem);
            this.LayoutRoot.Children.Add(fusenItem);
        }
        
        private void itemCtrl_ItemChanged(object sender, FusenItemEventArgs e)
        {
            if (OnFusenItemUpdated != null)
            {
                OnFusenItemUpdated();
            }

        }

        private void itemCtrl_ItemDragged(object sender, RoutedEventArgs e)
        {
            if (OnFusenItemUpdated != null)
            {
                OnFusenItemUpdated();
            }
        }

        /// <summary>
        /// Counts distinct Ids across FusenItem.AllFusenItems, so several entries that share one Id
        /// count once.
        /// </summary>
        protected virtual Int32 GetAllFusenCount()
        {
            return FusenItem.AllFusenItems
                .GroupBy(l => l.Id)
                .Count();
        }

        /// <summary>
        /// 付箋追加処理
        /// </summary>
        public void AddNewFusen()
        {
            // At 10000 or more, shows MSG015 and adds nothing.
            if (GetAllFusenCount() >= 10000)
            {
                MessageUtil.Instance.MSG015();
                return;
            }

            DoAddNewFusen("", FusenItem.ColorPicker[0]);
        }

        private void itemCtrl_ItemDeleting(object sender, FusenItemEventArgs e)
        {
            // Removes only the control; the FusenItem stays in the model, flagged IsDeleted.
            this.LayoutRoot.Children.Remove(sender as UIElement);
            e.FusenItem.IsDeleted = true;
            if (OnFusenItemUpdated != null)
            {
                OnFusenItemUpdated();
            }
        }

        protected double NewFusenPositionX { get; set; }
        protected double NewFusenPositionY { get; set; }

        /// <summary>
        /// 次に追加される付箋の位置を取得する
        /// </summary>
        /// <returns></returns>
        protected Point GetNextFusenPotion()
        {
            // Wraps the cascade position into the control's current size: with ActualWidth 400, X
            // 410 places the item at 10. Each call moves the next position 10 further along both
            // axes.
            var ret = new Point(
                NewFusenPositionX % this.ActualWidth,
                NewFusenPositionY % this.ActualHeight);

            NewFusenPositionX += 10;
            NewFusenPositionY += 10;

            return ret;
        }

        /// <summary>
        /// 付箋を追加して表示する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="color"></param>
        protected void DoAddNewFusen(string name, System.Windows.Media.Color color)
        {
            var point = GetNextFusenPotion();

            var newFusenItem = new FusenItem()
            {
                Left = point.X,
                Top = point.Y,
                Width = 300,
                Height = 72,
                Color = color,
                Comment = name,
            };

            // Adds the item to the model before showing it, so a later rebuild by InitializeFusen
            // also includes it.
            this.FusenModel.FusenItems.Add(newFusenItem);
            ShowFusen(newFusenItem);
        }
        #endregion 付箋の管理
    }
}
