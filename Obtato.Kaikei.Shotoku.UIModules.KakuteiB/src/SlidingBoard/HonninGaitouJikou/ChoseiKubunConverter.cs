/*
 * Maps 配偶者扶養親族調整区分 to display text and back. 調整あり shows as HonninGaitouJikouResource.調整あり, and
 * anything else shows as empty text.
 */
using System;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// 調整区分用コンバータ
    /// </summary>
    public class ChoseiKubunConverter : IValueConverter
    {
        #region IValueConverter メンバー

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            // A non-null value that is not this enum type makes the cast throw.
            if ((配偶者扶養親族調整区分)value == 配偶者扶養親族調整区分.調整あり)
            {
                return HonninGaitouJikouResource.調整あり;
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the exact marker text maps back to 調整あり; null, empty or any other text becomes
            // 指定なし.
            if(HonninGaitouJikouResource.調整あり.Equals(value))
            {
                return 配偶者扶養親族調整区分.調整あり;
            }
            return 配偶者扶養親族調整区分.指定なし;
        }

        #endregion
    }
}
