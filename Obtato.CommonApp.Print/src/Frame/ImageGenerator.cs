/*
 * Renders a WPF Visual into a bitmap of the configured size, DPI and pixel format, encodes it with
 * the configured BitmapEncoder into memory, and returns it as a System.Drawing image. Defaults are
 * 100 by 100 pixels at 96 DPI, Pbgra32 and BMP. The size and DPI setters ignore values of 0 or
 * less. A null visual yields a null image.
 */
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

namespace Obtato.CommonApp.Print.Frame
{
	internal class ImageGenerator
	{
		#region メンバー変数の宣言

		private Visual _visual;

		private int _width;
		private int _height;

		private BitmapEncoder _imageType;
		private PixelFormat _pixelFormat;

		private int _dpiX;
		private int _dpiY;

		#endregion

		#region プロパティ

		/// <summary>
		/// 生成するイメージのX座標（横幅）
		/// </summary>
		internal int Width
		{
			get { return _width; }
			set { if( value > 0 ) _width = value; }
		}

		/// <summary>
		/// 生成するイメージのY座標（高さ）
		/// </summary>
		internal int Height
		{
			get { return _height; }
			set { if( value > 0 ) _height = value; }
		}

		/// <summary>
		/// 生成したイメージ
		/// </summary>
		internal Image Image
		{
			// Renders and encodes again on every read, using an encoder of the same type as ImageType.
			get { return this.Create(); }
		}

		/// <summary>
		/// 生成するイメージのタイプ
		/// </summary>
		internal BitmapEncoder ImageType
		{
			get { return _imageType; }
			set{ _imageType = value; }
		}

		internal PixelFormat PixelFormat
		{
			get { return _pixelFormat; }
			set { _pixelFormat = value; }
		}

        internal int DpiX
        { 
			get { return _dpiX; }
			set { if( value > 0 ) _dpiX= value; }
		}

        internal int DpiY
        {
			get { return _dpiY; }
			set { if( value > 0 ) _dpiY = value; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="visual"></param>
		internal ImageGenerator( Visual visual )
		{
			_visual = visual;

			_width = 100;
			_height = 100;

			_imageType = new BmpBitmapEncoder();

			_pixelFormat = PixelFormats.Pbgra32;

			_dpiX = 96;
			_dpiY = 96;
		}

		#endregion

		/// <summary>
		/// イメージを作成する
		/// </summary>
		/// <returns></returns>
		private Image Create()
		{
			if( _visual == null ) return null;

			// Visualのレンダリングに使うビットマップ
			RenderTargetBitmap rtb =
				new RenderTargetBitmap( this.Width,
										this.Height,
										this.DpiX,
										this.DpiY,
										this.PixelFormat );

			// Visualの中身をビットマップにする
			rtb.Render( _visual );

			// BitmapEncoderクラスにビットマップをエンコードするフレームを登録する
			var encoder = this.ImageType;
			// An encoder that already holds frames is replaced by a new instance of the same type,
			// because a WPF encoder cannot be saved a second time; ImageType itself keeps its old
			// frames.
			if( encoder.Frames.Count > 0 ) encoder = (BitmapEncoder)System.Activator.CreateInstance( encoder.GetType() );
			encoder.Frames.Add( System.Windows.Media.Imaging.BitmapFrame.Create( rtb ) );

			// ビットマップ作成
			Stream outputStream = new MemoryStream();
			encoder.Save( outputStream );
			outputStream.Position = 0;
			return new Bitmap( outputStream );
		}
	}
}
