/*
 * Renders a free-paint frame into a Visual: on each read of Data it sizes a GDI+ bitmap from the
 * frame, asks the provider wrapper to draw into it, encodes it as PNG and draws that PNG into a
 * WPF DrawingVisual. Nothing is cached, so every read repeats the native drawing call.
 */
using System;
using System.Linq;
using Obtato.CommonApp.Print.Framework;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.provider;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace Obtato.CommonApp.Print.Frame
{
    // FREE_PAINTを保持
    internal class CallUnmanagedImageModel : FreePaintModel
    {
        Obtato.CommonApp.Print.provider.ProviderWrapper _wrapper;

        // 内部ユースなので。
        internal CallUnmanagedImageModel(ProviderWrapper wrapper, Frame frame, Int32 frameID)
            : base(frame,frameID)
        {
            _wrapper = wrapper;
        }


        #region FreePaintModel メンバ

        public override Visual Data
        {
            get 
            {
                Obtato.CommonApp.Print.Frame.Frame frame = Frame;
                if (frame == null)
                {
                    return null;
                }

                // フレーム消えてたら? 
                int height = frame.Height;
                int width = frame.Width;

                // A zero height or width returns null before any bitmap is made, since a Bitmap
                // cannot have a zero dimension.
                if (height == 0 || width == 0)
                {
                    return null;
                }


                // 描き先とするビットマップを用意する。
                // *)NOTE:
                // Frameの座標系は300dpiだが、jpg.binを作るのは50dpiの為10/75を掛ける。
                // PrintInstructorのサイズが3528 ×4494で仕様の297×420より大きくなってるので調整。
                // サイズ比は3528/297が分子なので、*297mm->3528に対し*1000000000してlongにしていたのを100倍して精度を落としメモリをセーブ
                height = frame.Height * 10 / 75;
                width = frame.Width * 10 / 75;
                // Only the width picks the branch, and the height follows it; integer math
                // multiplies before dividing to keep precision, e.g. width 1500 gives
                // 1500*10000/3528 = 4251, then 4251*10/75 = 566, while width 3000 takes the plain
                // path, 3000*10/75 = 400.
                if (frame.Width < 2000)
                {
                    height = frame.Height * 10000 / 3528 * 10 / 75;
                    width = frame.Width * 10000 / 3528 * 10 / 75;
                }



                Bitmap bitmap = new Bitmap(width, height);

                // 元絵を受け取る先を、作る。
                Graphics graphics = Graphics.FromImage(bitmap);

                // 描くエリアを、受け取る先グラフィック単位で、左上から、ピクセル指定。(50dpi base)
                Win32Wrapper.RECT areaRect;
                areaRect.Top = 0;
                areaRect.Left = 0;
                areaRect.Bottom = height;
                areaRect.Right = width;
                // kaikei版の時は、位置補正。
                Process currentProcess = Process.GetCurrentProcess();
                // When the running executable's module name contains "Kaikei", the drawing area
                // moves down 20 pixels, keeping its height; the bitmap size is unchanged.
                if (currentProcess.MainModule.ModuleName.Contains("Kaikei"))
                {
                    // 縮小して描いた絵を、1ページ中央から96dpiの画面左上に持ってくるイメージで、
                    // 絵の左上を、画像の左上に置く為の、位置補正。
                    // 補正パラメタ*)300dpiだとズレるが、PIが50dpiで用意するので、この数字で問題ない。
                    areaRect.Top = areaRect.Top + 20;
                    areaRect.Bottom = areaRect.Bottom + 20;
                }

                // 背景透明。
                System.Drawing.SolidBrush br = new SolidBrush(Fpkit.Transparent);

                graphics.FillRectangle(br, 0, 0, width, height);

                // free paint object uxml体に問い合わせて、GDI+でgraphicsに落書きしてもらう
                _wrapper.RequestDrawFreePaint(FrameID, graphics, areaRect);

                // WPFに戻そう
                DrawingVisual visual = new DrawingVisual();
                DrawingContext ctx = visual.RenderOpen();

                // Bitmapをgraphicsから自分のメモリに取得
                Stream stream = new MemoryStream();
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Rewinding is required because Save leaves the position at the end, and
                // BitmapImage reads the PNG from the current position.
                stream.Position = 0;

                System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
                image.BeginInit();
                image.StreamSource = stream;
                image.EndInit();

                // 画像のサイズが元と異なるかもしれないが
                // 50dpiで作ったjpgを仕様通り12dpi・位置は拡大して正位置にくるように指定して書き戻す
                Rect rect = new Rect(new System.Windows.Size(width, height));

                // The picture is drawn at the reduced pixel size taken as WPF units, not at the
                // frame's original size.
                ctx.DrawImage(image, rect);

                // Closing the context commits the drawing to the visual; without it the returned
                // DrawingVisual would stay empty.
                ctx.Close();

                return visual;
            }
            protected set
            {
            }
        }

        #endregion
    }
}
