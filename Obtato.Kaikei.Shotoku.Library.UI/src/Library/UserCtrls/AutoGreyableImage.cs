/*
 * An Image that turns grey when it is disabled and gets its colour back when it is enabled again,
 * driven entirely by a change callback on IsEnabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// 有効・無効に応じてグレースケール化するコントロール
    /// </summary>
    public class AutoGreyableImage
        : Image
    {
        /// <summary>
        /// 静的にメタ情報を登録する
        /// </summary>
        static AutoGreyableImage()
        {
            // The default value stays true and only the callback is added, so the image is in
            // colour unless IsEnabled becomes false.
            UIElement.IsEnabledProperty.OverrideMetadata(typeof(AutoGreyableImage),
                new FrameworkPropertyMetadata(true, OnAutoGreyScaleImageIsEnabledPropertyChanged));
        }

        /// <summary>
        /// IsEnablePropertyのプロパティ変更のコールバック。
        /// </summary>
        /// <param name="source">プロパティを持つインスタンス</param>
        /// <param name="args">変更イベントの引数</param>
        private static void OnAutoGreyScaleImageIsEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var autoGreyScaleImg = source as AutoGreyableImage;
            bool isEnabled = Convert.ToBoolean(args.NewValue);
            if (autoGreyScaleImg != null)
            {
                if (!isEnabled)
                {
                    if (autoGreyScaleImg.Source == null) return;
                    // The bitmap is reloaded from the URI text of Source, so this works only for
                    // sources whose ToString gives a loadable URI.
                    var bmp = new BitmapImage(new Uri(autoGreyScaleImg.Source.ToString()));
                    // Gray32Float has no alpha channel. The OpacityMask built from the colour
                    // bitmap brings back its transparency, so transparent pixels stay transparent
                    // in the grey image.
                    autoGreyScaleImg.Source = new FormatConvertedBitmap(bmp, PixelFormats.Gray32Float, null, 0);
                    autoGreyScaleImg.OpacityMask = new ImageBrush(bmp);
                }
                else
                {
                    // When Source is still the FormatConvertedBitmap set when the image was
                    // disabled, unwrapping it restores the colour bitmap.
                    if (autoGreyScaleImg.Source is FormatConvertedBitmap)
                        autoGreyScaleImg.Source = ((FormatConvertedBitmap)autoGreyScaleImg.Source).Source;
                    // The mask must be cleared as well, or the mask from the disabled state would
                    // stay on the coloured image.
                    autoGreyScaleImg.OpacityMask = null;
                }
            }
        }
    }
}
