/*
 * Picks the product-version image for a launcher entry. As a WPF value converter it receives a
 * LauncherInfo and splits its numeric Code into a product group (the thousands) and a last decimal
 * digit. It combines these with the entry's Generation to return one of the Canvas instances held
 * in this object's dependency properties. The canvases are assigned from outside through the
 * public properties, and Convert reads them at call time, so a slot left unset yields null. Input
 * that is not a LauncherInfo, or whose code or generation matches no branch, also yields null, and
 * ConvertBack always returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using Obtato.MessageCenter.Common;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.Controls.Converters
{
    /// <summary>
    /// The attribute tells WPF tooling that the source type is LauncherInfo and the target type is
    /// Canvas; it does not enforce either. Deriving from DependencyObject is what lets the image
    /// slots below be dependency properties, so they can be set from markup, styles or bindings
    /// rather than only as plain fields.
    /// </summary>
    [ValueConversion(typeof(LauncherInfo), typeof(Canvas))]
    class ProductVersionImageConverter : DependencyObject, IValueConverter
    {

        #region "製品バージョン取得"

        /// <summary>
        /// 会計バージョン18画像
        /// </summary>
        public Canvas KaikeiVer18Canvas
        {
            // The cast is needed because GetValue returns object. Until a Canvas is assigned, this
            // returns the registered default of null, and Convert passes that null straight to the
            // binding target.
            get { return (Canvas)GetValue(KaikeiVer18CanvasProperty); }
            // Values are stored per converter instance, so two converter instances declared
            // separately can carry different image sets.
            set { SetValue(KaikeiVer18CanvasProperty, value); }
        }
        /// <summary>
        /// Registered once per type in a static field. Keep the name string identical to the CLR
        /// wrapper name, since WPF looks the property up by that name when it is set from markup or
        /// bound. Every other slot in this class follows the same pattern.
        /// </summary>
        public static readonly DependencyProperty KaikeiVer18CanvasProperty =
            DependencyProperty.Register("KaikeiVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 会計バージョン17画像
        /// </summary>
        public Canvas KaikeiVer17Canvas
        {
            get { return (Canvas)GetValue(KaikeiVer17CanvasProperty); }
            set { SetValue(KaikeiVer17CanvasProperty, value); }
        }
        /// <summary>
        /// Returned for a product-group-1 code whose last digit is non-zero when Generation is
        /// Obtato17, for example Code 1005.
        /// </summary>
        public static readonly DependencyProperty KaikeiVer17CanvasProperty =
            DependencyProperty.Register("KaikeiVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 会計バージョン16画像
        /// </summary>
        public Canvas KaikeiVer16Canvas
        {
            get { return (Canvas)GetValue(KaikeiVer16CanvasProperty); }
            set { SetValue(KaikeiVer16CanvasProperty, value); }
        }
        /// <summary>
        /// Each generation from 18 down to 14 has its own slot per product. A generation outside
        /// that range matches no inner case, so Convert returns null instead of falling back to a
        /// nearby version.
        /// </summary>
        public static readonly DependencyProperty KaikeiVer16CanvasProperty =
            DependencyProperty.Register("KaikeiVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 会計バージョン15画像
        /// </summary>
        public Canvas KaikeiVer15Canvas
        {
            get { return (Canvas)GetValue(KaikeiVer15CanvasProperty); }
            set { SetValue(KaikeiVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty KaikeiVer15CanvasProperty =
            DependencyProperty.Register("KaikeiVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 会計バージョン14画像
        /// </summary>
        public Canvas KaikeiVer14Canvas
        {
            get { return (Canvas)GetValue(KaikeiVer14CanvasProperty); }
            set { SetValue(KaikeiVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Obtato14 is the lowest generation Convert recognizes for any product.
        /// </summary>
        public static readonly DependencyProperty KaikeiVer14CanvasProperty =
            DependencyProperty.Register("KaikeiVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 給与バージョン18
        /// </summary>
        public Canvas KyuyoVer18Canvas
        {
            get { return (Canvas)GetValue(KyuyoVer18CanvasProperty); }
            set { SetValue(KyuyoVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Kyuyo slots are chosen when Code / 1000 is 3 and the last digit is non-zero. For
        /// example, Code 3001 with Obtato18 returns KyuyoVer18Canvas.
        /// </summary>
        public static readonly DependencyProperty KyuyoVer18CanvasProperty =
            DependencyProperty.Register("KyuyoVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 給与バージョン17
        /// </summary>
        public Canvas KyuyoVer17Canvas
        {
            get { return (Canvas)GetValue(KyuyoVer17CanvasProperty); }
            set { SetValue(KyuyoVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty KyuyoVer17CanvasProperty =
            DependencyProperty.Register("KyuyoVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 給与バージョン16
        /// </summary>
        public Canvas KyuyoVer16Canvas
        {
            get { return (Canvas)GetValue(KyuyoVer16CanvasProperty); }
            set { SetValue(KyuyoVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty KyuyoVer16CanvasProperty =
            DependencyProperty.Register("KyuyoVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 給与バージョン15
        /// </summary>
        public Canvas KyuyoVer15Canvas
        {
            get { return (Canvas)GetValue(KyuyoVer15CanvasProperty); }
            set { SetValue(KyuyoVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty KyuyoVer15CanvasProperty =
            DependencyProperty.Register("KyuyoVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 給与バージョン14
        /// </summary>
        public Canvas KyuyoVer14Canvas
        {
            get { return (Canvas)GetValue(KyuyoVer14CanvasProperty); }
            set { SetValue(KyuyoVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Reached only by a product-group-3 code that does not end in 0, paired with Obtato14.
        /// </summary>
        public static readonly DependencyProperty KyuyoVer14CanvasProperty =
            DependencyProperty.Register("KyuyoVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 販売バージョン18
        /// </summary>
        public Canvas HanbaiVer18Canvas
        {
            get { return (Canvas)GetValue(HanbaiVer18CanvasProperty); }
            set { SetValue(HanbaiVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Hanbai slots are chosen whenever Code / 1000 is 2, whatever the last digit is. Codes
        /// 2000 and 2007 both map here for the same generation.
        /// </summary>
        public static readonly DependencyProperty HanbaiVer18CanvasProperty =
            DependencyProperty.Register("HanbaiVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 販売バージョン17
        /// </summary>
        public Canvas HanbaiVer17Canvas
        {
            get { return (Canvas)GetValue(HanbaiVer17CanvasProperty); }
            set { SetValue(HanbaiVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty HanbaiVer17CanvasProperty =
            DependencyProperty.Register("HanbaiVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 販売バージョン16
        /// </summary>
        public Canvas HanbaiVer16Canvas
        {
            get { return (Canvas)GetValue(HanbaiVer16CanvasProperty); }
            set { SetValue(HanbaiVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty HanbaiVer16CanvasProperty =
            DependencyProperty.Register("HanbaiVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 販売バージョン15
        /// </summary>
        public Canvas HanbaiVer15Canvas
        {
            get { return (Canvas)GetValue(HanbaiVer15CanvasProperty); }
            set { SetValue(HanbaiVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty HanbaiVer15CanvasProperty =
            DependencyProperty.Register("HanbaiVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 販売バージョン14
        /// </summary>
        public Canvas HanbaiVer14Canvas
        {
            get { return (Canvas)GetValue(HanbaiVer14CanvasProperty); }
            set { SetValue(HanbaiVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Reached by any code from 2000 to 2999 when Generation is Obtato14.
        /// </summary>
        public static readonly DependencyProperty HanbaiVer14CanvasProperty =
            DependencyProperty.Register("HanbaiVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// バージョン18画像
        /// </summary>
        public Canvas AoiroVer18Canvas
        {
            get { return (Canvas)GetValue(AoiroVer18CanvasProperty); }
            set { SetValue(AoiroVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Aoiro slots share product group 1 with the Kaikei slots and win when the last digit
        /// is 0. For example, Code 1000 or 1230 with Obtato18 returns AoiroVer18Canvas, while 1231
        /// returns KaikeiVer18Canvas.
        /// </summary>
        public static readonly DependencyProperty AoiroVer18CanvasProperty =
            DependencyProperty.Register("AoiroVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// バージョン17画像
        /// </summary>
        public Canvas AoiroVer17Canvas
        {
            get { return (Canvas)GetValue(AoiroVer17CanvasProperty); }
            set { SetValue(AoiroVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty AoiroVer17CanvasProperty =
            DependencyProperty.Register("AoiroVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// バージョン16画像
        /// </summary>
        public Canvas AoiroVer16Canvas
        {
            get { return (Canvas)GetValue(AoiroVer16CanvasProperty); }
            set { SetValue(AoiroVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty AoiroVer16CanvasProperty =
            DependencyProperty.Register("AoiroVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// バージョン15画像
        /// </summary>
        public Canvas AoiroVer15Canvas
        {
            get { return (Canvas)GetValue(AoiroVer15CanvasProperty); }
            set { SetValue(AoiroVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty AoiroVer15CanvasProperty =
            DependencyProperty.Register("AoiroVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// バージョン14画像
        /// </summary>
        public Canvas AoiroVer14Canvas
        {
            get { return (Canvas)GetValue(AoiroVer14CanvasProperty); }
            set { SetValue(AoiroVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Returned for a group-1 code ending in 0 when Generation is Obtato14.
        /// </summary>
        public static readonly DependencyProperty AoiroVer14CanvasProperty =
            DependencyProperty.Register("AoiroVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));


        /// <summary>
        /// 計算明細バージョン18
        /// </summary>
        public Canvas KeisanVer18Canvas
        {
            get { return (Canvas)GetValue(KeisanVer18CanvasProperty); }
            set { SetValue(KeisanVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Keisan slots are chosen when Code / 1000 is 3 and the last digit is 0. For example,
        /// Code 3010 with Obtato18 returns KeisanVer18Canvas, while 3011 would go to the Kyuyo
        /// slots.
        /// </summary>
        public static readonly DependencyProperty KeisanVer18CanvasProperty =
            DependencyProperty.Register("KeisanVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 計算明細バージョン17
        /// </summary>
        public Canvas KeisanVer17Canvas
        {
            get { return (Canvas)GetValue(KeisanVer17CanvasProperty); }
            set { SetValue(KeisanVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty KeisanVer17CanvasProperty =
            DependencyProperty.Register("KeisanVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 計算明細バージョン16
        /// </summary>
        public Canvas KeisanVer16Canvas
        {
            get { return (Canvas)GetValue(KeisanVer16CanvasProperty); }
            set { SetValue(KeisanVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty KeisanVer16CanvasProperty =
            DependencyProperty.Register("KeisanVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 計算明細バージョン15
        /// </summary>
        public Canvas KeisanVer15Canvas
        {
            get { return (Canvas)GetValue(KeisanVer15CanvasProperty); }
            set { SetValue(KeisanVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty KeisanVer15CanvasProperty =
            DependencyProperty.Register("KeisanVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 計算明細バージョン14
        /// </summary>
        public Canvas KeisanVer14Canvas
        {
            get { return (Canvas)GetValue(KeisanVer14CanvasProperty); }
            set { SetValue(KeisanVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Returned for a group-3 code ending in 0 when Generation is Obtato14.
        /// </summary>
        public static readonly DependencyProperty KeisanVer14CanvasProperty =
            DependencyProperty.Register("KeisanVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 請求明細バージョン18
        /// </summary>
        public Canvas SeikyuVer18Canvas
        {
            get { return (Canvas)GetValue(SeikyuVer18CanvasProperty); }
            set { SetValue(SeikyuVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Seikyu slots are chosen for every code from 5000 to 5999, regardless of the last
        /// digit.
        /// </summary>
        public static readonly DependencyProperty SeikyuVer18CanvasProperty =
            DependencyProperty.Register("SeikyuVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 請求明細バージョン17
        /// </summary>
        public Canvas SeikyuVer17Canvas
        {
            get { return (Canvas)GetValue(SeikyuVer17CanvasProperty); }
            set { SetValue(SeikyuVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty SeikyuVer17CanvasProperty =
            DependencyProperty.Register("SeikyuVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 請求明細バージョン16
        /// </summary>
        public Canvas SeikyuVer16Canvas
        {
            get { return (Canvas)GetValue(SeikyuVer16CanvasProperty); }
            set { SetValue(SeikyuVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty SeikyuVer16CanvasProperty =
            DependencyProperty.Register("SeikyuVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 請求明細バージョン15
        /// </summary>
        public Canvas SeikyuVer15Canvas
        {
            get { return (Canvas)GetValue(SeikyuVer15CanvasProperty); }
            set { SetValue(SeikyuVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty SeikyuVer15CanvasProperty =
            DependencyProperty.Register("SeikyuVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 請求明細バージョン14
        /// </summary>
        public Canvas SeikyuVer14Canvas
        {
            get { return (Canvas)GetValue(SeikyuVer14CanvasProperty); }
            set { SetValue(SeikyuVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Returned for a group-5 code when Generation is Obtato14.
        /// </summary>
        public static readonly DependencyProperty SeikyuVer14CanvasProperty =
            DependencyProperty.Register("SeikyuVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 顧客くんバージョン18
        /// </summary>
        public Canvas KokyakuVer18Canvas
        {
            get { return (Canvas)GetValue(KokyakuVer18CanvasProperty); }
            set { SetValue(KokyakuVer18CanvasProperty, value); }
        }
        /// <summary>
        /// The Kokyaku slots are chosen for every code from 4000 to 4999, regardless of the last
        /// digit.
        /// </summary>
        public static readonly DependencyProperty KokyakuVer18CanvasProperty =
            DependencyProperty.Register("KokyakuVer18Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 顧客くんバージョン17
        /// </summary>
        public Canvas KokyakuVer17Canvas
        {
            get { return (Canvas)GetValue(KokyakuVer17CanvasProperty); }
            set { SetValue(KokyakuVer17CanvasProperty, value); }
        }
        public static readonly DependencyProperty KokyakuVer17CanvasProperty =
            DependencyProperty.Register("KokyakuVer17Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 顧客くんバージョン16
        /// </summary>
        public Canvas KokyakuVer16Canvas
        {
            get { return (Canvas)GetValue(KokyakuVer16CanvasProperty); }
            set { SetValue(KokyakuVer16CanvasProperty, value); }
        }
        public static readonly DependencyProperty KokyakuVer16CanvasProperty =
            DependencyProperty.Register("KokyakuVer16Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));
        /// <summary>
        /// 顧客くんバージョン15
        /// </summary>
        public Canvas KokyakuVer15Canvas
        {
            get { return (Canvas)GetValue(KokyakuVer15CanvasProperty); }
            set { SetValue(KokyakuVer15CanvasProperty, value); }
        }
        public static readonly DependencyProperty KokyakuVer15CanvasProperty =
            DependencyProperty.Register("KokyakuVer15Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        /// <summary>
        /// 顧客くんバージョン14
        /// </summary>
        public Canvas KokyakuVer14Canvas
        {
            get { return (Canvas)GetValue(KokyakuVer14CanvasProperty); }
            set { SetValue(KokyakuVer14CanvasProperty, value); }
        }
        /// <summary>
        /// Returned for a group-4 code when Generation is Obtato14.
        /// </summary>
        public static readonly DependencyProperty KokyakuVer14CanvasProperty =
            DependencyProperty.Register("KokyakuVer14Canvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));

        #endregion


        /// <summary>
        /// 会計ＯＬ表示時画像
        /// </summary>
        public Canvas KaikeiOLCanvas
        {
            get { return (Canvas)GetValue(KaikeiOLCanvasProperty); }
            set { SetValue(KaikeiOLCanvasProperty, value); }
        }
        /// <summary>
        /// Registered with the same owner type and null default as the version slots above.
        /// </summary>
        public static readonly DependencyProperty KaikeiOLCanvasProperty =
            DependencyProperty.Register("KaikeiOLCanvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));



        /// <summary>
        /// 白色ランチャー/ＯＬ表示時画像
        /// </summary>
        public Canvas SiroiroOLCanvas
        {
            get { return (Canvas)GetValue(SiroiroOLCanvasProperty); }
            set { SetValue(SiroiroOLCanvasProperty, value); }
        }
        public static readonly DependencyProperty SiroiroOLCanvasProperty =
            DependencyProperty.Register("SiroiroOLCanvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));


        /// <summary>
        /// 青色ＯＬ表示時画像
        /// </summary>
        public Canvas AoiroOLCanvas
        {
            get { return (Canvas)GetValue(AoiroOLCanvasProperty); }
            set { SetValue(AoiroOLCanvasProperty, value); }
        }
        public static readonly DependencyProperty AoiroOLCanvasProperty =
            DependencyProperty.Register("AoiroOLCanvas", typeof(Canvas), typeof(ProductButtonImageConverter), new PropertyMetadata(null));





        /// <summary>
        /// Resolves the image in two or three steps. It first branches on the product group (Code /
        /// 1000). For groups 1 and 3 it then branches on the last digit, and finally on Generation.
        /// Every matched case returns the Canvas instance stored in the property itself, not a
        /// copy. Because a WPF element can have only one visual parent, each returned canvas should
        /// be shown in one place at a time.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // The type test is false for null as well as for any other type, so both skip straight
            // to the final return null.
            if (value is LauncherInfo)
            {
                // This cast cannot fail, because the type was checked just above.
                LauncherInfo launcherInfo = (LauncherInfo)value;

                
                // Integer division keeps only the thousands part. For example, Code 3042 gives 3
                // and Code 999 gives 0. A code below 1000 or at 6000 and above therefore lands
                // outside cases 1 to 5.
                int iMode = launcherInfo.Code / 1000;
                // Only the ones digit is kept, so the tens and hundreds are ignored. For example,
                // 1120 and 1000 both give 0, and 3041 gives 1. This digit matters only for groups
                // 1 and 3.
                int endCode = launcherInfo.Code % 10;

                // Only groups 1 to 5 have cases. Any other value falls through the switch without
                // returning, so the method reaches the final return null.
                switch (iMode)
                {
                         
                    //会計
                    case 1:

                        // A last digit of 0 selects the Aoiro images. Every other digit, 1 to 9,
                        // uses the default branch and selects the Kaikei images.
                        switch (endCode)
                        {
                                
                            //青色
                            case 0:
                                
                                // Cases cover Obtato18 through Obtato14. Any other generation
                                // value leaves this inner switch through the break below.
                                switch (launcherInfo.Generation)
                                {
                                    case ObtatoGeneration.Obtato18:
                                        // Even when a case matches, the result is null if this
                                        // slot was never assigned.
                                        return AoiroVer18Canvas;
                                    case ObtatoGeneration.Obtato17:
                                        return AoiroVer17Canvas;
                                    case ObtatoGeneration.Obtato16:
                                        return AoiroVer16Canvas;
                                    case ObtatoGeneration.Obtato15:
                                        return AoiroVer15Canvas;    
                                    case ObtatoGeneration.Obtato14:
                                        return AoiroVer14Canvas;
                                }
                                // This break exits only the generation switch. Control then
                                // reaches the outer break and ends at return null.
                                break;

                            //会計
                            default:

                                // Same five generations as the blue branch, mapped onto the Kaikei
                                // slots.
                                switch (launcherInfo.Generation)
                                {
                                    case ObtatoGeneration.Obtato18:
                                        return KaikeiVer18Canvas;
                                    case ObtatoGeneration.Obtato17:
                                        return KaikeiVer17Canvas;
                                    case ObtatoGeneration.Obtato16:
                                        return KaikeiVer16Canvas;
                                    case ObtatoGeneration.Obtato15:
                                        return KaikeiVer15Canvas;
                                    case ObtatoGeneration.Obtato14:
                                        return KaikeiVer14Canvas;
                                }
                                break;
                        }
                        // This closes group 1. Reaching here means no canvas was returned, so the
                        // result will be null.
                        break;

                    //販売
                    case 2:
                        // Group 2 does not look at the last digit; only Generation decides the
                        // image.
                        switch (launcherInfo.Generation)
                        {
                            case ObtatoGeneration.Obtato18:
                                return HanbaiVer18Canvas;
                            case ObtatoGeneration.Obtato17:
                                return HanbaiVer17Canvas;
                            case ObtatoGeneration.Obtato16:
                                return HanbaiVer16Canvas;
                            case ObtatoGeneration.Obtato15:
                                return HanbaiVer15Canvas;
                            case ObtatoGeneration.Obtato14:
                                return HanbaiVer14Canvas;
                        }
                        break;

                    //給与＋計算
                    case 3:

                        // Group 3 splits the same way as group 1. A last digit of 0 goes to the
                        // Keisan images, and any other digit goes to the Kyuyo images.
                        switch (endCode)
                        {
                            //計算明細
                            case 0:

                                // Generations 18 to 14 map to the Keisan slots; any other
                                // generation breaks out and the method returns null.
                                switch (launcherInfo.Generation)
                                {
                                    case ObtatoGeneration.Obtato18:
                                        return KeisanVer18Canvas;
                                    case ObtatoGeneration.Obtato17:
                                        return KeisanVer17Canvas;
                                    case ObtatoGeneration.Obtato16:
                                        return KeisanVer16Canvas;
                                    case ObtatoGeneration.Obtato15:
                                        return KeisanVer15Canvas;
                                    case ObtatoGeneration.Obtato14:
                                        return KeisanVer14Canvas;
                                }
                                break;

                            //給与
                            default:

                                // Generations 18 to 14 map to the Kyuyo slots. For example, Code
                                // 3005 with Obtato16 returns KyuyoVer16Canvas.
                                switch (launcherInfo.Generation)
                                {
                                    case ObtatoGeneration.Obtato18:
                                        return KyuyoVer18Canvas;
                                    case ObtatoGeneration.Obtato17:
                                        return KyuyoVer17Canvas;
                                    case ObtatoGeneration.Obtato16:
                                        return KyuyoVer16Canvas;
                                    case ObtatoGeneration.Obtato15:
                                        return KyuyoVer15Canvas;
                                    case ObtatoGeneration.Obtato14:
                                        return KyuyoVer14Canvas;
                                }
                                break;
                        }

                        // Reached only when the generation matched neither inner table for group
                        // 3.
                        break;

                    //顧客くん
                    case 4:
                        // Group 4 also ignores the last digit. For example, Code 4003 with
                        // Obtato15 returns KokyakuVer15Canvas.
                        switch (launcherInfo.Generation)
                        {
                            case ObtatoGeneration.Obtato18:
                                return KokyakuVer18Canvas;
                            case ObtatoGeneration.Obtato17:
                                return KokyakuVer17Canvas;
                            case ObtatoGeneration.Obtato16:
                                return KokyakuVer16Canvas;
                            case ObtatoGeneration.Obtato15:
                                return KokyakuVer15Canvas;
                            case ObtatoGeneration.Obtato14:
                                return KokyakuVer14Canvas;
                        }
                        break;


                    //請求明細
                    case 5:
                       
                        // Group 5 ignores the last digit as well, so Code 5000 and Code 5009 give
                        // the same image for a given generation.
                        switch (launcherInfo.Generation)
                        {
                            case ObtatoGeneration.Obtato18:
                                return SeikyuVer18Canvas;
                            case ObtatoGeneration.Obtato17:
                                return SeikyuVer17Canvas;
                            case ObtatoGeneration.Obtato16:
                                return SeikyuVer16Canvas;
                            case ObtatoGeneration.Obtato15:
                                return SeikyuVer15Canvas;
                            case ObtatoGeneration.Obtato14:
                                return SeikyuVer14Canvas;
                        }
                        // Leaving here means group 5 had an unmatched generation, and the method
                        // falls through to the shared null return.
                        break;                    
                   
                }

            }

            // This is the single fallback for every miss: a non-LauncherInfo input, a group
            // outside 1 to 5, or a generation outside 14 to 18. The binding target receives null.
            return null;
        }

        /// <summary>
        /// （無効）
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Nothing is mapped back. Any input yields null, so only the Convert direction carries
            // data.
            return null;
        }

    }
}
