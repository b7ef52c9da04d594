/*
 * Holds the image file path for a bitmap frame and exposes it, with the frame and its ID, through
 * the model and frame interfaces; BitmapViewModel reads the path from Data to build the picture.
 */
using System;
using Obtato.CommonApp.Print.Framework;

namespace Obtato.CommonApp.Print.Frame
{
    // Web画像・画像ファイルを表示
    internal class BitmapModel : IModel<string>, IFrameCompatible
    {
        /// <summary>
        /// Called on every read of Data, so the path can change after construction until the setter
        /// swaps in a delegate that returns one fixed value.
        /// </summary>
        Func<string> _bitmapPath;

        // 内部ユースなので。
        internal BitmapModel(
            Frame frame,
            Func<string> bitmapPath)
        {
            _frame = frame;
            _bitmapPath = bitmapPath;
        }

        #region IModel<string> メンバ

        public string Tag
        {
            get
            {
                var c = _frame as BitmapFrame;
                // Empty string when the frame is not a BitmapFrame.
                return c == null ? "" : FrameCompatibleUtility.CreateModelName(c);
            }
        }

        public Boolean IsFixedValue
        {
            get { return false; }
        }

        // 画像パスが返ってくる。ビットマップではない点要注意。
        public string Data
        {
            get { return _bitmapPath(); }
            protected set 
            {
                _bitmapPath = () => value;
            }
        }

        #endregion

        #region IFrameCompatible メンバ

        public Int32 FrameID
        {
            get 
            {
                return _frame.ID();
            }
        }


        private Frame _frame;

        public Frame Frame
        {
            get 
            {
                return _frame;
            }
        }
        #endregion
    }
}
