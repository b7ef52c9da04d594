/*
 * Two binding converters map a segment to a badge image. SegmentImageConverter takes a Segment
 * object, and UserSegmentImageConverter takes a UserSegment value. Each builds one shared lookup
 * table in its static constructor, so its five images are created once per type and the same
 * BitmapImage instances go to every binding. Both tables pair their five keys with the same five
 * pack URIs in the same order. An unknown, null or wrongly typed value yields null, so the bound
 * image shows nothing, and neither converter converts back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Obtato.IxroTo.BizLogic.OnlineUpdate;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// セグメント → 画像
    /// </summary>
    [ValueConversion(typeof(Segment), typeof(BitmapImage))]
    public class SegmentImageConverter : IValueConverter
    {
        /// <summary>
        /// セグメントの画像リスト
        /// </summary>
        static readonly Dictionary<Segment, BitmapImage> images;

        /// <summary>
        /// 初期化
        /// </summary>
        static SegmentImageConverter()
        {
            // セグメントごとの画像
            SegmentImageConverter.images = new Dictionary<Segment, BitmapImage>();
            // Only A, B, C, E and M get an image; any other Segment yields null from Convert. A
            // duplicate key here would make Add throw inside the static constructor and leave the
            // type unusable.
            images.Add(Segment.A, new BitmapImage(new Uri("pack://application:,,,/Images/seg_yusho.png", UriKind.Absolute)));
            images.Add(Segment.B, new BitmapImage(new Uri("pack://application:,,,/Images/seg_musho.png", UriKind.Absolute)));
            images.Add(Segment.C, new BitmapImage(new Uri("pack://application:,,,/Images/seg_touroku.png", UriKind.Absolute)));
            images.Add(Segment.E, new BitmapImage(new Uri("pack://application:,,,/Images/seg_papgold.png", UriKind.Absolute)));
            images.Add(Segment.M, new BitmapImage(new Uri("pack://application:,,,/Images/seg_verup.png", UriKind.Absolute)));
        }

        /// <summary>
        /// セグメント → 画像の変換
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="targetType">値の型</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>変換したオブジェクト</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Using 'as' leaves s null for a null or non-Segment value. The lookup then relies
                // on Segment's own equality, so the value must be equal to one of the stored
                // instances.
                Segment s = value as Segment;
                if (s != null && images.ContainsKey(s))
                {
                    return images[s];
                }
                return null;
            }
            catch
            {
                // Any exception during the lookup becomes null, so a binding never fails because
                // of this converter.
                return null;
            }
        }

        /// <summary>
        /// 画像 → セグメントの変換（未使用）
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="targetType">値の型</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>変換したオブジェクト</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported and always gives null.
            return null;
        }
    }

    /// <summary>
    /// バージョンアップ用 セグメント → 画像
    /// </summary>
    [ValueConversion(typeof(Obtato.IxroTo.Def.UserSegment), typeof(BitmapImage))]
    public class UserSegmentImageConverter : IValueConverter
    {
        /// <summary>
        /// セグメントの画像リスト
        /// </summary>
        static readonly Dictionary<Obtato.IxroTo.Def.UserSegment, BitmapImage> images;

        /// <summary>
        /// 初期化
        /// </summary>
        static UserSegmentImageConverter()
        {
            // セグメントごとの画像
            UserSegmentImageConverter.images = new Dictionary<Obtato.IxroTo.Def.UserSegment, BitmapImage>();
            // Uses the same five pack URIs as SegmentImageConverter, so equivalent segments show
            // the same badge in both converters.
            images.Add(Obtato.IxroTo.Def.UserSegment.PayAmountSegmentA, new BitmapImage(new Uri("pack://application:,,,/Images/seg_yusho.png", UriKind.Absolute)));
            images.Add(Obtato.IxroTo.Def.UserSegment.PayAmountSegmentB, new BitmapImage(new Uri("pack://application:,,,/Images/seg_musho.png", UriKind.Absolute)));
            images.Add(Obtato.IxroTo.Def.UserSegment.PayAmountSegmentC, new BitmapImage(new Uri("pack://application:,,,/Images/seg_touroku.png", UriKind.Absolute)));
            images.Add(Obtato.IxroTo.Def.UserSegment.PayAmountSegmentE, new BitmapImage(new Uri("pack://application:,,,/Images/seg_papgold.png", UriKind.Absolute)));
            images.Add(Obtato.IxroTo.Def.UserSegment.PayAmountSegmentM, new BitmapImage(new Uri("pack://application:,,,/Images/seg_verup.png", UriKind.Absolute)));
        }

        /// <summary>
        /// セグメント → 画像の変換
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="targetType">値の型</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>変換したオブジェクト</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // For a null or wrongly typed value, either this cast or the lookup below throws,
                // and the catch turns that into null.
                Obtato.IxroTo.Def.UserSegment s = (Obtato.IxroTo.Def.UserSegment)value;
                if (images.ContainsKey(s))
                {
                    return images[s];
                }
                return null;
            }
            catch
            {
                // Any failure ends as null, so the bound image stays empty rather than breaking
                // the binding.
                return null;
            }
        }

        /// <summary>
        /// 画像 → セグメントの変換（未使用）
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="targetType">値の型</param>
        /// <param name="parameter">未使用</param>
        /// <param name="culture">未使用</param>
        /// <returns>変換したオブジェクト</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported and always gives null.
            return null;
        }
    }
}
