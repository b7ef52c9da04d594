/*
 * Holds the enums shared across the viewer. Some of their values leave the program:
 * VoucherImageSourceType numbers go into cache file names, and ExtensionType member names become
 * file extensions. Renaming those members or renumbering them therefore changes the names of files
 * that are written and parsed.
 */
namespace Obtato.VoucherViewer.Common
{
    public class Enumerated
    {
        public enum CopyDataDwDataType
        {
            ShowVoucherOld = 0,
            ShowVoucher = 10,
            ReloadVoucherUpload = 20,
        }

        /// <summary>
        /// 拡張子の種類
        /// </summary>
        public enum ExtensionType
        {
            /// <summary>
            /// Members are lowercase because CacheUtil and PdfUtil format them directly as file
            /// extensions, so renaming a member changes the file names produced.
            /// </summary>
            None = 0,
            jpg = 1,
            png = 2,
            zip = 3,
            pdf = 4,
            nff = 5,
            kds = 6
        }

        public enum RotationDirectionType
        {
            Left = 0,
            Right = 1,
        }

        /// <summary>
        /// 画像の倍率の種類
        /// </summary>
        public enum ZoomRateType
        {
            /// <summary>
            /// Each value equals its percentage; for example, OneTwentyFive is 125 for 125%.
            /// </summary>
            OneHundred = 100,
            OneTen = 110,       // 調整
            OneTwentyFive = 125,// 調整
            OneFifty = 150,
            OneSeventyFive = 175,
            TwoHundred = 200,
            TwoFifty = 250,     // 調整
            ThreeHundred = 300,
            FourHundred = 400,  // 調整
            FiveHundred = 500,
        }

        public enum FitType
        {
            Fit = 0,
            Vertical = 1,
            Horizontal = 2,
            Over = 3
        }

        public enum ZoomModeType
        {
            Loupe = 0,
            Drag = 1,
        }

        public enum PrintScaleType
        {
            OneHundred = 0,
            SeventyFive = 1,
            Fifty = 2,
            TwentyFive = 3,
        }

        public enum PrintOrientationType
        {
            Portrait = 0,  //縦
            Landscape = 1, //横
        }

        public enum PrintColorType
        {
            Color = 0,  //カラー
            Monochrome = 1,  //モノクロ
        }

        public enum VoucherImageSourceType
        {
            /// <summary>
            /// Numbering starts at 1, and CacheUtil writes this number into cache file names, using
            /// Smart whenever no source type is given.
            /// </summary>
            Smart = 1,
            VoucherManagementServices = 2,
            KichoDaiko = 3,
        }
    }
}
