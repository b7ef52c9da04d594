using System.Windows;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// NND_CurrencyTextBox値変更イベント引数.
    /// </summary>
    public class ValueChangedRoutedArgs : RoutedEventArgs
    {
        /// <summary>
        /// 変更前の値.
        /// </summary>
        public readonly object OldValue;
        /// <summary>
        /// 変更後の値.
        /// </summary>
        public readonly object ChangedValue;
        /// <summary>
        /// このイベントをトリガーとしたテキストボックスに紐づくデータ.
        /// </summary>
        public readonly object DataContextItem;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="oldValue">変更前の値.</param>
        /// <param name="changedValue">変更後の値.</param>
        /// <param name="dataContextItem">このイベントをトリガーとしたテキストボックスに紐づくデータ.</param>
        /// <param name="routedEvent">ルーティングイベントを指定.</param>
        public ValueChangedRoutedArgs(object oldValue, object changedValue, object dataContextItem, RoutedEvent routedEvent)
            : base(routedEvent)
        {
            // 引数から、データを変数に格納
            this.OldValue = oldValue;
            // The values are stored as given; null is accepted for any of the three.
            this.ChangedValue = changedValue;
            this.DataContextItem = dataContextItem;
        }
    }
}
