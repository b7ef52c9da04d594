/*
 * Computes the next quarter-turn of a voucher image and writes a rotated JPEG copy of it.
 * CalcRotationAngle steps a Rotation value left or right with wrap-around. RotateAndSaveImage then
 * rotates the cached original by that angle and saves the result under a temp path, which
 * DeleteRotatedImageFile later removes. Each save starts from the original cache file, not from
 * the previous rotated copy, so the Rotation passed in is the total turn from the original.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VvCommon = Obtato.VoucherViewer.Common;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 回転をおこなうビジネスロジック
    /// </summary>
    public class RotationBiz
    {

        public RotationBiz()
        {

        }

        /// <summary>
        /// 実際にクリックした回転方向と、現在の画像の状態から今のイメージを再度回した場合
        /// どの角度になるかを算出する
        /// </summary>
        /// <param name="direction">クリックした回転方向</param>
        /// <param name="currentRotation">現在の角度</param>
        /// <returns></returns>
        public Rotation CalcRotationAngle(VvCommon.Enumerated.RotationDirectionType direction, Rotation currentRotation)
        {
            // 元言った角度
            var angle = (int) currentRotation*90;

            // 回転方向ごとに角度を取得
            switch (direction)
            {
                // Rotation values 0 to 3 stand for 0, 90, 180 and 270 degrees, so angle holds the
                // current turn in degrees. Left from Rotate0 wraps to 270, and otherwise it
                // subtracts 90, so Rotate180 gives 90.
                case VvCommon.Enumerated.RotationDirectionType.Left:
                    if ((int) currentRotation == 0)
                    {
                        angle = 270;
                    }
                    else
                    {
                        angle = angle - 90;
                    }
                    break;
                // Right from Rotate270 wraps to 0, and otherwise it adds 90, so Rotate90 gives
                // 180. Any other direction leaves angle unchanged, and the current rotation is
                // returned.
                case VvCommon.Enumerated.RotationDirectionType.Right:
                    if (currentRotation == Rotation.Rotate270)
                    {
                        angle = 0;
                    }
                    else
                    {
                        angle = angle + 90;
                    }
                    break;
            }

            // 実際の角度を返す
            switch (angle)
            {
                case 0:
                    return Rotation.Rotate0;
                case 90:
                    return Rotation.Rotate90;
                case 180:
                    return Rotation.Rotate180;
                case 270:
                    return Rotation.Rotate270;
                // This is reached only if currentRotation lies outside the enum's four values, and
                // such input is treated as no rotation.
                default:
                    return Rotation.Rotate0;
            }
        }

        /// <summary>
        /// オリジナルファイルを元に回転させた画像を保存する
        /// </summary>
        /// <param name="fileName">元のファイル名</param>
        /// <param name="rotation">今回のイメージの指す角度</param>
        /// <returns></returns>
        public string RotateAndSaveImage(string fileName, Rotation rotation)
        {
            // The source is always the cached original, never an earlier rotated copy.
            var sourcePath = VvCommon.FileUtil.CreateCacheImageFilePath(fileName);
            // オリジナル画像ファイルがあれば、処理をする
            if (File.Exists(sourcePath))
            {
                try
                {
                    // 一時保存フォルダーがなければ作成
                    if (!Directory.Exists(VvCommon.FileUtil.TempFolderPath))
                    {
                        Directory.CreateDirectory(VvCommon.FileUtil.TempFolderPath);
                    }

                    // 保存先ファイルパスの作成
                    var saveFileName = VvCommon.FileUtil.CreateTempImageFilePath(fileName);
                    // 回転処理
                    RotateAndSaveImageMain(sourcePath, saveFileName, rotation);
                    return saveFileName;
                }
                catch (Exception)
                {
                    throw;
                } 
            }
            // An empty string means the cached original is missing and nothing was written, so
            // callers must check it before using the path.
            return string.Empty;
        }

        /// <summary>
        /// 回転処理
        /// </summary>
        /// <param name="sourcePath">入力元ファイル名</param>
        /// <param name="destinationPath">出力先ファイル名</param>
        /// <param name="rotation">回転角度</param>
        private void RotateAndSaveImageMain(string sourcePath, string destinationPath, Rotation rotation)
        {
            try
            {
                // 回転元の画像を読み込み
                using (var source = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
                {
                    // With BitmapCacheOption.None, pixels are read from the stream on demand.
                    // Decoding, transforming and saving therefore all happen inside this using
                    // block while the file is still open.
                    var decoder = BitmapDecoder.Create(source, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);
                    // Only the first frame is used, so a multi-frame source produces a
                    // single-frame JPEG.
                    var frame = decoder.Frames[0];
                    var sourceMetadata = decoder.Frames[0].Metadata as BitmapMetadata;
                    BitmapMetadata destMetadata = null;

                    // 未回転画像のメタデータをコピーして画像方向を調整
                    if (sourceMetadata != null)
                    {
                        // The metadata is cloned so the orientation entries can be removed without
                        // touching the source frame.
                        destMetadata = sourceMetadata.Clone();

                        // The orientation entry is removed under both its policy name and its raw
                        // EXIF path. If it were left in place, a viewer that honours it would turn
                        // the already rotated pixels again.
                        if (destMetadata.ContainsQuery("System.Photo.Orientation"))
                            destMetadata.RemoveQuery("System.Photo.Orientation");

                        if (destMetadata.ContainsQuery("/app1/ifd/{ushort=274}"))
                            destMetadata.RemoveQuery("/app1/ifd/{ushort=274}");
                    }

                    var width = frame.PixelWidth;
                    var height = frame.PixelHeight;

                    var transform = new TransformGroup();
                    var d = new RotateTransform((int)rotation*90);
                    transform.Children.Add(d);
                    var trans = new TransformedBitmap(frame, transform);

                    // クオリティを保持して保存するためのパラメータを設定
                    var jp = new JpegBitmapEncoder { QualityLevel = VvCommon.VoucherViewerConstants.IMAGE_QUALITY_JPEG };
                    // The output is always JPEG at the configured quality, whatever the source
                    // format, and the source frame's colour contexts are carried over.
                    jp.Frames.Add(BitmapFrame.Create(trans, null, destMetadata, decoder.Frames[0].ColorContexts));

                    // 回転した画像に保存
                    using (var dest = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
                    {
                        // FileMode.Create overwrites any earlier rotated copy for the same file
                        // name.
                        jp.Save(dest);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // This runs after both success and failure. It forces a full collection and waits
                // for finalizers before returning.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// 回転用の画像を削除します
        /// </summary>
        /// <param name="fileName"></param>
        public void DeleteRotatedImageFile(string fileName)
        {
            // It derives the temp path the same way RotateAndSaveImage does, so it targets the
            // file that method wrote.
            VvCommon.FileUtil.DeleteFile(VvCommon.FileUtil.CreateTempImageFilePath(fileName));
        }
    }
}
