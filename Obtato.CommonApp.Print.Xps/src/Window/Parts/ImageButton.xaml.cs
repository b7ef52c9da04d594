/*
 * Draws a button from four stacked images (None, Hover, Down and Disable) and shows one state at a
 * time by switching each image's Visibility in response to mouse events on ImageButtonCanvas.
 * Assigning an image through its property also grows the control so that the largest image
 * assigned so far fits. Subscribers to LeftMouseClick share one delegate field. It is invoked
 * either when a left button press captured on the canvas is released inside the control's bounds,
 * or from Button_Click. Enable can turn the button off only when a Disable image has been
 * assigned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Obtato.CommonApp.Print.Window.Parts
{
    /// <summary>
    /// ImageButton.xaml の相互作用ロジック
    /// </summary>
    public partial class ImageButton : UserControl
    {
        /// <summary>
        /// Multicast delegate behind LeftMouseClick; it is null until something subscribes, so each
        /// call site checks it first.
        /// </summary>
        private ImageButtonClickHandler _OnClickMethodInfo;
        public ImageButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only ever enlarges the control, and keeps ActionButton the same size. For example, with
        /// Width unset (NaN), a 24x16 image gives Width 24 and Height 16. A later 32x12 image
        /// raises Width to 32 and leaves Height at 16.
        /// </summary>
        private void SetSize(ImageSource value)
        {
            if (double.IsNaN(this.Width) || value.Width > this.Width)
            {
                this.Width = value.Width;
                this.ActionButton.Width = this.Width;
            }
            if (double.IsNaN(this.Height) || value.Height > this.Height)
            {
                this.Height = value.Height;
                this.ActionButton.Height = this.Height;
            }
        }

        /// <summary>
        /// Custom accessors route subscriptions into the shared delegate field rather than a
        /// compiler-generated one.
        /// </summary>
        public event ImageButtonClickHandler LeftMouseClick
        {
            add { _OnClickMethodInfo += value; }
            remove { _OnClickMethodInfo -= value; }
        }

        /// <summary>
        /// Setting this makes the None image visible whatever the current Enable state is. A null
        /// value clears the image but leaves the size unchanged.
        /// </summary>
        public ImageSource ImageNone
        {
            get { return this.None.Source; }
            set
            {
                this.None.Source = value;
                this.None.Visibility = Visibility.Visible;
                if (value != null)
                {
                    this.SetSize(value);
                }
            }
        }

        /// <summary>
        /// The Hover, Down and Disable setters start their image hidden; mouse handlers or Enable
        /// reveal it later.
        /// </summary>
        public ImageSource ImageHover
        {
            get { return this.Hover.Source; }
            set
            {
                this.Hover.Source = value;
                this.Hover.Visibility = Visibility.Hidden;
                if (value != null)
                {
                    this.SetSize(value);
                }
            }
        }

        public ImageSource ImageOn
        {
            get { return this.Down.Source; }
            set
            {
                this.Down.Source = value;
                this.Down.Visibility = Visibility.Hidden;
                if (value != null)
                {
                    this.SetSize(value);
                }
            }
        }

        public ImageSource ImageDisable
        {
            get { return this.Disable.Source; }
            set
            {
                this.Disable.Source = value;
                this.Disable.Visibility = Visibility.Hidden;
                if (value != null)
                {
                    this.SetSize(value);
                }
            }
        }

        private bool __Enable = true;
        /// <summary>
        /// Assign ImageDisable before setting this to false: while Disable.Source is null, the
        /// stored value is forced to true. Either branch resets the four layers so that exactly one
        /// is visible.
        /// </summary>
        public bool Enable
        {
            get { return __Enable; }
            set
            {
                __Enable = Disable.Source == null ? true : value;
                if (__Enable)
                {
                    this.Disable.Visibility = Visibility.Hidden;
                    this.Hover.Visibility = Visibility.Hidden;
                    this.Down.Visibility = Visibility.Hidden;
                    this.None.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Disable.Visibility = Visibility.Visible;
                    this.Down.Visibility = Visibility.Hidden;
                    this.Hover.Visibility = Visibility.Hidden;
                    this.None.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// When true, the Down image stays shown while the captured pointer is dragged outside the
        /// control.
        /// </summary>
        public bool KeepPress { get; set; }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Enable)
            {
                // The pressed image is shown only if the canvas actually obtains capture, so a
                // later release can be matched to this press.
                if (this.ImageButtonCanvas.CaptureMouse())
                {
                    this.Down.Visibility = Visibility.Visible;
                    this.Hover.Visibility = Visibility.Hidden;
                }
            }
        }

        private void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.ImageButtonCanvas.IsMouseCaptured)
            {
                // Releasing capture raises LostMouseCapture, which hides the Hover and Down
                // images. The click fires only if the release point lies within 0..Width and
                // 0..Height: with Width 32, a release at X=40 does nothing.
                this.ImageButtonCanvas.ReleaseMouseCapture();
                var p = e.GetPosition(this.ImageButtonCanvas);
                if (p.X >= 0 && p.X <= this.Width && p.Y >= 0 && p.Y <= this.Height)
                {
                    if (_OnClickMethodInfo != null)
                        _OnClickMethodInfo();
                }
            }
        }

        private void Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Hover.Visibility = Visibility.Hidden;
            this.Down.Visibility = Visibility.Hidden;
        }

        private void Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Enable)
            {
                this.Hover.Visibility = Visibility.Visible;
                this.Down.Visibility = Visibility.Hidden;
            }
        }

        private void Canvas_LostMouseCapture(object sender, MouseEventArgs e)
        {
            this.Hover.Visibility = Visibility.Hidden;
            this.Down.Visibility = Visibility.Hidden;
        }

        private void ImageButtonCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Tracking applies only during a captured press, and is skipped when KeepPress holds
            // the pressed look.
            if (this.KeepPress || !this.ImageButtonCanvas.IsMouseCaptured)
            {
                return;
            }

            var p = e.GetPosition(this.ImageButtonCanvas);
            // Hides the pressed image while the pointer is outside and shows it again on re-entry,
            // giving feedback about whether a release would click.
            if (p.X < 0 || p.X > this.Width || p.Y < 0 || p.Y > this.Height)
            {
                this.Down.Visibility = Visibility.Hidden;
                return;
            }
            this.Down.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Raises the same LeftMouseClick subscribers as the canvas release path.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this._OnClickMethodInfo != null)
            {
                this._OnClickMethodInfo();
            }
        }
    }
}
