/*
 * A FreePaintModel whose Visual comes from a callback run on every read of Data, so the drawing is
 * produced when used rather than when the model is built. Setting Data replaces the callback with
 * one returning that fixed value.
 */
using System;
using System.Windows.Media;

namespace Obtato.CommonApp.Print.Frame
{
	internal class ImportVisualModel : FreePaintModel
	{
		#region BindingModel メンバ

		/// <summary>
		/// 描画すべきオブジェクト
		/// </summary>
		public override Visual Data
		{
			get
			{
				return _callBack.Invoke();
			}
			protected set
			{
				_callBack = new Func<Visual>( () => { return value; } );
			}
		}

		#endregion

		private Func< Visual > _callBack;

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="callBack"></param>
		/// <param name="frame"></param>
		/// <param name="frameID"></param>
		internal ImportVisualModel( Func<Visual> callBack, Frame frame, int frameID )
			: base( frame, frameID )
		{
			_callBack = callBack;
		}

		#endregion
	}
}
