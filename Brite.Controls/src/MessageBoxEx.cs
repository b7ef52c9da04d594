using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Brite.Controls
{
    /// <summary>
    /// The result strings of the standard buttons.
    /// </summary>
    public static class MessageBoxExResults
    {
        public const string OK = "OK";
        public const string Cancel = "Cancel";
        public const string Yes = "Yes";
        public const string No = "No";
    }

    /// <summary>
    /// One button of a message box. Result is what MessageBoxEx.Show returns when it is pressed;
    /// a button with an action runs it first.
    /// </summary>
    public class MessageBoxExButton
    {
        public MessageBoxExButton(string result, string content, bool? isDefault, bool isCancel, Action action = null)
        {
            Result = result;
            Content = content;
            IsDefault = isDefault;
            IsCancel = isCancel;
            Action = action;
        }

        public string Result { get; private set; }
        public string Content { get; private set; }
        public bool? IsDefault { get; private set; }
        public bool IsCancel { get; private set; }
        public Action Action { get; private set; }
    }

    /// <summary>
    /// The standard button sets.
    /// </summary>
    public static class MessageBoxExButtons
    {
        public static IEnumerable<MessageBoxExButton> OK
        {
            get { return new[] { Button(MessageBoxExResults.OK, "OK", true) }; }
        }

        public static IEnumerable<MessageBoxExButton> OKCancel
        {
            get { return new[] { Button(MessageBoxExResults.OK, "OK", false), Button(MessageBoxExResults.Cancel, "キャンセル", true) }; }
        }

        public static IEnumerable<MessageBoxExButton> YesNo
        {
            get { return new[] { Button(MessageBoxExResults.Yes, "はい(_Y)", false), Button(MessageBoxExResults.No, "いいえ(_N)", true) }; }
        }

        public static IEnumerable<MessageBoxExButton> YesNoCancel
        {
            get
            {
                return new[]
                {
                    Button(MessageBoxExResults.Yes, "はい(_Y)", false),
                    Button(MessageBoxExResults.No, "いいえ(_N)", false),
                    Button(MessageBoxExResults.Cancel, "キャンセル", true),
                };
            }
        }

        private static MessageBoxExButton Button(string result, string content, bool isCancel)
        {
            return new MessageBoxExButton(result, content, null, isCancel);
        }
    }

    /// <summary>
    /// The system icons for a message box.
    /// </summary>
    public static class MessageBoxExIcons
    {
        public static ImageSource Error { get { return FromIcon(System.Drawing.SystemIcons.Error); } }
        public static ImageSource Information { get { return FromIcon(System.Drawing.SystemIcons.Information); } }
        public static ImageSource Question { get { return FromIcon(System.Drawing.SystemIcons.Question); } }
        public static ImageSource Warning { get { return FromIcon(System.Drawing.SystemIcons.Warning); } }

        private static ImageSource FromIcon(System.Drawing.Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }

    /// <summary>
    /// What a message box shows. DefaultResult names the button that has the focus first.
    /// </summary>
    public class MessageBoxExInfo
    {
        public string Text { get; set; }
        public string Title { get; set; }
        public ImageSource Icon { get; set; }
        public IEnumerable<MessageBoxExButton> Buttons { get; set; }
        public Window Owner { get; set; }
        public string DefaultResult { get; set; }
    }

    /// <summary>
    /// A modal message box with any set of buttons.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Shows the box and returns the Result of the button pressed. Closing the window
        /// otherwise returns the cancel button's result, or DefaultResult when there is none.
        /// </summary>
        public static string Show(MessageBoxExInfo info)
        {
            var buttons = (info.Buttons ?? Enumerable.Empty<MessageBoxExButton>()).ToList();
            var cancel = buttons.FirstOrDefault(b => b.IsCancel);
            string result = cancel != null ? cancel.Result : info.DefaultResult;

            var window = new Window
            {
                Title = info.Title,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = info.Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
            };
            if (info.Owner != null && info.Owner.IsLoaded)
            {
                window.Owner = info.Owner;
            }

            var body = new DockPanel { Margin = new Thickness(12) };
            var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            DockPanel.SetDock(buttonPanel, Dock.Bottom);
            body.Children.Add(buttonPanel);
            if (info.Icon != null)
            {
                var image = new Image { Source = info.Icon, Width = 32, Height = 32, Margin = new Thickness(0, 0, 12, 0), VerticalAlignment = VerticalAlignment.Top };
                DockPanel.SetDock(image, Dock.Left);
                body.Children.Add(image);
            }
            body.Children.Add(new TextBlock { Text = info.Text, TextWrapping = TextWrapping.Wrap, MaxWidth = 480 });

            Button focused = null;
            foreach (var item in buttons)
            {
                var b = item;
                var button = new Button
                {
                    Content = new AccessText { Text = b.Content },
                    MinWidth = 80,
                    Margin = new Thickness(6, 0, 0, 0),
                    IsDefault = b.IsDefault == true || b.Result == info.DefaultResult,
                    IsCancel = b.IsCancel,
                };
                button.Click += (s, e) =>
                {
                    if (b.Action != null)
                    {
                        b.Action();
                    }
                    result = b.Result;
                    window.Close();
                };
                if (b.Result == info.DefaultResult)
                {
                    focused = button;
                }
                buttonPanel.Children.Add(button);
            }

            window.Content = body;
            if (focused != null)
            {
                window.Loaded += (s, e) => focused.Focus();
            }
            window.ShowDialog();
            return result;
        }
    }
}
