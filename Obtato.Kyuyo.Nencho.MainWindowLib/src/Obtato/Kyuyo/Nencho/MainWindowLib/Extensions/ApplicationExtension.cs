/*
 * Looks up sticky-note images in the application's resource dictionary by fixed keys: one for
 * system notes, a default user-note image, and numbered user-note variants chosen by colour ID.
 */
using System.Windows;
using System.Windows.Media;
namespace Obtato.Kyuyo.Nencho.MainWindowLib.Extensions
{
	/// <summary>
	/// アプリケーション オブジェクトの拡張機能です。
	/// </summary>
	public static class ApplicationExtension
	{
		/// <summary>
		/// ユーザー付箋の画像を取得します。
		/// </summary>
		/// <param name="app">本メソッドを拡張するオブジェクトです。</param>
		/// <returns>ユーザー付箋の画像です。</returns>
		public static ImageSource GetUserFusenImage(this Application app)
		{
			// A missing key gives null here rather than an exception, but a resource that is not
			// an ImageSource makes the cast throw.
			return (ImageSource)app.Resources["UserFusenImage"];
		}
		/// <summary>
		/// ユーザー付箋の画像を取得します。
		/// </summary>
		/// <param name="app">本メソッドを拡張するオブジェクトです。</param>
		/// <param name="colorId">カラーIDを指定します。</param>
		/// <returns>ユーザー付箋の画像です。</returns>
		public static ImageSource GetUserFusenImage(this Application app, long colorId)
		{
			// IDs 1 to 8 map to their numbered key. Zero, negatives and anything above 8 fall back
			// to the image the parameterless overload returns, so colorId 9 yields
			// "UserFusenImage".
			switch (colorId)
			{
				case 1: return (ImageSource)app.Resources["UserFusen1Image"];
				case 2: return (ImageSource)app.Resources["UserFusen2Image"];
				case 3: return (ImageSource)app.Resources["UserFusen3Image"];
				case 4: return (ImageSource)app.Resources["UserFusen4Image"];
				case 5: return (ImageSource)app.Resources["UserFusen5Image"];
				case 6: return (ImageSource)app.Resources["UserFusen6Image"];
				case 7: return (ImageSource)app.Resources["UserFusen7Image"];
				case 8: return (ImageSource)app.Resources["UserFusen8Image"];
				default: return (ImageSource)app.Resources["UserFusenImage"];
			}
		}
		/// <summary>
		/// システム付箋の画像を取得します。
		/// </summary>
		/// <param name="app">本メソッドを拡張するオブジェクトです。</param>
		/// <returns>システム付箋の画像です。</returns>
		public static ImageSource GetSystemFusenImage(this Application app)
		{
			return (ImageSource)app.Resources["SystemFusenImage"];
		}
	}
}
