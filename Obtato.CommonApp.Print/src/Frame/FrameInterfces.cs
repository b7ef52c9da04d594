using Obtato.CommonApp.Print.Framework;
using Obtato.CommonApp.Print.xml;

namespace Obtato.CommonApp.Print.Frame
{
	/// <summary>
	/// View付属有りフレームのインターフェイス基底クラス
	/// </summary>
	/// <typeparam name="T">ViewModelのTypeParamater</typeparam>
	interface IViewFrame<T> : IView<T>
	{
		/// <summary>
		/// View付属有りフレームViewModel　getアクセッサ
		/// </summary>
		ViewModelBase<T> ViewModel { get; }

		/// <summary>
		/// 対象View付属有り判定フラグ
		/// </summary>
		bool IsView { get; }
	}
	/// <summary>
	/// リスト機能をかねそろえたIFrameCompatible
	/// </summary>
	interface IFrameCompatible
	{
		/// <summary>
		/// フレームフレームの作成要素と元となるFID
		/// </summary>
		int FrameID { get; }

		/// <summary>
		/// 複製の場合元となるフレームフレームを指定する。
		/// </summary>
		Frame Frame { get; }
	}
}
