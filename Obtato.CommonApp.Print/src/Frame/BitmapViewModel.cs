/*
 * Turns a BitmapModel's file path into a WPF Image visual each time Value is read, and passes the
 * frame and its ID through from the model.
 */
using System;
using Obtato.CommonApp.Print.Framework;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using System.Windows.Media.Imaging;

namespace Obtato.CommonApp.Print.Frame
{
    // Web画像・画像ファイルを表示
   internal class BitmapViewModel : ViewModelBase<string, Visual>
        , IFrameCompatible
    {
        // 内部ユースなので。
        internal BitmapViewModel(BitmapModel model)
        {
            Model = model;
        }

        public override Visual Value
        {
            get
            {
                // 取得は、ファイルパスから。
                string path = Model.Data;
                // A missing file yields null rather than an exception, so callers must handle an
                // empty result.
                if (!File.Exists(path))
                {
                    return null;
                }

                // 出来上がりもimageで
                Image image = new Image();

                // パスを与えてやる。
                var bitMapImage = new BitmapImage(new Uri(Path.GetFullPath(path)));
                // The path was made absolute with Path.GetFullPath because the Uri constructor
                // rejects relative strings.
                image.Source = bitMapImage;

                // Arranging at the source's width and height gives the Image a layout size
                // matching the picture before it is returned.
                image.Arrange(new Rect(0, 0, image.Source.Width, image.Source.Height));

                return image;
            }
        }

        public override string Label
        {
            get
            {
                var c = Frame as BitmapFrame;

                return c == null ? "" : FrameCompatibleUtility.CreateViewModelName(c);
            }
        }

        public Boolean IsFiexdValue
        {
            get { return false; }
        }

        #region IFrameCompatible メンバ

        public Int32 FrameID
        {
            get 
            {
                var c = Model as BitmapModel;

                // Falls back to 0, and Frame to null, when Model is not a BitmapModel.
                return c == null ? 0 : c.FrameID;
            }
        }


        public Frame Frame
        {
            get 
            {
                var c = Model as BitmapModel;

                return c == null ? null : c.Frame;
            }
        }
        #endregion
    }
}
