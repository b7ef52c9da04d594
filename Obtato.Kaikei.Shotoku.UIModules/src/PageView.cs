/*
 * Base WPF UserControl for report screens that tracks preview mode, copy mode and print format as
 * dependency properties. The event-aggregator constructor keeps them in step with application
 * events on the UI thread. Switching to the view's own name resets preview and copy, and switching
 * to Print enters preview. Format and copy events set the property and then call an overridable
 * hook.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;

using Obtato.CommonApp.Print.OutputDevice.Controls;

using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// 各帳票画面のViewの基本クラス
    /// </summary>
    public class PageView : UserControl, IReport
    {
        // Preview中であるかどうか
        public static readonly DependencyProperty IsInPreviewProperty =
            DependencyProperty.Register("IsInPreview",
                                        typeof(bool),
                                        typeof(PageView));

        // 控えを作成するかどうか
        public static readonly DependencyProperty IsHikaeProperty =
            DependencyProperty.Register("IsHikae",
                                        typeof(bool),
                                        typeof(PageView));

        /// <summary>
        /// Holds the format from the last PrintFormatChangedEvent; null before the first one.
        /// </summary>
        public static readonly DependencyProperty PrintFormatProperty =
            DependencyProperty.Register("PrintFormat",
                                        typeof(string),
                                        typeof(PageView));

        /// <summary>
        /// Runs on every LightSpots read; by default it replaces _lightSpots with a new
        /// NaviSpotlist each time unless a derived class reassigns the delegate.
        /// </summary>
        protected Action _initializeLightspots;

        // 代行入力用のスポット
        protected NaviSpotlist _lightSpots;

        /// <summary>
        /// Returned by the default LightBoxLayer getter; each PageView gets its own instance.
        /// </summary>
        private LightboxLayer dummy = new LightboxLayer();

        public PageView()
        {
            _initializeLightspots = () =>
            {
                _lightSpots = new NaviSpotlist();
            };

            Foreground = Brushes.Black;
        }

        protected PageView(IEventAggregator ea, string viewName)
            : this()
        {
            SetupUpdateDataEventHandler(ea, viewName);

            // The final true keeps a strong reference to the handler, so the aggregator keeps this
            // view reachable and calls it for as long as the event lives.
            ea.GetEvent<PrintFormatChangedEvent>().Subscribe(format =>
            {
                this.PrintFormat = format;
                this.OnPrintFormatChanged(format);
            }, ThreadOption.UIThread, true);

            ea.GetEvent<PrintHikaeChangedEvent>().Subscribe(isHikae =>
            {
                this.IsHikae = isHikae;
                this.OnPrintHikaeChanged(isHikae);
            }, ThreadOption.UIThread, true);
        }

        /// <summary>
        /// Virtual so a derived view can subscribe differently; NewView is compared with viewName,
        /// and any other name is ignored.
        /// </summary>
        protected virtual void SetupUpdateDataEventHandler(IEventAggregator ea, string viewName)
        {
            ea.GetEvent<UpdateDataEvent>().Subscribe(param =>
            {
                if (param.NewView == viewName)
                {
                    // Both flags are cleared before SetDefaultVisibility runs, so overrides see
                    // them reset.
                    this.IsInPreview = false;
                    this.IsHikae = false;
                    this.SetDefaultVisibility();
                }
                else if (param.NewView == "Print")
                {
                    // Reached only when NewView is "Print" and differs from viewName; if viewName
                    // itself is "Print", the first branch wins. OnPreview runs after IsInPreview
                    // is true.
                    this.IsInPreview = true;
                    this.OnPreview();
                }
            }, ThreadOption.UIThread, true);
        }

        /// <summary>
        /// Walks up the visual tree one parent at a time; it returns null when no Window is an
        /// ancestor, e.g. before the control is attached.
        /// </summary>
        public Window GetParentWindow()
        {
            DependencyObject current, parent = null;
            current = this;

            do
            {
                parent = VisualTreeHelper.GetParent(current);
                if (parent is Window)
                {
                    return (Window)parent;
                }
                current = parent;
            } while (parent != null);

            return null;
        }

        public virtual void SetDefaultVisibility()
        {
        }

        public NaviSpotlist LightSpots
        {
            get
            {
                _initializeLightspots();
                return _lightSpots;
            }
        }

        public virtual LightboxLayer LightBoxLayer
        {
            get
            {
                return this.dummy;
            }
        }

        protected virtual void OnPrintHikaeChanged(bool isHikae) { }
        protected virtual void OnPrintFormatChanged(string format) { }
        protected virtual void OnPreview() { }

        public bool IsInPreview
        {
            get { return (bool)GetValue(IsInPreviewProperty); }
            set { SetValue(IsInPreviewProperty, value); }
        }

        public bool IsHikae
        {
            get { return (bool)GetValue(IsHikaeProperty); }
            set { SetValue(IsHikaeProperty, value); }
        }

        public string PrintFormat
        {
            get { return (string)GetValue(PrintFormatProperty); }
            set { SetValue(PrintFormatProperty, value); }
        }

        /// <summary>
        /// Reading this on a view that does not override it throws NotImplementedException;
        /// Contents below behaves the same way.
        /// </summary>
        public virtual int OpeLogId
        {
            get
            {
                throw new NotImplementedException("派生クラスで実装すること");
            }
        }

        public virtual bool IsMyNumberPrinted()
        {
            return false;
        }

        public virtual IEnumerable<PrintPage> Contents
        {
            get
            {
                throw new NotImplementedException();
            }
        }
    }
}
