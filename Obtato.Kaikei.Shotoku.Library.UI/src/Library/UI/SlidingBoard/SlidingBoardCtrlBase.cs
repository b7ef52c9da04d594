/*
 * Base UserControl that owns a StatefulMessageBox and reports through IsMessageShowing whether
 * that box is currently open.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// スライディングビューネットの基本クラス
    /// </summary>
    public class SlidingBoardCtrlBase : UserControl, IMessageShow
    {
        /// <summary>
        /// Subclasses must show their messages through this instance; messages shown any other way
        /// are not seen by IsMessageShowing.
        /// </summary>
        protected StatefulMessageBox _messageBox = new StatefulMessageBox();

        public SlidingBoardCtrlBase()
        {
        }

        public bool IsMessageShowing
        {
            get
            {
                return _messageBox.IsShowing;
            }
        }
    }
}
