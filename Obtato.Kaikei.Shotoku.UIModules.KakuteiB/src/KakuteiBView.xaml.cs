/*
 * Hosts a tab control whose tabs are addressed by their header text, and hides, shows or resets
 * those tabs from outside. Selection works through the header: selecting by a header string sets
 * SelectedValue, which the constructor ties to each item's Header. Visibility for the third and
 * fourth tabs is read from boolean application resources, applied once on Loaded and again
 * whenever ChangeTabVisibility is called. SetDefaultVisibility resolves each active page from a
 * Unity container and tells it to reset itself. Two small helper classes for sort and
 * property-change notification sit alongside.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View
{
    /// <summary>
    /// Republishes SortDescriptionCollection's protected CollectionChanged as a public event so
    /// outside code can subscribe.
    /// </summary>
    public class ItemSortDescriptionCollection : SortDescriptionCollection
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public ItemSortDescriptionCollection()
        {
            // Forwards every base notification with this collection as the sender and the original
            // event arguments.
            base.CollectionChanged += (s, e) => {
                 if (CollectionChanged != null)
                 {
                     CollectionChanged(this, e);
                 }
            };
        }
    }

    /// <summary>
    /// Base class that gives derived types a shared PropertyChanged event and protected helpers to
    /// raise it.
    /// </summary>
    public abstract class NotifyPropertyChangedObject : INotifyPropertyChanged
    {
        #region イベント

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region プロパティ変更通知

        /// <summary>
        /// プロパティの変更を通知します。
        /// </summary>
        /// <param name="args">プロパティ変更イベントの引数</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, args);
            }
        }

        /// <summary>
        /// プロパティの変更を通知します。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
    /// <summary>
    /// KakuteiBView.xaml の相互作用ロジック
    /// </summary>
    public partial class KakuteiBView : UserControl, IKakuteiBView
    {
        public KakuteiBView()
        {
            InitializeComponent();
            // With this path, SelectedValue is the selected item's Header, so selecting a tab
            // means assigning its header string.
            KakuteiBTab.SelectedValuePath = "Header";
            this.Loaded += new RoutedEventHandler(KakuteiBView_Loaded);
        }

        public object SelectedTabItem
        {
            get 
            {
                // Returns the bound item, not the generated TabItem container; ChangeTabVisibility
                // relies on this being a LazyView.
                return KakuteiBTab.SelectedItem;
            }
        }

        public void SelectTabItem(string headerName)
        {
            // Any string is accepted here; if no item has that header, the tab control finds no
            // match for it.
            KakuteiBTab.SelectedValue = headerName; 
        }

        /// <summary>
        /// Collapses or shows the tabs according to the flags
        /// (KakuteiBPage3Visible, KakuteiBPage4Visible).
        /// </summary>
        public void ChangeTabVisibility()
        {
            // The header panel is only reachable once the template is applied, so if no TabPanel
            // is found the method simply does nothing.
            TabPanel tb_panel = VisualUtility.FindVisualChild<TabPanel>(this.KakuteiBTab);
            if (tb_panel == null)
            {
                return;
            }

            foreach (TabItem item in tb_panel.Children)
            {
                LazyView lazyview = item.Content as LazyView;
                LazyView selectedView = this.SelectedTabItem as LazyView;
                string propertyKey = string.Empty;

                // Only the third and two fourth tabs have a flag; "第一表" and "第二表" leave the key
                // empty and are never touched.
                switch ((string)lazyview.Header)
                {
                    case "第三表":
                        propertyKey = "KakuteiBPage3Visible";
                        break;
                    // Both fourth tabs share one flag, so they are always shown or hidden
                    // together.
                    case "第四表(一)":
                        propertyKey = "KakuteiBPage4Visible";
                        break;
                    case "第四表(二)":
                        propertyKey = "KakuteiBPage4Visible";
                        break;
                }

                if (string.IsNullOrEmpty(propertyKey) == false)
                {
                    // Each key must hold a bool in the application resources; a missing key or a
                    // value of another type makes this cast fail.
                    bool isVisibility = (bool)System.Windows.Application.Current.Resources[propertyKey];
                    if (isVisibility == false)
                    {
                        if (item.Visibility == Visibility.Visible)
                        {
                            item.Visibility = Visibility.Collapsed;
                            // Hiding the selected tab would leave nothing shown, so selection
                            // falls back to "第一表". For example, if KakuteiBPage4Visible is false
                            // while "第四表(二)" is selected, both fourth tabs collapse and the first
                            // tab is selected.
                            if ((string)selectedView.Header == (string)lazyview.Header)
                            {
                                this.KakuteiBTab.SelectedValue = "第一表";
                            }
                        }
                    }
                    else
                    {
                        if (isVisibility == true && item.Visibility == Visibility.Collapsed)
                        {
                            item.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Unlike SelectTabItem, this accepts only the five known headers and silently ignores any
        /// other name.
        /// </summary>
        public void ChangeTabSelected(string tabName)
        {
            if (tabName == "第一表" || tabName == "第二表" ||
                tabName == "第三表" || tabName == "第四表(一)" ||
                tabName == "第四表(二)") 
            {
                this.KakuteiBTab.SelectedValue = tabName;
            }
        }

        /// <summary>
        /// Runs the visibility pass once the visual tree exists, so resource flags set before
        /// loading take effect.
        /// </summary>
        protected void KakuteiBView_Loaded(object sender, RoutedEventArgs e)
        {
            this.ChangeTabVisibility();
        }
        
        public void SetDefaultVisibility(IUnityContainer container)
        {
            TabPanel tb_panel = VisualUtility.FindVisualChild<TabPanel>(this.KakuteiBTab);

            if (tb_panel == null)
            {
                return;
            }

            foreach (TabItem item in tb_panel.Children)
            {
                LazyView lazyview = item.Content as LazyView;
                // Only active views are reset; the rest are skipped.
                if (lazyview.IsActive == true)
                {
                    switch (lazyview.Header as string)
                    {
                        case "第一表":
                            // Each page is resolved through its interface and cast to its concrete
                            // class, so the container's registration decides which instance is
                            // reset.
                            var kakuteiBPage1 = container.Resolve<IKakuteiBPage1>() as KakuteiBPage1;
                            kakuteiBPage1.SetDefaultVisibility();
                            break;
                        case "第二表":
                            var kakuteiBPage2 = container.Resolve<IKakuteiBPage2>() as KakuteiBPage2;
                            kakuteiBPage2.SetDefaultVisibility();
                            break;
                        case "第三表":
                            var kakuteiBPage3 = container.Resolve<IKakuteiBPage3>() as KakuteiBPage3;
                            kakuteiBPage3.SetDefaultVisibility();
                            break;
                        case "第四表(一)":
                            var kakuteiBPage4_1 = container.Resolve<IKakuteiBPage4_1>() as KakuteiBPage4_1;
                            kakuteiBPage4_1.SetDefaultVisibility();
                            break;
                        case "第四表(二)":
                            var kakuteiBPage4_2 = container.Resolve<IKakuteiBPage4_2>() as KakuteiBPage4_2;
                            kakuteiBPage4_2.SetDefaultVisibility();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
