/*
 * Base for free-paint frame models: stores the frame and its ID given at construction and leaves
 * producing the Visual in Data to subclasses such as CallUnmanagedImageModel.
 */
using System;
using Obtato.CommonApp.Print.Framework;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.provider;

namespace Obtato.CommonApp.Print.Frame
{
    // FREE_PAINTを保持
   internal abstract class FreePaintModel : IModel<Visual>, IFrameCompatible
    {
        /// <summary>
        /// The ID is stored separately, so FrameID does not ask the frame for it, unlike
        /// BitmapModel.
        /// </summary>
        private Int32 _frameId;
        private Frame _frame;

        // 内部ユースなので。
        internal FreePaintModel(Frame frame, Int32 frameId)
        {
            _frameId = frameId;
            _frame = frame;
        }

        #region IModel<System.Windows.Media.Visual> メンバ

        public string Tag
        {
            get
            {
                var c = _frame as FreePaintFrame;
                // Returns null, not an empty string as in BitmapModel, when the frame is not a
                // FreePaintFrame.
                return c == null ? null : FrameCompatibleUtility.CreateModelName(c);
            }
        }

        public Boolean IsFixedValue
        {
            get { return false; }
        }

        public abstract Visual Data { get; protected set; }

        #endregion

        #region IFrameCompatible メンバ

        public Int32 FrameID
        {
            get 
            {
                return _frameId;
            }
        }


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
