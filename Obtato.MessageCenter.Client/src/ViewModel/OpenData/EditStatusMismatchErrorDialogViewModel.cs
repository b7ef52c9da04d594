/*
 * Holds the title, message text and icon for an error dialog, all fixed at construction. The
 * constructor maps the given MessageBoxImage to a System.Drawing system icon and converts that
 * icon into a WPF ImageSource, so the dialog view binds only to read-only properties.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData
{
    public class EditStatusMismatchErrorDialogViewModel : ViewModelBase
    {
        public string Title
        {
            get;
            private set;
        }

        public string Message
        {
            get;
            private set;
        }

        #region アイコン画像
        /// <summary>
        /// MessageBoxViewに表示するアイコン画像
        /// </summary>
        public ImageSource MessageBoxViewIconImage
        {
            get;
            private set;
        }

        #endregion

        public EditStatusMismatchErrorDialogViewModel(string message, MessageBoxImage messageBoxImage)
        {
            // The title is a literal in code and is not supplied by the caller.
            this.Title = "Contoso マイポータル";
            this.Message = message;
            this.SetMessageIcon(messageBoxImage);
        }

        private void SetMessageIcon(MessageBoxImage image)
        {
            Icon icon = this.GetMessageBoxIcon(image);
            this.SetMessageBoxViewIconImage(icon);
        }

        /// <summary>
        /// None and Error both give the error icon. Hand and Stop share Error's enum value, and
        /// Asterisk shares Information's, so the default null arm is reached only by values outside
        /// the named ones.
        /// </summary>
        private Icon GetMessageBoxIcon(MessageBoxImage image)
        {
            switch (image)
            {
                case MessageBoxImage.None:
                case MessageBoxImage.Error:
                    return SystemIcons.Error;
                case MessageBoxImage.Question:
                    return SystemIcons.Question;
                case MessageBoxImage.Warning:
                    return SystemIcons.Exclamation;
                case MessageBoxImage.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A null icon leaves no image. Otherwise Int32Rect.Empty converts the whole icon, and
        /// FromEmptyOptions keeps its native size.
        /// </summary>
        private void SetMessageBoxViewIconImage(Icon icon)
        {
            if (icon == null)
            {
                // アイコンなしの場合は、nullを設定する。
                this.MessageBoxViewIconImage = null;

                return;
            }

            // アイコンの取得に成功した場合は、WPFで扱えるImageSource型に変換し、Imageに設定する。
            this.MessageBoxViewIconImage =
                Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
