/*
 * Base class that gives subclasses two ways to raise PropertyChanged: one passes ready-made event
 * args and one builds them from a property name. Both overloads check for subscribers first, so
 * raising with no listeners attached does nothing.
 */
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// PropertyChangedイベントを発生させる処理を共通化するための操作群.
    /// </summary>
    public abstract class NotifyPropertyChangedObject : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更通知イベント.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知イベントを発生させる.
        /// </summary>
        /// <param name="args">プロパティ変更通知イベント引数.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            // With no subscribers the event field is null, so raising is skipped rather than
            // invoking a null delegate; the string overload below uses the same check.
            if (PropertyChanged != null) {
                PropertyChanged(this, args);
            }
        }

        /// <summary>
        /// プロパティ変更通知イベントを発生させる.
        /// </summary>
        /// <param name="propertyName">プロパティ名.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}/* end of file */
